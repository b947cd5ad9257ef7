/*
 * Converts one spline into motion commands for a tangentially steered tool, such as a pen, deboss
 * or vinyl tool, and writes them through `writer`. The spline is sampled at t steps of 0.001. At
 * each sample the head rotation is taken from the tangent angle, and plunge or unplunge nudges are
 * added along the right-hand normal. A move is written only when both the rotation change and the
 * squared travel pass board thresholds. The method reads and changes state it shares with the rest
 * of the class: `cutDist`, `movingPlunge`, `nudgeFactor`, `plungeFactor`, `plungeCurvature` and
 * the caller's `headPos`. It also changes `Overcut`, `StartTan` and `NudgeUnplunge` on the spline
 * itself. When it runs to the end, it writes a start and an end OCBU record.
 */
using System;
using System.Drawing;
using Torriro.Common;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.Business
{
    public partial class WMP2Convert : CMCConvert
    {
        /// <summary>
        /// Returns the number of corners counted from the spline's total sweep, after writing one
        /// NC per corner, or 0 for a zero-length spline. Some early returns (unplunge complete,
        /// empty parameter range) skip the OCBU records written at the end.
        /// </summary>
        private int ConvertTangentPenSpline(Torriro.Common.Project.DesignEngine.Spline spline, Torriro.Common.Project.DesignEngine.Tool tool, int layer, CMCHeadState headPos)
        {
            PointF startPoint = new PointF(0f, 0f);
            PointF endPoint = new PointF(0f, 0f);
            int headOffsetX = 0;
            int headOffsetY = 0;
            double speed = 0.0;
            // Holds the speed of the previous written move, so each `mpPOS` call receives the
            // prior speed as its start speed.
            double startSpeed = spline.StartSpeed;
            float depth = 0.0f;
            // The absolute value is used only for the half-turn wrap checks. `targetRotation`
            // itself is built from the signed `StepsPerRev`.
            int stepsPerRev = Math.Abs(boardIni.StepsPerRev);
            // A zero-length spline returns before any command is written or any shared state is
            // touched.
            if (spline.LengthApprox == 0.0)
                return 0;
            // With the pen up and no moving plunge in progress, distance cut since the last plunge
            // starts again from zero.
            if (headPos.pen == CMCPenPosition.Up && !movingPlunge)
                cutDist = 0;
            // Counts quarter turns of the total sweep, with 0.03 of a quarter turn (about 0.047
            // rad) of slack. A sweep of π gives ceil(2.0 - 0.03) = 2. A sweep of π/2 + 0.01 gives
            // ceil(1.006 - 0.03) = 1, so it does not count as a second corner.
            int cornerCount = Framework.ToInt<double>(Math.Ceiling(2.0 * Math.Abs(spline.SweepSum) / Math.PI - 0.03));
            if (cornerCount < 1)
                cornerCount = 1;
            // Applied after the minimum of one, so a spline that does not count corners always
            // yields 0, even for a large sweep.
            if (!spline.CountCorners)
                cornerCount = 0;
            for (int index = 0; index < cornerCount; ++index)
                writer.NC();
            // Depth is the per-tool configured depth scaled by `DepthInc`. Tools that are neither
            // deboss nor pen keep a depth of 0.
            if (tool.IsDeboss())
                depth = (float)((double)configs.deboss[tool.DebossIndex()].depth * (double)boardIni.DepthInc);
            else if (tool.IsPen())
                depth = (float)((double)configs.pen[tool.PenIndex()].depth * (double)boardIni.DepthInc);
            // For a non-tangential end, the cut is pushed past the end by the master plus per-tool
            // overshoot. The back-off moves after the loop pull the head back by the same sum. The
            // addition is made on the spline object itself, so it stays on the spline after this
            // call returns.
            if (!spline.EndTan && tool.IsPen())
                spline.Overcut += (double)configs.penMaster.overshoot + (double)configs.pen[tool.PenIndex()].overshoot;
            if (!spline.EndTan && tool.IsDeboss())
                spline.Overcut += (double)configs.debossMaster.overshoot + (double)configs.deboss[tool.DebossIndex()].overshoot;
            // Runs after the overshoot has been added, and the parameter-range check that follows
            // tests the spline as it stands after this call.
            this.SplineOCBUAdj(spline);
            // Empty or reversed parameter range: no motion is written. The pen is lifted only when
            // neither end is tangential.
            if (spline.EndT <= spline.StartT)
            {
                if (!spline.EndTan && !spline.StartTan)
                {
                    this.mpPU(headPos, depth);
                    headPos.pen = CMCPenPosition.Up;
                }
                return cornerCount;
            }
            double dx = spline.DXofT(spline.StartT);
            double dy = spline.DYofT(spline.StartT);
            double sinStart = Math.Sin(spline.StartAngle);
            double cosStart = Math.Cos(spline.StartAngle);
            // The start point is backed off by `Backup` opposite the start direction, so the head
            // starts before the curve's first point.
            startPoint.X = Framework.ToFloat<double>(spline.XofT(spline.StartT) - spline.Backup * cosStart);
            startPoint.Y = Framework.ToFloat<double>(spline.YofT(spline.StartT) - spline.Backup * sinStart);
            // atan2(-dx, dy) is the direction (dy, -dx), that is, the tangent angle minus π/2. It
            // is the same right-hand normal the sampling loop builds from `tangentAngle - π/2`.
            double startNormal = Math.Atan2(-dx, dy);
            double sinStartNormal = Math.Sin(startNormal);
            double cosStartNormal = Math.Cos(startNormal);
            // Converts the tangent angle into motor steps. With `StepsPerRev` 3600 and a tangent
            // of π/2, the target is 900 + `RotateOrigin`.
            double targetRotation = (double)boardIni.StepsPerRev * Math.Atan2(dy, dx) / (2.0 * Math.PI) + (double)boardIni.RotateOrigin;
            // If the target lies more than half a revolution from the current r, r is moved by one
            // full revolution and PSR is written with the new value. Example with 3600 steps: r =
            // 0 and a target of 2000 gives 4000 > 3600, so r becomes 3600 and the remaining
            // difference is -1600.
            if (2.0 * (targetRotation - (double)headPos.r) > (double)stepsPerRev)
            {
                headPos.r += stepsPerRev;
                writer.PSR(headPos.r);
            }
            else if (2.0 * ((double)headPos.r - targetRotation) > (double)stepsPerRev)
            {
                headPos.r -= stepsPerRev;
                writer.PSR(headPos.r);
            }
            // Start nudge for a tangential start while a plunge is in motion or the pen is still
            // up.
            if (spline.StartTan && (movingPlunge || headPos.pen == CMCPenPosition.Up && !movingPlunge))
            {
                // Fraction of `PlungeDist` already cut, capped at 1. The sampling loop recomputes
                // this value before it uses it.
                plungeFactor = cutDist >= boardIni.PlungeDist ? 1.0 : cutDist / boardIni.PlungeDist;
                // Plunge nudge schedule: 0 when `TanOvercut` ≤ `PlungeDist`. Otherwise 1 until
                // `PlungeDist`, then a linear fall to 0 at the midpoint of `PlungeDist` and
                // `TanOvercut`. Example: with `PlungeDist` 100 and `TanOvercut` 300, the midpoint
                // is 200 and the half-span 100, so a `cutDist` of 150 gives (200 - 150) / 100 =
                // 0.5.
                if (boardIni.TanOvercut <= boardIni.PlungeDist)
                    nudgeFactor = 0.0;
                else if (cutDist < boardIni.PlungeDist)
                    nudgeFactor = 1.0;
                else if (cutDist > (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                {
                    nudgeFactor = 0.0;
                }
                else
                {
                    nudgeFactor = (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - cutDist;
                    nudgeFactor /= (double)((boardIni.TanOvercut - boardIni.PlungeDist) / 2.0);
                }
                // The front-cut flip and the bevel flip each negate the factor, so a tool matching
                // both ends up with the original sign.
                if (configs.cutFromFront[layer] || tool.FrontCutsRequired())
                    nudgeFactor = -nudgeFactor;
                if (tool.IsBevel(BevelToolType.Rebate) || tool.IsBevel(BevelToolType.VCutTorriro) || (tool.IsBevel(BevelToolType.VCutTorriroTri) || tool.IsBevel(BevelToolType.VRouteTorriroTri)))
                    nudgeFactor = -nudgeFactor;
                // The start point moves along the right-hand normal by `nudgeFactor` × `nudge`,
                // and the rotation is offset by `nudgeFactor` × `NudgeRot`.
                startPoint.X += Framework.ToFloat<double>(nudgeFactor * (double)nudge * cosStartNormal);
                startPoint.Y += Framework.ToFloat<double>(nudgeFactor * (double)nudge * sinStartNormal);
                targetRotation += nudgeFactor * (double)boardIni.NudgeRot;
            }
            else if (spline.NudgeUnplunge)
            {
                // Unplunge schedule, mirroring the plunge one: 0 up to the midpoint, then rising
                // linearly to 1 at `TanOvercut`. With 100/300, a `cutDist` of 250 gives (250 -
                // 200) / 100 = 0.5.
                if (cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                {
                    nudgeFactor = 0.0;
                }
                else
                {
                    // Unplunge distance already used up before this spline starts: the cut is
                    // ended and the pen lifted with no move, and the OCBU records are not written.
                    if (cutDist >= boardIni.TanOvercut)
                    {
                        writer.END();
                        this.mpPU(headPos, depth);
                        headPos.pen = CMCPenPosition.Up;
                        return cornerCount;
                    }
                    nudgeFactor = cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0;
                    nudgeFactor /= (double)((boardIni.TanOvercut - boardIni.PlungeDist) / 2.0);
                }
                if (configs.cutFromFront[layer] || tool.FrontCutsRequired())
                    nudgeFactor = -nudgeFactor;
                if (tool.IsBevel(BevelToolType.Rebate) || tool.IsBevel(BevelToolType.VCutTorriro) || (tool.IsBevel(BevelToolType.VCutTorriroTri) || tool.IsBevel(BevelToolType.VRouteTorriroTri)))
                    nudgeFactor = -nudgeFactor;
                startPoint.X += Framework.ToFloat<double>(nudgeFactor * (double)Framework.ToDouble<int>(boardIni.UnplungeNudge) * cosStartNormal);
                startPoint.Y += Framework.ToFloat<double>(nudgeFactor * (double)Framework.ToDouble<int>(boardIni.UnplungeNudge) * sinStartNormal);
                // The unplunge rotation is subtracted, where the plunge rotation above is added.
                targetRotation -= nudgeFactor * (double)boardIni.UnplungeRot;
            }
            this.CheckEntityClampBounds(spline, layer);
            // Start point out of bounds: the pen is lifted, `cutDist` is set to `PlungeDist`, and
            // the tangential-start and unplunge flags are cleared on the spline. Sampling still
            // runs, and cutting resumes at the first in-bounds sample that passes the move
            // thresholds.
            if (!this.CheckSplineBounds(spline, (double)startPoint.X, (double)startPoint.Y, layer))
            {
                this.mpPU(headPos, depth);
                headPos.pen = CMCPenPosition.Up;
                cutDist = boardIni.PlungeDist;
                spline.StartTan = false;
                spline.NudgeUnplunge = false;
            }
            else if (!spline.StartTan)
            {
                this.mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                headPos.r = Framework.ToInt<double>(targetRotation);
                headPos.x = Framework.ToInt<float>(startPoint.X) - headOffsetX;
                headPos.y = Framework.ToInt<float>(startPoint.Y) - headOffsetY;
                this.mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                if (headPos.foot == CMCPenPosition.Up || headPos.pen == CMCPenPosition.Up)
                {
                    this.mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                    if (tool.IsPen() || tool.IsVinyl())
                    {
                        this.mpPD(headPos, depth);
                        headPos.pen = CMCPenPosition.Down;
                    }
                    if (headPos.foot == CMCPenPosition.Up)
                    {
                        writer.FD(currentTool);
                        headPos.foot = CMCPenPosition.Down;
                    }
                    if (headPos.pen == CMCPenPosition.Up)
                    {
                        this.mpPD(headPos, depth);
                        headPos.pen = CMCPenPosition.Down;
                    }
                }
                movingPlunge = false;
            }
            else if (headPos.pen == CMCPenPosition.Up && !movingPlunge && headPos.foot == CMCPenPosition.Up)
            {
                this.mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                headPos.r = Framework.ToInt<double>(targetRotation);
                headPos.x = Framework.ToInt<float>(startPoint.X) - headOffsetX;
                headPos.y = Framework.ToInt<float>(startPoint.Y) - headOffsetY;
                this.mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                if (headPos.foot == CMCPenPosition.Up)
                {
                    this.mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                    if (tool.IsPen() || tool.IsVinyl())
                    {
                        this.mpPD(headPos, depth);
                        headPos.pen = CMCPenPosition.Down;
                    }
                    writer.FD(currentTool);
                    headPos.foot = CMCPenPosition.Down;
                }
                movingPlunge = true;
                cutDist = 0;
            }
            double t;
            // Steps of 0.001 in t. After the loop, t holds the first sampled value at or past
            // `EndT`.
            for (t = spline.StartT; t < spline.EndT; t += 1.0 / 1000.0)
            {
                dx = spline.DXofT(t);
                dy = spline.DYofT(t);
                double tangentAngle = Math.Atan2(dy, dx);
                targetRotation = (double)boardIni.StepsPerRev * tangentAngle / (2.0 * Math.PI) + (double)boardIni.RotateOrigin;
                double normalAngle = tangentAngle - Math.PI / 2.0;
                double sinNormal = Math.Sin(normalAngle);
                double cosNormal = Math.Cos(normalAngle);
                double curveX = spline.XofT(t);
                double curveY = spline.YofT(t);
                // During a moving plunge, `plungeFactor` ramps from 0 to 1 over `PlungeDist`.
                // Elsewhere it is 1, so the head-offset terms vanish.
                if (movingPlunge && cutDist < boardIni.PlungeDist)
                    plungeFactor = (double)cutDist / (double)boardIni.PlungeDist;
                else
                    plungeFactor = 1.0;
                double targetX = curveX + headOffsetX * (1.0 - plungeFactor);
                double targetY = curveY - headOffsetY * (1.0 - plungeFactor);
                // Same plunge schedule and sign flips as at the start, applied per sample along
                // this sample's normal.
                if (movingPlunge)
                {
                    if (boardIni.TanOvercut <= boardIni.PlungeDist)
                        nudgeFactor = 0.0;
                    else if (cutDist < boardIni.PlungeDist)
                        nudgeFactor = 1.0;
                    else if (cutDist > (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                    {
                        nudgeFactor = 0.0;
                    }
                    else
                    {
                        nudgeFactor = (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - cutDist;
                        nudgeFactor /= (double)((boardIni.TanOvercut - boardIni.PlungeDist) / 2.0);
                    }
                    if (configs.cutFromFront[layer] || tool.FrontCutsRequired())
                        nudgeFactor = -nudgeFactor;
                    if (tool.IsBevel(BevelToolType.Rebate) || tool.IsBevel(BevelToolType.VCutTorriro) || (tool.IsBevel(BevelToolType.VCutTorriroTri) || tool.IsBevel(BevelToolType.VRouteTorriroTri)))
                        nudgeFactor = -nudgeFactor;
                    targetX += nudgeFactor * (double)nudge * cosNormal;
                    targetY += nudgeFactor * (double)nudge * sinNormal;
                }
                else if (spline.NudgeUnplunge)
                {
                    if (cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                    {
                        nudgeFactor = 0.0;
                    }
                    else
                    {
                        // Unplunge complete mid-spline: a last move is made at `BaseSpeed`, END is
                        // written, a DB tool also gets FU with the foot marked up, the pen is
                        // lifted, and the method returns without OCBU records.
                        if (cutDist >= boardIni.TanOvercut)
                        {
                            nudgeFactor = 1.0;
                            headPos.x = Framework.ToInt<double>(targetX);
                            headPos.y = Framework.ToInt<double>(targetY);
                            headPos.r = Framework.ToInt<double>(targetRotation);
                            speed = (double)boardIni.BaseSpeed;
                            this.mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, Framework.ToInt<double>(Math.Max(speed, (double)Framework.ToInt<double>(startSpeed))), Framework.ToInt<double>(startSpeed), Framework.ToInt<double>(speed), false, false);
                            writer.END();
                            if (currentTool == Torriro.Common.Project.DesignEngine.ToolType.DB)
                            {
                                writer.FU();
                                headPos.foot = CMCPenPosition.Up;
                            }
                            this.mpPU(headPos, depth);
                            headPos.pen = CMCPenPosition.Up;
                            return cornerCount;
                        }
                        nudgeFactor = cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0;
                        nudgeFactor /= (double)((boardIni.TanOvercut - boardIni.PlungeDist) / 2.0);
                    }
                    if (configs.cutFromFront[layer] || tool.FrontCutsRequired())
                        nudgeFactor = -nudgeFactor;
                    if (tool.IsBevel(BevelToolType.Rebate) || tool.IsBevel(BevelToolType.VCutTorriro) || (tool.IsBevel(BevelToolType.VCutTorriroTri) || tool.IsBevel(BevelToolType.VRouteTorriroTri)))
                        nudgeFactor = -nudgeFactor;
                    targetX += nudgeFactor * (double)boardIni.UnplungeNudge * cosNormal;
                    targetY += nudgeFactor * (double)boardIni.UnplungeNudge * sinNormal;
                    // Unplunge rotation is subtracted, matching the start of the spline.
                    targetRotation -= nudgeFactor * (double)boardIni.UnplungeRot;
                }
                // A sample is written only when the rotation has changed by at least `ArcMinStep`
                // and the squared distance from the head is at least `ArcMinSeg`. Because the
                // distance is squared, `ArcMinSeg` is in squared units. Skipped samples leave
                // `headPos` unchanged, so the change builds up until both limits are met.
                if ((double)Math.Abs(headPos.r - Framework.ToInt<double>(targetRotation)) >= (double)boardIni.ArcMinStep && (double)boardIni.ArcMinSeg <= ((double)headPos.x - targetX) * ((double)headPos.x - targetX) + ((double)headPos.y - targetY) * ((double)headPos.y - targetY))
                {
                    // Radial correction along the normal: RadTweak × (0.25·sin 4θ − sin 2θ). It is
                    // 0 when the tangent is axis-aligned and −RadTweak at θ = π/4.
                    double radialTweak = (double)boardIni.RadTweak * (0.25 * Math.Sin(4.0 * tangentAngle) - Math.Sin(2.0 * tangentAngle));
                    double tweakedX = targetX + radialTweak * cosNormal;
                    double tweakedY = targetY + radialTweak * sinNormal;
                    if (2.0 * (targetRotation - (double)headPos.r) > (double)stepsPerRev)
                    {
                        headPos.r += stepsPerRev;
                        writer.PSR(headPos.r);
                    }
                    else if (2.0 * ((double)headPos.r - targetRotation) > (double)stepsPerRev)
                    {
                        headPos.r -= stepsPerRev;
                        writer.PSR(headPos.r);
                    }
                    // Out-of-bounds sample: any plunge or unplunge ends and `cutDist` is set to
                    // `PlungeDist`. If the pen was down, END is written and the pen lifted. The
                    // head position is not updated.
                    if (!this.CheckSplineBounds(spline, tweakedX, tweakedY, layer))
                    {
                        cutDist = boardIni.PlungeDist;
                        movingPlunge = false;
                        spline.NudgeUnplunge = false;
                        if (headPos.pen == CMCPenPosition.Down)
                        {
                            writer.END();
                            this.mpPU(headPos, depth);
                            headPos.pen = CMCPenPosition.Up;
                        }
                    }
                    else
                    {
                        // Adds the rounded distance from the last written head position to the new
                        // point, measured before `headPos` is overwritten.
                        cutDist += Framework.ToInt<double>(MathUtil.Hypot((double)headPos.x - tweakedX, (double)headPos.y - tweakedY));
                        if (headPos.pen == CMCPenPosition.Up && !movingPlunge)
                        {
                            headPos.r = Framework.ToInt<double>(targetRotation);
                            headPos.x = Framework.ToInt<double>(tweakedX);
                            headPos.y = Framework.ToInt<double>(tweakedY);
                            this.mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                        }
                        else if (headPos.pen == CMCPenPosition.Down)
                        {
                            headPos.x = Framework.ToInt<double>(tweakedX);
                            headPos.y = Framework.ToInt<double>(tweakedY);
                            headPos.r = Framework.ToInt<double>(targetRotation);
                            // Speed is interpolated from 41 `SpeedPoints` indexed by t × 40, with
                            // indexes clamped to 0..40. Example: t = 0.5125 gives 20.5, so speed =
                            // 0.5·SP[21] + 0.5·SP[20]. At an exact multiple of 1/40, a single
                            // point is used.
                            int index1 = Framework.ToInt<double>(Math.Floor(t * 40.0));
                            int index2 = Framework.ToInt<double>(Math.Ceiling(t * 40.0));
                            if (index1 < 0)
                                index1 = 0;
                            if (index2 < 0)
                                index2 = 0;
                            if (index1 > 40)
                                index1 = 40;
                            if (index2 > 40)
                                index2 = 40;
                            if (index1 == index2)
                                speed = spline.SpeedPoints[index1];
                            else
                                speed = (t * 40.0 - Math.Floor(t * 40.0)) * spline.SpeedPoints[index2] + (Math.Ceiling(t * 40.0) - t * 40.0) * spline.SpeedPoints[index1];
                            this.mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, Framework.ToInt<double>(Math.Max(speed, startSpeed)), Framework.ToInt<double>(startSpeed), Framework.ToInt<double>(speed), false, false);
                            // The next move starts from this move's speed.
                            startSpeed = speed;
                        }
                        if (movingPlunge)
                        {
                            // Plunge depth reached with the pen still up: the curvature at t is
                            // stored as twice (x′y″ − y′x″) / (x′² + y′²)^1.5, then the foot and
                            // pen are lowered.
                            if (cutDist >= boardIni.PlungeDist && headPos.pen == CMCPenPosition.Up)
                            {
                                dx = spline.DXofT(t);
                                dy = spline.DYofT(t);
                                double ddx = spline.DDXofT(t);
                                double ddy = spline.DDYofT(t);
                                plungeCurvature = 2.0 * (dx * ddy - dy * ddx) / Math.Pow(dx * dx + dy * dy, 1.5);
                                if (headPos.foot == CMCPenPosition.Up)
                                {
                                    this.mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                                    if (tool.IsPen())
                                    {
                                        this.mpPD(headPos, depth);
                                        headPos.pen = CMCPenPosition.Down;
                                    }
                                    writer.FD(currentTool);
                                    headPos.foot = CMCPenPosition.Down;
                                }
                                this.mpPD(headPos, depth);
                                headPos.pen = CMCPenPosition.Down;
                            }
                            else if (cutDist >= (boardIni.PlungeDist + boardIni.TanOvercut) / 2.0)
                            {
                                movingPlunge = false;
                                headPos.pen = CMCPenPosition.Down;
                            }
                        }
                        // Pen up outside a plunge, for example after an out-of-bounds stretch: the
                        // foot and pen are lowered at the point just reached, so cutting resumes
                        // there.
                        if (headPos.pen == CMCPenPosition.Up && !movingPlunge)
                        {
                            if (headPos.foot == CMCPenPosition.Up)
                            {
                                this.mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                                if (tool.IsPen())
                                {
                                    this.mpPD(headPos, depth);
                                    headPos.pen = CMCPenPosition.Down;
                                }
                                writer.FD(currentTool);
                                headPos.foot = CMCPenPosition.Down;
                            }
                            this.mpPD(headPos, depth);
                            headPos.pen = CMCPenPosition.Down;
                        }
                    }
                }
            }
            // End tangent at `EndT`. It sets the end normal and the final rotation for a
            // non-tangential end.
            double endDx = spline.DXofT(spline.EndT);
            double endDy = spline.DYofT(spline.EndT);
            double endDdx = spline.DDXofT(t);
            double endDdy = spline.DDYofT(t);
            // Non-tangential end: the end point is extended by `Overcut` along `EndAngle`, rotated
            // to the end tangent with the same wrap check, and nudged. Here only the front-cut
            // check flips the plunge sign.
            if (!spline.EndTan)
            {
                double normalAngle = Math.Atan2(-endDx, endDy);
                double sinNormal = Math.Sin(normalAngle);
                double cosNormal = Math.Cos(normalAngle);
                double sinEnd = Math.Sin(spline.EndAngle);
                double cosEnd = Math.Cos(spline.EndAngle);
                endPoint.X = Framework.ToFloat<double>(spline.XofT(spline.EndT) + spline.Overcut * cosEnd);
                endPoint.Y = Framework.ToFloat<double>(spline.YofT(spline.EndT) + spline.Overcut * sinEnd);
                double tangentAngle = Math.Atan2(endDy, endDx);
                targetRotation = (double)boardIni.StepsPerRev * tangentAngle / (2.0 * Math.PI) + (double)boardIni.RotateOrigin;
                if (2.0 * (targetRotation - (double)headPos.r) > (double)stepsPerRev)
                {
                    headPos.r += stepsPerRev;
                    writer.PSR(headPos.r);
                }
                else if (2.0 * ((double)headPos.r - targetRotation) > (double)stepsPerRev)
                {
                    headPos.r -= stepsPerRev;
                    writer.PSR(headPos.r);
                }
                if (movingPlunge)
                {
                    if (boardIni.TanOvercut <= boardIni.PlungeDist)
                        nudgeFactor = 0.0;
                    else if (cutDist < boardIni.PlungeDist)
                        nudgeFactor = 1.0;
                    else if (cutDist > (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                    {
                        nudgeFactor = 0.0;
                    }
                    else
                    {
                        nudgeFactor = (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0 - cutDist;
                        nudgeFactor /= (double)((boardIni.TanOvercut - boardIni.PlungeDist) / 2.0);
                    }
                    if (configs.cutFromFront[layer] || tool.FrontCutsRequired())
                        nudgeFactor = -nudgeFactor;
                    endPoint.X += Framework.ToFloat<double>(nudgeFactor * (double)nudge * cosNormal);
                    endPoint.Y += Framework.ToFloat<double>(nudgeFactor * (double)nudge * sinNormal);
                    targetRotation += nudgeFactor * (double)boardIni.NudgeRot;
                }
                else if (spline.NudgeUnplunge)
                {
                    if (cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0)
                    {
                        nudgeFactor = 0.0;
                    }
                    else
                    {
                        // Unplunge complete at the end: END is written, the pen lifted, and the
                        // method returns before the back-off moves and OCBU records.
                        if (cutDist >= boardIni.TanOvercut)
                        {
                            writer.END();
                            this.mpPU(headPos, depth);
                            headPos.pen = CMCPenPosition.Up;
                            return cornerCount;
                        }
                        nudgeFactor = cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2.0;
                        nudgeFactor /= (double)((boardIni.TanOvercut - boardIni.PlungeDist) / 2.0);
                    }
                    if (configs.cutFromFront[layer] || tool.FrontCutsRequired())
                        nudgeFactor = -nudgeFactor;
                    endPoint.X += Framework.ToFloat<double>(nudgeFactor * (double)Framework.ToDouble<int>(boardIni.UnplungeNudge) * cosNormal);
                    endPoint.Y += Framework.ToFloat<double>(nudgeFactor * (double)Framework.ToDouble<int>(boardIni.UnplungeNudge) * sinNormal);
                    targetRotation -= nudgeFactor * (double)boardIni.UnplungeRot;
                }
                // The end move is made only when the point lies above the rail minimums and inside
                // the mat size. Otherwise it is skipped, but endPoint is still reported in the end
                // marker.
                if ((double)endPoint.X > (double)spline.RailMinX && (double)endPoint.Y > (double)spline.RailMinY && ((double)endPoint.X < (double)configs.matWidth && (double)endPoint.Y < (double)configs.matHeight))
                {
                    headPos.x = Framework.ToInt<float>(endPoint.X);
                    headPos.y = Framework.ToInt<float>(endPoint.Y);
                    headPos.r = Framework.ToInt<double>(targetRotation);
                    // The final segment runs from the last sample speed to the spline's
                    // `EndSpeed`.
                    this.mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, Framework.ToInt<double>(startSpeed), Framework.ToInt<double>(startSpeed), Framework.ToInt<double>(spline.EndSpeed), false, false);
                }
            }
            // Back-off after a non-tangential end. A plunging deboss tool or an unknown tool just
            // lifts. Otherwise, after a delay, the head moves back from its current position along
            // `EndAngle` by the tool's master plus per-tool overshoot at `BaseSpeed`.
            if (!spline.EndTan)
            {
                if (tool.IsDeboss())
                {
                    if (configs.deboss[tool.DebossIndex()].plunge)
                    {
                        this.mpPU(headPos, depth);
                        headPos.pen = CMCPenPosition.Up;
                    }
                    else
                    {
                        writer.DELAY(configs.deboss[tool.DebossIndex()].delay);
                        headPos.x -= Framework.ToInt<double>(((double)configs.debossMaster.overshoot + (double)configs.deboss[tool.DebossIndex()].overshoot) * Math.Cos(spline.EndAngle));
                        headPos.y -= Framework.ToInt<double>(((double)configs.debossMaster.overshoot + (double)configs.deboss[tool.DebossIndex()].overshoot) * Math.Sin(spline.EndAngle));
                        this.mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed, true, false);
                    }
                }
                else if (tool.IsPen())
                {
                    writer.DELAY(boardIni.PlungeDelay);
                    headPos.x = Framework.ToInt<double>((double)headPos.x - ((double)configs.penMaster.overshoot + (double)configs.pen[tool.PenIndex()].overshoot) * Math.Cos(spline.EndAngle));
                    headPos.y = Framework.ToInt<double>((double)headPos.y - ((double)configs.penMaster.overshoot + (double)configs.pen[tool.PenIndex()].overshoot) * Math.Sin(spline.EndAngle));
                    this.mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed, true, false);
                }
                else if (tool.IsVinyl())
                {
                    writer.DELAY(boardIni.PlungeDelay);
                    headPos.x = Framework.ToInt<double>((double)headPos.x - ((double)configs.vinylMaster.overshoot + (double)configs.vinyl[0].overshoot) * Math.Cos(spline.EndAngle));
                    headPos.y = Framework.ToInt<double>((double)headPos.y - ((double)configs.vinylMaster.overshoot + (double)configs.vinyl[0].overshoot) * Math.Sin(spline.EndAngle));
                    this.mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed, true, false);
                }
                else
                {
                    this.mpPU(headPos, depth);
                    headPos.pen = CMCPenPosition.Up;
                }
            }
            // Writes the start (0) and end (1) records with the tool token, the exterior flag, the
            // spline's own point and the point actually used, each rounded to a whole number. The
            // start point includes the backup and any nudge. `endPoint` stays (0, 0) when the end
            // is tangential.
            writer.WriteCommand("OCBU,0," + tool.PathStartToken + "," + (spline.ExteriorBU ? "1" : "0") + "," + spline.Start.X.ToString("0") + "," + spline.Start.Y.ToString("0") + "," + startPoint.X.ToString("0") + "," + startPoint.Y.ToString("0"));
            writer.WriteCommand("OCBU,1," + tool.PathStartToken + "," + (spline.ExteriorOC ? "1" : "0") + "," + spline.End.X.ToString("0") + "," + spline.End.Y.ToString("0") + "," + endPoint.X.ToString("0") + "," + endPoint.Y.ToString("0"));
            return cornerCount;
        }
    }
}
