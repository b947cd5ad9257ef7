/*
 * Turns one straight Line entity into head motion commands sent through writer, plus OCBU records
 * of its cut start and end points. ConvertLine is the entry point: it skips zero-length lines and
 * sets the line's rail minimums. It then sends lines with neither end tangent-continued to the
 * simple converters. All other lines go to the tangent converters, split into a pen path (pen,
 * deboss, vinyl) and a blade path. The tangent converters read and update headPos and the instance
 * fields cutDist, movingPlunge and plungeFactor, which carry from one line to the next, so lines
 * must be converted in path order.
 */
using System;
using System.Text;
using System.Xml.Serialization;

using Accord;
using Accord.Math;

using Encoder = System.Drawing.Imaging.Encoder;

using Torriro.Common;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using log4net;
using Torriro.Common.Core;

namespace Torriro.CutEngine.Business
{
    public partial class WMP2Convert : CMCConvert
    {
        /// <summary>
        /// Pen, deboss and vinyl tools go to the pen converter; every other tool goes to the blade
        /// converter. The count of emitted corners is passed back unchanged.
        /// </summary>
        private int ConvertSimpleLine(Line line, Tool tool, int layer, CMCHeadState headPos)
        {

            if (ToolUtil.IsPen(tool) || ToolUtil.IsDeboss(tool) || ToolUtil.IsVinyl(tool))
            {
                return ConvertSimplePenLine(line, tool, layer, headPos);
            }
            else
            {
                return ConvertSimpleBladeLine(line, tool, layer, headPos);
            }
        }

