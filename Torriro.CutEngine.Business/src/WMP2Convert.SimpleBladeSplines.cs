/*
 * Turns one blade spline into machine motion commands and returns how many quarter-turn corners it
 * reported. It first writes one NC command per corner. It then lifts the blade and moves to a
 * start point set back from the curve, turning the head to match the curve's direction. Next it
 * plunges and walks t in steps of 0.001, emitting a position each time both the rotation and the
 * travel have grown large enough. Finally it cuts to an extended end point, backs off, unplunges
 * and writes two OCBU records. All head state lives in the shared headPos and the cutDist field.
 * ConvertTangentSpline picks the pen or blade tangent converter by tool type.
 */
using System;
using System.Drawing;
using Torriro.Common;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.DesignEngine;


namespace Torriro.CutEngine.Business
{
    public partial class WMP2Convert : CMCConvert
    {
        private int ConvertSimpleBladeSpline(Spline spline, Tool tool, int layer, CMCHeadState headPos)
        {
            PointF start = new PointF(0, 0);
            PointF end = new PointF(0, 0);
            int totalCorners;
            double lastSpeed = spline.StartSpeed;
            float plungeDepth = (float)GetDepthFromTool(tool, layer);
            // Steps in one full head revolution. Abs keeps it positive even when StepsPerRev is
            // negative. It is used below to keep rotation moves under half a turn.
            int width = Math.Abs(boardIni.StepsPerRev);
            double t, angle, dx, dy, tangent, offset, cosap, sinap, sindp, cosdp, sindt, cosdt, r, z, x, y;

            // A zero-length spline emits no commands at all and reports 0 corners.
            if (spline.LengthApprox == 0)
                return 0;

            // The 0.03 margin keeps a sweep just over a right angle from counting as two. For
            // example, 1.01·π/2 gives 1.01 − 0.03 = 0.98, which rounds up to 1. A sweep of π gives
            // 1.97, which rounds up to 2.
            totalCorners = (Math.Ceiling(2 * Math.Abs(spline.SweepSum) / Math.PI - 0.03)).ToInt(); // slices of pi over 2 rounded up possibly 0

            // Even a straight spline counts as one corner, unless CountCorners turns counting off
            // below.
            if (totalCorners < 1)
            {
                totalCorners = 1;
            }

            // With counting off, no NC commands are written and every return path reports 0.
            if (!spline.CountCorners)
            {
                totalCorners = 0;
            }

            for (int count = 0; count < totalCorners; count++)
            {
                writer.NC();
            }

            SplineOCBUAdj(spline);

            // An empty or reversed t range still keeps the NC commands already written, but it
            // only lifts the blade.
            if (spline.EndT <= spline.StartT)
            {
                mpPU(headPos, plungeDepth);
                headPos.pen = CMCPenPosition.Up;
                return totalCorners;
            }

            if (headPos.pen == CMCPenPosition.Down)
            {
                mpPU(headPos, plungeDepth);
                headPos.pen = CMCPenPosition.Up;
            }

            dx = spline.DXofT(spline.StartT);
            dy = spline.DYofT(spline.StartT);
            sinap = Math.Sin(spline.StartAngle);
            cosap = Math.Cos(spline.StartAngle);

            // The start point is moved back by Backup, against StartAngle. With StartAngle 0 and
            // Backup 50, start.X is XofT(StartT) − 50.
            start.X = (spline.XofT(spline.StartT) - spline.Backup * cosap).ToFloat();
            start.Y = (spline.YofT(spline.StartT) - spline.Backup * sinap).ToFloat();

            tangent = Math.Atan2(-dx, dy);

            sindt = Math.Sin(tangent);
            cosdt = Math.Cos(tangent);

            // Head rotation in steps is the derivative's direction as a fraction of a turn, plus
            // RotateOrigin. With 4000 steps per rev, a direction of π/2 gives 1000 + RotateOrigin.
            r = boardIni.StepsPerRev * Math.Atan2(dy, dx) / (2.0 * Math.PI) + boardIni.RotateOrigin;

            // If the target is more than half a turn away, headPos.r is moved by a full revolution
            // and PSR reports the new value. With width 4000, headPos.r 0 and r 3000, headPos.r
            // becomes 4000, so the head turns −1000 steps instead of +3000.
            if (2 * (r - headPos.r) > width)
            {
                headPos.r += width;
                writer.PSR(headPos.r);
            }
            else if (2 * (headPos.r - r) > width)
            {
                headPos.r -= width;
                writer.PSR(headPos.r);
            }
            CheckEntityClampBounds(spline, layer);
            // If the start point is out of bounds, the blade stays up, cutDist restarts at
            // PlungeDist, and both StartTan and NudgeUnplunge are cleared.
            if (!CheckSplineBounds(spline, start.X, start.Y, layer))
            {
                mpPU(headPos, plungeDepth);
                headPos.pen = CMCPenPosition.Up;
                cutDist = boardIni.PlungeDist;
                spline.StartTan = false;
                spline.NudgeUnplunge = false;
            }
            else
            {
                if (ToolUtil.IsBevel(tool, BevelToolType.BevelBlade) || ToolUtil.IsBevel(tool, BevelToolType.BevelKnife))
                {
                    // For bevel tools, the current position is first raised to at least the rail
                    // minimums before the rotation move.
                    headPos.x = Math.Max(headPos.x, spline.RailMinX).ToInt();
                    headPos.y = Math.Max(headPos.y, spline.RailMinY).ToInt();
                    mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                }
                mpRO(headPos.x, headPos.y, headPos.r, headPos.z);

                int x_feed_opp = 0;
                int y_feed_adj = 0;
                headPos.r = r.ToInt();
                headPos.x = start.X.ToInt() - x_feed_opp;
                headPos.y = start.Y.ToInt() - y_feed_adj;
                mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);

                // The foot goes down only if it was up, and z is then set to ZOffset − MoveHeight.
                if (headPos.foot == CMCPenPosition.Up || headPos.pen == CMCPenPosition.Up)
                {
                    mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                    if (headPos.foot == CMCPenPosition.Up)
                    {
                        writer.FD(currentTool);
                        headPos.z = boardIni.ZOffset - boardIni.MoveHeight;

                        headPos.foot = CMCPenPosition.Down;
                    }
                }
                movingPlunge = false;
                mpPD(headPos, plungeDepth);
                headPos.pen = CMCPenPosition.Down;
            }

