// The WMP2 converter's entry: the dual-head (Z2) form of the WMP converter. It prepares a layer's
// circuits as WMPConvert does, then cuts them one tool at a time through the Z2 unpark and the
// line and spline conversions of the other WMP2Convert pieces.
using System;
using System.Collections.Generic;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.Business
{
    public partial class WMP2Convert : CMCConvert
    {
        /// <summary>
        /// True until the first tool of a layer is unparked; the ninety head moves to its start
        /// position only then.
        /// </summary>
        private bool firstCircuit;

        /// <summary>
        /// How far the head's Z sits below its travel height, in material thickness.
        /// </summary>
        private float currentThickness;

        /// <summary>
        /// Per layer, the tools in cutting order. Filled by Convert and kept until InitToolsNeeded.
        /// </summary>
        private readonly Dictionary<int, List<ValueTuple<ToolType, int>>> toolsNeeded = new Dictionary<int, List<ValueTuple<ToolType, int>>>();

        public WMP2Convert(WizHardwareFlavor hardwareFlavor, BimType bimTarget) : base(hardwareFlavor, bimTarget)
        {
            writer = new WMP2Writer(boardIni, configs);
        }

        /// <summary>
        /// Forgets the tools recorded for every layer, before a design is converted again.
        /// </summary>
        public void InitToolsNeeded()
        {
            toolsNeeded.Clear();
        }

        /// <summary>
        /// The tools a converted layer needs, in cutting order; empty for a layer not converted.
        /// </summary>
        public List<ValueTuple<ToolType, int>> ToolsNeeded(int layer)
        {
            List<ValueTuple<ToolType, int>> tools;
            // A layer not converted gets a new empty list on each call, and nothing is stored for
            // it.
            return toolsNeeded.TryGetValue(layer, out tools) ? tools : new List<ValueTuple<ToolType, int>>();
        }

        /// <summary>
        /// Marking tools (vinyl, pen, deboss, crease) cut first, then the blades in circuit order;
        /// returns the corners counted.
        /// </summary>
        public override int Convert(Circuits circuits, ConvertConfig configs, int layer, List<string> commands, ZoneState zoneState)
        {
            // The converter and the writer must hold the same configs before any pass reads them.
            this.configs = configs;
            writer.Configs = configs;
            this.zoneState = zoneState;
            defaults.Refresh();

            // Each pass below finishes over every circuit before the next pass starts.
            foreach (var circuit in circuits)
                circuit.SetDirection();
            foreach (var circuit in circuits)
                circuit.ArcToSpline();

            CircuitAdjust(circuits, layer, zoneState);
            CreaseAdjust(circuits);
            foreach (var circuit in circuits)
            {
                TanCheck(circuit, layer);
                CCWAdj(circuit, layer);
            }
            SetOutsideTool(circuits);
            foreach (var circuit in circuits)
            {
                // Closed is read before HeadAdj runs, so OCBUAdj gets the value from before the
                // head adjustment.
                var closed = circuit.Closed;
                HeadAdj(circuit, layer);
                OCBUAdj(circuit, layer, closed);
            }

            configs.matWidth = Math.Min(configs.matWidth, boardIni.BoardWidth);
            configs.matHeight = Math.Min(configs.matHeight, boardIni.BoardHeight);
            // The rail limit is measured from the origin, less the padding in steps. For example,
            // RailMin 3000, originX 200, padding 0.5, 1000 steps per inch gives 3000 − 200 − 500 =
            // 2300.
            configs.railMinX = boardIni.RailMin - configs.originX - OutsidePadding * boardIni.StepsPerInch;
            configs.railMinY = boardIni.RailMin - configs.originY - OutsidePadding * boardIni.StepsPerInch;

            // Example: RailMin 3000, 1000 steps per inch, originX 200 gives −(3000 − 1500) − 200 =
            // −1700.
            var offsetX = (-(boardIni.RailMin - 1.5d * boardIni.StepsPerInch) - configs.originX).ToInt();
            var offsetY = (-(boardIni.RailMin - 1.5d * boardIni.StepsPerInch) - configs.originY).ToInt();
            unplungeBackoff = boardIni.BevelUnplungeBackoff;

            // Recorded before any command is written. It replaces an earlier result for this
            // layer.
            toolsNeeded[layer] = GetToolsNeeded(circuits, layer);

            // Each layer's commands start from an empty writer. They begin with front or back
            // cutting, zeroed positions, the clamp, foot up, then the origin.
            writer.Clear();
            writer.WriteCommand(configs.cutFromFront[layer] ? "FC" : "BC");
            writer.PSX(0);
            writer.PSY(0);
            writer.PSR(0);
            writer.PSZ(0);
            writer.CLAMP();
            writer.FU();
            writer.WriteCommand("OR," + configs.originX.ToInt() + ", " + configs.originY.ToInt() + ";");

            // headState must match what the commands above leave the head at. Rotation is taken
            // from RotateStart.
            headState.x = 0;
            headState.y = 0;
            headState.z = 0;
            headState.r = boardIni.RotateStart;
            headState.pen = CMCPenPosition.Up;
            headState.foot = CMCPenPosition.Up;
            currentThickness = 0;
            currentTool = ToolType.Unknown;
            firstCircuit = true;

            // Order of passes: vinyl, pen and deboss when licensed, crease always, then every
            // other tool. Circuits of an unlicensed vinyl, pen or deboss tool fall in no pass and
            // are not cut.
            var corners = 0;
            if (IsToolLicensed(ToolType.Vinyl))
                corners += ConvertToolCircuits(circuits, layer, c => c.Tool.IsVinyl(), offsetX, offsetY);
            if (IsToolLicensed(ToolType.Pen))
                corners += ConvertToolCircuits(circuits, layer, c => c.Tool.IsPen(), offsetX, offsetY);
            if (IsToolLicensed(ToolType.Deboss))
                corners += ConvertToolCircuits(circuits, layer, c => c.Tool.IsDeboss(), offsetX, offsetY);
            corners += ConvertToolCircuits(circuits, layer, c => c.Tool.IsCrease(), offsetX, offsetY);
            corners += ConvertToolCircuits(circuits, layer, c => !c.Tool.IsVinyl() && !c.Tool.IsPen() && !c.Tool.IsDeboss() && !c.Tool.IsCrease(), offsetX, offsetY);

            // The rail limits hold only while this layer is converted.
            configs.railMinX = 0;
            configs.railMinY = 0;

            commands.AddRange(writer.GetCommands());
            return corners;
        }

        /// <summary>
        /// Cuts the circuits of one pass; the head is unparked again whenever the tool changes.
        /// </summary>
        private int ConvertToolCircuits(Circuits circuits, int layer, Predicate<Circuit> inPass, int offsetX, int offsetY)
        {
            var corners = 0;
            foreach (var circuit in circuits)
            {
                // Zero-length circuits are skipped without a progress report.
                if (!inPass(circuit) || circuit.GetLength() == 0)
                    continue;
                OnConvertProgress();

                // An unlicensed tool is cut as Normal.
                var tool = IsToolLicensed(circuit.Tool, layer) ? GetToolTypeFromTool(circuit.Tool, layer) : ToolType.Normal;
                // The first cut of a layer does the stacked unpark, then the Z2 unpark. After
                // that, only a tool change unparks again.
                if (firstCircuit || tool != currentTool)
                {
                    currentTool = tool;
                    if (firstCircuit)
                        UnparkStacked(layer, offsetX, headState);
                    UnparkToolZ2(layer, offsetX, offsetY, headState, firstCircuit);
                    firstCircuit = false;
                }
                GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, layer);

                var marking = circuit.Tool.IsPen() || circuit.Tool.IsDeboss() || circuit.Tool.IsVinyl();
                // Marking tools use the deboss tangent overcut. Every other tool uses TanOvercut.
                var overcut = marking ? boardIni.DebossTanOvercut : boardIni.TanOvercut;
                if (circuit.Entities[0].StartTan)
                {
                    CutOverPlunge(circuit, overcut);
                    AdjustEndLine(circuit);
                    AdjustPlungePoint(circuit);
                }
                // The last entity's end tangent is cleared before speeds are contoured.
                circuit.LastEntity.EndTan = false;
                circuit.ContourSpeed(lineSpeed, arcSpeed, boardIni.BaseSpeed, boardIni.LineAccelSpeed, boardIni.ArcAccelSpeed, boardIni.AccelSpeed, boardIni.LowCurveThresh, boardIni.HighCurveThresh, boardIni.MaxRotRate, currentTool == ToolType.Pen);

                foreach (var entity in circuit.Entities)
                {
                    if (entity.NudgeUnplunge)
                    {
                        // Once the pen is already up at a nudge-unplunge entity, the rest of this
                        // circuit is skipped.
                        if (headState.pen == CMCPenPosition.Up) break;
                        cutDist = overcut - entity.RemainingCutDist;
                    }
                    entity.TanOvercut = overcut;
                    if (entity.EntityType == CircuitEntityType.Line)
                        corners += ConvertLine((Line)entity, circuit.Tool, layer, headState);
                    else if (entity.EntityType == CircuitEntityType.Spline)
                        corners += ConvertSpline((Spline)entity, circuit.Tool, layer, headState);
                }

                // Pen and foot are raised after every circuit, so the next circuit starts with
                // both up.
                if (headState.pen == CMCPenPosition.Down)
                    mpPU(headState, currentThickness);
                if (headState.foot == CMCPenPosition.Down)
                {
                    writer.FU();
                    headState.foot = CMCPenPosition.Up;
                }
                movingPlunge = false;
            }
            return corners;
        }

        private void mpPOS(int x, int y, int r, int z, int cutSpeed, int startSpeed, int endSpeed, bool fullAccel)
        {
            // The shorter overload passes false for the last flag.
            mpPOS(x, y, r, z, cutSpeed, startSpeed, endSpeed, fullAccel, false);
        }
    }
}