        /// <summary>
        /// Extends the line by Backup at the start and Overcut at the end, then clips it to the
        /// allowed area. It lowers the tool at the start unless the path continues tangentially
        /// into it, and moves to the end. When the path stops here, it pulls back by the overshoot
        /// it added. Returns 1 only when the line counts a corner and survives clipping.
        /// </summary>
        private int ConvertTangentPenLine(Line line, Tool tool, int layer, CMCHeadState headPos)
        {

            double ex, ey;
            double u = 0.0, v = 1.0;
            double endX, endY;
            double startX, startY, penAngle;
            double segLen, segTang;
            double t;
            double speed = lineSpeed;
            // Computed once and passed to every mpPU and mpPD call in this method.
            float depth = (float)GetDepthFromTool(tool, layer);

            // A raised head that is not in the middle of a plunge starts a new path, so the
            // cut-distance count restarts from zero.
            if (headPos.pen == CMCPenPosition.Up && !movingPlunge)
            {
                cutDist = 0;
            }

            // Only a line whose end is not continued tangentially gets the overshoot, and it is
            // added to line.Overcut on the Line object itself. Example: a master overshoot of 10
            // and a pen overshoot of 5 grow Overcut by 15 before the end point is extended.
            if (!line.EndTan && ToolUtil.IsPen(tool))
            {
                line.Overcut = line.Overcut + configs.penMaster.overshoot;
                line.Overcut = line.Overcut + configs.pen[ToolUtil.PenIndex(tool)].overshoot;
            }

            if (!line.EndTan && ToolUtil.IsDeboss(tool))
            {
                line.Overcut = line.Overcut + configs.debossMaster.overshoot + configs.deboss[ToolUtil.DebossIndex(tool)].overshoot;
            }

            if (!line.EndTan && ToolUtil.IsVinyl(tool))
            {
                line.Overcut = line.Overcut + configs.vinylMaster.overshoot + configs.vinyl[0].overshoot;
            }
            // Backup overcut
            t = Math.Sin(line.StartAngle);
            // Start is pushed back along StartAngle and End pushed forward along EndAngle.
            // Example: Start (100,50), StartAngle 0, Backup 20 gives startX 80, startY 50.
            penAngle = Math.Cos(line.StartAngle);
            startX = line.Start.X - line.Backup * penAngle;
            startY = line.Start.Y - line.Backup * t;
            t = Math.Sin(line.EndAngle);
            penAngle = Math.Cos(line.EndAngle);
            endX = line.End.X + line.Overcut * penAngle;
            endY = line.End.Y + line.Overcut * t;

            // The direction vector of the extended segment; the clip parameters u and v are
            // fractions of it.
            ex = endX - startX;
            ey = endY - startY;

            CheckEntityClampBounds(line, layer);

            // CheckLineBounds narrows u and v, which start at 0 and 1, to the part inside bounds.
            // On false nothing is written and 0 is returned, even for a corner-counting line.
            if (!CheckLineBounds(line, startX, startY, endX, endY, ref u, ref v, layer))
            {
                return 0;
            }

            // The corner marker is written before any motion for this line.
            if (line.CountCorners)
            {
                writer.NC();
            }

            // The end is recomputed before the start because both formulas need the unclipped
            // startX. Example: startX 0, ex 100, u 0.1, v 0.9 gives endX 90 and then startX 10.
            endX = startX + v * ex;
            endY = startY + v * ey;
            startX = startX + u * ex;
            startY = startY + u * ey;

            int backupX, backupY;


            if (!line.StartTan) // pen up move
            {
                if (headPos.pen == CMCPenPosition.Down && !ToolUtil.IsVinyl(tool) && !ToolUtil.IsDeboss(tool) && !ToolUtil.IsPen(tool))
                {
                    headPos.pen = CMCPenPosition.Up;
                    mpPU(headPos, depth);
                }
                // backupX and backupY are zero, so the head travels straight to the clipped start.
                mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                backupX = 0;
                backupY = 0;
                headPos.x = startX.ToInt() - backupX;
                headPos.y = startY.ToInt() - backupY;
                mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                // Pen and vinyl are lowered before the foot goes down; deboss is lowered only
                // after the foot is down.
                if (headPos.foot == CMCPenPosition.Up || headPos.pen == CMCPenPosition.Up)
                {
                    mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                    if (ToolUtil.IsPen(tool) || ToolUtil.IsVinyl(tool))
                    {
                        mpPD(headPos, depth);
                        headPos.pen = CMCPenPosition.Down;
                    }
                    if (headPos.foot == CMCPenPosition.Up)
                    {
                        writer.FD(currentTool);
                        headPos.foot = CMCPenPosition.Down;
                    }
                    if (ToolUtil.IsDeboss(tool)) // glue is dispensed on a plunge
                    {
                        mpPD(headPos, depth);
                        headPos.pen = CMCPenPosition.Down;
                    }
                }
                // The tool was lowered at a standstill, so no moving plunge is in progress.
                movingPlunge = false;
            }
            else
            {
                // A tangent start with pen and foot both up begins a moving plunge. The head
                // travels to the clipped start, puts the foot down, waits PlungeDelay, then lowers
                // the tool and zeroes cutDist.
                if (headPos.pen == CMCPenPosition.Up && !movingPlunge && headPos.foot == CMCPenPosition.Up) // gose to down position
                                                                                                            // 先xy down 只有down的第一次走
                {


                    mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                    mpUPOS(startX.ToInt(), startY.ToInt(), headPos.r, headPos.z);

                    if (headPos.foot == CMCPenPosition.Up)
                    {

                        mpRO(startX.ToInt(), startY.ToInt(), headPos.r, headPos.z);

                        if (ToolUtil.IsPen(tool))
                        {
                            mpPD(headPos, depth);
                            headPos.pen = CMCPenPosition.Down;
                        }

                        writer.FD(currentTool); // touch the surface
                        headPos.foot = CMCPenPosition.Down;
                    }

                    writer.DELAY(boardIni.PlungeDelay); // touch the surface with pen/deboss/vinyl

                    movingPlunge = true; // plunge動作開始
                    cutDist = 0;

                    mpPD(headPos, depth);
                    headPos.pen = CMCPenPosition.Down;
                }
            }

            // ============
            segTang = Math.Atan2(line.End.Y - line.Start.Y, line.End.X - line.Start.X);
            // When not plunging and StartAngle differs from the segment direction by more than
            // 0.0001 rad, an extra move is made to the true Start corner. t is the fraction of the
            // extended length equal to StepsPerInch. The corner is only emitted if that fraction
            // lies strictly inside the clipped range. Example: length 1000, StepsPerInch 100 gives
            // t 0.1, emitted when u is 0 and v is 1. startX is overwritten here, so the OCBU start
            // record reports this point.
            if ((movingPlunge == false) && (Math.Abs(line.StartAngle - segTang) > 0.0001))
            {
                t = boardIni.StepsPerInch / Math.Sqrt(ex * ex + ey * ey);
                if (((u < t) && (t < v)))
                {
                    startX = line.Start.X;
                    startY = line.Start.Y;

                    mpPOS(startX.ToInt(), startY.ToInt(), headPos.r, headPos.z, speed.ToInt(),
                        line.StartSpeed.ToInt(), line.EndSpeed.ToInt(), true);
                }
            }

            segLen = MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y);
            // During a moving plunge, the tool is lowered once the accumulated cut distance
            // reaches PlungeDist.
            if (movingPlunge && cutDist >= boardIni.PlungeDist && headPos.pen == CMCPenPosition.Up)
            {
                mpPD(headPos, depth);
                headPos.pen = CMCPenPosition.Down;
            }