            t = spline.StartT;
            // Fixed steps of 0.001 give about 1000 samples for a t range of 0 to 1. Only the
            // samples that pass the test below produce commands.
            while (t < spline.EndT)
            {
                dx = spline.DXofT(t);
                dy = spline.DYofT(t);
                angle = Math.Atan2(dy, dx);
                r = boardIni.StepsPerRev * angle / (2.0 * Math.PI) + boardIni.RotateOrigin;
                tangent = angle - Math.PI / 2;
                sindt = Math.Sin(tangent);
                cosdt = Math.Cos(tangent);

                x = spline.XofT(t);
                y = spline.YofT(t);

                // A sample is emitted only if the rotation moved by at least ArcMinStep and the
                // squared distance from the head is at least ArcMinSeg. ArcMinSeg is therefore
                // compared in squared units: a step of 3,4 passes an ArcMinSeg of 25.
                if (((Math.Abs(headPos.r - r.ToInt()) >= boardIni.ArcMinStep) && (boardIni.ArcMinSeg <= (((headPos.x - x) * (headPos.x - x)) + ((headPos.y - y) * (headPos.y - y))))))
                {
                    if (2 * (r - headPos.r) > width)
                    {
                        headPos.r += width;
                        writer.PSR(headPos.r);
                    }
                    else if (2 * (headPos.r - r) > width)
                    {
                        headPos.r -= width;
                        writer.PSR(headPos.r);
                    }
                    // When a sample leaves the bounds, any running cut is closed with END and the
                    // blade is lifted. cutDist restarts at PlungeDist so the distance count begins
                    // fresh.
                    if (!CheckSplineBounds(spline, x, y, layer))
                    {
                        cutDist = boardIni.PlungeDist;
                        if (headPos.pen == CMCPenPosition.Down)
                        {
                            writer.END();
                            mpPU(headPos, plungeDepth);
                            headPos.pen = CMCPenPosition.Up;
                        }
                    }

                    else
                    {
                        cutDist += Torriro.Common.MathUtil.Hypot(headPos.x - x, headPos.y - y).ToInt();
                        // When the blade is up, this only moves the head to the sample. The foot
                        // and plunge steps further down then resume cutting from this point.
                        if (headPos.pen == CMCPenPosition.Up)
                        {
                            headPos.r = r.ToInt();
                            headPos.x = x.ToInt();
                            headPos.y = y.ToInt();
                            mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                        }
                        else if (headPos.pen == CMCPenPosition.Down)
                        {
                            headPos.x = x.ToInt();
                            headPos.y = y.ToInt();
                            headPos.r = r.ToInt();
                            // SpeedPoints is indexed at t·40, clamped to 0..40, so it must hold 41
                            // entries. Between two entries the value is interpolated. For t =
                            // 0.0125, t·40 = 0.5, fi = 0 and ci = 1, so z = 0.5·SpeedPoints[1] +
                            // 0.5·SpeedPoints[0].
                            int fi = Math.Floor(t * 40).ToInt();
                            int ci = Math.Ceiling(t * 40).ToInt();

                            if (fi < 0)
                            {
                                fi = 0;
                            }
                            if (ci < 0)
                            {
                                ci = 0;
                            }

                            if (fi > 40)
                            {
                                fi = 40;
                            }
                            if (ci > 40)
                            {
                                ci = 40;
                            }

                            if(fi == ci)
                            {
                                z = spline.SpeedPoints[fi];
                            }
                            else
                            {
                                z = (((t * 40) - Math.Floor(t * 40)) * spline.SpeedPoints[ci]) + ((Math.Ceiling(t * 40) - (t * 40)) * spline.SpeedPoints[fi]);
                            }
                            // The move starts at lastSpeed, ends at z, and uses the larger of the
                            // two as its peak speed. z then becomes the start speed of the next
                            // move.
                            mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, Math.Max((z), lastSpeed).ToInt(), lastSpeed.ToInt(), (z).ToInt(), false, false);
                            lastSpeed = z;
                        }
                        if (headPos.pen == CMCPenPosition.Up)
                        {
                            if (headPos.foot == CMCPenPosition.Up)
                            {
                                mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                                writer.FD(currentTool);
                                headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
                                headPos.foot = CMCPenPosition.Down;
                            }
                            mpPD(headPos, plungeDepth);
                            headPos.pen = CMCPenPosition.Down;
                        }
                    }
                }
                t += 0.001;
            }

