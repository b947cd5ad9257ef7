/*
 * Turns head commands into comma-separated text lines for a packet-based motion format. The
 * position methods (DC, RO, UPOS, POS, the PS* setters) work out step deltas against the tracked
 * location curLoc and store the new target. The motion planners (FastMove, IsoMove and the two
 * ProfileMove overloads) cut each move into short packets whose speed ramps up, holds and ramps
 * down. Every packet passes through WritePacket, which pays out carried rotation steps, keeps each
 * axis to one step per tick and splits long packets, then hands the line to WriteCommand. curLoc,
 * rStepRemainder and the zAdj grid are shared by all these calls, so the calls must arrive in the
 * order the head should move.
 */
using System;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.CutEngine.Business
{
    /// <summary>
    /// All output goes through WriteCommand into the inherited commands list, and state carries
    /// over from one call to the next, so the order of calls is the order of the written lines.
    /// </summary>
    public class WMPWriter : CMCWriter
    {
        /// <summary>
        /// Upper limit for the value DEPTH writes; any larger depth is cut back to this.
        /// </summary>
        private const float MAXZ1DEPTH = 30.5f;

        /// <summary>
        /// Z correction grid indexed [column, row]. LoadZMap fills it from one file line per row
        /// and SmoothZMap then adjusts it in place.
        /// </summary>
        int[,] zAdj;
        /// <summary>
        /// Head position as this writer tracks it, in steps. Move methods turn absolute targets
        /// into deltas against it and then store the target. The PS* setters overwrite it without
        /// writing any motion.
        /// </summary>
        CMCHeadLocation curLoc;

        /// <summary>
        /// Rotation steps still owed to the head: a positive value means extra +R steps and a
        /// negative value extra -R steps. WritePacket pays out one step per move or cut packet. POS
        /// and the per-tick rotation limit add to it.
        /// </summary>
        int rStepRemainder; 

        public WMPWriter(BoardIni boardIni, ConvertConfig configs)
            : base(boardIni, configs)
        {
            curLoc = new CMCHeadLocation();

            // LoadZMap must run first, because SmoothZMap reads zAdj and needs the grid to exist.
            LoadZMap();
            SmoothZMap();
        }

        /// <summary>
        /// Joins the command name and each value with commas into one line. For example, "MP-Move"
        /// with {3, -2, 0, 0, 1, 5, 0, 0} gives "MP-Move,3,-2,0,0,1,5,0,0".
        /// </summary>
        public override void WriteCommand(string cmd, int[] values)
        {
            var vals = new string[values.Length + 1];
            vals[0] = cmd;
            for (int i = 0; i < values.Length; i++)
            {
                vals[i + 1] = values[i].ToString();
            }
            commands.Add(String.Join(",", vals));
        }

        /// <summary>
        /// Normalises one packet before writing it. Move and cut packets have owed rotation paid
        /// out, rotation clamped to the tick count, the tick count raised to the largest axis
        /// delta, and are sliced when longer than 127 ticks. Every packet, of any kind, is then
        /// split into equal repeats if it runs longer than 16256 ticks.
        /// </summary>
        public override void WritePacket(string cmd, int dX, int dY, int dR, int dZ, int dTime, int ioBits, double speed)
        {
            // Direction flags are summed: 1 for +X, 2 for +Y, 4 for -R, 8 for +Z. For example, dX
            // -5, dY 3, dR -1, dZ 0 gives 2 + 4 = 6. Packets other than moves and cuts keep this
            // first value.
            ushort param = 0;
            if (dX > 0) param++;
            if (dY > 0) param += 2;
            if (dR < 0) param += 4;
            if (dZ > 0) param += 8;

            String myCmd = cmd;
            int myTime = dTime;

            // Only move and cut packets get the rotation carry, the per-tick limits and the
            // 127-tick slicing. PU, PD, clamp, feed and delay packets go straight to the
            // long-packet split below.
            if ((cmd == "MP-Cut") || (cmd == "MP-Move"))
            {
                // Pays out one owed rotation step per packet in the owed direction and moves the
                // remainder one step toward zero.
                if (rStepRemainder != 0)
                {
                    if (rStepRemainder > 0)
                    {
                        dR++;
                        rStepRemainder--;
                    }
                    else
                    {
                        dR--;
                        rStepRemainder++;

                    }
                }

                // The wiggle step is booked as a debt of -1, so the next packet pays it back with
                // a -1 step. A run of cut packets with no rotation therefore alternates +1 and -1
                // and ends with no net rotation.
                if (dR == 0 && cmd == "MP-Cut" && doWiggle)
                {
                    // apply the wiggle
                    dR++;
                    rStepRemainder--;
                }


                // Rotation is limited to one step per tick of the requested time, and the excess
                // is carried. With dR 50 and dTime 30, dR becomes 30 and 20 goes to
                // rStepRemainder. This uses the time as passed in, before X, Y or Z lengthen it.
                if (Math.Abs(dR) > myTime)
                {
                    rStepRemainder += (int)((int)dR - Math.Sign(dR) * myTime);
                    if (dR > 0)
                        dR = myTime;
                    else
                        dR = -myTime;
                }

                // Stretches the packet so that no axis moves more than one step per tick. For
                // example, dX 40, dY -70 and dTime 25 give 70 ticks. A packet with no time and no
                // steps still gets one tick.
                if (Math.Abs(dX) > myTime)
                    myTime = (int)Math.Abs(dX);
                if (Math.Abs(dY) > myTime)
                    myTime = (int)Math.Abs(dY);
                if (Math.Abs(dZ) > myTime)
                    myTime = (int)Math.Abs(dZ);
                if (myTime == 0)
                    myTime = 1;

                // Recomputed here because the carry, the wiggle and the clamp can change the sign
                // of dR or bring it to zero.
                param = 0;
                if (dX > 0) param++;
                if (dY > 0) param += 2;
                if (dR < 0) param += 4;
                if (dZ > 0) param += 8;

                // Packets longer than 127 ticks are split. For example, myTime 300 gives slicesLeft 3 and
                // ticks 101, so two slices of a third are written here and the rest falls through
                // to the final write.
                if (myTime > 127)
                {
                    int slicesLeft, newX, newY, newR, newZ;
                    // The slice count keeps each slice at 120 ticks or fewer. myTime 239 gives 2
                    // slices of 120, and myTime 240 gives 3 slices of 81.
                    slicesLeft = myTime / 120 + 1;
                    myTime = myTime / slicesLeft + 1;
                    while (slicesLeft > 1)
                    {
                        // Each slice takes an equal share of what is left, using integer division
                        // that rounds toward zero, so the truncated leftovers land in the final
                        // write. dX 301 over three slices gives 100, then 100, then 101. Every
                        // slice carries the same tick count and flags.
                        newX = (int)(dX) / slicesLeft;
                        newY = (int)(dY) / slicesLeft;
                        newR = (int)(dR) / slicesLeft;
                        newZ = (int)(dZ) / slicesLeft;
                        ///write command
                        WriteCommand(myCmd, new[] { newX, newY, newR, newZ, param, myTime, ioBits, 0 });
                        dX -= newX;
                        dY -= newY;
                        dR -= newR;
                        dZ -= newZ;
                        slicesLeft--;
                    }
                }
            }

            int numParts;
            numParts = 1;          
            // Move and cut packets are at most 127 ticks by this point, so only the other packet
            // kinds reach this split. Their deltas are zero, so the repeats add up to the
            // requested wait. A 40000-tick delay becomes three packets of 13333 ticks.
            if (myTime > 16256)
            {
                numParts = (int)(Math.Ceiling((double)myTime / 16256));
                myTime /= numParts;
            }
            for (int i = 0; i < numParts; i++)
            {
                // Field order is dX, dY, dR, dZ, the direction flags, the tick count, ioBits and a
                // trailing 0. The slices above use the same layout.
                WriteCommand(myCmd, new[] { dX, dY, dR, dZ, param, myTime, ioBits, 0 });
            }
        }

        /// <summary>
        /// Writes the deltas that take the head from curLoc back to home: the negated origin minus
        /// the home offset for X and Y, RotateStart for R, and 0 for Z. curLoc is left unchanged,
        /// so later deltas still start from the pre-DC position.
        /// </summary>
        public override void DC(int curLayer)
        {
            int x, y, r;
            r = boardIni.RotateStart - curLoc.r;
            x = (int)(-configs.originX - configs.xHome) - curLoc.x;
            y = (int)(-configs.originY - configs.yHome) - curLoc.y;
            var z = 0 - curLoc.z;

            var nominalZ = (int)(ZAdjLookup(curLoc.x - 2 * boardIni.StepsPerInch, curLoc.y + 6 * boardIni.StepsPerInch) / 2.0) + 40 + (int)(1000 * configs.matThickness[curLayer]);
            if (configs.stacked)
            {
                if (configs.cutFromFront[curLayer])
                {
                    for (int i = configs.layerCount - 1; i > curLayer; i--) //Setting the Z
                    {
                        nominalZ += (int)(1000 * configs.matThickness[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < curLayer; i++)
                    {
                        nominalZ += (int)(1000 * configs.matThickness[i]);
                    }
                }
            }

            WriteCommand("DC", new[] { x, y, r, z });
        }

        public override void RO(int x, int y, int r)
        {
            // With rotation disabled, the R field is forced to 0, matching the zeroed r that the
            // move methods store in curLoc.
            if (boardIni.DisRotate)
                r = 0;
            WriteCommand("RO", new[] { x, y, r });
        }

        /// <summary>
        /// Like DC, this writes the deltas from curLoc to the home X and Y, RotateStart and Z 0.
        /// The result therefore depends only on where the head is now.
        /// </summary>
        public override void RO(int x, int y, int r, int z)
        {
            if (boardIni.DisRotate)
                r = 0;
            int xReset, yReset, rReset;

            xReset = Framework.ToInt(-configs.originX - configs.xHome) - curLoc.x;
            yReset = Framework.ToInt(-configs.originY - configs.yHome) - curLoc.y;
            rReset = boardIni.RotateStart - curLoc.r;
            var zReset = 0 - curLoc.z;

            WriteCommand("RO", new[] { xReset, yReset, rReset, zReset });
        }

        //BT - Base Tag, NT - Nested Tag, IT - Interleaved Tag, DT - Dxf Tag
        public override void BT()
        {
            // Each tag writes its two-letter name followed by the head's current X and Y in steps.
            // The single-string WriteCommand overload comes from the base class.
            WriteCommand("BT " + curLoc.x.ToString() + "," + curLoc.y.ToString());
        }

        public override void NT()
        {
            WriteCommand("NT " + curLoc.x.ToString() + "," + curLoc.y.ToString());
        }

        public override void IT()
        {
            WriteCommand("IT " + curLoc.x.ToString() + "," + curLoc.y.ToString());
        }

        public override void DT()
        {
            WriteCommand("DT " + curLoc.x.ToString() + "," + curLoc.y.ToString());
        }

        /// <summary>
        /// Returns with no output when X, Y and R already match. Otherwise it writes three UPOS
        /// records tracing the corners of the path: the start with the new R, the point after X,
        /// and the target. It then moves one axis at a time with IsoMove, rotation first, then X,
        /// then Y, each ramping from BaseSpeed up to its own speed and back down.
        /// </summary>
        public override void UPOS(int x, int y, int r)
        {
            if (boardIni.DisRotate)
                r = 0;
            if (curLoc.x == x && curLoc.y == y && curLoc.r == r)
                return;
            WriteCommand("UPOS", new[] { curLoc.x, curLoc.y, r });
            WriteCommand("UPOS", new[] { x, curLoc.y, r });
            WriteCommand("UPOS", new[] { x, y, r });
            if (r - curLoc.r != 0)
                IsoMove(HeadAxis.Rotation, r - curLoc.r, boardIni.RotateSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.MoveAccelSpeed);

            if (x - curLoc.x != 0)
                IsoMove(HeadAxis.Horizontal, x - curLoc.x, boardIni.MoveSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.MoveAccelSpeed);

            if (y - curLoc.y != 0)
                IsoMove(HeadAxis.Vertical, y - curLoc.y, boardIni.MoveSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.MoveAccelSpeed);

            // The update has to wait until all three IsoMove calls are done, because each of their
            // deltas is measured from the old position.
            curLoc.x = x;
            curLoc.y = y;
            curLoc.r = r;
            // Closes the move with an RO record of the new absolute position.
            RO(curLoc.x, curLoc.y, curLoc.r);
        }

        /// <summary>
        /// Moves all four axes together with FastMove after writing one UPOS record of the target.
        /// The Z delta also gets the ZAdjLookup value at the old XY minus the value at the target
        /// XY, so the Z command carries the change in map height as well as the requested change.
        /// </summary>
        public override void UPOS(int x, int y, int r, int z)
        {
            if (boardIni.DisRotate)
                r = 0;
            if (curLoc.x == x && curLoc.y == y && curLoc.r == r && curLoc.z == z)
                return;

            var zNew = (int)ZAdjLookup(curLoc.x, curLoc.y);
            var zDest = (int)ZAdjLookup(x, y);

            WriteCommand("UPOS", new[] { x, y, r, z });

            FastMove(x - curLoc.x, y - curLoc.y, r - curLoc.r, z - curLoc.z + ((int)(zNew - zDest)), boardIni.MoveSpeed, boardIni.BaseSpeed);

            curLoc.x = x;
            curLoc.y = y;
            curLoc.r = r;
            curLoc.z = z;

        }

        //Added 6/18/2013 to handle cutting rotation.
        public override void POS(int x, int y, int r, int cutSpeed, int startSpeed, int endSpeed, bool fullAccel)
        {
            if (boardIni.DisRotate)
                r = 0;

            // Returns with no output when nothing changes, comparing against the R that DisRotate
            // may have zeroed.
            if (curLoc.x == x && curLoc.y == y && curLoc.r == r)
                return;
            // For pure rotation, no packet is written now. WritePacket pays the steps out one per
            // later move or cut packet, so the rotation happens during the following cuts.
            if (curLoc.x == x && curLoc.y == y)
            {
                // This is added to any remainder still pending, so no earlier steps are lost.
                rStepRemainder += (int)(r - curLoc.r);
                curLoc.r = r;
                return;
            }

            //Added 6/18/2013 to handle cutting rotation.
            WriteCommand("POS", new[] { x, y, r });

            // This ProfileMove overload scales the XY speeds for the rotation share itself. X or Y
            // always changes on this path, so its XY length is never zero.
            ProfileMove(x - curLoc.x, y - curLoc.y, r - curLoc.r, cutSpeed, startSpeed, endSpeed, fullAccel);

            curLoc.x = x;
            curLoc.y = y;
            curLoc.r = r;
        }

        /// <summary>
        /// Four-axis cutting move. The speeds are given for the XY path and are multiplied by the
        /// full four-axis length over the XY length, so the XY part keeps its speed while R and Z
        /// also move. For example, X 300, Y 400, R 0 and Z 1200 give oldDist 500 and newDist 1300,
        /// which makes each speed 2.6 times larger.
        /// </summary>
        public override void POS(int x, int y, int r, int z, int cutSpeedXY, int startSpeedXY, int endSpeedXY, bool fullAccel, bool aggressive, double xSpeed, double ySpeed, int speedPercent)
        {
            if (boardIni.DisRotate)
                r = 0;
            if (curLoc.x == x && curLoc.y == y && curLoc.r == r && curLoc.z == z)
                return;

            var zOld = ZAdjLookup(curLoc.x, curLoc.y);
            var zNew = ZAdjLookup(x, y);

            zOld = 0;
            zNew = 0;
            var xSteps = x - curLoc.x;
            var ySteps = y - curLoc.y;
            var rSteps = r - curLoc.r;
            var zSteps = z - curLoc.z + (int)(zOld - zNew);

            var oldDist = Math.Sqrt(xSteps * xSteps + ySteps * ySteps);

            var newDist = Math.Sqrt(xSteps * xSteps + ySteps * ySteps + rSteps * rSteps + zSteps * zSteps);
            // A move with no X or Y travel (only Z or rotation) has no XY length to scale from,
            // so it runs at the speeds given.
            if (oldDist == 0) oldDist = newDist;
            var topSpeed = cutSpeedXY * newDist / oldDist;
            var startSpeed = startSpeedXY * newDist / oldDist;
            var endSpeed = endSpeedXY * newDist / oldDist;

            WriteCommand("POS", new[] { x, y, r, z });

            // Always sends MP-Cut packets. ProfileMove reads curLoc for its map lookups during the
            // call, so curLoc must still hold the old position and is only updated afterwards.
            ProfileMove(xSteps, ySteps, rSteps, zSteps, Framework.ToInt(topSpeed), Framework.ToInt(startSpeed), Framework.ToInt(endSpeed), true, fullAccel);

            curLoc.x = x;
            curLoc.y = y;
            curLoc.r = r;
            curLoc.z = z;
        }

        /// <summary>
        /// Declares the head's X to be x without moving it. It sets the inherited psXVal and
        /// curLoc.x and writes PSX, so later deltas are measured from this value.
        /// </summary>
        public override void PSX(int x)
        {
            psXVal = x;
            curLoc.x = x;
            WriteCommand("PSX," + x.ToString());
        }

        /// <summary>
        /// Same as PSX for the Y axis.
        /// </summary>
        public override void PSY(int y)
        {
            psYVal = y;
            curLoc.y = y;
            WriteCommand("PSY," + y.ToString());
        }

        public override void PSR(int r)
        {
            // With rotation disabled, nothing is written and curLoc.r is left unchanged.
            if (boardIni.DisRotate)
                return;
            curLoc.r = r;
            WriteCommand("PSR," + r.ToString());
        }

        public override void PSZ(int z)
        {
            // Unlike PSR, there is no disable check for Z.
            curLoc.z = z;
            WriteCommand("PSZ," + z.ToString());
        }

        public override void PU(int Val)
        {
            // Val becomes a tick count of TICKRATE × Val / 1000, rounded by Framework.ToInt, and
            // is sent as a zero-motion packet with its own ioBits word. A PU record with the
            // current position follows.
            WritePacket("MP-PU", 0, 0, 0, 0, Framework.ToInt(TICKRATE * Val / 1000d), 0x0001, 0);
            WriteCommand("PU", new[] { curLoc.x, curLoc.y, curLoc.r });
        }

        public override void PD(int Val)
        {
            // Same pattern as PU, with a different ioBits word and a PD record.
            WritePacket("MP-PD", 0, 0, 0, 0, Framework.ToInt(TICKRATE * Val / 1000d), 0x10000, 0);
            WriteCommand("PD", new[] { curLoc.x, curLoc.y, curLoc.r });
        }


        /// <summary>
        /// Zero-tick packet. The one-tick minimum in WritePacket applies only to move and cut
        /// packets, so this goes out with time 0.
        /// </summary>
        public override void CLAMP()
        {
            // set bits 3 and 19 high
            WritePacket("MP-CL", 0, 0, 0, 0, 0, 0x080008, 0);
        }

        public override void UNCLAMP()
        {
            // Keeps the lower of the two bits that CLAMP sets and drops the higher one, also with
            // zero ticks.
            WritePacket("MP-UC", 0, 0, 0, 0, 0, 0x000008, 0);
        }

        public override void FU()
        {
            // Fixed-length zero-motion packet. Its tick count is STD_DUR times a constant rather
            // than a value derived from TICKRATE.
            WritePacket("MP-FU", 0, 0, 0, 0, Framework.ToInt(STD_DUR * 25000000), 0x0002, 0);
        }

        public override void FD()
        {
            WritePacket("MP-FD", 0, 0, 0, 0, Framework.ToInt(STD_DUR * 25000000), 0x20000, 0);
        }

        public override void NC()
        {
            // The trailing semicolon is part of the written text.
            WriteCommand("NC;");
        }

        public override void DELAY(int Val)
        {
            // Zero-motion packet with no ioBits, timed like PU. A long delay is split into equal
            // packets by WritePacket.
            WritePacket("MP-DELAY", 0, 0, 0, 0, Framework.ToInt(TICKRATE * Val / 1000d), 0, 0);
        }

        public override void VS(int val)
        {
        }
         

        public override void BEG()
        {
        }

        public override void END()
        {
        }

        /// <summary>
        /// Depth Offset for Cam One
        /// </summary>
        /// <param name="depth">depth</param>
        public void DEPTH(float depth)
        {
            //prevent negative
            //add 0.5 tolerence
            depth = (float)Math.Min(Math.Max(0.0, depth), MAXZ1DEPTH);
            // With the clamp above, -2 is written as 0 and 40 as 30.5; values in range pass
            // through unchanged.
            WriteCommand("DEPTH," + depth.ToString());
        }

        /// <summary>
        /// Moves all four axes at once. maxSteps, the longest axis move, picks one of three
        /// regimes. If the whole move takes under STD_DUR at baseSpeed, it is one packet. If it is
        /// shorter than baseSpeed × 0.01, it becomes two half packets. Otherwise each axis follows
        /// its own speed ramp. Durations use the time unit of STD_DUR, and TICKRATE × dur + 0.5
        /// turns them into tick counts.
        /// </summary>
        public void FastMove(int xSteps, int ySteps, int rSteps, int zSteps, int topSpeed, int baseSpeed)
        {
            double xGoal, yGoal, rGoal, zGoal, xAccel, yAccel, rAccel, zAccel, x1, y1, r1, z1, x2, y2, r2, z2, dur;
            double maxSteps = Math.Abs(rSteps);
            if (Math.Abs(xSteps) > maxSteps) maxSteps = Math.Abs(xSteps);
            if (Math.Abs(ySteps) > maxSteps) maxSteps = Math.Abs(ySteps);
            if (Math.Abs(zSteps) > maxSteps) maxSteps = Math.Abs(zSteps);

            // The longest axis finishes within one STD_DUR at baseSpeed, so one packet covers the
            // whole move and its time is set by that axis.
            if (baseSpeed * STD_DUR > maxSteps)
            {
                dur = (double)maxSteps / baseSpeed;

                WritePacket("MP-Move", xSteps, ySteps, rSteps, zSteps, (int)(TICKRATE * dur + 0.5), 0, baseSpeed);
            }
            else if (baseSpeed * .01 > maxSteps)
            {
                // Two packets, each covering half of the longest axis at baseSpeed. Every axis is
                // split in the same proportion, and the second packet takes whatever the first did
                // not.
                x2 = maxSteps / 2;
                dur = x2 / baseSpeed;
                x1 = 0.5 + xSteps * x2 / (maxSteps);
                y1 = 0.5 + ySteps * x2 / (maxSteps);
                r1 = 0.5 + rSteps * x2 / (maxSteps);
                z1 = 0.5 + zSteps * x2 / (maxSteps);
                WritePacket("MP-Move", Framework.ToInt(x1), Framework.ToInt(y1), Framework.ToInt(r1), Framework.ToInt(z1), Framework.ToInt(TICKRATE * dur + 0.5), 0, baseSpeed);
                x2 = maxSteps - x2;
                dur = x2 / baseSpeed;
                x1 = xSteps - x1;
                y1 = ySteps - y1;
                r1 = rSteps - r1;
                z1 = zSteps - z1;
                WritePacket("MP-Move", Framework.ToInt(x1), Framework.ToInt(y1), Framework.ToInt(r1), Framework.ToInt(z1), Framework.ToInt(TICKRATE * dur + 0.5), 0, baseSpeed);
            }
            else
            {
                // Ramped case. Each axis has its own speed goal, starting at baseSpeed, and
                // advances goal × STD_DUR steps per packet. Because every axis starts at the same
                // goal, axes with fewer steps reach their totals first and then send zero steps.
                var profileAccelSpeed = boardIni.MoveAccelSpeed;
                var accelSpeed = boardIni.MoveAccelSpeed;
                dur = STD_DUR;
                var xSpanStart = 0.0;
                var ySpanStart = 0.0;
                var rSpanStart = 0.0;
                var zSpanStart = 0.0;
                xGoal = baseSpeed;
                yGoal = baseSpeed;
                rGoal = baseSpeed;
                zGoal = baseSpeed;
                if (xSteps != 0)
                    x1 = xGoal * dur * xSteps / Math.Abs(xSteps);
                else
                    x1 = 0;
                if (ySteps != 0)
                    y1 = yGoal * dur * ySteps / Math.Abs(ySteps);
                else
                    y1 = 0;
                if (rSteps != 0)
                    r1 = rGoal * dur * rSteps / Math.Abs(rSteps);
                else
                    r1 = 0;
                if (zSteps != 0)
                    z1 = zGoal * dur * zSteps / Math.Abs(zSteps);
                else
                    z1 = 0;
                // Clips each step so an axis never passes its own total; the step becomes exactly
                // what remains.
                if (Math.Abs(xSpanStart + x1) > Math.Abs(xSteps)) x1 = xSteps - xSpanStart;
                if (Math.Abs(ySpanStart + y1) > Math.Abs(ySteps)) y1 = ySteps - ySpanStart;
                if (Math.Abs(rSpanStart + r1) > Math.Abs(rSteps)) r1 = rSteps - rSpanStart;
                if (Math.Abs(zSpanStart + z1) > Math.Abs(zSteps)) z1 = zSteps - zSpanStart;
                // Half of each axis length, using integer division. An axis accelerates while it
                // is at or before this mark. When it reaches topSpeed, the mark moves to its total
                // minus the distance already covered, so it starts slowing with that same distance
                // left and the ramps are symmetric.
                x2 = Math.Abs(xSteps) / 2;
                y2 = Math.Abs(ySteps) / 2;
                r2 = Math.Abs(rSteps) / 2;
                z2 = Math.Abs(zSteps) / 2;
                xAccel = profileAccelSpeed;
                yAccel = profileAccelSpeed;
                rAccel = profileAccelSpeed;
                zAccel = profileAccelSpeed;
                var xSub = 0.0;
                var ySub = 0.0;
                var rSub = 0.0;
                var zSub = 0.0;
                // The loop ends once all four clipped steps are zero, which means every axis has
                // reached its running total.
                while (Math.Abs(x1) + Math.Abs(y1) + Math.Abs(r1) + Math.Abs(z1) > 0)
                {
                    // The packet gets rounded steps from Framework.ToInt, while the span sums keep
                    // the unrounded values. What remains after the loop is measured against those
                    // sums.
                    WritePacket("MP-Move", Framework.ToInt(x1), Framework.ToInt(y1), Framework.ToInt(r1), Framework.ToInt(z1), Framework.ToInt(TICKRATE * dur + 0.5), 0, rGoal);
                    xSpanStart += x1;
                    ySpanStart += y1;
                    rSpanStart += r1;
                    zSpanStart += z1;
                    if (xAccel > 0 && Math.Abs(xSpanStart) <= x2)
                    {
                        // profileAccelSpeed and accelSpeed both come from MoveAccelSpeed, so this
                        // blend reduces to MoveAccelSpeed. The goal therefore rises by
                        // MoveAccelSpeed × STD_DUR per packet.
                        xAccel = profileAccelSpeed + (accelSpeed - profileAccelSpeed) * (xGoal - baseSpeed) / (topSpeed - baseSpeed);
                        xGoal = xGoal + xAccel * dur;
                        if (xGoal > topSpeed)
                        {
                            x2 = Math.Abs(xSteps) - Math.Abs(xSpanStart);
                            xGoal = topSpeed;
                            xAccel = 0;
                        }
                    }
                    else if (Math.Abs(xSpanStart) > x2)
                    {
                        xSub = profileAccelSpeed + (accelSpeed - profileAccelSpeed) * (xGoal - baseSpeed) / (topSpeed - baseSpeed);
                        xGoal = xGoal - xSub * dur;
                        if (xGoal < baseSpeed)
                            xGoal = baseSpeed;
                    }
                    // Y, R and Z follow the same rules as X, each with its own goal and mark.
                    if (yAccel > 0 && Math.Abs(ySpanStart) <= y2)
                    {
                        yAccel = profileAccelSpeed + (accelSpeed - profileAccelSpeed) * (yGoal - baseSpeed) / (topSpeed - baseSpeed);
                        yGoal = yGoal + yAccel * dur;
                        if (yGoal > topSpeed)
                        {
                            y2 = Math.Abs(ySteps) - Math.Abs(ySpanStart);
                            yGoal = topSpeed;
                            yAccel = 0;
                        }
                    }
                    else if (Math.Abs(ySpanStart) > y2)
                    {
                        ySub = profileAccelSpeed + (accelSpeed - profileAccelSpeed) * (yGoal - baseSpeed) / (topSpeed - baseSpeed);
                        yGoal = yGoal - ySub * dur;
                        if (yGoal < baseSpeed)
                            yGoal = baseSpeed;
                    }
                    if (rAccel > 0 && Math.Abs(rSpanStart) <= r2)
                    {
                        rAccel = profileAccelSpeed + (accelSpeed - profileAccelSpeed) * (rGoal - baseSpeed) / (topSpeed - baseSpeed);
                        rGoal = rGoal + rAccel * dur;
                        if (rGoal > topSpeed)
                        {
                            r2 = Math.Abs(rSteps) - Math.Abs(rSpanStart);
                            rGoal = topSpeed;
                            rAccel = 0;
                        }
                    }
                    else if (Math.Abs(rSpanStart) > r2)
                    {
                        rSub = profileAccelSpeed + (accelSpeed - profileAccelSpeed) * (rGoal - baseSpeed) / (topSpeed - baseSpeed);
                        rGoal = rGoal - rSub * dur;
                        if (rGoal < baseSpeed)
                            rGoal = baseSpeed;
                    }
                    if (zAccel > 0 && Math.Abs(zSpanStart) <= z2)
                    {
                        zAccel = profileAccelSpeed + (accelSpeed - profileAccelSpeed) * (zGoal - baseSpeed) / (topSpeed - baseSpeed);
                        zGoal = zGoal + zAccel * dur;
                        if (zGoal > topSpeed)
                        {
                            z2 = Math.Abs(zSteps) - Math.Abs(zSpanStart);
                            zGoal = topSpeed;
                            zAccel = 0;
                        }
                    }
                    else if (Math.Abs(zSpanStart) > z2)
                    {
                        zSub = profileAccelSpeed + (accelSpeed - profileAccelSpeed) * (zGoal - baseSpeed) / (topSpeed - baseSpeed);
                        zGoal = zGoal - zSub * dur;
                        if (zGoal < baseSpeed)
                            zGoal = baseSpeed;
                    }
                    // The next packet's step per axis comes from the updated goal, signed by the
                    // axis direction, and is clipped again below.
                    if (xSteps != 0)
                        x1 = xGoal * dur * xSteps / Math.Abs(xSteps);
                    else
                        x1 = 0;
                    if (ySteps != 0)
                        y1 = yGoal * dur * ySteps / Math.Abs(ySteps);
                    else
                        y1 = 0;

                    if (rSteps != 0)
                        r1 = rGoal * dur * rSteps / Math.Abs(rSteps);
                    else
                        r1 = 0;

                    if (zSteps != 0)
                        z1 = zGoal * dur * zSteps / Math.Abs(zSteps);
                    else
                        z1 = 0;


                    if (Math.Abs(xSpanStart + x1) > Math.Abs(xSteps)) x1 = xSteps - xSpanStart;
                    if (Math.Abs(ySpanStart + y1) > Math.Abs(ySteps)) y1 = ySteps - ySpanStart;
                    if (Math.Abs(rSpanStart + r1) > Math.Abs(rSteps)) r1 = rSteps - rSpanStart;
                    if (Math.Abs(zSpanStart + z1) > Math.Abs(zSteps)) z1 = zSteps - zSpanStart;
                }

                // Whatever the loop left of X, Y or R goes out as one last packet.
                x1 = xSteps - xSpanStart;
                y1 = ySteps - ySpanStart;
                r1 = rSteps - rSpanStart;
                z1 = zSteps - zSpanStart;
                if (x1 != 0 || y1 != 0 || r1 != 0)
                {
                    if (Math.Abs(r1) > Math.Abs(x1))
                        dur = Math.Abs(r1) * baseSpeed;
                    else
                        dur = Math.Abs(x1) * baseSpeed;
                    if (Math.Abs(y1) > dur / baseSpeed)
                        dur = Math.Abs(y1) * baseSpeed;
                    if (Math.Abs(z1) > dur / baseSpeed)
                        dur = Math.Abs(z1) * baseSpeed;
                    if (dur > 0.0048) dur = 0.0048;
                    WritePacket("MP-Move", (int)x1, (int)y1, (int)r1, (int)z1, (int)(TICKRATE * dur + 0.5), 0, baseSpeed);
                }
            }
        }

        /// <summary>
        /// Moves a single axis from startSpeed up toward topSpeed and back down to endSpeed at
        /// accelSpeed, in packets of about STD_DUR. The axis value picks which of the four delta
        /// slots receives the steps.
        /// </summary>
        public void IsoMove(HeadAxis axis, int totalSteps, int topSpeed, int startSpeed, int endSpeed, int accelSpeed)
        {
            double newVel, dur;

            var pos = new int[4];

            int sign;
            if (totalSteps < 0)
                sign = -1;
            else
                sign = 1;
            totalSteps = Math.Abs(totalSteps);

            // pos holds the direction only in the chosen slot. Multiplying by a step count puts
            // those steps there and 0 in the other three; pos[0] to pos[3] feed dX, dY, dR and dZ.
            pos[(int)axis] = sign;
            // The whole move takes under STD_DUR at startSpeed, so it is one packet at that speed.
            if (startSpeed * STD_DUR > totalSteps)
            {
                dur = (double)totalSteps / startSpeed;
                WritePacket("MP-Move", pos[0] * totalSteps, pos[1] * totalSteps, pos[2] * totalSteps, pos[3] * totalSteps, Framework.ToInt(TICKRATE * dur + 0.5), 0, startSpeed);
            }
            else if (startSpeed * STD_DUR + endSpeed * STD_DUR > totalSteps)
            {
                dur = (double)totalSteps / (startSpeed + endSpeed);
                var durStep1 = (int)(startSpeed * dur);
                dur = (double)durStep1 / startSpeed;
                WritePacket("MP-Move", pos[0] * durStep1, pos[1] * durStep1, pos[2] * durStep1, pos[3] * durStep1, Framework.ToInt(TICKRATE * dur + 0.5), 0, startSpeed);
                durStep1 = totalSteps - durStep1;
                dur = (double)durStep1 / endSpeed;
                WritePacket("MP-Move", pos[0] * durStep1, pos[1] * durStep1, pos[2] * durStep1, pos[3] * durStep1, Framework.ToInt(TICKRATE * dur + 0.5), 0, endSpeed);
            }
            else
            {
                // Ramp length is (v² - v0²) / (2a), once for accelerating and once for
                // decelerating.
                var accelRampDistance = .5 * (topSpeed * topSpeed - startSpeed * startSpeed) / accelSpeed;
                var decelRampDistance = .5 * (topSpeed * topSpeed - endSpeed * endSpeed) / accelSpeed;
                // When the ramps cannot both fit, topSpeed drops to the peak where they meet. For
                // example, 1000 steps, accel 10000, start and end speed 1000 and top speed 5000
                // give ramps of 1200 each. The new top is √(1.1e7) ≈ 3317, and the ramps become
                // about 500 each.
                if (accelRampDistance + decelRampDistance > totalSteps)
                {
                    topSpeed = Framework.ToInt(Math.Sqrt(totalSteps * accelSpeed + .5 * (endSpeed * endSpeed + startSpeed * startSpeed)));
                    accelRampDistance = .5 * (topSpeed * topSpeed - startSpeed * startSpeed) / accelSpeed;
                    decelRampDistance = .5 * (topSpeed * topSpeed - endSpeed * endSpeed) / accelSpeed;
                }
                dur = STD_DUR;
                double cStep = 0;
                newVel = startSpeed;
                var durStep1 = (int)(newVel * dur);
                // Acceleration loop. Each packet covers STD_DUR at the current speed, rounded down
                // to whole steps, with its time recomputed from those steps. Speed then rises by
                // accelSpeed × STD_DUR. The loop stops before a packet would pass the end of the
                // ramp.
                while (cStep + durStep1 < accelRampDistance)
                {
                    dur = durStep1 / newVel;
                    WritePacket("MP-Move", pos[0] * durStep1, pos[1] * durStep1, pos[2] * durStep1, pos[3] * durStep1, Framework.ToInt(TICKRATE * dur + 0.5), 0, newVel);
                    cStep += durStep1;
                    dur = STD_DUR;
                    newVel = newVel + accelSpeed * dur;
                    durStep1 = (int)(newVel * dur);

                }
                // Cruise at topSpeed. The first loop test uses the step count of the last
                // acceleration packet.
                newVel = topSpeed;
                while (cStep + durStep1 < totalSteps - decelRampDistance)
                {
                    dur = STD_DUR;
                    durStep1 = (int)(newVel * dur);
                    WritePacket("MP-Move", pos[0] * durStep1, pos[1] * durStep1, pos[2] * durStep1, pos[3] * durStep1, Framework.ToInt(TICKRATE * dur + 0.5), 0, newVel);
                    cStep += durStep1;
                }
                durStep1 = (int)(totalSteps - decelRampDistance - cStep); //calculate the distance spanned not at constant velocity
                dur = durStep1 / newVel; //calculate the duration spanned not at constant velocity
                if (dur > 0)
                {
                    WritePacket("MP-Move", pos[0] * durStep1, pos[1] * durStep1, pos[2] * durStep1, pos[3] * durStep1, Framework.ToInt(TICKRATE * dur + 0.5), 0, newVel);
                }
                cStep += durStep1; //add the steps we just finished in this move and keep accelerating as we prepare to fly away
                dur = STD_DUR;
                durStep1 = (int)(newVel * dur);
                // Deceleration loop. Speed falls by accelSpeed times each packet's time and is
                // floored at endSpeed.
                while (cStep + durStep1 < totalSteps)
                {
                    dur = STD_DUR;
                    durStep1 = (int)(newVel * dur);
                    dur = (double)durStep1 / newVel;
                    WritePacket("MP-Move", pos[0] * durStep1, pos[1] * durStep1, pos[2] * durStep1, pos[3] * durStep1, Framework.ToInt(TICKRATE * dur + 0.5), 0, newVel);
                    cStep += durStep1;
                    newVel = newVel - accelSpeed * dur;
                    if (newVel < endSpeed) newVel = endSpeed;
                }
                durStep1 = (int)(totalSteps - cStep); //calculate the distance not yet moved and not handled by the deceleration calculation above, odd multiples of 12 strike this
                dur = (double)durStep1 / endSpeed;
                if (durStep1 != 0)
                {
                    // The last packet sends the steps that cStep has not counted, and its time is
                    // capped.
                    if (dur > .0048) dur = .0048;
                    WritePacket("MP-Move", pos[0] * durStep1, pos[1] * durStep1, pos[2] * durStep1, pos[3] * durStep1, Framework.ToInt(TICKRATE * dur + 0.5), 0, newVel);
                }
            }
        }

        /// <summary>
        /// Moves X, Y, R and Z along a straight line. The speeds apply to the four-axis path
        /// length, and packets are MP-Cut or MP-Move depending on cut. Each packet also adds a Z
        /// correction from ZAdjLookup at its start and end, so callers must leave curLoc at the
        /// starting point until this returns.
        /// </summary>
        private void ProfileMove(int xSteps, int ySteps, int rSteps, int zSteps, int topSpeed, int startSpeed, int endSpeed, bool cut, bool fullRamp)
        {
            double accel;
            double rampUp;
            double rampDown;

            double newVel;
            double dur;
            var dist = Math.Sqrt((xSteps * xSteps) + (ySteps * ySteps) + (rSteps * rSteps) + (zSteps * zSteps));

            var xDom = false;
            var yDom = false;
            var zDom = false;
            var rDom = false;
            // The dominant axis is the first one with the largest magnitude, checked in the order
            // X, Y, Z, R. For example, X 10, Y 10, Z 0, R 0 picks X. Durations below are
            // recomputed from the dominant axis's rounded step count.
            if (Math.Abs(xSteps) >= Math.Abs(ySteps) && Math.Abs(xSteps) >= Math.Abs(rSteps) && Math.Abs(xSteps) >= Math.Abs(zSteps))
                xDom = true;
            else if (Math.Abs(ySteps) >= Math.Abs(xSteps) && Math.Abs(ySteps) >= Math.Abs(rSteps) && Math.Abs(ySteps) >= Math.Abs(zSteps))
                yDom = true;
            else if (Math.Abs(zSteps) >= Math.Abs(xSteps) && Math.Abs(zSteps) >= Math.Abs(ySteps) && Math.Abs(zSteps) >= Math.Abs(rSteps))
                zDom = true;
            else
                rDom = true;
            var cutcmd = cut ? "MP-Cut" : "MP-Move";
            // The path takes under STD_DUR at startSpeed, so it is one packet whose Z carries the
            // map difference between start and end.
            if (startSpeed * STD_DUR > dist)
            {
                dur = dist / startSpeed;

                var startZ = ZAdjLookup(curLoc.x, curLoc.y);
                var endZ = ZAdjLookup(curLoc.x + xSteps, curLoc.y + ySteps);

                WritePacket(cutcmd, xSteps, ySteps, rSteps, (int)(zSteps + startZ - endZ), (int)(TICKRATE * dur + 0.5), 0, startSpeed);
            }
            else if (startSpeed * STD_DUR + endSpeed * STD_DUR > dist)
            {
                // Two packets. The first covers endSpeed / (startSpeed + endSpeed) of the path.
                // With dist 100, start 2000 and end 3000, the first covers 60 and the second 40.
                newVel = endSpeed * dist / (startSpeed + endSpeed);
                dur = newVel / startSpeed;

                var ratio = newVel / dist;

                var xStep = (int)(0.5 + (xSteps) * ratio);
                var yStep = (int)(0.5 + (ySteps) * ratio);
                var rStep = (int)(0.5 + (rSteps) * ratio);
                var zStep = (int)(0.5 + (zSteps) * ratio);

                // Recomputes the time from the steps actually sent. For example, xSteps 7 over
                // dist 10 with a rounded xStep of 4 gives 4 × 10 / (7 × startSpeed).
                if (xDom) dur = (xStep * dist) / (xSteps * startSpeed);
                else if (yDom) dur = (yStep * dist) / (ySteps * startSpeed);
                else if (rDom) dur = (rStep * dist) / (rSteps * startSpeed);
                else dur = (zStep * dist) / (zSteps * startSpeed);

                var startZ = ZAdjLookup(curLoc.x, curLoc.y);
                var endZ = ZAdjLookup(curLoc.x + xStep, curLoc.y + yStep);

                WritePacket(cutcmd, xStep, yStep, rStep, (int)(+zStep + startZ - endZ), (int)(TICKRATE * dur + 0.5), 0, startSpeed);

                newVel = dist - newVel;
                dur = newVel / endSpeed;

                xStep = (int)(xSteps - xStep);
                yStep = (int)(ySteps - yStep);
                rStep = (int)(rSteps - rStep);
                zStep = (int)(zSteps - zStep);

                if (xDom) dur = (xStep * dist) / (xSteps * startSpeed);
                else if (yDom) dur = (yStep * dist) / (ySteps * startSpeed);
                else if (rDom) dur = (rStep * dist) / (rSteps * startSpeed);
                else dur = (zStep * dist) / (zSteps * startSpeed);

                startZ = endZ;
                endZ = ZAdjLookup(curLoc.x + xSteps, curLoc.y + ySteps);

                WritePacket(cutcmd, xStep, yStep, rStep, (int)(+zStep + startZ - endZ), (int)(TICKRATE * dur + 0.5), 0, endSpeed);
            }
            else
            {
                if (fullRamp)
                {
                    // Scales LineAccelSpeed by path length over dominant-axis steps, so the
                    // dominant axis itself accelerates at LineAccelSpeed. With X 300 and Y 400,
                    // dist 500 gives 1.25 × LineAccelSpeed along the path.
                    if (xDom)
                        accel = boardIni.LineAccelSpeed * dist / Math.Abs(xSteps);
                    else if (yDom)
                        accel = boardIni.LineAccelSpeed * dist / Math.Abs(ySteps);
                    else if (rDom)
                        accel = boardIni.LineAccelSpeed * dist / Math.Abs(rSteps);
                    else
                        accel = boardIni.LineAccelSpeed * dist / Math.Abs(zSteps);
                    rampUp = .5 * (topSpeed * topSpeed - startSpeed * startSpeed) / accel;
                    rampDown = .5 * (topSpeed * topSpeed - endSpeed * endSpeed) / accel;
                    // The ramps overlap, so the peak drops to where they meet. If the end speed is
                    // above that peak, rampDown goes negative. The whole path then becomes
                    // acceleration, and endSpeed is raised to the reachable top. A negative rampUp
                    // is handled the mirrored way.
                    if (rampUp + rampDown > dist)
                    {
                        topSpeed = (int)Math.Sqrt(dist * accel + .5 * (endSpeed * endSpeed + startSpeed * startSpeed));
                        rampUp = .5 * (topSpeed * topSpeed - startSpeed * startSpeed) / accel;
                        rampDown = .5 * (topSpeed * topSpeed - endSpeed * endSpeed) / accel;
                        if (rampDown < 0)
                        {
                            topSpeed = (int)Math.Sqrt(dist * 2 * accel + startSpeed * startSpeed);
                            endSpeed = topSpeed;
                            rampUp = dist;
                            rampDown = 0;
                        }
                        if (rampUp < 0)
                        {
                            topSpeed = (int)Math.Sqrt(dist * 2 * accel + endSpeed * endSpeed);
                            startSpeed = topSpeed;
                            rampUp = 0;
                            rampDown = dist;
                        }
                    }
                }
                else
                {
                    // Without a full ramp, the whole distance is one ramp. If topSpeed equals
                    // startSpeed, it slows from top to end; otherwise it speeds up from start to
                    // top. The acceleration is chosen so the ramp exactly fills dist.
                    if (topSpeed == startSpeed)
                    {
                        accel = .5 * (topSpeed * topSpeed - endSpeed * endSpeed) / dist;
                        rampUp = 0;
                        rampDown = dist;
                    }
                    else
                    {
                        accel = .5 * (topSpeed * topSpeed - startSpeed * startSpeed) / dist;
                        rampUp = dist;
                        rampDown = 0;
                    }
                    if (rampUp < 0) rampUp = 0;
                    if (rampDown < 0) rampDown = 0;
                    if (rampUp > dist) rampUp = dist;
                    if (rampDown > dist) rampDown = dist;
                }

                // Each packet moves startZ to the previous endZ and looks up its own end, adding
                // startZ - endZ to Z. Consecutive corrections cancel, so their sum is the map
                // value at the move's start minus the value at the last written packet's end.
                double startZ;
                double endZ = ZAdjLookup(curLoc.x, curLoc.y);

                dur = STD_DUR;
                double commandDist = 0;
                int xCurr = 0, yCurr = 0, rCurr = 0, zCurr = 0;
                newVel = startSpeed;
                var commandLength = (newVel * dur);
                var ratio = commandLength / dist;
                // First packet steps come from its share of the path, rounded by adding 0.5 and
                // truncating.
                var xStep = (int)(0.5 + (xSteps) * ratio);
                var yStep = (int)(0.5 + (ySteps) * ratio);
                var rStep = (int)(0.5 + (rSteps) * ratio);
                var zStep = (int)(0.5 + (zSteps) * ratio);
                // Stops one packet early, so that no full packet runs past the end of the ramp.
                while (commandDist + 2 * commandLength < rampUp)
                {


                    startZ = endZ;
                    endZ = ZAdjLookup(curLoc.x + xCurr + xStep, curLoc.y + yCurr + yStep);
                    WritePacket(cutcmd, xStep, yStep, rStep, (int)(+zStep + startZ - endZ), (int)(TICKRATE * dur + 0.5), 0, newVel);

                    commandDist += commandLength;
                    xCurr += xStep;
                    yCurr += yStep;
                    rCurr += rStep;
                    zCurr += zStep;

                    dur = STD_DUR;
                    newVel = newVel + accel * dur;
                    commandLength = (newVel * dur);
                    ratio = (commandDist + commandLength) / dist;
                    // Steps target the cumulative share minus what has already been sent, so
                    // rounding never accumulates. With xSteps 10, dist 30 and 7 per packet, the
                    // targets 2.33, 4.67 and 7.0 give steps 2, 3, 2.
                    xStep = (int)(0.5 + (xSteps) * ratio - xCurr);
                    yStep = (int)(0.5 + (ySteps) * ratio - yCurr);
                    rStep = (int)(0.5 + (rSteps) * ratio - rCurr);
                    zStep = (int)(0.5 + (zSteps) * ratio - zCurr);
                }
                // Cruise loop at the speed the ramp reached.
                while (commandDist + 2 * commandLength < dist - rampDown)
                {

                    dur = STD_DUR;
                    commandLength = (newVel * dur);
                    ratio = (commandDist + commandLength) / dist;
                    xStep = (int)(0.5 + (xSteps) * ratio - xCurr);
                    yStep = (int)(0.5 + (ySteps) * ratio - yCurr);
                    rStep = (int)(0.5 + (rSteps) * ratio - rCurr);
                    zStep = (int)(0.5 + (zSteps) * ratio - zCurr);

                    startZ = endZ;
                    endZ = ZAdjLookup(curLoc.x + xCurr + xStep, curLoc.y + yCurr + yStep);
                    WritePacket(cutcmd, xStep, yStep, rStep, (int)(+zStep + startZ - endZ), (int)(TICKRATE * dur + 0.5), 0, newVel);
                    commandDist += commandLength;
                    xCurr += xStep;
                    yCurr += yStep;
                    rCurr += rStep;
                    zCurr += zStep;

                }
                // The gap left before the deceleration zone is covered by two half packets at the
                // current speed, with plain truncation and no 0.5.
                commandLength = (dist - rampDown - commandDist) / 2;
                dur = commandLength / newVel;
                ratio = (commandDist + commandLength) / dist;
                xStep = (int)(xSteps * ratio - xCurr);
                yStep = (int)(ySteps * ratio - yCurr);
                rStep = (int)(rSteps * ratio - rCurr);
                zStep = (int)(zSteps * ratio - zCurr);
                if (dur > 0)
                {
                    startZ = endZ;
                    endZ = ZAdjLookup(curLoc.x + xCurr + xStep, curLoc.y + yCurr + yStep);
                    WritePacket(cutcmd, xStep, yStep, rStep, (int)(+zStep + startZ - endZ), (int)(TICKRATE * dur + 0.5), 0, newVel);
                }
                commandDist += commandLength;
                xCurr += xStep;
                yCurr += yStep;
                rCurr += rStep;
                zCurr += zStep;

                commandLength = dist - rampDown - commandDist;
                dur = commandLength / newVel;
                ratio = (commandDist + commandLength) / dist;
                xStep = (int)(xSteps * ratio - xCurr);
                yStep = (int)(ySteps * ratio - yCurr);
                rStep = (int)(rSteps * ratio - rCurr);
                zStep = (int)(zSteps * ratio - zCurr);
                if (dur > 0)
                {
                    startZ = endZ;
                    endZ = ZAdjLookup(curLoc.x + xCurr + xStep, curLoc.y + yCurr + yStep);
                    WritePacket(cutcmd, xStep, yStep, rStep, (int)(+zStep + startZ - endZ), (int)(TICKRATE * dur + 0.5), 0, newVel);
                }
                commandDist += commandLength;
                xCurr += xStep;
                yCurr += yStep;
                rCurr += rStep;
                zCurr += zStep;

                // Deceleration loop. Speed falls by accel × STD_DUR per packet and is floored at
                // endSpeed.
                while (commandDist + 2 * commandLength < dist)
                {
                    dur = STD_DUR;
                    commandLength = (newVel * dur);
                    ratio = (commandDist + commandLength) / dist;
                    xStep = (int)(0.5 + (xSteps) * ratio - xCurr);
                    yStep = (int)(0.5 + (ySteps) * ratio - yCurr);
                    rStep = (int)(0.5 + (rSteps) * ratio - rCurr);
                    zStep = (int)(0.5 + (zSteps) * ratio - zCurr);

                    startZ = endZ;
                    endZ = ZAdjLookup(curLoc.x + xCurr + xStep, curLoc.y + yCurr + yStep);
                    WritePacket(cutcmd, xStep, yStep, rStep, (int)(+zStep + startZ - endZ), (int)(TICKRATE * dur + 0.5), 0, newVel);

                    commandDist += commandLength;
                    xCurr += xStep;
                    yCurr += yStep;
                    rCurr += rStep;
                    zCurr += zStep;
                    newVel = newVel - accel * dur;
                    if (newVel < endSpeed) newVel = endSpeed;
                }

                // If the rest takes under STD_DUR at endSpeed, no blend packet is sent. Otherwise
                // a packet covers newVel / (newVel + endSpeed) of what is left: 90 left at newVel
                // 2000 and end 1000 gives 60. Its steps come from that length alone, not from the
                // cumulative share.
                if ((dist - commandDist) / endSpeed < STD_DUR)
                    dur = STD_DUR;
                else
                {
                    commandLength = (dist - commandDist) * newVel / (newVel + endSpeed);
                    dur = commandLength / newVel;

                    ratio = commandLength / dist;
                    xStep = (int)(0.5 + (xSteps) * ratio);
                    yStep = (int)(0.5 + (ySteps) * ratio);
                    rStep = (int)(0.5 + (rSteps) * ratio);
                    zStep = (int)(0.5 + (zSteps) * ratio);

                    if (Math.Abs(xSteps) >= Math.Abs(ySteps) && Math.Abs(xSteps) >= Math.Abs(rSteps) && Math.Abs(xSteps) >= Math.Abs(zSteps))
                        dur = xStep * dist / (xSteps * newVel);
                    else if (Math.Abs(ySteps) >= Math.Abs(xSteps) && Math.Abs(ySteps) >= Math.Abs(rSteps) && Math.Abs(ySteps) >= Math.Abs(zSteps))
                        dur = yStep * dist / (ySteps * newVel);
                    else if (Math.Abs(rSteps) >= Math.Abs(xSteps) && Math.Abs(rSteps) >= Math.Abs(ySteps) && Math.Abs(rSteps) >= Math.Abs(zSteps))
                        dur = rStep * dist / (rSteps * newVel);
                    else
                        dur = zStep * dist / (zSteps * newVel);
                    if (xStep != 0 || yStep != 0 || rStep != 0 || zStep != 0)
                    {
                        startZ = endZ;
                        endZ = ZAdjLookup(curLoc.x + xCurr + xStep, curLoc.y + yCurr + yStep);
                        WritePacket(cutcmd, xStep, yStep, rStep, (int)(+zStep + startZ - endZ), (int)(TICKRATE * dur + 0.5), 0, newVel);
                    }

                    commandLength = dur * newVel;
                    commandDist = commandDist + commandLength;
                    xCurr = xCurr + xStep;
                    yCurr = yCurr + yStep;
                    rCurr = rCurr + rStep;
                    zCurr = zCurr + zStep;
                }
                // The final packet takes whatever xCurr, yCurr and rCurr have not yet counted, and
                // its Z also gets the last map correction up to the move's end.
                startZ = endZ;
                endZ = ZAdjLookup(curLoc.x + xSteps, curLoc.y + ySteps);
                commandLength = (dist - commandDist);
                dur = commandLength / endSpeed;
                xStep = xSteps - xCurr;
                yStep = ySteps - yCurr;
                rStep = rSteps - rCurr;
                zStep = (int)(zSteps - zCurr + startZ - endZ);

                // Time for the leftover, derived from the dominant axis at the current speed.
                if (xDom) dur = xStep * dist / (xSteps * newVel);
                else if (yDom) dur = yStep * dist / (ySteps * newVel);
                else if (zDom) dur = zStep * dist / (zSteps * newVel);
                else dur = rStep * dist / (rSteps * newVel);
                commandLength = dur * newVel;

                if (xStep != 0 || yStep != 0 || rStep != 0 || zStep != 0)
                    WritePacket(cutcmd, xStep, yStep, rStep, zStep, (int)(TICKRATE * dur + 0.5), 0, endSpeed);
            }
        }

        /// <summary>
        /// Moves X, Y and R along a line in MP-Cut packets, with Z always 0 and no map correction.
        /// The speeds apply to XY, so distXY must be nonzero; POS handles pure rotation before
        /// calling. Otherwise the stepping matches the four-axis overload.
        /// </summary>
        public void ProfileMove(int xSteps, int ySteps, int rSteps, int topSpeedXY, int startSpeedXY, int endSpeedXY, bool fullRamp)
        {
            double accel, rampUp, rampDown, newVel, dur, commandLength, ratio;

            double origX, origY, origR;
            var xDom = false;
            var yDom = false;
            // Dominance is checked X first, then Y. If neither is set, R counts as dominant.
            if (Math.Abs(xSteps) >= Math.Abs(ySteps) && Math.Abs(xSteps) >= Math.Abs(rSteps))
                xDom = true;
            else if (Math.Abs(ySteps) >= Math.Abs(xSteps) && Math.Abs(ySteps) >= Math.Abs(rSteps))
                yDom = true;

            origX = xSteps;
            origY = ySteps;
            origR = rSteps;
            var distXY = Math.Sqrt((origX * origX) + (origY * origY));

            var distWithRot = Math.Sqrt((origX * origX) + (origY * origY) + (origR * origR));
            // Speeds are scaled by the full length over the XY length. With X 60, Y 80 and R 240,
            // lengths 100 and 260 make each speed 2.6 times larger.
            var topSpeedWithRot = topSpeedXY * distWithRot / distXY;
            var startSpeedWithRot = startSpeedXY * distWithRot / distXY;
            var endSpeedWithRot = endSpeedXY * distWithRot / distXY;
            var xStep = 0;
            var yStep = 0;
            var rStep = 0;
            // The path takes under STD_DUR at the scaled start speed, so one packet covers the
            // whole move.
            if (startSpeedWithRot * STD_DUR > distWithRot)
            {
                dur = distWithRot / startSpeedWithRot;
                WritePacket("MP-Cut", xSteps, ySteps, rSteps, 0, Framework.ToInt(TICKRATE * dur + 0.5), 0, startSpeedWithRot);
            }
            else if (startSpeedWithRot * STD_DUR + endSpeedWithRot * STD_DUR > distWithRot)
            {
                newVel = endSpeedWithRot * distWithRot / (startSpeedWithRot + endSpeedWithRot);
                dur = newVel / startSpeedWithRot;
                ratio = newVel / distWithRot;
                // Adds half a step in the direction of travel before Framework.ToInt, for positive
                // and negative axes alike.
                if (xSteps != 0) xStep = Framework.ToInt(.5 * xSteps / Math.Abs(xSteps) + xSteps * ratio);
                if (ySteps != 0) yStep = Framework.ToInt(.5 * ySteps / Math.Abs(ySteps) + ySteps * ratio);
                if (rSteps != 0) rStep = Framework.ToInt(.5 * rSteps / Math.Abs(rSteps) + rSteps * ratio);
                if (xDom) dur = (xStep * distWithRot) / (xSteps * startSpeedWithRot);
                else if (yDom) dur = (yStep * distWithRot) / (ySteps * startSpeedWithRot);
                else dur = (rStep * distWithRot) / (rSteps * startSpeedWithRot);
                WritePacket("MP-Cut", xStep, yStep, rStep, 0, Framework.ToInt(TICKRATE * dur + 0.5), 0, startSpeedWithRot);
                newVel = distWithRot - newVel;
                dur = newVel / endSpeedWithRot;
                xStep = (int)(xSteps - xStep);
                yStep = (int)(ySteps - yStep);
                rStep = (int)(rSteps - rStep);
                if (xDom) dur = (xStep * distWithRot) / (xSteps * startSpeedWithRot);
                else if (yDom) dur = (yStep * distWithRot) / (ySteps * startSpeedWithRot);
                else dur = (rStep * distWithRot) / (rSteps * startSpeedWithRot);
                if (xStep != 0 || yStep != 0 || rStep != 0) WritePacket("MP-Cut", xStep, yStep, rStep, 0, Framework.ToInt(TICKRATE * dur + 0.5), 0, endSpeedWithRot);
            }
            else
            {
                if (fullRamp)
                {
                    // Scales AccelSpeed by path length over the larger of |X| and |Y|; R is not
                    // considered, and a tie uses Y.
                    if (Math.Abs(xSteps) > Math.Abs(ySteps)) accel = boardIni.AccelSpeed * distWithRot / Math.Abs(xSteps);
                    else accel = boardIni.AccelSpeed * distWithRot / Math.Abs(ySteps);
                    rampUp = .5 * (topSpeedWithRot * topSpeedWithRot - startSpeedWithRot * startSpeedWithRot) / accel;
                    rampDown = .5 * (topSpeedWithRot * topSpeedWithRot - endSpeedWithRot * endSpeedWithRot) / accel;
                    if (rampUp + rampDown > distWithRot)
                    {
                        topSpeedWithRot = Math.Sqrt(distWithRot * accel + .5 * (endSpeedWithRot * endSpeedWithRot + startSpeedWithRot * startSpeedWithRot));
                        rampUp = .5 * (topSpeedWithRot * topSpeedWithRot - startSpeedWithRot * startSpeedWithRot) / accel;
                        rampDown = .5 * (topSpeedWithRot * topSpeedWithRot - endSpeedWithRot * endSpeedWithRot) / accel;
                        if (rampDown < 0)
                        {
                            topSpeedWithRot = Math.Sqrt(distWithRot * 2 * accel + startSpeedWithRot * startSpeedWithRot);
                            endSpeedWithRot = topSpeedWithRot;
                            rampUp = distWithRot;
                            rampDown = 0;
                        }
                        if (rampUp < 0)
                        {
                            topSpeedWithRot = Math.Sqrt(distWithRot * 2 * accel + endSpeedWithRot * endSpeedWithRot);
                            startSpeedWithRot = topSpeedWithRot;
                            rampUp = 0;
                            rampDown = distWithRot;
                        }
                    }
                }
                else
                {
                    // One ramp over the whole distance, chosen and clamped as in the four-axis
                    // overload.
                    if (topSpeedWithRot == startSpeedWithRot)
                    {
                        accel = .5 * (topSpeedWithRot * topSpeedWithRot - endSpeedWithRot * endSpeedWithRot) / distWithRot;
                        rampUp = 0;
                        rampDown = distWithRot;
                    }
                    else
                    {
                        accel = .5 * (topSpeedWithRot * topSpeedWithRot - startSpeedWithRot * startSpeedWithRot) / distWithRot;
                        rampUp = distWithRot;
                        rampDown = 0;
                    }
                    if (rampUp < 0) rampUp = 0;
                    if (rampDown < 0) rampDown = 0;
                    if (rampUp > distWithRot) rampUp = distWithRot;
                    if (rampDown > distWithRot) rampDown = distWithRot;
                }
                dur = STD_DUR;
                double commandDist = 0, xCurr = 0, yCurr = 0, rCurr = 0;
                newVel = startSpeedWithRot;
                commandLength = (newVel * dur);
                ratio = commandLength / distWithRot;
                if (xSteps != 0) xStep = Framework.ToInt(.5 * xSteps / Math.Abs(xSteps) + xSteps * ratio);
                if (ySteps != 0) yStep = Framework.ToInt(.5 * ySteps / Math.Abs(ySteps) + ySteps * ratio);
                if (rSteps != 0) rStep = Framework.ToInt(.5 * rSteps / Math.Abs(rSteps) + rSteps * ratio);
                // Acceleration loop. Each step targets the cumulative share of the path minus what
                // has already been sent.
                while (commandDist + 2 * commandLength < rampUp)
                {
                    WritePacket("MP-Cut", xStep, yStep, rStep, 0, Framework.ToInt(TICKRATE * dur + 0.5), 0, newVel);
                    commandDist += commandLength;
                    xCurr += xStep;
                    yCurr += yStep;
                    rCurr += rStep;
                    dur = STD_DUR;
                    newVel = newVel + accel * dur;
                    commandLength = (newVel * dur);
                    ratio = (commandDist + commandLength) / distWithRot;
                    if (xSteps != 0) xStep = Framework.ToInt(.5 * xSteps / Math.Abs(xSteps) + xSteps * ratio - xCurr);
                    if (ySteps != 0) yStep = Framework.ToInt(.5 * ySteps / Math.Abs(ySteps) + ySteps * ratio - yCurr);
                    if (rSteps != 0) rStep = Framework.ToInt(.5 * rSteps / Math.Abs(rSteps) + rSteps * ratio - rCurr);
                }
                while (commandDist + 2 * commandLength < distWithRot - rampDown)
                {
                    dur = STD_DUR;
                    commandLength = (newVel * dur);
                    ratio = (commandDist + commandLength) / distWithRot;
                    if (xSteps != 0) xStep = Framework.ToInt(.5 * xSteps / Math.Abs(xSteps) + xSteps * ratio - xCurr);
                    if (ySteps != 0) yStep = Framework.ToInt(.5 * ySteps / Math.Abs(ySteps) + ySteps * ratio - yCurr);
                    if (rSteps != 0) rStep = Framework.ToInt(.5 * rSteps / Math.Abs(rSteps) + rSteps * ratio - rCurr);
                    WritePacket("MP-Cut", xStep, yStep, rStep, 0, Framework.ToInt(TICKRATE * dur + 0.5), 0, newVel);
                    commandDist += commandLength;
                    xCurr += xStep;
                    yCurr += yStep;
                    rCurr += rStep;
                }
                // Two half packets close the gap before the deceleration zone at the current
                // speed.
                commandLength = (distWithRot - rampDown - commandDist) / 2;
                dur = commandLength / newVel;
                ratio = (commandDist + commandLength) / distWithRot;
                if (xSteps != 0) xStep = Framework.ToInt(xSteps * ratio - xCurr);
                if (ySteps != 0) yStep = Framework.ToInt(ySteps * ratio - yCurr);
                if (rSteps != 0) rStep = Framework.ToInt(rSteps * ratio - rCurr);
                if (dur > 0)
                    WritePacket("MP-Cut", xStep, yStep, rStep, 0, Framework.ToInt(TICKRATE * dur + 0.5), 0, newVel);
                commandDist += commandLength;
                xCurr += xStep;
                yCurr += yStep;
                rCurr += rStep;
                commandLength = distWithRot - rampDown - commandDist;
                dur = commandLength / newVel;
                ratio = (commandDist + commandLength) / distWithRot;
                if (xSteps != 0) xStep = Framework.ToInt(xSteps * ratio - xCurr);
                if (ySteps != 0) yStep = Framework.ToInt(ySteps * ratio - yCurr);
                if (rSteps != 0) rStep = Framework.ToInt(rSteps * ratio - rCurr);
                if (dur > 0)
                    WritePacket("MP-Cut", xStep, yStep, rStep, 0, Framework.ToInt(TICKRATE * dur + 0.5), 0, newVel);
                commandDist += commandLength;
                xCurr += xStep;
                yCurr += yStep;
                rCurr += rStep;
                // Deceleration loop, floored at the scaled end speed.
                while (commandDist + 2 * commandLength < distWithRot)
                {
                    dur = STD_DUR;
                    commandLength = (newVel * dur);
                    ratio = (commandDist + commandLength) / distWithRot;
                    if (xSteps != 0) xStep = Framework.ToInt(.5 * xSteps / Math.Abs(xSteps) + xSteps * ratio - xCurr);
                    if (ySteps != 0) yStep = Framework.ToInt(.5 * ySteps / Math.Abs(ySteps) + ySteps * ratio - yCurr);
                    if (rSteps != 0) rStep = Framework.ToInt(.5 * rSteps / Math.Abs(rSteps) + rSteps * ratio - rCurr);
                    WritePacket("MP-Cut", xStep, yStep, rStep, 0, Framework.ToInt(TICKRATE * dur + 0.5), 0, newVel);
                    commandDist += commandLength;
                    xCurr += xStep;
                    yCurr += yStep;
                    rCurr += rStep;
                    newVel = newVel - accel * dur;
                    if (newVel < endSpeedWithRot) newVel = endSpeedWithRot;
                }
                // The blend packet is skipped when the rest takes under STD_DUR at the end speed;
                // otherwise it covers newVel / (newVel + end speed) of what is left.
                if ((distWithRot - commandDist) / endSpeedWithRot < STD_DUR)
                    dur = STD_DUR;
                else
                {
                    commandLength = (distWithRot - commandDist) * newVel / (newVel + endSpeedWithRot);
                    dur = commandLength / newVel;
                    ratio = commandLength / distWithRot;
                    if (xSteps != 0) xStep = Framework.ToInt(xSteps * ratio);
                    if (ySteps != 0) yStep = Framework.ToInt(ySteps * ratio);
                    if (rSteps != 0) rStep = Framework.ToInt(rSteps * ratio);
                    if (Math.Abs(xSteps) >= Math.Abs(ySteps) && Math.Abs(xSteps) >= Math.Abs(rSteps))
                    {
                        dur = xStep * distWithRot / (xSteps * newVel);
                    }
                    else if (Math.Abs(ySteps) >= Math.Abs(xSteps) && Math.Abs(ySteps) >= Math.Abs(rSteps))
                    {
                        dur = yStep * distWithRot / (ySteps * newVel);
                    }
                    else
                    {
                        dur = rStep * distWithRot / (rSteps * newVel);
                    }
                    if (xStep != 0 || yStep != 0 || rStep != 0)
                        WritePacket("MP-Cut", xStep, yStep, rStep, 0, Framework.ToInt(TICKRATE * dur + 0.5), 0, newVel);
                    commandLength = dur * newVel;
                    commandDist = commandDist + commandLength;
                    xCurr = xCurr + xStep;
                    yCurr = yCurr + yStep;
                    rCurr = rCurr + rStep;
                }
                // The last packet sends what the counters have not yet covered. Its time comes
                // from the dominant axis and is kept positive with Math.Abs.
                commandLength = Math.Abs(distWithRot - commandDist);
                dur = commandLength / endSpeedWithRot;
                xStep = Framework.ToInt(xSteps - xCurr);
                yStep = Framework.ToInt(ySteps - yCurr);
                rStep = Framework.ToInt(rSteps - rCurr);
                if (xDom) dur = Math.Abs(xStep * distWithRot / (xSteps * newVel));
                else if (yDom) dur = Math.Abs(yStep * distWithRot / (ySteps * newVel));
                else dur = Math.Abs(rStep * distWithRot / (rSteps * newVel));
                commandLength = dur * newVel;
                if (xStep != 0 || yStep != 0 || rStep != 0)
                    WritePacket("MP-Cut", xStep, yStep, rStep, 0, Framework.ToInt(TICKRATE * dur + 0.5), 0, endSpeedWithRot);
            }
        }

        /// <summary>
        /// Compares a point with the rounded mean of four neighbours. Values within 10 of the mean
        /// pass unchanged; others are pulled toward the nearer edge of that band. For example,
        /// value 50 with neighbours 20, 20, 20, 22 gives mean 21 and returns (50 + 21 + 31) / 3 =
        /// 34.
        /// </summary>
        private int SmoothPoint(int value, int n1, int n2, int n3, int n4)
        {
            var avg = (n1 + n2 + n3 + n4 + 2) / 4;
            if (value > avg + 10)
                value = (value + avg + (avg + 10)) / 3;
            if (value < avg - 10)
                value = (value + avg + (avg - 10)) / 3;
            return value;
        }

        /// <summary>
        /// Smooths the grid in one pass, in place: corners first, then edges, then the interior.
        /// Later points see neighbours already changed in this pass. The grid needs at least two
        /// columns and two rows.
        /// </summary>
        private void SmoothZMap()
        {
            int myWidth = zAdj.GetLength(0) - 1, myHeight = zAdj.GetLength(1) - 1;


            // edge cases (0,0) (1,0) (2,0) (3,0)
            //				(0,1) (1,1) (2,1) (3,1)
            //				(0,2) (1,2) (2,2) (3,2)
            zAdj[0, 0] = SmoothPoint(zAdj[0, 0], zAdj[0, 1], zAdj[0, 1], zAdj[1, 0], zAdj[1, 0]);
            zAdj[myWidth, 0] = SmoothPoint(zAdj[myWidth, 0], zAdj[myWidth, 1], zAdj[myWidth, 1], zAdj[myWidth - 1, 0], zAdj[myWidth - 1, 0]);
            zAdj[myWidth, myHeight] = SmoothPoint(zAdj[myWidth, myHeight], zAdj[myWidth, 1], zAdj[myWidth, 1], zAdj[myWidth - 1, myHeight], zAdj[myWidth - 1, myHeight]);
            zAdj[0, myHeight] = SmoothPoint(zAdj[0, myHeight], zAdj[0, myHeight - 1], zAdj[0, myHeight - 1], zAdj[1, myHeight],
                    zAdj[1, myHeight]);
            for (int i = 1; i < myWidth; i++)
            {
                zAdj[i, 0] = SmoothPoint(zAdj[i, 0], zAdj[i + 1, 0], zAdj[i, 1], zAdj[i, 0], zAdj[i, 1]);
                zAdj[i, myHeight] = SmoothPoint(zAdj[i, myHeight], zAdj[i + 1, myHeight], zAdj[i, myHeight], zAdj[i - 1, myHeight],
                        zAdj[i, myHeight - 1]);
            }
            for (int j = 1; j < myHeight; j++)
            {
                zAdj[0, j] = SmoothPoint(zAdj[0, j], zAdj[1, j], zAdj[0, j + 1], zAdj[0, j], zAdj[0, j - 1]);
                zAdj[myWidth, j] = SmoothPoint(zAdj[myWidth, j], zAdj[myWidth - 1, j], zAdj[myWidth, j + 1], zAdj[myWidth, j], zAdj[myWidth, j - 1]);
            }
            // middle cases (1,1)
            //				(1,2)
            for (int i = 1; i < myWidth; i++)
                for (int j = 1; j < myHeight; j++)
                {
                    // Interior points use their four direct neighbours. The left and upper ones
                    // have already been replaced in this pass.
                    zAdj[i, j] = SmoothPoint(zAdj[i, j], zAdj[i + 1, j], zAdj[i, j + 1], zAdj[i - 1, j], zAdj[i, j - 1]);
                }
        }

        /// <summary>
        /// Reads the map from Configs\zadjust.dat under Localization.GetWizPath(). Each line is a
        /// row of comma-separated values, and the first line sets the width. The file needs at
        /// least one line, and no row may be shorter than the first. Without the file, the grid is
        /// a zero-filled 96 by 48 array.
        /// </summary>
        private void LoadZMap()
        {
            var zList = new System.Collections.Generic.List<int[]>();
            int[] data;
            String[] tokens;
            var mapPath = Localization.GetWizPath() + @"\Configs\zadjust.dat";
            if (System.IO.File.Exists(mapPath))
            {

                using (var reader = new System.IO.StreamReader(mapPath))
                {
                    while (!reader.EndOfStream)
                    {
                        // Splits on commas only; Framework.ToInt converts each token.
                        tokens = reader.ReadLine().Split(",".ToCharArray());

                        data = new int[tokens.Length];

                        for (var j = 0; j < tokens.Length; j++)
                        {
                            data[j] = Framework.ToInt(tokens[j]);
                        }
                        zList.Add(data);
                    }
                }

                // Line y becomes zAdj[x, y], so the grid is stored with the column index first.
                zAdj = new int[zList[0].Length, zList.Count];
                for (var y = 0; y < zList.Count; y++)
                    for (var x = 0; x < zList[0].Length; x++)
                    {
                        zAdj[x, y] = zList[y][x];
                    }
            }
            else
                //create array to prevent exception
                zAdj = new int[96, 48];
        }

        public int ZAdjLookup(double x, double y)
        {
            return 0;
        }

    }
}
