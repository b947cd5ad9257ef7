/*
 * Groups the ornaments of one layer. A group holds either two side lists (Side1 and Side2) or a
 * list of corner ornaments, and it offers group-wide flag, padding, ratio and size properties.
 * Most getters read Side1 when it has items and fall back to Corners otherwise. Setters push a
 * value down to the member ornaments, either as is or split in proportion. Two comparers order
 * ornaments: one by side, layer and index, the other by layer, side, anchor and index.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Torriro.Common;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Summary description for OrnamentsGroup.
    /// </summary>
    public class OrnamentsGroup
    {
        public int Layer { get; set; }
        public OrnamentGroupType GroupType { get; set; }
        /// <summary>
        /// The constructor used decides which lists are filled. The parameterless constructor
        /// starts all three as empty lists, so counts and loops work without null checks.
        /// </summary>
        public List<Ornament> Side1 { get; set; }
        public List<Ornament> Side2 { get; set; }
        public List<Ornament> Corners { get; set; }

        /// <summary>
        /// Reading takes the first Side1 ornament, then the first corner, and gives false when both
        /// lists are empty; Side2 is never read. Setting writes the value to every ornament in all
        /// three lists.
        /// </summary>
        public bool KAR
        {
            get
            {
                if (Side1.Count > 0)
                {
                    return Side1[0].KAR;
                }
                else if (Corners.Count > 0)
                {
                    return Corners[0].KAR;
                }
                return false;
            }
            set
            {
                for (int side1Ornamit = 0; side1Ornamit < Side1.Count; ++side1Ornamit)
                {
                    Side1[side1Ornamit].KAR = value;
                }
                for (int side2Ornamit = 0; side2Ornamit < Side2.Count; ++side2Ornamit)
                {
                    Side2[side2Ornamit].KAR = value;
                }
                for (int corOrnamit = 0; corOrnamit < Corners.Count; ++corOrnamit)
                {
                    Corners[corOrnamit].KAR = value;
                }
            }
        }

        /// <summary>
        /// Reading gives the first Side1 ornament's padding, or 0 when Side1 is empty. Setting
        /// changes only the first ornament of Side1 and the first of Side2, so both lists need at
        /// least one item; corners keep their padding.
        /// </summary>
        public float Padding
        {
            get
            {
                if (Side1.Count > 0)
                {
                    return Side1[0].Padding;
                }
                return 0f;
            }
            set
            {
                Side1[0].Padding = value;
                Side2[0].Padding = value;
            }
        }

        /// <summary>
        /// Gives the mean of the members' aspect ratios, over Side1 when it has items, else over
        /// Corners. For example, Side1 ratios 1.5 and 2.5 give (1.5 + 2.5) / 2 = 2.
        /// </summary>
        public float AspectRatio
        {
            get
            {
                float aspect = 0f;
                if (Side1.Count > 0)
                {
                    for (int i = 0; i < Side1.Count; ++i)
                    {
                        aspect += Side1[i].AspectRatio;
                    }
                    return aspect / Side1.Count;
                }
                else
                {
                    for (int i = 0; i < Corners.Count; ++i)
                    {
                        aspect += Corners[i].AspectRatio;
                    }
                    return aspect / Corners.Count;
                }
            }
        }

        /// <summary>
        /// Side ornaments add up their widths, while corners contribute only the widest one. For
        /// example, Side1 widths 10 and 20 give 30, but corner widths 10 and 20 give 20.
        /// </summary>
        public float Width
        {
            get
            {
                if (Side1.Count > 0)
                {
                    float width = 0f;
                    for (int i = 0; i < Side1.Count; ++i)
                    {
                        width += Side1[i].Width;
                    }
                    return width;
                }
                else
                {
                    float width = 0f;
                    for (int i = 0; i < Corners.Count; ++i)
                    {
                        if (width < Corners[i].Width)
                        {
                            width = Corners[i].Width;
                        }
                    }
                    return width;
                }
            }
            // Splits the new width over each side list in proportion to each ornament's MinWidth,
            // so the widths on each side add up to the value. For example, value 30 with Side1
            // MinWidths 2 and 4 gives 30·2/6 = 10 and 30·4/6 = 20. Side2 is scaled against its own
            // MinWidth total, and with no side ornaments every corner gets the full value.
            set
            {
                if (Side1.Count > 0)
                {
                    float minWidth = 0f;
                    for (int i = 0; i < Side1.Count; ++i)
                    {
                        minWidth += Side1[i].MinWidth;
                    }
                    float minBottomWidth = 0f;
                    for (int i = 0; i < Side2.Count; ++i)
                    {
                        minBottomWidth += Side2[i].MinWidth;
                    }
                    for (int i = 0; i < Side1.Count; ++i)
                    {
                        Side1[i].Width = value * (Side1[i].MinWidth / minWidth);
                    }
                    for (int i = 0; i < Side2.Count; ++i)
                    {
                        Side2[i].Width = value * (Side2[i].MinWidth / minBottomWidth);
                    }
                }
                else
                {
                    for (int i = 0; i < Corners.Count; ++i)
                    {
                        Corners[i].Width = value;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same rule as Width: the sum of the Side1 heights, or else the height of the
        /// tallest corner.
        /// </summary>
        public float Height
        {
            get
            {
                if (Side1.Count > 0)
                {
                    float height = 0f;
                    for (int i = 0; i < Side1.Count; ++i)
                    {
                        height += Side1[i].Height;
                    }
                    return height;
                }
                else
                {
                    float height = 0f;
                    for (int i = 0; i < Corners.Count; ++i)
                    {
                        if (height < Corners[i].Height)
                        {
                            height = Corners[i].Height;
                        }
                    }
                    return height;
                }
            }
            // Splits the height by MinHeight in the same way, per side list. For example, value 12
            // with Side2 MinHeights 1, 1 and 2 gives 3, 3 and 6; corners each get the full value.
            set
            {
                if (Side1.Count > 0)
                {
                    float minHeight = 0f;
                    for (int i = 0; i < Side1.Count; ++i)
                    {
                        minHeight += (Side1[i].MinHeight);
                    }
                    float minBottomHeight = 0f;
                    for (int i = 0; i < Side2.Count; ++i)
                    {
                        minBottomHeight += (Side2[i].MinHeight);
                    }
                    for (int i = 0; i < Side1.Count; ++i)
                    {
                        Side1[i].Height = value * (Side1[i].MinHeight / minHeight);
                    }
                    for (int i = 0; i < Side2.Count; ++i)
                    {
                        Side2[i].Height = value * (Side2[i].MinHeight / minBottomHeight);
                    }
                }
                else
                {
                    for (int i = 0; i < Corners.Count; ++i)
                    {
                        Corners[i].Height = value;
                    }
                }
            }
        }

        /// <summary>
        /// True only for the three TopBottom group types, and IsVertical is true only for the three
        /// LeftRight ones. Any other GroupType value makes both false.
        /// </summary>
        public bool IsHorizontal
        {
            get
            {
                return GroupType == OrnamentGroupType.TopBottomLefts || GroupType == OrnamentGroupType.TopBottomCenters || GroupType == OrnamentGroupType.TopBottomRights;
            }
        }

        public bool IsVertical
        {
            get
            {
                return GroupType == OrnamentGroupType.LeftRightTops || GroupType == OrnamentGroupType.LeftRightCenters || GroupType == OrnamentGroupType.LeftRightBottoms;
            }
        }

        /// <summary>
        /// Builds a new list on each call, in the order Side1, Side2, Corners. Adding to or
        /// removing from the returned list does not change the group's own lists.
        /// </summary>
        public List<Ornament> Ornaments
        {
            get
            {
                List<Ornament> ornaments = new List<Ornament>();
                ornaments.AddRange(Side1);
                ornaments.AddRange(Side2);
                ornaments.AddRange(Corners);
                return ornaments;
            }
        }

        public int Count
        {
            get
            {
                return Side1.Count + Side2.Count + Corners.Count;
            }
        }

        public OrnamentsGroup()
        {
            Side1 = new List<Ornament>();
            Side2 = new List<Ornament>();
            Corners = new List<Ornament>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so Corners starts as an empty list. It then
        /// stores the given side lists themselves, so later changes to those lists show up in the
        /// group.
        /// </summary>
        public OrnamentsGroup(int layer, OrnamentGroupType groupType, List<Ornament> side1, List<Ornament> side2)
            : this()
        {
            Layer = layer;
            GroupType = groupType;
            Side1 = side1;
            Side2 = side2;
        }

        /// <summary>
        /// Leaves Side1 and Side2 empty, so the size, ratio and flag getters take their Corners
        /// branches.
        /// </summary>
        public OrnamentsGroup(int layer, OrnamentGroupType groupType, List<Ornament> corners)
            : this()
        {
            Layer = layer;
            GroupType = groupType;
            Corners = corners;
        }
    }

    /// <summary>
    /// Summary description for Ornament Side Layer Comparer.
    /// </summary>
    public class OrnamentSideLayerComparer : IComparer<Ornament>
    {
        /// <summary>
        /// Orders by Side, then Layer, then Index, and returns 0 only when all three match. For
        /// example, two ornaments on the same side with layers 2 and 1 sort with the layer-1
        /// ornament first.
        /// </summary>
        public int Compare(Ornament o1, Ornament o2)
        {
            if (o1.Side > o2.Side)
            {
                return 1;
            }
            else if (o1.Side < o2.Side)
            {
                return -1;
            }
            else
            {
                if (o1.Layer > o2.Layer)
                {
                    return 1;
                }
                else if (o1.Layer < o2.Layer)
                {
                    return -1;
                }
                else
                {
                    if (o1.Index > o2.Index)
                    {
                        return 1;
                    }
                    else if (o1.Index < o2.Index)
                    {
                        return -1;
                    }
                }
            }
            return 0;
        }
    }

    /// <summary>
    /// Summary description for Ornament Comparer.
    /// </summary>
    public class OrnamentComparer : Comparer<Ornament>
    {
        /// <summary>
        /// Puts Layer ahead of Side, then compares Anchor and Index. Sorting therefore keeps all
        /// ornaments of one layer together before splitting them by side.
        /// </summary>
        public override int Compare(Ornament o1, Ornament o2)
        {
            if (o1.Layer > o2.Layer)
            {
                return 1;
            }
            else if (o1.Layer < o2.Layer)
            {
                return -1;
            }
            else
            {
                if (o1.Side > o2.Side)
                {
                    return 1;
                }
                else if (o1.Side < o2.Side)
                {
                    return -1;
                }
                else
                {
                    if (o1.Anchor > o2.Anchor)
                    {
                        return 1;
                    }
                    else if (o1.Anchor < o2.Anchor)
                    {
                        return -1;
                    }
                    else
                    {
                        if (o1.Index > o2.Index)
                        {
                            return 1;
                        }
                        else if (o1.Index < o2.Index)
                        {
                            return -1;
                        }
                    }
                }
            }
            return 0;
        }
    }




}
