using System;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.Business
{
	public partial class WMP2Convert : CMCConvert
	{
        /// <summary>
        /// Cut a spline when it has been flagged as a tricky one by the tangent tool.
        /// </summary>
        /// <param name="spline">Spline that needs better cut starts and stops.</param>
        /// <param name="tool">Cutting tool that that is going to be used.</param>
        /// <param name="layer">Layer we are converting for.</param>
        /// <param name="headPos">Current head position.</param>
        private int ConvertTangentBladeSpline(Spline spline, Tool tool, int layer, CMCHeadState headPos)
        {
            // Returns the number of NC corner commands written, so the caller can count corners
            // even when the cut is skipped or ends early.
            double t, cosT, angle;
            double x, y, dir;
            double dx, dy, ddx, ddy;
            double speedAdj;
            double sinHypE, cosHypE, cosEndAngle;
            PointF start = new PointF(0.0f, 0.0f);
            PointF end = new PointF(0.0f, 0.0f);
            int i, nCorners;
            double currentSpeed = 0;
            double lastSpeed = spline.StartSpeed;
            float stepHeight = (float)GetDepthFromTool(tool, layer);
            int cStepsPerRev = Math.Abs(boardIni.StepsPerRev);

            // A spline with no length writes nothing, not even corner commands.
            if (spline.LengthApprox == 0)
            {
                return 0;
            }

            // cutDist counts the distance travelled since the last plunge. It restarts only when
            // the head is up and not already partway through a moving plunge.
            if ((headPos.pen == CMCPenPosition.Up) && (!movingPlunge)) //If the head is moving between cuts we are not cutting
                cutDist = 0;            

            //Do the NCs for corners
            nCorners = Torriro.Common.Framework.ToInt(Math.Ceiling(2 * Math.Abs(spline.SweepSum) / Math.PI - 0.03));
            // Any spline that counts corners reports at least one, even a nearly straight one.
            if (nCorners < 1)
                nCorners = 1;
            // This runs after the clamp to 1, so a spline that does not count corners writes none.
            if (!spline.CountCorners)
                nCorners = 0;
            for (i = 0; i < nCorners; i++)
                writer.NC();

            // This must run before StartT and EndT are compared, because the adjustment can move
            // them past each other.
            SplineOCBUAdj(spline); //Adjust the OC and BU values st they can be done if we run out of board

            //If we have reversed the cut short to the point that our start and end T values are reversed
            if (spline.EndT <= spline.StartT)
            {
                //If we didn't end with a tangent we need to finish the cut 
                if ((!spline.EndTan) && (!spline.StartTan))
                {
                    //Raise the blade
                    mpPU(headPos, stepHeight);
                    // The blade is marked up here, so later cuts start from a lifted head.
                    headPos.pen = CMCPenPosition.Up;
                }

                // Nothing is cut when the range is empty or reversed, but the corners already
                // written are still reported.
                return nCorners;
            }

            //If we are doing a plunge cut and there is not tangent tell the head to move between cuts while it lifts
            if ((!spline.StartTan) && (headPos.pen == CMCPenPosition.Down))
            {
                // Without a start tangent the blade must be lifted before moving to a new plunge
                // point, or it would drag across the board.
                mpPU(headPos, stepHeight);
                headPos.pen = CMCPenPosition.Up;
            }

            //Get the cutting direction
            dx = spline.DXofT(spline.StartT);
            // The derivative sets the blade heading. StartAngle, read next, sets the backup
            // direction.
            dy = spline.DYofT(spline.StartT);

            //Get unit vectors for the curve normal at the starting point
            cosT = Math.Sin(spline.StartAngle);
            cosHypE = Math.Cos(spline.StartAngle);
            // The start point is pulled back along StartAngle by Backup, so the cut begins before
            // the curve itself.
            start.X = (float)(spline.XofT(spline.StartT) - spline.Backup * cosHypE);
            start.Y = (float)(spline.YofT(spline.StartT) - spline.Backup * cosT);

            //Rotate about x axis by 90 degrees to get unit vectors for movement
            angle = Math.Atan2(-dx, dy);
            cosT = Math.Sin(angle);
            cosHypE = Math.Cos(angle);

            //Get the angle to the r axis
            angle = boardIni.StepsPerRev * Math.Atan2(dy, dx) / (2 * Math.PI) + boardIni.RotateOrigin;

            //Rotate c.c.w.
            if (2 * (angle - headPos.r) > cStepsPerRev)
            {
                headPos.r = headPos.r + cStepsPerRev;
                writer.PSR(headPos.r);
            }

            //Rotate c.w
            else if (2 * (headPos.r - angle) > cStepsPerRev)
            {
                headPos.r = headPos.r - cStepsPerRev;
                writer.PSR(headPos.r);
            }

            //If we are plunge cutting
            if ((spline.StartTan) && ((movingPlunge) || ((headPos.pen == CMCPenPosition.Up) && (!movingPlunge))))
            {
                //Compute where the spline starts and call that position the origin
                if (cutDist < boardIni.PlungeDist)
                    plungeFactor = (float) cutDist / (float)boardIni.PlungeDist;
                else
                    plungeFactor = 1;
                // The nudge is full (1) until PlungeDist is reached, then falls linearly to 0 at
                // the midpoint between PlungeDist and TanOvercut. With PlungeDist 100 and
                // TanOvercut 300, a cutDist of 150 gives (200 - 150) / 100 = 0.5. When TanOvercut
                // is not above PlungeDist there is no ramp and no nudge.
                if (boardIni.TanOvercut <= boardIni.PlungeDist)
                    nudgeFactor = 0;
                else if (cutDist < boardIni.PlungeDist)
                    nudgeFactor = 1;
                else if (cutDist > (boardIni.TanOvercut + boardIni.PlungeDist) / 2)
                    nudgeFactor = 0;
                else
                {
                    nudgeFactor = (boardIni.TanOvercut + boardIni.PlungeDist) / 2 - cutDist;
                    nudgeFactor /= ((boardIni.TanOvercut - boardIni.PlungeDist) / 2);
                }

                //Reverse unplung direction for cuts out of the front
                if ((configs.cutFromFront[layer]) || (ToolUtil.FrontCutsRequired(tool)))
                    nudgeFactor = -nudgeFactor;

                //Check to see if this is a flush tool since they need this adjustment as well
                if (ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_mm) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_Inch) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Came_Profile) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_Disk))
                    nudgeFactor = -nudgeFactor;

                // The nudge moves the start sideways to the heading and also turns the head by
                // NudgeRot, both scaled by the factor.
                start.X += (float)(nudgeFactor * nudge * cosHypE);
                start.Y += (float)(nudgeFactor * nudge * cosT);
                angle += nudgeFactor * boardIni.NudgeRot;
            }

            //If we are cutting and we were instructed to nudge on the way out
            else if (spline.NudgeUnplunge)
            {

                // The unplunge nudge is the plunge ramp mirrored. It stays 0 up to the midpoint,
                // then rises to 1 at TanOvercut.
                if (cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2)
                {
                    nudgeFactor = 0;
                }
                else
                {
                    // Once TanOvercut has been travelled, the unplunge is finished. The spline is
                    // not cut at all, and only the blade lift is written.
                    if (cutDist >= boardIni.TanOvercut)
                    {
                        writer.END();
                        mpPU(headPos, stepHeight);
                        headPos.pen = CMCPenPosition.Up;

                        return nCorners;
                    }
                    else
                    {
                        nudgeFactor = cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2;
                        nudgeFactor /= ((boardIni.TanOvercut - boardIni.PlungeDist) / 2);
                    }
                }

                //Reverse the unplunge for cutting out of the front
                if ((configs.cutFromFront[layer]) || (ToolUtil.FrontCutsRequired(tool)))
                    nudgeFactor = -nudgeFactor;

                //Reverse the ubplunge for fast tools since they are done in 2 steps
                if (ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_mm) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_Inch) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Came_Profile) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_Disk))
                    nudgeFactor = -nudgeFactor;

                //Adjust the values
                start.X += (float)(nudgeFactor * Torriro.Common.Framework.ToDouble(boardIni.UnplungeNudge) * cosHypE);
                start.Y += (float)(nudgeFactor * Torriro.Common.Framework.ToDouble(boardIni.UnplungeNudge) * cosT);
                // The unplunge turns the head against the direction NudgeRot would.
                angle -= nudgeFactor * boardIni.UnplungeRot;
            }

            // This runs before the start bounds test, which works from the clamp limits for this
            // spline and layer.
            CheckEntityClampBounds(spline, layer);

            //Check to see if the start position is on the board (might be if we reversed the first tangent)
            if (!CheckSplineBounds(spline, start.X, start.Y, layer))
            {
                // When the start point lies off the board, the blade is lifted and nothing is
                // positioned here. The loop below then places the head with a plain unplunge move.
                mpPU(headPos, stepHeight);
                headPos.pen = CMCPenPosition.Up;

                //Invoke a partial reset
                cutDist = boardIni.PlungeDist;
                spline.StartTan = false; //If we ping ponged we cannot do our own plunge
                spline.NudgeUnplunge = false; //If we ping ponged we will not nudge
            }

            //If the board is not clamped we need to raise up the blade and move it into place before lowering it
            else if (!spline.StartTan)
            {
                //Move into location
                if (ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_mm) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Came_Profile))
                {
                    // For these flush tools the head is first pushed onto the rail minimum before
                    // the rotate, so it does not move below the rail limits.
                    headPos.x = Torriro.Common.Framework.ToInt(Math.Max(headPos.x, spline.RailMinX));
                    headPos.y = Torriro.Common.Framework.ToInt(Math.Max(headPos.y, spline.RailMinY));
                    mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                }

                // The rotate is issued at the current position before the head moves to the plunge
                // point.
                mpRO(headPos.x, headPos.y, headPos.r, headPos.z);

                //Move to the plunge location
                headPos.r = Torriro.Common.Framework.ToInt(angle);
                headPos.x = Torriro.Common.Framework.ToInt(start.X);
                headPos.y = Torriro.Common.Framework.ToInt(start.Y);
                mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);

                //If the head is raised up the servo needs to move before the blade can come down
                if ((headPos.foot == CMCPenPosition.Up) || (headPos.pen == CMCPenPosition.Up)) //Crashes if pen+footDown
                {
                    // The head rotates in place before the foot drops, so the foot never comes
                    // down while the head is turning.
                    mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                    if (headPos.foot == CMCPenPosition.Up)
                    {
                        writer.FD(currentTool);
                        // With the foot down, z is the raised move height above ZOffset. Later z
                        // values are measured from this.
                        headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
                        headPos.foot = CMCPenPosition.Down;
                    }
                }

                //We need to cut now since we are done moving
                movingPlunge = false;

                //Lower the blade
                mpPD(headPos, stepHeight);
                headPos.pen = CMCPenPosition.Down;
            }

            //If different moving algorithms are needed for plunging and starting on the first cut
            else if ((headPos.pen == CMCPenPosition.Up) && (!movingPlunge) && (headPos.foot == CMCPenPosition.Up))
            {
                //We need to move into plunge position
                mpRO(headPos.x, headPos.y, headPos.r, headPos.z);

                //Move to the start (plunge) position
                headPos.r = Torriro.Common.Framework.ToInt(angle);
                headPos.x = Torriro.Common.Framework.ToInt(start.X);
                headPos.y = Torriro.Common.Framework.ToInt(start.Y);
                mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);

                //If the head is raised up the servo needs to move before the blade can come down
                if (headPos.foot == CMCPenPosition.Up)
                {
                    mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                    writer.FD(currentTool);
                    headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
                    headPos.foot = CMCPenPosition.Down;
                }

                movingPlunge = true;
                // The plunge ramp restarts from zero distance at the start point.
                cutDist = 0;

                //Compute the curvature for the plunge
                dx = spline.DXofT(0);
                dy = spline.DYofT(0);
                ddx = spline.DDXofT(0);
                ddy = spline.DDYofT(0);
                // This is twice the signed curvature at t = 0, (x'y'' - y'x'') / |r'|^3. It is
                // taken from t = 0, not from StartT.
                plungeCurvature = 2 * (dx * ddy - dy * ddx) / Math.Pow(dx * dx + dy * dy, 1.5);
            }

            //Loop between the start and end T values
            for (t = spline.StartT; t < spline.EndT; t += 0.001)
            {
                dx = spline.DXofT(t);
                dy = spline.DYofT(t);
                angle = Math.Atan2(dy, dx);
                // dir is the heading minus a quarter turn. Nudges in the loop use this normal.
                dir = angle - (Math.PI / 2);
                angle = boardIni.StepsPerRev * angle / (2 * Math.PI) + boardIni.RotateOrigin;
                cosT = Math.Sin(dir);
                cosHypE = Math.Cos(dir);
                x = spline.XofT(t);
                y = spline.YofT(t);
                int tempOrigin = 0;
                int tempOriginY = 0;
                x += tempOrigin * (1 - plungeFactor);
                y -= tempOriginY * (1 - plungeFactor);

                //If we are moving towards the plunge factor
                if (movingPlunge)
                {
                    // This recomputes the same plunge nudge ramp at each step from the current
                    // cutDist.
                    if (boardIni.TanOvercut <= boardIni.PlungeDist)
                        nudgeFactor = 0;
                    else if (cutDist < boardIni.PlungeDist)
                        nudgeFactor = 1;
                    else if (cutDist > (boardIni.TanOvercut + boardIni.PlungeDist) / 2)
                        nudgeFactor = 0;
                    else
                    {
                        nudgeFactor = (boardIni.TanOvercut + boardIni.PlungeDist) / 2 - cutDist;
                        nudgeFactor /= ((boardIni.TanOvercut - boardIni.PlungeDist) / 2);
                    }

                    //Reverse unplung direction for cuts out of the front
                    if ((configs.cutFromFront[layer]) || (ToolUtil.FrontCutsRequired(tool)))
                        nudgeFactor = -nudgeFactor;

                    //Check to see if this is a flush tool since they need this adjustment as well
                    if (ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_mm) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_Inch) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Came_Profile) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_Disk))
                        nudgeFactor = -nudgeFactor;

                    x += nudgeFactor * nudge * cosHypE;
                    y += nudgeFactor * nudge * cosT;
                }

                //If we are cutting and we were instructed to nudge on the way out
                else if (spline.NudgeUnplunge)
                {
                    // This is the same unplunge ramp as before the loop, recomputed at each step.
                    if (cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2)
                    {
                        nudgeFactor = 0;
                    }
                    else
                    {
                        //Stop unplunging we are done
                        if (cutDist >= boardIni.TanOvercut)
                        {
                            //Update to the final X and Y position
                            nudgeFactor = 1;
                            // At the end of the unplunge, one last move is written at BaseSpeed,
                            // and then the cut stops.
                            headPos.x = Torriro.Common.Framework.ToInt(x);
                            headPos.y = Torriro.Common.Framework.ToInt(y);
                            headPos.r = Torriro.Common.Framework.ToInt(angle);
                            currentSpeed = boardIni.BaseSpeed;
                            // Scaling by the derivative length turns the tangent into a velocity
                            // of magnitude currentSpeed.
                            speedAdj = currentSpeed / Math.Sqrt(dx * dx + dy * dy);
                            double currentSpeedX = dx * speedAdj;
                            double currentSpeedY = dy * speedAdj;

                            //Speed up the blade
                            mpPOS(headPos.x, headPos.y, headPos.r, headPos.z,
                               Torriro.Common.Framework.ToInt(Math.Max(currentSpeed, Torriro.Common.Framework.ToInt(lastSpeed))),
                               Torriro.Common.Framework.ToInt(lastSpeed),   
                               Torriro.Common.Framework.ToInt(currentSpeed),
                               false, false,
                               currentSpeedX, currentSpeedY);

                            writer.END();
                            mpPU(headPos, stepHeight);
                            headPos.pen = CMCPenPosition.Up;
                            return nCorners;
                        }

                        else
                        {
                            nudgeFactor = cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2;
                            nudgeFactor /= ((boardIni.TanOvercut - boardIni.PlungeDist) / 2);
                        }
                    }

                    //Reverse the unplung for cutting out of the front
                    if ((configs.cutFromFront[layer]) || (ToolUtil.FrontCutsRequired(tool)))
                        nudgeFactor = -nudgeFactor;

                    //Reverse the ubplunge for fast tools since they are done in 2 steps
                    if (ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_mm) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_Inch) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Came_Profile) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_Disk))
                        nudgeFactor = -nudgeFactor;

                    //Adjust the values
                    x += nudgeFactor * boardIni.UnplungeNudge * cosHypE;
                    y += nudgeFactor * boardIni.UnplungeNudge * cosT;
                    angle -= nudgeFactor * boardIni.UnplungeRot;
                }

                //Do not perform tiny arc moves against the stops
                if ((Math.Abs(headPos.r - Torriro.Common.Framework.ToInt(angle)) >= boardIni.ArcMinStep) && (boardIni.ArcMinSeg <= ((headPos.x - x) * (headPos.x - x) + (headPos.y - y) * (headPos.y - y))))
                {
                    //Rotate c.c.w.
                    if (2 * (angle - headPos.r) > cStepsPerRev)
                    {
                        headPos.r = headPos.r + cStepsPerRev;
                        writer.PSR(headPos.r);
                    }

                    //Rotate c.w
                    else if (2 * (headPos.r - angle) > cStepsPerRev)
                    {
                        headPos.r = headPos.r - cStepsPerRev;
                        writer.PSR(headPos.r);
                    }

                    //Check to see if we are going out of the path
                    if (!CheckSplineBounds(spline, x, y, layer))
                    {
                        cutDist = boardIni.PlungeDist;

                        movingPlunge = false; //If we ping ponged we will not plunge
                        spline.NudgeUnplunge = false; //If we ping ponged we will not nudge

                        if (headPos.pen == CMCPenPosition.Down)
                        {
                            writer.END();
                            mpPU(headPos, stepHeight);
                            headPos.pen = CMCPenPosition.Up;
                        }
                    }

                    else
                    {
                        //Compute the distance moved
                        cutDist += Torriro.Common.Framework.ToInt(Torriro.Common.MathUtil.Hypot(headPos.x - x, headPos.y - y));

                        //Very first move for CNC cutting must be unplunge/rotate
                        if ((headPos.pen == CMCPenPosition.Up) && (!movingPlunge))
                        {
                            // With the head up and no plunge in progress, the move is written as a
                            // raised positioning move. The blade is lowered after it, further
                            // down.
                            headPos.r = Torriro.Common.Framework.ToInt(angle);
                            headPos.x = Torriro.Common.Framework.ToInt(x);
                            headPos.y = Torriro.Common.Framework.ToInt(y);
                            mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
                        }

                        //Just do a move between cuts
                        else
                        {
                            headPos.x = Torriro.Common.Framework.ToInt(x);
                            headPos.y = Torriro.Common.Framework.ToInt(y);
                            headPos.r = Torriro.Common.Framework.ToInt(angle);

                            //If we are moving towards the plunge factor
                            if (movingPlunge)
                            {
                                // While plunging, depth is the fraction of PlungeDist travelled.
                                // It is clamped at 1, and the blade then counts as down.
                                plungeFactor = (float)cutDist / (float)boardIni.PlungeDist;

                                //Check to see if we are done
                                if (plungeFactor >= 1)
                                {
                                    plungeFactor = 1;
                                    movingPlunge = false;
                                    headPos.pen = CMCPenPosition.Down;
                                }
                            }

                            //If we have finished our plunge
                            else
                            {
                                plungeFactor = 1;
                            }

                            //Compute the z value based on the plunge factor
                            headPos.z = -boardIni.MoveHeight + boardIni.ZOffset + ((int)(plungeFactor * (stepHeight * boardIni.ZStepsPerInch + boardIni.MoveHeight)));

                            //Adjust the speed
                            int speedVal1 = Torriro.Common.Framework.ToInt(Math.Floor(t * 40));
                            int speedVal2 = Torriro.Common.Framework.ToInt(Math.Ceiling(t * 40));

                            //Make sure we are in bounds with our speed rampers
                            if (speedVal1 < 0)
                                speedVal1 = 0;
                            if (speedVal2 < 0)
                                speedVal2 = 0;
                            if (speedVal1 > 40)
                                speedVal1 = 40;
                            if (speedVal2 > 40)
                                speedVal2 = 40;

                            //If the cutting speeds are the same
                            if (speedVal1 == speedVal2)
                            {
                                currentSpeed = spline.SpeedPoints[speedVal1];
                            }

                            //If the cutting speeds are different, lerp the 2 numbers
                            else
                            {
                                // This is a linear blend of the two neighbouring points. At t * 40
                                // = 0.5, each point gets half.
                                currentSpeed = (t * 40 - Math.Floor(t * 40)) * spline.SpeedPoints[speedVal2] + (Math.Ceiling(t * 40) - t * 40) * spline.SpeedPoints[speedVal1];
                            }

                            //Normalize the speed
                            speedAdj = currentSpeed / Math.Sqrt(dx * dx + dy * dy);

                            //Compute the actual cutting speed in x and y
                            double currentSpeedX = dx * speedAdj;
                            double currentSpeedY = dy * speedAdj;

                            //Move the head
                            mpPOS(headPos.x, headPos.y, headPos.r, headPos.z,
                                 Torriro.Common.Framework.ToInt(Math.Max(currentSpeed, lastSpeed)),
                                 Torriro.Common.Framework.ToInt(lastSpeed),   
                                 Torriro.Common.Framework.ToInt(currentSpeed),
                                 false, false, currentSpeedX, currentSpeedY);

                            //Save the speed for next time
                            lastSpeed = currentSpeed;
                        }

                        // At the midpoint between PlungeDist and TanOvercut the nudge ramp has
                        // reached zero, so the plunge counts as complete there as well.
                        if ((movingPlunge) && (cutDist >= (boardIni.PlungeDist + boardIni.TanOvercut) / 2))
                        {
                            movingPlunge = false;
                            headPos.pen = CMCPenPosition.Down;
                        }

                        // This catches the head still being up after a positioning move: the foot
                        // is dropped if needed, and then the blade is lowered.
                        if ((headPos.pen == CMCPenPosition.Up) && (!movingPlunge))
                        {
                            //Adjust the servo if needed
                            if (headPos.foot == CMCPenPosition.Up)
                            {
                                mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
                                writer.FD(currentTool);
                                headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
                                headPos.foot = CMCPenPosition.Down;
                            }

                            mpPD(headPos, stepHeight);
                            headPos.pen = CMCPenPosition.Down;
                        }
                    }
                }
            }

            //Get the position of the endpoint
            dx = spline.DXofT(spline.EndT);
            dy = spline.DYofT(spline.EndT);
            ddx = spline.DDXofT(t);
            ddy = spline.DDYofT(t);

            //If we are not completing the cut with a tangent we need to feed overcut until the blade leaves the material
            if (!spline.EndTan)
            {
                //Rotate about the x axis by 90 to get the unit vectors in the direction of motion
                angle = Math.Atan2(-dx, dy);
                cosT = Math.Sin(angle);
                cosHypE = Math.Cos(angle);

                //Get a vector normal to the direction of cutting so we can get the endpoint
                sinHypE = Math.Sin(spline.EndAngle);
                cosEndAngle = Math.Cos(spline.EndAngle);
                end.X = (float)(spline.XofT(spline.EndT) + spline.Overcut * cosEndAngle);
                end.Y = (float)(spline.YofT(spline.EndT) + spline.Overcut * sinHypE);

                //Get the angle to the r axis
                angle = boardIni.StepsPerRev * Math.Atan2(dy, dx) / (2 * Math.PI) + boardIni.RotateOrigin;

                //Rotate c.c.w.
                if (2 * (angle - headPos.r) > cStepsPerRev)
                {
                    headPos.r = headPos.r + cStepsPerRev;
                    writer.PSR(headPos.r);
                }

                //Rotate c.w
                else if (2 * (headPos.r - angle) > cStepsPerRev)
                {
                    headPos.r = headPos.r - cStepsPerRev;
                    writer.PSR(headPos.r);
                }

                //If we are doing a plunge cut
                if (movingPlunge)
                {
                    if (boardIni.TanOvercut <= boardIni.PlungeDist)
                        nudgeFactor = 0;
                    else if (cutDist < boardIni.PlungeDist)
                        nudgeFactor = 1;
                    else if (cutDist > (boardIni.TanOvercut + boardIni.PlungeDist) / 2)
                        nudgeFactor = 0;
                    else
                    {
                        nudgeFactor = (boardIni.TanOvercut + boardIni.PlungeDist) / 2 - cutDist;
                        nudgeFactor /= ((boardIni.TanOvercut - boardIni.PlungeDist) / 2);
                    }

                    //Reverse unplung direction for cuts out of the front
                    if ((configs.cutFromFront[layer]) || (ToolUtil.FrontCutsRequired(tool)))
                        nudgeFactor = -nudgeFactor;

                    //Check to see if this is a flush tool since they need this adjustment as well
                    if (ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_mm) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_Inch) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Came_Profile) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_Disk))
                        nudgeFactor = -nudgeFactor;

                    end.X += (float)(nudgeFactor * nudge * cosHypE);
                    end.Y += (float)(nudgeFactor * nudge * cosT);
                    angle += nudgeFactor * boardIni.NudgeRot;
                }

                //If we are cutting and we were instructed to nudge on the way out
                else if (spline.NudgeUnplunge)
                {

                    if (cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2)
                    {
                        nudgeFactor = 0;
                    }
                    else
                    {
                        if (cutDist >= boardIni.TanOvercut)
                        {
                            writer.END();
                            mpPU(headPos, stepHeight);
                            headPos.pen = CMCPenPosition.Up;

                            return nCorners;
                        }
                        else
                        {
                            nudgeFactor = cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2;
                            nudgeFactor /= ((boardIni.TanOvercut - boardIni.PlungeDist) / 2);
                        }
                    }

                    //Reverse the unplung for cutting out of the front
                    if ((configs.cutFromFront[layer]) || (ToolUtil.FrontCutsRequired(tool)))
                        nudgeFactor = -nudgeFactor;

                    //Reverse the ubplunge for fast tools since they are done in 2 steps
                    if (ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_mm) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_Inch) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Came_Profile) || ToolUtil.IsBevel(tool, BevelToolType.Positive_Flush_Cut_Disk))
                        nudgeFactor = -nudgeFactor;

                    //Adjust the values
                    end.X += (float)(nudgeFactor * Torriro.Common.Framework.ToDouble(boardIni.UnplungeNudge) * cosHypE);
                    end.Y += (float)(nudgeFactor * Torriro.Common.Framework.ToDouble(boardIni.UnplungeNudge) * cosT);
                    angle -= nudgeFactor * boardIni.UnplungeRot;

                }

                //Check that this is still within bounds
                if ((end.X > spline.RailMinX) && (end.Y > spline.RailMinY) && (end.X < configs.matWidth) && (end.Y < configs.matHeight))
                {
                    //Do the final move
                    headPos.x = Torriro.Common.Framework.ToInt(end.X);
                    headPos.y = Torriro.Common.Framework.ToInt(end.Y);
                    headPos.r = Torriro.Common.Framework.ToInt(angle);
                    mpPOS(headPos.x, headPos.y, headPos.r, headPos.z,
                         Torriro.Common.Framework.ToInt(lastSpeed), Torriro.Common.Framework.ToInt(lastSpeed), Torriro.Common.Framework.ToInt(spline.EndSpeed),
                         false, false);
                }
            }

            double backoffDist;

            //If we did not finish with a tangent we need to raise the blade since the board is no longer clamped
            if (!spline.EndTan)
            {
                // The blade is marked up before the back-off, so the next spline starts from a
                // lifted state.
                headPos.pen = CMCPenPosition.Up;
                writer.DELAY(1);

                //Figure out how many script delta units to move for back off
                backoffDist = boardIni.StepsPerInch * unplungeBackoff / 1000.0;

                //Adjust where the blade ended up after unplunging
                headPos.x -= Torriro.Common.Framework.ToInt(backoffDist * Math.Cos(spline.EndAngle));
                headPos.y -= Torriro.Common.Framework.ToInt(backoffDist * Math.Sin(spline.EndAngle));

                //Finalize unplunge by backing off from the wall to minimize spring back at the stops
                writer.BEG();
                // The back-off is written as its own BEG/END block, before the blade is raised.
                mpPOS(headPos.x, headPos.y, headPos.r, headPos.z,
                    Torriro.Common.Framework.ToInt(spline.EndSpeed), Torriro.Common.Framework.ToInt(spline.EndSpeed), Torriro.Common.Framework.ToInt(spline.EndSpeed),
                    true, false);
                writer.END();

                //Raise up the blade
                mpPU(headPos, stepHeight);
            }

            // OCBU lines report the backup start (0) and overcut end (1), each as the curve end
            // point followed by the adjusted point, rounded to whole units. An end that was never
            // computed is reported as 0,0.
            writer.WriteCommand("OCBU,0," + tool.PathStartToken + "," + ((spline).ExteriorBU ? "1" : "0") + "," + spline.Start.X.ToString("0") + "," + spline.Start.Y.ToString("0") + "," + start.X.ToString("0") + "," + start.Y.ToString("0"));
            writer.WriteCommand("OCBU,1," + tool.PathStartToken + "," + ((spline).ExteriorOC ? "1" : "0") + "," + spline.End.X.ToString("0") + "," + spline.End.Y.ToString("0") + "," + (end.X).ToString("0") + "," + (end.Y).ToString("0"));

            return nCorners;
        }    
	}
}