            dx = spline.DXofT(spline.EndT);
            dy = spline.DYofT(spline.EndT);
            spline.DDXofT(t);
            spline.DDYofT(t);

            double tangentb = Math.Atan2(-dx, dy);

            sindt = Math.Sin(tangentb);
            cosdt = Math.Cos(tangentb);

            sindp = Math.Sin(spline.EndAngle);
            cosdp = Math.Cos(spline.EndAngle);

            // The end point is extended by Overcut along EndAngle, the mirror of the Backup at the
            // start.
            end.X = (spline.XofT(spline.EndT) + spline.Overcut * cosdp).ToFloat();
            end.Y = (spline.YofT(spline.EndT) + spline.Overcut * sindp).ToFloat();

            angle = Math.Atan2(dy, dx);
            r = boardIni.StepsPerRev * angle / (2.0 * Math.PI) + boardIni.RotateOrigin;

            if (2 * (r - headPos.r) > width)
            {
                headPos.r += width;
                writer.PSR(headPos.r);
            }
            else if (2 * (headPos.r - r) > width)
            {
                headPos.r -= width;
                writer.PSR(headPos.r);
            }
            // The final overcut move runs only if its end lies inside the rails and the mat.
            // Otherwise the head stays at the last sampled point, and the backoff below starts
            // from there.
            if ((end.X > spline.RailMinX) && (end.Y > spline.RailMinY) && (end.X < configs.matWidth) && (end.Y < configs.matHeight))
            {
                headPos.x = end.X.ToInt();
                headPos.y = end.Y.ToInt();

                headPos.r = r.ToInt();
                mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, lastSpeed.ToInt(), lastSpeed.ToInt(), spline.EndSpeed.ToInt(), false, false);
            }
            headPos.pen = CMCPenPosition.Up;
            writer.DELAY(1);
            // Multiplying StepsPerInch by unplungeBackoff / 1000 treats unplungeBackoff as
            // thousandths of an inch. With 1000 steps per inch and a value of 20, that gives 20
            // steps, taken back against EndAngle.
            offset = boardIni.StepsPerInch * unplungeBackoff / 1000D;
            headPos.x -= (offset * Math.Cos(spline.EndAngle)).ToInt();
            headPos.y -= (offset * Math.Sin(spline.EndAngle)).ToInt();
            writer.BEG();
            // The backoff move is wrapped in BEG/END and runs at EndSpeed throughout, with the
            // first flag set.
            mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, spline.EndSpeed.ToInt(), spline.EndSpeed.ToInt(), spline.EndSpeed.ToInt(), true, false);
            writer.END();
            mpPU(headPos, plungeDepth);

            // Record 0 holds the spline's start and the backed-up start. Record 1 holds the
            // spline's end and the overcut end. Each coordinate is rounded to a whole number by
            // the "0" format.
            writer.WriteCommand("OCBU,0," + tool.PathStartToken + "," + (spline.ExteriorBU ? "1" : "0") + "," + spline.Start.X.ToString("0") + "," + spline.Start.Y.ToString("0") + "," + start.X.ToString("0") + "," + start.Y.ToString("0"));
            writer.WriteCommand("OCBU,1," + tool.PathStartToken + "," + (spline.ExteriorOC ? "1" : "0") + "," + spline.End.X.ToString("0") + "," + spline.End.Y.ToString("0") + "," + end.X.ToString("0") + "," + end.Y.ToString("0"));
            return totalCorners;
        }

        private int ConvertTangentSpline(Spline spline, Tool tool, int layer, CMCHeadState headPos)
        {
            // Pen, deboss and vinyl tools use the pen tangent converter, and every other tool uses
            // the blade one.
            if (ToolUtil.IsPen(tool) || ToolUtil.IsDeboss(tool) || ToolUtil.IsVinyl(tool))
            {
                return ConvertTangentPenSpline(spline, tool, layer, headPos);
            }
            else
            {
                return ConvertTangentBladeSpline(spline, tool, layer, headPos);
            }

        }
    }
}
