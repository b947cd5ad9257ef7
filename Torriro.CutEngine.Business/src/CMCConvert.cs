/*
 * Prepares tool-tagged circuits of line, arc and spline entities for a cutting board, and supplies
 * the shared geometry, tool, speed, rotation and bounds helpers that subclasses call from their
 * Convert overrides. In this class the base Convert and the per-tool Convert hooks all return 0.
 * CreaseAdjust and CircuitAdjust split, merge or drop circuits in place. TanCheck, CCWAdj, HeadAdj
 * and OCBUAdj then set tangency flags, direction, head offset and per-joint backup and overcut on
 * the entities. HeadAdj leaves its result in headAdjVal, which OCBUAdj reads at tangent joints, so
 * HeadAdj must run first. The constructor loads board constants, but the configs and zoneState
 * fields read by most helpers must be assigned before those helpers run.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.Business
{
    public class CMCConvert
    {
        /// <summary>
        /// Static, so one logger serves every instance; CircuitAdjust writes to it when it discards
        /// an open circuit that cannot be joined.
        /// </summary>
        protected static readonly Logger logger = new Logger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        // Properties

        protected int cutDist;
        /// <summary>
        /// ApplyExtraDenseSpeed scales this and arcSpeed in place by
        /// configs.extraDenseSpeedPercent, and UnapplyExtraDenseSpeed divides them back.
        /// </summary>
        protected int lineSpeed;
        protected int lineAccel;
        /// <summary>
        /// Overwritten as a side effect each time GetToolLineSpeed or GetToolArcSpeed runs, with
        /// the line acceleration peak for that tool and layer.
        /// </summary>
        protected int lineAccelMax;
        protected int arcSpeed;
        protected int arcAccel;
        protected int arcAccelMax;
        /// <summary>
        /// Holds the last percentage GetToolSpeeds read from the CutSpeeds section of configs.dat,
        /// or 100 when the key is absent.
        /// </summary>
        protected int speedPercent;
        /// <summary>
        /// Set by GetCircleRotation to twice the signed curvature of the first spline at its start,
        /// negated for clockwise tools, and 0 when the circuit starts with another entity type.
        /// </summary>
        protected double plungeCurvature;
        protected double plungeFactor;
        /// <summary>
        /// Result of the last HeadAdj call. OCBUAdj reads it to size the backups at tangent joints,
        /// so it only describes the circuit that HeadAdj processed last.
        /// </summary>
        protected double headAdjVal;
        /// <summary>
        /// Reset to zero by GetCircleRotation.
        /// </summary>
        protected double nudge;
        protected double nudgeFactor;

        /// <summary>
        /// Cleared by CheckLineBounds and CheckLineBoundsLegacyCMC whenever they clip or reject a
        /// line at a sheet, rail or board limit.
        /// </summary>
        protected bool movingPlunge;

        protected ToolType currentTool;

        protected WizHardwareFlavor hardwareFlavor;
        protected BimType bimTarget;

        /// <summary>
        /// Per-zone cutting settings that nearly every helper reads: thickness per layer, front
        /// cutting flags, tool sets, origin and groove depth. The constructor does not set it, so
        /// it must be assigned before those helpers run. Bounds failures are recorded on it through
        /// BoundsFail.
        /// </summary>
        protected ConvertConfig configs;
        /// <summary>
        /// Also left unset by the constructor. IsTool, ConfigTypeFromTool, GetToolsNeeded and the
        /// bounds checks read its front usage, sheet size and zone side.
        /// </summary>
        protected ZoneState zoneState;
        /// <summary>
        /// Board constants loaded for the hardware flavor and target: steps per inch, depth
        /// increment, board size, speeds and accelerations. ApplyExtraDenseSpeed and
        /// UnapplyExtraDenseSpeed change its eight-ply speeds in place, and GetToolSpeeds sees
        /// those changes.
        /// </summary>
        protected BoardIni boardIni;
        protected CMCWriter writer;
        protected CMCHeadState headState;
        /// <summary>
        /// Source of the CutSpeeds percentages that GetToolSpeeds applies to the board speeds.
        /// </summary>
        protected IniFile defaults;

        protected int unplungeBackoff;

        // Constants

        protected const int SubArcs = 40;

        protected const int OrigPlungeDelay = 500;
        protected const int FootDelay = 500;

        protected const int PenAngle = 90;
        protected const int PenAngleZ2 = 0;

        protected const int VinylAngle = 80;

        protected const float OutsidePadding = 0.22f;

        /// <summary>
        /// Progress event called when a circuit is processed
        /// </summary>
        public event EventHandler ConvertProgress;

        /// <summary>
        /// Called when a circuit is processed by the converter
        /// </summary>
        protected void OnConvertProgress()
        {
            // Raised with a null sender and empty arguments. CircuitAdjust raises it once for each
            // circuit it removes, whether the circuit is empty, open, or merged into its
            // neighbour. The null check skips the call when nothing has subscribed.
            if(ConvertProgress != null)
            {
                ConvertProgress(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Number of waypoints; subclasses will override this
        /// </summary>
        public virtual int Waypoints
        {
            get
            {
                // The base class reports no waypoints.
                return 0;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CMCConvert(WizHardwareFlavor hardwareFlavor, BimType bimTarget)
        {
            this.hardwareFlavor = hardwareFlavor;
            this.bimTarget = bimTarget;
            // The board settings are loaded for this hardware and target at construction. The
            // cut-speed defaults come from Configs\configs.dat under the Torriro path.
            boardIni = new BoardIni();
            // Must complete before any helper runs, because every step, depth, size and speed
            // calculation reads boardIni.
            boardIni.Load(hardwareFlavor, bimTarget);
            headState = new CMCHeadState();
            // The path is built from Localization.GetWizPath. GetToolSpeeds reads the CutSpeeds
            // section of this file and uses 100 percent when a key is missing.
            defaults = new IniFile(Localization.GetWizPath() + "\\Configs\\configs.dat");
        }

        /// <summary>
        /// Converts a processed circuits object into a command list for sending to the board
        /// </summary>
        /// <returns>Converted comamnds in order</returns>
        public virtual int Convert(Circuits circuits, ConvertConfig configs, int layer, List<string> commands, ZoneState zoneState)
        {
            // The base conversion adds nothing to commands and returns 0.
            return 0;
        }

        /// <summary>
        /// This hook and the other per-tool hooks down to ConvertSpline all return 0 in this class.
        /// offsetX and offsetY are ref parameters, so changes made by an override reach the caller.
        /// </summary>
        protected virtual int ConvertVinylCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            return 0;
        }

        protected virtual int ConvertPenCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            return 0;
        }

        protected virtual int ConvertDebossCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            return 0;
        }

        protected virtual int ConvertVGrooveCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            return 0;
        }

        protected virtual int ConvertHingeCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            return 0;
        }

        protected virtual int ConvertCreaseCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            return 0;
        }

        protected virtual int ConvertFrontCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            return 0;
        }

        protected virtual int ConvertBackCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            return 0;
        }

        protected virtual int ConvertHalfNinetyCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
        {
            return 0;
        }

        protected virtual int ConvertLine(Line line, Tool tool, int layer, CMCHeadState headPos)
        {
            return 0;
        }

        protected virtual int ConvertSpline(Spline spline, Tool tool, int layer, CMCHeadState headPos)
        {
            return 0;
        }

        /// <summary>
        /// Breaks 'crease' circuits into individual segments, for individual creasing action
        /// </summary>
        /// <param name="circuits"></param>
        public void CreaseAdjust(Circuits circuits)
        {
            // Break circuits into parts

            for(int i = 0; i < circuits.Count; i++)
            {
                // New circuits are inserted just after index i. The outer loop reaches them next
                // and skips them, because each holds a single entity.
                var circuit = circuits[i];
                if (!ToolUtil.IsCrease(circuit.Tool))
                    continue;

                if (circuit.Entities.Count == 1)
                    continue;

                // The loop walks backward and always inserts at i+1, which keeps the original
                // order. Entity 0 stays in the trimmed original, and entities 1 to n-1 move into
                // consecutive new circuits. Example: entities A, B, C give circuits [A], [B], [C].
                // A crease circuit with no entities is left as it is.
                for (int j = circuit.Entities.Count - 1; j >= 1; j--)
                {
                    var ent = circuit.Entities[j];
                    // Each new circuit keeps the crease tool and the layer of the circuit it came
                    // from.
                    var newCircuit = new Circuit(circuit.Tool, circuit.Layer);
                    circuits.Insert(i+1, newCircuit);
                    newCircuit.Entities.Add(ent);
                    circuit.Entities.Remove(ent);
                }
            }

            // Flip segments for proper cut layout

            for(int i = 0; i < circuits.Count; i++)
            {
                var circuit = circuits[i];
                if (!ToolUtil.IsCrease(circuit.Tool))
                    continue;

                // After the split pass, each crease circuit holds at most one entity, so reversing
                // the circuit flips just that segment.
                for(int j = 0; j < circuit.Entities.Count; j++)
                {
                    var ent = circuit.Entities[j];

                    var start = ent.Start;
                    var end = ent.End;

                    // Segments whose X and Y do not decrease are kept, and so are zero-length
                    // segments. Example: (2,3) to (5,8) stays as it is.
                    if ((start.X < end.X && start.Y < end.Y) ||
                        (start.X == end.X && start.Y < end.Y) ||
                        (start.X < end.X && start.Y == end.Y) ||
                        (start.X == end.X && start.Y == end.Y))
                    {
                        continue;
                    }

                    // Every other sign combination is reversed, including mixed ones where one
                    // coordinate rises and the other falls. Example: (5,8) to (2,3) becomes (2,3)
                    // to (5,8), and (1,5) to (4,2) becomes (4,2) to (1,5).
                    if ((start.X > end.X && start.Y > end.Y) ||
                        (start.X == end.X && start.Y > end.Y) ||
                        (start.X > end.X && start.Y == end.Y) ||
                        (start.X < end.X && start.Y > end.Y) ||
                        (start.X > end.X && start.Y < end.Y))
                    {
                        circuit.Reverse();
                    }
                }
            }
        }

        /// <summary>
        /// Removes invalid circuits and adjusts tangente endpoints to avoid blade bumping
        /// </summary>
        /// <param name="circuits">Circuits to process</param>
        /// <param name="layer">The current cut layer</param>
        public void CircuitAdjust(Circuits circuits, int layer, ZoneState zoneState)
        {
            int i;
            for (i = 0; i < circuits.Count; i++)
            {
                Circuit circuit = circuits[i];

                // Empty circuits are dropped. i is decremented so the circuit that slides into
                // slot i is examined on the next pass.
                if (circuit.Entities.Count == 0)
                {
                    circuits.RemoveAt(i);
                    OnConvertProgress();
                    i--;
                    continue;
                }

                CircuitEntity entity = circuit.Entities[0];

                // These bevel types, and the deboss, pen, vinyl, crease and hinge tools below,
                // skip the closure test and are kept as given, whether open or closed.
                if (ToolUtil.IsBevel(circuit.Tool, BevelToolType.FrontTangentialPlunge) ||
                    ToolUtil.IsBevel(circuit.Tool, BevelToolType.FrontPlunge) ||
                    ToolUtil.IsBevel(circuit.Tool, BevelToolType.Outside45) ||
                    ToolUtil.IsBevel(circuit.Tool, BevelToolType.FrontDropPlunge))
                {
                    continue;
                }

                if (ToolUtil.IsDeboss(circuit.Tool) || ToolUtil.IsPen(circuit.Tool) ||
                    ToolUtil.IsVinyl(circuit.Tool) || ToolUtil.IsCrease(circuit.Tool) ||
                    ToolUtil.IsHinge(circuit.Tool))
                {
                    continue;
                }

                // Closure test: the gap between the first start and the last end, divided by
                // StepsPerInch, must be at most 0.005. Example: at 1000 steps per inch, a gap of 4
                // steps gives 0.004, so the circuit counts as closed.
                var start = entity.Start;
                var end = circuit.LastEntity.End;
                if (!(MathUtil.Hypot(end.X - start.X, end.Y - start.Y)/boardIni.StepsPerInch <= 0.005))
                {
                    // An open V or VDrop circuit is joined with the circuit that follows it. The
                    // code reads circuits[i + 1] directly, so such a circuit must be followed by
                    // another one.
                    if (ToolUtil.IsBevel(circuit.Tool, BevelToolType.V) ||
                        ToolUtil.IsBevel(circuit.Tool, BevelToolType.VDrop))
                    {
                        // The following circuit is removed from the list and counted in progress.
                        // Its entities are appended to this circuit, with a short connector line
                        // before and after them.
                        var circuit2 = circuits[i + 1];
                        circuits.RemoveAt(i + 1);
                        OnConvertProgress();
                        entity = circuit.LastEntity;
                        var point = entity.End;
                        // The connector's end lies 0.01 units from the current end, in the
                        // direction EndAngle minus a quarter turn, which is perpendicular to the
                        // path there. Example: an EndAngle of pi/2 gives an offset of (0.01, 0).
                        var s = Math.Sin(entity.EndAngle - Math.PI / 2);
                        var c = Math.Cos(entity.EndAngle - Math.PI / 2);
                        point.X += (0.01 * c).ToFloat();
                        point.Y += (0.01 * s).ToFloat();
                        // The Line is built from its end point only. The next assignments give it
                        // a start at the previous end and set both of its angles to EndAngle plus
                        // a quarter turn.
                        circuit.Entities.Add(new Line(point));
                        circuit.LastEntity.Start = entity.End;
                        circuit.LastEntity.StartAngle = entity.EndAngle + Math.PI / 2;
                        circuit.LastEntity.EndAngle = entity.EndAngle + Math.PI / 2;
                        // The second circuit's entities follow in their own order.
                        for (int j = 0; j < circuit2.Entities.Count; j++)
                        {
                            circuit.Entities.Add(circuit2.Entities[j]);
                        }
                        // A second connector is built by the same rule from the new last entity,
                        // so the merged circuit also ends 0.01 units to the side of its final
                        // point.
                        entity = circuit.LastEntity;
                        point = entity.End;
                        s = Math.Sin(entity.EndAngle - Math.PI / 2);
                        c = Math.Cos(entity.EndAngle - Math.PI / 2);
                        point.X += (0.01 * c).ToFloat();
                        point.Y += (0.01 * s).ToFloat();
                        circuit.Entities.Add(new Line(point));
                        circuit.LastEntity.Start = entity.End;
                        circuit.LastEntity.StartAngle = entity.EndAngle + Math.PI / 2;
                        circuit.LastEntity.EndAngle = entity.EndAngle + Math.PI / 2;
                    }
                    else
                    {
                        // Any other open circuit is removed, counted in progress and logged as an
                        // error. Its entities are cleared as well.
                        circuits.RemoveAt(i);
                        OnConvertProgress();
                        i--;
                        circuit.Entities.Clear();
                        logger.Error("Incomplete circuit discarded.");
                        continue;
                    }
                }
            }

            // Once every circuit is settled, outside starts are optimized. This is skipped when
            // outside cutting is off or the outside mode is AsDesigned.
            if (zoneState.CutOutside && zoneState.OutsideMode != OutsideCutMode.AsDesigned)
                circuits.OptimizeOutsideStarts();
        }

        /// <summary>
        /// Checks the tangency of the circuit's entities and adjusts it accordingly
        /// </summary>
        /// <param name="circuit">Circuit to process</param>
        /// <param name="layer">The current cut layer</param>
        protected void TanCheck(Circuit circuit, int layer)
        {
            // tanThresh is compared in degrees: a joint counts as tangent when its turn, converted
            // from radians, is below this value.
            double tanThresh;
            // Tool families are tested in a fixed priority order. A tool that matches none of them
            // uses the bevel threshold.
            if (IsTool(circuit.Tool, ToolType.Ninety, layer))
            {
                tanThresh = configs.ninety.master.tanThresh;
            }
            else if (IsTool(circuit.Tool, ToolType.Intricate, layer))
            {
                tanThresh = configs.intricate.master.tanThresh;
            }
            else if (IsTool(circuit.Tool, ToolType.Deep, layer))
            {
                tanThresh = configs.deep.master.tanThresh;
            }
            else if (IsTool(circuit.Tool, ToolType.Front45, layer))
            {
                tanThresh = configs.front45.master.tanThresh;
            }
            else
            {
                tanThresh = configs.bevel.master.tanThresh;
            }

            // prev starts at the last entity, so the first pass tests the closing joint from the
            // last entity back to the first.
            CircuitEntity prev = circuit.LastEntity;
            foreach (CircuitEntity entity in circuit.Entities)
            {
                // The turn is wrapped into the range -pi to pi, so a small turn across the angle
                // seam is not read as nearly a full turn. Example: 3.1 minus -3.1 is 6.2, which
                // wraps to about -0.083.
                double difference = entity.StartAngle - prev.EndAngle;
                if (difference < -Math.PI)
                {
                    difference += Math.PI * 2;
                }
                if (difference > Math.PI)
                {
                    difference -= Math.PI * 2;
                }
                // Flags are set only where the entities meet exactly. At joints with a gap,
                // StartTan and EndTan keep whatever values they had before.
                if (entity.Start == prev.End)
                {
                    // Both sides of the joint get the same flag. Example: with tanThresh 10 and a
                    // turn of 0.1 rad, 0.1*180 = 18 is below 10*pi = 31.4, so the joint is tangent
                    // (about 5.7 degrees).
                    entity.StartTan = Math.Abs(difference) * 180 < tanThresh * Math.PI;
                    prev.EndTan = entity.StartTan;
                }
                prev = entity;
            }
        }

        /// <summary>
        /// Measures whether a circuit is clockwise or counterclockwise and reverses it if it's opposite of the current tool
        /// </summary>
        /// <param name="circuit">Circuit to return the rotation of</param>
        /// <param name="layer">The current cutting layer</param>
        /// <returns>CCW value</returns>
        protected double CCWAdj(Circuit circuit, int layer)
        {
            // Adds up each joint turn plus each entity's sweep. For a closed loop the total is
            // about +2pi or -2pi, and its sign is compared with the tool's cut direction at the
            // end. Example: a square of four lines that turns +pi/2 at each joint totals 2pi.
            int count = circuit.Entities.Count;
            double difference;
            double ccw = 0;
            CircuitEntity entity;
            // prev starts at the last entity, so the first joint measured is the closing one.
            CircuitEntity prev = circuit.LastEntity;
            for (int i = 0; i < count; i++)
            {
                entity = circuit.Entities[i];
                difference = entity.StartAngle - prev.EndAngle;
                if (difference < -Math.PI)
                {
                    difference += Math.PI * 2;
                }
                if (difference > Math.PI)
                {
                    difference -= Math.PI * 2;
                }
                // With a single entity, prev and entity are the same object. Nothing is added, ccw
                // stays 0, and the direction rule at the end reverses the circuit for
                // counterclockwise tools.
                if (entity != prev)
                {
                    // A gap of more than one unit in X or Y means the circuit is not a continuous
                    // loop. The method then returns 0 at once and leaves the circuit as it is.
                    if (Math.Abs(entity.Start.X - prev.End.X) > 1 || Math.Abs(entity.Start.Y - prev.End.Y) > 1)
                    {
                        return 0;
                    }
                    // After wrapping, a difference of exactly pi or -pi is a reversal at a cusp,
                    // and its sign is ambiguous. The branches below take the sign from the
                    // neighbouring geometry.
                    if (Math.Abs(difference) < Math.PI)
                    {
                        ccw += difference;
                    }
                    else
                    {
                        // For two arcs that sweep in opposite senses, the sign comes from whether
                        // the current arc's radius is larger, combined with the sign of its sweep.
                        if (((entity.Sweep < 0 && prev.Sweep > 0) || (entity.Sweep > 0 && prev.Sweep < 0)) &&
                            entity.EntityType == CircuitEntityType.Arc && prev.EntityType == CircuitEntityType.Arc)
                        {
                            if ((((Arc) entity).Radius > ((Arc) prev).Radius) == (entity.Sweep > 0))
                            {
                                ccw -= Math.PI;
                            }
                            else
                            {
                                ccw += Math.PI;
                            }
                        }
                        else if (entity.Sweep > 0 || prev.Sweep > 0)
                        {
                            ccw -= Math.PI;
                        }
                        else if (entity.Sweep < 0 || prev.Sweep < 0)
                        {
                            ccw += Math.PI;
                        }
                        else if (MathUtil.Hypot(entity.Start.X - entity.End.X, entity.Start.Y - entity.End.Y) <
                                 MathUtil.Hypot(prev.Start.X - prev.End.X, prev.Start.Y- prev.End.Y)) // go two ahead
                        {
                            var next = circuit.Entities[(i + 1)%count];
                            difference = next.StartAngle - prev.EndAngle;
                            if (difference < -Math.PI)
                            {
                                difference += Math.PI * 2;
                            }
                            if (difference > Math.PI)
                            {
                                difference -= Math.PI * 2;
                            }
                            ccw += difference;
                            difference = next.StartAngle - entity.EndAngle;
                            if (difference < -Math.PI)
                            {
                                difference += Math.PI * 2;
                            }
                            if (difference > Math.PI)
                            {
                                difference -= Math.PI * 2;
                            }
                            ccw -= difference;
                        }
                        else // go two behind
                        {
                            var prev2 = circuit.Entities[(i - 2 + count)%count];
                            difference = entity.StartAngle - prev2.EndAngle;
                            if (difference < -Math.PI)
                            {
                                difference += Math.PI*2;
                            }
                            if (difference > Math.PI)
                            {
                                difference -= Math.PI*2;
                            }
                            ccw += difference;
                            difference = prev.StartAngle - prev2.EndAngle;
                            if (difference < -Math.PI)
                            {
                                difference += Math.PI*2;
                            }
                            if (difference > Math.PI)
                            {
                                difference -= Math.PI*2;
                            }
                            ccw -= difference;
                        }
                    }
                    // Each entity's own sweep is added after its joint turn, and prev only
                    // advances past entities that were processed.
                    ccw += entity.Sweep;
                    prev = entity;
                }
            }
            // The circuit is reversed when the tool cuts clockwise and ccw is positive, or when it
            // cuts counterclockwise and ccw is zero or negative. The value returned is the total
            // measured before any reversal.
            if ((GetCutDirection(circuit.Tool, layer) == CMCCutDirection.Clockwise) == (ccw > 0))
            {
                circuit.Reverse();
            }
            return ccw;
        }

        /// <summary>
        /// Aggregated all of the head adjustment values for each entity in the circuit
        /// </summary>
        /// <param name="circuit">Circuit to fetch head adjustment value for</param>
        /// <param name="layer">Current cutting layer</param>
        protected void HeadAdj(Circuit circuit, int layer)
        {
            // toolSet defaults to the bevel set. The family tests run in the same order as in
            // TanCheck, so a tool resolves to the same set in both methods.
            ToolSet toolSet = configs.bevel;
            if (IsTool(circuit.Tool, ToolType.Ninety, layer))
            {
                toolSet = configs.ninety;
            }
            else if (IsTool(circuit.Tool, ToolType.Intricate, layer))
            {
                toolSet = configs.intricate;
            }
            else if (IsTool(circuit.Tool, ToolType.Deep, layer))
            {
                toolSet = configs.deep;
            }
            else if (IsTool(circuit.Tool, ToolType.Front45, layer))
            {
                toolSet = configs.front45;
            }

            // The base value is a master opAdj: the deboss, pen, vinyl or crease master for those
            // tools, and otherwise the master of the selected tool set.
            if (ToolUtil.IsDeboss(circuit.Tool))
            {
                headAdjVal = configs.debossMaster.opAdj;
            }
            else if (ToolUtil.IsPen(circuit.Tool))
            {
                headAdjVal = configs.penMaster.opAdj;
            }
            else if (ToolUtil.IsVinyl(circuit.Tool))
            {
                headAdjVal = configs.vinylMaster.opAdj;
            }
            else if (ToolUtil.IsCrease(circuit.Tool))
            {
                headAdjVal = configs.creaseMaster.opAdj;
            }
            else
            {
                headAdjVal = toolSet.master.opAdj;
            }

            // Scale for the thickness correction below: 0 for Ninety tools, which cancels the
            // correction, 0.7813 for Intricate tools, and 1 otherwise.
            double adjFactor = 1.0;
            if (IsTool(circuit.Tool, ToolType.Ninety, layer))
            {
                adjFactor = 0.0;
            }
            else if (IsTool(circuit.Tool, ToolType.Intricate, layer))
            {
                adjFactor = 0.7813;
            }

            // The thickness term is StepsPerInch*adjFactor*thickness. The Reverse/Outside group
            // subtracts it when not cutting from the front, the Forward/Plunge group subtracts it
            // when cutting from the front, and GrooveUSA and VUSA always subtract it. Example:
            // 1000 steps per inch, factor 1 and thickness 0.06 subtract 60.
            if (circuit.Tool is CMCBevelTool)
            {
                switch ((circuit.Tool as CMCBevelTool).Bevel)
                {
                    case BevelToolType.Reverse:
                    case BevelToolType.DropReverseSlice:
                    case BevelToolType.Outside:
                    case BevelToolType.DropReverseCut:
                    case BevelToolType.FrontDropReverseSlice:
                    case BevelToolType.FrontOutsidePlunge:
                        if (!configs.cutFromFront[layer])
                        {
                            headAdjVal -= boardIni.StepsPerInch * adjFactor * configs.matThickness[layer];
                        }
                        break;
                    case BevelToolType.Forward:
                    case BevelToolType.Drop:
                    case BevelToolType.FrontTangentialPlunge:
                    case BevelToolType.Plunge:
                    case BevelToolType.DropPlunge:
                    case BevelToolType.FrontDropPlunge:
                    case BevelToolType.FrontPlunge:
                        if (configs.cutFromFront[layer])
                        {
                            headAdjVal -= boardIni.StepsPerInch * adjFactor * configs.matThickness[layer];
                        }
                        break;
                    case BevelToolType.GrooveUSA:
                        headAdjVal -= boardIni.StepsPerInch * adjFactor * configs.matThickness[layer];
                        break;
                    case BevelToolType.VUSA:
                        headAdjVal -= boardIni.StepsPerInch * adjFactor * configs.matThickness[layer];
                        break;
                    default:
                        break;
                }
            }
            // Per-tool offsets: deboss, pen and crease add the opAdj of their indexed entry. An
            // index outside the array adds nothing.
            if (ToolUtil.IsDeboss(circuit.Tool))
            {
                int index = ToolUtil.DebossIndex(circuit.Tool);
                if (index >= 0 && index < configs.deboss.Length)
                {
                    headAdjVal += configs.deboss[index].opAdj;
                }
            }
            else if (ToolUtil.IsPen(circuit.Tool))
            {
                int index = ToolUtil.PenIndex(circuit.Tool);
                if (index >= 0 && index < configs.pen.Length)
                {
                    headAdjVal += configs.pen[index].opAdj;
                }
            }
            else if (ToolUtil.IsCrease(circuit.Tool))
            {
                int index = ToolUtil.CreaseIndex(circuit.Tool);
                if (index >= 0 && index < configs.crease.Length)
                {
                    headAdjVal += configs.crease[index].opAdj;
                }
            }
            else if (ToolUtil.IsVinyl(circuit.Tool))
            {
                if ((circuit.Tool as CMCPenTool).Pen == PenToolType.Vinyl2)
                {
                    headAdjVal += configs.vinyl[0].opAdj;
                }
                if ((circuit.Tool as CMCPenTool).Pen == PenToolType.Vinyl)
                {
                    headAdjVal += configs.vinyl[1].opAdj;
                }
            }
            else
            {
                int dir = (GetCutDirection(circuit.Tool, layer) == CMCCutDirection.CounterClockwise ? -1 : 1);
                // Each bevel family adds the openingAdj of its front or back config set, chosen by
                // cutFromFront for the layer. The groove families use the V-groove set on both
                // sides.
                switch ((circuit.Tool as CMCBevelTool).Bevel)
                {
                    case BevelToolType.Forward:
                    case BevelToolType.Plunge:
                    case BevelToolType.FrontTangentialPlunge:
                    case BevelToolType.FrontPlunge:
                        if (configs.cutFromFront[layer])
                        {
                            headAdjVal += dir * toolSet.frontFor.openingAdj;
                        }
                        else
                        {
                            headAdjVal += dir * toolSet.forward.openingAdj;
                        }
                        break;

                    case BevelToolType.Reverse:
                    case BevelToolType.DropReverseCut:
                        if (configs.cutFromFront[layer])
                        {
                            headAdjVal += dir * toolSet.frontRev.openingAdj;
                        }
                        else
                        {
                            headAdjVal += dir * toolSet.reverse.openingAdj;
                        }
                        break;

                    case BevelToolType.Outside:
                    case BevelToolType.FrontOutsidePlunge:
                    case BevelToolType.Outside45:
                        if (configs.cutFromFront[layer])
                        {
                            headAdjVal += dir * toolSet.frontOutside.openingAdj;
                        }
                        else
                        {
                            headAdjVal += dir * toolSet.outside.openingAdj;
                        }
                        break;

                    case BevelToolType.Drop:
                    case BevelToolType.DropPlunge:
                    case BevelToolType.FrontDropPlunge:
                        if (configs.cutFromFront[layer])
                        {
                            headAdjVal += dir * toolSet.frontDrop.openingAdj;
                        }
                        else
                        {
                            headAdjVal += dir * toolSet.dropOut.openingAdj;
                        }
                        break;

                    case BevelToolType.DropReverseSlice:
                    case BevelToolType.FrontDropReverseSlice:
                        if (configs.cutFromFront[layer])
                        {
                            headAdjVal += dir * toolSet.frontRevDrop.openingAdj;
                        }
                        else
                        {
                            headAdjVal += dir * toolSet.revDropOut.openingAdj;
                        }
                        break;

                    case BevelToolType.V135:
                    case BevelToolType.V90Pad:
                    case BevelToolType.Groove:
                    case BevelToolType.GrooveRUSA:
                        headAdjVal += dir * toolSet.vGroove.openingAdj;
                        break;

                    // V and VDrop subtract half the V width, while V90 and GrooveR add it. Both
                    // groups add the groove opening offset only when the circuit is closed.
                    case BevelToolType.V:
                    case BevelToolType.VDrop:
                        if (circuit.Closed)
                        {
                            headAdjVal += dir * toolSet.vGroove.openingAdj; // close mitered corners
                        }
                        headAdjVal -= dir * (toolSet.vWidth / 2.0); // set blade tip on vector line for clean fill in V
                        break;

                    case BevelToolType.V90:
                    case BevelToolType.GrooveR:
                        if (circuit.Closed)  // miter is OP for inside V
                        {
                            headAdjVal += dir * toolSet.vGroove.openingAdj;
                        }
                        headAdjVal += dir * (toolSet.vWidth / 2.0);
                        break;
                }
            }

            // Deboss and pen circuits whose first start differs from their last end get no offset
            // at all, which overrides every step above.
            if (ToolUtil.IsDeboss(circuit.Tool) || ToolUtil.IsPen(circuit.Tool))
            {
                if (circuit.Entities[0].Start != circuit.LastEntity.End) // open circuit
                {
                    headAdjVal = 0; // dont need head adj
                }
            }

            // Zero-length splines (LengthApprox of 0) get no offset. Every other entity receives
            // the same value.
            foreach (CircuitEntity entity in circuit.Entities)
            {
                if (!(entity is Spline) || ((entity as Spline).LengthApprox != 0))
                {
                    entity.HeadAdj(headAdjVal);
                }
            }
        }

        /// <summary>
        /// BackUp and OverCut aggregator
        /// </summary>
        /// <param name="circuit">Circuit to derive BU and OC for</param>
        /// <param name="layer">Current cut layer</param>
        /// <param name="closedCircuit">Indicator for specfied circuit</param>
        protected void OCBUAdj(Circuit circuit, int layer, bool closedCircuit)
        {
            // padFactor and frontTanOCFactorVM2 are turn sizes in radians compared with the
            // absolute turn. The other constants scale thickness and depth terms. tan(padFactor/2)
            // equals backupFactor, so a term of tan(|turn|/2) minus backupFactor turns positive
            // exactly when the turn exceeds padFactor.
            const double padFactor = 1.9106332362490186;
            const double backupFactor = 1.4142135623730951;

            const double frontTanOCFactorVM2 = 1.806416;
            const double frontTanOCFactorStandard = 2.078188;
            const double frontTanOCFactorV = 0.781273;

            // temp holds the opening offset for the current joint, and diff2 holds the part of a
            // turn beyond 3 rad.
            double temp = 0;
            double diff2 = 0;

            // cs starts with its four backup and overcut fields zeroed. For tools that never
            // reassign it below, the exterior and interior additions from those fields add
            // nothing.
            ConfigSet cs = new ConfigSet();

            // toolSet is replaced in the bevel branch. The V cases read vWidth from it, except in
            // the Deep branch, which reads configs.bevel.vWidth instead.
            ToolSet toolSet = configs.bevel; // toolset for add params -> OC/BU

            cs.exteriorBU = 0;
            cs.exteriorOC = 0;
            cs.interiorBU = 0;
            cs.interiorOC = 0;

            if (circuit.Entities.Count == 1)  // single entity -> ellipse, use id circle trigger for rotation
            {
                var entity = circuit.Entities[0];
                entity.ExteriorBU = true;
                entity.ExteriorOC = true;
                // For a single-entity Ninety circuit: start from the master backup and overcut,
                // and take StepsPerInch*DepthBase*DepthInc off the overcut. Then add the outside
                // set's exterior values and its openingAdj to both, using the front set when
                // cutting from the front.
                if (IsTool(circuit.Tool, ToolType.Ninety, layer))
                {
                    entity.Backup = configs.ninety.master.backup;
                    entity.Overcut = configs.ninety.master.overcut;
                    entity.Overcut -= boardIni.StepsPerInch * boardIni.DepthBase * boardIni.DepthInc;
                    if (configs.cutFromFront[layer])
                    {
                        entity.Backup += configs.ninety.frontOutside.exteriorBU;
                        entity.Overcut += configs.ninety.frontOutside.exteriorOC;
                        entity.Backup += configs.ninety.frontOutside.openingAdj;
                        entity.Overcut += configs.ninety.frontOutside.openingAdj;
                    }
                    else
                    {
                        entity.Backup += configs.ninety.outside.exteriorBU;
                        entity.Overcut += configs.ninety.outside.exteriorOC;
                        entity.Backup += configs.ninety.outside.openingAdj;
                        entity.Overcut += configs.ninety.outside.openingAdj;
                    }
                    // Except on the iCut3dXL target, one thickness length in steps is taken from
                    // the backup and added to the overcut.
                    if (bimTarget != BimType.iCut3dXL)
                    {
                        entity.Backup -= boardIni.StepsPerInch * configs.matThickness[layer];
                        entity.Overcut += boardIni.StepsPerInch * configs.matThickness[layer];
                    }
                }
                // For a single-entity crease circuit: the master values plus the indexed crease
                // entry, when the index is in range. Other single-entity tools return with only
                // the two exterior flags set.
                if (IsTool(circuit.Tool, ToolType.Crease, layer))
                {
                    entity.Backup = configs.creaseMaster.backup;
                    entity.Overcut = configs.creaseMaster.overcut;
                    int index = ToolUtil.CreaseIndex(circuit.Tool);
                    if (index > -1 && index < configs.crease.Length)
                    {
                        entity.Backup += configs.crease[index].backup;
                        entity.Overcut += configs.crease[index].overcut;
                    }
                }
                return;
            }
            // An empty circuit has no joints to adjust.
            if (circuit.Entities.Count == 0)
            {
                return;
            }
            // prev starts at the last entity, so the first joint handled is the closing one,
            // unless the first entity's StartTan is set.
            CircuitEntity prev = circuit.LastEntity;
            for (int i = 0; i < circuit.Entities.Count; i++)
            {
                var entity = circuit.Entities[i];
                // A tangent start on the first entity skips the closing joint entirely; prev just
                // moves to that entity.
                if (i == 0 && entity.StartTan)
                {
                    prev = entity;
                }
                else
                {
                    // This wrapping uses <= and >=, so an exact pi comes out as -pi. The result
                    // lies from -pi up to, but not including, pi.
                    double difference = entity.StartAngle - prev.EndAngle;
                    if (difference <= -Math.PI)
                    {
                        difference += Math.PI*2;
                    }
                    if (difference >= Math.PI)
                    {
                        difference -= Math.PI*2;
                    }
                    diff2 = 0;
                    // Turns larger than 3 rad are clamped to plus or minus 3, and the excess goes
                    // to diff2. Example: 3.1 gives diff2 0.1 and difference 3.0; -3.1 gives diff2
                    // -0.1 and difference -3.0.
                    if (Math.Abs(difference) > 3)
                    {
                        diff2 = difference < 0 ? difference + 3 : difference - 3;
                        difference -= diff2;
                    }
                    if (ToolUtil.IsBevel(circuit.Tool, BevelToolType.Forward) || 
                        ToolUtil.IsBevel(circuit.Tool, BevelToolType.Plunge) ||
                        ToolUtil.IsBevel(circuit.Tool, BevelToolType.FrontTangentialPlunge) ||
                        ToolUtil.IsBevel(circuit.Tool, BevelToolType.FrontPlunge) ||
                        ToolUtil.IsBevel(circuit.Tool, BevelToolType.Drop) ||
                        ToolUtil.IsBevel(circuit.Tool, BevelToolType.DropPlunge) ||
                        ToolUtil.IsBevel(circuit.Tool, BevelToolType.FrontDropPlunge) ||
                        ToolUtil.IsBevel(circuit.Tool, BevelToolType.V) ||
                        ToolUtil.IsBevel(circuit.Tool, BevelToolType.VDrop)
                        )
                    {
                        // diff2 is cleared at each joint and is only set when a turn exceeds
                        // 3 rad. A joint that does not exceed 3 rad applies no shift.
                        if (entity.EntityType == CircuitEntityType.Spline)
                        {
                            if(prev.EntityType == CircuitEntityType.Spline) 
                            {
                                diff2 *= 0.5;
                                entity.StartT -= diff2;
                                entity.StartAngle -= diff2;
                                prev.EndT += diff2;
                                prev.EndAngle += diff2;
                            }
                            else 
                            {
                                entity.StartT -= diff2;
                                entity.StartAngle -= diff2;
                            }
                        }
                        else if (prev.EntityType == CircuitEntityType.Spline)
                        {
                            prev.EndT += diff2;
                            prev.EndAngle += diff2;
                        }
                        else
                        {
                            diff2 *= 0.5;
                            entity.StartAngle -= diff2;
                            prev.EndAngle += diff2;
                        }
                    }
                    // A tangent joint gets a negative backup only when the head offset and the
                    // turn have the same sign, and prev's overcut copies it. Example: headAdjVal
                    // 20 and a turn of 0.2 give -1 - 20*tan(0.1), about -3.01. Otherwise earlier
                    // values stay.
                    if (entity.StartTan)
                    {
                        if ((headAdjVal > 0) == (difference > 0))
                        {
                            entity.Backup = -1 - Math.Abs(headAdjVal)*Math.Tan(Math.Abs(difference)/2);
                            prev.Overcut = entity.Backup;
                        }
                    }
                    else
                    {
                        // Pen, deboss and vinyl joints get zero backup and zero overcut.
                        if (ToolUtil.IsPen(circuit.Tool))
                        {
                            var penSet = configs.pen[ToolUtil.PenIndex(circuit.Tool)];

                            entity.Backup = 0;
                            prev.Overcut = 0;
                        }
                        else if (ToolUtil.IsDeboss(circuit.Tool))
                        {
                            var debossSet = configs.deboss[ToolUtil.DebossIndex(circuit.Tool)];

                            entity.Backup = 0;
                            prev.Overcut = 0;
                        }
                        else if (ToolUtil.IsVinyl(circuit.Tool))
                        {
                            if ((circuit.Tool as CMCPenTool).Pen == PenToolType.Vinyl2)
                            {
                                var vinylSet = configs.vinyl[0];
                            }
                            if ((circuit.Tool as CMCPenTool).Pen == PenToolType.Vinyl)
                            {
                                var vinylSet = configs.vinyl[1];
                            }

                            entity.Backup = 0;
                            prev.Overcut = 0;
                        }
                        else if (ToolUtil.IsCrease(circuit.Tool))
                        {
                            var creaseSet = configs.crease[ToolUtil.CreaseIndex(circuit.Tool)];
                            entity.Backup = configs.creaseMaster.backup;
                            entity.Overcut = configs.creaseMaster.overcut;

                            entity.Backup += creaseSet.backup;
                            entity.Overcut += creaseSet.overcut;
                        }
                        else
                        {
                            // Bevel joints: toolSet is chosen by family, and the master backup and
                            // overcut are loaded first. The depth term is then taken from the
                            // backup for Intricate tools and from the overcut for all others.
                            if (IsTool(circuit.Tool, ToolType.Deep, layer))
                            {
                                toolSet = configs.deep;
                            }
                            else if (IsTool(circuit.Tool, ToolType.Front45, layer))
                            {
                                toolSet = configs.front45;
                            }
                            else if (IsTool(circuit.Tool, ToolType.Normal, layer))
                            {
                                toolSet = configs.bevel;
                            }
                            else if (IsTool(circuit.Tool, ToolType.Ninety, layer))
                            {
                                toolSet = configs.ninety;
                            }
                            else if (IsTool(circuit.Tool, ToolType.Intricate, layer))
                            {
                                toolSet = configs.intricate;
                            }

                            entity.Backup = toolSet.master.backup;
                            prev.Overcut = toolSet.master.overcut;
                            if (IsTool(circuit.Tool, ToolType.Intricate, layer))
                            {
                                entity.Backup -= boardIni.StepsPerInch*boardIni.DepthBase*boardIni.DepthInc;
                            }
                            else
                            {
                                prev.Overcut -= boardIni.StepsPerInch*boardIni.DepthBase*boardIni.DepthInc;
                            }

                            // Adjust back up and over cut for tool angle and board type

                            var ct = (circuit.Tool as CMCBevelTool);

                            // cs becomes the front or back config set for the bevel family, or the
                            // V-groove set. For a bevel not listed here, cs keeps its previous
                            // value.
                            switch (ct.Bevel)
                            {
                                case BevelToolType.Forward:
                                case BevelToolType.FrontTangentialPlunge:
                                case BevelToolType.Plunge:
                                case BevelToolType.FrontPlunge:
                                    if (configs.cutFromFront[layer])
                                    {
                                        cs = toolSet.frontFor;
                                    }
                                    else
                                    {
                                        cs = toolSet.forward;
                                    }
                                    break;

                                case BevelToolType.Reverse:
                                case BevelToolType.DropReverseCut:
                                    if (configs.cutFromFront[layer])
                                    {
                                        cs = toolSet.frontRev;
                                    }
                                    else
                                    {
                                        cs = toolSet.reverse;
                                    }
                                    break;

                                case BevelToolType.Drop:
                                case BevelToolType.DropPlunge:
                                case BevelToolType.FrontDropPlunge:
                                    if (configs.cutFromFront[layer])
                                    {
                                        cs = toolSet.frontDrop;
                                    }
                                    else
                                    {
                                        cs = toolSet.dropOut;
                                    }
                                    break;

                                case BevelToolType.DropReverseSlice:
                                case BevelToolType.FrontDropReverseSlice:
                                    if (configs.cutFromFront[layer])
                                    {
                                        cs = toolSet.frontRevDrop;
                                    }
                                    else
                                    {
                                        cs = toolSet.revDropOut;
                                    }
                                    break;

                                case BevelToolType.Outside:
                                case BevelToolType.FrontOutsidePlunge:
                                case BevelToolType.Outside45:
                                    if (configs.cutFromFront[layer])
                                    {
                                        cs = toolSet.frontOutside;
                                    }
                                    else
                                    {
                                        cs = toolSet.outside;
                                    }
                                    break;

                                case BevelToolType.V:
                                case BevelToolType.V90:
                                case BevelToolType.GrooveR:
                                case BevelToolType.V135:
                                case BevelToolType.V90Pad:
                                case BevelToolType.Groove:
                                case BevelToolType.GrooveRUSA:
                                case BevelToolType.VDrop:
                                    cs = toolSet.vGroove;
                                    break;

                                default:
                                    break;
                            }
                        }

                        // direction true marks an exterior corner for this cut direction: a
                        // negative turn when cutting clockwise, and a positive turn when cutting
                        // counterclockwise. V and VDrop invert the result.
                        bool direction; // true->what is at start point?
                        if (GetCutDirection(circuit.Tool, layer) == CMCCutDirection.Clockwise)
                        {
                            direction = (difference < 0);
                        }
                        else
                        {
                            direction = (difference > 0);
                        }

                        if (ToolUtil.IsBevel(circuit.Tool, BevelToolType.V) ||
                            ToolUtil.IsBevel(circuit.Tool, BevelToolType.VDrop)
                            )
                        {
                            direction = !direction;
                        }

                        // Outside45 circuits with fewer than four entities treat every joint as an
                        // exterior quarter turn, whatever the real angle.
                        if (ToolUtil.IsBevel(circuit.Tool, BevelToolType.Outside45))
                        {
                            if (circuit.Entities.Count < 4)
                            {
                                difference = Math.PI / 2;
                                direction = true;
                            }
                        }


                        // The flags are split across the joint: the exterior-backup flag goes on
                        // the entity and the exterior-overcut flag on prev.
                        entity.ExteriorBU = direction;
                        prev.ExteriorOC = direction;
                        // The opening offset applies only on closed circuits and is scaled by
                        // tan(|turn|/2). A quarter turn gives a factor of 1; a turn of 0.5 rad
                        // gives about 0.255.
                        temp = cs.openingAdj;
                        if (!closedCircuit)
                        {
                            temp = 0;
                        }

                        // Exterior corners add the exterior values and, except for V and VDrop,
                        // grow by the opening term. Interior corners add the interior values and
                        // shrink by it. V and VDrop take the opposite sign in both cases.
                        if (direction)
                        {
                            entity.Backup += cs.exteriorBU;
                            prev.Overcut += cs.exteriorOC;
                            if (ToolUtil.IsBevel(circuit.Tool, BevelToolType.V) ||
                                ToolUtil.IsBevel(circuit.Tool, BevelToolType.VDrop))
                            {
                                entity.Backup -= temp*Math.Tan(Math.Abs(difference)/2);
                                prev.Overcut -= temp*Math.Tan(Math.Abs(difference)/2);
                            }
                            else
                            {
                                entity.Backup += temp * Math.Tan(Math.Abs(difference) / 2);
                                prev.Overcut += temp * Math.Tan(Math.Abs(difference) / 2);
                            }
                        }
                        else
                        {
                            entity.Backup += cs.interiorBU;
                            prev.Overcut += cs.interiorOC;
                            if (ToolUtil.IsBevel(circuit.Tool, BevelToolType.V) ||
                                ToolUtil.IsBevel(circuit.Tool, BevelToolType.VDrop))
                            {
                                entity.Backup += temp*Math.Tan(Math.Abs(difference)/2);
                                prev.Overcut += temp*Math.Tan(Math.Abs(difference)/2);
                            }
                            else
                            {
                                entity.Backup -= temp * Math.Tan(Math.Abs(difference) / 2);
                                prev.Overcut -= temp * Math.Tan(Math.Abs(difference) / 2);
                            }
                        }

                        // Thickness corrections for the Normal and Front45 families, chosen by
                        // bevel and corner side. Example for Forward from the back: at 1000 steps
                        // per inch, thickness 0.06 and a quarter turn add 60 to both backup and
                        // overcut.
                        if (IsTool(circuit.Tool, ToolType.Normal, layer) || 
                            IsTool(circuit.Tool, ToolType.Front45, layer))
                        {
                            
                            if (direction)
                            {
                                switch ((circuit.Tool as CMCBevelTool).Bevel)
                                {
                                    case BevelToolType.Forward:
                                        if (configs.cutFromFront[layer])
                                        {
                                            // From the front, the extra overcut applies only to
                                            // turns sharper than padFactor (about 1.91 rad), and
                                            // it grows with tan(|turn|/2) minus backupFactor. The
                                            // backup always grows by the full thickness term.
                                            if (Math.Abs(difference) > padFactor)
                                            {
                                                prev.Overcut +=
                                                    boardIni.StepsPerInch*
                                                    (Math.Tan(Math.Abs(difference)/2) - backupFactor)*
                                                    configs.matThickness[layer];
                                            }
                                            entity.Backup += boardIni.StepsPerInch*configs.matThickness[layer]*
                                                             Math.Tan(Math.Abs(difference)/2);
                                        }
                                        else
                                        {
                                            entity.Backup += boardIni.StepsPerInch*configs.matThickness[layer]*
                                                             Math.Tan(Math.Abs(difference)/2);
                                            prev.Overcut += boardIni.StepsPerInch*configs.matThickness[layer]*
                                                            Math.Tan(Math.Abs(difference)/2);
                                        }
                                        break;

                                    // Reverse from the front shortens the overcut at exterior
                                    // corners by thickness times backupFactor, in steps.
                                    case BevelToolType.Reverse:
                                        if (configs.cutFromFront[layer])
                                        {
                                            prev.Overcut -= boardIni.StepsPerInch*configs.matThickness[layer]*
                                                            backupFactor;
                                        }
                                        break;

                                    // V uses the signed turn, so its vWidth term can be negative.
                                    // Turns sharper than padFactor also pull the overcut back by
                                    // backupFactor times the V-groove depth in steps.
                                    case BevelToolType.V:
                                        entity.Backup += toolSet.vWidth/2*
                                                         Math.Tan(difference/2);
                                        prev.Overcut += toolSet.vWidth/2*
                                                        Math.Tan(difference/2);

                                        if (Math.Abs(difference) > padFactor)
                                        {
                                            prev.Overcut -= backupFactor*boardIni.StepsPerInch*
                                                            configs.vGrooveDepth*
                                                            boardIni.DepthInc;
                                        }
                                        break;

                                    case BevelToolType.V90:
                                        entity.Backup += toolSet.vWidth/2*
                                                         Math.Tan(difference/2);
                                        prev.Overcut += toolSet.vWidth/2*
                                                        Math.Tan(difference/2);

                                        if (Math.Abs(difference) > padFactor)
                                        {
                                            prev.Overcut -= backupFactor*boardIni.StepsPerInch*
                                                            configs.vGrooveDepth*
                                                            boardIni.DepthInc;
                                        }
                                        break;

                                    // V135 and V90Pad only get the depth pull-back, and only on
                                    // turns sharper than padFactor.
                                    case BevelToolType.V135:
                                    case BevelToolType.V90Pad:
                                        if (Math.Abs(difference) > padFactor)
                                        {
                                            prev.Overcut -= boardIni.StepsPerInch*configs.vGrooveDepth*
                                                            boardIni.DepthInc*backupFactor;
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // Interior corners: Drop follows the same rules as Forward on
                                // exterior corners, while DropReverseSlice and Outside shorten the
                                // overcut when cutting from the front.
                                switch ((circuit.Tool as CMCBevelTool).Bevel)
                                {
                                    case BevelToolType.Drop:
                                        if (configs.cutFromFront[layer])
                                        {
                                            if (Math.Abs(difference) > padFactor)
                                            {
                                                prev.Overcut += boardIni.StepsPerInch*configs.matThickness[layer]*
                                                                (Math.Tan(Math.Abs(difference)/2) - backupFactor);
                                            }
                                        }
                                        else
                                        {
                                            entity.Backup += boardIni.StepsPerInch*configs.matThickness[layer]*
                                                             Math.Tan(Math.Abs(difference)/2);
                                            prev.Overcut += boardIni.StepsPerInch*configs.matThickness[layer]*
                                                            Math.Tan(Math.Abs(difference)/2);
                                        }
                                        break;

                                    case BevelToolType.DropReverseSlice:
                                    case BevelToolType.Outside:
                                        if (configs.cutFromFront[layer])
                                        {
                                            prev.Overcut -= boardIni.StepsPerInch*configs.matThickness[layer]*
                                                            backupFactor;
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                        else if (IsTool(circuit.Tool, ToolType.Ninety, layer))
                        {
                            // Ninety tools move one thickness length in steps from the backup to
                            // the overcut, as in the single-entity case. The branches below take a
                            // thickness length off the overcut again for the front plunge types on
                            // the matching corner side.
                            if (bimTarget != BimType.iCut3dXL)
                            {
                                entity.Backup -= boardIni.StepsPerInch*configs.matThickness[layer];
                                prev.Overcut += boardIni.StepsPerInch*configs.matThickness[layer];
                            }

                            if (direction)
                            {
                                if ((((circuit.Tool as CMCBevelTool).Bevel == BevelToolType.FrontTangentialPlunge) || ((circuit.Tool as CMCBevelTool).Bevel == BevelToolType.FrontPlunge)) &&
                                    configs.cutFromFront[layer])
                                {
                                    prev.Overcut -= boardIni.StepsPerInch*configs.matThickness[layer];
                                }
                            }
                            else
                            {
                                // On interior corners, the same overcut reduction applies to
                                // FrontDropPlunge and Outside45 when cutting from the front.
                                BevelToolType bt = (circuit.Tool as CMCBevelTool).Bevel;
                                if (((bt == BevelToolType.FrontDropPlunge) || (bt == BevelToolType.Outside45)) && configs.cutFromFront[layer])
                                {
                                    prev.Overcut -= boardIni.StepsPerInch*configs.matThickness[layer];
                                }
                            }
                        }
                        else if (IsTool(circuit.Tool, ToolType.Intricate, layer))
                        {
                            // Intricate tools use their own constants. The overcut correction
                            // starts above frontTanOCFactorVM2 (about 1.81 rad), and thickness
                            // terms are scaled by frontTanOCFactorV.
                            if (direction)
                            {
                                switch ((circuit.Tool as CMCBevelTool).Bevel)
                                {
                                    case BevelToolType.Plunge:
                                        if (configs.cutFromFront[layer])
                                        {
                                            if (Math.Abs(difference) > frontTanOCFactorVM2)
                                            {
                                                prev.Overcut += boardIni.StepsPerInch * (Math.Tan(Math.Abs(difference) / 2) - frontTanOCFactorStandard) *
                                                                frontTanOCFactorV * configs.matThickness[layer];
                                            }
                                            entity.Backup += boardIni.StepsPerInch * configs.matThickness[layer] * frontTanOCFactorV *
                                                             Math.Tan(Math.Abs(difference) / 2);
                                        }
                                        else
                                        {
                                            entity.Backup += boardIni.StepsPerInch * configs.matThickness[layer] *
                                                             Math.Tan(Math.Abs(difference) / 2);
                                            prev.Overcut += boardIni.StepsPerInch * configs.matThickness[layer] *
                                                            Math.Tan(Math.Abs(difference) / 2);
                                        }
                                        break;

                                    // DropReverseCut from the front shortens the overcut by
                                    // thickness times both intricate factors, in steps.
                                    case BevelToolType.DropReverseCut:
                                        if (configs.cutFromFront[layer])
                                        {
                                            prev.Overcut -= boardIni.StepsPerInch * frontTanOCFactorV * configs.matThickness[layer] *
                                                            frontTanOCFactorStandard;
                                        }
                                        break;

                                    // VDrop and GrooveR use the signed vWidth term like V, with
                                    // the intricate threshold and factors for the depth pull-back.
                                    case BevelToolType.VDrop:
                                        entity.Backup += toolSet.vWidth/2*
                                                         Math.Tan(difference/2);
                                        prev.Overcut += toolSet.vWidth/2*
                                                        Math.Tan(difference/2);

                                        if (Math.Abs(difference) > frontTanOCFactorVM2)
                                        {
                                            prev.Overcut -= frontTanOCFactorStandard*boardIni.StepsPerInch*
                                                            frontTanOCFactorV*configs.vGrooveDepth*
                                                            boardIni.DepthInc;
                                        }
                                        break;

                                    case BevelToolType.GrooveR:
                                        entity.Backup += toolSet.vWidth/2*
                                                         Math.Tan(difference/2);
                                        prev.Overcut += toolSet.vWidth/2*
                                                        Math.Tan(difference/2);

                                        if (Math.Abs(difference) > frontTanOCFactorVM2)
                                        {
                                            prev.Overcut -= frontTanOCFactorStandard*boardIni.StepsPerInch*
                                                            frontTanOCFactorV*configs.vGrooveDepth*
                                                            boardIni.DepthInc;
                                        }
                                        break;

                                    case BevelToolType.Groove:
                                    case BevelToolType.GrooveRUSA:
                                        if (Math.Abs(difference) > frontTanOCFactorVM2)
                                        {
                                            prev.Overcut -= frontTanOCFactorV * boardIni.StepsPerInch * configs.vGrooveDepth *
                                                            boardIni.DepthInc * frontTanOCFactorStandard;
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                switch ((circuit.Tool as CMCBevelTool).Bevel)
                                {
                                    // DropPlunge on interior corners uses padFactor as its
                                    // threshold, but scales its terms with the intricate factors.
                                    case BevelToolType.DropPlunge:
                                        if (configs.cutFromFront[layer])
                                        {
                                            if (Math.Abs(difference) > padFactor)
                                            {
                                                prev.Overcut += boardIni.StepsPerInch*frontTanOCFactorV*configs.matThickness[layer]*
                                                                (Math.Tan(Math.Abs(difference)/2) - frontTanOCFactorStandard);
                                            }
                                        }
                                        else
                                        {
                                            entity.Backup += boardIni.StepsPerInch*frontTanOCFactorV*configs.matThickness[layer]*
                                                             Math.Tan(Math.Abs(difference)/2);
                                            prev.Overcut += boardIni.StepsPerInch*frontTanOCFactorV*configs.matThickness[layer]*
                                                            Math.Tan(Math.Abs(difference)/2);
                                        }
                                        break;

                                    case BevelToolType.FrontDropReverseSlice:
                                    case BevelToolType.FrontOutsidePlunge:
                                        if (configs.cutFromFront[layer])
                                        {
                                            prev.Overcut -= boardIni.StepsPerInch*frontTanOCFactorV*configs.matThickness[layer]*
                                                            frontTanOCFactorStandard;
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                        else if (IsTool(circuit.Tool, ToolType.Deep, layer))
                        {
                            // Deep follows the Normal rules, except that its V and V90 terms read
                            // configs.bevel.vWidth instead of the selected set's vWidth.
                            if (direction)
                            {
                                switch ((circuit.Tool as CMCBevelTool).Bevel)
                                {
                                    case BevelToolType.Forward:
                                        if (configs.cutFromFront[layer])
                                        {
                                            if (Math.Abs(difference) > padFactor)
                                            {
                                                prev.Overcut +=
                                                    boardIni.StepsPerInch*
                                                    (Math.Tan(Math.Abs(difference)/2) - backupFactor)*
                                                    configs.matThickness[layer];
                                            }
                                            entity.Backup += boardIni.StepsPerInch*configs.matThickness[layer]*
                                                             Math.Tan(Math.Abs(difference)/2);
                                        }
                                        else
                                        {
                                            entity.Backup += boardIni.StepsPerInch*configs.matThickness[layer]*
                                                             Math.Tan(Math.Abs(difference)/2);
                                            prev.Overcut += boardIni.StepsPerInch*configs.matThickness[layer]*
                                                            Math.Tan(Math.Abs(difference)/2);
                                        }
                                        break;

                                    case BevelToolType.Reverse:
                                        if (configs.cutFromFront[layer])
                                        {
                                            prev.Overcut -= boardIni.StepsPerInch*configs.matThickness[layer]*
                                                            backupFactor;
                                        }
                                        break;

                                    case BevelToolType.V:
                                    case BevelToolType.V90:
                                        entity.Backup += configs.bevel.vWidth/2*
                                                         Math.Tan(difference/2);
                                        prev.Overcut += configs.bevel.vWidth/2*
                                                        Math.Tan(difference/2);

                                        if (Math.Abs(difference) > padFactor)
                                        {
                                            prev.Overcut -= backupFactor*boardIni.StepsPerInch*
                                                            configs.vGrooveDepth*
                                                            boardIni.DepthInc;
                                        }
                                        break;

                                    case BevelToolType.V135:
                                    case BevelToolType.V90Pad:
                                        if (Math.Abs(difference) > padFactor)
                                        {
                                            prev.Overcut -= boardIni.StepsPerInch*configs.vGrooveDepth*
                                                            boardIni.DepthInc*backupFactor;
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                switch ((circuit.Tool as CMCBevelTool).Bevel)
                                {
                                    case BevelToolType.Drop:
                                        if (configs.cutFromFront[layer])
                                        {
                                            if (Math.Abs(difference) > padFactor)
                                            {
                                                prev.Overcut += boardIni.StepsPerInch*configs.matThickness[layer]*
                                                                (Math.Tan(Math.Abs(difference)/2) - backupFactor);
                                            }
                                        }
                                        else
                                        {
                                            entity.Backup += boardIni.StepsPerInch*configs.matThickness[layer]*
                                                             Math.Tan(Math.Abs(difference)/2);
                                            prev.Overcut += boardIni.StepsPerInch*configs.matThickness[layer]*
                                                            Math.Tan(Math.Abs(difference)/2);
                                        }
                                        break;

                                    case BevelToolType.DropReverseSlice:
                                    case BevelToolType.Outside:
                                        if (configs.cutFromFront[layer])
                                        {
                                            prev.Overcut -= boardIni.StepsPerInch*configs.matThickness[layer]*
                                                            backupFactor;
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    // prev advances only after both sides of the joint have been written.
                    prev = entity;
                }
            }
        }

        protected bool Parallel(Line line1, Line line2)
        {
            // The direction vectors are compared by cross-multiplication with exact equality.
            // Lines pointing the same way or opposite ways both count as parallel, and a
            // zero-length line matches any line.
            double num = line1.Start.Y - line1.End.Y;
            double den = line1.End.X - line1.Start.X;
            double num2 = line2.Start.Y - line2.End.Y;
            double den2 = line2.End.X - line2.Start.X;
            return ((den2*num) == (num2*den)); // cross-products
        }

        /// <summary>
        /// Converts from CMC tool to Torriro tool type
        /// </summary>
        /// <param name="tool">CMC tool</param>
        /// <param name="layer">Cut Layer</param>
        /// <returns>Torriro tool type</returns>
        protected ToolType GetToolTypeFromTool(Tool tool, int layer)
        {
            // Tests run in a fixed order and the first match wins, with Normal as the fallback.
            // Order matters because a bevel can satisfy several families: a Forward bevel on deep
            // stock resolves to Deep here even when Front45 would also hold.
            ToolType toolType = ToolType.Normal;
            if (IsTool(tool, ToolType.Deboss, layer))
            {
                toolType = ToolType.Deboss;
            }
            else if (IsTool(tool, ToolType.Vinyl, layer))
            {
                toolType = ToolType.Vinyl;
            }
            else if (IsTool(tool, ToolType.Pen, layer))
            {
                toolType = ToolType.Pen;
            }
            else if (IsTool(tool, ToolType.Ninety, layer))
            {
                toolType = ToolType.Ninety;
            }
            else if (IsTool(tool, ToolType.Intricate, layer))
            {
                toolType = ToolType.Intricate;
            }
            else if (IsTool(tool, ToolType.Deep, layer))
            {
                toolType = ToolType.Deep;
            }
            else if (IsTool(tool, ToolType.Crease, layer))
            {
                toolType = ToolType.Crease;
            }
            else if (IsTool(tool, ToolType.Front45, layer))
            {
                toolType = ToolType.Front45;
            }
            return toolType;
        }

        /// <summary>
        /// Converts from CMC tool to Torriro tool depth value
        /// </summary>
        /// <param name="tool">CMC tool</param>
        /// <param name="layer">Cut layer</param>
        /// <returns>Torriro tool depth value</returns>
        protected double GetDepthFromTool(Tool tool, int layer)
        {
            // V-groove depth comes from the configured groove depth alone. Other tools start from
            // the layer thickness plus the bevel master bias, and a family bias is added on top.
            // Example: thickness 0.06, bevel bias 2, Ninety bias 3 and DepthInc 0.001 give 0.065.
            double depth;
            if (ToolUtil.IsVGroove(tool))
            {
                depth = configs.vGrooveDepth*boardIni.DepthInc;
            }
            else
            {
                depth = configs.matThickness[layer] + configs.bevel.master.depthBias*boardIni.DepthInc;
            }

            // The family here comes from ToolUtil.ToolTypeFromTool, not from IsTool. Deboss and
            // Pen replace the value entirely with their own indexed depth; families without a case
            // keep the base value.
            switch (ToolUtil.ToolTypeFromTool(tool))
            {
                case ToolType.Normal:
                    depth += 0;
                    break;

                case ToolType.Ninety:
                    depth += configs.ninety.master.depthBias*boardIni.DepthInc;
                    break;

                case ToolType.Intricate:
                    depth += configs.intricate.master.depthBias*boardIni.DepthInc;
                    break;

                case ToolType.Deep:
                    depth += configs.deep.master.depthBias*boardIni.DepthInc;
                    break;

                case ToolType.Front45:
                    depth += configs.front45.master.depthBias*boardIni.DepthInc;
                    break;

                case ToolType.Deboss:
                    int debossType = ToolUtil.DebossIndex(tool);
                    depth = configs.deboss[debossType].depth*boardIni.DepthInc;
                    break;

                case ToolType.Pen:
                    int penType = ToolUtil.PenIndex(tool);
                    depth = configs.pen[penType].depth*boardIni.DepthInc;
                    break;
            }
            return depth;
        }

        protected bool IsToolLicensed(Tool tool, int layer)
        {
            // Licensing is checked for whichever family GetToolTypeFromTool resolves for this
            // layer.
            return CMCTool.IsToolLicensed(GetToolTypeFromTool(tool, layer));
        }

        protected bool IsToolLicensed(ToolType toolType)
        {
            return CMCTool.IsToolLicensed(toolType);
        }

        /// <summary>
        ///  Determines whether or not the specified circuits contain tool
        /// </summary>
        /// <param name="circuits">Circuits to check</param>
        /// <param name="toolType">Tool type to check for</param>
        /// <param name="layer">Current cutting layer</param>
        /// <returns>Boolean indicator of presence of tool circuit</returns>
        public bool ContainsTool(Circuits circuits, ToolType toolType, int layer)
        {
            // Looks at circuits on every layer; layer only feeds the Deep and Front45 tests inside
            // IsTool. An empty collection returns false.
            foreach (Circuit circuit in circuits)
            {
                if (IsTool(circuit.Tool, toolType, layer))
                {
                    return true;
                }
            }
            return false;
        }

        public bool ContainsNormalCircuits(Circuits circuits)
        {
            // Hinge circuits count as normal here, because only vinyl, pen, deboss, V-groove and
            // crease circuits are excluded.
            foreach (Circuit circuit in circuits)
            {
                if (!ToolUtil.IsVinyl(circuit.Tool) && !ToolUtil.IsPen(circuit.Tool) &&
                    !ToolUtil.IsDeboss(circuit.Tool) && !ToolUtil.IsVGroove(circuit.Tool) &&
                    !ToolUtil.IsCrease(circuit.Tool))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Converts the Torriro tool configuration to the CMC version for use by firmware
        /// </summary>
        /// <param name="tool"></param>
        /// <param name="layer"></param>
        /// <returns>Tool config type</returns>
        protected ConfigType ConfigTypeFromTool(Tool tool, int layer)
        {
            // Bevels resolve in the order Ninety, Intricate, Deep, Front45, Normal, using the same
            // deep and front rules as IsTool.
            if (tool is CMCBevelTool)
            {
                if (ToolUtil.IsNinety(tool))
                {
                    return ConfigType.Ninety;
                }
                if (ToolUtil.IsIntricate(tool))
                {
                    return ConfigType.Intricate;
                }
                // Stacked-front hardware counts as deep whatever the thickness, while CMCOrion2
                // never does.
                if (boardIni.IsDeep(configs.matThickness[layer]) || (hardwareFlavor == WizHardwareFlavor.CMCStackedFront))
                {
                    if (hardwareFlavor != WizHardwareFlavor.CMCOrion2)
                    {
                        return ConfigType.Deep;
                    }
                }
                if (CMCTool.UseFrontTool(zoneState.CutFrontUsage, configs.cutFromFront[layer]))
                {
                    return ConfigType.Front45;
                }
                return ConfigType.Normal;
            }
            if (ToolUtil.IsDeboss(tool))
            {
                return ConfigType.Deboss;
            }
            if (ToolUtil.IsPen(tool))
            {
                return ConfigType.Pen;
            }
            if (ToolUtil.IsCrease(tool))
            {
                return ConfigType.Crease;
            }
            // A tool that is not a bevel, deboss, pen or crease tool maps to Deboss.
            return ConfigType.Deboss;
        }

        /// <summary>
        /// Checks to ensure the tool is compatable with the desired cut
        /// </summary>
        /// <param name="tool">The tool type</param>
        /// <param name="toolType">Torriro tool type</param>
        /// <param name="layer">Current cutting layer</param>
        /// <returns>Boolean indicator of compatability</returns>
        protected bool IsTool(Tool tool, ToolType toolType, int layer)
        {
            // Bevel membership: a bevel can be Normal and also Deep or Front45 at the same time,
            // while Intricate and Ninety are separate sets. Pen tools match only their own kind,
            // and any pairing not listed returns false.
            if (tool is CMCBevelTool)
            {
                CMCBevelTool bevelTool = (tool as CMCBevelTool);

                switch (toolType)
                {
                    case ToolType.Normal:
                    case ToolType.Deep:
                        bool normal = ((bevelTool.Bevel == BevelToolType.Forward) || (bevelTool.Bevel == BevelToolType.Drop) || (bevelTool.Bevel == BevelToolType.Reverse) ||
                                       (bevelTool.Bevel == BevelToolType.DropReverseSlice) || (bevelTool.Bevel == BevelToolType.V) || (bevelTool.Bevel == BevelToolType.V90) ||
                                       (bevelTool.Bevel == BevelToolType.V90Pad) || (bevelTool.Bevel == BevelToolType.V135) || (bevelTool.Bevel == BevelToolType.Outside));
                        // Deep means a Normal-set bevel on deep stock or on stacked-front
                        // hardware, and never on CMCOrion2.
                        if (toolType == ToolType.Deep)
                        {
                            if (normal)
                            {
                                if (boardIni.IsDeep(configs.matThickness[layer]) || (hardwareFlavor == WizHardwareFlavor.CMCStackedFront))
                                {
                                    return (hardwareFlavor != WizHardwareFlavor.CMCOrion2);
                                }
                            }
                            return false;
                        }
                        else
                        {
                            return normal;
                        }

                    case ToolType.Intricate:
                        return ((bevelTool.Bevel == BevelToolType.Plunge) || (bevelTool.Bevel == BevelToolType.DropPlunge) || (bevelTool.Bevel == BevelToolType.DropReverseCut) ||
                                (bevelTool.Bevel == BevelToolType.FrontDropReverseSlice) || (bevelTool.Bevel == BevelToolType.VDrop) || (bevelTool.Bevel == BevelToolType.GrooveR) ||
                                (bevelTool.Bevel == BevelToolType.GrooveRUSA) || (bevelTool.Bevel == BevelToolType.Groove) || (bevelTool.Bevel == BevelToolType.FrontOutsidePlunge));

                    case ToolType.Ninety:
                        return ((bevelTool.Bevel == BevelToolType.FrontTangentialPlunge) || (bevelTool.Bevel == BevelToolType.FrontDropPlunge) ||
                                (bevelTool.Bevel == BevelToolType.Outside45) || (bevelTool.Bevel == BevelToolType.FrontPlunge));

                    // Front45 needs a bevel type that the front tool allows, and a zone
                    // front-usage setting that selects the front tool for this layer.
                    case ToolType.Front45:
                        if (!CMCTool.IsFrontBevelTypeAllowed(bevelTool.Bevel))
                        {
                            return false;
                        }
                        return CMCTool.UseFrontTool(zoneState.CutFrontUsage, configs.cutFromFront[layer]);
                }
            }
            else
            {
                if (tool is CMCPenTool)
                {
                    if (toolType == ToolType.Deboss && ToolUtil.IsDeboss(tool))
                    {
                        return true;
                    }
                    if (toolType == ToolType.Pen && ToolUtil.IsPen(tool))
                    {
                        return true;
                    }
                    if (toolType == ToolType.Crease && ToolUtil.IsCrease(tool))
                    {
                        return true;
                    }
                    if (toolType == ToolType.Vinyl && ToolUtil.IsVinyl(tool))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Retrieves a list of all tools used in conversion
        /// </summary>
        /// <param name="circuits">Circuit to process</param>
        /// <param name="layer">Current cutting layer</param>
        /// <returns>A list of tools to be used in cutting circuit</returns>
        public List<ValueTuple<ToolType, int>> GetToolsNeeded(Circuits circuits, int layer)
        {
            // Builds the ordered tool list for one layer as (family, index) pairs. Vinyl, pen and
            // deboss slots come first, then V-groove entries and a crease entry, and finally one
            // entry for each change of bevel family in circuit order. A null circuits argument
            // gives an empty list.
            var toolsNeeded = new List<ValueTuple<ToolType, int>>();
            if (circuits == null)
            {
                return toolsNeeded;
            }
            // The family must be licensed and present on some layer. Each slot from 1 to 9 is then
            // added once if a circuit on this layer uses index slot-1. Example: vinyl indexes 0
            // and 3 add (Vinyl,1) and (Vinyl,4).
            if (CMCTool.IsToolLicensed(ToolType.Vinyl) && ContainsTool(circuits, ToolType.Vinyl, layer))
            {
                for (int i = 1; i <= 9; i++) // allow up to 9 different vinyls
                {
                    bool found = false;
                    foreach (var circuitTemp in circuits)
                    {
                        var circuit = circuitTemp;
                        if ((circuit.Layer == layer) && ToolUtil.IsVinyl(circuit.Tool) &&
                            (ToolUtil.VinylIndex(circuit.Tool) == i - 1))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        toolsNeeded.Add(new ValueTuple<ToolType, int>(ToolType.Vinyl, i));
                    }
                }
            }
            if (CMCTool.IsToolLicensed(ToolType.Pen) && ContainsTool(circuits, ToolType.Pen, layer))
            {
                for (int i = 1; i <= 9; i++) // allow up to 9 different pen types
                {
                    bool found = false;
                    foreach (var circuitTemp in circuits)
                    {
                        var circuit = circuitTemp;
                        if ((circuit.Layer == layer) && ToolUtil.IsPen(circuit.Tool) &&
                            (ToolUtil.PenIndex(circuit.Tool) == i - 1))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        toolsNeeded.Add(new ValueTuple<ToolType, int>(ToolType.Pen, i));
                    }
                }
            }

            if (CMCTool.IsToolLicensed(ToolType.Deboss) && ContainsTool(circuits, ToolType.Deboss, layer))
            {
                // Deboss slots only go up to 3.
                for (int i = 1; i <= 3; i++) // allow up to 3 different debosses
                {
                    bool found = false;
                    foreach (var circuitTemp in circuits)
                    {
                        var circuit = circuitTemp;
                        if ((circuit.Layer == layer) && ToolUtil.IsDeboss(circuit.Tool) &&
                            (ToolUtil.DebossIndex(circuit.Tool) == i - 1))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        toolsNeeded.Add(new ValueTuple<ToolType, int>(ToolType.Deboss, i));
                    }
                }
            }
            // Each V, VDrop, V135 or Groove circuit on this layer adds an entry with index 2:
            // Intricate for VDrop, otherwise Front45 or Normal by front usage, with cut-from-front
            // assumed. Only a repeat of the entry just before it is skipped, so alternating kinds
            // each add an entry.
            if (ToolUtil.ContainsVGroove(circuits))
            {
                foreach (var circuitTemp in circuits)
                {
                    var circuit = circuitTemp;
                    if (circuit.Layer == layer)
                    {
                        CMCBevelTool ct = circuit.Tool as CMCBevelTool;
                        if (ct != null)
                        {
                            if ((ct.Bevel == BevelToolType.V) ||
                                (ct.Bevel == BevelToolType.VDrop) ||
                                (ct.Bevel == BevelToolType.V135) ||
                                (ct.Bevel == BevelToolType.Groove)
                                )
                            {
                                ValueTuple<ToolType, int> tuple;
                                if (ct.Bevel == BevelToolType.VDrop)
                                {
                                    tuple = new ValueTuple<ToolType, int>(ToolType.Intricate, 2);
                                }
                                else
                                {
                                    if (CMCTool.UseFrontTool(zoneState.CutFrontUsage, true))
                                    {
                                        tuple = new ValueTuple<ToolType, int>(ToolType.Front45, 2);
                                    }
                                    else
                                    {
                                        tuple = new ValueTuple<ToolType, int>(ToolType.Normal, 2);
                                    }
                                }
                                if ((toolsNeeded.Count > 0) && (toolsNeeded[toolsNeeded.Count - 1].Item1.Equals(tuple.Item1)) && (toolsNeeded[toolsNeeded.Count - 1].Item2.Equals(tuple.Item2)))
                                {
                                    continue;
                                }
                                toolsNeeded.Add(tuple);
                            }
                        }
                    }
                }
            }
            // One crease entry with index -1 is added when any circuit, on any layer, is a crease
            // circuit.
            if (ToolUtil.ContainsCrease(circuits))
            {
                toolsNeeded.Add(new ValueTuple<ToolType, int>(ToolType.Crease, -1));
            }

            ToolType previousType = (ToolType)(-1);
            BevelToolType? previousBevel = null;
            // Non-Plunge bevels are listed as Front45 or Normal, depending on the zone's front
            // usage for this layer.
            ToolType defaultTool = CMCTool.UseFrontTool(zoneState.CutFrontUsage, configs.cutFromFront[layer]) ? ToolType.Front45 : ToolType.Normal;

            foreach (var circuitTemp in circuits)
            {
                var circuit = circuitTemp;
                if ((circuit.Layer == layer) && !ToolUtil.IsPen(circuit.Tool) && !ToolUtil.IsVinyl(circuit.Tool) && !ToolUtil.IsDeboss(circuit.Tool) && !ToolUtil.IsVGroove(circuit.Tool) && !ToolUtil.IsHinge(circuit.Tool) && !ToolUtil.IsCrease(circuit.Tool))
                {
                    // Consecutive ninety circuits produce one entry. A ninety circuit that follows
                    // another ninety adds nothing.
                    if (ToolUtil.IsNinety(circuit.Tool) && (previousType != ToolType.Ninety)) // park head
                    {
                        toolsNeeded.Add(new ValueTuple<ToolType, int>(ToolType.Ninety, -1));
                        previousType = ToolType.Ninety;
                        previousBevel = null;
                    }
                    else if (!ToolUtil.IsNinety(circuit.Tool))
                    {
                        CMCBevelTool bevel = circuit.Tool as CMCBevelTool;

                        // Plunge maps to Intricate. The entry's index is the bevel's enum value.
                        ToolType cms = (bevel.Bevel == BevelToolType.Plunge) ? ToolType.Intricate : defaultTool;

                        // ToolsMatch compares only the families. A run of bevels in one family
                        // adds a single entry, carrying the first bevel's value.
                        if (!ToolsMatch(previousType, cms, previousBevel, bevel.Bevel)) // park head
                        {
                            toolsNeeded.Add(new ValueTuple<ToolType, int>(cms, (int)bevel.Bevel));
                            previousType = cms;
                            previousBevel = bevel.Bevel;
                        }
                        continue;
                    }
                }
            }
            return toolsNeeded;
        }

        private bool ToolsMatch(ToolType lastTool, ToolType newTool, BevelToolType? lastBevel, BevelToolType newBevel)
        {
            return lastTool == newTool;
        }

        public bool NextToolNeedsPark(List<ValueTuple<ToolType, int>> toolsNeeded, ref int currentIndex)
        {
            if (toolsNeeded == null)
            {
                throw new ArgumentNullException("toolsNeeded");
            }

            // An empty list or an index outside it reports a park, and currentIndex is not moved.
            if (toolsNeeded.Count == 0 || currentIndex < 0 || currentIndex >= toolsNeeded.Count)
                return true;

            ToolType prev = toolsNeeded[currentIndex].Item1;
            int prev2 = toolsNeeded[currentIndex].Item2;

            // currentIndex is advanced through the ref parameter. Stepping past the last entry
            // also reports a park.
            currentIndex++;

            if (currentIndex >= toolsNeeded.Count)
                return true;

            ToolType next = toolsNeeded[currentIndex].Item1;
            int next2 = toolsNeeded[currentIndex].Item2;

            // Moving onto a Ninety entry never needs a park.
            if (next == ToolType.Ninety)
            {
                return false;
            }
            // Within Normal, Front45 or Intricate, switching between index 2 and index 0 or 16
            // needs a park. Example: (Normal,2) then (Normal,0) returns true, while (Normal,0)
            // then (Normal,5) returns false.
            if ((((next == ToolType.Normal) && (prev == ToolType.Normal)) ||
                 ((next == ToolType.Front45) && (prev == ToolType.Front45) ||
                 ((next == ToolType.Intricate)) && (prev == ToolType.Intricate))) &&
                ((((next2 == 0) || (next2 == 16)) && (prev2 == 2)) || ((next2 == 2) && ((prev2 == 0) || (prev2 == 16)))))
            {
                return true;
            }
            // Otherwise a park is needed exactly when the family changes.
            return next != prev;
        }

        /// <summary>
        /// Alters all outside circuits with proper tool type, based on current configuration
        /// </summary>
        /// <param name="circuits">Circuits to adjust</param>
        public void SetOutsideTool(Circuits circuits)
        {
            // With use90Outside set, every outside circuit simply becomes Outside45.
            if(configs.use90Outside)
            {
                foreach (var circ in circuits)
                {
                    if (ToolUtil.IsOutside(circ.Tool))
                    {
                        circ.Tool = new CMCBevelTool(BevelToolType.Outside45);
                    }
                }
            }
            else
            {
                // Otherwise one replacement tool is chosen from the other bevel circuits and given
                // to all outside circuits. It stays Outside when no other bevel circuit exists.
                Tool outsideTool = new CMCBevelTool(BevelToolType.Outside);
                // The scan runs from the end. The first non-outside bevel circuit that is not a
                // V-groove decides the tool, and setting i to 0 ends the scan. V-grooves set the
                // tool but the scan goes on, so an earlier circuit can override them. Families
                // with no case keep the previous choice.
                for (int i = circuits.Count - 1; i >= 0; i--)
                {
                    Circuit circuit = circuits[i];
                    if (!ToolUtil.IsOutside(circuit.Tool) && circuit.Tool is CMCBevelTool)
                    {
                        var tool = ToolUtil.ToolTypeFromTool(circuit.Tool);

                        switch (tool)
                        {
                            case ToolType.Normal:
                                outsideTool = new CMCBevelTool(BevelToolType.Outside);
                                break;

                            case ToolType.Intricate:
                                outsideTool = new CMCBevelTool(BevelToolType.FrontOutsidePlunge);
                                break;

                            case ToolType.Ninety:
                                outsideTool = new CMCBevelTool(BevelToolType.Outside45);
                                break;

                            case ToolType.Deep:
                                outsideTool = new CMCBevelTool(BevelToolType.Outside);
                                break;

                            case ToolType.Front45:
                                outsideTool = new CMCBevelTool(BevelToolType.Outside);
                                break;
                        }
                        if (!ToolUtil.IsVGroove(circuit.Tool))
                        {
                            i = 0;
                        }
                    }
                }
                for (int i = 0; i < circuits.Count; i++)
                {
                    Circuit circuit = circuits[i];
                    if (ToolUtil.IsOutside(circuit.Tool))
                    {
                        circuit.Tool = outsideTool;
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves the height of the largest pen entity
        /// </summary>
        /// <param name="circuits">Circuits to process</param>
        /// <returns>The height of the largest pen</returns>
        public int GetPenHeight(Circuits circuits)
        {
            // start holds the first point of the most recent Backup entity and stays (0,0) until
            // one appears. It carries over from one circuit to the next.
            var start = new PointD(0, 0);

            // max starts at 0, so negative Y values never count, and input without pen circuits
            // returns 0.
            int max = 0;

            foreach (var circuitTemp in circuits)
            {
                var circuit = circuitTemp;
                if (!ToolUtil.IsPen(circuit.Tool))
                    continue;

                foreach (var entityTemp in circuit.Entities)
                {
                    var entity = entityTemp;
                    if (entity.EntityType == CircuitEntityType.Backup)
                    {
                        start = entity.Points[0];
                        continue;
                    }

                    // Splines are measured by all of their points; other entities by the tracked
                    // start and their end. Values are converted with ToInt.
                    if (entity.EntityType == CircuitEntityType.Spline)
                    {
                        for (int i = 0; i < entity.Points.Length; i++)
                        {
                            PointD p = entity.Points[i];
                            if (p.Y > max)
                                max = p.Y.ToInt();
                        }
                        continue;
                    }

                    if (start.Y > max)
                        max = start.Y.ToInt();
                    if (entity.End.Y > max)
                        max = entity.End.Y.ToInt();
                }
            }

            return max;
        }

        /// <summary>
        /// Retrieves the delivered tool / control speeds for use by processed circuits
        /// </summary>
        /// <param name="tool">Tool type to base speed off of</param>
        /// <param name="lineSpeed">Resulting line speed</param>
        /// <param name="arcSpeed">Resulting arc speed</param>
        /// <param name="lineAccel">Resulting line acceleration</param>
        /// <param name="lineAccelMax">Resulting line acceleration peak</param>
        /// <param name="layer">The current cutting layer</param>
        protected void GetToolSpeeds(ToolType tool, out int lineSpeed, out int arcSpeed, out int lineAccel, out int lineAccelMax, int layer)
        {
            // The arc accelerations are computed and dropped, and the layer supplies the
            // thickness.
            int arcAccel;
            int arcAccelMax;

            this.GetToolSpeeds(tool, out lineSpeed, out arcSpeed, out lineAccel, out lineAccelMax, out arcAccel, out arcAccelMax, configs.matThickness[layer]);
        }

        /// <summary>
        /// Retrieves the delivered tool / control speeds for use by processed circuits
        /// </summary>
        /// <param name="tool">Tool type to base speed off of</param>
        /// <param name="lineSpeed">Resulting line speed</param>
        /// <param name="arcSpeed">Resulting arc speed</param>
        /// <param name="lineAccel">Resulting line acceleration</param>
        /// <param name="lineAccelMax">Resulting line acceleration peak</param>
        /// <param name="arcAccel">Resulting arc acceleration</param>
        /// <param name="arcAccelMax">Resulting arc acceleration peak</param>
        /// <param name="matThickness">Curent 'rated' matt thickness</param>
        protected void GetToolSpeeds(ToolType tool, out int lineSpeed, 
                                    out int arcSpeed, out int lineAccel, 
                                    out int lineAccelMax, out int arcAccel, 
                                    out int arcAccelMax, double matThickness)
        {
            int normalLineSpeed = 0;
            int normalArcSpeed = 0;
            // The per-tool table speeds apply when the thickness is below EightPlyDepth*DepthInc,
            // for pen, deboss and vinyl, or when ignoreDense is set. Otherwise the eight-ply
            // speeds and line accelerations apply.
            bool dense = matThickness < (boardIni.EightPlyDepth*boardIni.DepthInc);
            // Accelerations start from the board defaults. Only Ninety and the eight-ply branch
            // change the line values, and arc acceleration always keeps its default.
            lineAccel = boardIni.LineAccelSpeed;
            lineAccelMax = boardIni.LineAccelMax;
            arcAccel = boardIni.ArcAccelSpeed;
            arcAccelMax = boardIni.ArcAccelMax;
            if ((dense || ((tool == ToolType.Pen) || (tool == ToolType.Deboss) || (tool == ToolType.Vinyl))) || configs.ignoreDense)
            {
                // A family with no case here leaves both speeds at 0.
                switch (tool)
                {
                    case ToolType.Normal:
                    case ToolType.Intricate:
                    case ToolType.Deep:
                    case ToolType.Front45:
                        normalLineSpeed = boardIni.NormalLineSpeed;
                        normalArcSpeed = boardIni.NormalArcSpeed;
                        break;

                    case ToolType.Crease:
                        normalLineSpeed = boardIni.CreaseSpeed;
                        normalArcSpeed = boardIni.CreaseSpeed;
                        break;

                    case ToolType.Ninety:
                        normalLineSpeed = boardIni.NormalNinetyLineSpeed;
                        normalArcSpeed = boardIni.NormalNinetyArcSpeed;
                        lineAccel = boardIni.NinetyAccelSpeed;
                        lineAccelMax = boardIni.NinetyAccelMax;
                        break;

                    case ToolType.Vinyl:
                        normalLineSpeed = boardIni.VinylSpeed;
                        normalArcSpeed = boardIni.VinylSpeed;
                        break;

                    case ToolType.Pen:
                        normalLineSpeed = boardIni.PenSpeed;
                        normalArcSpeed = boardIni.PenSpeed;
                        break;

                    case ToolType.Deboss:
                        normalLineSpeed = boardIni.DebossSpeed;
                        normalArcSpeed = boardIni.DebossSpeed;
                        break;
                }
            }
            else
            {
                normalLineSpeed = (tool == ToolType.Ninety) ? boardIni.EightPlyNinetyLineSpeed : boardIni.EightPlyLineSpeed;
                normalArcSpeed = (tool == ToolType.Ninety) ? boardIni.EightPlyNinetyArcSpeed : boardIni.EightPlyArcSpeed;
                lineAccel = (tool == ToolType.Ninety) ? boardIni.EightPlyNinetyAccelSpeed : boardIni.EightPlyAccelSpeed;
                lineAccelMax = (tool == ToolType.Ninety) ? boardIni.EightPlyNinetyAccelMax : boardIni.EightPlyAccelMax;
            }

            // The key is NormalSpeedPercent for Normal, and for Deep on stacked-front hardware
            // below the eight-ply depth. Other tools use their enum name plus SpeedPercent, for
            // example NinetySpeedPercent.
            string speedType = (tool == ToolType.Normal || (tool == ToolType.Deep && hardwareFlavor == WizHardwareFlavor.CMCStackedFront && dense)) ? 
                "NormalSpeedPercent" : Enum.GetName(typeof(ToolType), tool) + "SpeedPercent";

            speedPercent = defaults.GetInt("CutSpeeds", speedType, 100);

            // The percentage reduces only the part above BaseSpeed. Example: table speed 3000,
            // BaseSpeed 1000 and 80 percent give 3000 - 0.2*2000 = 2600; 100 percent keeps 3000.
            lineSpeed = normalLineSpeed - ((((100 - speedPercent)/100.0)*(normalLineSpeed - boardIni.BaseSpeed)).ToInt());
            arcSpeed = normalArcSpeed - ((((100 - speedPercent)/100.0)*(normalArcSpeed - boardIni.BaseSpeed)).ToInt());
        }

        /// <summary>
        /// Retrieves delivered line speed for use by processed circuits
        /// </summary>
        /// <param name="tool">Tool type to base speed off of</param>
        /// <param name="layer">Current cutting layer</param>
        /// <returns>Line tool speed</returns>
        protected int GetToolLineSpeed(ToolType tool, int layer)
        {
            int lineSpeed;
            int arcSpeed;
            int lineAccel;
            // The lineAccelMax field is overwritten here as a side effect.
            this.GetToolSpeeds(tool, out lineSpeed, out arcSpeed, out lineAccel, out this.lineAccelMax, layer);
            return lineSpeed;
        }

        /// <summary>
        /// Retrieves the delivered arc speed for use by processed circuits
        /// </summary>
        /// <param name="tool">Tool type to base speed off of</param>
        /// <param name="layer">Current cutting layer</param>
        /// <returns>Arc tool speed</returns>
        protected int GetToolArcSpeed(ToolType tool, int layer)
        {
            int lineSpeed;
            int arcSpeed;
            int lineAccel;
            // Same computation as GetToolLineSpeed, including the overwrite of lineAccelMax; only
            // the arc speed is returned.
            this.GetToolSpeeds(tool, out lineSpeed, out arcSpeed, out lineAccel, out this.lineAccelMax, layer);
            return arcSpeed;
        }

        /// <summary>
        /// Retrieves aggregated absolute head rotation for processed circuits
        /// </summary>
        /// <param name="circuit">Circuit to base rotation off of</param>
        /// <param name="layer">Current cutting layer</param>
        /// <returns>Absolute head rotation adjustment</returns>
        protected int GetAbsRotation(Circuit circuit, int layer)
        {
            double addAngle = 0;
            // Among non-bevel tools, only crease gets a rotation: the master value plus crease[0],
            // whatever the circuit's crease index.
            if (!(circuit.Tool is CMCBevelTool))
            {
                if (ToolUtil.IsCrease(circuit.Tool))
                {
                    addAngle = configs.creaseMaster.rotation;
                    addAngle += configs.crease[0].rotation;
                    return addAngle.ToInt();
                }
                return 0;
            }
            ToolSet toolSet = configs.bevel;
            if (IsTool(circuit.Tool, ToolType.Ninety, layer))
            {
                toolSet = configs.ninety;
            }
            else if (IsTool(circuit.Tool, ToolType.Intricate, layer))
            {
                toolSet = configs.intricate;
            }
            else if (IsTool(circuit.Tool, ToolType.Deep, layer))
            {
                toolSet = configs.deep;
            }
            else if (IsTool(circuit.Tool, ToolType.Front45, layer))
            {
                toolSet = configs.front45;
            }
            // The absolute rotation includes the tool set's master rotation. GetRotation returns
            // the same per-bevel terms without it and without the stack term.
            addAngle = toolSet.master.rotation;
            // Fully tangent circuits add the interpolated circle rotation and the oval offsets
            // instead of the corner rotations, and they return without the stack adjustment.
            if (circuit.AllTan)
            {
                addAngle += GetCircleRotation(circuit, layer);

                switch ((circuit.Tool as CMCBevelTool).Bevel)
                {
                    case BevelToolType.Forward:
                    case BevelToolType.Plunge:
                    case BevelToolType.FrontTangentialPlunge:
                    case BevelToolType.FrontPlunge:
                        if (configs.cutFromFront[layer])
                        {
                            addAngle += toolSet.frontFor.ovalRotation;
                        }
                        else
                        {
                            addAngle += toolSet.forward.ovalRotation;
                        }
                        break;

                    case BevelToolType.Reverse:
                    case BevelToolType.DropReverseCut:
                        if (configs.cutFromFront[layer])
                        {
                            addAngle += toolSet.frontRev.ovalRotation;
                        }
                        else
                        {
                            addAngle += toolSet.reverse.ovalRotation;
                        }
                        break;

                    case BevelToolType.V:
                    case BevelToolType.VDrop:
                    case BevelToolType.V135:
                    case BevelToolType.Groove:
                        addAngle += toolSet.ovalRotationIn;
                        break;

                    case BevelToolType.GrooveR:
                    case BevelToolType.GrooveRUSA:
                    case BevelToolType.V90Pad:
                    case BevelToolType.V90:
                        addAngle += toolSet.vGroove.ovalRotation;
                        break;

                    case BevelToolType.Drop:
                    case BevelToolType.DropPlunge:
                    case BevelToolType.FrontDropPlunge:
                        if (configs.cutFromFront[layer])
                        {
                            addAngle += toolSet.frontDrop.ovalRotation;
                        }
                        else
                        {
                            addAngle += toolSet.dropOut.ovalRotation;
                        }
                        break;

                    case BevelToolType.DropReverseSlice:
                    case BevelToolType.FrontDropReverseSlice:
                        if (configs.cutFromFront[layer])
                        {
                            addAngle += toolSet.frontRevDrop.ovalRotation;
                        }
                        else
                        {
                            addAngle += toolSet.revDropOut.ovalRotation;
                        }
                        break;

                    case BevelToolType.Outside:
                    case BevelToolType.FrontOutsidePlunge:
                    case BevelToolType.Outside45:
                        if (configs.cutFromFront[layer])
                        {
                            addAngle += toolSet.frontOutside.ovalRotation;
                        }
                        else
                        {
                            addAngle += toolSet.outside.ovalRotation;
                        }
                        break;

                    default:
                        // An unlisted bevel discards everything, including the master and circle
                        // values, and returns 0.
                        addAngle = 0;
                        break;
                }
                return addAngle.ToInt();
            }
            switch ((circuit.Tool as CMCBevelTool).Bevel)
            {
                case BevelToolType.Forward:
                case BevelToolType.Plunge:
                case BevelToolType.FrontTangentialPlunge:
                case BevelToolType.FrontPlunge:
                    if (configs.cutFromFront[layer])
                    {
                        addAngle += toolSet.frontFor.rotation;
                    }
                    else
                    {
                        addAngle += toolSet.forward.rotation;
                    }
                    break;

                case BevelToolType.Reverse:
                case BevelToolType.DropReverseCut:
                    if (configs.cutFromFront[layer])
                    {
                        addAngle += toolSet.frontRev.rotation;
                    }
                    else
                    {
                        addAngle += toolSet.reverse.rotation;
                    }
                    break;

                case BevelToolType.V:
                case BevelToolType.VDrop:
                case BevelToolType.V135:
                case BevelToolType.Groove:
                    addAngle += toolSet.rotationIn;
                    break;

                case BevelToolType.GrooveR:
                case BevelToolType.GrooveRUSA:
                case BevelToolType.V90Pad:
                case BevelToolType.V90:
                    addAngle += toolSet.vGroove.rotation;
                    break;

                case BevelToolType.Drop:
                case BevelToolType.DropPlunge:
                case BevelToolType.FrontDropPlunge:
                    if (configs.cutFromFront[layer])
                    {
                        addAngle += toolSet.frontDrop.rotation;
                    }
                    else
                    {
                        addAngle += toolSet.dropOut.rotation;
                    }
                    break;

                case BevelToolType.DropReverseSlice:
                case BevelToolType.FrontDropReverseSlice:
                    if (configs.cutFromFront[layer])
                    {
                        addAngle += toolSet.frontRevDrop.rotation;
                    }
                    else
                    {
                        addAngle += toolSet.revDropOut.rotation;
                    }
                    break;

                case BevelToolType.Outside:
                case BevelToolType.FrontOutsidePlunge:
                case BevelToolType.Outside45:
                    if (configs.cutFromFront[layer])
                    {
                        addAngle += toolSet.frontOutside.rotation;
                    }
                    else
                    {
                        addAngle += toolSet.outside.rotation;
                    }
                    break;

                default:
                    addAngle = 0;
                    break;
            }

            // For stacked work above the first layer, stackRotation is added when cutting from the
            // back and subtracted when cutting from the front. This also runs after the default
            // case has reset the angle.
            if(configs.stacked && layer > 0)
            {
                if (!configs.cutFromFront[layer])
                {
                    addAngle += toolSet.stackRotation;
                }
                else
                {
                    addAngle -= toolSet.stackRotation;
                }
            }

            return addAngle.ToInt();
        }

        /// <summary>
        /// Retrieves processed circuit head rotation value
        /// </summary>
        /// <param name="circuit">Circuit to base rotation off of</param>
        /// <param name="layer">Current cutting layer</param>
        /// <returns>Head rotation value</returns>
        protected int GetRotation(Circuit circuit, int layer)
        {
            // Non-bevel tools, crease included, get no rotation here.
            double addAngle = 0;
            if (!(circuit.Tool is CMCBevelTool))
            {
                return 0;
            }
            ToolSet toolSet = configs.bevel;
            if (IsTool(circuit.Tool, ToolType.Ninety, layer))
            {
                toolSet = configs.ninety;
            }
            else if (IsTool(circuit.Tool, ToolType.Intricate, layer))
            {
                toolSet = configs.intricate;
            }
            else if (IsTool(circuit.Tool, ToolType.Deep, layer))
            {
                toolSet = configs.deep;
            }
            else if (IsTool(circuit.Tool, ToolType.Front45, layer))
            {
                toolSet = configs.front45;
            }
            if (circuit.AllTan)
            {
                // For tangent circuits, addAngle starts from the circle rotation alone, without
                // any master rotation.
                addAngle = GetCircleRotation(circuit, layer);

                switch ((circuit.Tool as CMCBevelTool).Bevel)
                {
                    case BevelToolType.Forward:
                    case BevelToolType.Plunge:
                    case BevelToolType.FrontTangentialPlunge:
                    case BevelToolType.FrontPlunge:
                        if (configs.cutFromFront[layer])
                        {
                            addAngle += toolSet.frontFor.ovalRotation;
                        }
                        else
                        {
                            addAngle += toolSet.forward.ovalRotation;
                        }
                        break;

                    case BevelToolType.Reverse:
                    case BevelToolType.DropReverseCut:
                        if (configs.cutFromFront[layer])
                        {
                            addAngle += toolSet.frontRev.ovalRotation;
                        }
                        else
                        {
                            addAngle += toolSet.reverse.ovalRotation;
                        }
                        break;

                    case BevelToolType.V:
                    case BevelToolType.VDrop:
                    case BevelToolType.V135:
                    case BevelToolType.Groove:
                        addAngle += toolSet.ovalRotationIn;
                        break;

                    case BevelToolType.GrooveR:
                    case BevelToolType.GrooveRUSA:
                    case BevelToolType.V90Pad:
                    case BevelToolType.V90:
                        addAngle += toolSet.vGroove.ovalRotation;
                        break;

                    case BevelToolType.Drop:
                    case BevelToolType.DropPlunge:
                    case BevelToolType.FrontDropPlunge:
                        if (configs.cutFromFront[layer])
                        {
                            addAngle += toolSet.frontDrop.ovalRotation;
                        }
                        else
                        {
                            addAngle += toolSet.dropOut.ovalRotation;
                        }
                        break;

                    case BevelToolType.DropReverseSlice:
                    case BevelToolType.FrontDropReverseSlice:
                        if (configs.cutFromFront[layer])
                        {
                            addAngle += toolSet.frontRevDrop.ovalRotation;
                        }
                        else
                        {
                            addAngle += toolSet.revDropOut.ovalRotation;
                        }
                        break;

                    case BevelToolType.Outside:
                    case BevelToolType.FrontOutsidePlunge:
                    case BevelToolType.Outside45:
                        if (configs.cutFromFront[layer])
                        {
                            addAngle += toolSet.frontOutside.ovalRotation;
                        }
                        else
                        {
                            addAngle += toolSet.outside.ovalRotation;
                        }
                        break;

                    default:
                        addAngle = 0;
                        break;
                }
            }
            else
            {
                switch ((circuit.Tool as CMCBevelTool).Bevel)
                {
                    case BevelToolType.Forward:
                    case BevelToolType.Plunge:
                    case BevelToolType.FrontTangentialPlunge:
                    case BevelToolType.FrontPlunge:
                        if (configs.cutFromFront[layer])
                        {
                            addAngle += toolSet.frontFor.rotation;
                        }
                        else
                        {
                            addAngle += toolSet.forward.rotation;
                        }
                        break;

                    case BevelToolType.Reverse:
                    case BevelToolType.DropReverseCut:
                        if (configs.cutFromFront[layer])
                        {
                            addAngle += toolSet.frontRev.rotation;
                        }
                        else
                        {
                            addAngle += toolSet.reverse.rotation;
                        }
                        break;

                    case BevelToolType.V:
                    case BevelToolType.VDrop:
                    case BevelToolType.V135:
                    case BevelToolType.Groove:
                        addAngle += toolSet.rotationIn;
                        break;

                    case BevelToolType.GrooveR:
                    case BevelToolType.GrooveRUSA:
                    case BevelToolType.V90Pad:
                    case BevelToolType.V90:
                        addAngle += toolSet.vGroove.rotation;
                        break;

                    case BevelToolType.Drop:
                    case BevelToolType.DropPlunge:
                    case BevelToolType.FrontDropPlunge:
                        if (configs.cutFromFront[layer])
                        {
                            addAngle += toolSet.frontDrop.rotation;
                        }
                        else
                        {
                            addAngle += toolSet.dropOut.rotation;
                        }
                        break;

                    case BevelToolType.DropReverseSlice:
                    case BevelToolType.FrontDropReverseSlice:
                        if (configs.cutFromFront[layer])
                        {
                            addAngle += toolSet.frontRevDrop.rotation;
                        }
                        else
                        {
                            addAngle += toolSet.revDropOut.rotation;
                        }
                        break;

                    case BevelToolType.Outside:
                    case BevelToolType.FrontOutsidePlunge:
                    case BevelToolType.Outside45:
                        if (configs.cutFromFront[layer])
                        {
                            addAngle += toolSet.frontOutside.rotation;
                        }
                        else
                        {
                            addAngle += toolSet.outside.rotation;
                        }
                        break;

                    default:
                        addAngle = 0;
                        break;
                }
            }
            return addAngle.ToInt();
        }

        /// <summary>
        /// Derives circle rotation for specified circuit
        /// </summary>
        /// <param name="circuit">Circuit to fetch rotation for</param>
        /// <param name="layer">Current cutting layer</param>
        /// <returns>Circuit's circle rotation value</returns>
        protected int GetCircleRotation(Circuit circuit, int layer)
        {
            // The rotation table file depends on the hardware flavor and config type. Without the
            // file, the rotation is 0.
            var configType = ConfigTypeFromTool(circuit.Tool, layer);

            var filename = RotationToolSet.BuildRotationFilename(hardwareFlavor, configType);

            if (!File.Exists(filename))
                return 0;

            IniFile file = new IniFile(filename);
            string section = string.Empty;
            // The section is picked by cut direction and by front or back cutting. Groove bevels
            // then override it with CW Groove or CCW Groove, whatever the direction.
            if (GetCutDirection(circuit.Tool, layer) == CMCCutDirection.Clockwise)
            {
                if (configs.cutFromFront[layer])
                {
                    section = "CW Front";
                }
                else
                {
                    section = "CW Back";
                }
            }
            else if (configs.cutFromFront[layer])
            {
                section = "CCW Front";
            }
            else
            {
                section = "CCW Back";
            }

            // The tool is cast to CMCBevelTool, so callers must pass bevel circuits.
            switch ((circuit.Tool as CMCBevelTool).Bevel)
            {
                case BevelToolType.V:
                case BevelToolType.V135:
                case BevelToolType.Groove:
                case BevelToolType.VDrop:
                    section = "CW Groove";
                    break;

                case BevelToolType.V90:
                case BevelToolType.GrooveR:
                case BevelToolType.V90Pad:
                case BevelToolType.GrooveRUSA:
                    section = "CCW Groove";
                    break;
            }
            
            // Keys are curvature thresholds and values are rotations. An empty or missing section
            // gives 0.
            StringCollection keys = file.GetSectionKeys(section);
            if (keys.Count == 0)
            {
                return 0;
            }
            // These shared fields are reset as a side effect of every lookup.
            cutDist = 0;
            nudge = 0;
            plungeCurvature = 0;
            // plungeCurvature is twice the signed curvature of the first spline at t = 0, from
            // (x'y'' - y'x'')/(x'^2 + y'^2)^1.5. A first entity that is not a spline leaves it at
            // 0.
            if (circuit.Entities[0] is Spline)
            {
                Spline first = circuit.Entities[0] as Spline;
                if (first != null)
                {
                    double xp = first.DXofT(0.0);
                    double yp = first.DYofT(0.0);
                    double xpp = first.DDXofT(0.0);
                    double ypp = first.DDYofT(0.0);
                    plungeCurvature = 2*((xp*ypp) - (yp*xpp))/Math.Pow((xp*xp) + (yp*yp), 1.5);
                }
            }
            // The sign is flipped for clockwise tools.
            if (GetCutDirection(circuit.Tool, layer) == CMCCutDirection.Clockwise)
            {
                plungeCurvature = -1*plungeCurvature;
            }
            double lastValue = 0.0;
            double prevValue = -10000.0;
            // Each key is scaled as 2*key/StepsPerInch to match plungeCurvature, and each value is
            // converted with ToInt as it is read.
            var testKey = 2*keys[0].ToDouble()/boardIni.StepsPerInch;
            double testValue = file.GetDouble(section, keys[0]).ToInt();
            // A curvature at or above the first key takes the first value directly.
            if (plungeCurvature >= testKey)
            {
                prevValue = testValue;
            }
            else
            {
                // Otherwise adjacent keys are walked until the curvature lies between a pair, in
                // either order, and the value is interpolated linearly. Example: keys 0.02 and
                // 0.04 with values 10 and 20, and curvature 0.03, give (20*0.01 + 10*0.01)/0.02 =
                // 15.
                for (int i = 1; i < keys.Count; i++)
                {
                    var nextKey = 2*keys[i].ToDouble()/boardIni.StepsPerInch;
                    lastValue = file.GetDouble(section, keys[i]).ToInt();
                    if (testKey == plungeCurvature)
                    {
                        prevValue = testValue;
                        break;
                    }
                    if ((testKey <= plungeCurvature) == (nextKey >= plungeCurvature))
                    {
                        // Equal adjacent keys would make the interpolation divide by zero, so the
                        // later value is taken instead.
                        if (nextKey == testKey)
                        {
                            prevValue = lastValue;
                            break;
                        }
                        prevValue = ((lastValue*(plungeCurvature - testKey)) + (testValue*(nextKey - plungeCurvature)))/(nextKey - testKey);
                        break;
                    }
                    testKey = nextKey;
                    testValue = lastValue;
                }
            }
            // The -10000 sentinel means no bracketing pair was found, so the last value read is
            // used. With a single key and a curvature below it, that value is still 0.0 and the
            // result is 0.
            if (prevValue == -10000)
            {
                prevValue = lastValue;
            }
            return prevValue.ToInt();
        }

        /// <summary>
        /// Acquires the cut direction for the supplied tool and layer
        /// </summary>
        /// <param name="tool">The base tool to check</param>
        /// <param name="layer">Current cutting layer</param>
        /// <returns>Cut direction value</returns>
        protected CMCCutDirection GetCutDirection(Tool tool, int layer)
        {
            // Deboss, pen, vinyl and crease tools always cut clockwise.
            if (ToolUtil.IsDeboss(tool) ||
                ToolUtil.IsPen(tool) ||
                ToolUtil.IsVinyl(tool) ||
                ToolUtil.IsCrease(tool)
                )
            {
                return CMCCutDirection.Clockwise;
            }
            switch ((tool as CMCBevelTool).Bevel)
            {
                // This first bevel group cuts clockwise from the back and counterclockwise from
                // the front, and the Reverse/Drop group below does the opposite. The V-groove
                // groups have a fixed direction on either side.
                case BevelToolType.Forward:
                case BevelToolType.DropReverseSlice:
                case BevelToolType.FrontTangentialPlunge:
                case BevelToolType.Outside:
                case BevelToolType.Plunge:
                case BevelToolType.FrontDropReverseSlice:
                case BevelToolType.FrontOutsidePlunge:
                case BevelToolType.Outside45:
                case BevelToolType.FrontPlunge:
                    if (configs.cutFromFront[layer])
                    {
                        return CMCCutDirection.CounterClockwise;
                    }
                    return CMCCutDirection.Clockwise;

                case BevelToolType.V90:
                case BevelToolType.GrooveR:
                case BevelToolType.V135:
                case BevelToolType.Groove:
                case BevelToolType.VUSA:
                    return CMCCutDirection.CounterClockwise;

                case BevelToolType.Reverse:
                case BevelToolType.Drop:
                case BevelToolType.DropReverseCut:
                case BevelToolType.DropPlunge:
                case BevelToolType.FrontDropPlunge:
                    if (configs.cutFromFront[layer])
                    {
                        return CMCCutDirection.Clockwise;
                    }
                    return CMCCutDirection.CounterClockwise;

                case BevelToolType.V:
                case BevelToolType.V90Pad:
                case BevelToolType.GrooveRUSA:
                case BevelToolType.VDrop:
                case BevelToolType.GrooveUSA:
                    return CMCCutDirection.Clockwise;

                default:
                    return CMCCutDirection.Clockwise;
            }
        }

        /// <summary>
        /// Extends the circuit past its start so the cut overlaps the plunge point
        /// </summary>
        /// <param name="circuit">Circuit to extend</param>
        /// <param name="maxTanOvercut">Maximum overcut distance (steps)</param>
        protected void CutOverPlunge(Circuit circuit, int maxTanOvercut)
        {
            // cutDist, a shared field, holds the length of the entities copied so far.
            cutDist = 0;

            int newIndex = 0;

            int cutOverDist = 0;

            CircuitEntity extra;

            var totalLength = circuit.GetLength();

            // The overlap is capped at a quarter of the circuit length. Example: maxTanOvercut 200
            // with length 1000 gives 200; with length 400 it gives 100.
            int minCutOverDist = Math.Min(maxTanOvercut,(int)(totalLength / 4.0));

            // Entities from the start are copied onto the end in order. Each copy is made through
            // its type's constructor that takes an instance of the same type, so every entity type
            // must provide one.
            while (cutDist < minCutOverDist)
            {
                extra = circuit.Entities[newIndex];
                circuit.Entities.Add((CircuitEntity)Activator.CreateInstance(extra.GetType(), extra));
                // Copies are excluded from corner counting and marked for nudge unplunging.
                circuit.LastEntity.CountCorners = false;
                circuit.LastEntity.NudgeUnplunge = true;
                // RemainingCutDist is the overlap still needed when this copy begins. Example:
                // with a cap of 200 and lengths 150 then 120, the copies get 200 and 50, and the
                // loop stops at 270; AdjustEndLine can then shorten the last line to its
                // RemainingCutDist.
                cutOverDist = minCutOverDist - cutDist;
                if (extra.EntityType == CircuitEntityType.Spline)
                {
                    cutDist += ((Spline)extra).LengthApprox.ToInt();
                }
                else
                {
                    cutDist += MathUtil.Hypot(extra.Start.X - extra.End.X, extra.Start.Y - extra.End.Y).ToInt();
                }

                circuit.LastEntity.RemainingCutDist = cutOverDist;

                newIndex = (newIndex + 1) % (circuit.Entities.Count);

                // A copy whose end is not tangent ends the overlap. Its RemainingCutDist becomes
                // its own full length, so the whole copy is kept.
                if (!circuit.LastEntity.EndTan)
                {
                    cutDist = minCutOverDist;
                    circuit.LastEntity.RemainingCutDist = MathUtil.Hypot(extra.Start.X - extra.End.X, extra.Start.Y - extra.End.Y).ToInt();
                }

                // The loop stops when nothing has accumulated, for example when the first entity
                // has zero length, so it cannot repeat forever.
                if (cutDist <= 0)
                    break;
            }
        }

        protected void AdjustEndLine(Circuit circuit)
        {
            // Only a trailing Line is trimmed; other entity types stay whole. The replacement ends
            // RemainingCutDist along the old line. Example: length 120 and RemainingCutDist 50
            // give frac 0.417, so the line ends 50 units in.
            if (circuit.LastEntity.EntityType == CircuitEntityType.Line)
            {
                var entity = circuit.LastEntity;
                int remainingCutDist = entity.RemainingCutDist;
                circuit.Entities.Remove(entity);
                float frac = (remainingCutDist /
                              MathUtil.Hypot(entity.Start.X - entity.End.X, entity.Start.Y - entity.End.Y)).ToFloat();
                var line =
                    new Line(
                        new PointD(entity.Start.X + ((entity.End.X - entity.Start.X)*frac),
                                   entity.Start.Y + ((entity.End.Y - entity.Start.Y)*frac)))
                        {
                            // The replacement keeps the old start and angles. Its flags are set
                            // explicitly: tangent start, no corner counting, nudge unplunge and
                            // the same remaining distance.
                            Start = entity.Start,
                            StartTan = true,
                            StartAngle = entity.StartAngle,
                            EndAngle = entity.EndAngle,
                            NudgeUnplunge = true,
                            RemainingCutDist = remainingCutDist,
                            CountCorners = false
                        };
                circuit.Entities.Add(line);
            }
        }

        protected void AdjustPlungePoint(Circuit circuit)
        {
            // Circuits shorter than PlungeDist are left unchanged.
            if (circuit.GetLength() < boardIni.PlungeDist)
                return;

            cutDist = 0;
            CircuitEntity entity;
            int length;
            // Walks entities from the start, wrapping by index, and adds their lengths until
            // PlungeDist is reached.
            for (int i = 0; cutDist < boardIni.PlungeDist; i++)
            {
                entity = circuit.Entities[i%circuit.Entities.Count];
                if (entity.EntityType == CircuitEntityType.Spline)
                {
                    length = ((Spline)entity).LengthApprox.ToInt();
                }
                else
                {
                    length = MathUtil.Hypot(entity.Start.X - entity.End.X, entity.Start.Y - entity.End.Y).ToInt();
                }
                // The Line that crosses PlungeDist is split PlungeDist + 10 units from the walk's
                // start. A new first part is inserted before it, and the original now starts at
                // the split point. Example: PlungeDist 500, then lengths 300 and a 400 line, gives
                // frac (510 - 300)/400 = 0.525, a split 210 units in.
                if (cutDist + length > boardIni.PlungeDist && entity.EntityType == CircuitEntityType.Line)
                {
                    float frac = (boardIni.PlungeDist + 10 - cutDist).ToFloat()/length;
                    PointD newEnd = new PointD(entity.Start.X + ((entity.End.X - entity.Start.X)*frac),
                        entity.Start.Y + ((entity.End.Y - entity.Start.Y)*frac));
                    var temp = new Line((Line) entity) {CountCorners = false, End = newEnd, EndTan = true};
                    entity.Start = newEnd;
                    circuit.Entities.Insert(i%circuit.Entities.Count, temp);
                }
                // The crossing entity's full length is added, which ends the loop, so at most one
                // split happens. A crossing spline is not split.
                cutDist += length;
            }
        }

        /// <summary>
        /// Converts the head speed for extra-dense laps
        /// </summary>
        public void ApplyExtraDenseSpeed()
        {
            // Integer percent scaling of the stored speeds and of the board's eight-ply speeds,
            // which GetToolSpeeds reads later. Example: 2000 at 60 percent gives 1200.
            arcSpeed = (arcSpeed*configs.extraDenseSpeedPercent)/100;
            lineSpeed = (lineSpeed*configs.extraDenseSpeedPercent)/100;
            boardIni.EightPlyArcSpeed = (boardIni.EightPlyArcSpeed*configs.extraDenseSpeedPercent)/100;
            boardIni.EightPlyLineSpeed = (boardIni.EightPlyLineSpeed*configs.extraDenseSpeedPercent)/100;
            // Any result below BaseSpeed is raised to BaseSpeed + 100.
            if (arcSpeed < boardIni.BaseSpeed)
            {
                arcSpeed = (boardIni.BaseSpeed + 100);
            }
            if (lineSpeed < boardIni.BaseSpeed)
            {
                lineSpeed = (boardIni.BaseSpeed + 100);
            }
            if (boardIni.EightPlyArcSpeed < boardIni.BaseSpeed)
            {
                boardIni.EightPlyArcSpeed = (boardIni.BaseSpeed + 100);
            }
            if (boardIni.EightPlyLineSpeed < boardIni.BaseSpeed)
            {
                boardIni.EightPlyLineSpeed = (boardIni.BaseSpeed + 100);
            }
        }

        /// <summary>
        /// Reverts the head speed from extra-dense laps
        /// </summary>
        public void UnapplyExtraDenseSpeed()
        {
            // Each value is multiplied by 100 and divided by extraDenseSpeedPercent in integer
            // arithmetic, so that setting must not be zero. Example: 1200 at 60 gives 2000.
            arcSpeed = (arcSpeed*100)/configs.extraDenseSpeedPercent;
            lineSpeed = (lineSpeed*100)/configs.extraDenseSpeedPercent;
            boardIni.EightPlyArcSpeed = (boardIni.EightPlyArcSpeed*100)/configs.extraDenseSpeedPercent;
            boardIni.EightPlyLineSpeed = (boardIni.EightPlyLineSpeed*100)/configs.extraDenseSpeedPercent;
        }

        /// <summary>
        /// Prepares the zone's SVG levle data for posting to the controller
        /// </summary>
        /// <param name="zone"></param>
        /// <param name="insidePaths"></param>
        /// <param name="outsidePaths"></param>
        /// <returns></returns>
        public static string[] PrepPathStringsForCut(Zone zone, string[] insidePaths, string[] outsidePaths, bool forceCutFront)
        {
            if (zone == null)
            {
                throw new ArgumentNullException("zone");
            }

            // Produces one string per layer: the inside path followed by that layer's outside
            // part. outsidePaths must have at least as many entries as insidePaths.
            string[] strArray = new string[insidePaths.Length];

            for (int i = 0; i < insidePaths.Length; i++)
            {
                strArray[i] = insidePaths[i] + GetOutsidePath(zone.State, insidePaths[i], outsidePaths[i], i,
                                                              insidePaths.Length, forceCutFront,
                                                              zone.Configs.stacked);
            }
            return strArray;
        }

        private static string GetOutsidePath(ZoneState zoneState, string insidePath, string outsidePath, int index,
            int layerCount, bool forceCutFront, bool stacked)
        {
            string str = string.Empty;
            // Only an outside path that contains 'S' is edited: the character after the first 'S'
            // becomes the start token.
            if ((outsidePath != string.Empty) && (outsidePath.IndexOf('S') != -1))
            {
                // The token is '1' when outside cuts use ninety or insidePath is empty. Otherwise
                // it is the second character of the last tool's PathStartToken, or '0' when that
                // token has only one character.
                char pathStartToken = '0';
                if (!zoneState.NinetyOutside && (insidePath != string.Empty))
                {
                    CMCBevelTool lastTool = PathStringUtil.GetLastToolUsed(insidePath, index);
                    if (lastTool.PathStartToken.Length > 1)
                    {
                        pathStartToken = lastTool.PathStartToken[1];
                    }
                }
                else
                {
                    pathStartToken = '1';
                }
                // A character other than ':' after the 'S' is replaced, while a ':' stays and the
                // token goes in front of it. Example with token '1': S0:... and S:... both become
                // S1:.... The 'S' must not be the last character.
                int tokenIndex = outsidePath.IndexOf('S') + 1;
                if (outsidePath[tokenIndex] != ':')
                {
                    outsidePath = outsidePath.Remove(tokenIndex, 1);
                }
                outsidePath = outsidePath.Insert(tokenIndex, pathStartToken.ToString());
            }
            // Unstacked zones include the outside path only when CutOutside is set. Stacked zones
            // include it only on CMCStackedFront hardware: on the last layer normally, or on the
            // first layer when forceCutFront is set.
            if (!stacked)
            {
                str = zoneState.CutOutside ? outsidePath : string.Empty;
            }
            else if ((ControllerGlobals.HardwareFlavor == WizHardwareFlavor.CMCStackedFront) && zoneState.CutOutside)
            {
                str = ((index == (layerCount - 1)) && !forceCutFront) || ((index == 0) & forceCutFront)
                            ? outsidePath
                            : string.Empty;
            }
            return str;
        }

        public bool CheckLineBounds(Line line, double sx, double sy, double ex, double ey, ref double startT,
                                    ref double endT, int layer)
        {
            // Rail hardware uses the legacy check instead.
            if (CMCRec.UsesRails(hardwareFlavor))
                return CheckLineBoundsLegacyCMC(line, sx, sy, ex, ey, ref startT, ref endT, layer);

            // Positions are in steps. startT and endT are fractions along the line from (sx,sy) to
            // (ex,ey), and clipping only narrows that span.
            double dx = ex - sx;
            double dy = ey - sy;
            // The sheet size is converted from the current unit to inches, then to steps.
            double sheetWidthPixels = (zoneState.SheetSize.Width/CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches)*boardIni.StepsPerInch;
            double sheetHeightPixels = (zoneState.SheetSize.Height/CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches)*boardIni.StepsPerInch;
            double edgeBias = configs.ninety.master.edgeBias*boardIni.StepsPerInch;
            // epsilon is a negative 0.065-inch tolerance in steps, for example -65 at 1000 steps
            // per inch.
            double epsilon = (-0.065)*boardIni.StepsPerInch;
            // The usable X range depends on the zone side. A left zone runs from -edgeBias to the
            // sheet width minus edgeBias; a right zone runs from BoardWidth minus the sheet width
            // plus edgeBias to BoardWidth plus edgeBias.
            double minXSheet = !zoneState.IsRightZone ? (0.0 - edgeBias) : (boardIni.BoardWidth - sheetWidthPixels + edgeBias);
            double maxXSheet = !zoneState.IsRightZone ? (sheetWidthPixels - edgeBias) : (boardIni.BoardWidth + edgeBias);
            // A vertical line (X change below 0.0001) cannot be clipped in X. It is rejected if it
            // lies at or left of the left limit plus 0.065 inch, or at or right of the right limit
            // minus 0.065 inch.
            if (Math.Abs(ex - sx) < 0.0001)
            {
                if ((minXSheet - (sx + configs.originX)) >= epsilon)
                {
                    // Rejecting a line also clears its tangent start and nudge unplunge flags, and
                    // the movingPlunge field.
                    line.StartTan = false;
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                    return false;
                }
                if ((maxXSheet - (sx + configs.originX)) <= -epsilon)
                {
                    line.StartTan = false;
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                    return false;
                }
                if (sx > maxXSheet)
                {
                    line.StartTan = false;
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                    return false;
                }
            }
            else
            {
                // A start within one step of the left limit moves startT to where the line crosses
                // RailMinX - edgeBias. An end within one step of it caps endT at the same
                // crossing.
                if (Math.Abs((double)(minXSheet - (sx + configs.originX))) <= 1.0)
                {
                    startT = Math.Max((line.RailMinX - edgeBias - sx) / dx, startT);
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                    line.StartTan = false;
                }
                if (Math.Abs((double)(minXSheet - (ex + configs.originX))) <= 1.0)
                {
                    endT = Math.Min((line.RailMinX - edgeBias - sx) / dx, endT);
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                }
                // A start 0.065 inch or more past the right limit moves startT to the BoardWidth
                // crossing, and 0.13 inch or more past also records failure index 1. Example: sx
                // 1000, ex 0 and BoardWidth 800 give t = 0.2.
                if ((maxXSheet - (sx + configs.originX)) <= epsilon)
                {
                    if ((maxXSheet - (sx + configs.originX)) <= (epsilon*2.0))
                    {
                        configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 1, layer);
                    }
                    startT = Math.Max((boardIni.BoardWidth - sx) / dx, startT);
                    movingPlunge = false;
                    line.StartTan = false;
                    line.NudgeUnplunge = false;
                }
                // An end past the right limit caps endT at the BoardWidth crossing. Example: sx 0,
                // ex 1000 and BoardWidth 800 give 0.8.
                if ((maxXSheet - (ex + configs.originX)) <= epsilon)
                {
                    if ((maxXSheet - (ex + configs.originX)) <= (epsilon*2.0))
                    {
                        configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 1, layer);
                    }
                    endT = Math.Min((boardIni.BoardWidth - sx) / dx, endT);
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                }
            }
            // A horizontal line is rejected when the origin Y is 0 and the line lies 0.065 inch or
            // more below zero, or when it lies at or above the sheet height.
            if (Math.Abs(ey - sy) < 0.0001)
            {
                if ((configs.originY == 0.0) && (sy <= epsilon))
                {
                    line.StartTan = false;
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                    return false;
                }
                if ((sy + configs.originY) >= sheetHeightPixels)
                {
                    line.StartTan = false;
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                    return false;
                }
            }
            else
            {
                // With the origin Y at 0, a start or end 0.065 inch or more below zero is clipped
                // to the crossing with RailMinY - edgeBias.
                if ((configs.originY == 0.0) && (sy <= epsilon))
                {
                    startT = Math.Max((line.RailMinY - edgeBias - sy) / dy, startT);
                    movingPlunge = false;
                    line.StartTan = false;
                    line.NudgeUnplunge = false;
                }
                if ((configs.originY == 0.0) && (ey <= epsilon))
                {
                    endT = Math.Min((line.RailMinY - edgeBias - sy) / dy, endT);
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                }
                // A start more than edgeBias plus 0.065 inch above the sheet height records
                // failure index 2 and moves startT to the BoardHeight crossing. An end there caps
                // endT without recording a failure.
                if ((sy + configs.originY + epsilon) >= (sheetHeightPixels + edgeBias))
                {
                    configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 2, layer);
                    startT = Math.Max((boardIni.BoardHeight - sy) / dy, startT);
                    movingPlunge = false;
                    line.StartTan = false;
                    line.NudgeUnplunge = false;
                }
                if ((ey + configs.originY + epsilon) >= (sheetHeightPixels + edgeBias))
                {
                    endT = Math.Min((boardIni.BoardHeight - sy) / dy, endT);
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                }
            }
            // If clipping leaves no span, the line is rejected.
            if (startT >= endT)
            {
                movingPlunge = false;
                line.StartTan = false;
                line.NudgeUnplunge = false;
                return false;
            }
            return true;
        }

        private bool CheckLineBoundsLegacyCMC(Line line, double sx, double sy, double ex, double ey, ref double startT,
                                              ref double endT, int layer)
        {
            // Rail hardware: the limits are the line's rail minimums and the board size, each with
            // a one-step tolerance. Every violation is recorded with BoundsFail: index 0 for the
            // RailMinX side, 1 for BoardWidth, 2 for BoardHeight and 3 for RailMinY.
            double dx = ex - sx;
            double dy = ey - sy;
            double sheetWidthPixels = (zoneState.SheetSize.Width / CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches) * boardIni.StepsPerInch;
            double sheetHeightPixels = (zoneState.SheetSize.Height / CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches) * boardIni.StepsPerInch;
            double edgeBias = configs.ninety.master.edgeBias * boardIni.StepsPerInch;
            double epsilon = (-0.065) * boardIni.StepsPerInch;
            // Only the sheet's right limit is taken from the sheet size, and it is checked as in
            // CheckLineBounds.
            double maxXSheet = !zoneState.IsRightZone ? (sheetWidthPixels - edgeBias) : (boardIni.BoardWidth + edgeBias);
            // An exactly vertical line is rejected if its X is less than one step above RailMinX
            // or more than one step past BoardWidth.
            if (dx == 0.0)
            {
                if ((((sx - line.RailMinX) < 1.0) || ((sx - boardIni.BoardWidth) > 1.0)))
                {
                    configs.BoundsFail(ConvertConfig.BoundaryType.Activation,
                                       (((sx - line.RailMinX) < 1.0) ? 0 : 1), layer);
                    line.StartTan = false;
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                    return false;
                }
            }
            else
            {
                // Otherwise, each end outside a limit clips startT or endT to the crossing with
                // that limit. Example: sx 0, ex 1000 and RailMinX 100 give startT 0.1.
                if ((sx - line.RailMinX) < 1.0)
                {
                    configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 0, layer);
                    startT = Math.Max((line.RailMinX - sx) / dx, startT);
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                    line.StartTan = false;
                }
                if ((ex - line.RailMinX) < 1.0)
                {
                    configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 0, layer);
                    endT = Math.Min((line.RailMinX - sx) / dx, endT);
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                }
                if ((sx - boardIni.BoardWidth) > 1.0)
                {
                    configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 1, layer);
                    startT = Math.Max((boardIni.BoardWidth - sx) / dx, startT);
                    movingPlunge = false;
                    line.StartTan = false;
                    line.NudgeUnplunge = false;
                }
                if ((ex - boardIni.BoardWidth) > 1.0)
                {
                    configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 1, layer);
                    endT = Math.Min((boardIni.BoardWidth - sx) / dx, endT);
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                }
                if ((maxXSheet - (sx + configs.originX)) <= epsilon)
                {
                    if ((maxXSheet - (sx + configs.originX)) <= (epsilon*2.0))
                    {
                        configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 1, layer);
                    }
                    startT = Math.Max((boardIni.BoardWidth - sx) / dx, startT);
                    movingPlunge = false;
                    line.StartTan = false;
                    line.NudgeUnplunge = false;
                }
                if ((maxXSheet - (ex + configs.originX)) <= epsilon)
                {
                    if ((maxXSheet - (ex + configs.originX)) <= (epsilon*2.0))
                    {
                        configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 1, layer);
                    }
                    endT = Math.Min((boardIni.BoardWidth - sx) / dx, endT);
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                }
            }
            // The Y axis follows the same pattern with RailMinY and BoardHeight, plus the
            // sheet-height check on the start.
            if (dy == 0.0)
            {
                if ((((sy - line.RailMinY) < 1.0) || ((sy - boardIni.BoardHeight) > 1.0)))
                {
                    configs.BoundsFail(ConvertConfig.BoundaryType.Activation,
                                       (((sy - line.RailMinY) < 1.0) ? 3 : 2), layer);
                    line.StartTan = false;
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                    return false;
                }
            }
            else
            {
                if ((sy - line.RailMinY) < 1.0)
                {
                    configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 3, layer);
                    startT = Math.Max((line.RailMinY - sy) / dy, startT);
                    movingPlunge = false;
                    line.StartTan = false;
                    line.NudgeUnplunge = false;
                }
                if ((ey - line.RailMinY) < 1.0)
                {
                    configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 3, layer);
                    endT = Math.Min((line.RailMinY - sy) / dy, endT);
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                }
                if ((sy - boardIni.BoardHeight) > 1.0)
                {
                    configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 2, layer);
                    startT = Math.Max((boardIni.BoardHeight - sy) / dy, startT);
                    movingPlunge = false;
                    line.StartTan = false;
                    line.NudgeUnplunge = false;
                }
                if ((ey - boardIni.BoardHeight) > 1.0)
                {
                    configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 2, layer);
                    endT = Math.Min((boardIni.BoardHeight - sy) / dy, endT);
                    movingPlunge = false;
                    line.NudgeUnplunge = false;
                }
                if ((sy + configs.originY + epsilon) >= (sheetHeightPixels + edgeBias))
                {
                    configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 2, layer);
                    startT = Math.Max((boardIni.BoardHeight - sy) / dy, startT);
                    movingPlunge = false;
                    line.StartTan = false;
                    line.NudgeUnplunge = false;
                }
            }
            if (startT >= endT)
            {
                movingPlunge = false;
                line.StartTan = false;
                line.NudgeUnplunge = false;
                return false;
            }
            return true;
        }

        public bool CheckSplineBounds(Spline spline, double x, double y, int layer)
        {
            // Checks one point (x, y), shifted by the configured origin, with a 50-step tolerance.
            // Every side it crosses is recorded, and the result is false if any side was crossed.
            PointF origin = new PointF((float)configs.originX, (float)configs.originY);
            bool fail = false;

            // The rail minimums are only checked on clamp hardware; the board width and height are
            // checked on all hardware.
            if (CMCRec.UsesClamps(hardwareFlavor))
            {
                if ((x + origin.X - spline.RailMinX) < -50.0)
                {
                    configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 0, layer);
                    fail = true;
                }

                if ((y + origin.Y - spline.RailMinY) < -50.0)
                {
                    configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 3, layer);
                    fail = true;
                }
            }

            if ((x + origin.X - boardIni.BoardWidth) > 50.0) // epsilon
            {
                configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 1, layer);
                fail = true;
            }

            if ((y + origin.Y - boardIni.BoardHeight) > 50.0)
            {
                configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 2, layer);
                fail = true;
            }

            return !fail;
        }

        public void CheckEntityClampBounds(CircuitEntity entity, int layer)
        {
            // Without clamps, the legacy rail check runs instead.
            if(!CMCRec.UsesClamps(hardwareFlavor))
            {
                CheckLegacyEntityRailBounds(entity, layer);
                return;
            }

            // The clamp and clamp-bar layouts come from the global spooler settings.
            var clampBarActive = ControllerGlobals.Spooler.Settings.ClampBarActive;
            var clampConfig = ControllerGlobals.Spooler.Clamps;
            var clampBarConfig = ControllerGlobals.Spooler.ClampBar;
            var origin = new PointF((float)configs.originX, (float)configs.originY);
            var start = entity.GetAdjustedStart(origin);
            var end = entity.GetAdjustedEnd(origin);

            // An entity is tested against the clamps only if one of its adjusted ends lies below
            // this threshold on the relevant axis: clamp height minus clamp width, plus head
            // exclusion and padding.
            var clampThresholdForChecks = clampConfig.ClampHeight - clampConfig.ClampWidth + clampConfig.HeadExclusion + clampConfig.Padding;

            // Horizontal clamps are checked when the lower of the two adjusted Y values is below
            // the threshold.
            if(clampConfig.HorizontalClamps != null && Math.Min(start.Y, end.Y) < clampThresholdForChecks)
            {
                if(clampBarActive)
                {
                    // The clamp bar's area starts at (0,0) and is widened by the bar offset,
                    // exclusion and padding.
                    var barPadding = clampBarConfig.BarExclusion + clampBarConfig.BarPadding;
                    var clampBarBounds = new RectangleF(0, 0, clampBarConfig.BarWidth + clampBarConfig.BarXOffset + barPadding,
                        clampBarConfig.BarHeight + barPadding);

                    if(entity.IsInside(clampBarBounds, origin))
                    {
                        configs.BoundsFail(ConvertConfig.BoundaryType.ClampBar, 0, layer);
                    }
                }

                // With the bar active, horizontal clamps 0 and 1 are not checked one by one. Each
                // hit records the clamp's own index.
                for(var i = clampBarActive ? 2 : 0; i < clampConfig.HorizontalClamps.Length; i++)
                {
                    var clampBounds = clampConfig.HorizontalBounds(i);

                    if(entity.IsInside(clampBounds, origin))
                    {
                        configs.BoundsFail(ConvertConfig.BoundaryType.HorizontalClamp, i, layer);
                    }
                }
            }

            // Vertical clamps use the smaller adjusted X against the same threshold.
            if(clampConfig.VerticalClamps != null && Math.Min(start.X, end.X) < clampThresholdForChecks)
            {
                for (var i = 0; i < clampConfig.VerticalClamps.Length; i++)
                {
                    var clampBounds = clampConfig.VerticalBounds(i);

                    if (entity.IsInside(clampBounds, origin))
                    {
                        configs.BoundsFail(ConvertConfig.BoundaryType.VerticalClamp, i, layer);
                    }
                }
            }
        }

        public void CheckLegacyEntityRailBounds(CircuitEntity entity, int layer)
        {
            // Only rail hardware is checked.
            if(!CMCRec.UsesRails(hardwareFlavor)) return;

            var origin = new PointF((float)configs.originX, (float)configs.originY);
            // For the iCut3d target, the origin is RailMin on both axes instead of the configured
            // origin.
            if (ControllerGlobals.Spooler.BimTarget == BimType.iCut3d)
            {
                origin = new PointF((float)boardIni.RailMin, (float)boardIni.RailMin);
            }
            // Two strips at (0,0) are tested: one BoardWidth wide and railMinX tall, recorded as
            // index 3, and one railMinY wide and BoardHeight tall, recorded as index 0.
            var leftMin = new RectangleF(0, 0, (float)boardIni.BoardWidth, (float)configs.railMinX);
            var rightMin = new RectangleF(0, 0, (float)configs.railMinY, (float)boardIni.BoardHeight);


            if (entity.IsInside(leftMin,origin))
            {
                configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 3, layer);
            }

            if (entity.IsInside(rightMin, origin))
            {
                configs.BoundsFail(ConvertConfig.BoundaryType.Activation, 0, layer);
            }
        }
    }
}