            if (movingPlunge == false)
            {
                plungeFactor = 1.0;
            }
   

            // Mirrors the start-corner check at the end. t is one minus the one-inch fraction,
            // e.g. 0.9 for length 1000 and StepsPerInch 100. The point at End is emitted when t
            // lies strictly between u and v.
            if ((movingPlunge == false) && (Math.Abs(line.EndAngle - segTang) > 0.0001))
            {
                t = 1.0 - boardIni.StepsPerInch / Math.Sqrt(ex * ex + ey * ey);
                if ((v > t) && (t > u))
                {
                    startX = line.End.X;
                    startY = line.End.Y;

                    mpPOS(startX.ToInt(), startY.ToInt(), headPos.r, headPos.z, speed.ToInt(),
                        line.StartSpeed.ToInt(), line.EndSpeed.ToInt(), true);
                }
            }


            // The final move goes to the clipped, overcut end, and headPos records it for the next
            // line.
            headPos.x = endX.ToInt();
            headPos.y = endY.ToInt();
            mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, speed.ToInt(),
                 line.StartSpeed.ToInt(), line.EndSpeed.ToInt(), true);

            // Adds the unextended Start-to-End length, rounded, so backup and overcut do not count
            // toward the plunge distance.
            cutDist = cutDist + MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y).ToInt();

            // The pen path ends its plunge at the mean of PlungeDist and TanOvercut. Example: 200
            // and 100 end it once cutDist reaches 150.
            if (movingPlunge && cutDist >= (boardIni.PlungeDist + boardIni.TanOvercut) / 2.0)
            {
                movingPlunge = false;
            }

            // The path stops here if the end is not tangent or clipping shortened it (v below 1).
            // The head moves back along EndAngle by the same overshoot added at the start of this
            // method, at BaseSpeed. Example: reduce 15 with EndAngle 0 moves x back by 15.
            if (!line.EndTan || v != 1.0) // pen up move
            {
                double reduce = 0.0; // could be pen overshoot, vinyl overshoot, deboss overshoot
                if (ToolUtil.IsPen(tool))
                {
                    // boards ask for a delay to allow the pen to dry
                    writer.DELAY(boardIni.PlungeDelay);
                    reduce = configs.pen[ToolUtil.PenIndex(tool)].overshoot + configs.penMaster.overshoot;
                }
                else if (ToolUtil.IsDeboss(tool)) // glue is dispensed on a plunge
                {

                    // Deboss and vinyl raise the tool here only when their plunge setting is true;
                    // the pen is not raised in this method.
                    if (configs.deboss[ToolUtil.DebossIndex(tool)].plunge == true)
                    {
                        mpPU(headPos, depth);
                        headPos.pen = CMCPenPosition.Up;
                    }
                    reduce = configs.debossMaster.overshoot + configs.deboss[ToolUtil.DebossIndex(tool)].overshoot;
                }
                else if (ToolUtil.IsVinyl(tool))
                {
                    if (configs.vinyl[0].plunge == true)
                    {
                        mpPU(headPos, depth);
                        headPos.pen = CMCPenPosition.Up;
                    }
                    reduce = configs.vinylMaster.overshoot + configs.vinyl[0].overshoot;
                }

                headPos.x = headPos.x - (reduce * Math.Cos(line.EndAngle)).ToInt();
                headPos.y = headPos.y - (reduce * Math.Sin(line.EndAngle)).ToInt();

                mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed,
                    true);
            }


            // Index 0 records the start and index 1 the end. Each record carries the exterior
            // flag, the original point and the point actually emitted, all rounded to whole
            // numbers by the "0" format.
            writer.WriteCommand("OCBU,0," + tool.PathStartToken + "," + (line.ExteriorBU ? "1" : "0") +
                "," + line.Start.X.ToString("0") + "," + line.Start.Y.ToString("0") + "," + startX.ToString("0") + "," + startY.ToString("0"));

            writer.WriteCommand("OCBU,1," + tool.PathStartToken + "," + (line.ExteriorOC ? "1" : "0") +
                "," + line.End.X.ToString("0") + "," + line.End.Y.ToString("0") + "," + endX.ToString("0") + "," + endY.ToString("0"));

            // The clipped-out case returned earlier, so 1 here means a corner was both counted and
            // emitted.
            return line.CountCorners ? 1 : 0;
        }

        /// <summary>
        /// Follows the pen path's extension, clipping and corner logic, but also drives rotation r
        /// and depth z. During a moving plunge, z ramps with plungeFactor. When the path stops, the
        /// head backs off by unplungeBackoff before raising.
        /// </summary>
        private int ConvertTangentBladeLine(Line line, Tool tool, int layer, CMCHeadState headPos)
        {

            double ex, ey;
            double u = 0.0, v = 1.0;
            double endX, endY;
            double startX, startY, penAngle, rotation;
            double t;
            double speed = lineSpeed;
            float depth = (float)GetDepthFromTool(tool, layer);


            if (headPos.pen == CMCPenPosition.Up && !movingPlunge)
            {
                cutDist = 0;
            }

            // Backup overcut
            t = Math.Sin(line.StartAngle);
            penAngle = Math.Cos(line.StartAngle);
            startX = line.Start.X - line.Backup * penAngle;
            startY = line.Start.Y - line.Backup * t;
            t = Math.Sin(line.EndAngle);
            penAngle = Math.Cos(line.EndAngle);
            endX = line.End.X + line.Overcut * penAngle;
            endY = line.End.Y + line.Overcut * t;

            t = Math.Sin(line.StartAngle - Math.PI / 2.0);
            penAngle = Math.Cos(line.StartAngle - Math.PI / 2.0);

            ex = endX - startX;
            ey = endY - startY;

            CheckEntityClampBounds(line, layer);
            if (!CheckLineBounds(line, startX, startY, endX, endY, ref u, ref v, layer))
            {
                return (0);
            }

            if (line.CountCorners)
            {
                writer.NC();
            }

            endX = startX + v * ex;
            endY = startY + v * ey;
            startX = startX + u * ex;
            startY = startY + u * ey;

            // foot and rotation
            rotation = boardIni.StepsPerRev / 2.0 * line.StartAngle / Math.PI + boardIni.RotateOrigin;
            // Receives the truncated rotation and headPos by reference before any move here reads
            // headPos.
            OverRotCheck((int)rotation, ref headPos);
            int backupX, backupY;

            // A non-tangent start always ends with the blade lowered at a standstill, whatever
            // state the head arrived in.
            if (!line.StartTan) // pen up move
            {
                if (headPos.pen == CMCPenPosition.Down)
                {
                    headPos.pen = CMCPenPosition.Up;
                    mpPU(headPos, depth);
                }
                mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                backupX = 0;
                backupY = 0;
                headPos.x = startX.ToInt() - backupX;
                headPos.y = startY.ToInt() - backupY;
                headPos.r = rotation.ToInt();
                mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                if (headPos.foot == CMCPenPosition.Up || headPos.pen == CMCPenPosition.Up)
                {
                    mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                    if (headPos.foot == CMCPenPosition.Up)
                    {
                        writer.FD(currentTool);
                        headPos.foot = CMCPenPosition.Down;
                    }
                }
                movingPlunge = false;
                //pen Down
                mpPD(headPos, depth);
                headPos.pen = CMCPenPosition.Down;
            }

            else if (headPos.pen == CMCPenPosition.Up && !movingPlunge && headPos.foot == CMCPenPosition.Up) // gose to down position
                                                                                                             // 先xy down 只有down的第一次走
            {
                // Tangent start with everything up: travel and rotate at the start, foot down,
                // wait, then start a moving plunge. The pen flag stays Up, so the depth ramps
                // below.
                mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                mpUPOS(startX.ToInt(), startY.ToInt(), rotation.ToInt(), headPos.z);

                if (headPos.foot == CMCPenPosition.Up)
                {
                    mpRO(startX.ToInt(), startY.ToInt(), rotation.ToInt(), headPos.z);
                    writer.FD(currentTool); // touch the surface
                    headPos.foot = CMCPenPosition.Down;
                }
                writer.DELAY(boardIni.PlungeDelay); // touch the surface with pen/deboss/vinyl

                movingPlunge = true; // plunge動作開始
                cutDist = 0;
            }
            else if (headPos.r != rotation)
            {
                // Otherwise the blade is reoriented at the start at StartSpeed whenever the stored
                // rotation differs from the new one.
                headPos.x = startX.ToInt();
                headPos.y = startY.ToInt();
                headPos.r = rotation.ToInt();
                mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, line.StartSpeed.ToInt(), line.StartSpeed.ToInt(), line.StartSpeed.ToInt(), true);
            }

            // cutDist is updated before z is computed, so this line's own length already counts
            // toward the ramp.
            cutDist = cutDist + MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y).ToInt();
            // Float casts avoid integer division. Example: cutDist 50 and PlungeDist 200 give
            // 0.25; reaching 1.0 marks the pen down, and a lowered pen forces full depth.
            plungeFactor = (float)cutDist / (float)boardIni.PlungeDist;
            if (plungeFactor >= 1.0)
            {
                headPos.pen = CMCPenPosition.Down;
            }

            if (headPos.pen == CMCPenPosition.Down)
            {
                plungeFactor = 1.0;
            }

            // z runs from ZOffset minus MoveHeight at factor 0 to full depth plus ZOffset at
            // factor 1. Example: MoveHeight 100, ZOffset 0, depth 0.05, ZStepsPerInch 1000 at
            // factor 0.25 gives -100 + (int)37.5 = -63.
            headPos.z = -boardIni.MoveHeight + boardIni.ZOffset + (int)(plungeFactor * ((depth * boardIni.ZStepsPerInch) + boardIni.MoveHeight));

            // penAngle now holds the segment's own direction, used by both corner checks and the
            // backoff below.
            penAngle = Math.Atan2(line.End.Y - line.Start.Y, line.End.X - line.Start.X);

            if ((movingPlunge == false) && (Math.Abs(line.StartAngle - penAngle) > 0.0001))
            {
                t = boardIni.StepsPerInch / Math.Sqrt(ex * ex + ey * ey);
                if (((u < t) && (t < v)))
                {
                    startX = line.Start.X;
                    startY = line.Start.Y;

                    rotation = boardIni.StepsPerRev / 2.0 * line.StartAngle / Math.PI + boardIni.RotateOrigin;
                    headPos.z = -boardIni.MoveHeight + boardIni.ZOffset + (int)(plungeFactor * ((depth * boardIni.ZStepsPerInch) + boardIni.MoveHeight));

                    mpPOS(startX.ToInt(), startY.ToInt(), rotation.ToInt(), headPos.z, speed.ToInt(), line.StartSpeed.ToInt(), line.EndSpeed.ToInt(), true);
                }
            }
            if (movingPlunge && cutDist >= boardIni.PlungeDist && headPos.pen == CMCPenPosition.Up)
            {
                headPos.pen = CMCPenPosition.Down;
            }

            // By default the end move uses EndAngle. If the end corner below is taken, rotation
            // becomes the segment direction, and the final move keeps it.
            rotation = boardIni.StepsPerRev / 2.0 * line.EndAngle / Math.PI + boardIni.RotateOrigin;

            if ((movingPlunge == false) && (Math.Abs(line.EndAngle - penAngle) > 0.0001))
            {
                t = 1.0 - boardIni.StepsPerInch / Math.Sqrt(ex * ex + ey * ey);
                if ((v > t) && (t > u))
                {
                    startX = line.End.X;
                    startY = line.End.Y;
                    rotation = boardIni.StepsPerRev / 2.0 * penAngle / Math.PI + boardIni.RotateOrigin;

                    headPos.z = -boardIni.MoveHeight + boardIni.ZOffset + (int)(plungeFactor * ((depth * boardIni.ZStepsPerInch) + boardIni.MoveHeight));

                    mpPOS(startX.ToInt(), startY.ToInt(), rotation.ToInt(), headPos.z, speed.ToInt(), line.StartSpeed.ToInt(), line.EndSpeed.ToInt(), true);
                }
            }


            headPos.x = endX.ToInt();
            headPos.y = endY.ToInt();
            headPos.r = rotation.ToInt();
            headPos.z = -boardIni.MoveHeight + boardIni.ZOffset + (int)(plungeFactor * ((depth * boardIni.ZStepsPerInch) + boardIni.MoveHeight));
            mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, speed.ToInt(), line.StartSpeed.ToInt(), line.EndSpeed.ToInt(), true);

            // Unlike the pen path, the blade plunge ends only at the full PlungeDist.
            if (movingPlunge && cutDist >= boardIni.PlungeDist)
            {
                movingPlunge = false;
            }

            if (!line.EndTan || v != 1.0) // pen up move
            {
                // unplungeBackoff is scaled by StepsPerInch/1000, i.e. treated as thousandths of
                // an inch. Example: StepsPerInch 1000 and backoff 20 give 20 steps back along the
                // segment. endX and endY are overwritten, so the OCBU end record reports the
                // backed-off point.
                ex = boardIni.StepsPerInch * unplungeBackoff / 1000.0;
                endX = headPos.x - ex * Math.Cos(penAngle);
                endY = headPos.y - ex * Math.Sin(penAngle);
                writer.DELAY(1);

                mpPOS(endX.ToInt(), endY.ToInt(), headPos.r, headPos.z, boardIni.BaseSpeed.ToInt(), boardIni.BaseSpeed.ToInt(), boardIni.BaseSpeed.ToInt(), true);
                headPos.x = endX.ToInt();
                headPos.y = endY.ToInt();
                mpPU(headPos, depth);
                headPos.pen = CMCPenPosition.Up;
                // The path is finished, so the next plunge counts from zero.
                cutDist = 0;
            }

            writer.WriteCommand("OCBU,0," + tool.PathStartToken + "," + (line.ExteriorBU ? "1" : "0") +
                "," + line.Start.X.ToString("0") + "," + line.Start.Y.ToString("0") + "," + startX.ToString("0") + "," + startY.ToString("0"));

            writer.WriteCommand("OCBU,1," + tool.PathStartToken + "," + (line.ExteriorOC ? "1" : "0") +
                "," + line.End.X.ToString("0") + "," + line.End.Y.ToString("0") + "," + endX.ToString("0") + "," + endY.ToString("0"));

            return line.CountCorners ? 1 : 0;
        }

        private int ConvertTangentLine(Line line, Tool tool, int layer, CMCHeadState headPos)
        {
            if (ToolUtil.IsPen(tool) || ToolUtil.IsDeboss(tool) || ToolUtil.IsVinyl(tool))
            {
                return ConvertTangentPenLine(line, tool, layer, headPos);
            }
            else
            {
                return ConvertTangentBladeLine(line, tool, layer, headPos);
            }
        }

        /// <summary>
        /// A zero-length line emits nothing and returns 0, even when it counts a corner.
        /// </summary>
        protected override int ConvertLine(Line line, Tool tool, int layer, CMCHeadState headPos)
        {
            if (line.Start.X == line.End.X && line.Start.Y == line.End.Y)
            {
                return 0;
            }
            // On clamp hardware while cutting outside, both rail minimums are zero.
            if (CMCRec.UsesClamps(hardwareFlavor) && zoneState.CutOutside)
            {
                line.RailMinX = 0;
                line.RailMinY = 0;
            }
            else if (!configs.cutFromFront[layer] && (ToolUtil.IsBevel(tool, BevelToolType.SlopeVerticalFromBottom) ||
                                                      ToolUtil.IsBevel(tool, BevelToolType.UndercutVerticalFromBottom) ||
                                                      ToolUtil.IsBevel(tool, BevelToolType.ChamferVerticalFromBottom)) ||
                     configs.cutFromFront[layer] && (ToolUtil.IsBevel(tool, BevelToolType.SlopeVerticalFromTop) ||
                                                     ToolUtil.IsBevel(tool, BevelToolType.ChamferVerticalFromTop)))
            {
                // Because && binds tighter than ||, this applies to from-bottom bevels when not
                // cutting from the front, or from-top bevels when cutting from the front. The
                // configured minimum is reduced by a quarter inch in steps, e.g. 500 with
                // StepsPerInch 1000 becomes 250.
                line.RailMinX = configs.railMinX - 0.25 * boardIni.StepsPerInch;
                line.RailMinY = configs.railMinY - 0.25 * boardIni.StepsPerInch;
            }
            else
            {
                line.RailMinX = configs.railMinX;
                line.RailMinY = configs.railMinY;
            }

            // Only a line with neither end tangent takes the simple path; one tangent end is
            // enough for the tangent path.
            if (!line.StartTan && !line.EndTan)
            {
                return ConvertSimpleLine(line, tool, layer, headPos);
            }

            return ConvertTangentLine(line, tool, layer, headPos);
        }

    }
}
