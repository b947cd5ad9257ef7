/*
 * Turns one layer's circuits of lines and splines into WMP controller command strings and appends
 * them to a list the caller supplies. Convert prepares the circuits and sets the origin, mat size
 * and rail limits in the shared configs. It then runs tool passes in a fixed order: vinyl, pen,
 * deboss, half ninety, v-groove, hinge, crease, and finally the front or back blade pass. Each
 * pass writes its tool setup, unparks the head, sends every entity of its circuits through
 * ConvertLine or ConvertSpline, and parks the head again; the blade-type passes park only when
 * their count is nonzero. The inherited fields cutDist, movingPlunge, nudge, plungeFactor,
 * nudgeFactor, lineSpeed and arcSpeed, together with the CMCHeadState passed down, carry plunge
 * and position state from one entity call to the next, so one tangential plunge or unplunge can
 * span several entities. Several passes change boardIni and configs values while they run and
 * restore them before returning.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.Business
{
    /// <summary>
    /// Overrides the CMCConvert pass and entity routines for the WMP controller. The members used
    /// here but not declared here are inherited: boardIni, configs, defaults, writer, headState,
    /// hardwareFlavor, zoneState, currentTool and the speed, plunge and nudge state. The methods
    /// below read and change these in place rather than passing them as arguments.
    /// </summary>
    public class WMPConvert : CMCConvert
    {
        /// <summary>
        /// The base constructor runs first, so boardIni already exists when the writer is created.
        /// The configs given to the writer here are replaced by the per-call configs at the start
        /// of every Convert.
        /// </summary>
        public WMPConvert(WizHardwareFlavor hardwareFlavor, BimType bimTarget) : base(hardwareFlavor, bimTarget)
        {
            writer = new WMPWriter(boardIni, configs);
        }

        /// <summary>
        /// Returns the sum of what the passes return. Those values are built from ConvertLine and
        /// ConvertSpline results, which are mostly corner counts, so the total is not a count of
        /// circuits. Commands are appended to the list, and entries already in it stay. The configs
        /// arrays cutFromFront, extraDense and matThickness are indexed by layer, so layer must be
        /// a valid index in each of them.
        /// </summary>
        public override int Convert(Circuits circuits, ConvertConfig configs, int layer, List<string> commands, ZoneState zoneState)
        {
            // The configs and the zone state are kept in fields because the pass routines,
            // ConvertLine and ConvertSpline read them from there and not from parameters.
            this.configs = configs;
            writer.Configs = configs;
            this.zoneState = zoneState;
            defaults.Refresh();

            var _ = boardIni.StepsPerInch.ToFloat();

            // There is one result counter per pass. A pass that does not run leaves its counter at
            // 0, so the final sum only includes the passes that ran.
            var penCount = 0;
            var vinylCount = 0;
            var frontCount = 0;
            var backCount = 0;
            var debossCount = 0;
            var vGrooveCount = 0;
            var hingeCount = 0;
            var creaseCount = 0;
            var halfNinetyCount = 0;

            // Clamp hardware changes three things below. The rail limits stay 0, the origin is not
            // moved onto the rails, and the clamp-zone check runs after the conversion.
            var usesClamps = CMCRec.UsesClamps(hardwareFlavor);

            // Each of these loops finishes over all circuits before the next loop starts, so every
            // circuit has its direction set before any arc becomes a spline. The conversion loops
            // later handle only Line and Spline entities, and any other entity type is skipped
            // there.
            foreach (var circuit in circuits)
                circuit.SetDirection();

            foreach (var circuit in circuits)
                circuit.ArcToSpline();

            // These whole-set adjustments run after the arc conversion and before the per-circuit
            // tangent and counter-clockwise checks.
            CircuitAdjust(circuits, layer, zoneState);
            CreaseAdjust(circuits);

            foreach (var circuit in circuits)
            {
                TanCheck(circuit, layer);
                CCWAdj(circuit, layer);
            }

            // Outside tools are assigned across the whole set after the per-circuit checks, and
            // before both the optional ninety optimization and the head adjustments.
            SetOutsideTool(circuits);

            // Ninety optimization runs only when 90-degree outside cuts are enabled and the
            // outside mode is not AsDesigned. The 9k footblock uses the advanced optimizer.
            // Otherwise the plain optimizer and its cut ordering run only for more than one copy
            // with zero left-zone tile spacing. In every other case the circuits are left as they
            // are.
            if (configs.use90Outside && zoneState.OutsideMode != OutsideCutMode.AsDesigned)
            {
                if (ControllerGlobals.CMC.Is9kFootblock)
                {
                    var optSip = new OutsideOptimization(boardIni, this.configs, hardwareFlavor);
                    optSip.OptimizeNinetyAdvanced(circuits, layer, zoneState);
                }
                else if (zoneState.CutQuantity > 1 && ControllerGlobals.CMC.TileSpacingLeftZone == 0)
                {
                    var opt = new OutsideOptimization(boardIni, this.configs, hardwareFlavor);
                    opt.OptimizeNinety(circuits, layer);
                    opt.SetNinetyOutsideCutOrder(circuits, layer);
                }
            }

            foreach (var circuit in circuits)
            {
                // Closed is read before HeadAdj runs, so OCBUAdj receives the value from before
                // the head adjustment of this circuit.
                var closed = circuit.Closed;
                HeadAdj(circuit, layer);
                OCBUAdj(circuit, layer, closed);
            }

            // Without clamps, and when cutting the outside, the origin is moved to the rail
            // minimum in both axes. The rail limits below are computed from this origin.
            if (!usesClamps && zoneState.CutOutside)
            {
                configs.originX = boardIni.RailMin;
                configs.originY = boardIni.RailMin;
            }

            // The mat is limited to the board. For example, a matWidth of 40000 steps on a
            // 32000-step board becomes 32000.
            configs.matWidth = Math.Min(configs.matWidth, boardIni.BoardWidth);
            configs.matHeight = Math.Min(configs.matHeight, boardIni.BoardHeight);

            // With clamps both rail limits are 0 and get no further adjustment. Without clamps
            // they start at RailMin.
            configs.railMinX = !usesClamps
                ? boardIni.RailMin
                : 0;
            configs.railMinY = !usesClamps
                ? boardIni.RailMin
                : 0;
            // Without clamps the rail limits are made origin-relative and pulled back by another
            // 0.22 inch. With StepsPerInch 1000, RailMin 2000 and originX 2000, railMinX = 2000 -
            // 2000 - 220 = -220. ConvertLine and ConvertSpline copy these values onto each entity.
            if (!usesClamps)
            {
                configs.railMinX -= configs.originX;
                configs.railMinY -= configs.originY;
                configs.railMinX -= 0.22f * boardIni.StepsPerInch;
                configs.railMinY -= 0.22f * boardIni.StepsPerInch;
            }

            // Each offset is the negated distance to a point 1.5 inches inside the rail minimum,
            // minus the origin. With RailMin 2000, StepsPerInch 1000 and originX 500, offsetX =
            // -(2000 - 1500) - 500 = -1000. The passes receive the offsets by ref, subtract
            // per-tool adjustments while a tool is active, and add them back afterwards.
            var offsetX = (-(boardIni.RailMin - 1.5d * boardIni.StepsPerInch) - configs.originX).ToInt();
            var offsetY = (-(boardIni.RailMin - 1.5d * boardIni.StepsPerInch) - configs.originY).ToInt();

            // The blade retraction at the end of ConvertLine and ConvertSpline is StepsPerInch *
            // unplungeBackoff / 1000 steps.
            unplungeBackoff = boardIni.BevelUnplungeBackoff;

            // The writer is emptied so that GetCommands at the end returns only this call's
            // output.
            writer.Clear();

            // The first command states which side this layer is cut from.
            if (configs.cutFromFront[layer]) writer.WriteCommand("FC");
            else writer.WriteCommand("BC");

            // Vinyl, pen and deboss passes need both a license and at least one matching circuit.
            // The later passes are gated only on circuit content, and the v-groove, hinge and
            // blade passes handle unlicensed tools themselves.
            if (CMCTool.IsToolLicensed(ToolType.Vinyl) && ContainsTool(circuits, ToolType.Vinyl, layer))
                vinylCount = ConvertVinylCircuits(circuits, layer, headState, ref offsetX, ref offsetY);

            if (CMCTool.IsToolLicensed(ToolType.Pen) && ContainsTool(circuits, ToolType.Pen, layer))
                penCount = ConvertPenCircuits(circuits, layer, headState, ref offsetX, ref offsetY);


            if (CMCTool.IsToolLicensed(ToolType.Deboss) && ContainsTool(circuits, ToolType.Deboss, layer))
                debossCount = ConvertDebossCircuits(circuits, layer, headState, ref offsetX, ref offsetY);



            // The half-ninety pass runs only when a ninety circuit exists and IsDoublePassNeeded
            // holds for this layer.
            if (circuits.ContainsNinety() && IsDoublePassNeeded(layer))
                halfNinetyCount = ConvertHalfNinetyCircuits(circuits, layer, headState, ref offsetX, ref offsetY);



            if (circuits.ContainsVGroove())
                vGrooveCount = ConvertVGrooveCircuits(circuits, layer, headState, ref offsetX, ref offsetY);

            if (circuits.ContainsHinge())
                hingeCount = ConvertHingeCircuits(circuits, layer, headState, ref offsetX, ref offsetY);

            if (circuits.ContainsCrease())
                creaseCount = ConvertCreaseCircuits(circuits, layer, headState, ref offsetX, ref offsetY);

            // At most one blade pass runs. It is chosen by the layer's cutFromFront flag, and it
            // runs only when ContainsNormalCircuits finds circuits for it.
            if (ContainsNormalCircuits(circuits))
            {
                if (configs.cutFromFront[layer])
                    frontCount = ConvertFrontCircuits(circuits, layer, headState, ref offsetX, ref offsetY);
                else // (cutFromFront = false)
                    backCount = ConvertBackCircuits(circuits, layer, headState, ref offsetX, ref offsetY);
            }

            // With clamps, every nonzero-length circuit is checked against a 0.875-inch square at
            // the origin corner. An entity fails when its start, or its end, has both X and Y
            // (each plus the origin) below the border. With StepsPerInch 1000 the border is 875,
            // so an end at (100, 200) with origin 0 fails and (100, 900) does not.
            if (usesClamps)
            {
                var borderDimension = 0.875 * boardIni.StepsPerInch;

                foreach (var circuit in circuits)
                    if (circuit.GetLength() != 0)
                    {
                        var bad = false;
                        // && binds tighter than ||, so the test reads as (start inside the square)
                        // or (end inside the square).
                        foreach (var circuitEntity in circuit.Entities)
                            if (circuitEntity.Start.X + configs.originX < borderDimension && circuitEntity.Start.Y + configs.originY < borderDimension ||
                                circuitEntity.End.X + configs.originX < borderDimension && circuitEntity.End.Y + configs.originY < borderDimension)
                            {
                                // The break leaves only the entity loop. The bad flag then breaks
                                // the circuit loop, so at most one ClampPosition failure is
                                // reported per call.
                                configs.BoundsFail(ConvertConfig.BoundaryType.ClampPosition, 0, layer);
                                bad = true;
                                break;
                            }

                        if (bad) break;
                    }
            }
            else
            {
                // Without clamps the rail limits apply only while the passes run, and they are
                // reset to 0 afterwards.
                configs.railMinX = 0;
                configs.railMinY = 0;
            }

            ControllerGlobals.CMC.LeftZone.State.NeedsConvertRefresh = false;
            // Commands are taken from the writer only after every pass and the clamp check have
            // run.
            commands.AddRange(writer.GetCommands());

            return penCount + debossCount + vGrooveCount + hingeCount + frontCount + backCount + vinylCount + creaseCount + halfNinetyCount;
        }


        #region Convert Routines

        /// <summary>
        /// Draws vinyl circuits one tool index at a time, for indexes 1 to 9. It saves PlungeDelay,
        /// lineSpeed, arcSpeed, DisRotate, ArcMinStep and matHeight, changes them while drawing,
        /// and restores them at the end. Writer wiggle is off for the whole pass. offsetX and
        /// offsetY are shifted by the vinyl adjustments for each index and shifted back after
        /// parking, so the caller gets them back unchanged.
        /// </summary>
        protected override int ConvertVinylCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            var matHeight = configs.matHeight;
            // Vinyl drawing is limited in height. With BoardHeight 30000 and PenWarnHeight 2000, a
            // 32000 mat is treated as 28000 until the pass ends.
            configs.matHeight = Math.Min(matHeight, boardIni.BoardHeight - boardIni.PenWarnHeight);
            var preTankPlunge = boardIni.PlungeDelay;
            var preTankedLineSpeed = lineSpeed;
            var preTankedArcSpeed = arcSpeed;
            var preDisrotate = boardIni.DisRotate;
            var preDebossArcMinStep = boardIni.ArcMinStep;
            // ConvertSpline's rotation-step threshold reads ArcMinStep, so the deboss value
            // applies to every spline drawn in this pass.
            boardIni.ArcMinStep = boardIni.DebossArcMinStep;

            writer.DoWiggle = false;

            var circuitCount = 0;
            // penID runs 1 to 9 for the VN command, but VinylIndex is zero-based, hence the
            // comparisons with penID - 1.
            for (var penID = 1; penID <= 9; penID++)
            {
                var foundpen = false;
                // This is only a presence check. An index with no vinyl circuit writes nothing at
                // all, not even a tool selection.
                foreach (var circuit in circuits)
                    if (circuit.Tool.IsVinyl() && circuit.Tool.VinylIndex() == penID - 1)
                    {
                        foundpen = true;
                        break;
                    }

                if (foundpen)
                {
                    // Positions are zeroed and the foot is raised before the head unclamps,
                    // selects height and index, and clamps again. This pass unclamps before its VN
                    // command; the pen pass does not.
                    writer.PSX(0);
                    writer.PSY(0);
                    writer.PSR(0);
                    writer.FU();
                    writer.UNCLAMP();
                    // The height comes from the whole circuit set, not from the current index.
                    writer.WriteCommand("VH " + circuits.GetPenHeight() + ";");
                    writer.WriteCommand("PU");
                    writer.WriteCommand("VN," + penID + ";");
                    currentTool = ToolType.Vinyl;
                    writer.CLAMP();

                    // Vinyl settings are always read from configs.vinyl[0], whatever the index.
                    var vcd = configs.vinyl[0];
                    boardIni.PlungeDelay = vcd.delay;

                    // These speeds last only until GetToolSpeeds below overwrites lineSpeed and
                    // arcSpeed through its out parameters.
                    lineSpeed = boardIni.VinylSpeed;
                    arcSpeed = boardIni.VinylSpeed;

                    // The Y adjustment includes a depth term. With yAdj 10, DepthInc 0.01, depth 5
                    // and StepsPerInch 1000, it is 10 - 0.01 * 5 * 1000 = -40, so offsetY grows by
                    // 40. The same amounts are added back after parking.
                    offsetX -= vcd.xAdj.ToInt();
                    offsetY -= (vcd.yAdj - boardIni.DepthInc * vcd.depth * boardIni.StepsPerInch).ToInt();
                    // The origin command comes after tool selection and the offset change, and
                    // before unparking.
                    writer.WriteCommand("OR," + configs.originX.ToInt() + ", " + configs.originY.ToInt() + ";");

                    UnparkTool(layer, offsetX, offsetY, headPos);

                    GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, layer);

                    // DisRotate is forced on while this index's circuits are drawn, and set back
                    // before parking.
                    boardIni.DisRotate = true;

                    // The pen is recorded as Down with the foot Up before the first circuit.
                    // Entity conversion therefore starts from this state, not from whatever the
                    // previous pass left.
                    headPos.foot = CMCPenPosition.Up;
                    headPos.pen = CMCPenPosition.Down;
                    foreach (var circuit in circuits)
                        if (circuit.GetLength() != 0)
                        {
                            // Every nonzero-length circuit is visited for every index, but only
                            // circuits of the matching index are drawn. movingPlunge is still
                            // cleared for the others.
                            if (circuit.Tool.IsVinyl() && circuit.Tool.VinylIndex() == penID - 1)
                            {
                                OnConvertProgress();
                                // For a tangent start, CutOverPlunge sees the pen as Down. The
                                // head is then recorded as Up before the end line and plunge point
                                // are adjusted, so the first entity is entered with a raised pen.
                                var circuitEntity = circuit.Entities[0];
                                if (circuitEntity.StartTan)
                                {
                                    headPos.pen = CMCPenPosition.Down;
                                    CutOverPlunge(circuit, boardIni.DebossTanOvercut);
                                    headPos.pen = CMCPenPosition.Up;
                                    AdjustEndLine(circuit);
                                    AdjustPlungePoint(circuit);
                                }
                                // ContourSpeed runs over the whole circuit before any entity is
                                // converted. Its last argument is true only for the pen tool, so
                                // it is false here.
                                circuit.ContourSpeed(lineSpeed, arcSpeed, boardIni.BaseSpeed, boardIni.LineAccelSpeed, boardIni.ArcAccelSpeed,
                                    boardIni.AccelSpeed, boardIni.LowCurveThresh, boardIni.HighCurveThresh, boardIni.MaxRotRate, currentTool == ToolType.Pen);

                                for (var circuitEntityIndex = 0; circuitEntityIndex < circuit.Entities.Count; circuitEntityIndex++)
                                {
                                    // An entity flagged NudgeUnplunge presets cutDist to
                                    // DebossTanOvercut minus RemainingCutDist, for example 300 -
                                    // 120 = 180. In this pass every entity gets DebossTanOvercut
                                    // as its TanOvercut.
                                    circuitEntity = circuit.Entities[circuitEntityIndex];

                                    // The first entity gets VinylStartBackup added and the last
                                    // gets VinylEndOvercut. Because of the else-if, a
                                    // single-entity circuit gets only the backup. Both values are
                                    // added to the entity objects themselves.
                                    if (circuitEntityIndex == 0) circuitEntity.Backup += boardIni.VinylStartBackup;
                                    else if (circuitEntityIndex == circuit.Entities.Count - 1)
                                        circuitEntity.Overcut += boardIni.VinylEndOvercut;

                                    // Tell the circuit how long it is supposed to cut after the pen is down
                                    if (circuitEntity.NudgeUnplunge)
                                        cutDist = (boardIni.DebossTanOvercut - circuitEntity.RemainingCutDist);
                                    circuitEntity.TanOvercut = boardIni.DebossTanOvercut;

                                    // Convert XML circuits in to WMP commands
                                    if (circuitEntity.EntityType == CircuitEntityType.Line)
                                        circuitCount += ConvertLine((Line)circuitEntity, circuit.Tool, layer, headPos);

                                    else if (circuitEntity.EntityType == CircuitEntityType.Spline)
                                        circuitCount += ConvertSpline((Spline)circuitEntity, circuit.Tool, layer, headPos);
                                }

                                // The foot is raised after each drawn circuit if an entity left it
                                // down.
                                if (headPos.foot == CMCPenPosition.Down)
                                {
                                    writer.FU();
                                    headPos.foot = CMCPenPosition.Up;
                                }
                            }

                            movingPlunge = false;
                        }

                    // DisRotate returns to its saved value before each index is parked.
                    boardIni.DisRotate = preDisrotate;

                    ParkTool(layer, offsetX, offsetY, headPos);

                    // After the offsets are undone, the head state is set to the park coordinates,
                    // RailMin + offset - home, in both axes.
                    offsetX += vcd.xAdj.ToInt();
                    offsetY += (vcd.yAdj - boardIni.DepthInc * vcd.depth * boardIni.StepsPerInch).ToInt();
                    headPos.x = (boardIni.RailMin + offsetX - configs.xHome).ToInt();
                    headPos.y = (boardIni.RailMin + offsetY - configs.yHome).ToInt();
                }
            }

            // Final unclamp and pen up. Every saved value is then restored, including matHeight,
            // and wiggle is turned back on.
            writer.UNCLAMP();

            writer.PU(0);

            boardIni.ArcMinStep = preDebossArcMinStep;

            boardIni.PlungeDelay = preTankPlunge;
            lineSpeed = preTankedLineSpeed;
            arcSpeed = preTankedArcSpeed;
            boardIni.DisRotate = preDisrotate;
            writer.DoWiggle = true;

            configs.matHeight = matHeight;

            return circuitCount;
        }

      /// <summary>
      /// Same flow as the vinyl pass but for pen circuits. Each index reads configs.pen[penID - 1]
      /// and matches on PenIndex. This pass clamps before raising the foot, never unclamps, and
      /// adds no start backup or end overcut to the entities.
      /// </summary>
      protected override int ConvertPenCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
      {
            // Same height limit as the vinyl pass, BoardHeight minus PenWarnHeight, restored at
            // the end of the pass.
            var matHeight = configs.matHeight;
            configs.matHeight = Math.Min(matHeight, boardIni.BoardHeight - boardIni.PenWarnHeight);
            var preTankPlunge = boardIni.PlungeDelay;
            var preTankedLineSpeed = lineSpeed;
            var preTankedArcSpeed = arcSpeed;
            var preDisrotate = boardIni.DisRotate;
            var preDebossArcMinStep = boardIni.ArcMinStep;
            boardIni.ArcMinStep = boardIni.DebossArcMinStep;


            writer.DoWiggle = false;
            var circuitCount = 0;
            // Indexes 1 to 9 map to zero-based PenIndex 0 to 8 and to configs.pen[penID - 1].
            for (var penID = 1; penID <= 9; penID++)
            {
                var foundpen = false;
                foreach (var circuit in circuits)
                    if (circuit.Tool.IsPen() && circuit.Tool.PenIndex() == penID - 1)
                    {
                        foundpen = true;
                        break;
                    }

                if (foundpen)
                {
                    writer.PSX(0);
                    writer.PSY(0);
                    writer.PSR(0);
                    writer.CLAMP();
                    writer.FU();
                    // PH sets the pen height from the whole circuit set, and PN selects the pen by
                    // its one-based index.
                    writer.WriteCommand("PH " + circuits.GetPenHeight() + ";");
                    writer.WriteCommand("PU");
                    writer.WriteCommand("PN," + penID + ";");
                    currentTool = ToolType.Pen;

                    #region Master and Tool Adjustments

                    // master/tool adjustment must happen after CLAMP and before OR
                    var pcd = configs.pen[penID - 1];
                    boardIni.PlungeDelay = pcd.delay;

                    lineSpeed = boardIni.PenSpeed;
                    arcSpeed = boardIni.PenSpeed;

                    // With yAdj 10, DepthInc 0.01, depth 5 and StepsPerInch 1000 the Y term is 10
                    // - 50 = -40, so offsetY rises by 40 until the matching add-back after
                    // parking.
                    offsetX -= pcd.xAdj.ToInt();
                    offsetY -= (pcd.yAdj - boardIni.DepthInc * pcd.depth * boardIni.StepsPerInch).ToInt();

                    writer.WriteCommand("OR," + configs.originX.ToInt() + ", " + configs.originY.ToInt() + ";");
                    #endregion

                    // UnparkTool sees currentTool set to Pen and moves to RailMin plus the
                    // adjusted offsets.
                    UnparkTool(layer, offsetX, offsetY, headPos);

                    GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, layer);

                    boardIni.DisRotate = true;

                    // As in the vinyl pass, each index starts with the pen recorded as Down and
                    // the foot Up.
                    headPos.foot = CMCPenPosition.Up;
                    headPos.pen = CMCPenPosition.Down;
                  foreach (var circuit in circuits)
                    if (circuit.GetLength() != 0)
                    {
                      if (circuit.Tool.IsPen() && circuit.Tool.PenIndex() == penID - 1)
                      {
                        OnConvertProgress();
                        var circuitEntity = circuit.Entities[0];
                        if (circuitEntity.StartTan)
                        {
                          headPos.pen = CMCPenPosition.Down;
                          CutOverPlunge(circuit, boardIni.DebossTanOvercut);
                          headPos.pen = CMCPenPosition.Up;
                          AdjustEndLine(circuit);
                          AdjustPlungePoint(circuit);
                        }
                        // The pen flag passed to ContourSpeed is true here, unlike in every other
                        // pass.
                        circuit.ContourSpeed(lineSpeed, arcSpeed, boardIni.BaseSpeed, boardIni.LineAccelSpeed, boardIni.ArcAccelSpeed, boardIni.AccelSpeed, boardIni.LowCurveThresh, boardIni.HighCurveThresh, boardIni.MaxRotRate,currentTool == ToolType.Pen);

                        // Every entity gets DebossTanOvercut as its TanOvercut. cutDist is preset
                        // only for entities flagged NudgeUnplunge.
                        foreach (var e in circuit.Entities)
                        {
                          circuitEntity = e;
                          // Tell the circuit how long it is supposed to cut after the pen is down
                          if (circuitEntity.NudgeUnplunge)
                            cutDist = (boardIni.DebossTanOvercut - circuitEntity.RemainingCutDist);
                          circuitEntity.TanOvercut = boardIni.DebossTanOvercut;

                          // Convert XML circuits in to WMP commands
                          if (circuitEntity.EntityType == CircuitEntityType.Line)
                            circuitCount += ConvertLine((Line)circuitEntity, circuit.Tool, layer, headPos);

                          else if (circuitEntity.EntityType == CircuitEntityType.Spline)
                            circuitCount += ConvertSpline((Spline)circuitEntity, circuit.Tool, layer, headPos);
                        }

                        if (headPos.foot == CMCPenPosition.Down)
                        {
                          writer.FU();
                          headPos.foot = CMCPenPosition.Up;
                        }
                      }

                      // movingPlunge is cleared after every nonzero-length circuit, drawn or not.
                      movingPlunge = false;
                    }

                    boardIni.DisRotate = preDisrotate;

                    ParkTool(layer, offsetX, offsetY, headPos);

                    // Add back in for the next circuit
                    offsetX += pcd.xAdj.ToInt();
                    offsetY += (pcd.yAdj - boardIni.DepthInc * pcd.depth * boardIni.StepsPerInch).ToInt();
                    // The head state is set to the park position once the offsets have been
                    // restored.
                    headPos.x = (boardIni.RailMin + offsetX - configs.xHome).ToInt();
                    headPos.y = (boardIni.RailMin + offsetY - configs.yHome).ToInt();
                }
            }

            // After all indexes the pen is raised and the saved values are restored. No UNCLAMP is
            // written in this pass.
            writer.PU(0);

            boardIni.ArcMinStep = preDebossArcMinStep;

            boardIni.PlungeDelay = preTankPlunge;
            lineSpeed = preTankedLineSpeed;
            arcSpeed = preTankedArcSpeed;
            boardIni.DisRotate = preDisrotate;
            writer.DoWiggle = true;

            configs.matHeight = matHeight;

            return circuitCount;
      }

      /// <summary>
      /// Draws deboss circuits one tool index at a time, for indexes 1 to 3, using
      /// configs.deboss[debossID - 1]. Unlike the pen and vinyl passes, the depth term shifts X
      /// instead of Y, matHeight and wiggle are left alone, the head state is zeroed before
      /// unparking, and the blade is lifted with mpPU after each circuit. DisRotate is set true for
      /// each index and restored only when the pass ends.
      /// </summary>
      protected override int ConvertDebossCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
      {
            var preTankPlunge = boardIni.PlungeDelay;
            var preTankedLineSpeed = lineSpeed;
            var preTankedArcSpeed = arcSpeed;
            var preDisrotate = boardIni.DisRotate;
            var preDebossArcMinStep = boardIni.ArcMinStep;
            boardIni.ArcMinStep = boardIni.DebossArcMinStep;
            var circuitCount = 0;
            // DB takes the one-based index, while DebossIndex is zero-based.
            for (var debossID = 1; debossID <= 3; debossID++)
            {
                var foundTool = false;
                foreach (var circuit in circuits)
                    if (circuit.Tool.IsDeboss() && circuit.Tool.DebossIndex() == debossID - 1)
                    {
                        foundTool = true;
                        break;
                    }

                if (foundTool)
                {
                    #region Master and Tool Adjustments

                    var pcd = configs.deboss[debossID - 1];

                    // PSR(0) is written both before and after the DB selection.
                    writer.PSX(0);
                    writer.PSY(0);
                    writer.PSR(0);
                    writer.CLAMP();
                    writer.FU();
                    writer.WriteCommand("DB," + debossID + ";");
                    currentTool = ToolType.Deboss;
                    boardIni.PlungeDelay = pcd.delay;

                    lineSpeed = boardIni.DebossSpeed;
                    arcSpeed = boardIni.DebossSpeed;

                    writer.PSR(0);
                    boardIni.DisRotate = true;

                    // With xAdj 10, DepthInc 0.01, depth 5 and StepsPerInch 1000, offsetX drops by
                    // 10 + 50 = 60. The same 60 is added back after parking.
                    offsetX -= (pcd.xAdj + boardIni.DepthInc * pcd.depth * boardIni.StepsPerInch).ToInt();
                    offsetY -= pcd.yAdj.ToInt();

                    writer.WriteCommand("OR," + configs.originX.ToInt() + ", " + configs.originY.ToInt() + ";");

                    #endregion

                    // The head state is zeroed before UnparkTool. Its Deboss branch then sets x
                    // and y to RailMin plus the offsets and r to 0.
                    headPos.x = 0;
                    headPos.y = 0;
                    headPos.r = 0;

                    UnparkTool(layer, offsetX, offsetY, headPos);

                    GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, layer);

                    // Pen and foot both start Up, so the first entity of each circuit goes through
                    // a plunge.
                    headPos.pen = CMCPenPosition.Up;
                    headPos.foot = CMCPenPosition.Up;

                    foreach (var circuit in circuits)
                        if (circuit.GetLength() != 0)
                        {
                            if (circuit.Tool.IsDeboss() && circuit.Tool.DebossIndex() == debossID - 1)
                            {
                                OnConvertProgress();
                                var circuitEntity = circuit.Entities[0];

                                if (circuitEntity.StartTan)
                                {
                                    headPos.pen = CMCPenPosition.Down;
                                    CutOverPlunge(circuit, boardIni.DebossTanOvercut);
                                    headPos.pen = CMCPenPosition.Up;
                                    AdjustEndLine(circuit);
                                    AdjustPlungePoint(circuit);
                                }

                                // need to add an explicit Foot Up command after an unplunge when
                                //  the distance between the end of the unplunge and the new tan cut is far enough
                                if (MathUtil.Hypot(headPos.x - circuit.Entities[0].Points[0].X, headPos.y - circuit.Entities[0].Points[0].Y) >
                                    boardIni.DebossLiftThresh)
                                {
                                    // The foot is lifted when the head's last recorded position is
                                    // more than DebossLiftThresh from the circuit's first point.
                                    // For example, a head at (0,0) and a first point at
                                    // (3000,4000) are 5000 apart, which lifts the foot for any
                                    // threshold below 5000.
                                    writer.FU();
                                    headPos.foot = CMCPenPosition.Up;
                                }

                                // ContourSpeed is called with the pen flag false for deboss
                                // circuits.
                                circuit.ContourSpeed(lineSpeed, arcSpeed, boardIni.BaseSpeed, boardIni.LineAccelSpeed, boardIni.ArcAccelSpeed, boardIni.AccelSpeed, boardIni.LowCurveThresh, boardIni.HighCurveThresh, boardIni.MaxRotRate, currentTool == ToolType.Pen);

                                for (var circuitEntityIndex = 0; circuitEntityIndex < circuit.Entities.Count; circuitEntityIndex++)
                                {
                                    circuitEntity = circuit.Entities[circuitEntityIndex];
                                    // Tell the circuit how long it is supposed to cut after the pen is down
                                    if (circuitEntity.NudgeUnplunge)
                                        cutDist = (boardIni.DebossTanOvercut - circuitEntity.RemainingCutDist);
                                    circuitEntity.TanOvercut = boardIni.DebossTanOvercut;

                                    // Convert XML circuits in to WMP commands
                                    if (circuitEntity.EntityType == CircuitEntityType.Line)
                                        circuitCount += ConvertLine((Line)circuitEntity, circuit.Tool, layer, headPos);
                                    else if (circuitEntity.EntityType == CircuitEntityType.Spline)
                                        circuitCount += ConvertSpline((Spline)circuitEntity, circuit.Tool, layer, headPos);
                                }

                                // After each deboss circuit a pen left Down is raised with
                                // UnplungeDelay. The foot stays where it is.
                                if (headPos.pen == CMCPenPosition.Down)
                                {
                                    mpPU(boardIni.UnplungeDelay);
                                    headPos.pen = CMCPenPosition.Up;
                                }
                            }

                            movingPlunge = false;
                        }

                    // Each index is parked on its own, and the head state is left as ParkTool9000
                    // sets it.
                    ParkTool(layer, offsetX, offsetY, headPos);

                    // Add back in for the next circuit
                    offsetX += (pcd.xAdj + boardIni.DepthInc * pcd.depth * boardIni.StepsPerInch).ToInt();
                    offsetY += pcd.yAdj.ToInt();
                }
            }

            // All saved values are restored once every index is done, DisRotate included.
            boardIni.ArcMinStep = preDebossArcMinStep;

            boardIni.PlungeDelay = preTankPlunge;
            lineSpeed = preTankedLineSpeed;
            arcSpeed = preTankedArcSpeed;
            boardIni.DisRotate = preDisrotate;

            return circuitCount;
      }

      /// <summary>
      /// Converts v-groove circuits that are not pen, deboss or crease tools, in circuit order, and
      /// switches tools only when the tool type changes. The head is unparked before the first such
      /// circuit and parked once at the end. The park happens only when circuitCount is nonzero,
      /// and circuitCount counts returned corners, not circuits.
      /// </summary>
      protected override int ConvertVGrooveCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
      {

            var circuitCount = 0;
            // isFirstCircuit only decides whether the next circuit unparks from scratch or
            // compares tool types.
            var isFirstCircuit = true;

            // Initialize things
            writer.WriteCommand("VG;");

            // VG is written first, then positions are zeroed, the head clamps, the foot is raised
            // and the origin is set.
            writer.PSX(0);
            writer.PSY(0);
            writer.PSR(0);
            writer.CLAMP();
            writer.FU();
            writer.WriteCommand("OR," + configs.originX.ToInt() + ", " + configs.originY.ToInt() + ";");

            // The head state starts at x = y = 0 and r = RotateStart with pen and foot Up, so the
            // first entity takes the full plunge path.
            headPos.x = 0;
            headPos.y = 0;
            headPos.r = boardIni.RotateStart;
            headPos.pen = CMCPenPosition.Up;
            headPos.foot = CMCPenPosition.Up;

            // Process all circuits
            foreach (var circuit in circuits)
                if (circuit.Tool.IsVGroove() && !circuit.Tool.IsPen() && !circuit.Tool.IsDeboss() && !circuit.Tool.IsCrease() && circuit.GetLength() != 0)
                {
                    OnConvertProgress();
                    var circuitEntity = circuit.Entities[0];
                    // 1st Circuit? then UNPARK
                    if (isFirstCircuit)
                    {
                        // An unlicensed tool is run as the plain blade, ToolType.Normal, which
                        // parks and unparks with no tool-specific rotation.
                        if (IsToolLicensed(circuit.Tool, layer)) currentTool = GetToolTypeFromTool(circuit.Tool, layer);
                        else if (currentTool != ToolType.Normal) currentTool = ToolType.Normal;
                        UnparkTool(layer, offsetX, offsetY, headPos);
                        isFirstCircuit = false;
                    }
                    // if we are switching tools, park and unpark.
                    else if (GetToolTypeFromTool(circuit.Tool, layer) != currentTool)
                    {
                        // On a tool change VG is written again before parking. A change to an
                        // unlicensed tool parks and unparks only when the current tool is not
                        // already Normal, so consecutive unlicensed circuits share one unpark.
                        if (IsToolLicensed(circuit.Tool, layer))
                        {
                            writer.WriteCommand("VG;");
                            ParkTool(layer, offsetX, offsetY, headPos);
                            currentTool = GetToolTypeFromTool(circuit.Tool, layer);
                            UnparkTool(layer, offsetX, offsetY, headPos);
                        }
                        else if (currentTool != ToolType.Normal)
                        {
                            writer.WriteCommand("VG;");
                            ParkTool(layer, offsetX, offsetY, headPos);
                            currentTool = ToolType.Normal;
                            UnparkTool(layer, offsetX, offsetY, headPos);
                        }
                    }

                    // Speeds are fetched again for every circuit, for whichever tool is current.
                    GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, layer);

                    // A nonzero angle adjustment writes PSR with headPos.r minus the adjustment,
                    // then a UPOS to the unchanged head state. After the circuit the same pair is
                    // written with the adjustment added back. With r = 1000 and an adjustment of
                    // 50, PSR(950) is written before and PSR(r + 50) after.
                    var angleAdjustment = GetRotation(circuit, layer);

                    if (angleAdjustment != 0)
                    {
                        writer.PSR(headPos.r - angleAdjustment);

                        writer.UPOS(headPos.x, headPos.y, headPos.r);
                    }

                    // The nudge depends on the bevel. The first four bevels listed use CwVNudge
                    // and the next four use CcwVNudge. Any other v-groove bevel keeps whatever
                    // nudge the previous circuit left in the field.
                    if (circuit.Tool.IsVGroove())
                    {
                        var vcbt = circuit.Tool as CMCBevelTool;
                        if (vcbt.Bevel == BevelToolType.VGroovePositive
                            || vcbt.Bevel == BevelToolType.VGrooveDownCavityLeft
                            || vcbt.Bevel == BevelToolType.VGrooveOffsetLeft
                            || vcbt.Bevel == BevelToolType.VGrooveOffsetRight)
                            nudge = boardIni.CwVNudge;
                        else if (vcbt.Bevel == BevelToolType.VGrooveNegative
                                 || vcbt.Bevel == BevelToolType.VGrooveUpCavityLeft
                                 || vcbt.Bevel == BevelToolType.VGrooveDownPositive
                                 || vcbt.Bevel == BevelToolType.VGrooveUpPositive)
                            nudge = boardIni.CcwVNudge;
                    }
                    else // (circuit.Tool.IsVGroove() == false)
                        nudge = 0;

                    // VGrooveRight reverses the sign, so a CwVNudge of 30 becomes -30.
                    if (IsTool(circuit.Tool, ToolType.VGrooveRight, layer)) nudge *= -1;

                    // Tangent starts in this pass use TanOvercut, not the deboss value.
                    if (circuitEntity.StartTan)
                    {
                        CutOverPlunge(circuit, boardIni.TanOvercut);
                        AdjustEndLine(circuit);
                        AdjustPlungePoint(circuit);
                    }

                    circuit.ContourSpeed(lineSpeed, arcSpeed, boardIni.BaseSpeed, boardIni.LineAccelSpeed, boardIni.ArcAccelSpeed, boardIni.AccelSpeed, boardIni.LowCurveThresh, boardIni.HighCurveThresh, boardIni.MaxRotRate, currentTool == ToolType.Pen);

                    // Once an unplunge has already lifted the blade, the break skips the rest of
                    // the circuit's entities. An entity flagged NudgeUnplunge presets cutDist to
                    // TanOvercut - RemainingCutDist; for example 400 - 150 = 250.
                    for (var circuitEntityIndex = 0; circuitEntityIndex < circuit.Entities.Count; circuitEntityIndex++)
                    {
                        circuitEntity = circuit.Entities[circuitEntityIndex];
                        // If we have unplunged, tell the circuit how long it is supposed to cut after the pen is down
                        if (circuitEntity.NudgeUnplunge)
                        {
                            if (headPos.pen == CMCPenPosition.Up) break; // we've already finished this circuit
                            cutDist = (boardIni.TanOvercut - circuitEntity.RemainingCutDist);
                        }

                        circuitEntity.TanOvercut = boardIni.TanOvercut;

                        if (circuitEntity.EntityType == CircuitEntityType.Line)
                            circuitCount += ConvertLine((Line)circuitEntity, circuit.Tool, layer, headPos);
                        else if (circuitEntity.EntityType == CircuitEntityType.Spline)
                            circuitCount += ConvertSpline((Spline)circuitEntity, circuit.Tool, layer, headPos);
                    }

                    // After each circuit, in this order: the blade is raised with UnplungeDelay,
                    // the foot is raised, the angle adjustment is undone, and movingPlunge is
                    // cleared.
                    if (headPos.pen == CMCPenPosition.Down)
                    {
                        mpPU(boardIni.UnplungeDelay);
                        headPos.pen = CMCPenPosition.Up;
                    }

                    if (headPos.foot == CMCPenPosition.Down)
                    {
                        writer.FU();
                        headPos.foot = CMCPenPosition.Up;
                    }

                    if (angleAdjustment != 0)
                    {
                        writer.PSR(headPos.r + angleAdjustment);
                        mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                    }
                    movingPlunge = false;
                }

            // Park only when circuit were processed
            if (circuitCount > 0) ParkTool(layer, offsetX, offsetY, headPos);

            return circuitCount;
        }

      /// <summary>
      /// Hinge pass with the same structure as the v-groove pass. It writes HG instead of VG and
      /// does not repeat HG before a tool-change park. PositiveHinge uses CwVNudge and
      /// NegativeHinge uses CcwVNudge; any other hinge bevel keeps the previous nudge.
      /// </summary>
      protected override int ConvertHingeCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
      {

        var circuitCount = 0;
        var isFirstCircuit = true;

        // Initialize things
        writer.WriteCommand("HG;");

        writer.PSX(0);
        writer.PSY(0);
        writer.PSR(0);
        writer.CLAMP();
        writer.FU();
        writer.WriteCommand("OR," + configs.originX.ToInt() + ", " + configs.originY.ToInt() + ";");

        headPos.x = 0;
        headPos.y = 0;
        headPos.r = boardIni.RotateStart;
        headPos.pen = CMCPenPosition.Up;
        headPos.foot = CMCPenPosition.Up;

        // Process all circuits
        foreach (var circuit in circuits)
            if (circuit.Tool.IsHinge() && circuit.GetLength() != 0)
            {
                OnConvertProgress();
                var circuitEntity = circuit.Entities[0];
                // 1st Circuit? then UNPARK
                if (isFirstCircuit)
                {
                    if (IsToolLicensed(circuit.Tool, layer))    currentTool = GetToolTypeFromTool(circuit.Tool, layer);
                    else if (currentTool != ToolType.Normal)  currentTool = ToolType.Normal;
                    UnparkTool(layer, offsetX, offsetY, headPos);
                    isFirstCircuit = false;
                }
                // if we are switching tools, park and unpark.
                else if (GetToolTypeFromTool(circuit.Tool, layer) != currentTool)
                {
                    // A tool change parks and unparks without a repeated HG. An unlicensed tool
                    // falls back to Normal, as in the v-groove pass.
                    if (IsToolLicensed(circuit.Tool, layer))
                    {
                        ParkTool(layer, offsetX, offsetY, headPos);
                        currentTool = GetToolTypeFromTool(circuit.Tool, layer);
                        UnparkTool(layer, offsetX, offsetY, headPos);
                    }
                    else if (currentTool != ToolType.Normal)
                    {
                        ParkTool(layer, offsetX, offsetY, headPos);
                        currentTool = ToolType.Normal;
                        UnparkTool(layer, offsetX, offsetY, headPos);
                    }
                }

                GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, layer);

                var angleAdjustment = GetRotation(circuit, layer);
                if (angleAdjustment != 0)
                {
                    // The pre-rotation move passes z 0 to mpUPOS, which ignores z, so it writes
                    // the same UPOS as the v-groove pass.
                    writer.PSR(headPos.r -angleAdjustment);
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                }

                if (circuit.Tool.IsHinge())
                {
                    var htbt = circuit.Tool as CMCBevelTool;
                    if (htbt.Bevel == BevelToolType.PositiveHinge)
                        nudge = boardIni.CwVNudge;
                    else if (htbt.Bevel == BevelToolType.NegativeHinge)
                        nudge = boardIni.CcwVNudge;
                }
                else // circuit.Tool.IsHinge() == false
                    nudge = 0;

                // Hinge circuits are sign-flipped as well when IsTool reports VGrooveRight for
                // their tool.
                if (IsTool(circuit.Tool, ToolType.VGrooveRight, layer)) nudge *= -1;

                // Tangent starts use TanOvercut. CutOverPlunge runs before the end line and plunge
                // point are adjusted.
                if (circuitEntity.StartTan)
                {
                    CutOverPlunge(circuit, boardIni.TanOvercut);
                    AdjustEndLine(circuit);
                    AdjustPlungePoint(circuit);
                }

                circuit.ContourSpeed(lineSpeed, arcSpeed, boardIni.BaseSpeed, boardIni.LineAccelSpeed, boardIni.ArcAccelSpeed, boardIni.AccelSpeed, boardIni.LowCurveThresh, boardIni.HighCurveThresh, boardIni.MaxRotRate, currentTool == ToolType.Pen);

                for (var circuitEntityIndex = 0; circuitEntityIndex < circuit.Entities.Count; circuitEntityIndex++)
                {
                    circuitEntity = circuit.Entities[circuitEntityIndex];
                    // If we have unplunged, tell the circuit how long it is supposed to cut after the pen is down
                    if (circuitEntity.NudgeUnplunge)
                    {
                        if (headPos.pen == CMCPenPosition.Up) break; // we've already finished this circuit
                        cutDist = (boardIni.TanOvercut - circuitEntity.RemainingCutDist);
                    }
                    circuitEntity.TanOvercut = boardIni.TanOvercut;

                    if (circuitEntity.EntityType == CircuitEntityType.Line)
                        circuitCount += ConvertLine((Line)circuitEntity, circuit.Tool, layer, headPos);
                    else if (circuitEntity.EntityType == CircuitEntityType.Spline)
                        circuitCount += ConvertSpline((Spline)circuitEntity, circuit.Tool, layer, headPos);
                }

                // The blade is raised, then the foot, then the rotation adjustment is undone, the
                // same sequence as the v-groove pass.
                if (headPos.pen == CMCPenPosition.Down)
                {
                    mpPU(boardIni.UnplungeDelay);
                    headPos.pen = CMCPenPosition.Up;
                }

                if (headPos.foot == CMCPenPosition.Down)
                {
                    writer.FU();
                    headPos.foot = CMCPenPosition.Up;
                }

                if (angleAdjustment != 0)
                {
                    writer.PSR(headPos.r + angleAdjustment);
                    mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                }
               movingPlunge = false;
            }

        // Park only when circuit were processed
        if (circuitCount > 0) ParkTool(layer, offsetX, offsetY, headPos);

        // The count is the sum of corner counts from the entity converters. The head is parked
        // only when it is nonzero.
        return circuitCount;
      }

      /// <summary>
      /// Draws crease circuits one tool index at a time, for indexes 1 and 2. For each index the
      /// mat width and height are reduced by creaseMaster.backup. Each entity is drawn with the
      /// origin shifted by that backup along its start angle; the origin is then restored, and the
      /// tool and foot are lifted before the next entity. The saved speeds, PlungeDelay, DisRotate
      /// and ArcMinStep are restored at the end.
      /// </summary>
      protected override int ConvertCreaseCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
      {
            var preTankPlunge = boardIni.PlungeDelay;
            var preTankedLineSpeed = lineSpeed;
            var preTankedArcSpeed = arcSpeed;
            var preDisrotate = boardIni.DisRotate;
            var preDebossArcMinStep = boardIni.ArcMinStep;
            boardIni.ArcMinStep = boardIni.DebossArcMinStep;
            var circuitCount = 0;

            for (var creaseID = 1; creaseID <= 2; creaseID++)
            {
                var foundTool = false;
                foreach (var circuit in circuits)
                    if (circuit.Tool.IsCrease() && circuit.Tool.CreaseIndex() == creaseID - 1)
                    {
                        foundTool = true;
                        break;
                    }

                if (foundTool)
                {
                    #region Master and Tool Adjustments

                    var pcd = configs.crease[creaseID - 1];

                    // Adding the negated backup shrinks both sizes. A backup of 100 turns a
                    // 20000-step width into 19900 until the matching subtraction after parking.
                    configs.matWidth += (-configs.creaseMaster.backup);
                    configs.matHeight += (-configs.creaseMaster.backup);

                    writer.PSX(0);
                    writer.PSY(0);
                    writer.PSR(0);
                    writer.CLAMP();
                    writer.FU();

                    // CR selects the crease tool by its one-based index.
                    writer.WriteCommand("CR," + creaseID + ";");
                    currentTool = ToolType.Crease;

                    lineSpeed = boardIni.CreaseSpeed;
                    arcSpeed = boardIni.CreaseSpeed;

                    writer.PSR(0);

                    writer.WriteCommand("OR," + configs.originX.ToInt() + ", " + configs.originY.ToInt() + ";");
                    #endregion

                    // The head state is zeroed before UnparkTool. Its Crease branch sets x and y 2
                    // inches beyond RailMin plus the offsets, and r to RotateStart plus a quarter
                    // revolution.
                    headPos.x = 0;
                    headPos.y = 0;
                    headPos.r = 0;

                    UnparkTool(layer, offsetX, offsetY, headPos);

                    GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, layer);

                    // Pen and foot start Up for the first crease entity of each index.
                    headPos.pen = CMCPenPosition.Up;
                    headPos.foot = CMCPenPosition.Up;

                    foreach (var circuit in circuits)
                        if (circuit.GetLength() != 0)
                        {
                            if (circuit.Tool.IsCrease() && circuit.Tool.CreaseIndex() == creaseID - 1)
                            {
                                OnConvertProgress();
                                var circuitEntity = circuit.Entities[0];

                                if (circuitEntity.StartTan)
                                {
                                    headPos.pen = CMCPenPosition.Down;
                                    CutOverPlunge(circuit, boardIni.DebossTanOvercut);
                                    headPos.pen = CMCPenPosition.Up;
                                    AdjustEndLine(circuit);
                                    AdjustPlungePoint(circuit);
                                }

                                circuit.ContourSpeed(lineSpeed, arcSpeed, boardIni.BaseSpeed, boardIni.LineAccelSpeed, boardIni.ArcAccelSpeed, boardIni.AccelSpeed, boardIni.LowCurveThresh, boardIni.HighCurveThresh, boardIni.MaxRotRate, currentTool == ToolType.Pen);

                                for (var circuitEntityIndex = 0; circuitEntityIndex < circuit.Entities.Count; circuitEntityIndex++)
                                {
                                    // Each entity gets its own origin shifted by the backup along
                                    // its start angle. A backup of 100 at StartAngle 0 shifts the
                                    // origin by (+100, 0), and at π/2 by (0, +100).
                                    circuitEntity = circuit.Entities[circuitEntityIndex];

                                    writer.WriteCommand("OR," + (configs.originX + configs.creaseMaster.backup * Math.Cos(circuitEntity.StartAngle)).ToInt() + ", " +
                                        (configs.originY + configs.creaseMaster.backup * Math.Sin(circuitEntity.StartAngle)).ToInt() + ";");

                                    // if we are not nudging, and we have moved, we should still respect rotmin
                                    if (headPos.pen == CMCPenPosition.Up)
                                    {
                                        // circAngle is the start angle in rotation steps:
                                        // StepsPerRev / 2 * angle / π + RotateOrigin. With
                                        // StepsPerRev 2000, angle π/2 and RotateOrigin 0 it is
                                        // 500.
                                        var circAngle = (int)(boardIni.StepsPerRev / 2d * circuitEntity.StartAngle / Math.PI + boardIni.RotateOrigin);
                                        // With the pen up, a rotation difference above 50 steps
                                        // (taken modulo 4000) first pushes the head to at least 2
                                        // inches in X and then in Y. With r 0, circAngle 500,
                                        // StepsPerInch 1000 and x 1500, x becomes 2000 and a UPOS
                                        // is written.
                                        if (Math.Abs(headPos.r - circAngle) % 4000 > 50)
                                        {
                                            if (headPos.x < 2 * boardIni.StepsPerInch)
                                            {
                                                headPos.x = (int)(2 * boardIni.StepsPerInch);
                                                writer.UPOS(headPos.x, headPos.y, headPos.r);
                                            }

                                            if (headPos.y < 2 * boardIni.StepsPerInch)
                                            {
                                                headPos.y = (int)(2 * boardIni.StepsPerInch);
                                                writer.UPOS(headPos.x, headPos.y, headPos.r);
                                            }
                                        }
                                    }

                                    // Tell the circuit how long it is supposed to cut after the pen is down
                                    if (circuitEntity.NudgeUnplunge)
                                        cutDist = (boardIni.DebossTanOvercut - circuitEntity.RemainingCutDist);
                                    circuitEntity.TanOvercut = boardIni.DebossTanOvercut;

                                    // Convert XML circuits in to WMP commands
                                    if (circuitEntity.EntityType == CircuitEntityType.Line)
                                        circuitCount += ConvertLine((Line)circuitEntity, circuit.Tool, layer, headPos);

                                    else if (circuitEntity.EntityType == CircuitEntityType.Spline)
                                        circuitCount += ConvertSpline((Spline)circuitEntity, circuit.Tool, layer, headPos);

                                    //将中心拉回去，然后切下一段

                                    writer.WriteCommand("OR," + configs.originX.ToInt() + ", " + configs.originY.ToInt() + ";");

                                    // Every crease entity ends with the blade and foot lifted, so
                                    // each entity plunges on its own.
                                    if (headPos.pen == CMCPenPosition.Down)
                                    {
                                        mpPU(boardIni.UnplungeDelay);
                                        headPos.pen = CMCPenPosition.Up;
                                    }

                                    if (headPos.foot == CMCPenPosition.Down)
                                    {
                                        writer.FU();
                                        headPos.foot = CMCPenPosition.Up;
                                    }
                                }
                            }

                            movingPlunge = false;
                        }

                    ParkTool(layer, offsetX, offsetY, headPos);

                    // The mat reduction is undone per index, after that index has been parked.
                    configs.matWidth -= (-configs.creaseMaster.backup);
                    configs.matHeight -= (-configs.creaseMaster.backup);
                }
            }
            // The saved values are restored after both indexes. lineSpeed and arcSpeed go back to
            // their values from before the pass.
            boardIni.ArcMinStep = preDebossArcMinStep;
            boardIni.PlungeDelay = preTankPlunge;
            lineSpeed = preTankedLineSpeed;
            arcSpeed = preTankedArcSpeed;
            boardIni.DisRotate = preDisrotate;

            return circuitCount;
      }

      /// <summary>
      /// Front blade pass. It converts every circuit whose tool is not pen, vinyl, deboss,
      /// v-groove, hinge or crease, and only when the layer is cut from the front. The first
      /// circuit unparks through UnparkStacked and UnparkTool with newLayer true; later tool
      /// changes park and unpark with newLayer false. On extra-dense layers, ninety circuits use
      /// extra-dense speeds instead of GetToolSpeeds, and these are removed at the end if the last
      /// tool was Ninety.
      /// </summary>
      protected override int ConvertFrontCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
      {

            var circuitCount = 0;
            var isFirstCircuit = true;

            // Initialize things

            #region Master and Tool Adjustments

            writer.PSX(0);
            writer.PSY(0);
            writer.PSR(0);
            writer.CLAMP();
            writer.FU();
            // The initialization is written in this order: PSX, PSY, PSR, CLAMP, FU, OR.
            writer.WriteCommand("OR," + configs.originX.ToInt() + ", " + configs.originY.ToInt() + ";");

            #endregion

            // The head state is reset so the first circuit takes the full plunge path from
            // RotateStart.
            headPos.x = 0;
            headPos.y = 0;
            headPos.r = boardIni.RotateStart;
            headPos.pen = CMCPenPosition.Up;
            headPos.foot = CMCPenPosition.Up;

            // Process all circuits
            foreach (var circuit in circuits)
                if (configs.cutFromFront[layer] && !circuit.Tool.IsPen() && !circuit.Tool.IsVinyl() && !circuit.Tool.IsDeboss() && !circuit.Tool.IsVGroove() &&
                    !circuit.Tool.IsHinge() && !circuit.Tool.IsCrease() && circuit.GetLength() != 0)
                {
                    OnConvertProgress();
                    var circuitEntity = circuit.Entities[0];
                    // The tool type is resolved once per circuit. An unlicensed type other than
                    // Normal falls back to Normal before it is compared with currentTool, so tool
                    // changes are detected on the fallback value.
                    var circToolType = GetToolTypeFromTool(circuit.Tool, layer);
                    // An unlicensed tool type is run as the plain blade, ToolType.Normal.
                    if ((circToolType != ToolType.Normal) && (!IsToolLicensed(circToolType))) circToolType = ToolType.Normal;

                    // 1st Circuit? then UNPARK
                    if (isFirstCircuit)
                    {
                        currentTool = circToolType;
                        // UnparkStacked does nothing unless configs.stacked is set and layer > 0.
                        UnparkStacked(layer, offsetX, headPos);
                        UnparkTool(layer, offsetX, offsetY, headPos, true);
                        isFirstCircuit = false;
                    }
                    // if we are switching tools, park and unpark.
                    else if (circToolType != currentTool)
                    {
                        ParkTool(layer, offsetX, offsetY, headPos);
                        currentTool = circToolType;
                        UnparkTool(layer, offsetX, offsetY, headPos);
                    }

                    // ApplyExtraDenseSpeed and GetToolSpeeds are alternatives chosen per circuit.
                    if (currentTool == ToolType.Ninety && configs.extraDense[layer]) ApplyExtraDenseSpeed();
                    else GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, layer);



                    var angleAdjustment = GetRotation(circuit, layer);

                    if (angleAdjustment != 0)
                    {
                        writer.PSR(headPos.r - angleAdjustment);
                        mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    }

                    // The nudge comes from the cut direction: CwFNudge for clockwise, CcwFNudge
                    // otherwise. It is negated for Inside tools and again for the four left
                    // bevels, so an Inside tool with a left bevel keeps the original sign. For
                    // example, a CwFNudge of 30 on an Inside tool becomes -30.
                    if (GetCutDirection(circuit.Tool, layer) == CMCCutDirection.Clockwise) nudge = boardIni.CwFNudge;
                    else nudge = boardIni.CcwFNudge;

                    if (IsTool(circuit.Tool, ToolType.Inside, layer)) nudge *= -1;

                    if (circuit.Tool.IsBevel(BevelToolType.ClassicLeft) || circuit.Tool.IsBevel(BevelToolType.TriDensityLeft)
                        || circuit.Tool.IsBevel(BevelToolType.TrianglesLeft) || circuit.Tool.IsBevel(BevelToolType.MetricTrianglesLeft))
                        nudge *= -1;

                    if (circuit.Tool.IsOutside() && configs.cutFromFront[layer])
                    {
                        // Offset the rails so that the panel dimensions are available for all cuts
                        configs.matWidth += 0.22f * boardIni.StepsPerInch;
                        // Outside circuits see a mat 0.22 inch larger in both axes while they are
                        // drawn, which is 220 steps at 1000 steps per inch. The increase is undone
                        // after the circuit.
                        configs.matHeight += 0.22f * boardIni.StepsPerInch;
                    }

                    if (circuitEntity.StartTan)
                    {
                        CutOverPlunge(circuit, boardIni.TanOvercut);
                        AdjustEndLine(circuit);
                        AdjustPlungePoint(circuit);
                    }

                    circuit.ContourSpeed(lineSpeed, arcSpeed, boardIni.BaseSpeed, boardIni.LineAccelSpeed, boardIni.ArcAccelSpeed, boardIni.AccelSpeed, boardIni.LowCurveThresh, boardIni.HighCurveThresh, boardIni.MaxRotRate, currentTool == ToolType.Pen);

                    // The loop breaks when an unplunge has already lifted the blade. Every entity
                    // gets TanOvercut, and NudgeUnplunge entities preset cutDist to TanOvercut -
                    // RemainingCutDist.
                    for (var circuitEntityIndex = 0; circuitEntityIndex < circuit.Entities.Count; circuitEntityIndex++)
                    {
                        circuitEntity = circuit.Entities[circuitEntityIndex];

                        // If we have unplunged, tell the circuit how long it is supposed to cut after the pen is down
                        if (circuitEntity.NudgeUnplunge)
                        {
                            if (headPos.pen == CMCPenPosition.Up) break; // we've already finished this circuit
                            cutDist = (boardIni.TanOvercut - circuitEntity.RemainingCutDist);
                        }
                        circuitEntity.TanOvercut = boardIni.TanOvercut;

                        // Convert XML circuits in to WMP commands
                        if (circuitEntity.EntityType == CircuitEntityType.Line)
                            circuitCount += ConvertLine((Line)circuitEntity, circuit.Tool, layer, headPos);

                        else if (circuitEntity.EntityType == CircuitEntityType.Spline)
                            circuitCount += ConvertSpline((Spline)circuitEntity, circuit.Tool, layer, headPos);
                    }

                    // After each circuit the blade and the foot are raised. The mat enlargement
                    // and the rotation adjustment are then undone, in that order.
                    if (headPos.pen == CMCPenPosition.Down)
                    {
                        mpPU(boardIni.UnplungeDelay);
                        headPos.pen = CMCPenPosition.Up;
                    }

                    if (headPos.foot == CMCPenPosition.Down)
                    {
                        writer.FU();
                        headPos.foot = CMCPenPosition.Up;
                    }

                    if (circuit.Tool.IsOutside() && configs.cutFromFront[layer])
                    {
                        configs.matWidth -= 0.22f * boardIni.StepsPerInch;
                        configs.matHeight -= 0.22f * boardIni.StepsPerInch;
                    }

                    if (angleAdjustment != 0)
                    {
                        writer.PSR(headPos.r + angleAdjustment);
                        mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                    }


                    movingPlunge = false;
                }

            // Park only when circuit were processed
            if (circuitCount > 0) ParkTool(layer, offsetX, offsetY, headPos, true);

            // Extra-dense speeds are undone only when the last tool used is Ninety. The park just
            // before runs with newLayer true, so a stacked layer that is not the last parks beyond
            // the mat.
            if (currentTool == ToolType.Ninety && configs.extraDense[layer]) UnapplyExtraDenseSpeed();

            return circuitCount;
        }

      /// <summary>
      /// Back blade pass. It has the same structure as the front pass, using the back nudge sizes,
      /// with v-grooves, hinges, marking and crease excluded.
      /// </summary>
      protected override int ConvertBackCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
      {

            // Beyond the shared front-pass structure, this pass checks licensing on the circuit's
            // tool itself, clears EndTan on each circuit's last entity, and lifts the foot between
            // entities that are more than an inch apart.
            var circuitCount = 0;
            var isFirstCircuit = true;

            // Initialize things

            #region Master and Tool Adjustments

            writer.PSX(0);
            writer.PSY(0);
            writer.PSR(0);
            writer.CLAMP();
            writer.FU();
            writer.WriteCommand("OR," + configs.originX.ToInt() + ", " + configs.originY.ToInt() + ";");

            #endregion


            headPos.x = 0;
            headPos.y = 0;
            headPos.r = boardIni.RotateStart;
            headPos.pen = CMCPenPosition.Up;
            headPos.foot = CMCPenPosition.Up;

            // Process all circuits
            foreach (var circuit in circuits)
                if (!configs.cutFromFront[layer] && !circuit.Tool.IsPen() && !circuit.Tool.IsDeboss() && !circuit.Tool.IsVinyl() && !circuit.Tool.IsVGroove() &&
                    !circuit.Tool.IsHinge() && !circuit.Tool.IsCrease() && circuit.GetLength() != 0)
                {
                    OnConvertProgress();
                    var circuitEntity = circuit.Entities[0];
                    // 1st Circuit? then UNPARK
                    if (isFirstCircuit)
                    {
                        // An unlicensed tool runs as Normal. When currentTool is already Normal it
                        // is left unchanged.
                        if (IsToolLicensed(circuit.Tool, layer)) currentTool = GetToolTypeFromTool(circuit.Tool, layer);
                        else if (currentTool != ToolType.Normal) currentTool = ToolType.Normal;
                        // As in the front pass, the first circuit is unparked as a new layer and
                        // stacked layers are placed first.
                        UnparkStacked(layer, offsetX, headPos);
                        UnparkTool(layer, offsetX, offsetY, headPos, true);
                        isFirstCircuit = false;
                    }
                    // if we are switching tools, park and unpark.
                    else if (GetToolTypeFromTool(circuit.Tool, layer) != currentTool)
                    {
                        if (IsToolLicensed(circuit.Tool, layer))
                        {
                            ParkTool(layer, offsetX, offsetY, headPos);
                            currentTool = GetToolTypeFromTool(circuit.Tool, layer);
                            UnparkTool(layer, offsetX, offsetY, headPos);
                        }
                        else if (currentTool != ToolType.Normal)
                        {
                            ParkTool(layer, offsetX, offsetY, headPos);
                            currentTool = ToolType.Normal;
                            UnparkTool(layer, offsetX, offsetY, headPos);
                        }
                    }

                    if (currentTool == ToolType.Ninety && configs.extraDense[layer]) ApplyExtraDenseSpeed();
                    else GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, layer);


                    var angleAdjustment = GetRotation(circuit, layer);

                    if (angleAdjustment != 0)
                    {
                        writer.PSR(headPos.r - angleAdjustment);
                        mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    }

                    // Back nudge sizes are used. The Inside and left-bevel sign flips work as in
                    // the front pass.
                    if (GetCutDirection(circuit.Tool, layer) == CMCCutDirection.Clockwise) nudge = boardIni.CwBNudge;
                    else nudge = boardIni.CcwBNudge;

                    if (IsTool(circuit.Tool, ToolType.Inside, layer)) nudge *= -1;

                    if (circuit.Tool.IsBevel(BevelToolType.ClassicLeft) || circuit.Tool.IsBevel(BevelToolType.TriDensityLeft)
                        || circuit.Tool.IsBevel(BevelToolType.TrianglesLeft) || circuit.Tool.IsBevel(BevelToolType.MetricTrianglesLeft))
                        nudge *= -1;

                    // No cutFromFront test is needed here, because the circuit filter already
                    // requires a back-cut layer.
                    if (circuit.Tool.IsOutside())
                    {
                        // Offset the rails so that the panel dimensions are available for all cuts
                        configs.matWidth += 0.22f * boardIni.StepsPerInch;
                        configs.matHeight += 0.22f * boardIni.StepsPerInch;
                    }

                    if (circuitEntity.StartTan)
                    {
                        CutOverPlunge(circuit, boardIni.TanOvercut);
                        AdjustEndLine(circuit);
                        AdjustPlungePoint(circuit);
                    }

                    // Clearing EndTan on the last entity makes ConvertLine and ConvertSpline
                    // always run their end-of-cut retraction for it.
                    circuit.LastEntity.EndTan = false;
                    circuit.ContourSpeed(lineSpeed, arcSpeed, boardIni.BaseSpeed, boardIni.LineAccelSpeed, boardIni.ArcAccelSpeed, boardIni.AccelSpeed, boardIni.LowCurveThresh, boardIni.HighCurveThresh, boardIni.MaxRotRate, currentTool == ToolType.Pen);

                    for (var circuitEntityIndex = 0; circuitEntityIndex < circuit.Entities.Count; circuitEntityIndex++)
                    {
                        circuitEntity = circuit.Entities[circuitEntityIndex];

                        // If we have unplunged, tell the circuit how long it is supposed to cut after the pen is down
                        if (circuitEntity.NudgeUnplunge)
                        {
                            if (headPos.pen == CMCPenPosition.Up) break; // we've already finished this circuit
                            cutDist = (boardIni.TanOvercut - circuitEntity.RemainingCutDist);
                        }
                        circuitEntity.TanOvercut = boardIni.TanOvercut;

                        // Convert XML circuits in to WMP commands
                        if (circuitEntity.EntityType == CircuitEntityType.Line)
                            circuitCount += ConvertLine((Line)circuitEntity, circuit.Tool, layer, headPos);

                        else if (circuitEntity.EntityType == CircuitEntityType.Spline)
                        {
                            circuitCount += ConvertSpline((Spline)circuitEntity, circuit.Tool, layer, headPos);
                        }

                        // Between consecutive entities the foot is raised when the gap from this
                        // entity's end to the next start exceeds one inch. With StepsPerInch 1000,
                        // an end at (1000,1000) and a next start at (2500,1000) are 1500 apart, so
                        // the foot is lifted.
                        if (circuitEntityIndex <= circuit.Entities.Count - 2)
                        {
                            var nextE = circuit.Entities[circuitEntityIndex + 1];
                            if (MathUtil.Distance(circuitEntity.End, nextE.Start) > boardIni.StepsPerInch)
                            {
                                writer.FU();
                                headPos.foot = CMCPenPosition.Up;
                            }
                        }
                    }

                    if (headPos.pen == CMCPenPosition.Down)
                    {
                        mpPU(boardIni.UnplungeDelay);
                        headPos.pen = CMCPenPosition.Up;
                    }

                    if (headPos.foot == CMCPenPosition.Down)
                    {
                        writer.FU();
                        headPos.foot = CMCPenPosition.Up;
                    }

                    if (circuit.Tool.IsOutside())
                    {
                        configs.matWidth -= 0.22f * boardIni.StepsPerInch;
                        configs.matHeight -= 0.22f * boardIni.StepsPerInch;
                    }

                    if (angleAdjustment != 0)
                    {
                        writer.PSR(headPos.r + angleAdjustment);
                        mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                    }
                    movingPlunge = false;
                }

            // Park Tool only when circuit were processed
            if (circuitCount > 0) ParkTool(layer, offsetX, offsetY, headPos, true);
            // The extra-dense speed is undone under the same rule as in the front pass.
            if (currentTool == ToolType.Ninety && configs.extraDense[layer]) UnapplyExtraDenseSpeed();

            return circuitCount;
        }

      /// <summary>
      /// Half-ninety pass for ninety circuits that are not pen, deboss, vinyl, v-groove or crease
      /// tools. It uses the back nudge sizes and the back pass's foot-gap rule. A licensed tool
      /// runs as VGrooveLeft, so park and unpark take the ninety positions without the NT command.
      /// An unlicensed tool runs as Normal. There is no tool switching after the first circuit.
      /// </summary>
      protected override int ConvertHalfNinetyCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
      {

            var circuitCount = 0;
            var isFirstCircuit = true;

            // Initialize things
            writer.WriteCommand("HN;");

            #region Master and Tool Adjustments

            writer.PSX(0);
            writer.PSY(0);
            writer.PSR(0);
            writer.CLAMP();
            writer.FU();
            // HN is written before the same PSX, PSY, PSR, CLAMP, FU, OR sequence as the blade
            // passes.
            writer.WriteCommand("OR," + configs.originX.ToInt() + ", " + configs.originY.ToInt() + ";");

            #endregion

            headPos.x = 0;
            headPos.y = 0;
            headPos.r = boardIni.RotateStart;
            headPos.pen = CMCPenPosition.Up;
            headPos.foot = CMCPenPosition.Up;

            // Process all circuits
            foreach (var circuit in circuits)
                if (circuit.Tool.IsNinety() && !circuit.Tool.IsPen() && !circuit.Tool.IsDeboss() && !circuit.Tool.IsVinyl() && !circuit.Tool.IsVGroove() &&
                    !circuit.Tool.IsCrease() && circuit.GetLength() != 0)
                {
                    OnConvertProgress();
                    var circuitEntity = circuit.Entities[0];
                    // 1st Circuit? then UNPARK
                    if (isFirstCircuit)
                    {
                        // A licensed circuit selects VGrooveLeft whatever its own tool type is.
                        if (IsToolLicensed(circuit.Tool, layer)) currentTool = ToolType.VGrooveLeft;
                        else if (currentTool != ToolType.Normal) currentTool = ToolType.Normal;
                        UnparkStacked(layer, offsetX, headPos);
                        UnparkTool(layer, offsetX, offsetY, headPos, true);
                        isFirstCircuit = false;
                    }

                    // Extra-dense speeds apply to both Ninety and VGrooveLeft when the layer is
                    // extra dense.
                    if ((currentTool == ToolType.Ninety || currentTool == ToolType.VGrooveLeft) && configs.extraDense[layer])
                        ApplyExtraDenseSpeed();
                    else
                        GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, layer);

                    var angleAdjustment = GetRotation(circuit, layer);

                    if (angleAdjustment != 0)
                    {
                        writer.PSR(headPos.r - angleAdjustment);
                        mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    }

                    // Back nudge values are used regardless of the side the layer is cut from.
                    if (GetCutDirection(circuit.Tool, layer) == CMCCutDirection.Clockwise) nudge = boardIni.CwBNudge;
                    else nudge = boardIni.CcwBNudge;

                    if (IsTool(circuit.Tool, ToolType.Inside, layer))
                        nudge *= -1;

                    if (circuit.Tool.IsBevel(BevelToolType.ClassicLeft) || circuit.Tool.IsBevel(BevelToolType.TriDensityLeft)
                        || circuit.Tool.IsBevel(BevelToolType.TrianglesLeft) || circuit.Tool.IsBevel(BevelToolType.MetricTrianglesLeft))
                        nudge *= -1;

                    // The mat is enlarged by 0.22 inch for outside circuits and shrunk back after
                    // each one, as in the blade passes.
                    if (circuit.Tool.IsOutside())
                    {
                        // Offset the rails so that the panel dimensions are available for all cuts
                        configs.matWidth += 0.22f * boardIni.StepsPerInch;
                        configs.matHeight += 0.22f * boardIni.StepsPerInch;
                    }

                    if (circuitEntity.StartTan)
                    {
                        CutOverPlunge(circuit, boardIni.TanOvercut);
                        AdjustEndLine(circuit);
                        AdjustPlungePoint(circuit);
                    }

                    // The last entity's EndTan is cleared so every half-ninety circuit ends with a
                    // retraction.
                    circuit.LastEntity.EndTan = false;
                    circuit.ContourSpeed(lineSpeed, arcSpeed, boardIni.BaseSpeed, boardIni.LineAccelSpeed, boardIni.ArcAccelSpeed, boardIni.AccelSpeed, boardIni.LowCurveThresh, boardIni.HighCurveThresh, boardIni.MaxRotRate, currentTool == ToolType.Pen);

                    for (var circuitEntityIndex = 0; circuitEntityIndex < circuit.Entities.Count; circuitEntityIndex++)
                    {
                        circuitEntity = circuit.Entities[circuitEntityIndex];

                        // If we have unplunged, tell the circuit how long it is supposed to cut after the pen is down
                        if (circuitEntity.NudgeUnplunge)
                        {
                            if (headPos.pen == CMCPenPosition.Up) break; // we've already finished this circuit
                            cutDist = (boardIni.TanOvercut - circuitEntity.RemainingCutDist);
                        }
                        circuitEntity.TanOvercut = boardIni.TanOvercut;

                        // Convert XML circuits in to WMP commands
                        if (circuitEntity.EntityType == CircuitEntityType.Line)
                            circuitCount += ConvertLine((Line)circuitEntity, circuit.Tool, layer, headPos);
                        else if (circuitEntity.EntityType == CircuitEntityType.Spline)
                            circuitCount += ConvertSpline((Spline)circuitEntity, circuit.Tool, layer, headPos);
                        // The foot is lifted between entities whose gap exceeds one inch, as in
                        // the back pass.
                        if (circuitEntityIndex <= circuit.Entities.Count - 2)
                        {
                            var nextE = circuit.Entities[circuitEntityIndex + 1];
                            if (MathUtil.Distance(circuitEntity.End, nextE.Start) > boardIni.StepsPerInch)
                            {
                                writer.FU();
                                headPos.foot = CMCPenPosition.Up;
                            }
                        }
                    }

                    if (headPos.pen == CMCPenPosition.Down)
                    {
                        mpPU(boardIni.UnplungeDelay);
                        headPos.pen = CMCPenPosition.Up;
                    }

                    if (headPos.foot == CMCPenPosition.Down)
                    {
                        writer.FU();
                        headPos.foot = CMCPenPosition.Up;
                    }

                    if (circuit.Tool.IsOutside())
                    {
                        configs.matWidth -= 0.22f * boardIni.StepsPerInch;
                        configs.matHeight -= 0.22f * boardIni.StepsPerInch;
                    }

                    if (angleAdjustment != 0)
                    {
                        writer.PSR(headPos.r + angleAdjustment);
                        mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                    }

                    movingPlunge = false;
                }

            // Park Tool only when circuit were processed
            if (circuitCount > 0) ParkTool(layer, offsetX, offsetY, headPos, true);
            // The extra-dense speed is undone only if the final tool was Ninety or VGrooveLeft and
            // the layer is extra dense.
            if (currentTool == ToolType.Ninety || currentTool == ToolType.VGrooveLeft)
                if (configs.extraDense[layer]) UnapplyExtraDenseSpeed();

            return circuitCount;
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// A double pass is needed only on SC9000 hardware with extraDenseZplus set, and only for a
        /// layer at least as thick as the blade thickness CalcBladeThickness returns for
        /// DoublePassCutDepth.
        /// </summary>
        private bool IsDoublePassNeeded(int layer)
        {
            return hardwareFlavor == WizHardwareFlavor.SC9000 &&
                   configs.extraDenseZplus &&
                   configs.matThickness[layer] >= ControllerGlobals.CalcBladeThickness(boardIni.DoublePassCutDepth);
        }

        /// <summary>
        /// The overloads without newLayer pass false, and every park goes through ParkTool9000.
        /// </summary>
        private void ParkTool(int layer, int offsetX, int offsetY, CMCHeadState headPos)
        {
            ParkTool(layer, offsetX, offsetY, headPos, false);
        }

        private void ParkTool(int layer, int offsetX, int offsetY, CMCHeadState headPos, bool newLayer)
        {
            ParkTool9000(layer, offsetX, offsetY, headPos, newLayer);
        }

        /// <summary>
        /// Every unpark goes through UnparkTool9000. newLayer defaults to false for tool changes
        /// within a pass.
        /// </summary>
        private void UnparkTool(int layer, int offsetX, int offsetY, CMCHeadState headPos)
        {
            UnparkTool(layer, offsetX, offsetY, headPos, false);
        }

        private void UnparkTool(int layer, int offsetX, int offsetY, CMCHeadState headPos, bool newLayer)
        {
            UnparkTool9000(layer, offsetX, offsetY, headPos, newLayer);
        }

        /// <summary>
        /// Parks the cutting head for the current tool
        /// </summary>
        /// <param name="layer">Layer number</param>
        /// <param name="offsetX">X offset</param>
        /// <param name="offsetY">Y offset</param>
        /// <param name="headPos">Head state</param>
        /// <param name="newLayer">is new layer</param>
        private void ParkTool9000(int layer, int offsetX, int offsetY, CMCHeadState headPos, bool newLayer)
        {
            // newX is used only by the blade-type branches; pen, vinyl and deboss compute their
            // own park points. For a stacked job, on any layer but the last and only when newLayer
            // is true, the X park point lies past the mat plus StackOffset inches. With RailMin
            // 2000, offsetX -1000, xHome 0, matWidth 20000, StackOffset 0.5 and StepsPerInch 1000,
            // newX = 2000 - 1000 + 20000 + 500 = 21500.
            int newX;
            if (configs.stacked && layer < configs.layerCount - 1 && newLayer)
                //Min size for stacking (2300)
                newX = (boardIni.RailMin + offsetX - configs.xHome + configs.matWidth +
                        boardIni.StackOffset * boardIni.StepsPerInch).ToInt();
            else newX = (boardIni.RailMin + offsetX - configs.xHome).ToInt();

            // The park X is capped at the board width.
            if (newX > boardIni.BoardWidth) newX = boardIni.BoardWidth.ToInt();

            switch (currentTool)
            {
                // Vinyl and pen parking: lift, rotate in place to the tool angle in steps (angle *
                // StepsPerRev / 360), and set R to 0. The head then moves in Y only and then in X,
                // both to the rail position minus the master adjustment. The head's r ends at 0.
                case ToolType.Vinyl:
                    // 1. Remove the pen
                    mpPU(0);
                    // 2. Move the R to a safe location.
                    mpUPOS(headPos.x, headPos.y, VinylAngle * boardIni.StepsPerRev / 360, 0);
                    writer.PSR(0);
                    // 3. Then head straight up without moving laterally.
                    mpUPOS(headPos.x, (boardIni.RailMin + offsetY - configs.yHome - configs.vinylMaster.yAdj).ToInt(), 0, 0);
                    // 4. then move for parking position.
                    mpUPOS((boardIni.RailMin + offsetX - configs.xHome - configs.vinylMaster.xAdj).ToInt(),
                        (boardIni.RailMin + offsetY - configs.yHome - configs.vinylMaster.yAdj).ToInt(), 0, 0);

                    headPos.r = 0;
                    break;
                case ToolType.Pen:
                    // 1. Remove the pen
                    mpPU(0);
                    // 2. Move the R to a safe location.
                    mpUPOS(headPos.x, headPos.y, PenAngle * boardIni.StepsPerRev / 360, 0);
                    writer.PSR(0);
                    // 3. Then head straight up without moving laterally.
                    mpUPOS(headPos.x, (boardIni.RailMin + offsetY - configs.yHome - configs.penMaster.yAdj).ToInt(), 0, 0);
                    // 4. then move for parking position.
                    mpUPOS((boardIni.RailMin + offsetX - configs.xHome - configs.penMaster.xAdj).ToInt(),
                        (boardIni.RailMin + offsetY - configs.yHome - configs.penMaster.yAdj).ToInt(), 0, 0);

                    headPos.r = 0;
                    break;
                // Deboss parking lifts both the blade and the foot, rotates to 0 in place, then
                // moves Y and then X to the rail position minus the deboss master adjustment.
                case ToolType.Deboss:
                    mpPU(0);
                    writer.FU();
                    mpUPOS(headPos.x, headPos.y, 0, 0);
                    writer.PSR(0);
                    // 3. Then head straight up without moving laterally.
                    mpUPOS(headPos.x, (boardIni.RailMin + offsetY - configs.yHome - configs.debossMaster.yAdj).ToInt(), 0, 0);
                    // 4. then move for parking position.
                    mpUPOS((boardIni.RailMin + offsetX - configs.xHome - configs.debossMaster.xAdj).ToInt(),
                        (boardIni.RailMin + offsetY - configs.yHome - configs.debossMaster.yAdj).ToInt(), 0, 0);

                    headPos.r = 0;
                    break;
                // Blade tools first bring the stored rotation within half a revolution of
                // RotateStart with one PSR, then rotate to RotateStart, then move Y and finally X.
                // With RotateStart 0, StepsPerRev 4000 and r -2500, r is below -2000, so PSR(1500)
                // is written before the head rotates back to 0.
                case ToolType.Normal:
                    if (headPos.r < boardIni.RotateStart - Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r + Math.Abs(boardIni.StepsPerRev));
                    if (headPos.r > boardIni.RotateStart + Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r - Math.Abs(boardIni.StepsPerRev));
                    headPos.r = boardIni.RotateStart;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);

                    headPos.y = (boardIni.RailMin + offsetY - configs.yHome).ToInt();
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);

                    headPos.x = newX;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    break;
                // The Intricate target is 39.6 degrees in steps minus the master rotation. The
                // wrap test is centered on 0 instead of RotateStart, and the branch ends with
                // PSR(0).
                case ToolType.Intricate:
                    // Park in Intricate tool Park location
                    headPos.r = (39.6 * boardIni.StepsPerRev / 360.0 - configs.intricate.master.rotation).ToInt();
                    if (headPos.r < -Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r + Math.Abs(boardIni.StepsPerRev));
                    if (headPos.r > Math.Abs(boardIni.StepsPerRev) / 2.0) writer.PSR(headPos.r - Math.Abs(boardIni.StepsPerRev));

                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    headPos.y = (boardIni.RailMin + offsetY - configs.yHome).ToInt();
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    headPos.x = newX;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    writer.PSR(0);
                    break;
                // Ninety and VGrooveLeft park a quarter revolution from RotateStart, added when
                // ReverseNinetyTool is set and subtracted otherwise, less the master rotation.
                // With StepsPerRev 4000 and RotateStart 0 the quarter revolution is 1000 steps,
                // giving 1000 or -1000 before the master rotation.
                case ToolType.Ninety:
                case ToolType.VGrooveLeft:
                    // Park in Ninety tool Park location
                    if (boardIni.ReverseNinetyTool)
                        headPos.r = (boardIni.RotateStart + 90 * boardIni.StepsPerRev / 360 - configs.ninety.master.rotation).ToInt();
                    else headPos.r = (boardIni.RotateStart - 90 * boardIni.StepsPerRev / 360 - configs.ninety.master.rotation).ToInt();

                    if (headPos.r < boardIni.RotateStart - Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r + Math.Abs(boardIni.StepsPerRev));
                    if (headPos.r > boardIni.RotateStart + Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r - Math.Abs(boardIni.StepsPerRev));
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);

                    headPos.y = (boardIni.RailMin + offsetY - configs.yHome).ToInt();
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);

                    headPos.x = newX;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    break;
                // Deep and Front45 park at RotateStart less their own master rotation, with the
                // same wrap and move order as the other blades.
                case ToolType.Deep:
                    // Park in Ninety deep tool Park location
                    headPos.r = (boardIni.RotateStart - configs.deep.master.rotation).ToInt();
                    if (headPos.r < boardIni.RotateStart - Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r + Math.Abs(boardIni.StepsPerRev));
                    if (headPos.r > boardIni.RotateStart + Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r - Math.Abs(boardIni.StepsPerRev));
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);

                    headPos.y = (boardIni.RailMin + offsetY - configs.yHome).ToInt();
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);

                    headPos.x = newX;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    break;
                case ToolType.Front45:
                    // Park in Ninety light tool Park location
                    headPos.r = (boardIni.RotateStart - configs.front45.master.rotation).ToInt();
                    if (headPos.r < boardIni.RotateStart - Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r + Math.Abs(boardIni.StepsPerRev));
                    if (headPos.r > boardIni.RotateStart + Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r - Math.Abs(boardIni.StepsPerRev));
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);

                    headPos.y = (boardIni.RailMin + offsetY - configs.yHome).ToInt();
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);

                    headPos.x = newX;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    break;
                // Crease parks a quarter revolution past RotateStart, less the crease master
                // rotation.
                case ToolType.Crease:
                    // Park in ninety tool Park location + 90 rotation
                    headPos.r =
                        (boardIni.RotateStart + 90 * boardIni.StepsPerRev / 360 - configs.creaseMaster.rotation).ToInt();
                    if (headPos.r < boardIni.RotateStart - Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r + Math.Abs(boardIni.StepsPerRev));
                    if (headPos.r > boardIni.RotateStart + Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r - Math.Abs(boardIni.StepsPerRev));
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);

                    headPos.y = (boardIni.RailMin + offsetY - configs.yHome).ToInt();
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);

                    headPos.x = newX;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    break;
                // Any other tool type writes nothing and leaves headPos as it is.
                default:
                    break;
            }
        }

        /// <summary>
        /// Unparks the cutting head for the current tool.
        /// </summary>
        /// <param name="layer">Layer number</param>
        /// <param name="offsetX">X Offset</param>
        /// <param name="offsetY">Y Offset</param>
        /// <param name="headPos">Head position</param>
        /// <param name="newLayer">is new layer</param>
        private void UnparkTool9000(int layer, int offsetX, int offsetY, CMCHeadState headPos, bool newLayer)
        {
            // For stacked later layers with newLayer true, the unpark X is RailMin + offsetX
            // without subtracting xHome. Otherwise xHome is subtracted. Either way the value is
            // capped at the board width.
            int newX;
            if (configs.stacked && layer > 0 && newLayer)
                //Min size for stacking (2300)
                newX = boardIni.RailMin.ToInt() + offsetX;
            else newX = (boardIni.RailMin + offsetX - configs.xHome).ToInt();

            if (newX > boardIni.BoardWidth) newX = boardIni.BoardWidth.ToInt();

            var RailMin = boardIni.RailMin.ToInt();

            switch (currentTool)
            {
                // Pen, vinyl and deboss unpark one axis at a time. Each axis gets a PSX, PSY or
                // PSR value and then a UPOS: X to RailMin + offsetX with Y at 0, then Y to RailMin
                // + offsetY, then the rotation. The head state ends at that point with r 0.
                case ToolType.Pen:
                    writer.PSX((boardIni.RailMin + offsetX - configs.xHome - configs.penMaster.xAdj).ToInt());
                    mpUPOS(RailMin + offsetX, 0, 0, 0);
                    writer.PSY((boardIni.RailMin + offsetY - configs.yHome - configs.penMaster.yAdj).ToInt());
                    mpUPOS(RailMin + offsetX, RailMin + offsetY, 0, 0);
                    writer.PSR(PenAngle * boardIni.StepsPerRev / 360);
                    mpUPOS(RailMin + offsetX, RailMin + offsetY, 0, 0);
                    headPos.x = RailMin + offsetX;
                    headPos.y = RailMin + offsetY;
                    headPos.r = 0;
                    break;
                case ToolType.Vinyl:
                    writer.PSX((boardIni.RailMin + offsetX - configs.xHome - configs.vinylMaster.xAdj).ToInt());
                    mpUPOS(RailMin + offsetX, 0, 0, 0);
                    writer.PSY((boardIni.RailMin + offsetY - configs.yHome - configs.vinylMaster.yAdj).ToInt());
                    mpUPOS(RailMin + offsetX, RailMin + offsetY, 0, 0);
                    writer.PSR(VinylAngle * boardIni.StepsPerRev / 360);
                    mpUPOS(RailMin + offsetX, RailMin + offsetY, 0, 0);
                    headPos.x = RailMin + offsetX;
                    headPos.y = RailMin + offsetY;
                    headPos.r = 0;
                    break;
                case ToolType.Deboss:
                    writer.PSX((boardIni.RailMin + offsetX - configs.xHome - configs.debossMaster.xAdj).ToInt());
                    mpUPOS(RailMin + offsetX, 0, 0, 0);
                    writer.PSY((boardIni.RailMin + offsetY - configs.yHome - configs.debossMaster.yAdj).ToInt());
                    mpUPOS(RailMin + offsetX, RailMin + offsetY, 0, 0);
                    writer.PSR(0);
                    mpUPOS(RailMin + offsetX, RailMin + offsetY, 0, 0);
                    headPos.x = RailMin + offsetX;
                    headPos.y = RailMin + offsetY;
                    headPos.r = 0;
                    break;
                // Normal writes BT, sets X to newX and Y to the current y, and sets R to 0. It
                // then moves X, sets and moves Y, and finally rotates to RotateStart.
                case ToolType.Normal:
                    writer.WriteCommand("BT");
                    writer.PSX(newX);
                    writer.PSY(headPos.y);
                    headPos.r = 0;
                    writer.PSR(0);
                    headPos.x = RailMin + offsetX;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    writer.PSY((boardIni.RailMin + offsetY - configs.yHome).ToInt());
                    headPos.y = RailMin + offsetY;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    headPos.r = boardIni.RotateStart;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    break;
                // Front45 writes FT and keeps the head's r in the R register while moving. It then
                // sets R to RotateStart less the master rotation, and records the rotation as
                // RotateStart.
                case ToolType.Front45:
                    writer.WriteCommand("FT");
                    writer.PSX(newX);
                    writer.PSY(headPos.y);
                    writer.PSR(headPos.r);
                    headPos.x = RailMin + offsetX;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    writer.PSY((boardIni.RailMin + offsetY - configs.yHome).ToInt());
                    headPos.y = RailMin + offsetY;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    writer.PSR((boardIni.RotateStart - configs.front45.master.rotation).ToInt());
                    headPos.r = boardIni.RotateStart;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    break;
                // Intricate writes IT. After the X and Y moves it sets R to 39.6 degrees in steps
                // less the master rotation, and records the rotation as 0.
                case ToolType.Intricate:
                    writer.WriteCommand("IT");
                    writer.PSX(newX);
                    writer.PSY(headPos.y);
                    writer.PSR(headPos.r);
                    headPos.x = RailMin + offsetX;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    writer.PSY((boardIni.RailMin + offsetY - configs.yHome).ToInt());
                    headPos.y = RailMin + offsetY;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    writer.PSR((39.6 * boardIni.StepsPerRev / 360.0 - configs.intricate.master.rotation).ToInt());
                    headPos.r = 0;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    break;
                case ToolType.Ninety:
                case ToolType.VGrooveLeft:
                    // NT is written only for Ninety. VGrooveLeft gets the same moves without a
                    // letter command.
                    if (currentTool == ToolType.Ninety) writer.WriteCommand("NT");
                    writer.PSX(newX);
                    writer.PSY(headPos.y);
                    writer.PSR(headPos.r);
                    headPos.x = RailMin + offsetX;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    writer.PSY((boardIni.RailMin + offsetY - configs.yHome).ToInt());
                    headPos.y = RailMin + offsetY;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    // R is set to RotateStart plus or minus a quarter revolution less the master
                    // rotation, mirroring the ninety park position. The head state records plain
                    // RotateStart.
                    if (boardIni.ReverseNinetyTool)
                        writer.PSR((boardIni.RotateStart + 90 * boardIni.StepsPerRev / 360 - configs.ninety.master.rotation).ToInt()); // Reverse Adjustment
                    else
                        writer.PSR((boardIni.RotateStart - 90 * boardIni.StepsPerRev / 360 - configs.ninety.master.rotation).ToInt()); // Reverse Adjustment
                    headPos.r = boardIni.RotateStart;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    break;
                case ToolType.Deep:
                    writer.WriteCommand("DT");
                    writer.PSX(newX);
                    writer.PSY(headPos.y);
                    writer.PSR(headPos.r);
                    headPos.x = RailMin + offsetX;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    writer.PSY((boardIni.RailMin + offsetY - configs.yHome).ToInt());
                    headPos.y = RailMin + offsetY;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    writer.PSR((boardIni.RotateStart - configs.deep.master.rotation).ToInt()); // Reverse Adjustment
                    headPos.r = boardIni.RotateStart;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    break;
                // Crease writes no letter command and lands 2 inches further in both X and Y. With
                // RailMin 2000, offsetX -1000 and StepsPerInch 1000, x = 3000.
                case ToolType.Crease:
                    writer.PSX(newX);
                    writer.PSY(headPos.y);
                    writer.PSR(headPos.r);
                    headPos.x = RailMin + offsetX + (int)(2 * boardIni.StepsPerInch);
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    writer.PSY((boardIni.RailMin + offsetY - configs.yHome).ToInt());
                    headPos.y = RailMin + offsetY + (int)(2 * boardIni.StepsPerInch);
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    writer.PSR((boardIni.RotateStart + 90 * boardIni.StepsPerRev / 360 - configs.creaseMaster.rotation)
                        .ToInt());
                    // headPos.r is a quarter turn from RotateStart without the master rotation,
                    // which only goes into the PSR value.
                    headPos.r = boardIni.RotateStart + 90 * boardIni.StepsPerRev / 360;
                    mpUPOS(headPos.x, headPos.y, headPos.r, 0);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// For stacked jobs on layers after the first, PSX is written with the same formula as
        /// ParkTool9000's stacked park X, and the head is then moved to RailMin + offsetX. For
        /// unstacked jobs or layer 0 the method returns at once.
        /// </summary>
        private void UnparkStacked(int layer, int offsetX, CMCHeadState headPos)
        {
            //Min size for stacking (2300)
            if (!configs.stacked || layer == 0) return;
            var stackOffsetX = (boardIni.RailMin + offsetX - configs.xHome + configs.matWidth +
                                boardIni.StackOffset * boardIni.StepsPerInch).ToInt();
            writer.PSX(stackOffsetX);
            headPos.x = boardIni.RailMin.ToInt() + offsetX;
            mpUPOS(headPos.x, headPos.y, headPos.r, 0);
        }

        /// <summary>
        /// Processes a line, and converts it to WMP commands
        /// </summary>
        /// <param name="line">The line to be converted</param>
        /// <param name="tool">The Tool Type (Inside, Outside, Pen, Bevel, etc...)</param>
        /// <param name="layer">The layer to be cut</param>
        /// <param name="headPos">The position of the head</param>
        /// <returns>1 when the line counts as a corner, otherwise 0</returns>
        protected override int ConvertLine(Line line, Tool tool, int layer, CMCHeadState headPos)
        {
            double t1;
            double t2;
            // shorterOffset and clipStart are fractions along the extended line from (sx, sy) to
            // (ex, ey). CheckLineBounds sets them, and they default to the full span 0 to 1.
            var shorterOffset = 0.0;
            var clipStart = 1.0;
            double newX;
            double newY;
            double posR;
            double posZ;
            double sx;
            double sy;
            double ex;
            double ey;
            double lineAngle;
            double dx;
            double dy;
            double cosStartAngle;
            double sinStartAngle;
            double length;
            // forceUp makes the plunge use the fixed 500 delay instead of PlungeDelay.
            bool forceUp = false;

            // A zero-length line returns 0 before any command is written.
            if (line.Start.X == line.End.X && line.Start.Y == line.End.Y) return 0;

            // When neither end is tangent and the tool is not a pen, the speed is scaled by length
            // over the larger axis delta. For dx 3000 and dy 4000 that is 5000 / 4000 = 1.25.
            // Axis-aligned lines keep a factor of 1, and 45-degree lines get √2.
            double speed = lineSpeed;
            if (!line.StartTan && !line.EndTan && currentTool != ToolType.Pen)
                speed = speed * MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y) /
                        Math.Max(Math.Abs(line.Start.X - line.End.X), Math.Abs(line.Start.Y - line.End.Y));

            // Rail limits are set per line. With clamps and an outside cut they are 0. For the
            // listed back-cut bevels and the two front-cut v-groove bevels they are a quarter inch
            // lower than configs, so with StepsPerInch 1000 a railMinX of -220 becomes -470.
            // Otherwise the configs values are copied.
            if (CMCRec.UsesClamps(hardwareFlavor) && zoneState.CutOutside)
            {
                line.RailMinX = 0;
                line.RailMinY = 0;
            }
            else if (!configs.cutFromFront[layer] && (tool.IsBevel(BevelToolType.Inside)
                    || tool.IsBevel(BevelToolType.TrianglesRight)
                    || tool.IsBevel(BevelToolType.VGrooveDownNegative)
                    || tool.IsBevel(BevelToolType.ReverseHinge)
                ) || configs.cutFromFront[layer] && (tool.IsBevel(BevelToolType.VGroovePositive)
                || tool.IsBevel(BevelToolType.VGrooveDownCavityLeft)) )
            {
                line.RailMinX = configs.railMinX - 0.25*boardIni.StepsPerInch;
                line.RailMinY = configs.railMinY - 0.25*boardIni.StepsPerInch;
            }
            else
            {
                line.RailMinX = configs.railMinX;
                line.RailMinY = configs.railMinY;
            }

            // A new cut resets the accumulated distance only when the pen is up and no moving
            // plunge is in progress.
            if (headPos.pen == CMCPenPosition.Up && !movingPlunge)
                cutDist = 0;

            // Added 5/27/2011 for pen and debossing bugfix(pen not finishing cut due to inaccurate count for finish)
            if (!line.EndTan && tool.IsPen())
            {
                // Pen, deboss and vinyl lines with a non-tangent end get the master plus per-tool
                // overshoot added to Overcut. Vinyl always reads vinyl[0]. The backing-off moves
                // at the end of the method subtract the same overshoot.
                line.Overcut += configs.penMaster.overshoot;
                line.Overcut += configs.pen[tool.PenIndex()].overshoot;
            }
            if (!line.EndTan && tool.IsDeboss())
                line.Overcut += configs.debossMaster.overshoot + configs.deboss[tool.DebossIndex()].overshoot;
            if (!line.EndTan && tool.IsVinyl())
                line.Overcut += configs.vinylMaster.overshoot + configs.vinyl[0].overshoot;

            // sx, sy is the start pulled back by Backup along StartAngle; for example a start at
            // (1000,0) with angle 0 and Backup 50 gives sx 950. ex, ey is the end pushed forward
            // by Overcut along EndAngle.
            sinStartAngle = Math.Sin(line.StartAngle);
            cosStartAngle = Math.Cos(line.StartAngle);
            sx = line.Start.X - line.Backup * cosStartAngle;
            sy = line.Start.Y - line.Backup * sinStartAngle;

            sinStartAngle = Math.Sin(line.EndAngle);
            cosStartAngle = Math.Cos(line.EndAngle);
            ex = line.End.X + line.Overcut * cosStartAngle;
            ey = line.End.Y + line.Overcut * sinStartAngle;

            // The sin and cos variables are reused for the perpendicular, StartAngle - π/2, which
            // every nudge offset below follows. At angle 0 this is (0, -1), so a nudge moves the
            // point in -Y.
            sinStartAngle = Math.Sin(line.StartAngle - Math.PI / 2);
            cosStartAngle = Math.Cos(line.StartAngle - Math.PI / 2);

            // dx, dy span the whole extended line, backup and overcut included, so the clip
            // fractions apply to it.
            dx = ex - sx;
            dy = ey - sy;

            // Adjust bounds for box line.
            CheckEntityClampBounds(line, layer);

            // A line rejected by the bounds check returns 0 before the corner count is written.
            if (!CheckLineBounds(line, sx, sy, ex, ey, ref shorterOffset, ref clipStart, layer))
                return 0;
            if (line.CountCorners) writer.NC();

            // The end and start are clipped to the fractions. With sx 0, dx 10000, shorterOffset
            // 0.1 and clipStart 0.8, the start becomes 1000 and the end 8000.
            ex = sx + clipStart * dx;
            ey = sy + clipStart * dy;
            newX = sx + shorterOffset * dx;
            newY = sy + shorterOffset * dy;

            // posR is the start angle in rotation steps: StepsPerRev / 2 * angle / π +
            // RotateOrigin. With StepsPerRev 4000 and angle π/2 that is 1000 plus RotateOrigin.
            posR = boardIni.StepsPerRev / 2.0 * line.StartAngle / Math.PI + boardIni.RotateOrigin;
            // normalize rotaional position to above current head rotation. Avoids excessive cabling accumulation.
            if (posR - headPos.r > Math.Abs(boardIni.StepsPerRev / 2.0)) // do we have to add standard number of turns?
            {
                // If the target is more than half a revolution above the head, the head's count is
                // raised by a full revolution before moving. With r 0, posR 3000 and StepsPerRev
                // 4000, r becomes 4000 and the move is then -1000 steps.
                headPos.r += Math.Abs(boardIni.StepsPerRev).ToInt();
                writer.PSR(headPos.r);
            }
            else if (headPos.r - posR > Math.Abs(boardIni.StepsPerRev / 2.0)) // did we shoot past the desired rotaion?
            {
                headPos.r -= Math.Abs(boardIni.StepsPerRev).ToInt();
                writer.PSR(headPos.r);
            }
            //Foot Up
            if (!line.StartTan)
            {
                // For a non-tangent start, a blade left down is lifted first; pen, vinyl and
                // deboss stay down. Then comes an RO, a move to the clipped start, and the foot
                // and plunge steps below.
                if (headPos.pen == CMCPenPosition.Down && !tool.IsVinyl() && !tool.IsDeboss() && !tool.IsPen())
                {
                    headPos.pen = CMCPenPosition.Up;
                    mpPU(boardIni.UnplungeDelay);
                }

                mpRO(headPos.x, headPos.y, headPos.r, headPos.z);

                // Retracts are symmetric, no low-side retract.
                const int retractLow = 0;

                // retractLow is 0, so the head goes exactly to the clipped start.
                headPos.x = newX.ToInt() - retractLow;
                headPos.y = newY.ToInt() - retractLow;
                headPos.r = posR.ToInt();

                mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);

                // If the foot or the pen is up: another RO, a 500-delay pen-down for pen and
                // vinyl, and a foot-down when the foot was up. forceUp is set for deboss, and for
                // a pen or vinyl tool whose pen is still recorded Up.
                if (headPos.foot == CMCPenPosition.Up || headPos.pen == CMCPenPosition.Up)
                {
                    mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                    if (tool.IsPen() || tool.IsVinyl())
                    {
                        mpPD(500);
                        headPos.pen = CMCPenPosition.Down;
                    }

                    if (headPos.foot == CMCPenPosition.Up)
                    {
                        writer.FD();
                        headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
                        headPos.foot = CMCPenPosition.Down;
                    }

                    if (tool.IsDeboss() || (tool.IsPen() || tool.IsVinyl()) && headPos.pen == CMCPenPosition.Up)
                        forceUp = true;
                }

                // Non-tangent starts never begin a moving plunge. The blade plunges here and is
                // recorded as Down.
                movingPlunge = false;
                if (forceUp)
                    mpPD(500);
                else
                    mpPD(boardIni.PlungeDelay);
                headPos.pen = CMCPenPosition.Down;
            }
            else
            {
                // The condition reduces to a moving plunge being in progress or the pen being up.
                if (movingPlunge ||
                    headPos.pen == CMCPenPosition.Up && !movingPlunge) // If unplunge is active or normal plunge is inactive
                {
                    // plungeFactor is the fraction of PlungeDist already cut: cutDist 100 with
                    // PlungeDist 400 gives 0.25. An unplunging entity, or one past PlungeDist,
                    // uses 1.
                    if (cutDist < boardIni.PlungeDist && !line.NudgeUnplunge) // If we are in normal plunge, and
                        plungeFactor = (double)cutDist / boardIni.PlungeDist;
                    else // We are in unplunge, or past normal plunge
                        plungeFactor = 1;

                    // Adjust for the extra height at the start of the cut (The batwing).
                    // Plunge is determined based on almost perpendicular movement either dead down or dead up.
                    // This adjustment will back off on the in feed or adjust for the backup on the upfeed.
                    const int retractLow = 0;
                    newX += retractLow * (1 - plungeFactor);
                    newY -= retractLow * (1 - plungeFactor);

                    // Figure out how much nudging should be happening at this point in the cut.
                    // Will need correct plunge factor above.
                    if (boardIni.TanOvercut <= boardIni.PlungeDist)
                        nudgeFactor = 0;
                    else if (cutDist < boardIni.PlungeDist)
                        nudgeFactor = 1;
                    else if (cutDist > (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                        nudgeFactor = 0;
                    else
                    {
                        // The nudge ramp is 1 before PlungeDist and falls linearly to 0 at the
                        // midpoint (TanOvercut + PlungeDist) / 2. With TanOvercut 1000 and
                        // PlungeDist 200 the midpoint is 600 and the half-width is 400, so cutDist
                        // 400 gives (600 - 400) / 400 = 0.5. If TanOvercut does not exceed
                        // PlungeDist there is no nudge.
                        nudgeFactor = (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - cutDist;
                        nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                    }

                    // Adjust positions for plunge point
                    newX += nudgeFactor * nudge * cosStartAngle;
                    // The start point is shifted along the perpendicular by nudgeFactor * nudge.
                    newY += nudgeFactor * nudge * sinStartAngle;
                }
                else if (line.NudgeUnplunge)
                {
                    // The unplunge ramp is 0 up to the midpoint and rises to 1 at TanOvercut. With
                    // the numbers above, cutDist 800 gives (800 - 600) / 400 = 0.5.
                    plungeFactor = 1;

                    if (cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                        nudgeFactor = 0;
                    else
                    {
                        // Once TanOvercut has been cut the unplunge is complete and the line
                        // returns 1, having moved nothing.
                        if (cutDist >= boardIni.TanOvercut)
                            return 1;

                        nudgeFactor = cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0;
                        nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                    }

                    // The ramp's sign flips for front-cut layers or tools that need front cuts,
                    // and flips again for the four left bevels.
                    if (configs.cutFromFront[layer] || tool.FrontCutsRequired())
                        nudgeFactor = -nudgeFactor;

                    if (tool.IsBevel(BevelToolType.ClassicLeft) || tool.IsBevel(BevelToolType.TriDensityLeft) ||
                        tool.IsBevel(BevelToolType.TrianglesLeft) || tool.IsBevel(BevelToolType.MetricTrianglesLeft))
                        nudgeFactor = -nudgeFactor;

                    newX += nudgeFactor * boardIni.UnplungeNudge * cosStartAngle;
                    newY += nudgeFactor * boardIni.UnplungeNudge * sinStartAngle;
                    // The unplunge also backs the rotation off by nudgeFactor * UnplungeRot.
                    posR -= nudgeFactor * boardIni.UnplungeRot;
                }

                // With pen and foot both up and no moving plunge, a moving plunge begins here: RO,
                // move, RO, foot down, plunge delay, reset cutDist, select the arc speed and BEG.
                // The inner foot test always holds, because the outer test already required the
                // foot up.
                if (headPos.pen == CMCPenPosition.Up && !movingPlunge && headPos.foot == CMCPenPosition.Up)
                {
                    mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                    mpUPOS(newX.ToInt(), newY.ToInt(), posR.ToInt(), headPos.z);

                    if (headPos.foot == CMCPenPosition.Up)
                    {
                        mpRO(newX.ToInt(), newY.ToInt(), posR.ToInt(), headPos.z);
                        if (tool.IsPen())
                            headPos.pen = CMCPenPosition.Down;
                        writer.FD();
                        headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
                        headPos.foot = CMCPenPosition.Down;
                    }

                    writer.DELAY(boardIni.PlungeDelay);

                    movingPlunge = true;
                    cutDist = 0;
                    // Deboss uses NormalArcSpeed. Other tools use EightPlyArcSpeed once the layer
                    // is at least EightPlyDepth * DepthInc thick, and NormalArcSpeed otherwise.
                    if (tool.IsDeboss()) writer.VS(boardIni.NormalArcSpeed);
                    else if (configs.matThickness[layer] >= (boardIni.EightPlyDepth * boardIni.DepthInc))
                        writer.VS(boardIni.EightPlyArcSpeed);
                    else writer.VS(boardIni.NormalArcSpeed);
                    writer.BEG();
                }
                else if (headPos.r != posR)
                {
                    // Otherwise, when only the rotation differs, a positioning move runs at the
                    // partial depth. With plungeFactor 0.25, MoveHeight 400 and ZOffset 1000, posZ
                    // = 100 + 1000 - 400 = 700.
                    posZ = plungeFactor * boardIni.MoveHeight + boardIni.ZOffset - boardIni.MoveHeight;
                    headPos.x = newX.ToInt();
                    headPos.y = newY.ToInt();
                    headPos.r = posR.ToInt();
                    headPos.z = posZ.ToInt();
                    mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, line.StartSpeed.ToInt(), line.StartSpeed.ToInt(),
                        line.StartSpeed.ToInt(), true);
                }
            }

            //Move to beginning and overcut
            lineAngle = Math.Atan2(line.End.Y - line.Start.Y, line.End.X - line.Start.X);

            // Angle Sanity Check
            if (!movingPlunge && Math.Abs(line.StartAngle - lineAngle) > 0.0001)
            {
                // When the geometric direction differs from StartAngle by more than 0.0001 rad, an
                // extra move goes to line.Start. It is added only if one inch along the line, as a
                // fraction, lies inside the clipped range. With a length of 10000 and StepsPerInch
                // 1000 that fraction is 0.1.
                length = boardIni.StepsPerInch / Math.Sqrt(dx * dx + dy * dy);
                if ((shorterOffset < length) && (length < clipStart))
                {
                    newX = line.Start.X;
                    newY = line.Start.Y;
                    posR = boardIni.StepsPerRev / 2.0 * line.StartAngle / Math.PI + boardIni.RotateOrigin;
                    posZ = plungeFactor * boardIni.MoveHeight;
                    mpPOS(newX.ToInt(), newY.ToInt(), posR.ToInt(), posZ.ToInt(), speed.ToInt(), line.StartSpeed.ToInt(),
                        line.EndSpeed.ToInt(), true);
                }
            }

            // t2 is the cut distance at this line's end, before rounding.
            t2 = cutDist + MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y);

            //Start Vector doesn't match cuttng Vector on line, adjust position for plunge point
            if (movingPlunge)
            {
                // During a moving plunge, plungeFactor is measured at the line's end, and
                // nudgeFactor already includes nudge. With nudge 30, TanOvercut 1000, PlungeDist
                // 200 and t2 400, nudgeFactor = 30 * (600 - 400) / 400 = 15.
                if (t2 < boardIni.PlungeDist)
                    plungeFactor = t2 / boardIni.PlungeDist;
                else
                    plungeFactor = 1;

                if (boardIni.TanOvercut <= boardIni.PlungeDist)
                    nudgeFactor = 0;
                else if (t2 < boardIni.PlungeDist)
                    nudgeFactor = nudge;
                else if (t2 > (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                    nudgeFactor = 0;
                else
                {
                    nudgeFactor = nudge * ((boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - t2);
                    nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                }

                // The sign flips here only for front-cut layers, then again for the four left
                // bevels.
                if (configs.cutFromFront[layer])
                    nudgeFactor = -nudgeFactor;

                if (tool.IsBevel(BevelToolType.ClassicLeft) || tool.IsBevel(BevelToolType.TriDensityLeft) ||
                    tool.IsBevel(BevelToolType.TrianglesLeft) || tool.IsBevel(BevelToolType.MetricTrianglesLeft))
                    nudgeFactor = -nudgeFactor;

                // Adjust for the extra height at the start of the cut (The batwing).
                // Plunge is determined based on almost perpendicular movement either dead down or dead up.
                // This adjustment will back off on the in feed or adjust for the backup on the upfeed.
                const int retractLow = 0;
                if (nudgeFactor != 0)
                {
                    // The end point moves along the start perpendicular by nudgeFactor steps.
                    // retractLow is 0, so the plunge term adds nothing.
                    ex += nudgeFactor * cosStartAngle + retractLow * (1 - plungeFactor);
                    ey += nudgeFactor * sinStartAngle + retractLow * (1 - plungeFactor);

                    // When this line crosses PlungeDist, it is split where the plunge completes,
                    // the foot is put down, and a pen-down packet is written before the final
                    // move.
                    if (cutDist <= boardIni.PlungeDist)
                    {
                        if (t2 > boardIni.PlungeDist)
                        {
                            if (t2 < (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                            {
                                // t1 is the fraction of the line where the cut reaches PlungeDist.
                                // With cutDist 0, PlungeDist 200 and t2 500, t1 = 0.4.
                                t1 = (boardIni.PlungeDist - cutDist) / (t2 - cutDist);
                                newX = sx + (ex - sx) * t1;
                                newY = sy + (ey - sy) * t1;

                                var prevSpeed = line.StartSpeed;
                                var cutSpeed = speed;
                                var thisSpeed = line.EndSpeed;

                                // Each split move gets a trapezoid speed profile. The first
                                // distance is the one needed to go from StartSpeed up to speed,
                                // and the second is the one needed from speed down to EndSpeed,
                                // each (v² - v0²) / 2a. If they exceed the length, the peak speed
                                // is lowered to sqrt(L·a + (v0² + v1²) / 2). With v0 = v1 = 0,
                                // speed 1000, a 1000 and L 400, the peak is 632 and each distance
                                // is 200.
                                var decelDistNeeded = 0.5 * (speed * speed - line.StartSpeed * line.StartSpeed) / boardIni.LineAccelSpeed;
                                var accelDistNeeded = 0.5 * (speed * speed - line.EndSpeed * line.EndSpeed) / boardIni.LineAccelSpeed;
                                var length2 = MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y);
                                if (decelDistNeeded + accelDistNeeded > length2)
                                {
                                    cutSpeed = Math.Sqrt(length2 * boardIni.LineAccelSpeed +
                                                         0.5 * (line.EndSpeed * line.EndSpeed + line.StartSpeed * line.StartSpeed));
                                    decelDistNeeded = 0.5 * (cutSpeed * cutSpeed - line.StartSpeed * line.StartSpeed) /
                                                      boardIni.LineAccelSpeed;
                                    accelDistNeeded = 0.5 * (cutSpeed * cutSpeed - line.EndSpeed * line.EndSpeed) /
                                                      boardIni.LineAccelSpeed;
                                }

                                var progress = t1 * length2;
                                // At the split point the speed is taken from the rising or falling
                                // ramp. In the example above, progress 100 gives sqrt(2 · 100 ·
                                // 1000) = 447.
                                if (progress < decelDistNeeded) // if we can reach the cutSpeed
                                {
                                    cutSpeed = Math.Sqrt(2 * progress * boardIni.LineAccelSpeed + line.StartSpeed * line.StartSpeed);
                                    thisSpeed = cutSpeed;
                                }
                                else if (progress > length2 - accelDistNeeded)
                                    thisSpeed = Math.Sqrt(line.EndSpeed * line.EndSpeed +
                                                          2 * (length2 - progress) * boardIni.LineAccelSpeed);

                                // The split point's depth is plungeFactor * ZOffset.
                                posZ = plungeFactor * boardIni.ZOffset;

                                mpPOS(newX.ToInt(), newY.ToInt(), posR.ToInt(), posZ.ToInt(), cutSpeed.ToInt(), prevSpeed.ToInt(), thisSpeed.ToInt(),
                                    true);
                                // The final move to the end starts from the split point's speed.
                                line.StartSpeed = thisSpeed;

                                plungeCurvature = 0;
                                if (headPos.foot == CMCPenPosition.Up)
                                {
                                    mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                                    if (tool.IsPen())
                                        headPos.pen = CMCPenPosition.Down;
                                    writer.FD();
                                    headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
                                    headPos.foot = CMCPenPosition.Down;
                                }
                                // A pen-down packet is written with fixed arguments once the
                                // plunge point is reached.
                                writer.WritePacket("MP-PD", 0, 0, 0, 0, 0, 65536, 0d);
                                headPos.pen = CMCPenPosition.Down;
                            }
                            else
                            {
                                // When both the plunge point and the nudge midpoint fall inside
                                // this line, two split moves are made. The first goes to the
                                // plunge point with the full nudge offset, the second to the
                                // midpoint. With cutDist 0, t2 1000, PlungeDist 200 and midpoint
                                // 600, the fractions are 0.2 and 0.6.
                                t1 = (boardIni.PlungeDist - cutDist) / (t2 - cutDist);
                                nudgeFactor = nudge;
                                if (configs.cutFromFront[layer])
                                    nudgeFactor = -nudgeFactor;

                                if (tool.IsBevel(BevelToolType.ClassicLeft) || tool.IsBevel(BevelToolType.TriDensityLeft) ||
                                    tool.IsBevel(BevelToolType.TrianglesLeft) || tool.IsBevel(BevelToolType.MetricTrianglesLeft))
                                    nudgeFactor = -nudgeFactor;

                                newX = sx + (ex - sx) * t1 + nudgeFactor * cosStartAngle;
                                newY = sy + (ey - sy) * t1 + nudgeFactor * sinStartAngle;

                                var prevSpeed = line.StartSpeed;
                                var cutSpeed = speed;
                                var thisSpeed = line.EndSpeed;

                                var decelDistNeeded = 0.5 * (speed * speed - line.StartSpeed * line.StartSpeed) / boardIni.LineAccelSpeed;
                                var accelDistNeeded = 0.5 * (speed * speed - line.EndSpeed * line.EndSpeed) / boardIni.LineAccelSpeed;
                                var length2 = MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y);
                                if (decelDistNeeded + accelDistNeeded > length2)
                                {
                                    cutSpeed = Math.Sqrt(length2 * boardIni.LineAccelSpeed +
                                                         0.5 * (line.EndSpeed * line.EndSpeed + line.StartSpeed * line.StartSpeed));
                                    decelDistNeeded = 0.5 * (cutSpeed * cutSpeed - line.StartSpeed * line.StartSpeed) /
                                                      boardIni.LineAccelSpeed;
                                    accelDistNeeded = 0.5 * (cutSpeed * cutSpeed - line.EndSpeed * line.EndSpeed) /
                                                      boardIni.LineAccelSpeed;
                                }

                                var progress = t1 * length2;
                                if (progress < decelDistNeeded) // if we can reach the cutSpeed
                                {
                                    cutSpeed = Math.Sqrt(2 * progress * boardIni.LineAccelSpeed + line.StartSpeed * line.StartSpeed);
                                    thisSpeed = cutSpeed;
                                }
                                else if (progress > length2 - accelDistNeeded)
                                    thisSpeed = Math.Sqrt(line.EndSpeed * line.EndSpeed +
                                                          2 * (length2 - progress) * boardIni.LineAccelSpeed);

                                posZ = plungeFactor * boardIni.ZOffset;
                                mpPOS(newX.ToInt(), newY.ToInt(), posR.ToInt(), posZ.ToInt(), cutSpeed.ToInt(), prevSpeed.ToInt(), thisSpeed.ToInt(),
                                    true);
                                // The second split move starts at the speed where the first one
                                // ended.
                                prevSpeed = thisSpeed;

                                plungeCurvature = 0;
                                if (headPos.foot == CMCPenPosition.Up)
                                {
                                    mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                                    if (tool.IsPen())
                                        headPos.pen = CMCPenPosition.Down;
                                    writer.FD();
                                    headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
                                    headPos.foot = CMCPenPosition.Down;
                                }
                                writer.WritePacket("MP-PD", 0, 0, 0, 0, 0, 65536, 0d);
                                headPos.pen = CMCPenPosition.Down;

                                t1 = ((boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - cutDist) / (t2 - cutDist);
                                newX = sx + (ex - sx) * t1;
                                newY = sy + (ey - sy) * t1;
                                cutSpeed = speed;
                                thisSpeed = line.EndSpeed;

                                decelDistNeeded = 0.5 * (speed * speed - line.StartSpeed * line.StartSpeed) /
                                                  boardIni.LineAccelSpeed;
                                accelDistNeeded = 0.5 * (speed * speed - line.EndSpeed * line.EndSpeed) /
                                                  boardIni.LineAccelSpeed;
                                length2 = MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y);
                                if (decelDistNeeded + accelDistNeeded > length2)
                                {
                                    cutSpeed = Math.Sqrt(length2 * boardIni.LineAccelSpeed +
                                                         0.5 * (line.EndSpeed * line.EndSpeed + line.StartSpeed * line.StartSpeed));
                                    decelDistNeeded = 0.5 * (cutSpeed * cutSpeed - line.StartSpeed * line.StartSpeed) /
                                                      boardIni.LineAccelSpeed;
                                    accelDistNeeded = 0.5 * (cutSpeed * cutSpeed - line.EndSpeed * line.EndSpeed) /
                                                      boardIni.LineAccelSpeed;
                                }

                                progress = t1 * length2;
                                if (progress < decelDistNeeded) // if we can reach the cutSpeed
                                {
                                    cutSpeed = Math.Sqrt(2 * progress * boardIni.LineAccelSpeed + line.StartSpeed * line.StartSpeed);
                                    thisSpeed = cutSpeed;
                                }
                                else if (progress > length2 - accelDistNeeded)
                                    thisSpeed = Math.Sqrt(line.EndSpeed * line.EndSpeed +
                                                          2 * (length2 - progress) * boardIni.LineAccelSpeed);

                                posZ = plungeFactor * boardIni.ZOffset;
                                mpPOS(newX.ToInt(), newY.ToInt(), posR.ToInt(), posZ.ToInt(), cutSpeed.ToInt(), prevSpeed.ToInt(), thisSpeed.ToInt(),
                                    true);
                                line.StartSpeed = thisSpeed;
                            }
                        }
                    }
                    else if (cutDist < (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 &&
                             t2 >= (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                    {
                        // Past the plunge point, a line that crosses the nudge midpoint is split
                        // there so the nudge ends exactly at the midpoint.
                        t1 = ((boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - cutDist) / (t2 - cutDist);
                        newX = sx + (ex - sx) * t1;
                        newY = sy + (ey - sy) * t1;
                        var prevSpeed = line.StartSpeed;
                        var cutSpeed = speed;
                        var thisSpeed = line.EndSpeed;

                        var decelDistNeeded = 0.5 * (speed * speed - line.StartSpeed * line.StartSpeed) / boardIni.LineAccelSpeed;
                        var accelDistNeeded = 0.5 * (speed * speed - line.EndSpeed * line.EndSpeed) / boardIni.LineAccelSpeed;
                        var length2 = MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y);
                        if (decelDistNeeded + accelDistNeeded > length2)
                        {
                            cutSpeed = Math.Sqrt(length2 * boardIni.LineAccelSpeed +
                                                 0.5 * (line.EndSpeed * line.EndSpeed + line.StartSpeed * line.StartSpeed));
                            decelDistNeeded = 0.5 * (cutSpeed * cutSpeed - line.StartSpeed * line.StartSpeed) /
                                              boardIni.LineAccelSpeed;
                            accelDistNeeded = 0.5 * (cutSpeed * cutSpeed - line.EndSpeed * line.EndSpeed) /
                                              boardIni.LineAccelSpeed;
                        }

                        var progress = t1 * length2;
                        if (progress < decelDistNeeded) // if we can reach the cutSpeed
                        {
                            cutSpeed = Math.Sqrt(2 * progress * boardIni.LineAccelSpeed + line.StartSpeed * line.StartSpeed);
                            thisSpeed = cutSpeed;
                        }
                        else if (progress > length2 - accelDistNeeded)
                            thisSpeed = Math.Sqrt(line.EndSpeed * line.EndSpeed +
                                                  2 * (length2 - progress) * boardIni.LineAccelSpeed);

                        posZ = plungeFactor * boardIni.ZOffset;
                        mpPOS(newX.ToInt(), newY.ToInt(), posR.ToInt(), posZ.ToInt(), cutSpeed.ToInt(), prevSpeed.ToInt(), thisSpeed.ToInt(),
                            true);
                        line.StartSpeed = thisSpeed;
                    }
                }
                else if (cutDist >= boardIni.PlungeDist && headPos.pen == CMCPenPosition.Up)
                {
                    // With no nudge left, a pen still up is put down once PlungeDist has been cut.
                    mpPD(0);
                    headPos.pen = CMCPenPosition.Down;
                }
            }

            // posR defaults to the end angle in steps. The unplunge branch below may reduce it.
            posR = boardIni.StepsPerRev / 2.0 * line.EndAngle / Math.PI + boardIni.RotateOrigin;
            if (line.NudgeUnplunge)
            {
                // The end-of-line unplunge ramp is 0 up to the midpoint and reaches 1 at
                // TanOvercut, measured at t2.
                if (t2 <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                    nudgeFactor = 0;
                else
                {
                    nudgeFactor = t2 - (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0;
                    nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                }

                if (configs.cutFromFront[layer])
                    nudgeFactor = -nudgeFactor;

                if (tool.IsBevel(BevelToolType.ClassicLeft) || tool.IsBevel(BevelToolType.TriDensityLeft) ||
                    tool.IsBevel(BevelToolType.TrianglesLeft) || tool.IsBevel(BevelToolType.MetricTrianglesLeft))
                    nudgeFactor = -nudgeFactor;

                if (cutDist < (boardIni.PlungeDist + boardIni.TanOvercut) / 2.0 &&
                    t2 >= (boardIni.PlungeDist + boardIni.TanOvercut) / 2.0)
                {
                    // A line crossing the midpoint sets newX, newY to the midpoint. The start
                    // record of the OCBU command then reports that point.
                    t1 = ((boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - cutDist) / (t2 - cutDist);
                    newX = sx + (ex - sx) * t1;
                    newY = sy + (ey - sy) * t1;
                    posR = boardIni.StepsPerRev / 2.0 * line.EndAngle / Math.PI + boardIni.RotateOrigin;
                }

                if (t2 >= boardIni.TanOvercut)
                {
                    // When t2 reaches TanOvercut, the end is clipped at the remaining distance.
                    // With TanOvercut 1000, cutDist 700 and a segment of 600, t1 = 0.5. The full
                    // UnplungeNudge and UnplungeRot are applied there without the sign flips.
                    t1 = (boardIni.TanOvercut - cutDist) / MathUtil.Hypot(ex - sx, ey - sy);
                    ex = sx + (ex - sx) * t1 + boardIni.UnplungeNudge * cosStartAngle;
                    ey = sy + (ey - sy) * t1 + boardIni.UnplungeNudge * sinStartAngle;
                    posR = boardIni.StepsPerRev / 2.0 * line.EndAngle / Math.PI + boardIni.RotateOrigin -
                           boardIni.UnplungeRot;
                    // Clearing EndTan makes the END and retraction below run for this line.
                    line.EndTan = false;
                }
                else
                {
                    // Otherwise the end point and rotation get the partial, signed unplunge
                    // offset.
                    ex += nudgeFactor * boardIni.UnplungeNudge * cosStartAngle;
                    ey += nudgeFactor * boardIni.UnplungeNudge * sinStartAngle;
                    posR = boardIni.StepsPerRev / 2.0 * line.EndAngle / Math.PI + boardIni.RotateOrigin -
                           nudgeFactor * boardIni.UnplungeRot;
                }
            }

            // Outside a moving plunge the line is cut at full depth.
            if (!movingPlunge)
                plungeFactor = 1;

            if (!movingPlunge && !line.NudgeUnplunge && Math.Abs(line.EndAngle - lineAngle) > 0.0001)
            {
                // An extra move to line.End is added when the direction differs from EndAngle and
                // the point one inch before the end lies inside the clipped range. With a length
                // of 10000 and StepsPerInch 1000 that point is at fraction 0.9.
                length = 1 - boardIni.StepsPerInch / Math.Sqrt(dx * dx + dy * dy);
                if (clipStart > length && length > shorterOffset)
                {
                    newX = line.End.X;
                    newY = line.End.Y;
                    posR = boardIni.StepsPerRev / 2.0 * lineAngle / Math.PI + boardIni.RotateOrigin;
                    posZ = plungeFactor * boardIni.ZOffset;
                    mpPOS(newX.ToInt(), newY.ToInt(), posR.ToInt(), posZ.ToInt(), speed.ToInt(), line.StartSpeed.ToInt(),
                        line.EndSpeed.ToInt(), true);
                }
            }

            // The head's Z is ZOffset - MoveHeight + MoveHeight * plungeFactor. With ZOffset 1000,
            // MoveHeight 400 and plungeFactor 0.5 that is 800; at full depth it is ZOffset.
            headPos.x = ex.ToInt();
            headPos.y = ey.ToInt();
            headPos.r = posR.ToInt();
            headPos.z = boardIni.ZOffset - boardIni.MoveHeight + (boardIni.MoveHeight * plungeFactor).ToInt();

            // Move to the end of the segment.
            mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, speed.ToInt(), line.StartSpeed.ToInt(), line.EndSpeed.ToInt(),
                true);
            // cutDist grows by the rounded unclipped length of the line, not by the clipped span.
            cutDist += MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y).ToInt();

            // The moving plunge ends once the midpoint distance has been cut.
            if (movingPlunge && cutDist >= (boardIni.PlungeDist + boardIni.TanOvercut) / 2.0)
                movingPlunge = false;

            // A line whose end is not tangent, or which was clipped, ends the contour here, and
            // then each tool retracts in its own way.
            if (!line.EndTan || clipStart != 1.0)
            {
                writer.END();
                if (tool.IsPen())
                {
                    // Pen: wait PlungeDelay, then back off by the pen overshoot along the line
                    // direction at base speed.
                    writer.DELAY(boardIni.PlungeDelay);
                    headPos.x -= ((configs.pen[tool.PenIndex()].overshoot + configs.penMaster.overshoot) *
                                  Math.Cos(lineAngle)).ToInt();
                    headPos.y -= ((configs.pen[tool.PenIndex()].overshoot + configs.penMaster.overshoot) *
                                  Math.Sin(lineAngle)).ToInt();
                    mpPOS(headPos.x, headPos.y, headPos.r, headPos.z,
                        boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed, true);
                }
                else if (tool.IsDeboss())
                {
                    // Deboss and vinyl either lift with their configured delay when plunge is set,
                    // or back off by the overshoot along EndAngle.
                    if (configs.deboss[tool.DebossIndex()].plunge)
                    {
                        mpPU(configs.deboss[tool.DebossIndex()].delay);
                        headPos.pen = CMCPenPosition.Up;
                    }
                    else
                    {
                        headPos.x -= ((configs.debossMaster.overshoot +
                                       configs.deboss[tool.DebossIndex()].overshoot) *
                                      Math.Cos(line.EndAngle)).ToInt();
                        headPos.y -= ((configs.debossMaster.overshoot +
                                       configs.deboss[tool.DebossIndex()].overshoot) *
                                      Math.Sin(line.EndAngle)).ToInt();
                        mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, boardIni.BaseSpeed,
                            boardIni.BaseSpeed, boardIni.BaseSpeed, true);
                    }
                }
                else if (tool.IsVinyl())
                {
                    if (configs.vinyl[0].plunge)
                    {
                        mpPU(configs.vinyl[0].delay);
                        headPos.pen = CMCPenPosition.Up;
                    }
                    else
                    {
                        headPos.x -= ((configs.vinylMaster.overshoot + configs.vinyl[0].overshoot) *
                                      Math.Cos(line.EndAngle)).ToInt();
                        headPos.y -= ((configs.vinylMaster.overshoot + configs.vinyl[0].overshoot) *
                                      Math.Sin(line.EndAngle)).ToInt();
                        mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, boardIni.BaseSpeed,
                            boardIni.BaseSpeed, boardIni.BaseSpeed, true);
                    }
                }
                else
                {
                    // Blade: back off StepsPerInch * unplungeBackoff / 1000 steps along the line,
                    // for example 50 steps for 1000 steps per inch and a backoff of 50, then lift
                    // with no delay.
                    var adjustment = boardIni.StepsPerInch * unplungeBackoff / 1000d;
                    ex = headPos.x - adjustment * Math.Cos(lineAngle);
                    ey = headPos.y - adjustment * Math.Sin(lineAngle);
                    writer.DELAY(1); // Most of the time this won't do anything, but just in case.
                    mpPOS(ex.ToInt(), ey.ToInt(), headPos.r, headPos.z,
                        boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed, true);
                    headPos.x = ex.ToInt();
                    headPos.y = ey.ToInt();
                    mpPU(0);
                }
            }

            // Two OCBU records report the designed start and end next to the points actually used,
            // with the tool's path token and the exterior flags. Coordinates are rounded to whole
            // steps.
            writer.WriteCommand("OCBU,0," + tool.PathStartToken + "," + (line.ExteriorBU ? "1" : "0") + "," +
                                line.Start.X.ToString("0") + "," + line.Start.Y.ToString("0") + "," +
                                newX.ToString("0") + "," + newY.ToString("0"));
            writer.WriteCommand("OCBU,1," + tool.PathStartToken + "," + (line.ExteriorOC ? "1" : "0") + "," +
                                line.End.X.ToString("0") + "," + line.End.Y.ToString("0") + "," +
                                ex.ToString("0") + "," + ey.ToString("0"));

            // A line counts as one corner when CountCorners is set.
            if (line.CountCorners) return 1;
            return 0;
        }

        /// <summary>
        /// Processes a spline and converts it to WMP Commands
        /// </summary>
        /// <param name="spline">Spline to be converted</param>
        /// <param name="tool">Tool Type (Pen, Inside, Outside, Bevel, etc...)</param>
        /// <param name="layer">Layer to be processed</param>
        /// <param name="headPos">Head position</param>
        /// <returns>Number of corners counted for the spline</returns>
      protected override int ConvertSpline(Spline spline, Tool tool, int layer, CMCHeadState headPos)
      {
            PointF sp = new PointF(0, 0);
            PointF ep = new PointF(0, 0);
            double t;
            int iterations;
            double rot;
            double angle;
            double posX;
            double posY;
            double dx;
            double dy;
            double rdx;
            double rdy;
            double curvature;
            double sinStartAngle;
            double cosStartAngle;
            double prevSpeed = 0.0;
            // speed holds the speed at the last emitted point and starts at the spline's
            // StartSpeed.
            double speed = spline.StartSpeed;
            bool forceUp = false;
            // The absolute revolution size is used for the wrap tests, so a negative StepsPerRev
            // still compares correctly.
            var stepsPerRev = Math.Abs(boardIni.StepsPerRev);

            // A spline with zero approximate length returns 0 before any command.
            if (spline.LengthApprox == 0) return 0;
            if (headPos.pen == CMCPenPosition.Up && !movingPlunge)
                cutDist = 0;

            // Compute how many vertecies on spline, about 45 degrees apart.
            iterations = Math.Ceiling(2 * Math.Abs(spline.SweepSum) / Math.PI - 0.03).ToInt();
            // One corner is counted per quarter turn of sweep, with a small tolerance. A sweep of
            // π gives ceil(2 - 0.03) = 2, and 1.6 rad gives ceil(0.989) = 1. A zero sweep would
            // give 0, so it is raised to 1.
            if (iterations < 1) iterations = 1;

            // A spline that does not count corners writes no NC commands and returns 0.
            if (!spline.CountCorners) iterations = 0;
            for (var i = 0; i < iterations; i++)
                writer.NC();

            if (CMCRec.UsesClamps(hardwareFlavor) && zoneState.CutOutside)
            {
                spline.RailMinX = 0;
                spline.RailMinY = 0;
            }
            else if (!configs.cutFromFront[layer] && (tool.IsBevel(BevelToolType.Inside)
                    || tool.IsBevel(BevelToolType.TrianglesRight)
                    || tool.IsBevel(BevelToolType.VGrooveDownNegative)
                    || tool.IsBevel(BevelToolType.ReverseHinge)
                ) || configs.cutFromFront[layer] && (tool.IsBevel(BevelToolType.VGroovePositive)
                || tool.IsBevel(BevelToolType.VGrooveDownCavityLeft)))
            {
                // Same per-entity rail limits as ConvertLine: 0 with clamps on an outside cut, a
                // quarter inch lower for the listed bevels, otherwise the configs values.
                spline.RailMinX = configs.railMinX - 0.25 * boardIni.StepsPerInch;
                spline.RailMinY = configs.railMinY - 0.25 * boardIni.StepsPerInch;
            }
            else
            {
                spline.RailMinX = configs.railMinX;
                spline.RailMinY = configs.railMinY;
            }

            // Added 5/27/2011 for pen and debossing bugfix(pen not finishing cut due to inaccurate count for finish)
            if (!spline.EndTan && tool.IsPen())
                spline.Overcut += configs.penMaster.overshoot + configs.pen[tool.PenIndex()].overshoot;
            // Pen and deboss splines with a non-tangent end get the overshoot added to Overcut;
            // vinyl does not.
            if (!spline.EndTan && tool.IsDeboss())
                spline.Overcut += configs.debossMaster.overshoot + configs.deboss[tool.DebossIndex()].overshoot;

            // A negative overcut shortens the spline. EndT steps back by 0.001 until the chord
            // from the point at EndT to the point at t = 1 is at least the overcut's size, and
            // Overcut is then zeroed.
            if (spline.Overcut < 0)
            {
                t = 0;
                while (t < -spline.Overcut)
                {
                    spline.EndT -= 0.001;
                    dx = spline.XofT(spline.EndT) - spline.XofT(1);
                    dy = spline.YofT(spline.EndT) - spline.YofT(1);
                    t = Math.Sqrt(dx * dx + dy * dy);
                }

                spline.Overcut = 0;
            }

            // A negative backup advances StartT the same way, measuring from t = 0.
            if (spline.Backup < 0)
            {
                t = 0;
                while (t < -spline.Backup)
                {
                    spline.StartT += 0.001;
                    dx = spline.XofT(spline.StartT) - spline.XofT(0);
                    dy = spline.YofT(spline.StartT) - spline.YofT(0);
                    t = Math.Sqrt(dx * dx + dy * dy);
                }

                spline.Backup = 0;
            }

            // If the overcut mathematics results in a zero or negative time segment, always punt tool up; the assumption is that a tool at endT position is thus already driven up anyways
            if (spline.EndT <= spline.StartT)
            {
                // If trimming leaves nothing to cut, no move is made. A tool is lifted only when
                // neither end is tangent, and the corner count is still returned.
                if (!spline.EndTan && !spline.StartTan)
                {
                    mpPU(boardIni.UnplungeDelay);
                    headPos.pen = CMCPenPosition.Up;
                }

                return iterations;
            }

            //Foot Up
            if (!spline.StartTan && headPos.pen == CMCPenPosition.Down && !tool.IsDeboss() && !tool.IsPen() && !tool.IsVinyl())
            {
                // A non-tangent start lifts a blade left down; deboss, pen and vinyl stay down.
                mpPU(boardIni.UnplungeDelay);
                headPos.pen = CMCPenPosition.Up;
            }

            dx = spline.DXofT(spline.StartT);
            dy = spline.DYofT(spline.StartT);
            sinStartAngle = Math.Sin(spline.StartAngle);
            cosStartAngle = Math.Cos(spline.StartAngle);
            // sp is the start point pulled back by Backup along StartAngle.
            sp.X = (spline.XofT(spline.StartT) - spline.Backup * cosStartAngle).ToFloat();
            sp.Y = (spline.YofT(spline.StartT) - spline.Backup * sinStartAngle).ToFloat();

            // atan2(-dx, dy) is the tangent turned a quarter turn clockwise, the same
            // perpendicular that ConvertLine uses. A tangent of (1, 0) gives the direction (0,
            // -1).
            rdx = Math.Atan2(-dx, dy);
            sinStartAngle = Math.Sin(rdx);
            cosStartAngle = Math.Cos(rdx);

            // rot is the tangent direction at StartT in steps, wrapped by one revolution when it
            // is more than half a revolution from the head.
            rot = boardIni.StepsPerRev * Math.Atan2(dy, dx) / (2.0d * Math.PI) + boardIni.RotateOrigin;
            // normalize rotaional position to above current head rotation. Avoids excessive cabling accumulation.
            if (2 * (rot - headPos.r) > stepsPerRev)
            {
                headPos.r += stepsPerRev;
                writer.PSR(headPos.r);
            }
            else if (2 * (headPos.r - rot) > stepsPerRev)
            {
                headPos.r -= stepsPerRev;
                writer.PSR(headPos.r);
            }

            if (spline.StartTan &&
                (movingPlunge ||
                 headPos.pen == CMCPenPosition.Up && !movingPlunge)) // If nudging is active or normal plunge is inactive
            {
                // The plunge fraction and nudge ramp are the same as for lines. This sign flip
                // covers only front-cut layers, and the rotation also turns by nudgeFactor *
                // NudgeRot.
                if (cutDist <
                    boardIni.PlungeDist) // If we are in normal plunge maintain same plunge as for lines and arcs
                    plungeFactor = (double)cutDist / boardIni.PlungeDist;
                else
                    plungeFactor = 1;

                // Figure out how much nudging should be happening at this point in the cut.
                // Will need correct plunge factor above.
                if (boardIni.TanOvercut <= boardIni.PlungeDist)
                    nudgeFactor = 0;
                else if (cutDist < boardIni.PlungeDist)
                    nudgeFactor = 1;
                else if (cutDist > (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                    nudgeFactor = 0;
                else
                {
                    nudgeFactor = (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - cutDist;
                    nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                }

                if (configs.cutFromFront[layer]) nudgeFactor *= -1;

                if (tool.IsBevel(BevelToolType.ClassicLeft) || tool.IsBevel(BevelToolType.TriDensityLeft) ||
                    tool.IsBevel(BevelToolType.TrianglesLeft) || tool.IsBevel(BevelToolType.MetricTrianglesLeft))
                    nudgeFactor *= -1;

                // Adjust positions for plunge point
                sp.X += (nudgeFactor * nudge * cosStartAngle).ToFloat();
                sp.Y += (nudgeFactor * nudge * sinStartAngle).ToFloat();
                rot += nudgeFactor * boardIni.NudgeRot;
            }
            else if (spline.NudgeUnplunge) // If nudging is active
            {
                if (cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                    nudgeFactor = 0;
                else
                {
                    // An unplunge already past TanOvercut ends the contour, lifts the tool and
                    // returns the corner count.
                    if (cutDist >= boardIni.TanOvercut)
                    {
                        writer.END();
                        mpPU(boardIni.UnplungeDelay);
                        headPos.pen = CMCPenPosition.Up;
                        return iterations;
                    }

                    nudgeFactor = cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0;
                    nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                }

                // Here the sign also flips for tools that need front cuts. The offset uses
                // UnplungeNudge and backs the rotation off by UnplungeRot.
                if (configs.cutFromFront[layer] || tool.FrontCutsRequired()) nudgeFactor *= -1;

                if (tool.IsBevel(BevelToolType.ClassicLeft) || tool.IsBevel(BevelToolType.TriDensityLeft) ||
                    tool.IsBevel(BevelToolType.TrianglesLeft) || tool.IsBevel(BevelToolType.MetricTrianglesLeft))
                    nudgeFactor *= -1;

                // Adjust positions for unplunge
                sp.X += (nudgeFactor * boardIni.UnplungeNudge * cosStartAngle).ToFloat();
                sp.Y += (nudgeFactor * boardIni.UnplungeNudge * sinStartAngle).ToFloat();
                rot -= nudgeFactor * boardIni.UnplungeRot;
            }

            CheckEntityClampBounds(spline, layer);

            // A start outside bounds lifts the tool and treats the plunge as done. It also clears
            // the tangent and unplunge flags, so none of the start branches below run and the
            // stepping loop re-plunges at the first in-bounds sample.
            if (!CheckSplineBounds(spline, sp.X, sp.Y, layer))
            {
                mpPU(boardIni.UnplungeDelay);
                headPos.pen = CMCPenPosition.Up;
                cutDist = boardIni.PlungeDist;
                spline.StartTan = false; //Leave planted
                spline.NudgeUnplunge = false;
            }
            else if (!spline.StartTan)
            {
                // XPP left zone radius and corner shaving
                if (tool.IsBevel(BevelToolType.ClassicLeft) || tool.IsBevel(BevelToolType.TrianglesLeft))
                {
                    // For ClassicLeft and TrianglesLeft bevels, the head is first moved to at
                    // least the rail limits. A head x of -300 with RailMinX -220 moves to -220.
                    headPos.x = Math.Max((double)headPos.x, spline.RailMinX).ToInt();
                    headPos.y = Math.Max((double)headPos.y, spline.RailMinY).ToInt();
                    mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                }

                mpRO(headPos.x, headPos.y, headPos.r, headPos.z);

                // Retracts are symmetric, no low-side retract.
                const int retractLow = 0;

                // retractLow is 0, so the head goes exactly to the adjusted start.
                headPos.r = rot.ToInt();
                headPos.x = sp.X.ToInt() - retractLow;
                headPos.y = sp.Y.ToInt() - retractLow;

                mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);

                // The foot and pen handling matches ConvertLine's non-tangent start, including
                // forceUp and the 500 delay.
                if (headPos.foot == CMCPenPosition.Up || headPos.pen == CMCPenPosition.Up)
                {
                    mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                    if (tool.IsPen() || tool.IsVinyl())
                    {
                        mpPD(500);
                        headPos.pen = CMCPenPosition.Down;
                    }

                    if (headPos.foot == CMCPenPosition.Up)
                    {
                        writer.FD();
                        headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
                        headPos.foot = CMCPenPosition.Down;
                    }

                    if (tool.IsDeboss() || (tool.IsPen() || tool.IsVinyl()) && headPos.pen == CMCPenPosition.Up)
                        forceUp = true;
                }

                movingPlunge = false;
                if (forceUp)
                    mpPD(500);
                else
                    mpPD(boardIni.PlungeDelay);

                // Unlike ConvertLine's non-tangent start, this path also selects the arc speed and
                // writes BEG.
                if (headPos.pen == CMCPenPosition.Up) headPos.pen = CMCPenPosition.Down;

                if (tool.IsDeboss()) writer.VS(boardIni.NormalArcSpeed);
                else if (configs.matThickness[layer] >= (boardIni.EightPlyDepth * boardIni.DepthInc))
                    writer.VS(boardIni.EightPlyArcSpeed);
                else writer.VS(boardIni.NormalArcSpeed);
                writer.BEG();
            }
            //Move to beginning and overcut
            else if (headPos.pen == CMCPenPosition.Up && !movingPlunge && headPos.foot == CMCPenPosition.Up)
            {
                // With everything up at a tangent start, a moving plunge begins without a
                // pen-down. The pen goes down inside the loop once cutDist reaches PlungeDist.
                mpRO(headPos.x, headPos.y, headPos.r, headPos.z);

                // Retracts are symmetric, no low-side retract.
                const int retractLow = 0;

                headPos.r = rot.ToInt();
                headPos.x = sp.X.ToInt() - retractLow;
                headPos.y = sp.Y.ToInt() - retractLow;

                mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);

                if (headPos.foot == CMCPenPosition.Up)
                {
                    mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                    if (tool.IsPen() || tool.IsVinyl())
                    {
                        mpPD(500);
                        headPos.pen = CMCPenPosition.Down;
                    }

                    writer.FD();
                    headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
                    headPos.foot = CMCPenPosition.Down;
                }

                movingPlunge = true;
                cutDist = 0;
                if (tool.IsDeboss()) writer.VS(boardIni.NormalArcSpeed);
                else if (configs.matThickness[layer] >= (boardIni.EightPlyDepth * boardIni.DepthInc))
                    writer.VS(boardIni.EightPlyArcSpeed);
                else writer.VS(boardIni.NormalArcSpeed);
                writer.BEG();
            }

            //Step along spline in 0,001 increments
            for (t = spline.StartT; t < spline.EndT; t += 0.001)
            {
                // The curve is sampled in steps of 0.001 in t, so a full 0 to 1 spline has about
                // 1000 samples.
                dx = spline.DXofT(t);
                dy = spline.DYofT(t);
                angle = Math.Atan2(dy, dx);
                // rot is the tangent at t in steps; rot2 is the perpendicular used for nudge and
                // curvature offsets.
                rot = boardIni.StepsPerRev * angle / (2.0d * Math.PI) + boardIni.RotateOrigin;
                var rot2 = angle - 0.5 * Math.PI;
                sinStartAngle = Math.Sin(rot2);
                cosStartAngle = Math.Cos(rot2);
                // Calculate x and y

                posX = spline.XofT(t);
                posY = spline.YofT(t);

                // During a moving plunge the depth follows cutDist / PlungeDist; otherwise it is
                // full depth.
                if (movingPlunge && cutDist < boardIni.PlungeDist)
                    plungeFactor = (double)cutDist / boardIni.PlungeDist;
                else
                    plungeFactor = 1;

                // Adjust for the extra height at the start of the cut (The batwing).
                // Plunge is determined based on almost perpendicular movement either dead down or dead up.
                // This adjustment will back off on the in feed or adjust for the backup on the upfeed.

                const int retractLow = 0;
                // retractLow is 0, so these lines leave the sample unchanged.
                posX += retractLow * (1 - plungeFactor);
                posY -= retractLow * (1 - plungeFactor);

                // The nudge ramp is the same as at the start. It is signed for front cuts and for
                // tools that need front cuts, and added along the perpendicular.
                if (movingPlunge)
                {
                    if (boardIni.TanOvercut <= boardIni.PlungeDist)
                        nudgeFactor = 0;
                    else if (cutDist < boardIni.PlungeDist)
                        nudgeFactor = 1;
                    else if (cutDist > (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                        nudgeFactor = 0;
                    else
                    {
                        nudgeFactor = (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - cutDist;
                        nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                    }

                    if (configs.cutFromFront[layer] || tool.FrontCutsRequired())
                        nudgeFactor = -nudgeFactor;

                    if (tool.IsBevel(BevelToolType.ClassicLeft) || tool.IsBevel(BevelToolType.TriDensityLeft) ||
                        tool.IsBevel(BevelToolType.TrianglesLeft) || tool.IsBevel(BevelToolType.MetricTrianglesLeft))
                        nudgeFactor = -nudgeFactor;

                    posX += nudgeFactor * nudge * cosStartAngle;
                    posY += nudgeFactor * nudge * sinStartAngle;
                }
                else if (spline.NudgeUnplunge)
                {
                    if (cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                        nudgeFactor = 0;
                    else
                    {
                        // When the unplunge is complete, one final move at the sample is made at
                        // base end speed, then END and a lift. A pen tool also records its foot as
                        // Up.
                        if (cutDist >= boardIni.TanOvercut)
                        {
                            nudgeFactor = 1;
                            headPos.x = posX.ToInt();
                            headPos.y = posY.ToInt();
                            headPos.r = rot.ToInt();
                            prevSpeed = boardIni.BaseSpeed;
                            mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, Math.Max(prevSpeed, (double)speed.ToInt()).ToInt(),
                                speed.ToInt(), prevSpeed.ToInt(), false);
                            writer.END();
                            if (currentTool == ToolType.Pen)
                                headPos.foot = CMCPenPosition.Up;
                            mpPU(boardIni.UnplungeDelay);
                            headPos.pen = CMCPenPosition.Up;
                            return iterations;
                        }

                        // Before TanOvercut, the unplunge offset grows linearly from the midpoint.
                        nudgeFactor = cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0;
                        nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                    }

                    if (configs.cutFromFront[layer] || tool.FrontCutsRequired())
                        nudgeFactor = -nudgeFactor;

                    if (tool.IsBevel(BevelToolType.ClassicLeft) || tool.IsBevel(BevelToolType.TriDensityLeft) ||
                        tool.IsBevel(BevelToolType.TrianglesLeft) || tool.IsBevel(BevelToolType.MetricTrianglesLeft))
                        nudgeFactor = -nudgeFactor;

                    posX += nudgeFactor * boardIni.UnplungeNudge * cosStartAngle;
                    posY += nudgeFactor * boardIni.UnplungeNudge * sinStartAngle;
                    rot -= nudgeFactor * boardIni.UnplungeRot;
                }

                // A sample is emitted only when the rotation has changed by at least ArcMinStep
                // steps and the squared distance from the last emitted point is at least
                // ArcMinSeg. A section whose heading stays within ArcMinStep therefore emits no
                // intermediate points.
                if (Math.Abs(headPos.r - rot.ToInt()) >= boardIni.ArcMinStep &&
                    boardIni.ArcMinSeg <= (headPos.x - posX) * (headPos.x - posX) + (headPos.y - posY) * (headPos.y - posY))
                {
                    // A curvature offset of RadTweak * (0.25 sin 4a - sin 2a) is added along the
                    // perpendicular. At a = π/4 it is -RadTweak, and at 0 or π/2 it is 0.
                    curvature = boardIni.RadTweak * (0.25 * Math.Sin(4 * angle) - Math.Sin(2 * angle));

                    posX += curvature * cosStartAngle;
                    posY += curvature * sinStartAngle;
                    // normalize rotaional position to above current head rotation. Avoids excessive cabling accumulation.
                    if (2 * (rot - headPos.r) > stepsPerRev)
                    {
                        headPos.r += stepsPerRev;
                        writer.PSR(headPos.r);
                    }
                    else if (2 * (headPos.r - rot) > stepsPerRev)
                    {
                        headPos.r -= stepsPerRev;
                        writer.PSR(headPos.r);
                    }

                    // An out-of-bounds sample marks the plunge as done, stops any moving plunge or
                    // unplunge, and ends and lifts a pen that is down. Later in-bounds samples
                    // re-plunge through the pen-up path.
                    if (!CheckSplineBounds(spline, posX, posY, layer))
                    {
                        cutDist = boardIni.PlungeDist;
                        movingPlunge = false;
                        spline.NudgeUnplunge = false;
                        if (headPos.pen == CMCPenPosition.Down)
                        {
                            writer.END();
                            mpPU(boardIni.UnplungeDelay);
                            headPos.pen = CMCPenPosition.Up;
                        }
                    }
                    else
                    {
                        // cutDist grows by the rounded distance from the last emitted point.
                        cutDist += MathUtil.Hypot(headPos.x - posX, headPos.y - posY).ToInt();

                        // After an out-of-bounds stretch the head moves to the sample, starts a
                        // new contour, and plunges in the normal-plunge block below.
                        if (headPos.pen == CMCPenPosition.Up && !movingPlunge)
                        {
                            headPos.r = rot.ToInt();
                            headPos.x = posX.ToInt();
                            headPos.y = posY.ToInt();

                            mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                            if (tool.IsDeboss())
                                writer.VS(boardIni.NormalArcSpeed);
                            else if (configs.matThickness[layer] >= (boardIni.EightPlyDepth * boardIni.DepthInc))
                                writer.VS(boardIni.EightPlyArcSpeed);
                            else
                                writer.VS(boardIni.NormalArcSpeed);
                            writer.BEG();
                        }
                        else if (headPos.pen == CMCPenPosition.Down)
                        {
                            headPos.x = posX.ToInt();
                            headPos.y = posY.ToInt();
                            headPos.r = rot.ToInt();
                            // The depth follows the plunge factor. Here the full depth is ZOffset
                            // and the start of the plunge is ZOffset - MoveHeight.
                            headPos.z = (boardIni.ZOffset - boardIni.MoveHeight * (1 - plungeFactor)).ToInt();

                            // get the desired speed at the halfway point of this segment. number of 40's = resolution desired
                            var iterLo = Math.Floor(t * 40.0).ToInt();
                            // The speed is interpolated from SpeedPoints at 40 intervals in t,
                            // which requires indexes 0 to 40. At t = 0.5125, t·40 = 20.5, so the
                            // speed is 0.5·SpeedPoints[21] + 0.5·SpeedPoints[20]. At an exact
                            // multiple only one entry is read.
                            var iterHi = Math.Ceiling(t * 40.0).ToInt();

                            if (iterLo < 0)   iterLo = 0;
                            if (iterHi < 0)   iterHi = 0;
                            if (iterLo > 40)  iterLo = 40;
                            if (iterHi > 40)  iterHi = 40;

                            if (iterLo == iterHi) prevSpeed = spline.SpeedPoints[iterLo];
                            else prevSpeed = (t * 40.0 - Math.Floor(t * 40.0)) * spline.SpeedPoints[iterHi]
                                             + (Math.Ceiling(t * 40.0) - t * 40.0) * spline.SpeedPoints[iterLo];

                            mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, Math.Max(prevSpeed, speed).ToInt(),
                                    speed.ToInt(), prevSpeed.ToInt(), false);
                            // The interpolated speed becomes the start speed of the next emitted
                            // move.
                            speed = prevSpeed;
                        }

                        if (movingPlunge)
                        {
                            if (cutDist >= boardIni.PlungeDist && headPos.pen == CMCPenPosition.Up)
                            {
                                dx = spline.DXofT(t);
                                dy = spline.DYofT(t);
                                rdx = spline.DDXofT(t);
                                rdy = spline.DDYofT(t);
                                // plungeCurvature is twice the signed curvature (x'y'' - y'x'') /
                                // |v|³. For x' = 1, y' = 0, x'' = 0, y'' = 1 it is 2.
                                plungeCurvature = 2 * (dx * rdy - dy * rdx) / Math.Pow(dx * dx + dy * dy, 1.5);

                                if (headPos.foot == CMCPenPosition.Up)
                                {
                                    mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                                    if (tool.IsPen())
                                        headPos.pen = CMCPenPosition.Down;
                                    writer.FD();
                                    headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
                                    headPos.foot = CMCPenPosition.Down;
                                }

                                //Arcslide
                                mpPD(0);
                                headPos.pen = CMCPenPosition.Down;
                            }
                            else if (cutDist >= (boardIni.PlungeDist + boardIni.TanOvercut) / 2.0)
                            {
                                // Past the midpoint distance the moving plunge ends and the pen is
                                // treated as down.
                                movingPlunge = false;
                                headPos.pen = CMCPenPosition.Down;
                            }
                        }

                        // A pen still up outside a moving plunge gets a normal plunge with
                        // PlungeDelay, after a foot-down if needed.
                        if (headPos.pen == CMCPenPosition.Up && !movingPlunge) //Normal or not-tan plunge
                        {
                            if (headPos.foot == CMCPenPosition.Up)
                            {
                                mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                                if (tool.IsPen())
                                    headPos.pen = CMCPenPosition.Down;
                                writer.FD();
                                headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
                                headPos.foot = CMCPenPosition.Down;
                            }

                            mpPD(boardIni.PlungeDelay);
                            if (headPos.pen == CMCPenPosition.Up)
                                headPos.pen = CMCPenPosition.Down;
                        }
                    }
                }
            }

            // The end tangent is read at EndT, and the final position and rotation below are
            // computed from it.
            dx = spline.DXofT(spline.EndT);
            dy = spline.DYofT(spline.EndT);
            rdx = spline.DDXofT(t);
            rdy = spline.DDYofT(t);

            //Unplunge and rotate
            if (!spline.EndTan)
            {
                t = Math.Atan2(-dx, dy);
                sinStartAngle = Math.Sin(t);
                cosStartAngle = Math.Cos(t);
                var dysin = Math.Sin(spline.EndAngle);
                var dycos = Math.Cos(spline.EndAngle);
                // ep is the end pushed forward by Overcut along EndAngle. For a tangent end ep
                // stays at (0, 0), and that is what the second OCBU record reports.
                ep.X = (spline.XofT(spline.EndT) + spline.Overcut * dycos).ToFloat();
                ep.Y = (spline.YofT(spline.EndT) + spline.Overcut * dysin).ToFloat();

                // The end rotation is the tangent at EndT in steps, wrapped the same way as the
                // start.
                rdx = Math.Atan2(dy, dx);
                rot = boardIni.StepsPerRev * rdx / (2.0d * Math.PI) + boardIni.RotateOrigin;

                // normalize rotaional position to above current head rotation. Avoids excessive cabling accumulation.
                if (2 * (rot - headPos.r) > stepsPerRev)
                {
                    headPos.r += stepsPerRev;
                    writer.PSR(headPos.r);
                }
                else if (2 * (headPos.r - rot) > stepsPerRev)
                {
                    headPos.r -= stepsPerRev;
                    writer.PSR(headPos.r);
                }

                // The nudge and unplunge at the end use the same ramps and signs as the samples. A
                // completed unplunge ends the contour and returns.
                if (movingPlunge)
                {
                    if (boardIni.TanOvercut <= boardIni.PlungeDist)
                        nudgeFactor = 0;
                    else if (cutDist < boardIni.PlungeDist)
                        nudgeFactor = 1;
                    else if (cutDist > (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                        nudgeFactor = 0;
                    else
                    {
                        nudgeFactor = (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - cutDist;
                        nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                    }

                    if (configs.cutFromFront[layer] || tool.FrontCutsRequired())
                        nudgeFactor = -nudgeFactor;

                    if (tool.IsBevel(BevelToolType.ClassicLeft) || tool.IsBevel(BevelToolType.TriDensityLeft) ||
                        tool.IsBevel(BevelToolType.TrianglesLeft) || tool.IsBevel(BevelToolType.MetricTrianglesLeft))
                        nudgeFactor = -nudgeFactor;

                    ep.X += (nudgeFactor * nudge * cosStartAngle).ToFloat();
                    ep.Y += (nudgeFactor * nudge * sinStartAngle).ToFloat();
                    rot += nudgeFactor * boardIni.NudgeRot;
                }
                else if (spline.NudgeUnplunge)
                {
                    if (cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                        nudgeFactor = 0;
                    else
                    {
                        if (cutDist >= boardIni.TanOvercut)
                        {
                            writer.END();
                            mpPU(boardIni.UnplungeDelay);
                            headPos.pen = CMCPenPosition.Up;
                            return iterations;
                        }

                        nudgeFactor = cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0;
                        nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                    }

                    if (configs.cutFromFront[layer] || tool.FrontCutsRequired())
                        nudgeFactor = -nudgeFactor;

                    if (tool.IsBevel(BevelToolType.ClassicLeft) || tool.IsBevel(BevelToolType.TriDensityLeft) ||
                        tool.IsBevel(BevelToolType.TrianglesLeft) || tool.IsBevel(BevelToolType.MetricTrianglesLeft))
                        nudgeFactor = -nudgeFactor;

                    ep.X += (nudgeFactor * boardIni.UnplungeNudge * cosStartAngle).ToFloat();
                    ep.Y += (nudgeFactor * boardIni.UnplungeNudge * sinStartAngle).ToFloat();
                    rot -= nudgeFactor * boardIni.UnplungeRot;
                }

                // clipping
                if (ep.X > spline.RailMinX && ep.Y > spline.RailMinY &&
                    ep.X < boardIni.BoardWidth && ep.Y < boardIni.BoardHeight)
                {
                    // The final move is made only when ep lies strictly inside the rail limits and
                    // the board. Otherwise the head stays at the last sample.
                    headPos.x = ep.X.ToInt();
                    headPos.y = ep.Y.ToInt();
                    headPos.r = rot.ToInt();
                    headPos.z = (boardIni.ZOffset - boardIni.MoveHeight * (1 - plungeFactor)).ToInt();

                    mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, speed.ToInt(),
                        speed.ToInt(), spline.EndSpeed.ToInt(), false);
                }
            }

            if (!spline.EndTan)
            {
                // A non-tangent end closes the contour, and each tool then retracts in its own
                // way.
                writer.END();
                if (tool.IsDeboss())
                {
                    // Deboss either lifts with its configured delay, or waits that delay and backs
                    // off by the overshoot along EndAngle.
                    if (configs.deboss[tool.DebossIndex()].plunge)
                    {
                        mpPU(configs.deboss[tool.DebossIndex()].delay);
                        headPos.pen = CMCPenPosition.Up;
                    }
                    else
                    {
                        writer.DELAY(configs.deboss[tool.DebossIndex()].delay);
                        headPos.x -= ((configs.debossMaster.overshoot +
                                       configs.deboss[tool.DebossIndex()].overshoot) *
                                      Math.Cos(spline.EndAngle)).ToInt();
                        headPos.y -= ((configs.debossMaster.overshoot +
                                       configs.deboss[tool.DebossIndex()].overshoot) *
                                      Math.Sin(spline.EndAngle)).ToInt();
                        mpPOS(headPos.x, headPos.y, headPos.r, headPos.z,
                            boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed, true);
                    }
                }
                else if (tool.IsPen())
                {
                    // Pen and vinyl wait PlungeDelay and back off by their overshoot along
                    // EndAngle. Vinyl reads vinyl[0].
                    writer.DELAY(boardIni.PlungeDelay);
                    headPos.x = (headPos.x - (configs.penMaster.overshoot + configs.pen[tool.PenIndex()].overshoot) *
                                  Math.Cos(spline.EndAngle)).ToInt();
                    headPos.y = (headPos.y - (configs.penMaster.overshoot + configs.pen[tool.PenIndex()].overshoot) *
                                  Math.Sin(spline.EndAngle)).ToInt();
                    mpPOS(headPos.x, headPos.y, headPos.r, headPos.z,
                        boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed, true);
                }
                else if (tool.IsVinyl())
                {
                    writer.DELAY(boardIni.PlungeDelay);
                    headPos.x = (headPos.x - (configs.vinylMaster.overshoot + configs.vinyl[0].overshoot) *
                                  Math.Cos(spline.EndAngle)).ToInt();
                    headPos.y = (headPos.y - (configs.vinylMaster.overshoot + configs.vinyl[0].overshoot) *
                                  Math.Sin(spline.EndAngle)).ToInt();
                    mpPOS(headPos.x, headPos.y, headPos.r, headPos.z,
                        boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed, true);
                }
                else
                {
                    // Blade: the pen is recorded Up, and the head backs off StepsPerInch *
                    // unplungeBackoff / 1000 steps inside its own BEG/END contour. It then lifts
                    // with no delay and waits UnplungeDelay.
                    headPos.pen = CMCPenPosition.Up;
                    writer.DELAY(1);// Most of the time this won't do anything, but just in case.
                    var adjustment = boardIni.StepsPerInch * unplungeBackoff / 1000d;

                    headPos.x -= (adjustment * Math.Cos(spline.EndAngle)).ToInt();
                    headPos.y -= (adjustment * Math.Sin(spline.EndAngle)).ToInt();
                    writer.BEG();
                    mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, spline.EndSpeed.ToInt(), spline.EndSpeed.ToInt(),
                        spline.EndSpeed.ToInt(), true);
                    writer.END();
                    mpPU(0);
                    writer.DELAY(boardIni.UnplungeDelay);
                }
            }

            // The OCBU records report the designed start and end next to sp and ep, rounded to
            // whole steps.
            writer.WriteCommand("OCBU,0," + tool.PathStartToken + "," + (spline.ExteriorBU ? "1" : "0") + "," +
                                spline.Start.X.ToString("0") + "," + spline.Start.Y.ToString("0") + "," +
                                sp.X.ToString("0") + "," + sp.Y.ToString("0"));
            writer.WriteCommand("OCBU,1," + tool.PathStartToken + "," + (spline.ExteriorOC ? "1" : "0") + "," +
                                spline.End.X.ToString("0") + "," + spline.End.Y.ToString("0") + "," +
                                ep.X.ToString("0") + "," + ep.Y.ToString("0"));
            // Returns the corner count from the start, whether or not any point was emitted.
            return iterations;
        }
        #endregion

        #region MP Command Helpers

        /// <summary>
        /// The mp helpers forward to the writer. The z arguments of mpRO, mpPOS and mpUPOS are
        /// ignored.
        /// </summary>
        private void mpPU(int val)
        {
            writer.PU(val);
        }

        private void mpPD(int val)
        {
            writer.PD(val);
        }

        /// <summary>
        /// Generates the Rail Offset (RO) command
        /// </summary>
        /// <param name="x">X position</param>
        /// <param name="y">Y position</param>
        /// <param name="r">R position</param>
        /// <param name="z">not used</param>
        private void mpRO(int x, int y, int r, int z)
        {
            writer.RO(x, y, r);
        }

        /// <summary>
        /// Generates a cutting move to the given position.
        /// </summary>
        /// <param name="x">X value to move to</param>
        /// <param name="y">Y value to move to</param>
        /// <param name="r">R value to move to (theta)</param>
        /// <param name="z">not used</param>
        /// <param name="cutSpeed">Cutting speed for the line</param>
        /// <param name="startSpeed">Speed at beginning of move</param>
        /// <param name="endSpeed">Speed at end of move</param>
        /// <param name="fullAccel">Full accel?</param>
        private void mpPOS(int x, int y, int r, int z, int cutSpeed, int startSpeed, int endSpeed, bool fullAccel)
        {
            // fullAccel is passed through unchanged. ConvertLine uses true, and ConvertSpline uses
            // false for its sampled moves.
            writer.POS(x, y, r, cutSpeed, startSpeed, endSpeed, fullAccel);
        }

        private void mpUPOS(int x, int y, int r, int z)
        {
            writer.UPOS(x, y, r);
        }

        #endregion

        #region User Commands
        /// <summary>
        /// Given the file name, parses the WMP file into commands into an array of strings.
        /// Specifially used to test conversion and verify operation of the controller
        /// </summary>
        /// <param name="fileName">WMP Filename</param>
        public string[] LoadWMPFile(string fileName)
        {
            // The whole file is read into memory. Errors opening or reading it, such as a missing
            // file, propagate to the caller.
            var wmpData = string.Empty;
            using (var reader = new StreamReader(fileName))
            {
                wmpData = reader.ReadToEnd();
            }

            // The split is on each of CR and LF separately and empty entries are dropped, so blank
            // lines disappear and each CRLF yields one entry per line. "A\r\n\r\nB" gives ["A",
            // "B"].
            return wmpData.Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
        }

        #endregion
    }
}
