/*
 * Turns a parametric spline into head-motion commands for pen, deboss and vinyl tools, and hands
 * every other tool to the blade converter. ConvertSimplePenSpline works in a fixed order: it emits
 * one NC per quarter-turn of sweep, adds tool overshoot to the overcut, trims negative overcut or
 * backup through SplineOCBUAdj, then positions and lowers the head at the backed-up start. It then
 * walks t in 0.001 steps, emitting only samples that move far enough in both rotation and
 * distance, and finishes with a nudged overcut point, a tool-specific retreat and two OCBU
 * records. The CMCHeadState passed in is updated in place, and the fields cutDist, movingPlunge,
 * plungeFactor and nudgeFactor carry over between calls, so one spline's output depends on what
 * the previous call left.
 */
using System;
using System.Drawing;
using System.Linq;
using Torriro.Common;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.Business
{
    public partial class WMP2Convert : CMCConvert
    {
        /// <summary>
        /// Pen, deboss and vinyl tools share the pen conversion, and any other tool goes to
        /// ConvertSimpleBladeSpline. The corner count returned is whatever the chosen converter
        /// reports.
        /// </summary>
        private int ConvertSimpleSpline(Spline spline, Tool tool, int layer, CMCHeadState headPos)
        {
            if (ToolUtil.IsPen(tool) || ToolUtil.IsDeboss(tool) || ToolUtil.IsVinyl(tool))
            {
                return ConvertSimplePenSpline(spline, tool, layer, headPos);
            }
            return ConvertSimpleBladeSpline(spline, tool, layer, headPos);
        }

        /// <summary>
        /// Returns the number of NC commands emitted for the spline's corners, or 0 for a
        /// zero-length spline, which emits nothing at all.
        /// </summary>
        private int ConvertSimplePenSpline(Spline spline, Tool tool, int layer, CMCHeadState headPos)
        {
            PointF newPoint = new PointF(0, 0);
            PointF penPoint = new PointF(0, 0);

            double targetRotation;
            double normalAngle, radialTweak;
            double curX, curY;

            int cornerNC;
            double tangentAngle, speed = 0, lastSpeed = spline.StartSpeed;
            float depth = 0;
            // One full revolution in rotation steps, used to re-label headPos.r by a whole turn so
            // the head takes the shorter way round.
            int deltaRot = Math.Abs(this.boardIni.StepsPerRev);

            if (spline.LengthApprox == 0)
                return 0;

            // A spline that starts with the pen up starts a fresh cut distance, while one
            // continuing with the pen down keeps adding to it.
            if (headPos.pen == CMCPenPosition.Up)
                this.cutDist = 0;

            // Counts one corner per quarter-turn of total sweep, with 0.03 of slack so rounding
            // noise does not add one. A SweepSum of π gives ceil(1.97) = 2, and π/2 gives
            // ceil(0.97) = 1.
            cornerNC = Framework.ToInt(Math.Ceiling(2 * Math.Abs(spline.SweepSum) / Math.PI - 0.03));
            if (cornerNC < 1)
                cornerNC = 1;
            if (!spline.CountCorners)
                cornerNC = 0;
            for (int n = 0; n < cornerNC; n++)
                this.writer.NC();

            // Pen and deboss lengthen the overcut by master plus per-tool overshoot and take their
            // depth from the config, scaled by DepthInc. Vinyl keeps depth 0 and leaves the
            // overcut unchanged. The added overshoot is backed out again by the retreat near the
            // end.
            if (ToolUtil.IsPen(tool))
            {
                spline.Overcut += (this.configs.penMaster.overshoot + this.configs.pen[ToolUtil.PenIndex(tool)].overshoot);
                depth = (float)(this.configs.pen[ToolUtil.PenIndex(tool)].depth * this.boardIni.DepthInc);
            }
            if (ToolUtil.IsDeboss(tool))
            {
                spline.Overcut += (this.configs.debossMaster.overshoot + this.configs.deboss[ToolUtil.DebossIndex(tool)].overshoot);
                depth = (float)(this.configs.deboss[ToolUtil.DebossIndex(tool)].depth * this.boardIni.DepthInc);
            }

            // This runs after the overshoot is added, so a positive overshoot offsets a negative
            // overcut before any trimming happens.
            SplineOCBUAdj(spline);

            // Trimming can leave no parameter range. In that case the pen is lifted and nothing is
            // drawn, but the corners already emitted are still reported.
            if (spline.EndT <= spline.StartT)
            {
                mpPU(headPos, depth);
                headPos.pen = CMCPenPosition.Up;
                return cornerNC;
            }

            double dxdt = spline.DXofT(spline.StartT);
            double dydt = spline.DYofT(spline.StartT);
            double sin = Math.Sin(spline.StartAngle), cos = Math.Cos(spline.StartAngle);
            // The start point is the curve at StartT moved back by Backup against StartAngle, so a
            // positive backup starts the stroke before the curve.
            newPoint.X = (float)(spline.XofT(spline.StartT) - spline.Backup * cos);
            newPoint.Y = (float)(spline.YofT(spline.StartT) - spline.Backup * sin);

            normalAngle = Math.Atan2(-dxdt, dydt);
            sin = Math.Sin(normalAngle);
            cos = Math.Cos(normalAngle);
            // Converts the tangent angle to steps. With StepsPerRev 4000, a tangent of π/2 gives
            // 1000 plus RotateOrigin.
            targetRotation = boardIni.StepsPerRev * Math.Atan2(dydt, dxdt) / (2 * Math.PI) + boardIni.RotateOrigin;

            // If the target is more than half a turn away, headPos.r is shifted by one whole turn
            // and sent with PSR. With 4000 steps, r 100 and target 3900 give 2*3800 > 4000, so r
            // becomes 4100, now 200 steps from the target instead of 3800. Only one turn is
            // applied per check.
            if (2 * (targetRotation - headPos.r) > deltaRot)
            {
                headPos.r += deltaRot;
                this.writer.PSR(headPos.r);
            }
            else if (2 * (headPos.r - targetRotation) > deltaRot)
            {
                headPos.r -= deltaRot;
                this.writer.PSR(headPos.r);
            }

            // A start point outside the bounds leaves the pen up and sets cutDist to PlungeDist,
            // so the loop lowers the pen at the first in-bounds sample. Start tangency and
            // unplunge nudging are switched off for this spline.
            this.CheckEntityClampBounds(spline, layer);
            if (!CheckSplineBounds(spline, newPoint.X, newPoint.Y, layer))
            {
                mpPU(headPos, depth);
                headPos.pen = CMCPenPosition.Up;
                this.cutDist = boardIni.PlungeDist;
                spline.StartTan = false; spline.NudgeUnplunge = false;
            }
            else
            {
                // Otherwise the head travels pen-up to the start point with the rotation already
                // set.
                mpRO(headPos.x, headPos.y, headPos.r, headPos.z);

                headPos.r = Framework.ToInt(targetRotation);
                headPos.x = Framework.ToInt(newPoint.X);
                headPos.y = Framework.ToInt(newPoint.Y);
                mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);

                // The lowering order differs by tool: pen and vinyl go down before the foot, and
                // deboss goes down after it.
                if (headPos.foot == 0 || headPos.pen == 0)
                {
                    mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                    if (ToolUtil.IsPen(tool) || ToolUtil.IsVinyl(tool))
                    {
                        mpPD(headPos, depth);
                        headPos.pen = CMCPenPosition.Down;
                    }
                    if (headPos.foot == 0)
                    {
                        this.writer.FD(this.currentTool);
                        headPos.foot = CMCPenPosition.Down;
                    }
                    if (ToolUtil.IsDeboss(tool))
                    {
                        mpPD(headPos, depth);
                        headPos.pen = CMCPenPosition.Down;
                    }
                }

                // Only this in-bounds path clears movingPlunge; the out-of-bounds start path
                // leaves whatever value the previous spline set.
                this.movingPlunge = false;

            }

            double t = spline.StartT;
            // Uses a fixed parameter step of 0.001, and t leaves the loop at the first value not
            // below EndT.
            for (; t < spline.EndT; t += 0.001)
            {
                dxdt = spline.DXofT(t);
                dydt = spline.DYofT(t);
                tangentAngle = Math.Atan2(dydt, dxdt);
                targetRotation = boardIni.StepsPerRev * tangentAngle / (2 * Math.PI) + boardIni.RotateOrigin;

                // The normal is the tangent rotated by -90 degrees, and the radial tweak below is
                // applied along it.
                normalAngle = tangentAngle - Math.PI / 2;
                sin = Math.Sin(normalAngle);
                cos = Math.Cos(normalAngle);

                curX = spline.XofT(t);
                curY = spline.YofT(t);

                // During a moving plunge, plungeFactor ramps with cutDist up to 1 at PlungeDist,
                // so 50 of 100 gives 0.5. Otherwise it is 1.
                if (this.movingPlunge && this.cutDist < this.boardIni.PlungeDist)
                {
                    this.plungeFactor = (double)this.cutDist / (double)this.boardIni.PlungeDist;
                }
                else
                {
                    this.plungeFactor = 1;
                }

                // A sample is skipped if either the rotation change is below ArcMinStep or the
                // squared distance from the head is below ArcMinSeg, so only samples that both
                // turn and travel enough are emitted. On a straight segment the rotation never
                // changes, so the loop emits nothing and the end point is left to the code after
                // the loop.
                if (System.Math.Abs(headPos.r - Framework.ToInt(targetRotation)) < boardIni.ArcMinStep || boardIni.ArcMinSeg > (headPos.x - curX) * (headPos.x - curX) + (headPos.y - curY) * (headPos.y - curY))
                {
                    continue;
                }

                // Applies a direction-dependent offset along the normal. It is zero for θ = 0 or
                // π/2, where both sine terms vanish, and -RadTweak at θ = π/4, where sin π = 0 and
                // sin π/2 = 1.
                radialTweak = boardIni.RadTweak * (0.25 * Math.Sin(4 * tangentAngle) - Math.Sin(2 * tangentAngle));
                curX += radialTweak * cos;
                curY += radialTweak * sin;

                if (2 * (targetRotation - headPos.r) > deltaRot)
                {
                    headPos.r += deltaRot;
                    this.writer.PSR(headPos.r);
                }
                else if (2 * (headPos.r - targetRotation) > deltaRot)
                {
                    headPos.r -= deltaRot;
                    this.writer.PSR(headPos.r);
                }

                // Leaving the bounds ends any active stroke with END and a pen lift, sets cutDist
                // to PlungeDist and disables unplunge nudging. Later in-bounds samples lower the
                // pen again.
                if (!CheckSplineBounds(spline, curX, curY, layer))
                {
                    this.cutDist = boardIni.PlungeDist;
                    movingPlunge = false;
                    spline.NudgeUnplunge = false;
                    if (headPos.pen == CMCPenPosition.Down)
                    {
                        this.writer.END();
                        mpPU(headPos, depth);
                        headPos.pen = CMCPenPosition.Up;
                    }
                    continue;
                }

                // The cut distance grows by the rounded straight step from the previous head
                // position, including the tweak offset.
                this.cutDist += Framework.ToInt(MathUtil.Hypot(headPos.x - curX, headPos.y - curY));

                // With the pen up the head only travels to the sample; with the pen down it draws
                // to it.
                if ((headPos.pen == CMCPenPosition.Up) && !movingPlunge)
                {
                    headPos.r = Framework.ToInt(targetRotation);
                    headPos.x = Framework.ToInt(curX);
                    headPos.y = Framework.ToInt(curY);
                    mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                }
                else if (headPos.pen == CMCPenPosition.Down)
                {
                    headPos.x = Framework.ToInt(curX);
                    headPos.y = Framework.ToInt(curY);
                    headPos.r = Framework.ToInt(targetRotation);

                    // SpeedPoints is read as 41 samples over t in [0,1], and speed is linearly
                    // interpolated between neighbours. For example, t = 0.3125 gives index 12.5
                    // and takes half of each of entries 12 and 13. Indices are clamped to 0..40
                    // for t outside that range.
                    int iLeft = Framework.ToInt(System.Math.Floor(t * 40));
                    int iRight = Framework.ToInt(System.Math.Ceiling(t * 40));
                    if (iLeft < 0) iLeft = 0; if (iRight < 0) iRight = 0;
                    if (iLeft > 40) iLeft = 40; if (iRight > 40) iRight = 40;
                    if (iLeft == iRight)
                    {
                        speed = spline.SpeedPoints[iLeft];
                    }
                    else
                    {
                        speed = (t * 40 - Math.Floor(t * 40)) * spline.SpeedPoints[iRight] + (Math.Ceiling(t * 40) - t * 40) * spline.SpeedPoints[iLeft];
                    }

                    // The move speed is the larger of the previous and current speeds, and both
                    // are also passed on separately.
                    mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, Framework.ToInt(Math.Max(speed, lastSpeed)), Framework.ToInt(lastSpeed), Framework.ToInt(speed), false, false);
                    lastSpeed = speed;
                }

                // A pen still up at this point, after an out-of-bounds start or exit, is lowered
                // at this sample. If the foot is also up, it is lowered first and z is set to
                // ZOffset minus MoveHeight.
                if (headPos.pen == CMCPenPosition.Up)
                {
                    if (headPos.foot == 0)
                    {
                        mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                        if (ToolUtil.IsPen(tool))
                        {
                            mpPD(headPos, depth);
                            headPos.pen = CMCPenPosition.Down;
                        }
                        this.writer.FD(this.currentTool);
                        headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
                        headPos.foot = CMCPenPosition.Down;
                    }
                    mpPD(headPos, depth);
                    headPos.pen = CMCPenPosition.Down;
                }
            }

            // The end tangent and normal are taken at EndT, and penPoint is the end extended by
            // Overcut along EndAngle.
            dxdt = spline.DXofT(spline.EndT);
            dydt = spline.DYofT(spline.EndT);
            radialTweak = spline.DDXofT(t);
            tangentAngle = spline.DDYofT(t);

            // This is the same normal as in the loop, since atan2(-dx, dy) is the tangent turned
            // by -90 degrees. The nudges below move along it.
            normalAngle = Math.Atan2(-dxdt, dydt);
            sin = Math.Sin(normalAngle);
            cos = Math.Cos(normalAngle);
            double endSin = Math.Sin(spline.EndAngle), endCos = Math.Cos(spline.EndAngle);
            penPoint.X = (float)(spline.XofT(spline.EndT) + spline.Overcut * endCos);
            penPoint.Y = (float)(spline.YofT(spline.EndT) + spline.Overcut * endSin);
            tangentAngle = Math.Atan2(dydt, dxdt);
            targetRotation = boardIni.StepsPerRev * tangentAngle / (2 * Math.PI) + boardIni.RotateOrigin;

            // Applies the same half-turn re-labelling of headPos.r before the final move.
            if (2 * (targetRotation - headPos.r) > deltaRot)
            {
                headPos.r += deltaRot;
                this.writer.PSR(headPos.r);
            }
            else if (2 * (headPos.r - targetRotation) > deltaRot)
            {
                headPos.r -= deltaRot;
                this.writer.PSR(headPos.r);
            }

            // While still plunging, nudgeFactor is 1 until cutDist reaches PlungeDist, then falls
            // linearly to 0 at the midpoint of PlungeDist and TanOvercut. It stays 0 throughout if
            // TanOvercut does not exceed PlungeDist. With PlungeDist 100 and TanOvercut 300,
            // cutDist 150 gives (200 - 150) / 100 = 0.5.
            if (movingPlunge)
            {
                if (boardIni.TanOvercut <= boardIni.PlungeDist)
                {
                    this.nudgeFactor = 0;
                }
                else if (this.cutDist < boardIni.PlungeDist)
                {
                    this.nudgeFactor = 1;
                }
                else if (this.cutDist > (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                {
                    this.nudgeFactor = 0;
                }
                else
                {
                    this.nudgeFactor = (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - this.cutDist;
                    this.nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                }

                // Front cutting flips the nudge side and a BI bevel tool flips it again, so both
                // together leave it unchanged.
                if (this.configs.cutFromFront[layer] || ToolUtil.FrontCutsRequired(tool))
                    this.nudgeFactor = -this.nudgeFactor;

                if (ToolUtil.IsBevel(tool, BevelToolType.BI30) || ToolUtil.IsBevel(tool, BevelToolType.BI37) || ToolUtil.IsBevel(tool, BevelToolType.BI45) || ToolUtil.IsBevel(tool, BevelToolType.BI60))
                    this.nudgeFactor = -this.nudgeFactor;

                // The end point moves by nudgeFactor times nudge along the normal, and the
                // rotation target turns by nudgeFactor times NudgeRot.
                penPoint.X += Framework.ToFloat(this.nudgeFactor * this.nudge * cos);
                penPoint.Y += Framework.ToFloat(this.nudgeFactor * this.nudge * sin);
                targetRotation = targetRotation + this.nudgeFactor * boardIni.NudgeRot;
            }
            else if (spline.NudgeUnplunge)
            {
                // For an unplunge nudge, the factor is 0 up to the midpoint and rises linearly
                // toward 1 at TanOvercut. With PlungeDist 100 and TanOvercut 300, cutDist 250
                // gives (250 - 200) / 100 = 0.5.
                if (this.cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                {
                    this.nudgeFactor = 0;
                }
                else
                {
                    // Once cutDist reaches TanOvercut, the stroke ends and the pen lifts at once.
                    // The method returns here, skipping the final move, the retreat and both OCBU
                    // records.
                    if (this.cutDist >= boardIni.TanOvercut)
                    {
                        this.writer.END();
                        mpPU(headPos, depth);
                        headPos.pen = CMCPenPosition.Up;
                        return cornerNC;
                    }
                    else
                        this.nudgeFactor = this.cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0;
                    this.nudgeFactor /= (boardIni.TanOvercut - boardIni.PlungeDist) / 2.0;
                }
                if (this.configs.cutFromFront[layer] || ToolUtil.FrontCutsRequired(tool))
                    this.nudgeFactor = -this.nudgeFactor;

                if (ToolUtil.IsBevel(tool, BevelToolType.BI30) || ToolUtil.IsBevel(tool, BevelToolType.BI37) || ToolUtil.IsBevel(tool, BevelToolType.BI45) || ToolUtil.IsBevel(tool, BevelToolType.BI60))
                    this.nudgeFactor = -this.nudgeFactor;

                // This nudge uses UnplungeNudge and turns the rotation the opposite way to the
                // plunge nudge by subtracting UnplungeRot.
                penPoint.X += Framework.ToFloat(this.nudgeFactor * Framework.ToDouble(boardIni.UnplungeNudge) * cos);
                penPoint.Y += Framework.ToFloat(this.nudgeFactor * Framework.ToDouble(boardIni.UnplungeNudge) * sin);
                targetRotation = targetRotation - this.nudgeFactor * boardIni.UnplungeRot;
            }

            //Make an effort to keep the plungerail onboard
            if (penPoint.X > spline.RailMinX && penPoint.Y > spline.RailMinY &&
                penPoint.X < this.configs.matWidth && penPoint.Y < this.configs.matHeight)
            {
                // The final move runs only when penPoint is strictly inside the rail minimum and
                // the mat size. Otherwise the head stays at the last sample, and the retreat below
                // starts from there.
                headPos.x = Framework.ToInt(penPoint.X);
                headPos.y = Framework.ToInt(penPoint.Y);
                headPos.r = Framework.ToInt(targetRotation);
                mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, Framework.ToInt(lastSpeed), Framework.ToInt(lastSpeed), Framework.ToInt(spline.EndSpeed), false, false);
            }

            // Each tool finishes differently: a plunging deboss lifts, while the others dwell and
            // then move back along EndAngle by the overshoot added to the overcut, at BaseSpeed.
            // Pen and vinyl leave headPos.pen down.
            if (ToolUtil.IsDeboss(tool))
            {
                if (configs.deboss[ToolUtil.DebossIndex(tool)].plunge)
                {
                    mpPU(headPos, depth);
                    headPos.pen = CMCPenPosition.Up;
                }
                else
                {
                    this.writer.DELAY(configs.deboss[ToolUtil.DebossIndex(tool)].delay);
                    headPos.x -= Framework.ToInt((configs.debossMaster.overshoot + configs.deboss[ToolUtil.DebossIndex(tool)].overshoot) * Math.Cos(spline.EndAngle));
                    headPos.y -= Framework.ToInt((configs.debossMaster.overshoot + configs.deboss[ToolUtil.DebossIndex(tool)].overshoot) * Math.Sin(spline.EndAngle));
                    mpPOS(headPos.x, headPos.y, headPos.r, headPos.z,
                        this.boardIni.BaseSpeed, this.boardIni.BaseSpeed, this.boardIni.BaseSpeed, true, false);
                }
            }
            else if (ToolUtil.IsPen(tool))
            {
                this.writer.DELAY(this.boardIni.PlungeDelay);
                headPos.x = Framework.ToInt(headPos.x - (configs.penMaster.overshoot + configs.pen[ToolUtil.PenIndex(tool)].overshoot) * Math.Cos(spline.EndAngle));
                headPos.y = Framework.ToInt(headPos.y - (configs.penMaster.overshoot + configs.pen[ToolUtil.PenIndex(tool)].overshoot) * Math.Sin(spline.EndAngle));
                mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, this.boardIni.BaseSpeed, this.boardIni.BaseSpeed, this.boardIni.BaseSpeed, true, false);
            }
            else
            if (ToolUtil.IsVinyl(tool))
            {
                this.writer.DELAY(this.boardIni.PlungeDelay);
                // Vinyl always takes its overshoot from the first vinyl entry.
                headPos.x = Framework.ToInt(headPos.x - (configs.vinylMaster.overshoot + configs.vinyl[0].overshoot) * Math.Cos(spline.EndAngle));
                headPos.y = Framework.ToInt(headPos.y - (configs.vinylMaster.overshoot + configs.vinyl[0].overshoot) * Math.Sin(spline.EndAngle));
                mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, this.boardIni.BaseSpeed, this.boardIni.BaseSpeed, this.boardIni.BaseSpeed, true, false);
            }
            // The two OCBU records report the backup side (0) with the spline start and backed-up
            // start point, and the overcut side (1) with the spline end and the final penPoint
            // including any nudge. All coordinates are rounded to whole numbers.
            this.writer.WriteCommand("OCBU,0," + tool.PathStartToken + "," + (spline.ExteriorBU ? "1" : "0") + "," + spline.Start.X.ToString("0") + "," + spline.Start.Y.ToString("0") + "," + newPoint.X.ToString("0") + "," + newPoint.Y.ToString("0"));
            this.writer.WriteCommand("OCBU,1," + tool.PathStartToken + "," + (spline.ExteriorOC ? "1" : "0") + "," + spline.End.X.ToString("0") + "," + spline.End.Y.ToString("0") + "," + penPoint.X.ToString("0") + "," + penPoint.Y.ToString("0"));

            return cornerNC;
        }

        /// <summary>
        /// Turns a negative overcut or backup into a shorter parameter range. EndT steps back, or
        /// StartT forward, by 0.001 until the straight-line distance from the point at t = 1, or t
        /// = 0, reaches the requested length, and then the value is zeroed. For example, Overcut
        /// -20 moves EndT down until its point is at least 20 from the t = 1 end. Distances are
        /// chords measured from the fixed ends, and positive values are left alone.
        /// </summary>
        private void SplineOCBUAdj(Spline spline)
        {
            double dist;

            if (spline.Overcut < 0)
            {
                for (dist = 0; dist < -spline.Overcut; )
                {
                    spline.EndT = spline.EndT - 0.001;
                    dist = spline.XofT(spline.EndT) - spline.XofT(1);
                    double dist2 = spline.YofT(spline.EndT) - spline.YofT(1);
                    dist = Math.Sqrt(dist * dist + dist2 * dist2);
                }
                spline.Overcut = 0;
            }

            if (spline.Backup < 0)
            {
                for (dist = 0; dist < -spline.Backup; )
                {
                    spline.StartT = spline.StartT + 0.001;
                    dist = spline.XofT(spline.StartT) - spline.XofT(0);
                    double dist2 = spline.YofT(spline.StartT) - spline.YofT(0);
                    dist = Math.Sqrt(dist * dist + dist2 * dist2);
                }
                spline.Backup = 0;
            }
        }
    }
}
