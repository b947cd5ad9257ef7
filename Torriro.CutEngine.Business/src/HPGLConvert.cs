/*
 * Turns one layer's circuits (paths of line and spline entities, each carrying a tool) into
 * controller command strings and counts what it cut. Convert first reshapes the circuits: it sets
 * direction, turns arcs into splines, and applies tangent, head and origin adjustments. It then
 * shifts the origin and rail limits held in the shared configs and runs the tool-group passes in a
 * fixed order: vinyl, pen, deboss, V-groove, hinge, crease, and then either front or back cuts.
 * After the passes it undoes those shifts. Each pass writes a head preamble, unparks a tool, feeds
 * every matching circuit's entities to ConvertLine or ConvertSpline, and parks again. The head
 * state object and the fields cutDist, movingPlunge, nudge and nudgeFactor carry position, pen and
 * foot state, and the tangent plunge and unplunge taper from one entity to the next, so entities
 * must be converted in path order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Torriro.Common;
using System.Windows.Forms;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;


/// <summary> Convert HPGL for CutMaster. </summary>

namespace Torriro.CutEngine.Business
{
    /// <summary>
    /// The passes talk to each other only through inherited fields (writer, configs, boardIni,
    /// currentTool, the speed and acceleration fields, cutDist, movingPlunge, nudge) and through
    /// the head state and offsets handed from pass to pass. Each pass must therefore leave those in
    /// the state the next pass expects: tool offsets added back, saved board values restored, and
    /// the pen and foot up.
    /// </summary>
    public class HPGLConvert : CMCConvert
    {
        /// <summary> Constructor. </summary>

        public HPGLConvert(WizHardwareFlavor hardwareFlavor, BimType bimTarget) : base(hardwareFlavor, bimTarget)

        {
            // The writer inherited from the base is replaced by the HPGL writer, built from the
            // base's board settings and current configs; Convert later points writer.Configs at
            // the configs passed to each call, so the constructor's configs only matter until the
            // first conversion.
            base.writer = new HPGLWriter(boardIni, configs);
        }

        /// <summary> Convert circuits to commands. </summary>
        /// <param name="circuits"> Circuits. </param>
        /// <param name="configs"> Configs. </param>
        /// <param name="layer"> Layer being cut. </param>
        /// <param name="commands"> Commands. </param>
        /// <returns> Returns number of gruops. </returns>

        override public int Convert(Circuits circuits, ConvertConfig configs, int layer, List<string> commands, ZoneState zoneState)
        {
            // Every pass and both entity converters read configs and zoneState from these fields
            // rather than from parameters, so they must be assigned before any pass runs, and the
            // writer must see the same configs object.
            this.configs = configs;
            writer.Configs = configs;
            this.zoneState = zoneState;

            // One counter per pass; a pass that does not run leaves its counter at zero, and the
            // eight are summed into the return value.
            int countPenGroup = 0;
            int countDebossGroup = 0;
            int countCreaseGroup = 0;
            int countHingeGroup = 0;
            int countFrontGroup = 0;
            int countBackGroup = 0;
            int countVinylGroup= 0;
            int countVGrooveGroup = 0;

            defaults.Refresh();

            float stepsPerInch = boardIni.StepsPerInch.ToFloat<double>();

            int offsetX;
            int offsetY;

            // These full passes over all circuits run in a set order: direction first, then arcs
            // become splines, then CircuitAdjust, then the per-circuit tangent and
            // counter-clockwise checks. Each later step works on the entities the earlier one left
            // behind.
            foreach (Circuit circuit in circuits)
                circuit.SetDirection();

            foreach (Circuit circuit in circuits)
                circuit.ArcToSpline();

            CircuitAdjust(circuits, layer, zoneState);

            foreach (Circuit circuit in circuits)
            {
                // TanCheck runs before CCWAdj on the same circuit, and both run before
                // SetOutsideTool assigns the outside tool below.
                TanCheck(circuit, layer);
                CCWAdj(circuit, layer);
            }

            // Outside tools are assigned before the optional ninety-degree optimization, which
            // reads the tools chosen here.
            SetOutsideTool(circuits);

            // only do outside optimization if 90-degree tool is available and in use
            if(CMCTool.IsToolLicensed(ToolType.Ninety) && configs.use90Outside)
            {
                // The optimizer gets the configs just stored for this call, so its settings match
                // the ones the passes will use.
                OutsideOptimization optimize = new OutsideOptimization(boardIni, this.configs, hardwareFlavor);
                optimize.OptimizeNinety(circuits, layer);
            }

            // adjust each circuit for head dimensions and rot origin

            foreach (Circuit circuit in circuits)
            {
                // Closed is read before HeadAdj runs, so OCBUAdj receives the value from before
                // HeadAdj changed the circuit.
                bool circuitClosed = circuit.Closed;
                HeadAdj(circuit, layer);
                OCBUAdj(circuit, layer, circuitClosed);
            }

            // When cutting outside, the origin moves by RailMin on both axes for the whole
            // conversion; the matching subtraction near the end of Convert must stay paired with
            // this, or configs would keep the shifted origin for the next call.
            if (zoneState.CutOutside)
            {
                configs.originX += boardIni.RailMin;
                configs.originY += boardIni.RailMin;
            }

            // max out mat size based on board dimensions
            configs.matWidth = Math.Min(configs.matWidth, boardIni.BoardWidth);
            // Mat width and height are capped at the board size and are not restored afterwards,
            // so configs keeps the capped values after Convert returns.
            configs.matHeight = Math.Min(configs.matHeight, boardIni.BoardHeight);

            // The rail limit is stored relative to the origin: RailMin 1000 with originX 300 gives
            // railMinX 700. ConvertLine and ConvertSpline copy these values into each entity's
            // RailMinX and RailMinY for their bounds checks.
            configs.railMinX = boardIni.RailMin;
            configs.railMinY = boardIni.RailMin;
            configs.railMinX -= configs.originX;
            configs.railMinY -= configs.originY;
            if (zoneState.CutOutside)
            {
                // Outside cuts pull the rail limit in by 0.22 inch worth of steps, for example 220
                // steps at 1000 steps per inch. The adjustment is undone after the passes, before
                // the origin is added back.
                configs.railMinY -= 0.22f * boardIni.StepsPerInch;
                configs.railMinX -= 0.22f * boardIni.StepsPerInch;
            }

            // Starting head offsets, in steps. With RailMin 2000, StepsPerInch 1000 and originX
            // 300: -(2000 - 1500) - 300 = -800. They are passed by reference, and the pen, vinyl
            // and deboss passes subtract and then re-add their tool adjustments, so each pass
            // hands the same values to the next.
            offsetX = (int)(-(boardIni.RailMin - 1.5 * boardIni.StepsPerInch) - configs.originX);
            offsetY = (int)(-(boardIni.RailMin - 1.5 * boardIni.StepsPerInch) - configs.originY);

            // The blade retract distance in ConvertLine and ConvertSpline is StepsPerInch *
            // unplungeBackoff / 1000, so it must be set before any pass runs.
            unplungeBackoff = boardIni.BevelUnplungeBackoff;

            // Clearing drops commands left in the writer by an earlier call, so the list appended
            // to the caller's commands at the end holds only this layer.
            writer.Clear();

            // The first command after Clear selects front or back cutting for this layer; the same
            // cutFromFront flag later decides whether the front pass or the back pass runs.
            if (configs.cutFromFront[layer])
                writer.WriteCommand("FC");
            else
                writer.WriteCommand("BC");

            // Vinyl, pen and deboss need both a licence and at least one matching circuit in this
            // layer. V-groove, hinge and crease below are gated only on a matching circuit being
            // present.
            if (CMCTool.IsToolLicensed(ToolType.Vinyl) && ContainsTool(circuits, ToolType.Vinyl, layer))
                countVinylGroup = ConvertVinylCircuits(circuits, layer, headState, ref offsetX, ref offsetY);

            if (CMCTool.IsToolLicensed(ToolType.Pen) && ContainsTool(circuits, ToolType.Pen, layer))
                countPenGroup = ConvertPenCircuits(circuits, layer, headState, ref offsetX, ref offsetY);

            // call ConvertDebossCircuits only if at least one deboss circuit is in this layer, and the deboss tool is licensed
            if (CMCTool.IsToolLicensed(ToolType.Deboss) && ContainsTool(circuits, ToolType.Deboss, layer))
                countDebossGroup = ConvertDebossCircuits(circuits, layer, headState, ref offsetX, ref offsetY);

            // call ConvertVGrooveCircuits only if at least one VGroove is in circuits
            if (ToolUtil.ContainsVGroove(circuits))
                countVGrooveGroup = ConvertVGrooveCircuits(circuits, layer, headState, ref offsetX, ref offsetY);

            // call ConvertHingeCircuits only if at least one Hinge is in circuits
            if (ToolUtil.ContainsHinge(circuits))
                countHingeGroup = ConvertHingeCircuits(circuits, layer, headState, ref offsetX, ref offsetY);

            // call ConvertCreaseCircuits only if at least one Crease is in circuits
            if (ToolUtil.ContainsCrease(circuits))
                countCreaseGroup = ConvertCreaseCircuits(circuits, layer, headState, ref offsetX, ref offsetY);

            // Only one of the front or back passes runs for a layer, chosen by the same flag that
            // picked FC or BC above.
            if (ContainsNormalCircuits(circuits))
            {
                if (configs.cutFromFront[layer])
                    countFrontGroup = ConvertFrontCircuits(circuits, layer, headState, ref offsetX, ref offsetY);
                else
                    countBackGroup = ConvertBackCircuits(circuits, layer, headState, ref offsetX, ref offsetY);
            }
            // The shifts are undone in reverse order: first the 0.22 inch, then the origin is
            // added back, then the RailMin origin shift is removed. Because railMin was rebuilt
            // from RailMin at the start of the call, it ends equal to RailMin on both axes
            // whatever the origin was.
            if (zoneState.CutOutside)
            {
                configs.railMinX += 0.22f * boardIni.StepsPerInch;
                configs.railMinY += 0.22f * boardIni.StepsPerInch;
            }
            configs.railMinX += configs.originX;
            configs.railMinY += configs.originY;

            if (zoneState.CutOutside)
            {
                configs.originX -= boardIni.RailMin;
                configs.originY -= boardIni.RailMin;
            }

            // Clears the left zone's refresh flag on the shared controller state after every
            // conversion, whichever zone was converted.
            ControllerGlobals.CMC.LeftZone.State.NeedsConvertRefresh = false;
            // The writer's commands are appended, not substituted, so the caller's list can
            // collect several layers in turn.
            commands.AddRange(writer.GetCommands());
            // The total is the sum of every pass's return value, which counts lines and spline
            // corners reported by the converters; passes that were skipped contribute zero.
            int countGroup = countPenGroup + countDebossGroup + countVGrooveGroup + countHingeGroup + countFrontGroup + countBackGroup + countCreaseGroup + countVinylGroup;
            return countGroup;
        }

        /// <summary> Convert one or more vinyl circuits. </summary>
        /// <param name="circuits"> Circuits. </param>
        /// <param name="layer"> Layer. </param>
        /// <param name="headPos"> Head position. </param>
        /// <param name="offsetX"> X offset. </param>
        /// <param name="offsetY"> Y offset. </param>

        protected override int ConvertVinylCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            // During this pass the usable mat height is capped at BoardHeight less PenWarnHeight,
            // which limits the bounds ConvertLine and ConvertSpline test against. For example,
            // board 40000, warn 2000 and mat 39000 give 38000. The original value is put back at
            // the end.
            double savedMatHeight = configs.matHeight;
            configs.matHeight = Math.Min( savedMatHeight, boardIni.BoardHeight - boardIni.PenWarnHeight );

            // Plunge delay, speeds, DisRotate and ArcMinStep are changed per vinyl index and
            // restored after the loop. ArcMinStep takes the deboss value, which sets how far
            // rotation must change before ConvertSpline writes another sample point.
            int savedPlungeDelay = boardIni.PlungeDelay;
            int savedLineSpeed = lineSpeed;
            int savedArcSpeed = arcSpeed;
            bool savedDisRotate = boardIni.DisRotate;
            int savedArcMinStep = boardIni.ArcMinStep;
            boardIni.ArcMinStep = boardIni.DebossArcMinStep;

            // Wiggle stays off for the whole pass and is switched back on at the end; it is set to
            // true, not to the value it had on entry.
            writer.DoWiggle = false;
            int countLine = 0;

            // Indices run from 1 to 9 for the VN command, while ToolUtil.VinylIndex is zero-based,
            // hence the vinylIndex - 1 comparisons.
            for (int vinylIndex = 1; vinylIndex <= 9; vinylIndex++)
            {
                // determine if we have circuit with this vinyl index
                bool foundVinylCircuit = false;
                // This pre-scan skips indices with no circuit, so no tool-change commands are
                // written for tools the layer does not use.
                foreach (Circuit circuit in circuits)
                {
                    if (ToolUtil.IsVinyl(circuit.Tool) &&
                        ToolUtil.VinylIndex(circuit.Tool) == vinylIndex - 1)
                    {
                        foundVinylCircuit = true;
                        break;
                    }
                }

                // A circuit counts here even when its length is zero, but the cutting loop below
                // skips zero-length circuits. An index holding only empty circuits still loads and
                // parks its tool.
                if (!foundVinylCircuit)
                    continue;

                writer.UNCLAMP(); // unclamp head so we can put a vinyl tool in it, otherwise haas/kedge head hits the tank wall
                writer.WriteCommand("VH " + circuits.GetPenHeight().ToString()); //throw a command out there for MARS 
                writer.WriteCommand("PU");  // Make sure pen is up before we load and unload the tool
                // VN takes the one-based number, so circuits with VinylIndex 0 are cut after VN 1.
                writer.WriteCommand("VN " + (vinylIndex).ToString());
                currentTool = ToolType.Vinyl;
                writer.CLAMP();


                // Delay and offsets are read from the first vinyl settings entry for every index.
                PenDebossSet toolVinyl = configs.vinyl[0];
                boardIni.PlungeDelay = toolVinyl.delay;
                // These speeds hold only until GetToolSpeeds below overwrites lineSpeed and
                // arcSpeed for the Vinyl tool type.
                lineSpeed = boardIni.VinylSpeed;
                arcSpeed = boardIni.VinylSpeed;

                // null out offset for pen position and include depth so that later on it will look like we are correct

                offsetX = offsetX - (int)toolVinyl.xAdj;
                // The offsets lose the tool's adjustments while this index cuts. Y also gets back
                // a depth term: with yAdj 50, DepthInc 0.01, depth 4 and StepsPerInch 1000, 50 -
                // 40 = 10 is subtracted. The same cast expressions are added back after parking,
                // so offsets return exactly to their entry values.
                offsetY = offsetY - (int)(toolVinyl.yAdj - boardIni.DepthInc * toolVinyl.depth * boardIni.StepsPerInch);

                // This is the same head preamble every pass writes: curve thresholds, maximum
                // rotation rate, origin from configs, X, Y and R counters set to zero, clamp, foot
                // up, base, move and acceleration speeds, and the plunge delay just taken from the
                // tool settings.
                writer.WriteCommand("SCT " + boardIni.HighCurveThresh.ToString() + ", " + boardIni.LowCurveThresh.ToString());
                writer.WriteCommand("SETRMAXRATE " + boardIni.MaxRotRate.ToString());

                writer.OR((int)configs.originX, (int)configs.originY);
                writer.PSX(0);
                writer.PSY(0);
                writer.PSR(0);
                writer.CLAMP();
                writer.FU();
                writer.PD(0);
                writer.BS(boardIni.BaseSpeed);
                writer.VS(boardIni.MoveSpeed);
                writer.AS(boardIni.AccelSpeed);
                writer.SET13(boardIni.PlungeDelay);

                // move the head into position
                HPGLUnparkTool(layer, offsetX, offsetY, headPos);

                // Speeds and accelerations for the Vinyl type at this layer's thickness are loaded
                // into the fields ConvertLine and ConvertSpline read when they plunge and cut.
                GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, out arcAccel, out arcAccelMax, configs.matThickness[layer]);

                // DisRotate is forced on for cutting and reset to its saved value before parking,
                // then again after the loop.
                boardIni.DisRotate = true;

                // The pen is recorded as down, so ConvertLine's plain-start branch, which lifts
                // only blade tools, writes no lift. cutDist is not reset on the first entity,
                // since that happens only when the pen is up.
                headPos.foot = CMCPenPosition.Up;
                headPos.pen = CMCPenPosition.Down;

                foreach (Circuit circuit in circuits)
                {
                    // Only non-empty circuits of this vinyl index are cut, each in turn, with one
                    // progress notification per circuit.
                    if ((circuit.GetLength() != 0) &&
                                ToolUtil.IsVinyl(circuit.Tool) &&
                                ToolUtil.VinylIndex(circuit.Tool) == vinylIndex - 1)
                    {
                        OnConvertProgress();

                        // Entities are dispatched by type; only lines and splines are handled, and
                        // their return values (corner counts) add to countLine.
                        for (int i = 0; i < circuit.Entities.Count; i++)
                        {
                            if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
                                countLine += ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, headPos);
                            else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
                                countLine += ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, headPos);
                        }

                        // Despite its name this holds the first entity; its StartTan flag marks a
                        // closed round shape that starts on a tangent.
                        CircuitEntity lastEntity = circuit.Entities[0];
                        if (lastEntity.StartTan) // circle cut case, continue beyond original end position to nudge large round shapes
                        {
                            // cutDist is reset so the overcut distance counts only the appended
                            // pass. ConvertLine and ConvertSpline add to it, which ends the loop,
                            // as does a lifted pen.
                            cutDist = 0;
                            // Entities are revisited from index 0. Each pass appends a copy of the
                            // visited entity with corner counting off and unplunge nudging on, and
                            // converts the visited entity. Count grows by one per pass just as i
                            // does, so the modulo does not wrap; after the original entities, i
                            // moves on to the appended copies. The converters' return values are
                            // not counted here.
                            int i = 0;
                            // The pen is forced down so that the loop condition holds on entry; a
                            // converter that lifts the pen ends the overcut.
                            headPos.pen = CMCPenPosition.Down;
                            while (cutDist < boardIni.DebossTanOvercut && headPos.pen == CMCPenPosition.Down)
                            {
                                lastEntity = circuit.Entities[i];
                                circuit.Entities.Add((CircuitEntity)Activator.CreateInstance(lastEntity.GetType(), lastEntity));
                                circuit.LastEntity.CountCorners = false;
                                circuit.LastEntity.NudgeUnplunge = true;  // force nudge at end of arc

                                if (lastEntity.EntityType == CircuitEntityType.Line)
                                    ConvertLine((Line)lastEntity, circuit.Tool, layer, headPos);
                                else if (lastEntity.EntityType == CircuitEntityType.Spline)
                                    ConvertSpline((Spline)lastEntity, circuit.Tool, layer, headPos);

                                i = (i + 1) % circuit.Entities.Count;
                            }
                        }
                        // The foot is lifted between circuits when a converter left it down, so
                        // the head is up for the next circuit's move.
                        if (headPos.foot == CMCPenPosition.Down)
                        {
                            writer.FU();
                            headPos.foot = CMCPenPosition.Up;
                        }
                    }
                }

                // DisRotate goes back to its saved value before parking, so the park moves run
                // with the board's usual setting.
                boardIni.DisRotate = savedDisRotate;

                // The tool is parked while the offsets still hold the tool adjustment. Only then
                // are the adjustments added back and the head state set to the home-relative rail
                // position. For example, RailMin 2000, offsetX -800 and xHome 100 give x 1100.
                HPGLParkTool(layer, offsetX, offsetY, headPos);
                offsetX = offsetX + (int)toolVinyl.xAdj;
                offsetY = offsetY + (int)(toolVinyl.yAdj - boardIni.DepthInc * toolVinyl.depth * boardIni.StepsPerInch);

                headPos.x = (int)(boardIni.RailMin + offsetX - configs.xHome);
                headPos.y = (int)(boardIni.RailMin + offsetY - configs.yHome);
            }

            // After the last index the head is unclamped, the pen is raised and RSF is written.
            // RSF closes every pass in this class.
            writer.UNCLAMP(); // Be sure head is unclamped so tool won't be clamped when we go to next group
            writer.PU(0); // be sure pen is up when whatever we do next starts
            writer.WriteCommand("RSF");

            // All values saved at entry are restored, so the next pass starts from the board's own
            // plunge delay, speeds and arc step.
            boardIni.ArcMinStep = savedArcMinStep;

            boardIni.PlungeDelay = savedPlungeDelay;
            lineSpeed = savedLineSpeed;
            arcSpeed = savedArcSpeed;
            boardIni.DisRotate = savedDisRotate;
            writer.DoWiggle = true;

            configs.matHeight = savedMatHeight;

            // Only corners and lines returned from the main entity loops are counted; the overcut
            // repeats add nothing.
            return countLine;
        }

        /// <summary> Convert one or more pen circuits. </summary>
        /// <param name="circuits"> Circuits. </param>
        /// <param name="layer"> Layer. </param>
        /// <param name="headPos"> Head position. </param>
        /// <param name="offsetX"> X offset. </param>
        /// <param name="offsetY"> Y offset. </param>

        protected override int ConvertPenCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            // This follows the vinyl pass with these differences: no unclamp or VH command,
            // per-index settings from configs.pen, and an overcut loop that keys on the foot
            // rather than the pen.
            int countLine = 0;
            double savedMatHeight = configs.matHeight;
            // The mat height cap matches the vinyl pass: BoardHeight minus PenWarnHeight while
            // pens draw, restored on exit.
            configs.matHeight = Math.Min( savedMatHeight, boardIni.BoardHeight - boardIni.PenWarnHeight );

            int savedPlungeDelay = boardIni.PlungeDelay;
            int savedLineSpeed = lineSpeed;
            int savedArcSpeed = arcSpeed;
            bool savedDisRotate = boardIni.DisRotate;
            int savedArcMinStep = boardIni.ArcMinStep;
            boardIni.ArcMinStep = boardIni.DebossArcMinStep;

            writer.DoWiggle = false;

            // Indices 1 to 9 map to zero-based ToolUtil.PenIndex values and to
            // configs.pen[penIndex - 1].
            for (int penIndex = 1; penIndex <= 9; penIndex++)
            {
        
                // determine if we have circuit with this pen index
                bool foundPenCircuit = false;
                foreach (Circuit circuit in circuits)
                {
                    if (ToolUtil.IsPen(circuit.Tool) &&
                        ToolUtil.PenIndex(circuit.Tool) == penIndex - 1)
                    {
                        foundPenCircuit = true;
                        break;
                    }
                }

                if (!foundPenCircuit)
                    continue;


                // PH carries the circuits' pen height, and PN selects the pen by its one-based
                // number before the head preamble is written.
                writer.WriteCommand("PH " + circuits.GetPenHeight().ToString());

                writer.WriteCommand("PN " + (penIndex).ToString());

                // record head type
                currentTool = ToolType.Pen;

                // Each pen index reads its own delay, offsets and depth. The speeds set just below
                // are replaced by GetToolSpeeds once the tool is unparked.
                PenDebossSet toolPen = configs.pen[penIndex - 1];
                boardIni.PlungeDelay = toolPen.delay;
                lineSpeed = boardIni.PenSpeed;
                arcSpeed = boardIni.PenSpeed;

                // null out offset for pen position so that later on it will look like we are correct

                offsetX = offsetX - (int)toolPen.xAdj;
                // Same offset rule as vinyl: X loses xAdj and Y loses yAdj less the depth term;
                // both are restored with identical expressions after parking.
                offsetY = offsetY - (int)(toolPen.yAdj - boardIni.DepthInc * toolPen.depth * boardIni.StepsPerInch);


                // Make sure haas is set to zero
                writer.WriteCommand("SCT " + boardIni.HighCurveThresh.ToString() + ", " + boardIni.LowCurveThresh.ToString());
                writer.WriteCommand("SETRMAXRATE " + boardIni.MaxRotRate.ToString());

                writer.OR( (int)configs.originX, (int)configs.originY );
                writer.PSX(0);
                writer.PSY(0);
                writer.PSR(0);
                writer.CLAMP();
                writer.FU();
                writer.PD(0);
                writer.BS(boardIni.BaseSpeed);
                writer.VS(boardIni.MoveSpeed);
                writer.AS(boardIni.AccelSpeed);
                writer.SET13(boardIni.PlungeDelay);

                // move the head into position
                HPGLUnparkTool(layer, offsetX, offsetY, headPos);

                // Pen speeds come from the Pen tool type at this layer's thickness and are read by
                // the converters for every pen circuit of this index.
                GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, out arcAccel, out arcAccelMax, configs.matThickness[layer]);

                // DisRotate is on only while circuits of this index are cut and returns to its
                // saved value before parking.
                boardIni.DisRotate = true;

                headPos.foot = CMCPenPosition.Up;
                // The pen is marked down and the foot up; ConvertLine's plain-start branch
                // therefore writes no lift for the pen, and the foot is put down on the first
                // plunge.
                headPos.pen = CMCPenPosition.Down;

                foreach (Circuit circuit in circuits)
                {
                    if ((circuit.GetLength() != 0) &&
                                ToolUtil.IsPen(circuit.Tool) &&
                                ToolUtil.PenIndex(circuit.Tool) == penIndex - 1)
                    {
                        OnConvertProgress();

                        for (int i = 0; i < circuit.Entities.Count; i++)
                        {
                            if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
                                countLine += ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, headPos);
                            else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
                                countLine += ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, headPos);
                        }

                        CircuitEntity lastEntity = circuit.Entities[0];
                        if (lastEntity.StartTan) // circle cut case, continue beyond original end position to nudge large round shapes
                        {
                            cutDist = 0;
                            int i = 0;
                            // The overcut continues only while the foot is down. Converters lower
                            // the foot when they plunge, so a circuit that never lowered it gets
                            // no overcut.
                            while (cutDist < boardIni.DebossTanOvercut && headPos.foot == CMCPenPosition.Down)
                            {
                                lastEntity = circuit.Entities[i];
                                circuit.Entities.Add((CircuitEntity)Activator.CreateInstance(lastEntity.GetType(), lastEntity));
                                circuit.LastEntity.CountCorners = false;
                                circuit.LastEntity.NudgeUnplunge = true;  // force nudge at end of arc

                                if (lastEntity.EntityType == CircuitEntityType.Line)
                                    ConvertLine((Line)lastEntity, circuit.Tool, layer, headPos);
                                else if (lastEntity.EntityType == CircuitEntityType.Spline)
                                    ConvertSpline((Spline)lastEntity, circuit.Tool, layer, headPos);

                                i = (i + 1) % circuit.Entities.Count;
                            }
                        }
                        // The foot is raised after each circuit so the next circuit's positioning
                        // move happens with the foot up.
                        if (headPos.foot == CMCPenPosition.Down)
                        {
                            writer.FU();
                            headPos.foot = CMCPenPosition.Up;
                        }
                    }
                }

                // DisRotate is restored before parking, as in the vinyl pass.
                boardIni.DisRotate = savedDisRotate;

                HPGLParkTool(layer, offsetX, offsetY, headPos);
                // Parking happens before the adjustments are added back, then the head state is
                // reset to the home-relative rail position for the next pen.
                offsetX = offsetX + (int)toolPen.xAdj;
                offsetY = offsetY + (int)(toolPen.yAdj - boardIni.DepthInc * toolPen.depth * boardIni.StepsPerInch);

                headPos.x = (int)(boardIni.RailMin + offsetX - configs.xHome);
                headPos.y = (int)(boardIni.RailMin + offsetY - configs.yHome);
            }

            // Unlike the vinyl pass, no unclamp or pen-up is written before RSF.
            writer.WriteCommand("RSF");

            boardIni.ArcMinStep = savedArcMinStep;

            boardIni.PlungeDelay = savedPlungeDelay;
            lineSpeed = savedLineSpeed;
            arcSpeed = savedArcSpeed;
            boardIni.DisRotate = savedDisRotate;
            writer.DoWiggle = true;

            configs.matHeight = savedMatHeight;

            return countLine;
        }

        /// <summary> Convert one or more crease circuits. </summary>

        protected override int ConvertCreaseCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            int savedPlungeDelay = boardIni.PlungeDelay;
            int savedLineSpeed = lineSpeed;
            int savedArcSpeed = arcSpeed;
            int savedMinArcStep = boardIni.ArcMinStep;
            boardIni.ArcMinStep = boardIni.DebossArcMinStep;

            writer.DoWiggle = false;

            int countLine = 0;

            // Two crease tools, numbered 1 and 2 for the CR command and 0 and 1 for
            // ToolUtil.CreaseIndex.
            for (int creaseIndex = 1; creaseIndex <= 2; creaseIndex++)
            {
                // determine if we have circuit with this tool index
                bool foundCreaseCircuit = false;
                foreach (Circuit circuit in circuits)
                {
                    if (ToolUtil.IsCrease(circuit.Tool) &&
                        ToolUtil.CreaseIndex(circuit.Tool) == creaseIndex - 1)
                    {
                        foundCreaseCircuit = true;
                        break;
                    }
                }

                if (!foundCreaseCircuit)
                    continue;

                // CR takes the one-based number. The head type then recorded is Pen, so unparking
                // and parking below take the pen branch, not the Crease branch.
                writer.WriteCommand("CR " + (creaseIndex).ToString());

                // record head type
                currentTool = ToolType.Pen;

                // From the crease settings only the rotation is used in this pass; offsets, delay,
                // DisRotate and mat height are not changed.
                CreaseSet toolCrease = configs.crease[creaseIndex - 1];
                // These are replaced by GetToolSpeeds below, which is given the recorded Pen type.
                lineSpeed = boardIni.CreaseSpeed;
                arcSpeed = boardIni.CreaseSpeed;

                // Make sure haas is set to zero
                writer.WriteCommand("SCT " + boardIni.HighCurveThresh.ToString() + ", " + boardIni.LowCurveThresh.ToString());
                writer.WriteCommand("SETRMAXRATE " + boardIni.MaxRotRate.ToString());

                writer.OR((int)configs.originX, (int)configs.originY);
                writer.PSX(0);
                writer.PSY(0);
                writer.PSR(0);
                writer.CLAMP();
                writer.FU();
                writer.PD(0);
                writer.BS(boardIni.BaseSpeed);
                writer.VS(boardIni.MoveSpeed);
                writer.AS(boardIni.AccelSpeed);
                writer.SET13(boardIni.PlungeDelay);

                // move the head into position
                HPGLUnparkTool(layer, offsetX, offsetY, headPos);

                // A non-zero crease rotation renumbers the rotation counter to r - rotation and
                // then moves to r, turning the head by that many steps. For example, r 0 and
                // rotation 100 give PSR(-100) and then a move to 0, which is +100 steps. The same
                // shape is used after cutting with the sign reversed to turn it back.
                int rotation = (int)toolCrease.rotation; //Program retraction
                if (rotation != 0)
                {
                    writer.PSR(headPos.r - rotation);
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                }

                // Speeds are fetched after the rotation retraction and before any circuit, using
                // this layer's thickness.
                GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, out arcAccel, out arcAccelMax, configs.matThickness[layer]);

                headPos.foot = CMCPenPosition.Up;
                // The pen is marked down and the foot up, matching the pen pass, so the first
                // plunge lowers the foot.
                headPos.pen = CMCPenPosition.Down;

                foreach (Circuit circuit in circuits)
                {
                    // Only non-empty crease circuits of the current index are cut, in the
                    // circuits' order.
                    if ((circuit.GetLength() != 0) &&
                                ToolUtil.IsCrease(circuit.Tool) &&
                                ToolUtil.CreaseIndex(circuit.Tool) == creaseIndex - 1)
                    {
                        OnConvertProgress();

                        for (int i = 0; i < circuit.Entities.Count; i++)
                        {
                            if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
                                countLine += ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, headPos);
                            else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
                                countLine += ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, headPos);
                        }

                        CircuitEntity lastEntity = circuit.Entities[0];

                        if (lastEntity.StartTan) // circle cut case, continue beyond original end position to nudge large round shapes
                        {
                            cutDist = 0;
                            int i = 0;
                            // This overcut keys on the foot, like the pen pass, and uses
                            // DebossTanOvercut as its length.
                            while (cutDist < boardIni.DebossTanOvercut && headPos.foot == CMCPenPosition.Down)
                            {
                                lastEntity = circuit.Entities[i];
                                circuit.Entities.Add((CircuitEntity)Activator.CreateInstance(lastEntity.GetType(), lastEntity));
                                circuit.LastEntity.CountCorners = false;
                                circuit.LastEntity.NudgeUnplunge = true;  // force nudge at end of arc

                                if (lastEntity.EntityType == CircuitEntityType.Line)
                                    ConvertLine((Line)lastEntity, circuit.Tool, layer, headPos);
                                else if (lastEntity.EntityType == CircuitEntityType.Spline)
                                    ConvertSpline((Spline)lastEntity, circuit.Tool, layer, headPos);

                                i = (i + 1) % circuit.Entities.Count;
                            }
                        }
                        if (headPos.foot == CMCPenPosition.Down)
                        {
                            writer.FU();
                            headPos.foot = CMCPenPosition.Up;
                        }

                    }
                }
                // The opposite renumbering, r + rotation followed by a move to r, turns the head
                // back by the same number of steps before parking.
                if (rotation != 0)
                {
                    writer.PSR(headPos.r + rotation);
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                }
                // The crease pass does not change the offsets, so parking and the head reset use
                // them unchanged.
                HPGLParkTool(layer, offsetX, offsetY, headPos);
                headPos.x = (int)(boardIni.RailMin + offsetX - configs.xHome);
                headPos.y = (int)(boardIni.RailMin + offsetY - configs.yHome);

            }

            // Plunge delay and the speeds were saved and are restored here, although this pass
            // only changes the speeds and ArcMinStep.
            writer.WriteCommand("RSF");

            boardIni.ArcMinStep = savedMinArcStep;

            boardIni.PlungeDelay = savedPlungeDelay;
            lineSpeed = savedLineSpeed;
            arcSpeed = savedArcSpeed;

            // Wiggle is set back on whatever its state on entry, matching the pen and vinyl
            // passes.
            writer.DoWiggle = true;

            return countLine;
        }

        /// <summary> Convert one or more deboss circuits. </summary>
        /// <param name="circuits"> Circuits. </param>
        /// <param name="layer"> Layer. </param>
        /// <param name="headPos"> Head position. </param>
        /// <param name="offsetX"> X offset. </param>
        /// <param name="offsetY"> Y offset. </param>

        protected override int ConvertDebossCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            // The deboss pass does not use HPGLUnparkTool. It places the head with its own
            // preset-and-move sequence, and after each index it turns the rotation back and moves
            // to home-relative coordinates inline.
            int savedPlungeDelay = boardIni.PlungeDelay;
            int savedLineSpeed = lineSpeed;
            int savedArcSpeed = arcSpeed;
            bool savedDisRotate = boardIni.DisRotate;
            int savedArcMinStep = boardIni.ArcMinStep;
            // Saved values cover all three deboss indices and are restored after the loop.
            boardIni.ArcMinStep = boardIni.DebossArcMinStep;

            int countLine = 0;

            // Three deboss tools, numbered 1 to 3 for DB and 0 to 2 for ToolUtil.DebossIndex and
            // configs.deboss.
            for (int debossIndex = 1; debossIndex <= 3; debossIndex++)
            {
                // determine if we have circuit with this tool index
                bool foundDebossCircuit = false;
                foreach (Circuit circuit in circuits)
                {
                    if (ToolUtil.IsDeboss(circuit.Tool) &&
                        ToolUtil.DebossIndex(circuit.Tool) == debossIndex - 1)
                    {
                        foundDebossCircuit = true;
                        break;
                    }
                }

                if (!foundDebossCircuit)
                    continue;

                // Settings for this index supply delay, offsets and depth; DB is written only
                // after the foot is raised.
                PenDebossSet toolDeboss = configs.deboss[debossIndex - 1];

                writer.FU();
                writer.WriteCommand("DB " + debossIndex.ToString());

                // record head type
                currentTool = ToolType.Deboss;

                // This plunge delay holds until restoration, but the preamble below loads the
                // board's saved delay with SET13, not this one.
                boardIni.PlungeDelay = toolDeboss.delay;
                lineSpeed = boardIni.DebossSpeed;
                arcSpeed = boardIni.DebossSpeed;

                // null out offset for pen position and include depth so that later on it will look like we are correct

                offsetX = offsetX - (int)(toolDeboss.xAdj + boardIni.DepthInc * toolDeboss.depth * boardIni.StepsPerInch);
                // Unlike pen and vinyl, the depth term goes on X here. With xAdj 40, DepthInc
                // 0.01, depth 3 and StepsPerInch 1000, 40 + 30 = 70 is subtracted from offsetX.
                // The same expressions are added back after the circuits are cut.
                offsetY = offsetY - (int)toolDeboss.yAdj;

                writer.WriteCommand("SCT " + boardIni.HighCurveThresh.ToString() + ", " + boardIni.LowCurveThresh.ToString());
                writer.WriteCommand("SETRMAXRATE " + boardIni.MaxRotRate.ToString());

                // The preamble lifts the pen and foot before clamping and uses MoveAccelSpeed.
                // Unlike the pen pass, the pen is explicitly raised.
                writer.OR((int)configs.originX, (int)configs.originY);
                writer.PSX(0);
                writer.PSY(0);
                writer.PSR(0);
                writer.PU(0);
                writer.FU();
                writer.CLAMP();
                writer.BS(boardIni.BaseSpeed);
                writer.VS(boardIni.MoveSpeed);
                writer.AS(boardIni.MoveAccelSpeed);
                writer.SET13(savedPlungeDelay);

                // DisRotate stays on for all circuits of this index and is restored only once,
                // after the loop.
                boardIni.DisRotate = true; // deboss mat move direction in x to account for rotation.

                // X is renumbered to its home-relative value and then moved to RailMin + offsetX,
                // so the move covers xHome steps; for example, PSX(1100) followed by UPOS(1200)
                // when xHome is 100. Y is then handled the same way.
                writer.PSX((int)(boardIni.RailMin + offsetX - configs.xHome));
                writer.UPOS((int)(boardIni.RailMin + offsetX), 0, 0);

                writer.PSY((int)(boardIni.RailMin + offsetY - configs.yHome));
                writer.UPOS((int)boardIni.RailMin + offsetX, (int)boardIni.RailMin + offsetY, 0);

                // Rotation is renumbered to RotateStart without moving, and the head state is set
                // to match the position just reached.
                writer.PSR(boardIni.RotateStart); // put head into rotate start position
                headPos.x = (int)boardIni.RailMin + offsetX;
                headPos.y = (int)boardIni.RailMin + offsetY;
                headPos.r = boardIni.RotateStart;

                // Deboss speeds are loaded once per index before any circuit is cut.
                GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, out arcAccel, out arcAccelMax, configs.matThickness[layer]);

                headPos.foot = CMCPenPosition.Up;
                // Both pen and foot are marked up, so ConvertLine's plain start writes a plunge
                // rather than assuming the tool is already down.
                headPos.pen = CMCPenPosition.Up;

                foreach (Circuit circuit in circuits)
                {
                    if ((circuit.GetLength() != 0) &&
                                ToolUtil.IsDeboss(circuit.Tool) &&
                                ToolUtil.DebossIndex(circuit.Tool) == debossIndex - 1)
                    {
                        OnConvertProgress();

                        CircuitEntity entity = circuit.Entities[0];

                        // The foot is raised only when the next circuit starts more than
                        // DebossLiftThresh from the head. For example, a head at (1000,1000) and a
                        // start at (1300,1400) are 500 apart, so the foot lifts if the threshold
                        // is 400. The state is marked up either way, so the next plunge rewrites
                        // FD.
                        if (MathUtil.Hypot(headPos.x - entity.Start.X, headPos.y - entity.Start.Y) > boardIni.DebossLiftThresh)
                            writer.FU();
                        // Because foot is marked up even when FU was not written, the next
                        // plunge's RO and FD are written regardless.
                        headPos.foot = CMCPenPosition.Up;

                        for (int i = 0; i < circuit.Entities.Count; i++)
                        {
                            if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
                                countLine += ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, headPos);
                            else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
                                countLine += ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, headPos);
                        }

                        if (entity.StartTan) // circle cut case, continue beyond original end position to nudge large round shapes
                        {
                            cutDist = 0;
                            int i = 0;
                            // The deboss overcut keys on the pen and uses DebossTanOvercut; it
                            // runs only for circuits whose first entity starts on a tangent.
                            while (cutDist < boardIni.DebossTanOvercut && headPos.pen == CMCPenPosition.Down)
                            {
                                entity = circuit.Entities[i];
                                circuit.Entities.Add((CircuitEntity)Activator.CreateInstance(entity.GetType(), entity));
                                circuit.LastEntity.CountCorners = false;
                                circuit.LastEntity.NudgeUnplunge = true;  // force nudge at end of arc

                                if (entity.EntityType == CircuitEntityType.Line)
                                    ConvertLine((Line)entity, circuit.Tool, layer, headPos);
                                else if (entity.EntityType == CircuitEntityType.Spline)
                                    ConvertSpline((Spline)entity, circuit.Tool, layer, headPos);

                                i = (i + 1) % circuit.Entities.Count;
                            }
                        }
                        // After each circuit a pen that is still down is raised with the unplunge
                        // delay, so the next circuit begins from a known pen state.
                        if (headPos.pen == CMCPenPosition.Down)
                        {
                            writer.PU(0);
                            writer.DELAY(boardIni.UnplungeDelay);
                            headPos.pen = CMCPenPosition.Up;
                        }
                    }
                }

                // Only one renumbering is written, to bring r within half a revolution of
                // RotateStart - StepsPerRev. With RotateStart 0 and StepsPerRev 4000 the window is
                // -6000 to -2000: r -7000 is renumbered to -3000, and r -1000 to -5000. headPos.r
                // itself is not updated.
                if (headPos.r < boardIni.RotateStart - boardIni.StepsPerRev - Math.Abs(boardIni.StepsPerRev) / 2)
                    writer.PSR(headPos.r + Math.Abs(boardIni.StepsPerRev));

                if (headPos.r > boardIni.RotateStart - boardIni.StepsPerRev + Math.Abs(boardIni.StepsPerRev) / 2)
                    writer.PSR(headPos.r - Math.Abs(boardIni.StepsPerRev));

                if (headPos.foot == CMCPenPosition.Down)
                {
                    writer.FU();
                    headPos.foot = CMCPenPosition.Up;
                }

                // The head turns to RotateStart - StepsPerRev at rotate speed, and that angle is
                // then renumbered to RotateStart.
                writer.AS(boardIni.MoveAccelSpeed);
                writer.VS(boardIni.RotateSpeed);
                writer.UPOS(headPos.x, headPos.y, boardIni.RotateStart - boardIni.StepsPerRev);

                writer.PSR(boardIni.RotateStart);
                writer.VS(boardIni.MoveSpeed);

                // The head moves Y first, then X, to the home-relative rail position, the same
                // place the inline unpark renumbered from.
                writer.UPOS(headPos.x, (int)(boardIni.RailMin + offsetY - configs.yHome), boardIni.RotateStart);
                writer.UPOS((int)(boardIni.RailMin + offsetX - configs.xHome), (int)(boardIni.RailMin + offsetY - configs.yHome), boardIni.RotateStart);

                // The deboss adjustments are added back with the same expressions that removed
                // them, returning offsets exactly to their entry values.
                offsetX = offsetX + (int)(toolDeboss.xAdj + boardIni.DepthInc * toolDeboss.depth * boardIni.StepsPerInch);
                offsetY = offsetY + (int)toolDeboss.yAdj;
            }

            // RSF is written once after all deboss indices, before the saved board values are
            // restored.
            writer.WriteCommand("RSF");

            boardIni.ArcMinStep = savedArcMinStep;

            boardIni.PlungeDelay = savedPlungeDelay;
            lineSpeed = savedLineSpeed;
            arcSpeed = savedArcSpeed;
            boardIni.DisRotate = savedDisRotate;

            return countLine;
        }

        /// <summary> Convert one or more vgroove circuits. </summary>

        protected override int ConvertVGrooveCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            // Hinge, V-groove, front and back passes share one structure: the first matching
            // circuit unparks a tool; later circuits re-park only when their tool type differs
            // from the one in the head.
            int countLine = 0;
            // True until the first V-groove circuit is reached; it controls whether that circuit
            // unparks directly or goes through the tool-change branch.
            bool needVGroove = true;

            // get out head school
            writer.WriteCommand("VG;"); // initialize head with a library macro (resets everything it needs to.)

            writer.WriteCommand("SCT " + boardIni.HighCurveThresh.ToString() + ", " + boardIni.LowCurveThresh.ToString());
            writer.WriteCommand("SETRMAXRATE " + boardIni.MaxRotRate.ToString());

            // This preamble is written once for the whole pass, after the VG macro and before any
            // tool is unparked.
            writer.OR((int)configs.originX, (int)configs.originY);
            writer.PSX(0);
            writer.PSY(0);
            writer.PSR(0);
            writer.PU(0);
            writer.FU();
            writer.CLAMP();
            writer.BS(boardIni.BaseSpeed);
            writer.VS(boardIni.MoveSpeed);
            writer.AS(boardIni.MoveAccelSpeed);
            writer.SET13(boardIni.PlungeDelay);

            // The head state is reset to the origin at RotateStart with pen and foot up, since the
            // VG macro has just reinitialised the head.
            headPos.x = 0;
            headPos.y = 0;
            headPos.r = boardIni.RotateStart; // put head into rotate start position
            headPos.pen = CMCPenPosition.Up;
            headPos.foot = CMCPenPosition.Up;

            foreach (Circuit circuit in circuits)
            {
                // V-groove circuits that are also pen or deboss circuits, or that are empty, are
                // skipped here.
                if (ToolUtil.IsVGroove(circuit.Tool) &&
                            !ToolUtil.IsPen(circuit.Tool) &&
                            !ToolUtil.IsDeboss(circuit.Tool) &&
                            circuit.GetLength() != 0)
                {
                    OnConvertProgress();

                    CircuitEntity entity = circuit.Entities[0];

                    // An unlicensed tool falls back to Normal. currentTool is only reassigned when
                    // it differs, so an earlier pass's Normal is kept as is.
                    if (needVGroove) // no VGroove yet in this file or a non VGroove circuit was converted
                    {
                        // only one licensed tool currently
                        if (IsToolLicensed(circuit.Tool, layer))
                            currentTool = GetToolTypeFromTool(circuit.Tool, layer);
                        else
                            if (currentTool != ToolType.Normal)  // set currentTool to default tool
                            currentTool = ToolType.Normal;

                        // The first unpark uses the stored offsets and the plain unpark, without
                        // the stacked handling the front and back passes use.
                        HPGLUnparkTool(layer, offsetX, offsetY, headPos);
                        needVGroove = false;
                    }
                    else
                        if (GetToolTypeFromTool(circuit.Tool, layer) != currentTool)  // new tool needed requires head re-inserting
                    {
                        // When the tool changes, VG is written and the old tool is parked before
                        // currentTool is reassigned, because parking picks its moves from
                        // currentTool. The new tool is then unparked.
                        if (IsToolLicensed(circuit.Tool, layer))
                        {
                            writer.WriteCommand("VG;");
                            HPGLParkTool(layer, offsetX, offsetY, headPos);
                            currentTool = GetToolTypeFromTool(circuit.Tool, layer);
                            HPGLUnparkTool(layer, offsetX, offsetY, headPos);
                        }
                        else
                        {
                            if (currentTool != ToolType.Normal)
                            {
                                writer.WriteCommand("VG;");
                                HPGLParkTool(layer, offsetX, offsetY, headPos);
                                currentTool = ToolType.Normal; // default tool
                                HPGLUnparkTool(layer, offsetX, offsetY, headPos);
                            }
                        }
                    }

                    // Speeds are refreshed for every circuit because currentTool may have changed.
                    GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, out arcAccel, out arcAccelMax, configs.matThickness[layer]);

                    // A non-zero rotation from GetRotation turns the head by that many steps
                    // before cutting and back afterwards, using the renumber-then-move pair.
                    int rotation = GetRotation(circuit, layer);
                    if (rotation != 0) //Program retraction
                    {
                        writer.PSR(headPos.r - rotation);
                        writer.UPOS(headPos.x, headPos.y, headPos.r);
                    }

                    for (int i = 0; i < circuit.Entities.Count; i++)
                    {
                        if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
                            countLine += ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, headPos);
                        else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
                            countLine += ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, headPos);
                    }

                    if (entity.StartTan) // circle cut case, continue beyond original end position to nudge large round shapes
                    {
                        cutDist = 0;
                        int i = 0;
                        // This overcut uses TanOvercut, the same distance the converters' taper
                        // uses, rather than the deboss value.
                        while (cutDist < boardIni.TanOvercut && headPos.pen == CMCPenPosition.Down)
                        {
                            entity = circuit.Entities[i];
                            circuit.Entities.Add((CircuitEntity)Activator.CreateInstance(entity.GetType(), entity));
                            circuit.LastEntity.CountCorners = false;
                            circuit.LastEntity.NudgeUnplunge = true;  // force nudge at end of arc

                            if (entity.EntityType == CircuitEntityType.Line)
                                ConvertLine((Line)entity, circuit.Tool, layer, headPos);
                            else if (entity.EntityType == CircuitEntityType.Spline)
                                ConvertSpline((Spline)entity, circuit.Tool, layer, headPos);

                            i = (i + 1) % circuit.Entities.Count;
                        }
                    }
                    // Pen and foot are both raised after each circuit before the rotation is
                    // turned back, so the reverse turn happens with the tool out.
                    if (headPos.pen == CMCPenPosition.Down)
                    {
                        writer.PU(0);
                        writer.DELAY(boardIni.UnplungeDelay);
                        headPos.pen = CMCPenPosition.Up;
                    }

                    if (headPos.foot == CMCPenPosition.Down)
                    {
                        writer.FU();
                        headPos.foot = CMCPenPosition.Up;
                    }

                    if (rotation != 0)
                    {
                        writer.PSR(headPos.r + rotation);
                        writer.UPOS(headPos.x, headPos.y, headPos.r);
                    }
                }
            }

            // Same single renumbering as the deboss pass, bringing r within half a revolution of
            // RotateStart - StepsPerRev before the final park.
            if (headPos.r < boardIni.RotateStart - boardIni.StepsPerRev - Math.Abs(boardIni.StepsPerRev) / 2)
                writer.PSR(headPos.r + Math.Abs(boardIni.StepsPerRev));

            if (headPos.r > boardIni.RotateStart - boardIni.StepsPerRev + Math.Abs(boardIni.StepsPerRev) / 2)
                writer.PSR(headPos.r - Math.Abs(boardIni.StepsPerRev));

            // Only one park is written for the pass, with whichever tool the last circuit used.
            HPGLParkTool(layer, offsetX, offsetY, headPos);

            writer.WriteCommand("RSF");
            return countLine;
        }

        /// <summary> Convert one or more hinge circuits. </summary>

        protected override int ConvertHingeCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            // Same tool-change structure as the V-groove pass. The hinge side also sets nudge,
            // which the converters apply sideways during a tangent plunge.
            int countLine = 0;
            // True until the first hinge circuit is reached.
            bool needHinge = true;

            // get out head school
            writer.WriteCommand("HG;"); // initialize head with a library macro (resets everything it needs to.)

            writer.WriteCommand("SCT " + boardIni.HighCurveThresh.ToString() + ", " + boardIni.LowCurveThresh.ToString());
            writer.WriteCommand("SETRMAXRATE " + boardIni.MaxRotRate.ToString());

            writer.OR((int)configs.originX, (int)configs.originY);
            writer.PSX(0);
            writer.PSY(0);
            writer.PSR(0);
            writer.PU(0);
            writer.CLAMP();
            writer.BS(boardIni.BaseSpeed);
            writer.VS(boardIni.MoveSpeed);
            writer.AS(boardIni.MoveAccelSpeed);
            writer.SET13(boardIni.PlungeDelay);

            // Only rotation, pen and foot are reset here; the head's x and y are left as the
            // previous pass set them.
            headPos.r = boardIni.RotateStart; // put head into rotate start position
            headPos.pen = CMCPenPosition.Up;
            headPos.foot = CMCPenPosition.Up;


            foreach (Circuit circuit in circuits)
            {
                // Every non-empty hinge circuit is cut, whichever hinge side or tool it uses.
                if (ToolUtil.IsHinge(circuit.Tool)  &&
                            circuit.GetLength() != 0)
                {
                    OnConvertProgress();

                    CircuitEntity entity = circuit.Entities[0];

                    // On the first hinge circuit the tool is chosen and unparked once.
                    if (needHinge) // no hinge circuit converted yet
                    {
                        // only one licensed tool currently
                        if (IsToolLicensed(circuit.Tool, layer))
                            currentTool = GetToolTypeFromTool(circuit.Tool, layer);
                        else
                            if (currentTool != ToolType.Normal)  // set currentTool to default tool
                            currentTool = ToolType.Normal;

                        HPGLUnparkTool(layer, offsetX, offsetY, headPos);
                        needHinge = false;
                    }
                    else
                        if (GetToolTypeFromTool(circuit.Tool, layer) != currentTool)  // new tool needed requires head re-inserting
                    {
                        // On a type change the old tool is parked before currentTool changes, and
                        // the new tool is then unparked; no macro is written between them.
                        if (IsToolLicensed(circuit.Tool, layer))
                        {
                            HPGLParkTool(layer, offsetX, offsetY, headPos);
                            currentTool = GetToolTypeFromTool(circuit.Tool, layer);
                            HPGLUnparkTool(layer, offsetX, offsetY, headPos);
                        }
                        else
                        {
                            if( currentTool != ToolType.Normal )
                            {
                                HPGLParkTool(layer, offsetX, offsetY, headPos);
                                currentTool = ToolType.Normal; // default tool
                                HPGLUnparkTool(layer, offsetX, offsetY, headPos);
                            }
                        }
                    }

                    GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, out arcAccel, out arcAccelMax, configs.matThickness[layer]);

                    // Rotation retraction applies per circuit, after speeds are loaded and before
                    // nudge is chosen.
                    int rotation = GetRotation(circuit, layer);
                    if (rotation != 0) //Program retraction
                    {
                        writer.PSR(headPos.r - rotation);
                        writer.UPOS(headPos.x, headPos.y, headPos.r);
                    }

                    // A left hinge takes CwVNudge and a right hinge CcwVNudge; any other bevel
                    // keeps the nudge value left by earlier circuits.
                    if (ToolUtil.IsHinge(circuit.Tool))
                    {
                        // The tool is read as a bevel tool to get its bevel side.
                        CMCBevelTool tool = circuit.Tool as CMCBevelTool;
                        if (tool.Bevel == BevelToolType.Hinge_Left)
                            nudge = boardIni.CwVNudge;
                        else if (tool.Bevel == BevelToolType.Hinge_Right)
                            nudge = boardIni.CcwVNudge;
                    }
                    else
                        nudge = 0;  // never nudge if not a hinge

                    // Inside-tool circuits reverse the nudge sign, so the plunge shifts to the
                    // other side of the path.
                    if (IsTool(circuit.Tool, ToolType.Inside, layer))
                        nudge = -nudge;

                    for (int i = 0; i < circuit.Entities.Count; i++)
                    {
                        if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
                            countLine += ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, headPos);
                        else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
                            countLine += ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, headPos);
                    }

                    if (entity.StartTan) // circle cut case, continue beyond original end position to nudge large round shapes
                    {
                        cutDist = 0;
                        int i = 0;
                        // The hinge overcut uses TanOvercut and ends when a converter lifts the
                        // pen.
                        while (cutDist < boardIni.TanOvercut && headPos.pen == CMCPenPosition.Down)
                        {
                            entity = circuit.Entities[i];
                            circuit.Entities.Add((CircuitEntity)Activator.CreateInstance(entity.GetType(), entity));
                            circuit.LastEntity.CountCorners = false;
                            circuit.LastEntity.NudgeUnplunge = true;  // force nudge at end of arc

                            if (entity.EntityType == CircuitEntityType.Line)
                                ConvertLine((Line)entity, circuit.Tool, layer, headPos);
                            else if (entity.EntityType == CircuitEntityType.Spline)
                                ConvertSpline((Spline)entity, circuit.Tool, layer, headPos);

                            i = (i + 1) % circuit.Entities.Count;
                        }
                    }
                    // The hinge pass raises the pen without the unplunge delay the other passes
                    // write here.
                    if (headPos.pen == CMCPenPosition.Down)
                    {
                        writer.PU(0);
                        headPos.pen = CMCPenPosition.Up;
                    }

                    if (headPos.foot == CMCPenPosition.Down)
                    {
                        writer.FU();
                        headPos.foot = CMCPenPosition.Up;
                    }

                    if (rotation != 0)
                    {
                        writer.PSR(headPos.r + rotation);
                        writer.UPOS(headPos.x, headPos.y, headPos.r);
                    }
                }
            }

            // The pass parks once, with the tool of the last hinge circuit, before RSF.
            HPGLParkTool(layer, offsetX, offsetY, headPos);

            writer.WriteCommand("RSF");
            return countLine;
        }

        /// <summary>
        /// Cuts the ordinary front-side circuits, meaning everything that is not pen, vinyl,
        /// deboss, V-groove or hinge. The first circuit goes through stacked unparking, and the mat
        /// limits are widened around each circuit.
        /// </summary>
        protected override int ConvertFrontCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            // Each line and each spline corner reported by the converters adds to the returned
            // count.
            int countLine = 0;
            // True until the first circuit is cut; only that circuit unparks with stacked
            // handling.
            bool needOutsideTool = true;

            writer.WriteCommand("SCT " + boardIni.HighCurveThresh.ToString() + ", " + boardIni.LowCurveThresh.ToString());
            writer.WriteCommand("SETRMAXRATE " + boardIni.MaxRotRate.ToString());

            writer.OR((int)configs.originX, (int)configs.originY);
            writer.PSX(0);
            writer.PSY(0);
            writer.PSR(0);
            writer.PU(0);
            writer.FU();
            writer.CLAMP();
            writer.BS(boardIni.BaseSpeed);
            writer.VS(boardIni.MoveSpeed);
            writer.AS(boardIni.MoveAccelSpeed);
            writer.SET13(boardIni.PlungeDelay);

            // Rotation, pen and foot are reset as the preamble leaves them; x and y keep earlier
            // passes' values until unparking sets them.
            headPos.r = boardIni.RotateStart; // put head into rotate start position
            headPos.pen = CMCPenPosition.Up;
            headPos.foot = CMCPenPosition.Up;

            foreach (Circuit circuit in circuits)
            {
                // cutFromFront is tested for each circuit even though Convert only calls this pass
                // when it is set.
                if (configs.cutFromFront[layer] &&
                            !ToolUtil.IsPen(circuit.Tool) &&
                            !ToolUtil.IsVinyl(circuit.Tool) && 
                            !ToolUtil.IsDeboss(circuit.Tool) &&
                            !ToolUtil.IsVGroove(circuit.Tool) &&
                            !ToolUtil.IsHinge(circuit.Tool) &&
                            circuit.GetLength() != 0)
                {
                    OnConvertProgress();

                    CircuitEntity entity = circuit.Entities[0];

                    // First circuit: choose the tool, or Normal if unlicensed, then do the stacked
                    // unpark followed by the unpark marked as a new layer.
                    if (needOutsideTool) // no outside tool yet in this file or no Inside circuit was converted
                    {
                        // only one licensed tool currently
                        if (IsToolLicensed(circuit.Tool, layer))
                            currentTool = GetToolTypeFromTool(circuit.Tool, layer);
                        else
                            if (currentTool != ToolType.Normal)  // force default inside tool
                            currentTool = ToolType.Normal;

                        // For stacked layers after the first, this moves the head in from the far
                        // side of the mat; HPGLUnparkTool is then told it is a new layer, so its X
                        // renumbering matches where this left the head.
                        UnparkStacked(layer, offsetX, headPos);
                        HPGLUnparkTool(layer, offsetX, offsetY, headPos, true);

                        needOutsideTool = false;
                    }
                    else
                        if (GetToolTypeFromTool(circuit.Tool, layer) != currentTool)  // new tool needed requires head re-inserting
                    {
                        // Tool change: park the old tool, switch currentTool, then unpark the new
                        // one. These inner unparks are not marked as a new layer.
                        if (IsToolLicensed(circuit.Tool, layer))
                        {
                            HPGLParkTool(layer, offsetX, offsetY, headPos);
                            currentTool = GetToolTypeFromTool(circuit.Tool, layer);
                            HPGLUnparkTool(layer, offsetX, offsetY, headPos);
                        }
                        else
                        {
                            if (currentTool != ToolType.Normal)
                            {
                                HPGLParkTool(layer, offsetX, offsetY, headPos);
                                currentTool = ToolType.Normal; // set default inside cut tool
                                HPGLUnparkTool(layer, offsetX, offsetY, headPos);
                            }
                        }
                    }

                    // Extra-Dense cutting - if user has indicated a thick board that needs extra cutting time, after unparking the head, ajust the speeds
                    if (currentTool == ToolType.Ninety && configs.extraDense[layer])
                        ApplyExtraDenseSpeed();
                    else
                        GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, out arcAccel, out arcAccelMax, configs.matThickness[layer]);

                    // Rotation retraction is chosen after speeds, using the same renumber-and-move
                    // pair as the other passes.
                    int rotation = GetRotation(circuit, layer);
                    if (rotation != 0) //Program retraction
                    {
                        writer.PSR(headPos.r - rotation);
                        writer.UPOS(headPos.x, headPos.y, headPos.r);
                    }

                    // nudge is not reset per circuit, so each negation acts on the value left by
                    // the previous circuit. An outside bevel circuit flips it here and again
                    // below, leaving it as it was.
                    if (IsTool(circuit.Tool, ToolType.Outside, layer))
                        nudge = -nudge;

                    // The four bevel chamfer and cut types flip the nudge sign, matching the flips
                    // the converters apply to their own unplunge nudge for the same types.
                    if (ToolUtil.IsBevel(circuit.Tool, BevelToolType.BevelChamfer22) ||
                            ToolUtil.IsBevel(circuit.Tool, BevelToolType.BevelChamfer45) ||
                            ToolUtil.IsBevel(circuit.Tool, BevelToolType.BevelCut22) ||
                            ToolUtil.IsBevel(circuit.Tool, BevelToolType.BevelCut45))
                        nudge = -nudge;

                    // For front cuts the mat limits grow by 0.22 inch worth of steps while the
                    // circuit is converted, for example 220 steps at 1000 per inch.
                    // ConvertSpline's final end point is tested against these widened limits. They
                    // shrink back after the circuit.
                    if (configs.cutFromFront[layer])
                    {
                        configs.matWidth = configs.matWidth + 0.22f * boardIni.StepsPerInch;
                        configs.matHeight = configs.matHeight + 0.22f * boardIni.StepsPerInch;
                    }
                    // Every entity is converted in order; the head state carries the plunge state
                    // across them.
                    for (int i = 0; i < circuit.Entities.Count; i++)
                    {
                        if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
                            countLine += ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, headPos);
                        else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
                            countLine += ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, headPos);
                    }

                    if (entity.StartTan) // circle cut case, continue beyond original end position to nudge large round shapes
                    {
                        cutDist = 0;
                        int i = 0;
                        // Blade overcut uses TanOvercut and stops once a converter lifts the pen.
                        while (cutDist < boardIni.TanOvercut && headPos.pen == CMCPenPosition.Down)
                        {
                            entity = circuit.Entities[i];
                            circuit.Entities.Add((CircuitEntity)Activator.CreateInstance(entity.GetType(), entity));
                            circuit.LastEntity.CountCorners = false;
                            circuit.LastEntity.NudgeUnplunge = true;  // force nudge at end of arc

                            if (entity.EntityType == CircuitEntityType.Line)
                                ConvertLine((Line)entity, circuit.Tool, layer, headPos);
                            else if (entity.EntityType == CircuitEntityType.Spline)
                                ConvertSpline((Spline)entity, circuit.Tool, layer, headPos);

                            i = (i + 1) % circuit.Entities.Count;
                        }
                    }
                    // Pen and foot are raised, and the mat limits restored, before the rotation
                    // retraction is turned back.
                    if (headPos.pen == CMCPenPosition.Down)
                    {
                        writer.PU(0);
                        writer.DELAY(boardIni.UnplungeDelay);
                        headPos.pen = CMCPenPosition.Up;
                    }

                    if (headPos.foot == CMCPenPosition.Down)
                    {
                        writer.FU();
                        headPos.foot = CMCPenPosition.Up;
                    }
                    // This must mirror the widening above exactly, or configs keeps larger mat
                    // limits for later circuits and layers.
                    if (configs.cutFromFront[layer])
                    {
                        configs.matWidth = configs.matWidth - 0.22f * boardIni.StepsPerInch;
                        configs.matHeight = configs.matHeight - 0.22f * boardIni.StepsPerInch;
                    }

                    if (rotation != 0)
                    {
                        writer.PSR(headPos.r + rotation);
                        writer.UPOS(headPos.x, headPos.y, headPos.r);
                    }

                }
            }

            // The final park is marked as a new layer, so on stacked work every layer but the last
            // parks beyond the mat by its width plus StackOffset.
            HPGLParkTool(layer, offsetX, offsetY, headPos, true);

            // Extra-dense speeds are undone only if the last tool is still the ninety-degree tool
            // on an extra-dense layer, the same test that applied them.
            if (currentTool == ToolType.Ninety && configs.extraDense[layer])
                UnapplyExtraDenseSpeed();
            // RSF ends the front pass, as it ends every pass.
            writer.WriteCommand("RSF");
            return countLine;
        }

        /// <summary>
        /// Cuts the bevel circuits with the board back up. Hinge circuits are excluded here, as
        /// they are in the front pass.
        /// </summary>
        protected override int ConvertBackCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            // Same structure as the front pass. The difference is that the mat limits widen only
            // for outside tools, and nudge is not flipped per circuit here.
            int countLine = 0;
            bool needOutsideTool = true;

            writer.WriteCommand("SCT " + boardIni.HighCurveThresh.ToString() + ", " + boardIni.LowCurveThresh.ToString());
            writer.WriteCommand("SETRMAXRATE " + boardIni.MaxRotRate.ToString());

            writer.OR((int)configs.originX, (int)configs.originY);
            writer.PSX(0);
            writer.PSY(0);
            writer.PSR(0);
            writer.PU(0);
            writer.FU();
            writer.CLAMP();
            writer.BS(boardIni.BaseSpeed);
            writer.VS(boardIni.MoveSpeed);
            writer.AS(boardIni.MoveAccelSpeed);
            writer.SET13(boardIni.PlungeDelay);

            headPos.r = boardIni.RotateStart; // put head into rotate start position
            headPos.pen = CMCPenPosition.Up;
            headPos.foot = CMCPenPosition.Up;

            foreach (Circuit circuit in circuits)
            {
                // cutFromFront is tested again per circuit; this pass runs only when the layer is
                // cut from the back.
                if (!configs.cutFromFront[layer] &&
                            !ToolUtil.IsPen(circuit.Tool) &&
                            !ToolUtil.IsDeboss(circuit.Tool) &&
                            !ToolUtil.IsVinyl(circuit.Tool) &&
                            !ToolUtil.IsVGroove(circuit.Tool) &&
                            !ToolUtil.IsHinge(circuit.Tool) &&
                            circuit.GetLength() != 0)
                {
                    OnConvertProgress();

                    CircuitEntity entity = circuit.Entities[0];

                    if (needOutsideTool) // no outside tool yet in this file or no Inside circuit was converted
                    {
                        // only one licensed tool currently
                        if (IsToolLicensed(circuit.Tool, layer))
                            currentTool = GetToolTypeFromTool(circuit.Tool, layer);
                        else
                            if (currentTool != ToolType.Normal)  // set default tool 
                            currentTool = ToolType.Normal;

                        // As in the front pass, stacked unparking precedes the first unpark, which
                        // is marked as a new layer.
                        UnparkStacked(layer, offsetX, headPos);
                        HPGLUnparkTool(layer, offsetX, offsetY, headPos, true);

                        needOutsideTool = false;
                    }
                    else
                        if (GetToolTypeFromTool(circuit.Tool, layer) != currentTool)  // new tool needed requires head re-inserting
                    {
                        if (IsToolLicensed(circuit.Tool, layer))
                        {
                            HPGLParkTool(layer, offsetX, offsetY, headPos);
                            currentTool = GetToolTypeFromTool(circuit.Tool, layer);
                            HPGLUnparkTool(layer, offsetX, offsetY, headPos);
                        }
                        else
                        {
                            if (currentTool != ToolType.Normal)
                            {
                                HPGLParkTool(layer, offsetX, offsetY, headPos);
                                currentTool = ToolType.Normal; // default tool
                                HPGLUnparkTool(layer, offsetX, offsetY, headPos);
                            }
                        }
                    }

                    // Extra-dense speeds replace the normal ones only for the ninety-degree tool
                    // on an extra-dense layer.
                    if (currentTool == ToolType.Ninety && configs.extraDense[layer])
                        ApplyExtraDenseSpeed();
                    else
                        GetToolSpeeds(currentTool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, out arcAccel, out arcAccelMax, configs.matThickness[layer]);

                    int rotation = GetRotation(circuit, layer);
                    if (rotation != 0) 
                    {
                        writer.PSR(headPos.r - rotation);
                        writer.UPOS(headPos.x, headPos.y, headPos.r);
                    }

                    // Only outside tools get the 0.22 inch allowance on the mat limits while their
                    // circuit is converted.
                    if (ToolUtil.IsOutside(circuit.Tool))
                    {
                        configs.matWidth = configs.matWidth + 0.22f * boardIni.StepsPerInch;
                        configs.matHeight = configs.matHeight + 0.22f * boardIni.StepsPerInch;
                    }
                    for (int i = 0; i < circuit.Entities.Count; i++)
                    {
                        if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
                            countLine += ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, headPos);
                        else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
                            countLine += ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, headPos);
                    }

                    if (entity.StartTan) // circle cut case, continue beyond original end position to nudge large round shapes
                    {
                        cutDist = 0;
                        int i = 0;
                        while (cutDist < boardIni.TanOvercut && headPos.pen == CMCPenPosition.Down)
                        {
                            entity = circuit.Entities[i];
                            circuit.Entities.Add((CircuitEntity)Activator.CreateInstance(entity.GetType(), entity));
                            circuit.LastEntity.CountCorners = false;
                            circuit.LastEntity.NudgeUnplunge = true;  // force nudge at end of arc

                            if (entity.EntityType == CircuitEntityType.Line)
                                ConvertLine((Line)entity, circuit.Tool, layer, headPos);
                            else if (entity.EntityType == CircuitEntityType.Spline)
                                ConvertSpline((Spline)entity, circuit.Tool, layer, headPos);

                            i = (i + 1) % circuit.Entities.Count;
                        }
                    }
                    if (headPos.pen == CMCPenPosition.Down)
                    {
                        writer.PU(0);
                        writer.DELAY(boardIni.UnplungeDelay);
                        headPos.pen = CMCPenPosition.Up;
                    }

                    if (headPos.foot == CMCPenPosition.Down)
                    {
                        writer.FU();
                        headPos.foot = CMCPenPosition.Up;
                    }
                    // The allowance is removed under the same condition that added it.
                    if (ToolUtil.IsOutside(circuit.Tool))
                    {
                        configs.matWidth = configs.matWidth - 0.22f * boardIni.StepsPerInch;
                        configs.matHeight = configs.matHeight - 0.22f * boardIni.StepsPerInch;
                    }

                    if (rotation != 0)
                    {
                        writer.PSR(headPos.r + rotation);
                        writer.UPOS(headPos.x, headPos.y, headPos.r);
                    }
                }
            }

            // The final park is marked as a new layer, as in the front pass.
            HPGLParkTool(layer, offsetX, offsetY, headPos, true);

            // Extra-dense speeds are undone when the last tool is the ninety-degree tool on an
            // extra-dense layer.
            if (currentTool == ToolType.Ninety && configs.extraDense[layer])
                UnapplyExtraDenseSpeed();
            writer.WriteCommand("RSF");
            return countLine;
        }


        /// <summary>
        /// Parks without the stacked offset.
        /// </summary>
        void HPGLParkTool(int layer, int offsetX, int offsetY, CMCHeadState headPos)
        {
            HPGLParkTool(layer, offsetX, offsetY, headPos, false);
        }
       
        // new layer indicates whether this is call is to unpark for the first file of the work file
        // or not.  This makes a difference when unparking staked.  We want to apply stacked offset
        // to all files after the first one but not to the first file.
        void HPGLParkTool(int layer, int offsetX, int offsetY, CMCHeadState headPos, bool newLayer)
        {
            // Target X for the blade branches. Stacked, not the last layer, and marked as a new
            // layer: RailMin 2000, offsetX -800, xHome 100, matWidth 32000, StackOffset 2 and
            // StepsPerInch 1000 give 1100 + 32000 + 2000 = 35100. This is capped at BoardWidth,
            // say 34000. Otherwise the target is 1100.
            int nextPartMinX;

            // if we are stacked, the work file is on the positive side of the axis, and this is not the first
            // file being cut, add an extra large offset so that we can see the last file more easily
            if ((configs.stacked && layer < configs.layerCount - 1) && newLayer)
                nextPartMinX = (int)(boardIni.RailMin + offsetX - configs.xHome + configs.matWidth + boardIni.StackOffset * boardIni.StepsPerInch);
            else
                nextPartMinX = (int)(boardIni.RailMin + offsetX - configs.xHome);

            if (nextPartMinX > boardIni.BoardWidth)
                nextPartMinX = (int)boardIni.BoardWidth;

            // Parking moves depend on the tool in the head, so callers must park before
            // reassigning currentTool. Any type without a case writes nothing.
            switch (currentTool)
            {
                default:
                    break;

                // Pen and vinyl park: raise the pen, turn to 90 degrees, which is StepsPerRev / 4
                // steps (1000 of 4000), renumber that angle to 0, then move Y and then X to the
                // home-relative rail position less the pen master adjustments.
                case ToolType.Vinyl:
                case ToolType.Pen:
                    writer.PU(0);
                    writer.AS(boardIni.MoveAccelSpeed);
                    writer.VS(boardIni.RotateSpeed);
                    writer.UPOS(headPos.x, headPos.y, (90 * boardIni.StepsPerRev) / 360);
                    writer.PSR(0);
                    writer.VS(boardIni.MoveSpeed);
                    // Y moves first with X held, then X; the head state's x and y are not updated
                    // by these moves.
                    writer.UPOS(headPos.x, (int)(boardIni.RailMin + offsetY - configs.yHome - configs.penMaster.yAdj), 0);

                    writer.UPOS((int)(boardIni.RailMin + offsetX - configs.xHome - configs.penMaster.xAdj), (int)(boardIni.RailMin + offsetY - configs.yHome - configs.penMaster.yAdj), 0);
                    headPos.r = 0;
                    break;

                // Deboss park turns to angle 0 before renumbering, then moves Y and X to
                // home-relative coordinates less the master adjustments.
                case ToolType.Deboss:
                    writer.PU(0);
                    writer.AS(boardIni.MoveAccelSpeed);
                    writer.VS(boardIni.RotateSpeed);
                    writer.UPOS(headPos.x, headPos.y, 0);
                    writer.PSR(0);
                    writer.VS(boardIni.MoveSpeed);
                    writer.UPOS(headPos.x, (int)(boardIni.RailMin + offsetY - configs.yHome - configs.penMaster.yAdj), 0);

                    // The final X and Y use the deboss master adjustments; the Y-only move before
                    // it uses the pen master's Y adjustment.
                    writer.UPOS((int)(boardIni.RailMin + offsetX - configs.xHome - configs.debossMaster.xAdj), (int)(boardIni.RailMin + offsetY - configs.yHome - configs.debossMaster.yAdj), 0);
                    headPos.r = 0;
                    break;

                case ToolType.Normal:
                    // The plain blade first renumbers r to within half a revolution of
                    // RotateStart, so the unwind is the short way. Example: StepsPerRev 4000 and
                    // RotateStart 0 give a window of -2000 to 2000, and r 2600 becomes -1400.
                    if (headPos.r < boardIni.RotateStart - Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r + Math.Abs(boardIni.StepsPerRev));

                    if (headPos.r > (boardIni.RotateStart + Math.Abs(boardIni.StepsPerRev) / 2.0))
                        writer.PSR(headPos.r - Math.Abs(boardIni.StepsPerRev));

                    // Turn first at rotate speed, then move Y with X held, then X to nextPartMinX;
                    // the head state is updated before each move so the writes use the new values.
                    writer.AS(boardIni.MoveAccelSpeed);
                    writer.VS(boardIni.RotateSpeed);
                    headPos.r = boardIni.RotateStart;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    writer.VS(boardIni.MoveSpeed);
                    headPos.y = (int)(boardIni.RailMin + offsetY - configs.yHome);
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    // After parking, x holds nextPartMinX, which the next unpark renumbers X to
                    // before moving back.
                    headPos.x = nextPartMinX;

                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    break;

                case ToolType.Intricate:
                    // The intricate tool parks at 39.6 degrees of rotation less its master rotation.
                    // Example: StepsPerRev 4000 gives 440 steps before the master rotation is
                    // subtracted. headPos.r is then renamed to RotateStart for the next unpark.
                    headPos.r = (int)(((39.6 * boardIni.StepsPerRev) / 360) - configs.intricate.master.rotation);
                    // Unlike the other blades, this window is centred on zero rather than on
                    // RotateStart.
                    if (headPos.r < -Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r + Math.Abs(boardIni.StepsPerRev));

                    if (headPos.r > Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r - Math.Abs(boardIni.StepsPerRev));

                    writer.AS(boardIni.MoveAccelSpeed);
                    writer.VS(boardIni.RotateSpeed);
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    writer.VS(boardIni.MoveSpeed);
                    headPos.y = (int)(boardIni.RailMin + offsetY - configs.yHome);
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    headPos.x = nextPartMinX;

                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    
                    // The parked angle is renamed RotateStart in the head state, so the next
                    // unpark's PSR of headPos.r renumbers the counter to RotateStart before it
                    // turns.
                    headPos.r = boardIni.RotateStart;

                    break;

                // The ninety-degree tool parks a quarter turn from RotateStart, on the side chosen
                // by ReverseNinetyTool, less its master rotation. With RotateStart 0, StepsPerRev
                // 4000 and master 30, that is 970 when reversed and -1030 otherwise.
                case ToolType.Ninety:
                    if (boardIni.ReverseNinetyTool) // some 90 tools are backwards
                        headPos.r = (int)(boardIni.RotateStart + (90 * boardIni.StepsPerRev) / 360 - configs.ninety.master.rotation);
                    else
                        headPos.r = (int)(boardIni.RotateStart - (90 * boardIni.StepsPerRev) / 360 - configs.ninety.master.rotation);

                    // The renumbering keeps the turn to the park angle within half a revolution of
                    // RotateStart.
                    if (headPos.r < boardIni.RotateStart - Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r + Math.Abs(boardIni.StepsPerRev));

                    if (headPos.r > boardIni.RotateStart + Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r - Math.Abs(boardIni.StepsPerRev));

                    writer.AS(boardIni.MoveAccelSpeed);
                    writer.VS(boardIni.RotateSpeed);
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    writer.VS(boardIni.MoveSpeed);
                    headPos.y = (int)(boardIni.RailMin + offsetY - configs.yHome);
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    headPos.x = nextPartMinX;

                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    
                    // As with the intricate tool, the parked angle is recorded as RotateStart for
                    // the next unpark.
                    headPos.r = boardIni.RotateStart;

                    break;

                case ToolType.Deep:
                    // The deep tool parks at RotateStart less its master rotation, then moves Y
                    // and then X like the other blades.
                    headPos.r = (int)(boardIni.RotateStart - configs.deep.master.rotation);

                    if (headPos.r < boardIni.RotateStart - Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r + Math.Abs(boardIni.StepsPerRev));

                    if (headPos.r > boardIni.RotateStart + Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r - Math.Abs(boardIni.StepsPerRev));

                    writer.AS(boardIni.MoveAccelSpeed);
                    writer.VS(boardIni.RotateSpeed);
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    writer.VS(boardIni.MoveSpeed);
                    headPos.y = (int)(boardIni.RailMin + offsetY - configs.yHome);
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    headPos.x = nextPartMinX;

                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    
                    headPos.r = boardIni.RotateStart;

                    break;

                case ToolType.Crease:
                    // The crease tool parks a quarter turn past RotateStart less the crease master
                    // rotation. With StepsPerRev 4000 and master 20, that is RotateStart + 980.
                    headPos.r = (int)(boardIni.RotateStart + (90 * boardIni.StepsPerRev) / 360 - configs.creaseMaster.rotation);

                    if (headPos.r < boardIni.RotateStart - Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r + Math.Abs(boardIni.StepsPerRev));

                    if (headPos.r > boardIni.RotateStart + Math.Abs(boardIni.StepsPerRev) / 2.0)
                        writer.PSR(headPos.r - Math.Abs(boardIni.StepsPerRev));

                    writer.AS(boardIni.MoveAccelSpeed);
                    writer.VS(boardIni.RotateSpeed);
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    writer.VS(boardIni.MoveSpeed);
                    headPos.y = (int)(boardIni.RailMin + offsetY - configs.yHome);
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    headPos.x = nextPartMinX;

                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    
                    headPos.r = boardIni.RotateStart;

                    break;
            }
            return;
        }
        /// <summary>
        /// Unparks without the stacked X renumbering.
        /// </summary>
        void HPGLUnparkTool(int layer, int offsetX, int offsetY, CMCHeadState headPos)
        {
            HPGLUnparkTool(layer, offsetX, offsetY, headPos, false);
        }

        /// <summary>
        /// The counterpart of HPGLParkTool: it renumbers the counters to where parking left the
        /// head, then moves back to RailMin plus the offsets. When the layer is new and stacked, it
        /// uses the position UnparkStacked moved to instead.
        /// </summary>
        void HPGLUnparkTool(int layer, int offsetX, int offsetY, CMCHeadState headPos, bool newLayer)
        {
            // When stacked, not the first layer and new, X is renumbered to RailMin + offsetX,
            // which is where UnparkStacked has just moved the head. The X move that follows then
            // covers no distance. Otherwise X is renumbered to the home-relative value, so the
            // move covers xHome steps.
            int nextPartMinX = 0;
            if (configs.stacked && layer > 0 && newLayer)
                nextPartMinX = boardIni.RailMin.ToInt<double>() + offsetX;
            else
                nextPartMinX = (boardIni.RailMin + offsetX - configs.xHome).ToInt<double>();

            // The renumbering value is capped at the board width, as in parking.
            if (nextPartMinX > boardIni.BoardWidth)
                nextPartMinX = (int)boardIni.BoardWidth;

            // Despite its name this is RailMin, and the branches use it as the base for both X and
            // Y.
            int nextPartMinY = (int)boardIni.RailMin;

            // Branch on the tool being brought in; any type without a case writes nothing and
            // leaves the head state alone.
            switch (currentTool)
            {
                default:
                    break;

                // Pen and vinyl: renumber X to the home-relative position less the pen master X
                // adjustment, then move to RailMin + offsetX. With RailMin 2000, offsetX -800,
                // xHome 100 and xAdj 50, that is PSX(1050) then UPOS(1200), a 150-step move. Y
                // follows the same way.
                case ToolType.Vinyl:
                case ToolType.Pen:
                    writer.AS(boardIni.MoveAccelSpeed);
                    writer.VS(boardIni.MoveSpeed);

                    writer.PSX((int)(boardIni.RailMin + offsetX - configs.xHome - configs.penMaster.xAdj));

                    writer.UPOS(nextPartMinY + offsetX, 0, 0);
                    writer.PSY((int)(boardIni.RailMin + offsetY - configs.yHome - configs.penMaster.yAdj));

                    writer.UPOS(nextPartMinY + offsetX, nextPartMinY + offsetY, 0);

                    // The angle is renumbered to a quarter turn and the head turns to 0, the
                    // reverse of the pen park's turn.
                    writer.VS(boardIni.RotateSpeed);
                    writer.PSR((90 * boardIni.StepsPerRev) / 360);

                    writer.UPOS(nextPartMinY + offsetX, nextPartMinY + offsetY, 0);
                    writer.VS(boardIni.MoveSpeed);

                    // The head state now matches the unparked pen position at angle 0.
                    headPos.x = nextPartMinY + offsetX;
                    headPos.y = nextPartMinY + offsetY;
                    headPos.r = 0;

                    break;

                // Deboss unpark renumbers X and Y with the deboss master adjustments, moves both
                // axes, then renumbers rotation to 0 without a net turn.
                case ToolType.Deboss:
                    writer.AS(boardIni.MoveAccelSpeed);
                    writer.VS(boardIni.MoveSpeed);
                    writer.PSX((int)(boardIni.RailMin + offsetX - configs.xHome - configs.debossMaster.xAdj));

                    writer.UPOS(nextPartMinY + offsetX, 0, 0);
                    writer.PSY((int)(boardIni.RailMin + offsetY - configs.yHome - configs.debossMaster.yAdj));

                    writer.UPOS(nextPartMinY + offsetX, nextPartMinY + offsetY, 0);


                    writer.VS(boardIni.RotateSpeed);
                    writer.PSR(0);

                    writer.UPOS(nextPartMinY + offsetX, nextPartMinY + offsetY, 0);
                    writer.VS(boardIni.MoveSpeed);

                    headPos.x = nextPartMinY + offsetX;
                    headPos.y = nextPartMinY + offsetY;
                    headPos.r = 0;
                    break;

                // Blade unpark: a letter command selects the tool, then X, Y and R counters are
                // renumbered to the parked position recorded in the head state.
                case ToolType.Normal:
                    writer.WriteCommand("BT");
                    // X renumbers to nextPartMinX, the same value the blade park used as its final
                    // X, so the following move travels from the parked X to RailMin + offsetX.
                    writer.PSX(nextPartMinX);
                    writer.PSY(headPos.y);
                    writer.PSR(headPos.r);
                    headPos.x = nextPartMinY + offsetX;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    // Y renumbers to its home-relative value and moves to RailMin + offsetY,
                    // covering yHome steps.
                    writer.PSY((int)(boardIni.RailMin + offsetY - configs.yHome));
                    headPos.y = nextPartMinY + offsetY;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    // The plain blade then turns to RotateStart; its PSR above renumbered to the
                    // RotateStart value that parking recorded.
                    headPos.r = boardIni.RotateStart;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);

                    break;

                // Same pattern with IT. Rotation is then renumbered to the intricate park angle
                // and the head turns to RotateStart, undoing the park turn.
                case ToolType.Intricate:
                    writer.WriteCommand("IT");
                    writer.PSX(nextPartMinX);
                    writer.PSY(headPos.y);
                    writer.PSR(headPos.r);
                    headPos.x = nextPartMinY + offsetX;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    writer.PSY((int)(boardIni.RailMin + offsetY - configs.yHome));
                    headPos.y = nextPartMinY + offsetY;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    writer.PSR((int)(((39.6 * boardIni.StepsPerRev) / 360) - configs.intricate.master.rotation));
                    headPos.r = boardIni.RotateStart;

                    writer.UPOS(headPos.x, headPos.y, headPos.r);

                    break;

                // Same pattern with NT, renumbering rotation to the ninety-degree park angle on
                // the side ReverseNinetyTool chose before turning to RotateStart.
                case ToolType.Ninety:
                    writer.WriteCommand("NT");
                    writer.PSX(nextPartMinX);
                    writer.PSY(headPos.y);
                    writer.PSR(headPos.r);
                    headPos.x = nextPartMinY + offsetX;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    writer.PSY((int)(boardIni.RailMin + offsetY - configs.yHome));
                    headPos.y = nextPartMinY + offsetY;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);

                    if (boardIni.ReverseNinetyTool) // some ninety degree tools are backward
                        writer.PSR((int)(boardIni.RotateStart + (90 * boardIni.StepsPerRev) / 360 - configs.ninety.master.rotation));
                    else
                        writer.PSR((int)(boardIni.RotateStart - (90 * boardIni.StepsPerRev) / 360 - configs.ninety.master.rotation));

                    // The head state is set to RotateStart before the turn is written, so the UPOS
                    // below carries the target angle.
                    headPos.r = boardIni.RotateStart;

                    writer.UPOS(headPos.x, headPos.y, headPos.r);

                    break;

                // Same pattern with DT, renumbering rotation to RotateStart less the deep master
                // rotation before turning to RotateStart.
                case ToolType.Deep:
                    writer.WriteCommand("DT");
                    writer.PSX(nextPartMinX);
                    writer.PSY(headPos.y);
                    writer.PSR(headPos.r);
                    headPos.x = nextPartMinY + offsetX;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    writer.PSY((int)(boardIni.RailMin + offsetY - configs.yHome));
                    headPos.y = nextPartMinY + offsetY;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    writer.PSR((int)(boardIni.RotateStart - configs.deep.master.rotation));
                    headPos.r = boardIni.RotateStart;

                    writer.UPOS(headPos.x, headPos.y, headPos.r);

                    break;

                // Same pattern with CR, renumbering rotation to the crease park angle before
                // turning to RotateStart.
                case ToolType.Crease:
                    writer.WriteCommand("CR");
                    writer.PSX(nextPartMinX);
                    writer.PSY(headPos.y);
                    writer.PSR(headPos.r);
                    headPos.x = nextPartMinY + offsetX;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    writer.PSY((int)(boardIni.RailMin + offsetY - configs.yHome));
                    headPos.y = nextPartMinY + offsetY;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    writer.PSR((int)(boardIni.RotateStart + (90 * boardIni.StepsPerRev) / 360 - configs.creaseMaster.rotation));
                    headPos.r = boardIni.RotateStart;

                    writer.UPOS(headPos.x, headPos.y, headPos.r);

                    break;
            }
            return;
        }
        /// <summary> If we are stacked, unpark head onto right side of mat ready to cut outside. </summary>

        void UnparkStacked(int layer, int offsetX, CMCHeadState headPos)
        {
            // Does nothing unless the work is stacked and this is not the first layer.
            if (!configs.stacked || layer == 0)
                return;

            // X is renumbered to the far-side value a stacked park leaves for earlier layers:
            // home-relative rail position plus mat width plus StackOffset inches. The head then
            // moves X to RailMin + offsetX with Y and R unchanged.
            int nextPartMinX = (boardIni.RailMin + offsetX - configs.xHome + configs.matWidth + boardIni.StackOffset * boardIni.StepsPerInch).ToInt<double>();
            writer.PSX(nextPartMinX);
            writer.PSY(headPos.y);
            writer.PSR(headPos.r);
            headPos.x = boardIni.RailMin.ToInt<double>() + offsetX;

            writer.UPOS(headPos.x, headPos.y, headPos.r);
        }
        /// <summary>
        /// Writes one straight cut. It extends the line back by Backup and forward by Overcut and
        /// clips it to the bounds. It then either plunges at a plain start or continues or begins a
        /// tangent plunge with a sideways nudge that tapers with cutDist. Next it writes the end
        /// point, with any unplunge nudge, and the tool's end-of-cut moves, then two OCBU records.
        /// It returns 1 when the line counts a corner, 0 otherwise or when the line lies fully out
        /// of bounds.
        /// </summary>
        override protected int ConvertLine(Line line, Tool tool, int layer, CMCHeadState headPos)
        {
            double startX, startY, endX, endY, backupX, backupY;
            double startPct = 0.0;
            double endPct = 1.0;

            // Unbeveled and V-groove tools may go 0.25 inch past the rail limit: railMinX 700 at
            // 1000 steps per inch becomes 450.
            if (ToolUtil.IsBevel(tool, BevelToolType.Unbeveled)  ||  ToolUtil.IsVGroove(tool))
            {
                line.RailMinX = configs.railMinX - 0.25f * boardIni.StepsPerInch;
                line.RailMinY = configs.railMinY - 0.25f * boardIni.StepsPerInch;
            }
            else
            {
                line.RailMinX = configs.railMinX;
                line.RailMinY = configs.railMinY;
            }
            // A new cut starts its distance count at zero; during a moving plunge the count
            // carries over from the previous entity.
            if (headPos.pen == CMCPenPosition.Up && !movingPlunge)
                cutDist = 0;

            // Pen and deboss overshoot extend only lines that do not end on a tangent. The
            // overshoot is added to the entity's own Overcut, so each call on the same Line adds
            // it again.
            if (!line.EndTan && ToolUtil.IsPen(tool))
                line.Overcut += configs.penMaster.overshoot + configs.pen[ToolUtil.PenIndex(tool)].overshoot;

            if (!line.EndTan && ToolUtil.IsDeboss(tool))
                line.Overcut += configs.debossMaster.overshoot + configs.deboss[ToolUtil.DebossIndex(tool)].overshoot;


            double c, s, sStart;

            // Backup runs opposite the start angle: start (1000,500), angle 0 and Backup 30 give
            // (970,500).
            s = Math.Sin(line.StartAngle);
            c = Math.Cos(line.StartAngle);

            backupX = line.Start.X - line.Backup * c;
            backupY = line.Start.Y - line.Backup * s;

            s = Math.Sin(line.EndAngle);
            c = Math.Cos(line.EndAngle);
            // The end is pushed along the end angle by Overcut.
            endX = line.End.X + line.Overcut * c;
            endY = line.End.Y + line.Overcut * s;

            // From here s and c hold the direction a quarter turn clockwise from the start angle.
            // All later nudges move along this perpendicular, including those applied at the end.
            s = Math.Sin(line.StartAngle - Math.PI / 2.0);
            c = Math.Cos(line.StartAngle - Math.PI / 2.0);
            // The deltas span the backed-up start to the overcut end; the clipping fractions and
            // the one-inch checks below are fractions of this span.
            double deltaX = endX - backupX;
            double deltaY = endY - backupY;

            CheckEntityClampBounds(line, layer);

            // CheckLineBounds narrows startPct and endPct to the part of the span inside the
            // limits; if nothing remains, no command is written and 0 is returned.
            if (!CheckLineBounds(line, backupX, backupY, endX, endY, ref startPct, ref endPct, layer))
                return 0;

            // NC is written only after the line passes the bounds check.
            if (line.CountCorners)
                writer.NC();

            // Clipped ends: backup (970,500), end (2030,500), startPct 0.1 and endPct 0.9 give
            // startX 1076 and endX 1924.
            endX = backupX + endPct * deltaX;
            endY = backupY + endPct * deltaY;
            startX = backupX + startPct * deltaX;
            startY = backupY + startPct * deltaY;

            // compute rotation in steps
            double rotation = ((boardIni.StepsPerRev / 2.0) * line.StartAngle) / Math.PI + boardIni.RotateOrigin;

            // Rotation in steps is StepsPerRev/2 * angle / pi + RotateOrigin; a quarter turn with
            // 4000 steps is 1000 + origin. If the head is more than half a revolution away, its
            // counter is renumbered by a full revolution so the turn goes the short way: r 3500
            // and target 100 renumber r to -500.
            if (rotation - headPos.r > Math.Abs(boardIni.StepsPerRev / 2.0))
            {
                headPos.r += Math.Abs(boardIni.StepsPerRev);
                writer.PSR(headPos.r);
            }
            else if (headPos.r - rotation > Math.Abs(boardIni.StepsPerRev / 2.0))
            {
                headPos.r -= Math.Abs(boardIni.StepsPerRev);
                writer.PSR(headPos.r);
            }

            // Plain start: the blade is lifted if down, the head turns in place, moves X then Y to
            // the start, lowers the foot if needed, and plunges with the board's plunge delay. BEG
            // then begins the cut at line speed.
            if (!line.StartTan) // not a start tangent
            {
                // Deboss, pen and vinyl stay down between entities, so only blade tools lift here.
                if (headPos.pen == CMCPenPosition.Down && !ToolUtil.IsVinyl(tool) && !ToolUtil.IsDeboss(tool) && !ToolUtil.IsPen(tool))
                {
                    headPos.pen = CMCPenPosition.Up;
                    writer.PU(0);
                    writer.DELAY(boardIni.UnplungeDelay);
                }

                // The RO before turning passes the head's current position with its old rotation.
                writer.AS(boardIni.MoveAccelSpeed);
                writer.VS(boardIni.RotateSpeed);
                writer.RO(headPos.x, headPos.y, headPos.r);
                writer.UPOS(headPos.x, headPos.y, (int)rotation);

                writer.VS(boardIni.MoveSpeed);
                writer.UPOS((int)startX, headPos.y, (int)rotation);
                writer.UPOS((int)startX, (int)startY, (int)rotation);

                headPos.x = (int)startX;
                headPos.y = (int)startY;
                headPos.r = (int)rotation;
                // RO and FD are written only when the foot is up, so consecutive plain-start lines
                // reuse a lowered foot.
                if (headPos.foot == CMCPenPosition.Up)
                {
                    writer.RO(headPos.x, headPos.y, headPos.r);
                    writer.FD();
                    headPos.foot = CMCPenPosition.Down;
                }

                // A plain start ends any moving plunge; the plunge delay is both loaded with SET13
                // and passed to PD.
                movingPlunge = false;
                writer.SET13(boardIni.PlungeDelay);
                writer.PD(boardIni.PlungeDelay);
                headPos.pen = CMCPenPosition.Down;

                // Line acceleration and speed come from GetToolSpeeds or the extra-dense settings
                // loaded by the pass.
                writer.AS(lineAccel);
                writer.VS(lineSpeed);
                writer.BEG();
            }
            else
            {
                // The condition reduces to movingPlunge or pen up. The start nudge tapers with
                // cutDist: full nudge before PlungeDist, then falling linearly to zero at the
                // midpoint of PlungeDist and TanOvercut.
                if (movingPlunge || (headPos.pen == CMCPenPosition.Up && !movingPlunge))
                {
                    // With PlungeDist 100, TanOvercut 500 and nudge 20, the midpoint is 300 and
                    // the half-span 200. cutDist 200 gives 20 * (300 - 200) / 200 = 10. If
                    // TanOvercut does not exceed PlungeDist, there is no nudge.
                    if (boardIni.TanOvercut <= boardIni.PlungeDist)
                        nudgeFactor = 0.0;
                    else if (cutDist < boardIni.PlungeDist)
                        nudgeFactor = nudge;
                    else if (cutDist > (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                        nudgeFactor = 0.0f;
                    else
                    {
                        nudgeFactor = nudge * ((boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - cutDist);
                        nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                    }

                    // A reversed line flips the nudge so it stays on the same side of the
                    // material.
                    if (line.Direction == CircuitEntityDirection.Reverse)
                        nudgeFactor = -nudgeFactor;

                    // The start moves sideways by the factor along the perpendicular, and rotation
                    // is offset by NudgeRot steps per unit of factor.
                    startX = startX + nudgeFactor * c;
                    startY = startY + nudgeFactor * s;
                    rotation = rotation + nudgeFactor * boardIni.NudgeRot;
                }
                else if (line.NudgeUnplunge)
                {
                    // Unplunge taper: zero up to the midpoint, then rising to 1 at TanOvercut.
                    // With the numbers above, cutDist 400 gives (400 - 300) / 200 = 0.5. Once
                    // cutDist reaches TanOvercut the line writes nothing and returns 1.
                    if (cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                        nudgeFactor = 0.0;
                    else if (cutDist >= boardIni.TanOvercut)
                        return 1;
                    else
                    {
                        nudgeFactor = cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0;
                        nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                    }

                    // Front cuts and tools that require front cuts reverse the unplunge direction,
                    // and the four bevel types reverse it again.
                    if (configs.cutFromFront[layer] || ToolUtil.FrontCutsRequired(tool))
                        nudgeFactor = -nudgeFactor;

                    if (ToolUtil.IsBevel(tool, BevelToolType.BevelChamfer22) ||
                            ToolUtil.IsBevel(tool, BevelToolType.BevelChamfer45) ||
                            ToolUtil.IsBevel(tool, BevelToolType.BevelCut22) ||
                            ToolUtil.IsBevel(tool, BevelToolType.BevelCut45))
                        nudgeFactor = -nudgeFactor;

                    // Unlike the plunge nudge, the unplunge factor is scaled by UnplungeNudge for
                    // distance and subtracts UnplungeRot from rotation.
                    startX = startX + nudgeFactor * boardIni.UnplungeNudge * c;
                    startY = startY + nudgeFactor * boardIni.UnplungeNudge * s;
                    rotation = rotation - nudgeFactor * boardIni.UnplungeRot;
                }
                // Tangent start with the head fully up: position as for a plain start, wait the
                // plunge delay, then start a moving plunge from cutDist 0. The pen goes down with
                // no SET13 delay while the head begins moving at arc speed.
                if (headPos.pen == CMCPenPosition.Up && !movingPlunge && headPos.foot == CMCPenPosition.Up)
                {
                    writer.AS(boardIni.MoveAccelSpeed);
                    writer.VS(boardIni.RotateSpeed);
                    writer.RO(headPos.x, headPos.y, (int)rotation);
                    writer.UPOS(headPos.x, headPos.y, (int)rotation);

                    writer.VS(boardIni.MoveSpeed);
                    writer.UPOS((int)startX, headPos.y, (int)rotation);
                    writer.UPOS((int)startX, (int)startY, (int)rotation);
                    if (headPos.foot == CMCPenPosition.Up)
                    {
                        writer.FD();
                        headPos.foot = CMCPenPosition.Down;
                    }

                    // The delay happens before PD, so the head has settled before the moving
                    // plunge starts.
                    writer.DELAY(boardIni.PlungeDelay);
                    movingPlunge = true;
                    cutDist = 0;

                    writer.SET13(0);
                    writer.PD(0);
                    headPos.pen = CMCPenPosition.Down;

                    writer.AS(arcAccel);
                    writer.VS(arcSpeed);
                    writer.BEG();
                }
                else if (headPos.r != rotation)
                {
                    // Otherwise, a POS to the nudged start is written only when the target
                    // rotation differs from the head's; the stored int rotation is compared with
                    // the unrounded value.
                    headPos.x = (int)startX;
                    headPos.y = (int)startY;
                    headPos.r = (int)rotation;
                    writer.POS(headPos.x, headPos.y, headPos.r);
                }
            }

            // sStart is the chord direction, from the entity's start to its end without backup or
            // overcut.
            sStart = Math.Atan2(line.End.Y - line.Start.Y, line.End.X - line.Start.X);
            // When the start angle differs from the chord by more than 0.0001 radians, a POS to
            // the entity's own start at the start angle is inserted. This happens only if one
            // inch, as a fraction of the span, falls inside the clipped part: a 4000-step span at
            // 1000 steps per inch gives 0.25.
            if ( ! movingPlunge  &&  Math.Abs( line.StartAngle - sStart ) > 0.0001 )
            {
                double lineLength = Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
                double stepsLength = boardIni.StepsPerInch / lineLength;

                if (startPct < stepsLength  &&  stepsLength < endPct)
                {
                    startX = line.Start.X;
                    startY = line.Start.Y;
                    rotation = ((boardIni.StepsPerRev / 2.0) * line.StartAngle) / Math.PI + boardIni.RotateOrigin;
                    writer.POS( (int)startX, (int)startY, (int)rotation );
                }
            }
            
            
            // The distance after this line uses the entity's start-to-end length, not the extended
            // span.
            double newCutDist = cutDist + MathUtil.Hypot( line.Start.X - line.End.X, line.Start.Y - line.End.Y );


            // During a moving plunge the end point is also nudged, using the same taper as the
            // start but measured at newCutDist.
            if( movingPlunge )  // handle all the cases of pen position during the interpolated move
            {
                if( boardIni.TanOvercut <= boardIni.PlungeDist )
                    nudgeFactor = 0;
                else if( newCutDist < boardIni.PlungeDist )
                    nudgeFactor = nudge;
                else if( newCutDist > (boardIni.TanOvercut + boardIni.PlungeDist)/2.0 )
                    nudgeFactor = 0.0f;
                else 
                {
                    nudgeFactor = nudge * ( (boardIni.TanOvercut + boardIni.PlungeDist)/2.0 - newCutDist );
                    nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist)/2.0;
                } 
	
                if(line.Direction == CircuitEntityDirection.Reverse )
                    nudgeFactor = -nudgeFactor;

                endX = endX + nudgeFactor * c;
                endY = endY + nudgeFactor*s;
                rotation = rotation + nudgeFactor*boardIni.NudgeRot;

                // If the line crosses PlungeDist, the point where it does is found as a fraction
                // of this line: cutDist 50, newCutDist 250 and PlungeDist 100 give 0.25. The pen
                // goes down there.
                if( cutDist <= boardIni.PlungeDist )
                {
                    if( newCutDist > boardIni.PlungeDist )
                    {
                        double pct = (boardIni.PlungeDist - cutDist)/ (newCutDist - cutDist);

                        // When the crossing lies before the midpoint, the pen goes down at the
                        // crossing point and curvature is reset; the taper continues on later
                        // entities.
                        if (newCutDist < (boardIni.TanOvercut + boardIni.PlungeDist)/2.0)
                        {
                            startX = backupX + (endX - backupX) * pct;
                            startY = backupY + (endY - backupY) * pct;

                            writer.POS((int)startX, (int)startY, (int)rotation);

                            plungeCurvature = 0.0;

                            if(headPos.foot == CMCPenPosition.Up)
                            {
                                writer.RO(headPos.x, headPos.y, headPos.r);
                                writer.FD();
                                headPos.foot = CMCPenPosition.Down;
                            }

                            writer.PD(0);  
                            headPos.pen = CMCPenPosition.Down;
                        }
                        else
                        {
                            // The line passes both PlungeDist and the midpoint. The pen goes down
                            // at the PlungeDist point with full nudge, then a second POS goes to
                            // the midpoint. cutDist 50 and newCutDist 450 give fractions of 0.125
                            // and 0.625.
                            nudgeFactor = nudge;
                            if (line.Direction == CircuitEntityDirection.Reverse)
                                nudgeFactor = -nudgeFactor;

                            startX = backupX + (endX - backupX) * pct + nudgeFactor * c;
                            startY = backupY + (endY - backupY) * pct + nudgeFactor * s;

                            writer.POS((int)startX, (int)startY, (int)rotation);

                            plungeCurvature = 0.0;

                            if(headPos.foot == CMCPenPosition.Up)
                            {
                                writer.RO(headPos.x, headPos.y, headPos.r);
                                writer.FD();
                                headPos.foot = CMCPenPosition.Down;
                            }

                            writer.PD(0);  
                            headPos.pen = CMCPenPosition.Down;

                            pct = ((boardIni.TanOvercut + boardIni.PlungeDist)/2.0 - cutDist)/ (newCutDist - cutDist);

                            startX = backupX + (endX - backupX) * pct;
                            startY = backupY + (endY - backupY) * pct;

                            writer.POS((int)startX, (int)startY, (int)rotation);
                        }
                    }
                }
                else if ( cutDist < ( boardIni.TanOvercut + boardIni.PlungeDist)/2.0 )
                {
                    // Already past PlungeDist, a line that reaches the midpoint gets an extra POS
                    // where it does, so the nudge ends exactly there.
                    if (newCutDist >= (boardIni.TanOvercut + boardIni.PlungeDist)/2.0 )
                    {
                        double pct = ((boardIni.TanOvercut + boardIni.PlungeDist)/2.0 - cutDist)/ (newCutDist - cutDist);

                        startX = backupX + (endX - backupX) * pct;
                        startY = backupY + (endY - backupY) * pct;

                        writer.POS( (int)startX, (int)startY, (int)rotation );
                    }
                }
            }
            // compute rotation in steps
            rotation = ((boardIni.StepsPerRev / 2.0) * line.EndAngle) / Math.PI + boardIni.RotateOrigin;

            // Unplunge at the end: factor from newCutDist, zero up to the midpoint and rising
            // beyond it. Only front cutting flips it here, and the bevel types flip it again.
            if (line.NudgeUnplunge)
            {
                if (newCutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                    nudgeFactor = 0.0;
                else
                {
                    nudgeFactor = newCutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0;
                    nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                }

                if (configs.cutFromFront[layer])
                    nudgeFactor = -nudgeFactor;

                if (ToolUtil.IsBevel(tool, BevelToolType.BevelChamfer22) ||
                            ToolUtil.IsBevel(tool, BevelToolType.BevelChamfer45) ||
                            ToolUtil.IsBevel(tool, BevelToolType.BevelCut22) ||
                            ToolUtil.IsBevel(tool, BevelToolType.BevelCut45))
                    nudgeFactor = -nudgeFactor;


                // If the line crosses the midpoint, start is set to the crossing point; it is only
                // used in the OCBU record below.
                if (cutDist < (boardIni.PlungeDist + boardIni.TanOvercut) / 2.0 && newCutDist >= (boardIni.PlungeDist + boardIni.TanOvercut) / 2.0)
                {
                    double pct = ((boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - cutDist) / (newCutDist - cutDist);
                    startX = backupX + (endX - backupX) * pct;
                    startY = backupY + (endY - backupY) * pct;
                    rotation = ((boardIni.StepsPerRev / 2.0) * line.EndAngle) / Math.PI + boardIni.RotateOrigin;
                }
                // Reaching TanOvercut ends the tangent cut. The end is pulled back to TanOvercut
                // along the span, pushed a full UnplungeNudge sideways, and rotated back by
                // UnplungeRot. EndTan is cleared so the end-of-cut handling below runs.
                if (newCutDist >= boardIni.TanOvercut)
                {
                    // The fraction divides the distance left to TanOvercut by the span length:
                    // TanOvercut 500, cutDist 400 and a 200-step span give 0.5.
                    double pct = (boardIni.TanOvercut - cutDist) / MathUtil.Hypot(endX - backupX, endY - backupY);
                    endX = backupX + (endX - backupX) * pct + boardIni.UnplungeNudge * c;
                    endY = backupY + (endY - backupY) * pct + boardIni.UnplungeNudge * s;
                    rotation = ((boardIni.StepsPerRev / 2.0) * line.EndAngle) / Math.PI + boardIni.RotateOrigin - boardIni.UnplungeRot;
                    line.EndTan = false;
                }
                else
                {
                    endX = endX + nudgeFactor * boardIni.UnplungeNudge * c;
                    endY = endY + nudgeFactor * boardIni.UnplungeNudge * s;
                    rotation = ((boardIni.StepsPerRev / 2.0) * line.EndAngle) / Math.PI + boardIni.RotateOrigin - nudgeFactor * boardIni.UnplungeRot;
                }
            }
            // Mirror of the start detour. If the end angle differs from the chord, a POS to the
            // entity's own end at the chord angle is written, but only when the point one inch
            // short of the end, 0.75 for a 4000-step span, lies inside the clipped part.
            if (!movingPlunge && !line.NudgeUnplunge && Math.Abs(line.EndAngle - sStart) > 0.0001)
            {
                double lineLength = Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
                double stepsLength = 1.0 - boardIni.StepsPerInch / lineLength;

                if (endPct > stepsLength  && stepsLength > startPct)
                {
                    startX = line.End.X;
                    startY = line.End.Y;
                    rotation = ((boardIni.StepsPerRev / 2.0) * sStart) / Math.PI + boardIni.RotateOrigin;
                    writer.POS( (int)startX, (int)startY, (int)rotation );
                }
            }

            // The head state takes the final end point, and a POS is written even when it equals
            // the previous one.
            headPos.x = (int)endX;
            headPos.y = (int)endY;
            headPos.r = (int)rotation;
            writer.POS(headPos.x, headPos.y, headPos.r);
            // cutDist grows by the truncated entity length. A moving plunge stops counting as such
            // once it reaches the midpoint.
            cutDist += (int)MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y);
            if (movingPlunge && cutDist >= (boardIni.PlungeDist + boardIni.TanOvercut) / 2.0)
                movingPlunge = false;

            // The cut ends here if the line does not end on a tangent, or if clipping cut it short
            // of its end.
            if (!line.EndTan || endPct != 1.0f)
            {

                // END closes the interpolated move, and the tool type then decides how the head
                // leaves the material.
                writer.END();

                if (ToolUtil.IsDeboss(tool))
                {
                    // A deboss tool not set to plunge backs out by its total overshoot along the
                    // end angle and stays down; set to plunge, it lifts with its delay loaded for
                    // its next plunge.
                    if (!configs.deboss[ToolUtil.DebossIndex(tool)].plunge)
                    {
                        writer.DELAY(0);
                        headPos.x -= (int)((configs.debossMaster.overshoot + configs.deboss[ToolUtil.DebossIndex(tool)].overshoot) * Math.Cos(line.EndAngle));
                        headPos.y -= (int)((configs.debossMaster.overshoot + configs.deboss[ToolUtil.DebossIndex(tool)].overshoot) * Math.Sin(line.EndAngle));
                        writer.BEG();
                        writer.POS(headPos.x, headPos.y, headPos.r);
                        writer.END();
                    }
                    else
                    {
                        writer.SET13(configs.deboss[ToolUtil.DebossIndex(tool)].delay);

                        writer.PU(0);
                        headPos.pen = CMCPenPosition.Up;
                    }
                }
                else if (ToolUtil.IsPen(tool))
                {
                    // Pens wait the plunge delay, then back up along the chord by the pen and
                    // master overshoot while staying down.
                    writer.DELAY(boardIni.PlungeDelay);
                    headPos.x -= (int)((configs.pen[ToolUtil.PenIndex(tool)].overshoot + configs.penMaster.overshoot) * Math.Cos(sStart));
                    headPos.y -= (int)((configs.pen[ToolUtil.PenIndex(tool)].overshoot + configs.penMaster.overshoot) * Math.Sin(sStart));
                    writer.BEG();
                    writer.POS(headPos.x, headPos.y, headPos.r);
                    writer.END();
                }
                else if (ToolUtil.IsVinyl(tool))
                {
                    // Vinyl set to plunge lifts; otherwise it backs up by its overshoot along the
                    // end angle and stays down.
                    if (configs.vinyl[0].plunge)
                    {
                        writer.PU(0);
                        headPos.pen = CMCPenPosition.Up;
                    }
                    else
                    {
                        headPos.x -= (int)((configs.vinylMaster.overshoot + configs.vinyl[0].overshoot) * Math.Cos(line.EndAngle));
                        headPos.y -= (int)((configs.vinylMaster.overshoot + configs.vinyl[0].overshoot) * Math.Sin(line.EndAngle));
                        writer.BEG();
                        writer.POS(headPos.x, headPos.y, headPos.r);
                        writer.END();
                    }
                }
                else
                {
                    // Blades lift with no delay and retract along the chord by StepsPerInch *
                    // unplungeBackoff / 1000: a backoff of 50 at 1000 steps per inch gives 50
                    // steps. The unplunge delay follows.
                    writer.SET13(0);
                    writer.PU(0);
                    headPos.pen = CMCPenPosition.Up;
                    writer.DELAY(0);

                    double retract;
                    retract = boardIni.StepsPerInch * unplungeBackoff / 1000.0;

                    headPos.x -= (int)(retract * Math.Cos(sStart));
                    headPos.y -= (int)(retract * Math.Sin(sStart));
                    writer.BEG();
                    writer.POS(headPos.x, headPos.y, headPos.r);
                    writer.END();
                    writer.DELAY(boardIni.UnplungeDelay);
                }
            }

            // opportunity for other operations
            writer.WriteCommand("OCBU,0," + tool.PathStartToken + "," + 
                                (line.ExteriorBU ? "1" : "0") + ","  + 
                                line.Start.X.ToString("0") + "," + 
                                line.Start.Y.ToString("0") + "," + 
                                startX.ToString("0") + "," +
                                startY.ToString("0"));

            // Two OCBU records are written. Flag 0 carries the start with ExteriorBU, and flag 1
            // the end with ExteriorOC. Each carries the tool's token, the entity point and the
            // written point, rounded to whole steps. startX and startY hold whatever was last
            // assigned above, which can be a taper or detour point rather than the clipped start.
            writer.WriteCommand("OCBU,1," + tool.PathStartToken + "," + 
                                (line.ExteriorOC ? "1" : "0") + ","  + 
                                line.End.X.ToString("0") + "," + 
                                line.End.Y.ToString("0") + "," + 
                                endX.ToString("0") + "," +
                                endY.ToString("0")); 

            // The count reflects CountCorners even when the pen never went down, as long as the
            // bounds check passed.
            if (line.CountCorners)
                return 1;

            return 0;
        }

        /// <summary>
        /// Writes one spline cut. It trims or extends the parameter range, positions and plunges
        /// like ConvertLine, then samples the curve every 0.001 of t. A point is written only when
        /// rotation and distance have changed enough, with the same plunge and unplunge tapers
        /// applied per sample. It finishes with the tool's end-of-cut moves and OCBU records, and
        /// returns the corner count.
        /// </summary>
        override protected int ConvertSpline(Spline spline, Tool tool, int layer, CMCHeadState headPos)
        {
            double startX, startY;
            PointF start = new PointF(0.0f, 0.0f);
            PointF end = new PointF(0.0f, 0.0f);
            float startSpeed = spline.StartSpeed.ToFloat();  
            // The absolute revolution is used for every wrap test below, so a negative StepsPerRev
            // still wraps by a positive amount.
            int stepsPerRev = Math.Abs(boardIni.StepsPerRev);

            // As in ConvertLine, a new cut restarts the distance count unless a moving plunge
            // carries over.
            if (headPos.pen == CMCPenPosition.Up && !movingPlunge)
                cutDist = 0;

            // Corners are the number of quarter turns swept, less 0.03, rounded up: a half turn
            // gives ceil(1.97) = 2, and a sweep of a quarter turn plus 0.01 radians gives
            // ceil(0.976) = 1.
            double fuzz = 2.0 * Math.Abs(spline.SweepSum) / Math.PI - 0.03;
            int corners = (int)Math.Ceiling(fuzz);

            // At least one corner is counted when counting is on, and none when it is off; one NC
            // is written per corner.
            if (corners < 1)
                corners = 1;

            if (!spline.CountCorners)
                corners = 0;

            for (int i = 0; i < corners; i++)
                writer.NC();
            
            // Splines get the plain rail limits, without the 0.25 inch allowance lines get for
            // unbeveled and V-groove tools.
            spline.RailMinX = configs.railMinX;
            spline.RailMinY = configs.railMinY;

            // Overshoot is added to Overcut on the entity, as in ConvertLine.
            if (!spline.EndTan && ToolUtil.IsPen(tool))
                spline.Overcut += configs.penMaster.overshoot + configs.pen[ToolUtil.PenIndex(tool)].overshoot;

            if (!spline.EndTan && ToolUtil.IsDeboss(tool))
                spline.Overcut += configs.debossMaster.overshoot + configs.deboss[ToolUtil.DebossIndex(tool)].overshoot;

            // A negative Overcut trims the end: EndT steps back by 0.001 until the point is at
            // least that far from the point at t = 1. Overcut is then cleared, so a second call
            // does not trim again.
            if (spline.Overcut < 0)
            {
                double overcut = 0;

                while (overcut < -spline.Overcut)
                {
                    spline.EndT -= 0.001;

                    double x, y;

                    // Distance is measured from t = 1.0, not from the EndT on entry.
                    x = spline.XofT(spline.EndT) - spline.XofT(1.0);
                    y = spline.YofT(spline.EndT) - spline.YofT(1.0);

                    overcut = Math.Sqrt(x * x + y * y);
                }
                spline.Overcut = 0;
            }

            // A negative Backup trims the start the same way, advancing StartT until the point is
            // that far from t = 0, then clearing Backup.
            if (spline.Backup < 0)
            {
                double backup = 0;

                while (backup < -spline.Backup)
                {
                    spline.StartT += 0.001;

                    double x, y;
                    x = spline.XofT(spline.StartT) - spline.XofT(0.0);
                    y = spline.YofT(spline.StartT) - spline.YofT(0.0);

                    backup = Math.Sqrt(x * x + y * y);
                }

                spline.Backup = 0;
            }

            // If trimming leaves no range, the corner count is still returned. The pen is lifted
            // only when the spline is tangent at neither end, so a tangent neighbour keeps
            // cutting.
            if (spline.EndT <= spline.StartT)
            {
                if (!spline.EndTan && !spline.StartTan)
                {
                    writer.PU(0);
                    writer.DELAY(boardIni.UnplungeDelay);
                    headPos.pen = CMCPenPosition.Up;
                }
                return corners;
            }

            // A plain start lifts a blade that is still down; pen, vinyl and deboss stay down.
            if (!spline.StartTan)
                if (headPos.pen == CMCPenPosition.Down && !ToolUtil.IsDeboss(tool) && !ToolUtil.IsPen(tool) && !ToolUtil.IsVinyl(tool))
                {
                    writer.PU(0);
                    writer.DELAY(boardIni.UnplungeDelay);
                    headPos.pen = CMCPenPosition.Up;
                }

            double x1, y1, x2, y2, c, s, cTemp, sTemp;

            // The start point is the curve point at StartT, moved back by Backup against the start
            // angle.
            x1 = spline.DXofT(spline.StartT);
            y1 = spline.DYofT(spline.StartT);

            s = Math.Sin(spline.StartAngle);
            c = Math.Cos(spline.StartAngle);
            start.X = (float)(spline.XofT(spline.StartT) - spline.Backup * c);
            start.Y = (float)(spline.YofT(spline.StartT) - spline.Backup * s);
            // compute rotation in steps
            sTemp = Math.Atan2(-x1, y1);
            // s and c now hold the direction a quarter turn clockwise from the tangent, since
            // atan2(-dx, dy) is the tangent angle minus pi/2. Nudges move along it.
            s = Math.Sin(sTemp);
            c = Math.Cos(sTemp);

            // compute rotation in steps
            double rotation = boardIni.StepsPerRev * Math.Atan2(y1, x1) / (2.0 * Math.PI) + boardIni.RotateOrigin;

            // The wrap test is doubled to avoid halving: renumber by a full revolution when the
            // target is more than half a revolution away.
            if (2 * (rotation - headPos.r) > stepsPerRev)
            {
                headPos.r += stepsPerRev;
                writer.PSR(headPos.r);
            }
            else if (2 * (headPos.r - rotation) > stepsPerRev)
            {
                headPos.r -= stepsPerRev;
                writer.PSR(headPos.r);
            }

            // Plunge taper on the start, as in ConvertLine, but in the middle band the factor is
            // the bare fraction with no nudge multiplier. With PlungeDist 100 and TanOvercut 500,
            // cutDist 200 gives 0.5. No reverse-direction flip is applied here.
            if (spline.StartTan && (movingPlunge || (headPos.pen == CMCPenPosition.Up && !movingPlunge)))
            {
                if (boardIni.TanOvercut <= boardIni.PlungeDist)
                    nudgeFactor = 0.0;
                else if (cutDist < boardIni.PlungeDist)
                    nudgeFactor = nudge;
                else if (cutDist > (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                    nudgeFactor = 0.0f;
                else
                {
                    nudgeFactor = (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - cutDist;
                    nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                }

                start.X += (float)(nudgeFactor * c);
                start.Y += (float)(nudgeFactor * s);
                rotation += nudgeFactor * boardIni.NudgeRot;
            }
            else if (spline.NudgeUnplunge)
            {
                // Unplunge at the start: a cut that has already reached TanOvercut ends here with
                // END, pen up and the unplunge delay, returning the corner count.
                if (cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                    nudgeFactor = 0.0;
                else
                {
                    if (cutDist >= boardIni.TanOvercut)
                    {
                        writer.END();
                        writer.PU(0);
                        writer.DELAY(boardIni.UnplungeDelay);
                        headPos.pen = CMCPenPosition.Up;

                        return corners;
                    }
                    else
                    {
                        nudgeFactor = cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0;
                        nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                    }
                }
                // The same flips as in ConvertLine: front cuts or tools that require front cuts,
                // then the four bevel types.
                if (configs.cutFromFront[layer] || ToolUtil.FrontCutsRequired(tool))
                    nudgeFactor = -nudgeFactor;

                if (ToolUtil.IsBevel(tool, BevelToolType.BevelChamfer22) ||
                        ToolUtil.IsBevel(tool, BevelToolType.BevelChamfer45) ||
                        ToolUtil.IsBevel(tool, BevelToolType.BevelCut22) ||
                        ToolUtil.IsBevel(tool, BevelToolType.BevelCut45))
                    nudgeFactor = -nudgeFactor;

                start.X += (float)(nudgeFactor * (double)boardIni.UnplungeNudge * c);
                start.Y += (float)(nudgeFactor * (double)boardIni.UnplungeNudge * s);
                rotation -= nudgeFactor * boardIni.UnplungeRot;
            }

            // Clamp limits are checked before the start point's bounds.
            CheckEntityClampBounds(spline, layer);

            // An out-of-bounds start lifts the pen and sets cutDist to PlungeDist. It also clears
            // StartTan and NudgeUnplunge on the spline, so sampling below lowers the pen on the
            // first in-bounds point and no unplunge taper is applied.
            if (!CheckSplineBounds(spline, start.X, start.Y, layer))
            {
                writer.PU(0);
                writer.DELAY(boardIni.UnplungeDelay);
                headPos.pen = CMCPenPosition.Up;
                cutDist = boardIni.PlungeDist;
                spline.StartTan = false;
                spline.NudgeUnplunge = false;
            }
            else
                if (!spline.StartTan)
                {
                    headPos.r = (int)rotation;
                    writer.AS(boardIni.MoveAccelSpeed);
                    writer.VS(boardIni.RotateSpeed);
                    writer.RO(headPos.x, headPos.y, headPos.r);
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    writer.VS(boardIni.MoveSpeed);
                    headPos.x = (int)start.X;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    headPos.y = (int)start.Y;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);

                    headPos.pen = CMCPenPosition.Down;
                    // Plain start: turn, move X then Y, and lower the foot if up. PD is written
                    // with zero, and the plunge delay is only loaded with SET13.
                    writer.SET13(boardIni.PlungeDelay);

                    if (headPos.foot == CMCPenPosition.Up)
                    {
                        writer.RO(headPos.x, headPos.y, headPos.r);
                        writer.FD();
                        headPos.foot = CMCPenPosition.Down;
                    }

                    // Arc acceleration and speed are set before BEG, and the pen is already marked
                    // down.
                    movingPlunge = false;
                    writer.PD(0);

                    writer.AS(arcAccel);
                    writer.VS(arcSpeed);
                    writer.BEG();
                }
                else
                    if (headPos.pen == CMCPenPosition.Up && !movingPlunge && headPos.foot == CMCPenPosition.Up)
                {
                    // Tangent start with the head fully up: position, lower the foot, wait the
                    // plunge delay, and begin a moving plunge from cutDist 0 without lowering the
                    // pen. The sampling loop lowers it once PlungeDist is reached.
                    headPos.r = (int)rotation;
                    writer.AS(boardIni.MoveAccelSpeed);
                    writer.VS(boardIni.RotateSpeed);
                    writer.RO(headPos.x, headPos.y, headPos.r);
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    writer.VS(boardIni.MoveSpeed);
                    headPos.x = (int)start.X;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);
                    headPos.y = (int)start.Y;
                    writer.UPOS(headPos.x, headPos.y, headPos.r);

                    if (headPos.foot == CMCPenPosition.Up)
                    {
                        writer.RO(headPos.x, headPos.y, headPos.r);
                        writer.FD();
                        headPos.foot = CMCPenPosition.Down;
                    }

                    writer.DELAY(boardIni.PlungeDelay); 
                    writer.SET13(0);

                    movingPlunge = true;
                    cutDist = 0;

                    writer.AS(arcAccel);
                    // Deboss uses arcSpeed. Otherwise a mat at least EightPlyDepth * DepthInc
                    // thick uses EightPlyArcSpeed, and thinner ones use arcSpeed.
                    if (ToolUtil.IsDeboss(tool))
                        writer.VS(arcSpeed);
                    else if (configs.matThickness[layer] >= boardIni.EightPlyDepth * boardIni.DepthInc)
                        writer.VS(boardIni.EightPlyArcSpeed);
                    else
                        writer.VS(arcSpeed);
                     
                    writer.BEG();
                }

            double t;
            double pi;
            double xTweak;

            // t advances by 0.001 from StartT and stops before EndT; the end point itself is
            // handled after the loop.
            for (t = spline.StartT; t < spline.EndT; t += 0.001)
            {
                x1 = spline.DXofT(t);
                y1 = spline.DYofT(t);

                // Rotation and the perpendicular s and c are rebuilt from the tangent at every
                // sample.
                pi = Math.Atan2(y1, x1);

                // compute rotation in steps
                rotation = boardIni.StepsPerRev * pi / (2.0 * Math.PI) + boardIni.RotateOrigin;

                sTemp = pi - Math.PI / 2.0;
                s = Math.Sin(sTemp);
                c = Math.Cos(sTemp);

                x2 = spline.XofT(t);
                y2 = spline.YofT(t);

                // The same plunge taper, bare fraction in the middle band, is applied to each
                // sample while moving plunge lasts.
                if (movingPlunge)
                {
                    if (boardIni.TanOvercut <= boardIni.PlungeDist)
                        nudgeFactor = 0.0;
                    else if (cutDist < boardIni.PlungeDist)
                        nudgeFactor = nudge;
                    else if (cutDist > (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                        nudgeFactor = 0.0f;
                    else
                    {
                        nudgeFactor = (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - cutDist;
                        nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                    }

                    x2 += nudgeFactor * c;
                    y2 += nudgeFactor * s;
                    rotation += nudgeFactor * boardIni.NudgeRot;
                }
                else if (spline.NudgeUnplunge)
                {
                    // Unplunge taper per sample; a sample at or beyond TanOvercut ends the cut
                    // without the unplunge delay and returns.
                    if (cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                        nudgeFactor = 0.0;
                    else
                    {
                        if (cutDist >= boardIni.TanOvercut)
                        {
                            writer.END();
                            writer.PU(0);
                            headPos.pen = CMCPenPosition.Up;
                            return corners;
                        }
                        else
                        {
                            nudgeFactor = cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0;
                            nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                        }
                    }
                    if (configs.cutFromFront[layer] || ToolUtil.FrontCutsRequired(tool))
                        nudgeFactor = ((-nudgeFactor));

                    if (ToolUtil.IsBevel(tool, BevelToolType.BevelChamfer22) ||
                            ToolUtil.IsBevel(tool, BevelToolType.BevelChamfer45) ||
                            ToolUtil.IsBevel(tool, BevelToolType.BevelCut22) ||
                            ToolUtil.IsBevel(tool, BevelToolType.BevelCut45))
                        nudgeFactor = -nudgeFactor;

                    x2 += nudgeFactor * boardIni.UnplungeNudge * c;
                    y2 += nudgeFactor * boardIni.UnplungeNudge * s;
                    rotation -= nudgeFactor * boardIni.UnplungeRot;
                }

                // A sample is written only if rotation moved at least ArcMinStep steps and the
                // squared distance from the head is at least ArcMinSeg. ArcMinSeg 100 means 10
                // steps. The passes that swap in the deboss ArcMinStep change this spacing.
                if (Math.Abs(headPos.r - (int)rotation) >= boardIni.ArcMinStep &&
                        boardIni.ArcMinSeg <= ((headPos.x - x2) * (headPos.x - x2) + (headPos.y - y2) * (headPos.y - y2)))
                {
                    // A sideways tweak that depends on heading: RadTweak * (0.25 sin 4θ - sin 2θ).
                    // At θ = 0 it is 0; at θ = pi/4 it is 0.25 sin pi - sin(pi/2) = -1, so the
                    // point moves -RadTweak along the perpendicular.
                    xTweak = boardIni.RadTweak * (0.25 * Math.Sin(4.0 * pi) - Math.Sin(2.0 * pi));
                    x2 += xTweak * c;
                    y2 += xTweak * s;

                    // The renumbering wrap is checked again per written sample, since a spline can
                    // sweep more than half a revolution.
                    if (2 * (rotation - headPos.r) > stepsPerRev)
                    {
                        headPos.r += stepsPerRev;
                        writer.PSR(headPos.r);
                    }
                    else if (2 * (headPos.r - rotation) > stepsPerRev)
                    {
                        headPos.r -= stepsPerRev;
                        writer.PSR(headPos.r);
                    }

                    // An out-of-bounds sample ends any cut in progress and sets cutDist to
                    // PlungeDist. It also clears the moving plunge and unplunge nudge, so the next
                    // in-bounds sample lowers the pen straight away.
                    if (!CheckSplineBounds(spline, x2, y2, layer))
                    {
                        cutDist = boardIni.PlungeDist;
                        movingPlunge = false;
                        spline.NudgeUnplunge = false;

                        if (headPos.pen == CMCPenPosition.Down)
                        {
                            writer.END();
                            writer.PU(0);
    
                            writer.DELAY(boardIni.UnplungeDelay);
                            headPos.pen = CMCPenPosition.Up;
                        }
                    }
                    else
                    {
                        // Distance grows by the truncated step from the last written point, not by
                        // arc length between samples.
                        cutDist += (int)MathUtil.Hypot(headPos.x - x2, headPos.y - y2);

                        // With the pen up and no moving plunge, the head travels to this sample in
                        // the air: turn, X, Y. Board arc settings are then loaded and BEG is
                        // written, and the block below lowers the pen.
                        if (headPos.pen == CMCPenPosition.Up && !movingPlunge)
                        {
                            writer.AS(boardIni.MoveAccelSpeed);
                            writer.VS(boardIni.RotateSpeed);
                            headPos.r = (int)rotation;
                            writer.UPOS(headPos.x, headPos.y, headPos.r);
                            writer.VS(boardIni.MoveSpeed);
                            headPos.x = (int)x2;
                            writer.UPOS(headPos.x, headPos.y, headPos.r);
                            headPos.y = (int)y2;
                            writer.UPOS(headPos.x, headPos.y, headPos.r);

                            // These use the board's ArcAccelSpeed and NormalArcSpeed, not the
                            // arcAccel and arcSpeed fields used at the start.
                            writer.AS(boardIni.ArcAccelSpeed);
                            if (ToolUtil.IsDeboss(tool))
                                writer.VS(boardIni.NormalArcSpeed);
                            else if (configs.matThickness[layer] >= boardIni.EightPlyDepth * boardIni.DepthInc)
                                writer.VS(boardIni.EightPlyArcSpeed);
                            else
                                writer.VS(boardIni.NormalArcSpeed);

                            writer.BEG();
                        }
                        else
                        {
                            // Normal case: the sample is written as a continuous POS.
                            headPos.x = (int)x2;
                            headPos.y = (int)y2;
                            headPos.r = (int)rotation;
                            writer.POS(headPos.x, headPos.y, headPos.r);
                        }

                        // During a moving plunge, once cutDist reaches PlungeDist with the pen up,
                        // the foot and pen go down here. Once cutDist passes the midpoint, the
                        // moving plunge ends.
                        if (movingPlunge)
                        {
                            if (cutDist >= boardIni.PlungeDist && headPos.pen == CMCPenPosition.Up)
                            {
                                x1 = spline.DXofT(t);
                                y1 = spline.DYofT(t);
                                cTemp = spline.DDXofT(t);
                                sTemp = spline.DDYofT(t);

                                // Twice the signed curvature: 2(x'y'' - y'x'') / |v|³. A circle of
                                // radius 500 traversed counter-clockwise gives 0.004.
                                plungeCurvature = 2.0 * (x1 * sTemp - y1 * cTemp) / Math.Pow(x1 * x1 + y1 * y1, 1.5);

                                if (headPos.foot == CMCPenPosition.Up)
                                {
                                    writer.RO(headPos.x, headPos.y, headPos.r);
                                    // A pen goes down before the foot; every tool then gets PD and
                                    // a pen-down state.
                                    if (ToolUtil.IsPen(tool))
                                    {
                                        writer.PD(0);
                                        headPos.pen = CMCPenPosition.Down;
                                    }
                                    writer.FD();
                                    headPos.foot = CMCPenPosition.Down;
                                }
                                writer.PD(0);
                                headPos.pen = CMCPenPosition.Down;
                            }
                            else
                                if( cutDist >= (boardIni.PlungeDist + boardIni.TanOvercut)/2.0 )
                                    movingPlunge = false;
                        }

                        // After a lifted travel move, or when a moving plunge ended with the pen
                        // up, the pen is lowered here on the same rules.
                        if (headPos.pen == CMCPenPosition.Up && !movingPlunge)
                        {
                            if (headPos.foot == CMCPenPosition.Up)
                            {
                                writer.RO(headPos.x, headPos.y, headPos.r);
                                if (ToolUtil.IsPen(tool))
                                {
                                    writer.PD(0);
                                    headPos.pen = CMCPenPosition.Down;
                                }
                                writer.FD();
                                headPos.foot = CMCPenPosition.Down;
                            }
                            writer.PD(0);
                            headPos.pen = CMCPenPosition.Down;
                        }
                    }
                }
            }
            // The tangent at EndT gives the end rotation and perpendicular.
            x1 = spline.DXofT(spline.EndT);
            y1 = spline.DYofT(spline.EndT);

            double d2x, d2y;

            d2x = spline.DDXofT(t);
            d2y = spline.DDYofT(t);

            // Only non-tangent ends get an explicit end point: the curve end pushed along EndAngle
            // by Overcut, with the same tapers as the samples.
            if (!spline.EndTan)
            {
                sTemp = Math.Atan2(-x1, y1);
                s = Math.Sin(sTemp);
                c = Math.Cos(sTemp);
                startY = Math.Sin(spline.EndAngle);
                startX = Math.Cos(spline.EndAngle);

                end.X = (float)(spline.XofT(spline.EndT) + spline.Overcut * startX);
                end.Y = (float)(spline.YofT(spline.EndT) + spline.Overcut * startY);

                double angle = Math.Atan2(y1, x1);
                // compute rotation in steps
                rotation = boardIni.StepsPerRev * angle / (2.0 * Math.PI) + boardIni.RotateOrigin;

                // Wrap renumbering for the end rotation, as at the start.
                if (2 * (rotation - headPos.r) > stepsPerRev)
                {
                    headPos.r += stepsPerRev;
                    writer.PSR(headPos.r);
                }
                else if (2 * (headPos.r - rotation) > stepsPerRev)
                {
                    headPos.r -= stepsPerRev;
                    writer.PSR(headPos.r);
                }

                // Plunge taper at the end point while a moving plunge is still running.
                if (movingPlunge)
                {
                    if (boardIni.TanOvercut <= boardIni.PlungeDist)
                        nudgeFactor = 0.0;
                    else if (cutDist < boardIni.PlungeDist)
                        nudgeFactor = nudge;
                    else if (cutDist > (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                        nudgeFactor = 0.0;
                    else
                    {
                        nudgeFactor = (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - cutDist;
                        nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                    }

                    end.X += (float)(nudgeFactor * c);
                    end.Y += (float)(nudgeFactor * s);
                    rotation += nudgeFactor * boardIni.NudgeRot;
                }
                else if (spline.NudgeUnplunge)
                {
                    // Unplunge taper at the end point; reaching TanOvercut here ends the cut with
                    // the unplunge delay.
                    if (cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                        nudgeFactor = 0.0;
                    else
                    {
                        if (cutDist >= boardIni.TanOvercut)
                        {
                            writer.END();
                            writer.PU(0);
                            writer.DELAY(boardIni.UnplungeDelay);
                            headPos.pen = CMCPenPosition.Up;
                            return corners;
                        }
                        else
                        {
                            nudgeFactor = cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0;
                            nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                        }
                    }
                    if (configs.cutFromFront[layer] || ToolUtil.FrontCutsRequired(tool))
                        nudgeFactor = -nudgeFactor;

                    if (ToolUtil.IsBevel(tool, BevelToolType.BevelChamfer22) ||
                            ToolUtil.IsBevel(tool, BevelToolType.BevelChamfer45) ||
                            ToolUtil.IsBevel(tool, BevelToolType.BevelCut22) ||
                            ToolUtil.IsBevel(tool, BevelToolType.BevelCut45))
                        nudgeFactor = -nudgeFactor;

                    end.X += (float)(nudgeFactor * (double)boardIni.UnplungeNudge * c);
                    end.Y += (float)(nudgeFactor * (double)boardIni.UnplungeNudge * s);
                    rotation -= nudgeFactor * boardIni.UnplungeRot;
                }
                // The end point is written only if it lies strictly inside the rail limits and the
                // current mat size. The front and back passes widen the mat by 0.22 inch around
                // the circuit, which admits overcut ends just beyond the mat. Otherwise the head
                // stays at the last sample.
                if (end.X > spline.RailMinX && end.Y > spline.RailMinY && end.X < configs.matWidth && end.Y < configs.matHeight)
                {
                    headPos.x = (int)end.X;
                    headPos.y = (int)end.Y;
                    headPos.r = (int)rotation;
                    writer.POS(headPos.x, headPos.y, headPos.r);
                }
            }
            // End-of-cut handling runs only for non-tangent ends; tangent ends leave the pen down
            // for the next entity.
            if (!spline.EndTan)
            {
                writer.END();
                if (ToolUtil.IsDeboss(tool))
                {
                    // Deboss set to plunge loads its delay for the next plunge and lifts.
                    // Otherwise it waits its delay and backs up by the master and tool overshoot
                    // along the end angle, staying down.
                    if (configs.deboss[ToolUtil.DebossIndex(tool)].plunge)
                    {
                        writer.SET13(configs.deboss[ToolUtil.DebossIndex(tool)].delay);

                        writer.PU(0);
                        headPos.pen = CMCPenPosition.Up;
                    }
                    else
                    {
                        writer.DELAY(configs.deboss[ToolUtil.DebossIndex(tool)].delay);
                        headPos.x -= (int)((configs.debossMaster.overshoot + configs.deboss[ToolUtil.DebossIndex(tool)].overshoot) * Math.Cos(spline.EndAngle));
                        headPos.y -= (int)((configs.debossMaster.overshoot + configs.deboss[ToolUtil.DebossIndex(tool)].overshoot) * Math.Sin(spline.EndAngle));
                        writer.BEG();
                        writer.POS(headPos.x, headPos.y, headPos.r);
                        writer.END();
                    }
                }
                else if (ToolUtil.IsPen(tool))
                {
                    // Pens wait the plunge delay and back up by their overshoot along the end
                    // angle, staying down.
                    writer.DELAY(boardIni.PlungeDelay);
                    headPos.x -= (int)((configs.penMaster.overshoot + configs.pen[ToolUtil.PenIndex(tool)].overshoot) * Math.Cos(spline.EndAngle));
                    headPos.y -= (int)((configs.penMaster.overshoot + configs.pen[ToolUtil.PenIndex(tool)].overshoot) * Math.Sin(spline.EndAngle));
                    writer.BEG();
                    writer.POS(headPos.x, headPos.y, headPos.r);
                    writer.END();
                }
                else if (ToolUtil.IsVinyl(tool))
                {
                        // Vinyl always backs up by its overshoot here; unlike ConvertLine, the
                        // plunge setting is not checked.
                        writer.DELAY(boardIni.PlungeDelay);
                        headPos.x -= (int)((configs.vinylMaster.overshoot + configs.vinyl[0].overshoot) * Math.Cos(spline.EndAngle));
                        headPos.y -= (int)((configs.vinylMaster.overshoot + configs.vinyl[0].overshoot) * Math.Sin(spline.EndAngle));
                        writer.BEG();
                        writer.POS(headPos.x, headPos.y, headPos.r);
                        writer.END();
                }
                else
                {
                    // Blades lift, wait one delay unit, retract along the end angle by the backoff
                    // distance, then wait the unplunge delay.
                    writer.SET13(0);
                    writer.PU(0);
                    headPos.pen = CMCPenPosition.Up;
                    writer.DELAY(1);
                    double retract;
                    retract = boardIni.StepsPerInch * unplungeBackoff / 1000.0;

                    headPos.x -= (int)(retract * Math.Cos(spline.EndAngle));
                    headPos.y -= (int)(retract * Math.Sin(spline.EndAngle));
                    writer.BEG();
                    writer.POS(headPos.x, headPos.y, headPos.r);
                    writer.END();
                    writer.DELAY(boardIni.UnplungeDelay);
                }
            }

            // opportunity for other operations
            writer.WriteCommand("OCBU,0," + tool.PathStartToken + "," + 
                                (spline.ExteriorBU ? "1" : "0") + ","  + 
                                spline.Start.X.ToString("0") + "," + 
                                spline.Start.Y.ToString("0") + "," + 
                                start.X.ToString("0") + "," + 
                                start.Y.ToString("0"));

            // OCBU records as in ConvertLine. The end record's written point stays (0,0) for a
            // tangent end, because end is only assigned in the non-tangent branch.
            writer.WriteCommand("OCBU,1," + tool.PathStartToken + "," + 
                                (spline.ExteriorOC ? "1" : "0") + ","  + 
                                spline.End.X.ToString("0") + "," + 
                                spline.End.Y.ToString("0") + "," + 
                                end.X.ToString("0") + "," +
                                end.Y.ToString("0"));

            // The corner count is returned even when clipping wrote no cut, so group totals count
            // corners by sweep, not by cutting actually done.
            return corners;
        }
    }
}
