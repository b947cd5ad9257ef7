/*
 * Provides helpers for the tools that cut circuits. A comparer orders circuits by the Y of their
 * bounds, FlexLayerSetup records a flex layer's tool choice, and PenList/PenData hold pen labels,
 * colors and widths with change tracking. ToolUtil classifies a tool by its bevel or pen kind and
 * maps between tools, tool types, cut-as values and bevel types. Its per-tool predicates feed its
 * scans over circuit collections, and GetFlexInitialToolConfig uses ToolTypeFromTool to build a
 * FlexLayerSetup from circuits, which EqualTo can then compare with another setup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Sorts the circuits by vertical position.
    /// </summary>
    public class CircuitVerticalCompare : IComparer<Circuit>
    {
        /// <summary>
        /// Orders by descending Y of each circuit's bounds. A circuit at Y 10 compared with one at
        /// Y 5 returns -1, so the Y 10 circuit sorts first. Both bounds are computed again on every
        /// comparison.
        /// </summary>
        public int Compare(Circuit c1, Circuit c2)
        {
            RectangleF bounds1 = c1.GetBoundsRec();
            RectangleF bounds2 = c2.GetBoundsRec();
            if (bounds1.Y < bounds2.Y)
            {
                return 1;
            }
            else if (bounds1.Y > bounds2.Y)
            {
                return -1;
            }
            return 0;
        }
    }

    /// <summary>
    /// A null field means that value has not been chosen. GetFlexInitialToolConfig starts from
    /// SetDefaults and fills PenToolNum and BevelTool only while they are still null.
    /// </summary>
    public class FlexLayerSetup
    {
        public bool HasNinety;
        public ToolType? BevelTool;
        public int? BevelToolNum;
        public int? PenToolNum;

        /// <summary>
        /// Sets all defaults.
        /// </summary>
        public void SetDefaults()
        {
            HasNinety = false;
            BevelTool = null;
            BevelToolNum = null;
            PenToolNum = null;
        }

        /// <summary>
        /// A Pen tool only sets PenToolNum. Any other tool type replaces both BevelTool and
        /// BevelToolNum, and HasNinety is never touched.
        /// </summary>
        public void UpdateTool(ToolType toolType, int toolNum)
        {
            if (toolType == ToolType.Pen)
            {
                PenToolNum = toolNum;
            }
            else
            {
                BevelTool = toolType;
                BevelToolNum = toolNum;
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for a null setup. Two setups match when BevelTool and
        /// HasNinety agree. After that, PenToolNum is compared only when the other setup's
        /// BevelTool is Pen, and BevelToolNum only when it is Deboss, so two Bevel setups with
        /// different numbers still compare equal.
        /// </summary>
        public bool EqualTo(FlexLayerSetup setup)
        {
            if (setup == null)
            {
                throw new ArgumentNullException("setup");
            }
            // Nullable Equals treats two nulls as equal and null as different from any value.
            bool equal = BevelTool.Equals(setup.BevelTool) && HasNinety.Equals(setup.HasNinety);
            if (equal && setup.BevelTool != null)
            {
                if (setup.BevelTool == ToolType.Pen)
                {
                    equal = PenToolNum.Equals(setup.PenToolNum);
                }
                else if (setup.BevelTool == ToolType.Deboss)
                {
                    equal = BevelToolNum.Equals(setup.BevelToolNum);
                }
            }
            return equal;
        }
    }

    /// <summary>
    /// With defaultFill the list holds nine entries, labelled "Pen 1" through "Pen 9", each with
    /// color 0 and width 1; otherwise it starts empty.
    /// </summary>
    public class PenList : List<PenData>
    {
        public PenList(bool defaultFill)
        {
            if (defaultFill)
            {
                for (int i = 0; i < 9; ++i)
                {
                    Add(new PenData("Pen " + (i + 1).ToString(), 0, 1));
                }
            }
        }
    }

    /// <summary>
    /// Changed becomes true whenever Label or Color is set, even to the same value, but setting
    /// Width never marks it. The constructor starts with Changed false, and ResetChanged clears it
    /// again.
    /// </summary>
    public class PenData
    {
        private string label;
        private int color;
        private int width;
        private bool changed;

        public string Label
        {
            get
            {
                return label;
            }
            set
            {
                label = value;
                changed = true;
            }
        }

        public int Color
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
                changed = true;
            }
        }

        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }

        public bool Changed
        {
            get
            {
                return changed;
            }
        }

        public PenData(string label, int color, int width)
        {
            this.label = label;
            this.color = color;
            this.width = width;
            changed = false;
        }

        public void ResetChanged()
        {
            changed = false;
        }
    }

    /// <summary>
    /// Summary description for ToolUtil.
    /// </summary>
    public static class ToolUtil
    {
        /// <summary>
        /// Returns true if the circuits list contains the bevel.
        /// </summary>
        public static bool ContainsBevel(Circuits circuits, BevelToolType bevel)
        {
            // Returns true at the first circuit whose tool is a CMCBevelTool of exactly this
            // bevel; an empty collection gives false.
            foreach (Circuit circuit in circuits)
            {
                if (IsBevel(circuit.Tool, bevel))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts five tool types as blades; any other ToolType gives false.
        /// </summary>
        public static bool IsBlade(ToolType tool)
        {
            return tool == ToolType.Bevel || tool == ToolType.Knife || tool == ToolType.Intricate || tool == ToolType.Ablation || tool == ToolType.Blade;
        }

        /// <summary>
        /// This overload counts only the Bevel, Intricate and BevelBlade cut-as values as blade
        /// cuts, so drop and open-mat variants give false.
        /// </summary>
        public static bool IsBlade(CutAsBevel cutAs)
        {
            return cutAs == CutAsBevel.Bevel || cutAs == CutAsBevel.Intricate || cutAs == CutAsBevel.BevelBlade;
        }

        /// <summary>
        /// Pen tools, other non-bevel tools and null fail the type test before the cast and give
        /// false. The bevel predicates below follow the same pattern.
        /// </summary>
        public static bool IsBevel(this Tool tool, BevelToolType bevel)
        {
            return tool is CMCBevelTool && ((CMCBevelTool)tool).Bevel == bevel;
        }

        public static bool IsReverse(Tool tool)
        {
            if (tool is CMCBevelTool)
            {
                BevelToolType bevel = ((CMCBevelTool)tool).Bevel;
                return bevel == BevelToolType.RB || bevel == BevelToolType.ReverseIntricate || bevel == BevelToolType.ReverseNinety;
            }
            return false;
        }

        public static bool IsDrop(Tool tool)
        {
            if (tool is CMCBevelTool)
            {
                BevelToolType bevel = ((CMCBevelTool)tool).Bevel;
                return bevel == BevelToolType.Drop || bevel == BevelToolType.RBDrop || bevel == BevelToolType.IntricateDrop ||
                    bevel == BevelToolType.ReverseIntricateDrop || bevel == BevelToolType.NinetyDrop;
            }
            return false;
        }

        /// <summary>
        /// Covers all four ninety kinds: plain, drop, outside and reverse. ContainsNinety scans
        /// circuits with this test.
        /// </summary>
        public static bool IsNinety(this Tool tool)
        {
            if (tool is CMCBevelTool)
            {
                BevelToolType bevel = ((CMCBevelTool)tool).Bevel;
                return bevel == BevelToolType.Ninety || bevel == BevelToolType.NinetyDrop || bevel == BevelToolType.NinetyOutside || bevel == BevelToolType.ReverseNinety;
            }
            return false;
        }

        public static bool IsIntricate(Tool tool)
        {
            if (tool is CMCBevelTool)
            {
                BevelToolType bevel = ((CMCBevelTool)tool).Bevel;
                return bevel == BevelToolType.Intricate || bevel == BevelToolType.IntricateDrop || bevel == BevelToolType.ReverseIntricate || bevel == BevelToolType.IntricateOutside;
            }
            return false;
        }

        public static bool IsOutside(this Tool tool)
        {
            if (tool is CMCBevelTool)
            {
                BevelToolType bevel = ((CMCBevelTool)tool).Bevel;
                return bevel == BevelToolType.NormalOutside || bevel == BevelToolType.IntricateOutside || bevel == BevelToolType.NinetyOutside;
            }
            return false;
        }

        public static bool IsHinge(this Tool tool)
        {
            if (tool is CMCBevelTool)
            {
                BevelToolType bevel = ((CMCBevelTool)tool).Bevel;
                return bevel == BevelToolType.Hinge || bevel == BevelToolType.HingeRev;
            }
            return false;
        }


        /// <summary>
        /// The InGroove kinds count as V-grooves too, so every tool IsInGroove accepts is also
        /// accepted here.
        /// </summary>
        public static bool IsVGroove(this Tool tool)
        {
            if (tool is CMCBevelTool)
            {
                BevelToolType bevel = ((CMCBevelTool)tool).Bevel;
                return bevel == BevelToolType.VG || bevel == BevelToolType.VGIntricate || bevel == BevelToolType.VGR
                    || bevel == BevelToolType.VGRIntricate || bevel == BevelToolType.InGroove || bevel == BevelToolType.InGrooveIntricate;
            }
            return false;
        }

        public static bool IsInGroove(Tool tool)
        {
            if (tool is CMCBevelTool)
            {
                BevelToolType bevel = ((CMCBevelTool)tool).Bevel;
                return bevel == BevelToolType.InGroove || bevel == BevelToolType.InGrooveIntricate;
            }
            return false;
        }

        /// <summary>
        /// Vinyl, deboss and crease checks are delegated to static CMCPenTool helpers applied to
        /// the tool's Pen kind.
        /// </summary>
        public static bool IsVinyl(this Tool tool)
        {
            if (tool is CMCPenTool)
            {
                return CMCPenTool.IsVinyl(((CMCPenTool)tool).Pen);
            }
            return false;
        }

        /// <summary>
        /// Converts the one-based PenNumber to a zero-based index, so pen number 3 gives 2. A
        /// result of -1 means the tool is not a vinyl pen.
        /// </summary>
        public static int VinylIndex(this Tool tool)
        {
            if (tool is CMCPenTool && CMCPenTool.IsVinyl(((CMCPenTool)tool).Pen))
            {
                CMCPenTool penTool = (CMCPenTool)tool;
                return penTool.PenNumber - 1;
            }
            return -1;
        }

        public static bool IsDeboss(this Tool tool)
        {
            if (tool is CMCPenTool)
            {
                return CMCPenTool.IsDeboss(((CMCPenTool)tool).Pen);
            }
            return false;
        }

        /// <summary>
        /// Takes the index from the deboss kind, not from PenNumber: wide gives 0, medium 1 and
        /// thin 2. Any other deboss kind also gives 0, and a tool that is not a deboss pen gives
        /// -1.
        /// </summary>
        public static int DebossIndex(this Tool tool)
        {
            if (tool is CMCPenTool && CMCPenTool.IsDeboss(((CMCPenTool)tool).Pen))
            {
                CMCPenTool penTool = (CMCPenTool)tool;
                switch (penTool.Pen)
                {
                    case PenToolType.DebossWide:
                        return 0;
                    case PenToolType.DebossMed:
                        return 1;
                    case PenToolType.DebossThin:
                        return 2;
                    default:
                        return 0;
                }
            }
            return -1;
        }

        /// <summary>
        /// A pen tool counts as a plain pen only when its kind is none of deboss, vinyl or crease.
        /// PenIndex repeats this test before subtracting 1 from PenNumber.
        /// </summary>
        public static bool IsPen(this Tool tool)
        {
            if (tool is CMCPenTool)
            {
                return !(CMCPenTool.IsDeboss(((CMCPenTool)tool).Pen) || CMCPenTool.IsVinyl(((CMCPenTool)tool).Pen) || CMCPenTool.IsCrease(((CMCPenTool)tool).Pen));
            }
            return false;
        }

        public static int PenIndex(this Tool tool)
        {
            if (tool is CMCPenTool && !(CMCPenTool.IsDeboss(((CMCPenTool)tool).Pen) || CMCPenTool.IsVinyl(((CMCPenTool)tool).Pen) || CMCPenTool.IsCrease(((CMCPenTool)tool).Pen)))
            {
                CMCPenTool penTool = (CMCPenTool)tool;
                return penTool.PenNumber - 1;
            }
            return -1;
        }

        public static bool IsCrease(this Tool tool)
        {
            if (tool is CMCPenTool)
            {
                return CMCPenTool.IsCrease(((CMCPenTool)tool).Pen);
            }
            return false;
        }

        public static int CreaseIndex(this Tool tool)
        {
            if (tool is CMCPenTool && CMCPenTool.IsCrease(((CMCPenTool)tool).Pen))
            {
                CMCPenTool penTool = (CMCPenTool)tool;
                return penTool.PenNumber - 1;
            }
            return -1;
        }

        /// <summary>
        /// V-groove, deboss and plain pen tools require front cuts. ForceFrontCuts returns true as
        /// soon as any circuit's tool does.
        /// </summary>
        public static bool FrontCutsRequired(this Tool tool)
        {
            return IsVGroove(tool) || IsDeboss(tool) || IsPen(tool);
        }

        /// <summary>
        /// A null collection is accepted here and gives false, as does an empty one.
        /// </summary>
        public static bool ForceFrontCuts(Circuits circuits)
        {
            if (circuits == null)
            {
                return false;
            }
            foreach (Circuit circuit in circuits)
            {
                if (FrontCutsRequired(circuit.Tool))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Like the other Contains scans, this stops at the first matching circuit and gives false
        /// for an empty collection.
        /// </summary>
        public static bool ContainsNinety(this Circuits circuits)
        {
            foreach (Circuit circuit in circuits)
            {
                if (IsNinety(circuit.Tool))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool ContainsVGroove(this Circuits circuits)
        {
            foreach (Circuit circuit in circuits)
            {
                if (IsVGroove(circuit.Tool))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool ContainsHinge(this Circuits circuits)
        {
            foreach (Circuit circuit in circuits)
            {
                if (IsHinge(circuit.Tool))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool ContainsCrease(this Circuits circuits)
        {
            foreach (Circuit circuit in circuits)
            {
                if (IsCrease(circuit.Tool))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Collects one tool per distinct PathStartToken, keeping each token's first tool in
        /// circuit order. With onlyLicensed, a tool whose type is not licensed is not added, so a
        /// later circuit with the same token is checked again.
        /// </summary>
        public static Tool[] GetTools(Circuits circuits, bool onlyLicensed)
        {
            List<Tool> tools = new List<Tool>();
            bool exists = false;
            foreach (Circuit circuit in circuits)
            {
                exists = false;
                foreach (Tool tool in tools)
                {
                    // Tools match by token string, not by object, so two distinct tool objects
                    // with the same token count once.
                    if (tool.PathStartToken == circuit.Tool.PathStartToken)
                    {
                        exists = true;
                        break;
                    }
                }
                if (!exists)
                {
                    if (!onlyLicensed || (onlyLicensed && CMCTool.IsToolLicensed(ToolTypeFromTool(circuit.Tool))))
                    {
                        tools.Add(circuit.Tool);
                    }
                }
            }
            return tools.ToArray();
        }

        public static FlexLayerSetup GetFlexInitialToolConfig(Circuits circuits, WizHardwareFlavor hardwareFlavor)
        {
            FlexLayerSetup setup = new FlexLayerSetup();
            setup.SetDefaults();

            if (circuits == null)
            {
                return setup;
            }

            ToolType toolType = (ToolType)(-1);
            // In the first pass, the first deboss circuit claims BevelTool even when bevel
            // circuits come before it. The text after the token's first character goes to
            // Framework.ToInt, for example "12" from "T12". A token of one character leaves
            // BevelToolNum null.
            foreach (Circuit circuit in circuits)
            {
                toolType = ToolTypeFromTool(circuit.Tool);
                if (toolType == ToolType.Deboss)
                {
                    setup.BevelTool = toolType;
                    if (circuit.Tool.PathStartToken.Length > 1)
                    {
                        setup.BevelToolNum = Framework.ToInt(circuit.Tool.PathStartToken.Substring(1));
                    }
                    break;
                }
            }
            // In the second pass, Blade tools only set HasNinety, and the first pen circuit
            // supplies PenToolNum. Any other type fills BevelTool only while it is still null, so
            // a deboss found in the first pass keeps its place.
            foreach (Circuit circuit in circuits)
            {
                toolType = ToolTypeFromTool(circuit.Tool);
                if (toolType == ToolType.Blade)
                {
                    setup.HasNinety = true;
                }
                else if (toolType == ToolType.Pen)
                {
                    if (setup.PenToolNum == null)
                    {
                        // The cast holds because ToolTypeFromTool returns Pen only for a
                        // CMCPenTool.
                        CMCPenTool penTool = (CMCPenTool)circuit.Tool;
                        setup.PenToolNum = penTool.PenNumber;
                    }
                }
                else
                {
                    if (setup.BevelTool == null)
                    {
                        // On VEGAS hardware a Bevel tool is recorded as Ablation; other types, and
                        // all tools on other hardware, keep their own type.
                        if (hardwareFlavor == WizHardwareFlavor.VEGAS && toolType == ToolType.Bevel)
                        {
                            setup.BevelTool = ToolType.Ablation;
                        }
                        else
                        {
                            setup.BevelTool = toolType;
                        }
                        if (circuit.Tool.PathStartToken.Length > 1)
                        {
                            setup.BevelToolNum = Framework.ToInt(circuit.Tool.PathStartToken.Substring(1));
                        }
                    }
                }
            }
            return setup;
        }

        public static bool IsTwoLayerCutAs(CutAsBevel cutAs)
        {
            return cutAs == CutAsBevel.OpenMat || cutAs == CutAsBevel.IntricateOpenMat || cutAs == CutAsBevel.NinetyOutside;
        }

        public static bool IsDropCutAs(CutAsBevel cutAs)
        {
            return cutAs == CutAsBevel.BevelDrop || cutAs == CutAsBevel.IntricateDrop || cutAs == CutAsBevel.NinetyDrop || cutAs == CutAsBevel.VinylDrop;
        }

        /// <summary>
        /// Groups cut-as values by the tool that makes them. Ablation and any unlisted value fall
        /// back to Bevel.
        /// </summary>
        public static ToolType ToolTypeFromCutAsBevel(CutAsBevel cutAs)
        {
            switch (cutAs)
            {
                case CutAsBevel.Bevel:
                case CutAsBevel.ReverseBevel:
                case CutAsBevel.VG:
                case CutAsBevel.BevelDrop:
                case CutAsBevel.ReverseDrop:
                case CutAsBevel.OpenMat:
                    return ToolType.Bevel;
                case CutAsBevel.Intricate:
                case CutAsBevel.ReverseIntricate:
                case CutAsBevel.VGFreehand:
                case CutAsBevel.IntricateDrop:
                case CutAsBevel.IntricateOpenMat:
                case CutAsBevel.IntricateOutside:
                    return ToolType.Intricate;
                case CutAsBevel.BevelBlade:
                case CutAsBevel.NinetyDrop:
                case CutAsBevel.NinetyOutside:
                    return ToolType.Blade;
                case CutAsBevel.NormalDrop:
                    return ToolType.RoutingHinge;
                case CutAsBevel.Scribing:
                    return ToolType.Pen;
                case CutAsBevel.VinylDrop:
                case CutAsBevel.VinylOpening:
                    return ToolType.Engraving;
                case CutAsBevel.Deboss_FL:
                case CutAsBevel.Deboss_M:
                case CutAsBevel.Deboss_NR:
                    return ToolType.Deboss;
                case CutAsBevel.Crease:
                    return ToolType.Crease;
                case CutAsBevel.Ablation:
                default:
                    return ToolType.Bevel;
            }
        }

        /// <summary>
        /// Applies the same grouping to BevelType values, again falling back to Bevel for anything
        /// unlisted.
        /// </summary>
        public static ToolType ToolTypeFromBevel(BevelType bevel)
        {
            switch (bevel)
            {
                case BevelType.Normal:
                case BevelType.VG:
                case BevelType.RB:
                case BevelType.VGR:
                    return ToolType.Bevel;
                case BevelType.Intricate:
                case BevelType.VGIntricate:
                case BevelType.ReverseIntricate:
                case BevelType.VGRIntricate:
                    return ToolType.Intricate;
                case BevelType.Ninety:
                case BevelType.NinetyCut:
                case BevelType.Ninety_NoSteering:
                    return ToolType.Blade;
                case BevelType.Pen:
                    return ToolType.Pen;
                case BevelType.RoutingBladeDrop:
                case BevelType.VinylDrop:
                    return ToolType.Engraving;
                case BevelType.DeboweHeavy:
                case BevelType.DeboweMedium:
                case BevelType.DeboweFine:
                    return ToolType.Deboss;
                case BevelType.Crease_Ablator:
                    return ToolType.Crease;
                default:
                    return ToolType.Bevel;
            }
        }

        /// <summary>
        /// Returns Bevel for a null tool, for tools that are neither bevel nor pen, and for kinds
        /// with no case, such as Hinge or InGroove. The Drop, VGR and Outside variants map to the
        /// tool type of their base kind.
        /// </summary>
        public static ToolType ToolTypeFromTool(Tool tool)
        {
            if (tool is CMCBevelTool)
            {
                CMCBevelTool bevelTool = (CMCBevelTool)tool;
                switch (bevelTool.Bevel)
                {
                    case BevelToolType.Normal:
                    case BevelToolType.RB:
                    case BevelToolType.VG:
                    case BevelToolType.Drop:
                    case BevelToolType.RBDrop:
                    case BevelToolType.VGR:
                    case BevelToolType.NormalOutside:
                        return ToolType.Bevel;
                    case BevelToolType.VGRIntricate:
                    case BevelToolType.Intricate:
                    case BevelToolType.ReverseIntricate:
                    case BevelToolType.VGIntricate:
                    case BevelToolType.IntricateDrop:
                    case BevelToolType.ReverseIntricateDrop:
                    case BevelToolType.IntricateOutside:
                        return ToolType.Intricate;
                    case BevelToolType.Ninety:
                    case BevelToolType.NinetyDrop:
                    case BevelToolType.NinetyOutside:
                    case BevelToolType.ReverseNinety:
                        return ToolType.Blade;
                    default:
                        break;
                }
            }
            else if (tool is CMCPenTool)
            {
                CMCPenTool penTool = (CMCPenTool)tool;
                switch (penTool.Pen)
                {
                    case PenToolType.DebossWide:
                    case PenToolType.DebossMed:
                    case PenToolType.DebossThin:
                        return ToolType.Deboss;
                    case PenToolType.Pen:
                        return ToolType.Pen;
                    case PenToolType.VinylDrop:
                    case PenToolType.VinylOpening:
                        return ToolType.Engraving;
                    case PenToolType.Crease:
                        return ToolType.Crease;
                }
            }
            return ToolType.Bevel;
        }

        /// <summary>
        /// Several bevel kinds share one cut-as value; for example, Ninety, ReverseNinety and
        /// NinetyOutside all give BevelBlade, so the result cannot be mapped back to a single kind.
        /// Unlisted kinds and other tools give Bevel.
        /// </summary>
        public static CutAsBevel CutAsFromTool(Tool tool)
        {
            if (tool is CMCBevelTool)
            {
                CMCBevelTool bevelTool = (CMCBevelTool)tool;
                switch (bevelTool.Bevel)
                {
                    case BevelToolType.Normal:
                        return CutAsBevel.Bevel;
                    case BevelToolType.VG:
                        return CutAsBevel.VG;
                    case BevelToolType.RB:
                        return CutAsBevel.ReverseBevel;
                    case BevelToolType.Drop:
                        return CutAsBevel.BevelDrop;
                    case BevelToolType.RBDrop:
                        return CutAsBevel.ReverseDrop;
                    case BevelToolType.NormalOutside:
                        return CutAsBevel.ReverseBevel;
                    case BevelToolType.Intricate:
                        return CutAsBevel.Intricate;
                    case BevelToolType.VGIntricate:
                        return CutAsBevel.VGFreehand;
                    case BevelToolType.ReverseIntricate:
                        return CutAsBevel.ReverseIntricate;
                    case BevelToolType.IntricateDrop:
                        return CutAsBevel.IntricateDrop;
                    case BevelToolType.ReverseIntricateDrop:
                        return CutAsBevel.IntricateOutside;
                    case BevelToolType.IntricateOutside:
                        return CutAsBevel.ReverseIntricate;
                    case BevelToolType.Ninety:
                        return CutAsBevel.BevelBlade;
                    case BevelToolType.ReverseNinety:
                        return CutAsBevel.BevelBlade;
                    case BevelToolType.NinetyDrop:
                        return CutAsBevel.NinetyDrop;
                    case BevelToolType.NinetyOutside:
                        return CutAsBevel.BevelBlade;
                    default:
                        break;
                }
            }
            else if (tool is CMCPenTool)
            {
                CMCPenTool penTool = (CMCPenTool)tool;
                switch (penTool.Pen)
                {
                    case PenToolType.DebossWide:
                        return CutAsBevel.Deboss_FL;
                    case PenToolType.DebossMed:
                        return CutAsBevel.Deboss_M;
                    case PenToolType.DebossThin:
                        return CutAsBevel.Deboss_NR;
                    case PenToolType.Pen:
                        return CutAsBevel.Scribing;
                    case PenToolType.VinylDrop:
                        return CutAsBevel.VinylDrop;
                    case PenToolType.VinylOpening:
                        return CutAsBevel.VinylOpening;
                    case PenToolType.Crease:
                        return CutAsBevel.Crease;
                }
            }
            return CutAsBevel.Bevel;
        }

        /// <summary>
        /// Returns the one-based PenNumber as is, unlike the Index helpers, which subtract 1. Any
        /// non-pen tool gives 0.
        /// </summary>
        public static int PenNumberFromTool(Tool tool)
        {
            if (tool is CMCPenTool)
            {
                return ((CMCPenTool)tool).PenNumber;
            }
            return 0;
        }
    }

}
