using System;
using System.Text;
using Torriro.Common;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.CutEngine.Business
{
    public class WMP2Writer : CMCWriter
    {
        /// <summary>
        /// Upper limit used by DEPTH's clamp, so any larger depth is written as 30.5.
        /// </summary>
        private const float MAXZ1DEPTH = 30.5f;     //Arbitrary maximum depth for z1 axis

        #region Private Member Variables
        /// <summary>
        /// Head position in steps as the packets written so far leave it. Moves compute their
        /// deltas against it and overwrite it with the target afterwards. PSX, PSY, PSR and PSZ set
        /// it directly without emitting motion, and later moves then measure from those values.
        /// </summary>
        private CMCHeadLocation curLoc;
        /// <summary>
        /// Signed count of rotation steps owed to the controller but not yet sent. WritePacket adds
        /// to it when a cut or move packet holds more rotation steps than ticks, and drains it one
        /// step per MP-Cut or MP-Move packet. The rotation-only branch of the three-axis POS also
        /// adds to it. It carries over from one command to the next.
        /// </summary>
        private int rStepRemainder;
        #endregion Private Member Variables

        #region Public Member Variables

        /// <summary>
        /// Running total of X correction steps already added to packets. CalcPositionAdjustment
        /// returns only the difference between the correction wanted at the current speed and this
        /// total, then adds that difference here. This lets the correction build up over several
        /// packets instead of being repeated in each one.
        /// </summary>
        public int XAdjApplied;
        /// <summary>
        /// Y counterpart of XAdjApplied, kept the same way by CalcPositionAdjustment.
        /// </summary>
        public int YAdjApplied;

        #endregion Public Member Variables


        public WMP2Writer(BoardIni boardIni, ConvertConfig configs)
            : base(boardIni, configs)
        {
            // The int fields rStepRemainder, XAdjApplied and YAdjApplied start at zero, so a new
            // writer owes no rotation steps and has applied no correction yet.
            curLoc = new CMCHeadLocation();
        }


        #region Low Level Commands

        /// <summary>
        /// Builds the record as the mnemonic followed by each value, separated by commas with no
        /// trailing comma. For example, "RO" with {5, -3, 0} gives "RO,5,-3,0". The last element is
        /// appended outside the loop, so values must hold at least one element. An empty array
        /// makes the index -1 and throws IndexOutOfRangeException.
        /// </summary>
        public override void WriteCommand(string cmd, int[] values)
        {
            StringBuilder command = new StringBuilder();

            command.Append(cmd + ",");
            for (int p = 0; p < values.Length - 1; p++)
            {
                command.Append(values[p].ToString() + ",");
            }
            command.Append(values[values.Length - 1]);

            commands.Add(command.ToString());
        }

        /// <summary>
        /// Emits one or more MP records with the fields dX, dY, dR, dZ, direction mask, tick count,
        /// 0 and exioBits. The mask adds 1 for positive X, 2 for positive Y, 4 for negative R and 8
        /// for negative Z. So X -10, Y 5, R -3, Z 0 gives 2 + 4 = 6, and a packet moving nothing
        /// gives 0.
        /// </summary>
        public override void WritePacket(string cmd, int dX, int dY, int dR, int dZ, int dTime, int exioBits, double speed)
        {
            // This first mask is what non-cut, non-move packets carry. MP-Cut and MP-Move rebuild
            // it further down, after dR may have been changed.
            ushort dirControl = 0;
            if (dX > 0)
                dirControl = (ushort)(dirControl + 1);
            if (dY > 0)
                dirControl = (ushort)(dirControl + 2);
            if (dR < 0)
                dirControl = (ushort)(dirControl + 4);
            if (dZ < 0)
                dirControl = (ushort)(dirControl + 8);

            string mnemonic = cmd;

            //Make sure no single axis rate goes beyond the time interval resolution in a single packet
            //Start with the packet time
            int rate = Math.Abs(dTime);

            // Only cut and move packets get the rotation carry, the raise of the tick count to the
            // largest axis and the split into pieces of at most 127 ticks. MP-CL, MP-FU, MP-DELAY
            // and the others go straight to the speed factor split below.
            if (cmd == "MP-Cut" || cmd == "MP-Move")
            {
                #region "Legacy"

                //Legacy from WMP on how it inserts the remainder steps in the middle 
                //of a cut packet.
                if (this.rStepRemainder != 0)
                {
                    //Move one step per packet
                    if (this.rStepRemainder > 0)
                    {
                        // One owed step, in the direction of the remainder, is added to this
                        // packet. For example, rStepRemainder 3 and dR 10 give dR 11 and a
                        // remainder of 2, so the three steps reach the controller over the next
                        // three cut or move packets.
                        dR += 1;
                        this.rStepRemainder = this.rStepRemainder - 1;
                    }
                    else
                    {
                        dR -= 1;
                        this.rStepRemainder = this.rStepRemainder + 1;
                    }
                }

                // A packet may not carry more rotation steps than ticks. The excess goes to
                // rStepRemainder and dR is clamped to plus or minus rate. With rate 30, dR 50
                // becomes 30 and adds 20 to the remainder, and dR -50 becomes -30 and adds -20.
                if (Math.Abs(dR) > rate)
                {
                    this.rStepRemainder += (Framework.ToInt(dR) - (dR > 0 ? rate : -rate));
                    if (dR > 0) dR = rate;
                    else dR = -rate;
                }

                #endregion "Legacy"

                //Compare X steps to see if it is critical
                if (Math.Abs(dX) > rate)
                {
                    // Raising the tick count to the largest X, Y or Z step count keeps each of
                    // those axes at one step per tick or fewer. Rotation is not compared because
                    // it was already clamped to rate above. For example, dTime 40 with dX 90 gives
                    // 90 ticks.
                    rate = Framework.ToInt(Math.Abs(dX));
                }

                //Compare Y steps to see if it is critical
                if (Math.Abs(dY) > rate)
                {
                    rate = Framework.ToInt(Math.Abs(dY));
                }
                //Compare Z steps to see if it is critical
                if (Math.Abs(dZ) > rate)
                {
                    rate = Framework.ToInt(Math.Abs(dZ));
                }
                //Zero rate is dangerous and leads to dividing by zero later on.
                if (rate == 0)
                {
                    rate = 1;
                }

                // The mask is rebuilt because dR may have changed sign above. For example, dR 0
                // with a remainder of -2 becomes -1, which now needs the negative-R bit.
                dirControl = 0;
                if (dX > 0)
                    dirControl = (ushort)(dirControl + 1);
                if (dY > 0)
                    dirControl = (ushort)(dirControl + 2);
                if (dR < 0)
                    dirControl = (ushort)(dirControl + 4);
                if (dZ < 0)
                    dirControl = (ushort)(dirControl + 8);

                //Break up large moves where the time doesn't fit into one byte for the tick counter in MP or MPU 
                if (rate > 127)
                {
                    // A packet of more than 127 ticks is split into equal-time pieces. packets is
                    // rate / 120 + 1, and each piece gets rate / packets + 1 ticks, which keeps
                    // every piece at 120 ticks or fewer. Rate 300 gives 3 pieces of 101 ticks, and
                    // rate 128 gives 2 pieces of 65.
                    int fDX, fDY, fDR, fDZ;
                    //Preventing negative packet becomes zero packet, which do horrible bad things.
                    int packets = rate / 120 + 1;
                    rate = rate / packets + 1;

                    // Each pass sends the remaining steps divided by the number of pieces left. C#
                    // integer division truncates toward zero, and what was sent is subtracted. The
                    // last piece is written by the speed factor loop below, not here. For example,
                    // dX 300 over 3 pieces sends 100, then 100, and leaves 100; dX -7 sends -2,
                    // then -2, and leaves -3.
                    while (packets > 1)
                    {
                        fDX = Framework.ToInt(dX) / packets;
                        fDY = Framework.ToInt(dY) / packets;
                        fDR = Framework.ToInt(dR) / packets;
                        fDZ = Framework.ToInt(dZ) / packets;
                        this.WriteCommand(mnemonic, new int[] { fDX, fDY, fDR, fDZ, dirControl, rate, 0, exioBits });
                        dX = dX - fDX;
                        dY = dY - fDY;
                        dR = dR - fDR;
                        dZ = dZ - fDZ;
                        packets--;
                    }
                }
            }

            // A packet with more than 16256 ticks is repeated speedFactor times, with the ticks
            // shared between the copies. Cut and move packets are at 127 ticks or fewer by now, so
            // this applies to the other mnemonics. The ones this class sends carry zero steps, so
            // repeating them only lengthens the wait. For example, 40000 ticks gives a factor of 3
            // and three records of 13333 ticks each.
            int speedFactor = 1;
            //Break up speed factor for large speed packets
            if (rate > 16256)
            {
                speedFactor = Framework.ToInt(Math.Ceiling(rate / 16256.0));
                rate = rate / speedFactor;
            }
            for (int p = 0; p < speedFactor; p++)
            {
                this.WriteCommand(mnemonic, new int[] { dX, dY, dR, dZ, dirControl, rate, 0, exioBits });
            }
        }

        #endregion Low Level Commands

        #region WMP Specific Low Level Commands

        /// <summary>
        /// Writes an RO record with the arguments as given, with rotation forced to 0 when
        /// DisRotate is set. No packet moves the head and curLoc stays as it is. The three-argument
        /// UPOS calls this with the new position after its moves.
        /// </summary>
        public override void RO(int x, int y, int r)
        {
            if (boardIni.DisRotate)
                r = 0;
            this.WriteCommand("RO", new int[] { x, y, r });
        }

        /// <summary>
        /// Writes the deltas from curLoc to the configured home point, not the arguments. X and Y
        /// go to the negated sum of the origin and home offsets, rotation goes to RotateStart, and
        /// Z goes to 0. If originX plus xHome converts to 120 and curLoc.x is 500, the X field is
        /// -120 - 500 = -620. curLoc is not updated, and no packet moves the head.
        /// </summary>
        public override void RO(int x, int y, int r, int z)
        {
            if (boardIni.DisRotate)
                r = 0;
            int dX = Framework.ToInt(-configs.originX - configs.xHome) - curLoc.x;
            int dY = Framework.ToInt(-configs.originY - configs.yHome) - curLoc.y;
            int dR = boardIni.RotateStart - curLoc.r;
            int dZ = 0 - curLoc.z;
            this.WriteCommand("RO", new int[] { dX, dY, dR, dZ });
        }

        /// <summary>
        /// Writes the mnemonic and curLoc's X and Y as a single string through the one-argument
        /// WriteCommand. NT, IT and DT follow the same pattern, and none of them moves the head or
        /// changes curLoc.
        /// </summary>
        public override void BT()
        {
            this.WriteCommand("BT " + this.curLoc.x.ToString() + "," + this.curLoc.y.ToString());
        }

        public override void NT()
        {
            this.WriteCommand("NT " + this.curLoc.x.ToString() + "," + this.curLoc.y.ToString());
        }

        public override void IT()
        {
            this.WriteCommand("IT " + this.curLoc.x.ToString() + "," + this.curLoc.y.ToString());
        }

        public override void DT()
        {
            this.WriteCommand("DT " + this.curLoc.x.ToString() + "," + this.curLoc.y.ToString());
        }

        /// <summary>
        /// Rapid move that runs the axes one after another: rotation first, then X, then Y. Each
        /// uses IsoMoveAggressive and is skipped when its delta is zero. The three UPOS records go
        /// out first: the old X and Y, then the new X with the old Y, then the target, all carrying
        /// the new rotation.
        /// </summary>
        public override void UPOS(int x, int y, int r)
        {
            if (boardIni.DisRotate)
                r = 0;

            // The compare runs after the DisRotate override, so with rotation disabled a change
            // only in r writes nothing at all.
            if ((curLoc.x == x) && (curLoc.y == y) && (curLoc.r == r))
                return;

            //Insert 3-Tap for stepper motor testing
            this.WriteCommand("UPOS", new int[] { this.curLoc.x, this.curLoc.y, r });
            this.WriteCommand("UPOS", new int[] { x, this.curLoc.y, r });
            this.WriteCommand("UPOS", new int[] { x, y, r });

            // Every delta is taken against curLoc, which is why curLoc is updated only after all
            // three moves have been written. Rotation ramps from BaseSpeed up to RotateSpeed, and
            // X and Y ramp from BaseSpeed up to MoveSpeed.
            if ((r - this.curLoc.r) != 0) IsoMoveAggressive(HeadAxis.Rotation, r - this.curLoc.r, boardIni.RotateSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.MoveAccelSpeed);

            if ((x - this.curLoc.x) != 0) IsoMoveAggressive(HeadAxis.Horizontal, x - this.curLoc.x, boardIni.MoveSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.MoveAccelSpeed);
            if ((y - this.curLoc.y) != 0) IsoMoveAggressive(HeadAxis.Vertical, y - this.curLoc.y, boardIni.MoveSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.MoveAccelSpeed);

            this.curLoc.x = x;
            this.curLoc.y = y;
            this.curLoc.r = r;

            //Move clamp rotation to starting point before starting cut/mill move (Allign finishes here).
            RO(curLoc.x, curLoc.y, curLoc.r);
        }

        /// <summary>
        /// Rapid move of all four axes together. It writes one UPOS record with the target, then
        /// one FastMoveAggressive with all deltas, so the axes share packets rather than moving one
        /// after another as in the three-argument form.
        /// </summary>
        public override void UPOS(int x, int y, int r, int z)
        {
            if (boardIni.DisRotate)
                r = 0;

            // When all four coordinates already match curLoc, nothing is written and curLoc is
            // unchanged.
            if ((curLoc.x == x) && (curLoc.y == y) && (curLoc.r == r) && (curLoc.z == z))
                return;
            this.WriteCommand("UPOS", new int[] { x, y, r, z });
            FastMoveAggressive(x - curLoc.x, y - curLoc.y, r - curLoc.r, z - curLoc.z);
            this.curLoc.x = x;
            this.curLoc.y = y;
            this.curLoc.r = r;
            this.curLoc.z = z;
        }

        /// <summary>
        /// Cut move in X, Y and R that leaves Z alone. A change in X or Y writes a POS record and
        /// hands the deltas to ProfileMove. Because rotation-only changes are handled separately
        /// below, ProfileMove is only called with a nonzero XY length, which its speed scaling
        /// divides by.
        /// </summary>
        public override void POS(int x, int y, int r, int cutSpeed, int startSpeed, int endSpeed, bool fullAccel)
        {
            if (boardIni.DisRotate)
                r = 0;

            if ((curLoc.x == x) && (curLoc.y == y) && (curLoc.r == r))
                return;

            // A rotation-only change sends no packets. The steps are queued in rStepRemainder and
            // fed into later cut packets one step each. This adds to any remainder not yet sent.
            if ((curLoc.x == x) && (curLoc.y == y))
            {
                this.rStepRemainder += Framework.ToInt(r - curLoc.r);
                this.curLoc.r = r;
                return;
            }

            // Rotation steps given to ProfileMove here are sent with the move. Any queued
            // rStepRemainder is mixed in later, one step per packet, by WritePacket.
            this.WriteCommand("POS", new int[] { x, y, r });
            ProfileMove(x - curLoc.x, y - curLoc.y, r - curLoc.r, cutSpeed, startSpeed, endSpeed, fullAccel);
            this.curLoc.x = x;
            this.curLoc.y = y;
            this.curLoc.r = r;
        }

        /// <summary>
        /// Cut move of all four axes. The XY speeds are scaled by fullSteps / xySteps so that, once
        /// rotation and Z take their share of the path, X and Y still run at the requested speed.
        /// For example, steps (300, 400, 1200, 0) give xySteps 500 and fullSteps 1300. A cutSpeedXY
        /// of 1000 then becomes 2600 along the whole path, of which 2600 * 500 / 1300 = 1000 falls
        /// on XY.
        /// </summary>
        public override void POS(int x, int y, int r, int z, int cutSpeedXY, int startSpeedXY, int endSpeedXY, bool fullAccel, bool aggressive, int speedPercentage)
        {
            if (boardIni.DisRotate)
                r = 0;

            if ((curLoc.x == x) && (curLoc.y == y) && (curLoc.r == r) && (curLoc.z == z))
                return;

            int[] steps = new int[4];
            steps[0] = x - curLoc.x;
            steps[1] = y - curLoc.y;
            steps[2] = r - curLoc.r;
            steps[3] = z - curLoc.z;

            // Each square is widened to long, so long moves do not overflow.
            double xySteps = Math.Sqrt((long)steps[0] * steps[0] + (long)steps[1] * steps[1]);

            double fullSteps = Math.Sqrt((long)steps[0] * steps[0] + (long)steps[1] * steps[1] + (long)steps[2] * steps[2] + (long)steps[3] * steps[3]);
            // When X and Y do not change (a Z-only or R-only move), there is no XY length to
            // scale from, so the move runs at the speeds given.
            if (xySteps == 0)
                xySteps = fullSteps;

            double topSpeed = cutSpeedXY * fullSteps / xySteps;
            double startSpeed = startSpeedXY * fullSteps / xySteps;
            double endSpeed = endSpeedXY * fullSteps / xySteps;
            this.WriteCommand("POS", new int[] { x, y, r, z });
            // The aggressive profile is used only when start and end speed match. It takes its
            // speeds from the board settings and speedPercentage, not from the values computed
            // above. Otherwise, the signed X and Y shares of the start speed go to ProfileCut for
            // the position adjustment. For example, steps (-300, 400, 1200, 0) with a start speed
            // of 2600 give xSpeed -600 and ySpeed 800.
            if (aggressive == true && startSpeed == endSpeed)
            {
                ProfileCutAggressive(steps, speedPercentage);
            }
            else
            {
                double xSpeed = startSpeed * steps[0] / fullSteps;
                double ySpeed = startSpeed * steps[1] / fullSteps;
                ProfileCut(steps, Framework.ToInt(topSpeed), Framework.ToInt(startSpeed), Framework.ToInt(endSpeed), boardIni.LineAccelSpeed, fullAccel, xSpeed, ySpeed);
            }
            // curLoc takes the target only after the profile has been written, because the
            // profilers work from the step deltas computed against the old position.
            this.curLoc.x = x;
            this.curLoc.y = y;
            this.curLoc.r = r;
            this.curLoc.z = z;
        }

        /// <summary>
        /// Same as the overload above, except that the X and Y speeds for the position adjustment
        /// come from the caller instead of being derived from the start speed.
        /// </summary>
        public override void POS(int x, int y, int r, int z, int cutSpeedXY, int startSpeedXY, int endSpeedXY, bool fullAccel, bool aggressive, double xSpeed, double ySpeed, int speedPercent)
        {
            if (boardIni.DisRotate)
                r = 0;

            if ((curLoc.x == x) && (curLoc.y == y) && (curLoc.r == r) && (curLoc.z == z))
                return;

            int[] steps = new int[4];
            steps[0] = x - curLoc.x;
            steps[1] = y - curLoc.y;
            steps[2] = r - curLoc.r;
            steps[3] = z - curLoc.z;

            double xySteps = Math.Sqrt((long)steps[0] * steps[0] + steps[1] * steps[1]);

            double fullSteps = Math.Sqrt((long)steps[0] * steps[0] + steps[1] * steps[1] + steps[2] * steps[2] + steps[3] * steps[3]);
            if (xySteps == 0)
                xySteps = fullSteps;

            double topSpeed = cutSpeedXY * fullSteps / xySteps;
            double startSpeed = startSpeedXY * fullSteps / xySteps;
            double endSpeed = endSpeedXY * fullSteps / xySteps;
            this.WriteCommand("POS", new int[] { x, y, r, z });
            if (aggressive == true && startSpeed == endSpeed)
            {
                ProfileCutAggressive(steps, speedPercent);
            }
            else
            {
                ProfileCut(steps, Framework.ToInt(topSpeed), Framework.ToInt(startSpeed), Framework.ToInt(endSpeed), boardIni.LineAccelSpeed, fullAccel, xSpeed, ySpeed);
            }
            this.curLoc.x = x;
            this.curLoc.y = y;
            this.curLoc.r = r;
            this.curLoc.z = z;
        }

        /// <summary>
        /// Declares the current X as x without moving. curLoc.x and the inherited psXVal both take
        /// the value, so later deltas measure from it, and a PSX record is written.
        /// </summary>
        public override void PSX(int x)
        {
            this.psXVal = x;
            this.curLoc.x = x;
            this.WriteCommand("PSX," + x.ToString());
        }

        /// <summary>
        /// Y counterpart of PSX. It sets psYVal and curLoc.y and writes a PSY record, with no
        /// motion.
        /// </summary>
        public override void PSY(int y)
        {
            this.psYVal = y;
            this.curLoc.y = y;
            this.WriteCommand("PSY," + y.ToString());
        }

        /// <summary>
        /// With rotation disabled, nothing is written and curLoc.r keeps its value, which matches
        /// the other commands that force r to 0.
        /// </summary>
        public override void PSR(int r)
        {
            if (boardIni.DisRotate)
                return;
            this.curLoc.r = r;
            this.WriteCommand("PSR," + r.ToString());
        }

        /// <summary>
        /// Sets curLoc.z without motion, so the next Z delta measures from z, and writes a PSZ
        /// record.
        /// </summary>
        public override void PSZ(int z)
        {
            this.curLoc.z = z;
            this.WriteCommand("PSZ," + z.ToString());
        }

        /// <summary>
        /// Moves Z by minus zAmt, where zAmt is MoveHeight plus the thickness in Z steps with the
        /// fraction truncated by the int cast. For example, MoveHeight 200, Thickness 0.25 and 1000
        /// steps per inch give 200 + 250 = 450 steps. The record carries the target Z taken from
        /// headPos.
        /// </summary>
        public override void PU(CMCHeadState headPos, float Thickness)
        {
            int zAmt = this.boardIni.MoveHeight + (int)(Thickness * boardIni.ZStepsPerInch);

            WriteCommand("PU", new int[] { this.curLoc.x, this.curLoc.y, this.curLoc.r, headPos.z - zAmt });

            // Z-only rapid move. curLoc.z and headPos.z are both lowered by zAmt afterwards,
            // because FastMoveAggressive does not change either of them.
            FastMoveAggressive(0, 0, 0, -zAmt);

            curLoc.z -= zAmt;
            headPos.z -= zAmt;
            headPos.pen = CMCPenPosition.Up;
        }

        /// <summary>
        /// Mirror of the two-argument PU: Z moves by plus zAmt, both tracked Z values rise by zAmt,
        /// and the pen is marked down. A PU followed by a PD with the same thickness returns Z to
        /// where it was.
        /// </summary>
        public override void PD(CMCHeadState headPos, float Thickness)
        {
            int zAmt = this.boardIni.MoveHeight + (int)(Thickness * boardIni.ZStepsPerInch);

            WriteCommand("PD", new int[] { this.curLoc.x, this.curLoc.y, this.curLoc.r, headPos.z + zAmt });

            FastMoveAggressive(0, 0, 0, zAmt);

            curLoc.z += zAmt;
            headPos.z += zAmt;
            headPos.pen = CMCPenPosition.Down;
        }

        /// <summary>
        /// Writes only a PU record with the current X, Y and rotation. No packet moves the head and
        /// curLoc stays as it is; PD(int) does the same with a PD record.
        /// </summary>
        public override void PU(int Val)
        {
            this.WriteCommand("PU", new int[] { this.curLoc.x, this.curLoc.y, this.curLoc.r });
        }

        public override void PD(int Val)
        {
            this.WriteCommand("PD", new int[] { this.curLoc.x, this.curLoc.y, this.curLoc.r });
        }

        /// <summary>
        /// Sends an MP-CL packet with no steps, a tick count of 0 and the given I/O bits. Because
        /// it is not a cut or move packet, WritePacket's zero-rate guard does not raise the count
        /// to 1.
        /// </summary>
        public override void CLAMP()
        {
            this.WritePacket("MP-CL", 0, 0, 0, 0, 0, 0 | (3 << 8), 0);
        }

        public override void UNCLAMP()
        {
            // Same as CLAMP, but with the MP-UC mnemonic and its own I/O bit pattern.
            this.WritePacket("MP-UC", 0, 0, 0, 0, 0, 0 | (3 << 24), 0);
        }

        public override void FU()
        {
            // The wait is 12.5/1000 of a second converted to ticks by TICKRATE, the same
            // conversion the profilers apply to packetSecs. The rounding is left to
            // Framework.ToInt.
            this.WritePacket("MP-FU", 0, 0, 0, 0, Framework.ToInt(TICKRATE * 12.5 / 1000.0), 0 | (3 << 18), 0);
        }

        public override void FD(ToolType currentTool)
        {
            // The I/O bit depends on whether the current tool is the spindle; the wait matches
            // FU's.
            if (currentTool == ToolType.Spindle)
            {
                this.WritePacket("MP-FD", 0, 0, 0, 0, Framework.ToInt(TICKRATE * 12.5 / 1000.0), 0 | (1 << 3), 0);
            }
            else
            {
                this.WritePacket("MP-FD", 0, 0, 0, 0, Framework.ToInt(TICKRATE * 12.5 / 1000.0), 0 | (1 << 2), 0);
            }
        }

        public override void NC()
        {
            this.WriteCommand("NC;");
        }

        public override void DELAY(int Val)
        {
            // Val, divided by 1000 and multiplied by TICKRATE, becomes the tick count. A result
            // over 16256 ticks is spread by WritePacket over repeated MP-DELAY packets of equal
            // length.
            this.WritePacket("MP-DELAY", 0, 0, 0, 0, Framework.ToInt(TICKRATE * Val / 1000.0), 0, 0);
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

        public void DEPTH(float depth)
        {
            // Clamps the depth to the range 0 through MAXZ1DEPTH before writing, so -2 is written
            // as 0 and 40 as 30.5.
            depth = Math.Min(Math.Max(0, depth), MAXZ1DEPTH);
            this.WriteCommand("DEPTH," + depth.ToString());
        }
        #endregion WMP Specific Low Level Commands

        #region Compositions
        /// <summary>
        /// Rapid move of all four axes at once. The longest axis decides the shape: under one
        /// packet of BaseSpeed travel the move is one packet, under two packets it is two halves,
        /// and otherwise every axis ramps up and down on its own limits from boardIni. curLoc is
        /// not changed here; UPOS, PU and PD update it after calling.
        /// </summary>
        public void FastMoveAggressive(int xSteps, int ySteps, int rSteps, int zSteps)
        {
            double packetSecs, xSpeed, ySpeed, rSpeed, zSpeed;
            double topSpeed = boardIni.BaseSpeed;
            double accelDistance;

            double yTime, rTime, zTime;
            int xAdjustment;
            int yAdjustment;

            double endSpeed, xStep, yStep, rStep, zStep;
            int xTotal = 0;
            int yTotal = 0;
            int rTotal = 0;
            int zTotal = 0;

            // accelDistance holds the step count of the longest axis. Packet count and times are
            // based on it, and the shorter axes ride along in the same packets.
            accelDistance = Math.Abs(rSteps);

            if (Math.Abs(xSteps) > accelDistance) accelDistance = Math.Abs(xSteps);
            if (Math.Abs(ySteps) > accelDistance) accelDistance = Math.Abs(ySteps);
            if (Math.Abs(zSteps) > accelDistance) accelDistance = Math.Abs(zSteps);
            packetSecs = STD_DUR;

            // One packet whose time is the longest axis divided by BaseSpeed. For example, if
            // BaseSpeed * STD_DUR is 40 steps and the longest axis has 30, the packet lasts 30 /
            // BaseSpeed seconds and carries all steps of every axis.
            if (topSpeed * packetSecs > accelDistance)
            {
                packetSecs = accelDistance / topSpeed;

                xSpeed = topSpeed;
                ySpeed = topSpeed;

                // The adjustment speed is BaseSpeed for any axis that moves, whatever its
                // direction, and 0 for one that does not, so a still axis gets no correction.
                if (xSteps == 0) xSpeed = 0;
                if (ySteps == 0) ySpeed = 0;
                CalcPositionAdjustment(xSpeed, ySpeed, 0, 0, out xAdjustment, out yAdjustment);
                this.WritePacket("MP-Move", xSteps + xAdjustment, ySteps + yAdjustment, rSteps, zSteps, (int)(TICKRATE * packetSecs + 0.5), 0, topSpeed);
            }
            else if (topSpeed * packetSecs * 2 > accelDistance)
            {
                // Two packets of equal time. Each axis sends half its steps plus 0.5 first, and
                // the rest of the exact amount second; for 75 steps that is 38.0 and then 37.0.
                // The second CalcPositionAdjustment call returns only the part of the correction
                // the first packet did not already cover.
                double halfDistance = accelDistance / 2;
                packetSecs = halfDistance / topSpeed;

                xStep = 0.5 + xSteps * halfDistance / accelDistance;
                yStep = 0.5 + ySteps * halfDistance / accelDistance;
                rStep = 0.5 + rSteps * halfDistance / accelDistance;
                zStep = 0.5 + zSteps * halfDistance / accelDistance;

                xSpeed = topSpeed;
                ySpeed = topSpeed;

                if (xSteps == 0) xSpeed = 0;
                if (ySteps == 0) ySpeed = 0;
                CalcPositionAdjustment(xSpeed, ySpeed, 0, 0, out xAdjustment, out yAdjustment);
                this.WritePacket("MP-Move", Framework.ToInt(xStep) + xAdjustment, Framework.ToInt(yStep) + yAdjustment, Framework.ToInt(rStep), Framework.ToInt(zStep), Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, topSpeed);

                halfDistance = accelDistance - halfDistance;
                packetSecs = halfDistance / topSpeed;

                xStep = xSteps - xStep;
                yStep = ySteps - yStep;
                rStep = rSteps - rStep;
                zStep = zSteps - zStep;

                xSpeed = topSpeed;
                ySpeed = topSpeed;

                if (xSteps == 0) xSpeed = 0;
                if (ySteps == 0) ySpeed = 0;
                CalcPositionAdjustment(xSpeed, ySpeed, 0, 0, out xAdjustment, out yAdjustment);
                this.WritePacket("MP-Move", Framework.ToInt(xStep) + xAdjustment, Framework.ToInt(yStep) + yAdjustment, Framework.ToInt(rStep), Framework.ToInt(zStep), Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, topSpeed);

                return;
            }
            else
            {
                //Load Accel Settings
                int xAccel = boardIni.MoveXAccelSpeed;
                // Per-axis acceleration and speed limits. Each axis is profiled separately, so X
                // may still be ramping up while Y already cruises or brakes.
                int xAccelMax = boardIni.MoveXAccelMax;
                int xMaxSpeed = boardIni.MoveXSpeed;
                int yAccel = boardIni.MoveYAccelSpeed;
                int yAccelMax = boardIni.MoveYAccelMax;
                int yMaxSpeed = boardIni.MoveYSpeed;
                int rAccel = boardIni.RotateAccel;
                int rAccelMax = boardIni.RotateAccelMax;
                int rMaxSpeed = boardIni.RotateSpeed;
                int zAccel = boardIni.ZAxisAccel;
                int zAccelMax = boardIni.ZAxisAccelMax;
                int zMaxSpeed = boardIni.ZAxisSpeed;
                int zBaseSpeed = boardIni.ZBaseSpeed;

                // Every axis starts at BaseSpeed except Z, which starts at ZBaseSpeed. A step is
                // the speed times STD_DUR in the axis's direction, or 0 for an axis with no steps.
                packetSecs = STD_DUR;
                xSpeed = topSpeed;
                ySpeed = topSpeed;
                rSpeed = topSpeed;
                zSpeed = zBaseSpeed;
                if (xSteps != 0) xStep = xSpeed * packetSecs * xSteps / Math.Abs(xSteps);
                else xStep = 0;
                if (ySteps != 0) yStep = ySpeed * packetSecs * ySteps / Math.Abs(ySteps);
                else yStep = 0;
                if (rSteps != 0) rStep = rSpeed * packetSecs * rSteps / Math.Abs(rSteps);
                else rStep = 0;
                if (zSteps != 0) zStep = zSpeed * packetSecs * zSteps / Math.Abs(zSteps);
                else zStep = 0;

                // Half of each axis's steps, taken with integer division, so 75 gives 37. This
                // mark is where a still-accelerating axis turns to braking, and it moves later if
                // the axis reaches its top speed first.
                double xHalf = Math.Abs(xSteps) / 2;
                double yHalf = Math.Abs(ySteps) / 2;
                double rHalf = Math.Abs(rSteps) / 2;
                double zHalf = Math.Abs(zSteps) / 2;

                // endSpeed, yTime, rTime and zTime hold the current acceleration of X, Y, R and Z.
                // Each starts at its axis's AccelMax, and 0 means the axis has reached its top
                // speed and stopped accelerating.
                endSpeed = xAccelMax;
                yTime = yAccelMax;
                rTime = rAccelMax;
                zTime = zAccelMax;

                double xDelta = 0;
                double yDelta = 0;
                double rDelta = 0;
                double zDelta = 0;

                // The loop runs while any axis still has a step to send. The clipping at its end
                // sets an axis's step to 0 once its total reaches its count, and that is how the
                // loop comes to an end.
                while (Math.Abs(xStep) + Math.Abs(yStep) + Math.Abs(rStep) + Math.Abs(zStep) > 0)
                {
                    if (xSteps == 0) xSpeed = 0;
                    if (ySteps == 0) ySpeed = 0;

                    CalcPositionAdjustment(xSpeed, ySpeed, 0, 0, out xAdjustment, out yAdjustment);

                    this.WritePacket("MP-Move", Framework.ToInt(xStep) + xAdjustment, Framework.ToInt(yStep) + yAdjustment, Framework.ToInt(rStep), Framework.ToInt(zStep), Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, rSpeed);

                    // The totals count the converted steps written, without the X and Y
                    // adjustment. The clipping and the half marks compare against them.
                    xTotal += Framework.ToInt(xStep);
                    yTotal += Framework.ToInt(yStep);
                    rTotal += Framework.ToInt(rStep);
                    zTotal += Framework.ToInt(zStep);

                    // Acceleration falls linearly with speed, from xAccelMax at BaseSpeed to
                    // xAccel at xMaxSpeed. Once the speed passes xMaxSpeed it is capped,
                    // acceleration switches off, and xHalf becomes the steps still to go. Braking
                    // then starts once the remaining distance equals the distance spent
                    // accelerating. For example, a 1000-step move that reaches top speed after 300
                    // steps sets xHalf to 700.
                    if ((endSpeed > 0) && (Math.Abs(xTotal) <= xHalf))
                    {
                        endSpeed = xAccelMax + (xAccel - xAccelMax) * (xSpeed - topSpeed) / (xMaxSpeed - topSpeed);
                        xSpeed = xSpeed + endSpeed * packetSecs;
                        if (xSpeed > xMaxSpeed)
                        {
                            xHalf = Math.Abs(xSteps) - Math.Abs(xTotal);
                            xSpeed = xMaxSpeed;
                            endSpeed = 0;
                        }
                    }
                    else if (Math.Abs(xTotal) > xHalf)
                    {
                        // Braking uses the same interpolation and does not let the speed drop
                        // below BaseSpeed. When acceleration is off and the total has not yet
                        // passed xHalf, neither branch runs and the axis cruises.
                        xDelta = xAccelMax + (xAccel - xAccelMax) * (xSpeed - topSpeed) / (xMaxSpeed - topSpeed);
                        xSpeed = xSpeed - xDelta * packetSecs;
                        if (xSpeed < topSpeed) xSpeed = topSpeed;
                    }

                    // Y and R follow the same rules as X with their own limits. Z follows them
                    // too, except that its braking interpolates from and floors at ZBaseSpeed.
                    if ((yTime > 0) && (Math.Abs(yTotal) <= yHalf))
                    {
                        yTime = yAccelMax + (yAccel - yAccelMax) * (ySpeed - topSpeed) / (yMaxSpeed - topSpeed);
                        ySpeed = ySpeed + yTime * packetSecs;
                        if (ySpeed > yMaxSpeed)
                        {
                            yHalf = Math.Abs(ySteps) - Math.Abs(yTotal);
                            ySpeed = yMaxSpeed;
                            yTime = 0;
                        }
                    }
                    else if (Math.Abs(yTotal) > yHalf)
                    {
                        yDelta = yAccelMax + (yAccel - yAccelMax) * (ySpeed - topSpeed) / (yMaxSpeed - topSpeed);
                        ySpeed = ySpeed - yDelta * packetSecs;
                        if (ySpeed < topSpeed) ySpeed = topSpeed;
                    }

                    if ((rTime > 0) && (Math.Abs(rTotal) <= rHalf))
                    {
                        rTime = rAccelMax + (rAccel - rAccelMax) * (rSpeed - topSpeed) / (rMaxSpeed - topSpeed);
                        rSpeed = rSpeed + rTime * packetSecs;
                        if (rSpeed > rMaxSpeed)
                        {
                            rHalf = Math.Abs(rSteps) - Math.Abs(rTotal);
                            rSpeed = rMaxSpeed;
                            rTime = 0;
                        }
                    }
                    else if (Math.Abs(rTotal) > rHalf)
                    {
                        rDelta = rAccelMax + (rAccel - rAccelMax) * (rSpeed - topSpeed) / (rMaxSpeed - topSpeed);
                        rSpeed = rSpeed - rDelta * packetSecs;
                        if (rSpeed < topSpeed) rSpeed = topSpeed;
                    }

                    if ((zTime > 0) && (Math.Abs(zTotal) <= zHalf))
                    {
                        zTime = zAccelMax + (zAccel - zAccelMax) * (zSpeed - topSpeed) / (zMaxSpeed - topSpeed);
                        zSpeed = zSpeed + zTime * packetSecs;
                        if (zSpeed > zMaxSpeed)
                        {
                            zHalf = Math.Abs(zSteps) - Math.Abs(zTotal);
                            zSpeed = zMaxSpeed;
                            zTime = 0;
                        }
                    }
                    else if (Math.Abs(zTotal) > zHalf)
                    {
                        zDelta = zAccelMax + (zAccel - zAccelMax) * (zSpeed - zBaseSpeed) / (zMaxSpeed - zBaseSpeed);
                        zSpeed = zSpeed - zDelta * packetSecs;
                        if (zSpeed < zBaseSpeed) zSpeed = zBaseSpeed;
                    }

                    // New step sizes come from the updated speeds, in each axis's own direction.
                    if (xSteps != 0) xStep = xSpeed * packetSecs * xSteps / Math.Abs(xSteps);
                    else xStep = 0;
                    if (ySteps != 0) yStep = ySpeed * packetSecs * ySteps / Math.Abs(ySteps);
                    else yStep = 0;
                    if (rSteps != 0) rStep = rSpeed * packetSecs * rSteps / Math.Abs(rSteps);
                    else rStep = 0;
                    if (zSteps != 0) zStep = zSpeed * packetSecs * zSteps / Math.Abs(zSteps);
                    else zStep = 0;

                    // A step that would take an axis past its count is cut to what is left. For
                    // example, with 1000 steps, 990 sent and a step of 25, the last step becomes
                    // 10.
                    if (Math.Abs(xTotal + xStep) > Math.Abs(xSteps)) xStep = xSteps - xTotal;
                    if (Math.Abs(yTotal + yStep) > Math.Abs(ySteps)) yStep = ySteps - yTotal;
                    if (Math.Abs(rTotal + rStep) > Math.Abs(rSteps)) rStep = rSteps - rTotal;
                    if (Math.Abs(zTotal + zStep) > Math.Abs(zSteps)) zStep = zSteps - zTotal;
                }
                // Any difference left between the counts and the converted steps goes into one
                // final packet. That packet lasts at most 0.0048 seconds and is skipped when X, Y
                // and R have nothing left.
                xStep = xSteps - xTotal;
                yStep = ySteps - yTotal;
                rStep = rSteps - rTotal;
                zStep = zSteps - zTotal;

                if ((xStep != 0) || (yStep != 0) || (rStep != 0))
                {
                    if (Math.Abs(rStep) > Math.Abs(xStep)) packetSecs = Math.Abs(rStep) * topSpeed;
                    else packetSecs = Math.Abs(xStep) * topSpeed;
                    if (Math.Abs(yStep) > packetSecs / topSpeed) packetSecs = Math.Abs(yStep) * topSpeed;
                    if (Math.Abs(zStep) > packetSecs / topSpeed) packetSecs = Math.Abs(zStep) * zBaseSpeed;
                    if (packetSecs > 0.0048) packetSecs = 0.0048;
                    xSpeed = topSpeed;
                    ySpeed = topSpeed;
                    if (xSteps == 0) xSpeed = 0;
                    if (ySteps == 0) ySpeed = 0;

                    CalcPositionAdjustment(xSpeed, ySpeed, 0, 0, out xAdjustment, out yAdjustment);

                    this.WritePacket("MP-Move", (int)xStep + xAdjustment, (int)yStep + yAdjustment, (int)rStep, (int)zStep, (int)(TICKRATE * packetSecs + 0.5), 0, topSpeed);
                }
                return;
            }
        }

        /// <summary>
        /// Cut along a straight line in four axes. It starts and ends at BaseSpeed, and its top
        /// speed is limited by CutXSpeed and CutYSpeed and scaled by speedPercent. Steps are spread
        /// along the path length fullSteps, which must be above zero because the ratios divide by
        /// it. POS calls this only when some coordinate changes.
        /// </summary>
        public void ProfileCutAggressive(int[] Steps, int speedPercent)
        {
            double packetSecs;
            double topSpeed;
            double startSpeed;
            double endSpeed;
            double fullSteps;
            double incSteps;
            double speed;

            fullSteps = Math.Sqrt((long)Steps[0] * Steps[0] + Steps[1] * Steps[1] + Steps[2] * Steps[2] + Steps[3] * Steps[3]);
            startSpeed = boardIni.BaseSpeed;
            // xRatio and yRatio are the absolute shares of the path that fall on X and Y. They
            // turn a path speed into axis speeds for the limits and the adjustment.
            double xRatio = Math.Abs(Steps[0]) / (double)fullSteps;
            double yRatio = Math.Abs(Steps[1]) / (double)fullSteps;

            double xAmt;
            double yAmt;

            int xAdjustment = 0, yAdjustment = 0;

            if ((startSpeed * STD_DUR) > fullSteps) // 1 packet if path is < 1 packet of steps
            {
                packetSecs = (double)fullSteps / (double)startSpeed;
                xAmt = startSpeed * xRatio;
                yAmt = startSpeed * yRatio;

                CalcPositionAdjustment(xAmt, yAmt, 0, 0, out xAdjustment, out yAdjustment);
                this.WritePacket("MP-Cut", Steps[0] + xAdjustment, Steps[1] + yAdjustment, Steps[2], Steps[3], Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, startSpeed);
            }
            else if ((startSpeed * STD_DUR * 2) > fullSteps) //2 Packets if path is between 1 & 2 packets of steps
            {
                packetSecs = (double)fullSteps / (startSpeed + startSpeed);
                xAmt = startSpeed * xRatio;
                yAmt = startSpeed * yRatio;
                CalcPositionAdjustment(xAmt, yAmt, 0, 0, out xAdjustment, out yAdjustment);
                // The first half is truncated and the second takes the rest, so the two add up
                // to n, for example 7 gives 3 + 4. The correction is sent once, with the first half.
                this.WritePacket("MP-Cut", Steps[0] / 2 + xAdjustment, Steps[1] / 2 + yAdjustment, Steps[2] / 2, Steps[3] / 2, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, startSpeed);
                this.WritePacket("MP-Cut", (Steps[0] - Steps[0] / 2), (Steps[1] - Steps[1] / 2), (Steps[2] - Steps[2] / 2), (Steps[3] - Steps[3] / 2), Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, startSpeed);
            }
            else
            {
                double amtTraveled;
                int[] travSteps = new int[4];
                double dAccel, dDecel;

                int[] pktSteps = new int[4];
                double dAmtTrav, dAmtTravY;

                double xSpeed;
                double ySpeed;

                dAccel = boardIni.CutXAccelSpeed;
                dDecel = boardIni.CutYAccelSpeed;

                double accelMax = this.boardIni.CutXAccelMax * speedPercent / 100.0;
                double decelMax = this.boardIni.CutYAccelMax * speedPercent / 100.0;
                // The top path speed is the highest at which neither X nor Y exceeds its cut
                // speed; the 0.001 keeps an axis with no share from dividing by zero. For example,
                // ratios 0.6 and 0.8 with both cut speeds at 3000 give min(4991.7, 3745.3) =
                // 3745.3, and speedPercent 80 makes that about 2996.3.
                double tempTopSpeed = Math.Min((double)this.boardIni.CutXSpeed / Math.Abs(xRatio + 0.001), (double)this.boardIni.CutYSpeed / Math.Abs(yRatio + 0.001));

                topSpeed = tempTopSpeed * speedPercent / 100;

                // amtTraveled is the path distance covered so far, and travSteps holds the whole
                // steps already sent per axis.
                amtTraveled = travSteps[0] = travSteps[1] = travSteps[2] = travSteps[3] = 0;

                #region "Accel"
                speed = startSpeed;
                incSteps = speed * STD_DUR;

                // Acceleration stops at the path midpoint or at the top speed, whichever comes
                // first, so a short cut goes straight from ramping up into ramping down.
                while (((amtTraveled + incSteps) < (fullSteps / 2.0)) && (speed < topSpeed))
                {
                    packetSecs = incSteps / speed;
                    amtTraveled += incSteps;

                    // Each axis's count is the rounded share of the distance covered minus what
                    // was already sent, so rounding error never grows beyond one step. The +0.5
                    // and int cast round toward positive: for an axis of 7 steps at half the path,
                    // 3.5 + 0.5 gives 4, while for -7 it gives -3.
                    pktSteps[0] = (int)(amtTraveled / fullSteps * Steps[0] + 0.5) - travSteps[0];
                    pktSteps[1] = (int)(amtTraveled / fullSteps * Steps[1] + 0.5) - travSteps[1];
                    pktSteps[2] = (int)(amtTraveled / fullSteps * Steps[2] + 0.5) - travSteps[2];
                    pktSteps[3] = (int)(amtTraveled / fullSteps * Steps[3] + 0.5) - travSteps[3];
                    travSteps[0] += pktSteps[0];
                    travSteps[1] += pktSteps[1];
                    travSteps[2] += pktSteps[2];
                    travSteps[3] += pktSteps[3];

                    xAmt = speed * xRatio;
                    yAmt = speed * yRatio;
                    CalcPositionAdjustment(xAmt, yAmt, 0, 0, out xAdjustment, out yAdjustment);
                    this.WritePacket("MP-Cut", pktSteps[0] + xAdjustment, pktSteps[1] + yAdjustment, pktSteps[2], pktSteps[3], Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, speed);

                    xSpeed = speed * xRatio;
                    // Each axis's acceleration limit moves linearly, by the axis speed, from
                    // accelMax or decelMax at startSpeed toward CutXAccelSpeed or CutYAccelSpeed
                    // near that axis's cut speed.
                    dAmtTrav = (dAccel - accelMax) * (xSpeed - startSpeed) / ((1 + boardIni.CutXSpeed) - startSpeed) + accelMax;

                    ySpeed = speed * yRatio;
                    dAmtTravY = (dDecel - decelMax) * (ySpeed - startSpeed) / ((1 + boardIni.CutYSpeed) - startSpeed) + decelMax;

                    // The path acceleration is the smallest value that keeps X and Y within their
                    // limits once split into axis shares. It starts from accelMax + decelMax,
                    // which is used as it is when neither X nor Y moves.
                    endSpeed = accelMax + decelMax;
                    if (Steps[0] != 0) endSpeed = Math.Min(endSpeed, dAmtTrav / Math.Abs(xRatio + 0.001));
                    if (Steps[1] != 0) endSpeed = Math.Min(endSpeed, dAmtTravY / Math.Abs(yRatio + 0.001));

                    speed = speed + endSpeed * packetSecs;
                    if (speed > topSpeed) speed = topSpeed;

                    incSteps = speed * packetSecs;
                }

                //Save amount travelled
                double tempAmtTraveled = amtTraveled;

                #endregion "accel"

                #region "fullspeed"
                // The distance spent accelerating is reserved for braking, so the cruise runs
                // until that much path is left. Cruise packets last STD_DUR, with their path
                // length truncated to whole steps.
                while ((amtTraveled + incSteps) < (fullSteps - tempAmtTraveled))
                {
                    packetSecs = STD_DUR;
                    incSteps = (int)(speed * packetSecs);
                    amtTraveled += incSteps;

                    pktSteps[0] = (int)(amtTraveled / fullSteps * Steps[0] + 0.5) - travSteps[0];
                    pktSteps[1] = (int)(amtTraveled / fullSteps * Steps[1] + 0.5) - travSteps[1];
                    pktSteps[2] = (int)(amtTraveled / fullSteps * Steps[2] + 0.5) - travSteps[2];
                    pktSteps[3] = (int)(amtTraveled / fullSteps * Steps[3] + 0.5) - travSteps[3];
                    travSteps[0] += pktSteps[0];
                    travSteps[1] += pktSteps[1];
                    travSteps[2] += pktSteps[2];
                    travSteps[3] += pktSteps[3];

                    xAmt = speed * xRatio;
                    yAmt = speed * yRatio;
                    CalcPositionAdjustment(xAmt, yAmt, 0, 0, out xAdjustment, out yAdjustment);
                    this.WritePacket("MP-Cut", pktSteps[0] + xAdjustment, pktSteps[1] + yAdjustment, pktSteps[2], pktSteps[3], Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, speed);
                }
                #endregion "fullspeed"

                #region "decel"
                // A bridge packet covers what is left of the cruise up to the point where braking
                // begins, at cruise speed. It is skipped when its time is zero or less, but the
                // counters advance either way.
                incSteps = fullSteps - tempAmtTraveled - amtTraveled;
                packetSecs = incSteps / speed;

                amtTraveled += incSteps;

                pktSteps[0] = (int)(amtTraveled / fullSteps * Steps[0] + 0.5) - travSteps[0];
                pktSteps[1] = (int)(amtTraveled / fullSteps * Steps[1] + 0.5) - travSteps[1];
                pktSteps[2] = (int)(amtTraveled / fullSteps * Steps[2] + 0.5) - travSteps[2];
                pktSteps[3] = (int)(amtTraveled / fullSteps * Steps[3] + 0.5) - travSteps[3];
                travSteps[0] += pktSteps[0];
                travSteps[1] += pktSteps[1];
                travSteps[2] += pktSteps[2];
                travSteps[3] += pktSteps[3];

                xAmt = speed * xRatio;
                yAmt = speed * yRatio;
                CalcPositionAdjustment(xAmt, yAmt, 0, 0, out xAdjustment, out yAdjustment);
                if (packetSecs > 0)
                    this.WritePacket("MP-Cut", pktSteps[0] + xAdjustment, pktSteps[1] + yAdjustment, pktSteps[2], pktSteps[3], Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, speed);

                packetSecs = STD_DUR;
                incSteps = speed * packetSecs;
                // Braking mirrors the ramp up, does not go below startSpeed, and ends when one
                // more packet would reach the end of the path.
                while ((amtTraveled + incSteps) < fullSteps)
                {
                    packetSecs = incSteps / speed;
                    amtTraveled += incSteps;

                    pktSteps[0] = (int)(amtTraveled / fullSteps * Steps[0] + 0.5) - travSteps[0];
                    pktSteps[1] = (int)(amtTraveled / fullSteps * Steps[1] + 0.5) - travSteps[1];
                    pktSteps[2] = (int)(amtTraveled / fullSteps * Steps[2] + 0.5) - travSteps[2];
                    pktSteps[3] = (int)(amtTraveled / fullSteps * Steps[3] + 0.5) - travSteps[3];
                    travSteps[0] += pktSteps[0];
                    travSteps[1] += pktSteps[1];
                    travSteps[2] += pktSteps[2];
                    travSteps[3] += pktSteps[3];

                    xSpeed = speed * xRatio;
                    dAmtTrav = (dAccel - accelMax) * (xSpeed - startSpeed) / ((1 + boardIni.CutXSpeed) - startSpeed) + accelMax;

                    ySpeed = speed * yRatio;
                    dAmtTravY = (dDecel - decelMax) * (ySpeed - startSpeed) / ((1 + boardIni.CutYSpeed) - startSpeed) + decelMax;

                    endSpeed = accelMax + decelMax;
                    if (Steps[0] != 0) endSpeed = Math.Min(endSpeed, dAmtTrav / Math.Abs(xRatio + 0.001));
                    if (Steps[1] != 0) endSpeed = Math.Min(endSpeed, dAmtTravY / Math.Abs(yRatio + 0.001));

                    speed = speed - endSpeed * packetSecs;
                    if (speed < startSpeed) speed = startSpeed;

                    xAmt = speed * xRatio;
                    yAmt = speed * yRatio;
                    CalcPositionAdjustment(xAmt, yAmt, 0, 0, out xAdjustment, out yAdjustment);
                    this.WritePacket("MP-Cut", pktSteps[0] + xAdjustment, pktSteps[1] + yAdjustment, pktSteps[2], pktSteps[3], Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, speed);

                    incSteps = speed * packetSecs;
                }
                #endregion "decel"

                #region "leftover"
                // The last packet carries each axis's exact remaining steps, so the sent totals
                // match Steps apart from the X and Y adjustment. It goes out only when path
                // distance is left, and lasts at most 0.0048 seconds.
                incSteps = fullSteps - amtTraveled;
                packetSecs = Math.Abs(incSteps) / startSpeed;
                pktSteps[0] = Steps[0] - travSteps[0];
                pktSteps[1] = Steps[1] - travSteps[1];
                pktSteps[2] = Steps[2] - travSteps[2];
                pktSteps[3] = Steps[3] - travSteps[3];

                if (incSteps != 0)
                {
                    if (packetSecs > 0.0048) packetSecs = 0.0048;
                    xAmt = startSpeed * xRatio;
                    yAmt = startSpeed * yRatio;
                    CalcPositionAdjustment(xAmt, yAmt, 0, 0, out xAdjustment, out yAdjustment);
                    this.WritePacket("MP-Cut", pktSteps[0] + xAdjustment, pktSteps[1] + yAdjustment, pktSteps[2], pktSteps[3], Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, speed);
                }
                #endregion "leftover"

            }
        }

        /// <summary>
        /// Moves one axis with a ramp up from baseSpeed, a cruise at up to topSpeed and a ramp back
        /// down. (int)axis picks the packet field that gets the steps, so it must be 0 to 3, in
        /// WritePacket's order X, Y, R, Z. The sign of totalSteps sets the direction, and only its
        /// magnitude is profiled.
        /// </summary>
        public void IsoMoveAggressive(HeadAxis axis, int totalSteps, int topSpeed, int baseSpeed, int accelSpeedBase, int accelSpeedMax)
        {
            double packetSecs;
            double speed;

            int[] steps = new int[4];

            int sign;
            if (totalSteps < 0) sign = -1;
            else sign = 1;

            totalSteps = Math.Abs(totalSteps);
            steps[(int)axis] = sign;

            if ((baseSpeed * STD_DUR) > totalSteps) // 1 packet if path is < 1 packet of minSteps
            {
                packetSecs = (double)totalSteps / (double)baseSpeed;
                this.WritePacket("MP-Move", steps[0] * totalSteps, steps[1] * totalSteps, steps[2] * totalSteps, steps[3] * totalSteps, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, baseSpeed);
            }
            else if ((baseSpeed * STD_DUR * 2) > totalSteps) // 2 Packets if path is between 1 & 2 packets of minSteps
            {
                // Two packets at baseSpeed. The first takes the whole steps of half the move and
                // the second the rest, so 75 steps give 37 and then 38. Each time is recomputed
                // from its whole-step count.
                packetSecs = (double)totalSteps / (double)(baseSpeed + baseSpeed);
                int xySteps = (int)(baseSpeed * packetSecs);
                packetSecs = (double)xySteps / (double)baseSpeed;
                this.WritePacket("MP-Move", steps[0] * xySteps, steps[1] * xySteps, steps[2] * xySteps, steps[3] * xySteps, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, baseSpeed);

                xySteps = totalSteps - xySteps;

                packetSecs = (double)xySteps / (double)baseSpeed;
                this.WritePacket("MP-Move", steps[0] * xySteps, steps[1] * xySteps, steps[2] * xySteps, steps[3] * xySteps, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, baseSpeed);
            }
            else
            {
                double fullSteps = 0;
                // endTime holds the acceleration, which falls linearly with speed from
                // accelSpeedMax at baseSpeed toward accelSpeedBase near topSpeed + 1.
                double endTime = accelSpeedBase;

                packetSecs = STD_DUR;
                speed = baseSpeed;
                int pktSteps = (int)(speed * packetSecs);

                // totalSteps / 2 is integer division. Ramp packets carry whole steps, and
                // fullSteps counts the steps already sent.
                while ((fullSteps + pktSteps) < (totalSteps / 2) && speed < topSpeed)
                {
                    packetSecs = pktSteps / (double)speed;
                    this.WritePacket("MP-Move", steps[0] * pktSteps, steps[1] * pktSteps, steps[2] * pktSteps, steps[3] * pktSteps, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, speed);
                    fullSteps += pktSteps;
                    endTime = (accelSpeedBase - accelSpeedMax) * (speed - baseSpeed) / ((1 + topSpeed) - baseSpeed) + accelSpeedMax;

                    packetSecs = STD_DUR;
                    speed = speed + endTime * packetSecs;
                    if (speed > topSpeed) speed = topSpeed;
                    pktSteps = (int)(speed * packetSecs);
                }

                // tempFullsteps keeps the ramp-up distance, so the cruise stops while that same
                // distance is still left for ramping down.
                double tempFullsteps = fullSteps;
                while (fullSteps + pktSteps < (totalSteps - tempFullsteps))
                {
                    packetSecs = STD_DUR;
                    pktSteps = (int)(speed * packetSecs);
                    this.WritePacket("MP-Move", steps[0] * pktSteps, steps[1] * pktSteps, steps[2] * pktSteps, steps[3] * pktSteps, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, speed);
                    fullSteps += pktSteps;

                }

                // Bridge packet at cruise speed up to the start of the ramp down. It is written
                // only when its time is positive, but it is counted in fullSteps regardless.
                pktSteps = (int)(totalSteps - tempFullsteps - fullSteps);
                packetSecs = pktSteps / (double)speed;
                if (packetSecs > 0)
                {
                    this.WritePacket("MP-Move", steps[0] * pktSteps, steps[1] * pktSteps, steps[2] * pktSteps, steps[3] * pktSteps, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, speed);
                }
                fullSteps += pktSteps;

                packetSecs = STD_DUR;
                pktSteps = (int)(speed * packetSecs);
                // The ramp down cuts the speed by endTime times the packet time after each packet,
                // and does not go below baseSpeed.
                while (fullSteps + pktSteps < totalSteps)
                {
                    endTime = (accelSpeedBase - accelSpeedMax) * (speed - baseSpeed) / ((1 + topSpeed) - baseSpeed) + accelSpeedMax;
                    packetSecs = STD_DUR;
                    pktSteps = (int)(speed * packetSecs);
                    packetSecs = pktSteps / (double)speed;
                    this.WritePacket("MP-Move", steps[0] * pktSteps, steps[1] * pktSteps, steps[2] * pktSteps, steps[3] * pktSteps, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, speed);
                    fullSteps += pktSteps;
                    speed = speed - endTime * packetSecs;
                    if (speed < baseSpeed) speed = baseSpeed;
                }

                // The steps still missing from totalSteps go out in one packet of at most 0.0048
                // seconds, skipped when none are missing.
                pktSteps = (int)(totalSteps - fullSteps);
                packetSecs = (double)pktSteps / (double)baseSpeed;

                if (pktSteps != 0)
                {
                    if (packetSecs > 0.0048) packetSecs = 0.0048;
                    this.WritePacket("MP-Move", steps[0] * pktSteps, steps[1] * pktSteps, steps[2] * pktSteps, steps[3] * pktSteps, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, speed);
                }
            }

        }

        #endregion Compositions

        #region Helpers

        /// <summary>
        /// Returns per-axis step corrections to add to the next packet. The wanted total is
        /// XPosAdj, signed by the motion, plus XSpeed * XVelAdj / 10000 rounded. The result is that
        /// total minus XAdjApplied, limited to plus or minus 20, and it is then added to
        /// XAdjApplied. For example, XPosAdj 5, XVelAdj 100 and XSpeed 2000 want 25, so successive
        /// calls at that speed return 20, 5 and 0.
        /// </summary>
        private void CalcPositionAdjustment(double XSpeed, double YSpeed, double XAccel, double YAccel, out int dXAdj, out int dYAdj)
        {
            if (XSpeed > 0)
            {
                dXAdj = (int)(boardIni.XPosAdj) + (int)(0.5 + XSpeed * boardIni.XVelAdj / 10000) - XAdjApplied;
                if (dXAdj > 20) dXAdj = 20;
                if (dXAdj < -20) dXAdj = -20;
                XAdjApplied += dXAdj;
            }
            else if (XSpeed < 0)
            {
                // For a negative speed the cast truncates toward zero. XSpeed -2000 with XVelAdj
                // 100 gives (int)(-19.5) = -19, one step smaller in size than the 20 given for
                // +2000.
                dXAdj = -(int)(boardIni.XPosAdj) + (int)(0.5 + XSpeed * boardIni.XVelAdj / 10000) - XAdjApplied;
                if (dXAdj > 20) dXAdj = 20;
                if (dXAdj < -20) dXAdj = -20;
                XAdjApplied += dXAdj;
            }
            else
            {
                // A speed of exactly 0 gives no correction and leaves XAdjApplied unchanged.
                dXAdj = 0;
            }

            if (YSpeed > 0)
            {
                dYAdj = (int)(boardIni.YPosAdj) + (int)(0.5 + YSpeed * boardIni.YVelAdj / 10000) - YAdjApplied;
                if (dYAdj > 20) dYAdj = 20;
                if (dYAdj < -20) dYAdj = -20;
                YAdjApplied += dYAdj;
            }
            else if (YSpeed < 0)
            {
                dYAdj = -(int)(boardIni.YPosAdj) + (int)(0.5 + YSpeed * boardIni.YVelAdj / 10000) - YAdjApplied;
                if (dYAdj > 20) dYAdj = 20;
                if (dYAdj < -20) dYAdj = -20;
                YAdjApplied += dYAdj;
            }
            else
            {
                dYAdj = 0;
            }
        }

        /// <summary>
        /// Cut profile for four axes from startSpeed to endSpeed, peaking at topSpeed. Short paths
        /// get one or two packets, and longer ones get accelerate, cruise and decelerate phases
        /// whose lengths come from constant-acceleration formulas. In the short cases packet times
        /// are taken from the master axis, so the time matches the whole steps actually sent.
        /// </summary>
        private void ProfileCut(int[] Steps, int topSpeed, int startSpeed, int endSpeed, int accel, bool fullRamp, double xSpeed, double ySpeed)
        {
            double packetSecs, speed, accelDistance, decelDistance, fullSteps;
            int masterAxis;
            double curSteps;

            // These squares are widened to long, as in the callers, so very long moves do not
            // overflow here.
            fullSteps = Math.Sqrt((long)Steps[0] * Steps[0] + (long)Steps[1] * Steps[1] + (long)Steps[2] * Steps[2] + (long)Steps[3] * Steps[3]);

            // The master axis is the one with the largest step count. Ties go to X, then Y, then Z
            // ahead of R, so (0, 0, 50, 50) picks Z.
            if (Math.Abs(Steps[0]) >= Math.Abs(Steps[1]) && Math.Abs(Steps[0]) >= Math.Abs(Steps[2]) && Math.Abs(Steps[0]) >= Math.Abs(Steps[3]))
                masterAxis = 0;
            else if (Math.Abs(Steps[1]) >= Math.Abs(Steps[0]) && Math.Abs(Steps[1]) >= Math.Abs(Steps[2]) && Math.Abs(Steps[1]) >= Math.Abs(Steps[3]))
                masterAxis = 1;
            else if (Math.Abs(Steps[3]) >= Math.Abs(Steps[0]) && Math.Abs(Steps[3]) >= Math.Abs(Steps[1]) && Math.Abs(Steps[3]) >= Math.Abs(Steps[2]))
                masterAxis = 3;
            else
                masterAxis = 2;

            int[] cutSteps = new int[4];
            int[] travSteps = new int[4];
            int xAdjustment = 0, yAdjustment = 0;

            if ((startSpeed * STD_DUR) > fullSteps) // 1 packet
            {
                packetSecs = (double)fullSteps / (double)startSpeed;
                CalcPositionAdjustment(xSpeed, ySpeed, 0, 0, out xAdjustment, out yAdjustment);
                this.WritePacket("MP-Cut", Steps[0] + xAdjustment, Steps[1] + yAdjustment, Steps[2], Steps[3], (int)(TICKRATE * packetSecs + 0.5), 0, startSpeed);
            }
            else if ((startSpeed * STD_DUR + endSpeed * STD_DUR) > fullSteps) //2 Packets
            {
                // Two packets: the first gets endSpeed / (startSpeed + endSpeed) of the path at
                // startSpeed, and the second gets the rest at endSpeed. For example, start 1000,
                // end 3000 and a path of 100 give 75 and then 25. Each time is recomputed from the
                // master axis's rounded count.
                curSteps = endSpeed * fullSteps / (startSpeed + endSpeed);
                packetSecs = curSteps / (double)startSpeed;
                double stepRatio = curSteps / (double)fullSteps;
                cutSteps[0] = (int)(0.5 + Steps[0] * stepRatio);
                cutSteps[1] = (int)(0.5 + Steps[1] * stepRatio);
                cutSteps[2] = (int)(0.5 + Steps[2] * stepRatio);
                cutSteps[3] = (int)(0.5 + Steps[3] * stepRatio);
                packetSecs = cutSteps[masterAxis] * fullSteps / (Steps[masterAxis] * startSpeed);
                CalcPositionAdjustment(xSpeed, ySpeed, 0, 0, out xAdjustment, out yAdjustment);
                this.WritePacket("MP-Cut", cutSteps[0] + xAdjustment, cutSteps[1] + yAdjustment, cutSteps[2], cutSteps[3], (int)(TICKRATE * packetSecs + 0.5), 0, startSpeed);

                curSteps = fullSteps - curSteps;
                cutSteps[0] = Steps[0] - cutSteps[0];
                cutSteps[1] = Steps[1] - cutSteps[1];
                cutSteps[2] = Steps[2] - cutSteps[2];
                cutSteps[3] = Steps[3] - cutSteps[3];
                packetSecs = cutSteps[masterAxis] * fullSteps / (Steps[masterAxis] * endSpeed);
                CalcPositionAdjustment(xSpeed, ySpeed, 0, 0, out xAdjustment, out yAdjustment);
                this.WritePacket("MP-Cut", cutSteps[0] + xAdjustment, cutSteps[1] + yAdjustment, cutSteps[2], cutSteps[3], (int)(TICKRATE * packetSecs + 0.5), 0, endSpeed);
            }
            else
            {
                double tempAccel;
                if (fullRamp)
                {
                    // The path acceleration is accel scaled so that the master axis accelerates at
                    // accel. Each ramp distance is (v² - u²) / 2a, from the constant-acceleration
                    // relation.
                    tempAccel = accel * fullSteps / Math.Abs(Steps[masterAxis]);
                    //let motion controller figure things out when deceleration move
                    accelDistance = 1 / 2.0 * (topSpeed * topSpeed - startSpeed * startSpeed) / tempAccel;
                    decelDistance = 1 / 2.0 * (topSpeed * topSpeed - endSpeed * endSpeed) / tempAccel;

                    // When both ramps do not fit, the peak is where they meet. Setting (2·top² -
                    // start² - end²) / 2a equal to fullSteps gives top² = fullSteps·a + (start² +
                    // end²) / 2. For example, a of 1000, a path of 100 and both ends at 200 give
                    // top = √140000, truncated to 374.
                    if (accelDistance + decelDistance > fullSteps)
                    {
                        topSpeed = (int)Math.Sqrt(fullSteps * tempAccel + 1 / 2.0 * (endSpeed * endSpeed + startSpeed * startSpeed));
                        accelDistance = 1 / 2.0 * (topSpeed * topSpeed - startSpeed * startSpeed) / tempAccel;
                        decelDistance = 1 / 2.0 * (topSpeed * topSpeed - endSpeed * endSpeed) / tempAccel;

                        // A negative braking distance means endSpeed lies above the reachable
                        // peak. The whole path then accelerates from startSpeed, and endSpeed is
                        // lowered to the speed reached at the end. The next check handles the
                        // mirrored case, where startSpeed is too high and the whole path brakes.
                        if (decelDistance < 0)
                        {
                            topSpeed = (int)(Math.Sqrt(fullSteps * 2 * tempAccel + startSpeed * startSpeed));
                            endSpeed = topSpeed;
                            accelDistance = fullSteps;
                            decelDistance = 0;
                        }

                        if (accelDistance < 0)
                        {
                            topSpeed = (int)(Math.Sqrt(fullSteps * 2 * tempAccel + endSpeed * endSpeed));
                            startSpeed = topSpeed;
                            accelDistance = 0;
                            decelDistance = fullSteps;
                        }
                    }
                }
                else
                {
                    // Without a full ramp the whole path is a single ramp. If topSpeed equals
                    // startSpeed, it brakes from topSpeed to endSpeed over fullSteps; otherwise it
                    // accelerates from startSpeed to topSpeed, with the rate chosen to fit
                    // exactly.
                    if (topSpeed == startSpeed)
                    {
                        tempAccel = 1 / 2.0 * (topSpeed * topSpeed - endSpeed * endSpeed) / fullSteps;
                        accelDistance = 0;
                        decelDistance = fullSteps;
                    }
                    else
                    {
                        tempAccel = 1 / 2.0 * (topSpeed * topSpeed - startSpeed * startSpeed) / fullSteps;
                        accelDistance = fullSteps;
                        decelDistance = 0;
                    }

                    if (accelDistance < 0) accelDistance = 0;
                    if (decelDistance < 0) decelDistance = 0;

                    if (accelDistance > fullSteps) accelDistance = fullSteps;
                    if (decelDistance > fullSteps) decelDistance = fullSteps;
                }

                // The ramp and cruise loops compare against twice the next packet length, which
                // leaves room for the two bridge packets that follow.
                packetSecs = STD_DUR;
                curSteps = 0;
                speed = startSpeed;

                double incSteps = (speed * packetSecs);

                // Per-axis counts are the rounded share of the path covered minus what was already
                // sent, so rounding error does not build up from packet to packet.
                cutSteps[0] = (int)(0.5 + Steps[0] * incSteps / fullSteps);
                cutSteps[1] = (int)(0.5 + Steps[1] * incSteps / fullSteps);
                cutSteps[2] = (int)(0.5 + Steps[2] * incSteps / fullSteps);
                cutSteps[3] = (int)(0.5 + Steps[3] * incSteps / fullSteps);

                while (curSteps + (incSteps * 2) < accelDistance)
                {
                    this.WritePacket("MP-Cut", cutSteps[0] + xAdjustment, cutSteps[1] + yAdjustment, cutSteps[2], cutSteps[3], (int)(TICKRATE * packetSecs + 0.5), 0, speed);
                    curSteps = curSteps + incSteps;
                    travSteps[0] += cutSteps[0];
                    travSteps[1] += cutSteps[1];
                    travSteps[2] += cutSteps[2];
                    travSteps[3] += cutSteps[3];

                    packetSecs = STD_DUR;
                    speed = speed + tempAccel * packetSecs;
                    incSteps = (speed * packetSecs);

                    cutSteps[0] = (int)(0.5 + Steps[0] * (curSteps + incSteps) / fullSteps - travSteps[0]);
                    cutSteps[1] = (int)(0.5 + Steps[1] * (curSteps + incSteps) / fullSteps - travSteps[1]);
                    cutSteps[2] = (int)(0.5 + Steps[2] * (curSteps + incSteps) / fullSteps - travSteps[2]);
                    cutSteps[3] = (int)(0.5 + Steps[3] * (curSteps + incSteps) / fullSteps - travSteps[3]);
                }

                while (curSteps + (incSteps * 2) < fullSteps - decelDistance)
                {
                    packetSecs = STD_DUR;
                    incSteps = (speed * packetSecs);

                    cutSteps[0] = (int)(0.5 + Steps[0] * (curSteps + incSteps) / fullSteps - travSteps[0]);
                    cutSteps[1] = (int)(0.5 + Steps[1] * (curSteps + incSteps) / fullSteps - travSteps[1]);
                    cutSteps[2] = (int)(0.5 + Steps[2] * (curSteps + incSteps) / fullSteps - travSteps[2]);
                    cutSteps[3] = (int)(0.5 + Steps[3] * (curSteps + incSteps) / fullSteps - travSteps[3]);

                    CalcPositionAdjustment(xSpeed, ySpeed, 0, 0, out xAdjustment, out yAdjustment);
                    this.WritePacket("MP-Cut", cutSteps[0] + xAdjustment, cutSteps[1] + yAdjustment, cutSteps[2], cutSteps[3], (int)(TICKRATE * packetSecs + 0.5), 0, speed);
                    curSteps = curSteps + incSteps;
                    travSteps[0] += cutSteps[0];
                    travSteps[1] += cutSteps[1];
                    travSteps[2] += cutSteps[2];
                    travSteps[3] += cutSteps[3];
                }

                // The rest of the cruise goes out as two equal halves at cruise speed, with
                // truncated counts. Each is skipped when its time is zero or less, but the
                // counters advance either way.
                incSteps = (fullSteps - decelDistance - curSteps) / 2;
                packetSecs = incSteps / speed;

                cutSteps[0] = (int)(Steps[0] * (curSteps + incSteps) / fullSteps - travSteps[0]);
                cutSteps[1] = (int)(Steps[1] * (curSteps + incSteps) / fullSteps - travSteps[1]);
                cutSteps[2] = (int)(Steps[2] * (curSteps + incSteps) / fullSteps - travSteps[2]);
                cutSteps[3] = (int)(Steps[3] * (curSteps + incSteps) / fullSteps - travSteps[3]);
                if (packetSecs > 0)
                {
                    CalcPositionAdjustment(xSpeed, ySpeed, 0, 0, out xAdjustment, out yAdjustment);
                    this.WritePacket("MP-Cut", cutSteps[0] + xAdjustment, cutSteps[1] + yAdjustment, cutSteps[2], cutSteps[3], (int)(TICKRATE * packetSecs + 0.5), 0, speed);
                }

                curSteps = curSteps + incSteps;
                travSteps[0] += cutSteps[0];
                travSteps[1] += cutSteps[1];
                travSteps[2] += cutSteps[2];
                travSteps[3] += cutSteps[3];

                incSteps = (fullSteps - decelDistance - curSteps);
                packetSecs = incSteps / speed;

                cutSteps[0] = (int)(Steps[0] * (curSteps + incSteps) / fullSteps - travSteps[0]);
                cutSteps[1] = (int)(Steps[1] * (curSteps + incSteps) / fullSteps - travSteps[1]);
                cutSteps[2] = (int)(Steps[2] * (curSteps + incSteps) / fullSteps - travSteps[2]);
                cutSteps[3] = (int)(Steps[3] * (curSteps + incSteps) / fullSteps - travSteps[3]);
                if (packetSecs > 0)
                {
                    CalcPositionAdjustment(xSpeed, ySpeed, 0, 0, out xAdjustment, out yAdjustment);
                    this.WritePacket("MP-Cut", cutSteps[0] + xAdjustment, cutSteps[1] + yAdjustment, cutSteps[2], cutSteps[3], (int)(TICKRATE * packetSecs + 0.5), 0, speed);
                }

                curSteps = curSteps + incSteps;
                travSteps[0] += cutSteps[0];
                travSteps[1] += cutSteps[1];
                travSteps[2] += cutSteps[2];
                travSteps[3] += cutSteps[3];

                // Braking lowers the speed by tempAccel times the packet time after each packet,
                // and does not go below endSpeed.
                while (curSteps + (incSteps * 2) < fullSteps)
                {
                    packetSecs = STD_DUR;
                    incSteps = (speed * packetSecs);

                    cutSteps[0] = (int)(0.5 + Steps[0] * (curSteps + incSteps) / fullSteps - travSteps[0]);
                    cutSteps[1] = (int)(0.5 + Steps[1] * (curSteps + incSteps) / fullSteps - travSteps[1]);
                    cutSteps[2] = (int)(0.5 + Steps[2] * (curSteps + incSteps) / fullSteps - travSteps[2]);
                    cutSteps[3] = (int)(0.5 + Steps[3] * (curSteps + incSteps) / fullSteps - travSteps[3]);
                    CalcPositionAdjustment(xSpeed, ySpeed, 0, 0, out xAdjustment, out yAdjustment);
                    this.WritePacket("MP-Cut", cutSteps[0] + xAdjustment, cutSteps[1] + yAdjustment, cutSteps[2], cutSteps[3], (int)(TICKRATE * packetSecs + 0.5), 0, speed);

                    curSteps = curSteps + incSteps;
                    travSteps[0] += cutSteps[0];
                    travSteps[1] += cutSteps[1];
                    travSteps[2] += cutSteps[2];
                    travSteps[3] += cutSteps[3];

                    speed = speed - tempAccel * packetSecs;
                    if (speed < endSpeed) speed = endSpeed;
                }

                // If the rest of the path takes under one STD_DUR at endSpeed, it all goes in the
                // final packet. Otherwise a packet at the current speed first takes speed / (speed
                // + endSpeed) of what is left.
                if ((fullSteps - curSteps) / endSpeed < STD_DUR)
                {
                    packetSecs = STD_DUR;
                }
                else
                {
                    incSteps = (fullSteps - curSteps) * speed / (speed + endSpeed);

                    packetSecs = incSteps / speed;
                    cutSteps[0] = (int)(0.5 + Steps[0] * incSteps / fullSteps);
                    cutSteps[1] = (int)(0.5 + Steps[1] * incSteps / fullSteps);
                    cutSteps[2] = (int)(0.5 + Steps[2] * incSteps / fullSteps);
                    cutSteps[3] = (int)(0.5 + Steps[3] * incSteps / fullSteps);
                    packetSecs = cutSteps[masterAxis] * fullSteps / (Steps[masterAxis] * speed);
                    if (cutSteps[0] != 0 || cutSteps[1] != 0 || cutSteps[2] != 0 || cutSteps[3] != 0)
                    {
                        CalcPositionAdjustment(xSpeed, ySpeed, 0, 0, out xAdjustment, out yAdjustment);
                        this.WritePacket("MP-Cut", cutSteps[0] + xAdjustment, cutSteps[1] + yAdjustment, cutSteps[2], cutSteps[3], (int)(TICKRATE * packetSecs + 0.5), 0, speed);
                    }

                    incSteps = packetSecs * speed;
                    curSteps = curSteps + incSteps;
                    travSteps[0] += cutSteps[0];
                    travSteps[1] += cutSteps[1];
                    travSteps[2] += cutSteps[2];
                    travSteps[3] += cutSteps[3];
                }

                incSteps = fullSteps - curSteps;
                packetSecs = incSteps / endSpeed;

                // The final packet sends each axis's exact remaining steps, timed from the master
                // axis at the current speed, and is skipped when nothing is left.
                cutSteps[0] = Steps[0] - travSteps[0];
                cutSteps[1] = Steps[1] - travSteps[1];
                cutSteps[2] = Steps[2] - travSteps[2];
                cutSteps[3] = Steps[3] - travSteps[3];

                packetSecs = cutSteps[masterAxis] * fullSteps / (Steps[masterAxis] * speed);
                incSteps = packetSecs * speed;

                if (cutSteps[0] != 0 || cutSteps[1] != 0 || cutSteps[2] != 0 || cutSteps[3] != 0)
                {
                    CalcPositionAdjustment(xSpeed, ySpeed, 0, 0, out xAdjustment, out yAdjustment);
                    this.WritePacket("MP-Cut", cutSteps[0] + xAdjustment, cutSteps[1] + yAdjustment, cutSteps[2], cutSteps[3], (int)(TICKRATE * packetSecs + 0.5), 0, endSpeed);
                }
            }
        }

        /// <summary>
        /// Cut profile for X, Y and R, with Z fixed at 0, using the same phases as ProfileCut.
        /// Speeds are given for XY and scaled by fullSteps / xySteps to the full path, so xySteps
        /// must be nonzero. The three-axis POS queues rotation-only changes in rStepRemainder
        /// instead of calling this.
        /// </summary>
        public void ProfileMove(int xSteps, int ySteps, int rSteps, int topSpeedXY, int startSpeedXY, int endSpeedXY, bool fullRamp)
        {
            double packetSecs, speed, accelDistance, decelDistance, fullSteps, xySteps;
            bool maxAxis_X = false, maxAxis_Y = false;

            // The flags mark the axis whose count sets packet times. X wins ties with Y and R, Y
            // wins ties with R, and with neither flag set R is used.
            if ((Math.Abs(xSteps) >= Math.Abs(ySteps)) && (Math.Abs(xSteps) >= Math.Abs(rSteps)))
            {
                maxAxis_X = true;
            }
            else if ((Math.Abs(ySteps) >= Math.Abs(xSteps)) && (Math.Abs(ySteps) >= Math.Abs(rSteps)))
            {
                maxAxis_Y = true;
            }

            double xAxis = (double)xSteps;
            double yAxis = (double)ySteps;
            double rAxis = (double)rSteps;

            xySteps = Math.Sqrt(xAxis * xAxis + yAxis * yAxis);
            fullSteps = Math.Sqrt(xAxis * xAxis + yAxis * yAxis + rAxis * rAxis);
            double topSpeed = topSpeedXY * fullSteps / xySteps;
            double startSpeed = startSpeedXY * fullSteps / xySteps;
            double endSpeed = endSpeedXY * fullSteps / xySteps;

            int xPartial = 0, yPartial = 0, rPartial = 0;

            if ((startSpeed * STD_DUR) > fullSteps) // 1 packet
            {
                packetSecs = (double)fullSteps / (double)startSpeed;
                this.WritePacket("MP-Cut", xSteps, ySteps, rSteps, 0, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, startSpeed);
            }
            else if ((startSpeed * STD_DUR + endSpeed * STD_DUR) > fullSteps) //2 Packets
            {
                double stepRatio;
                // Two packets: the first takes endSpeed / (startSpeed + endSpeed) of the path.
                // Each axis count adds half a step in the direction of travel before
                // Framework.ToInt, and the time is recomputed from the timing axis's count.
                double tempSteps = endSpeed * fullSteps / (startSpeed + endSpeed);
                packetSecs = tempSteps / startSpeed;
                stepRatio = tempSteps / fullSteps;
                if (xSteps != 0) xPartial = Framework.ToInt(0.5 * xSteps / Math.Abs(xSteps) + xSteps * stepRatio);
                if (ySteps != 0) yPartial = Framework.ToInt(0.5 * ySteps / Math.Abs(ySteps) + ySteps * stepRatio);
                if (rSteps != 0) rPartial = Framework.ToInt(0.5 * rSteps / Math.Abs(rSteps) + rSteps * stepRatio);

                if (maxAxis_X == true) packetSecs = xPartial * fullSteps / (xSteps * startSpeed);
                else if (maxAxis_Y == true) packetSecs = yPartial * fullSteps / (ySteps * startSpeed);
                else packetSecs = rPartial * fullSteps / (rSteps * startSpeed);

                this.WritePacket("MP-Cut", xPartial, yPartial, rPartial, 0, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, startSpeed);
                tempSteps = fullSteps - tempSteps;
                packetSecs = tempSteps / endSpeed;

                xPartial = Framework.ToInt(xSteps - xPartial);
                yPartial = Framework.ToInt(ySteps - yPartial);
                rPartial = Framework.ToInt(rSteps - rPartial);

                // The second packet is timed with endSpeed, the speed it is sent with.
                if (maxAxis_X == true) packetSecs = xPartial * fullSteps / (xSteps * endSpeed);
                else if (maxAxis_Y == true) packetSecs = yPartial * fullSteps / (ySteps * endSpeed);
                else packetSecs = rPartial * fullSteps / (rSteps * endSpeed);

                if (xPartial != 0 || yPartial != 0 || rPartial != 0)
                    this.WritePacket("MP-Cut", xPartial, yPartial, rPartial, 0, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, endSpeed);
            }
            else
            {
                // Path acceleration is AccelSpeed scaled so that the larger of X and Y accelerates
                // at AccelSpeed; rotation plays no part in this choice. When |X| equals |Y| the Y
                // branch is taken, which gives the same value.
                if (fullRamp)
                {
                    //let motion controller figure things out when deceleration move
                    if (Math.Abs(xSteps) > Math.Abs(ySteps))
                    {
                        speed = boardIni.AccelSpeed * fullSteps / Math.Abs(xSteps);
                    }
                    else
                    {
                        speed = boardIni.AccelSpeed * fullSteps / Math.Abs(ySteps);
                    }
                    accelDistance = 1 / 2.0 * (topSpeed * topSpeed - startSpeed * startSpeed) / speed;
                    decelDistance = 1 / 2.0 * (topSpeed * topSpeed - endSpeed * endSpeed) / speed;

                    // Same meeting-point peak as in ProfileCut, computed here in double, so the
                    // peak speed is not truncated to an int.
                    if (accelDistance + decelDistance > fullSteps)
                    {
                        topSpeed = Math.Sqrt(fullSteps * speed + 1 / 2.0 * (endSpeed * endSpeed + startSpeed * startSpeed));
                        accelDistance = 1 / 2.0 * (topSpeed * topSpeed - startSpeed * startSpeed) / speed;
                        decelDistance = 1 / 2.0 * (topSpeed * topSpeed - endSpeed * endSpeed) / speed;

                        if (decelDistance < 0)
                        {
                            topSpeed = Math.Sqrt(fullSteps * 2d * speed + startSpeed * startSpeed);
                            endSpeed = topSpeed;
                            accelDistance = fullSteps;
                            decelDistance = 0;
                        }

                        if (accelDistance < 0)
                        {
                            topSpeed = Math.Sqrt(fullSteps * 2d * speed + endSpeed * endSpeed);
                            startSpeed = topSpeed;
                            accelDistance = 0;
                            decelDistance = fullSteps;
                        }
                    }
                }
                else
                {
                    // Single-ramp case as in ProfileCut: brake over the whole path when topSpeed
                    // equals startSpeed, otherwise accelerate over the whole path.
                    if (topSpeed == startSpeed)
                    {
                        speed = 0.5 * (topSpeed * topSpeed - endSpeed * endSpeed) / fullSteps;
                        accelDistance = 0;
                        decelDistance = fullSteps;
                    }
                    else
                    {
                        speed = 0.5 * (topSpeed * topSpeed - startSpeed * startSpeed) / fullSteps;
                        accelDistance = fullSteps;
                        decelDistance = 0;
                    }


                    if (accelDistance < 0) accelDistance = 0;
                    if (decelDistance < 0) decelDistance = 0;

                    if (accelDistance > fullSteps) accelDistance = fullSteps;
                    if (decelDistance > fullSteps) decelDistance = fullSteps;
                }

                packetSecs = STD_DUR;
                double curSteps = 0;
                double xTotal = 0;
                double yTotal = 0;
                double rTotal = 0;
                double curSpeed = startSpeed;

                double curAmt = (curSpeed * packetSecs);

                // Half a step in the direction of travel is added before Framework.ToInt, for
                // positive and negative counts alike. Later counts subtract the running totals, so
                // rounding error does not build up.
                if (xSteps != 0) xPartial = Framework.ToInt(0.5 * xSteps / Math.Abs(xSteps) + xSteps * curAmt / fullSteps);
                if (ySteps != 0) yPartial = Framework.ToInt(0.5 * ySteps / Math.Abs(ySteps) + ySteps * curAmt / fullSteps);
                if (rSteps != 0) rPartial = Framework.ToInt(0.5 * rSteps / Math.Abs(rSteps) + rSteps * curAmt / fullSteps);

                // The ramp up raises the speed by the acceleration times STD_DUR after each
                // packet, and stops while two packets of room remain before accelDistance.
                while (curSteps + (curAmt * 2) < accelDistance)
                {
                    this.WritePacket("MP-Cut", xPartial, yPartial, rPartial, 0, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, curSpeed);
                    curSteps = curSteps + curAmt;
                    xTotal += xPartial;
                    yTotal += yPartial;
                    rTotal += rPartial;

                    packetSecs = STD_DUR;
                    curSpeed = curSpeed + speed * packetSecs;
                    curAmt = (curSpeed * packetSecs);

                    if (xSteps != 0) xPartial = Framework.ToInt(0.5 * xSteps / Math.Abs(xSteps) + xSteps * (curSteps + curAmt) / fullSteps - xTotal);
                    if (ySteps != 0) yPartial = Framework.ToInt(0.5 * ySteps / Math.Abs(ySteps) + ySteps * (curSteps + curAmt) / fullSteps - yTotal);
                    if (rSteps != 0) rPartial = Framework.ToInt(0.5 * rSteps / Math.Abs(rSteps) + rSteps * (curSteps + curAmt) / fullSteps - rTotal);
                }

                while (curSteps + (curAmt * 2) < fullSteps - decelDistance)
                {
                    packetSecs = STD_DUR;
                    curAmt = (curSpeed * packetSecs);

                    if (xSteps != 0) xPartial = Framework.ToInt(0.5 * xSteps / Math.Abs(xSteps) + xSteps * (curSteps + curAmt) / fullSteps - xTotal);
                    if (ySteps != 0) yPartial = Framework.ToInt(0.5 * ySteps / Math.Abs(ySteps) + ySteps * (curSteps + curAmt) / fullSteps - yTotal);
                    if (rSteps != 0) rPartial = Framework.ToInt(0.5 * rSteps / Math.Abs(rSteps) + rSteps * (curSteps + curAmt) / fullSteps - rTotal);

                    this.WritePacket("MP-Cut", xPartial, yPartial, rPartial, 0, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, curSpeed);
                    curSteps = curSteps + curAmt;
                    xTotal += xPartial;
                    yTotal += yPartial;
                    rTotal += rPartial;
                }

                // Two bridge packets split the rest of the cruise at cruise speed, with counts
                // converted without the half-step offset. Each is skipped when its time is zero or
                // less, but the totals advance either way.
                curAmt = (fullSteps - decelDistance - curSteps) / 2;
                packetSecs = curAmt / curSpeed;

                if (xSteps != 0) xPartial = Framework.ToInt(xSteps * (curSteps + curAmt) / fullSteps - xTotal);
                if (ySteps != 0) yPartial = Framework.ToInt(ySteps * (curSteps + curAmt) / fullSteps - yTotal);
                if (rSteps != 0) rPartial = Framework.ToInt(rSteps * (curSteps + curAmt) / fullSteps - rTotal);

                if (packetSecs > 0)
                    this.WritePacket("MP-Cut", xPartial, yPartial, rPartial, 0, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, curSpeed);
                curSteps = curSteps + curAmt;
                xTotal += xPartial;
                yTotal += yPartial;
                rTotal += rPartial;

                curAmt = fullSteps - decelDistance - curSteps;
                packetSecs = curAmt / curSpeed;

                if (xSteps != 0) xPartial = Framework.ToInt(xSteps * (curSteps + curAmt) / fullSteps - xTotal);
                if (ySteps != 0) yPartial = Framework.ToInt(ySteps * (curSteps + curAmt) / fullSteps - yTotal);
                if (rSteps != 0) rPartial = Framework.ToInt(rSteps * (curSteps + curAmt) / fullSteps - rTotal);
                if (packetSecs > 0)
                    this.WritePacket("MP-Cut", xPartial, yPartial, rPartial, 0, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, curSpeed);
                curSteps = curSteps + curAmt;
                xTotal += xPartial;
                yTotal += yPartial;
                rTotal += rPartial;

                // Braking lowers the speed by the acceleration times the packet time after each
                // packet, and does not go below endSpeed.
                while (curSteps + (curAmt * 2) < fullSteps)
                {
                    packetSecs = STD_DUR;
                    curAmt = (curSpeed * packetSecs);

                    if (xSteps != 0) xPartial = Framework.ToInt(0.5 * xSteps / Math.Abs(xSteps) + xSteps * (curSteps + curAmt) / fullSteps - xTotal);
                    if (ySteps != 0) yPartial = Framework.ToInt(0.5 * ySteps / Math.Abs(ySteps) + ySteps * (curSteps + curAmt) / fullSteps - yTotal);
                    if (rSteps != 0) rPartial = Framework.ToInt(0.5 * rSteps / Math.Abs(rSteps) + rSteps * (curSteps + curAmt) / fullSteps - rTotal);

                    this.WritePacket("MP-Cut", xPartial, yPartial, rPartial, 0, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, curSpeed);
                    curSteps = curSteps + curAmt;
                    xTotal += xPartial;
                    yTotal += yPartial;
                    rTotal += rPartial;

                    curSpeed = curSpeed - speed * packetSecs;
                    if (curSpeed < endSpeed) curSpeed = endSpeed;
                }

                // If the rest of the path takes under one STD_DUR at endSpeed, it all goes in the
                // final packet. Otherwise a packet at the current speed first takes curSpeed /
                // (curSpeed + endSpeed) of what is left.
                if ((fullSteps - curSteps) / endSpeed < STD_DUR)
                {
                    packetSecs = STD_DUR;
                }
                else
                {
                    curAmt = (fullSteps - curSteps) * curSpeed / (curSpeed + endSpeed);

                    packetSecs = curAmt / curSpeed;
                    if (xSteps != 0) xPartial = Framework.ToInt(xSteps * curAmt / fullSteps);
                    if (ySteps != 0) yPartial = Framework.ToInt(ySteps * curAmt / fullSteps);
                    if (rSteps != 0) rPartial = Framework.ToInt(rSteps * curAmt / fullSteps);

                    if (Math.Abs(xSteps) >= Math.Abs(ySteps) && Math.Abs(xSteps) >= Math.Abs(rSteps)) packetSecs = xPartial * fullSteps / (xSteps * curSpeed);
                    else if (Math.Abs(ySteps) >= Math.Abs(xSteps) && Math.Abs(ySteps) >= Math.Abs(rSteps)) packetSecs = yPartial * fullSteps / (ySteps * curSpeed);
                    else packetSecs = rPartial * fullSteps / (rSteps * curSpeed);

                    if (xPartial != 0 || yPartial != 0 || rPartial != 0)
                        this.WritePacket("MP-Cut", xPartial, yPartial, rPartial, 0, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, curSpeed);
                    curAmt = packetSecs * curSpeed;
                    curSteps = curSteps + curAmt;
                    xTotal += xPartial;
                    yTotal += yPartial;
                    rTotal += rPartial;
                }

                // The final packet carries each axis's exact remaining steps, timed by the
                // magnitude of the timing axis's share at the current speed, and is skipped when
                // nothing is left.
                curAmt = Math.Abs(fullSteps - curSteps);
                packetSecs = curAmt / endSpeed;
                xPartial = Framework.ToInt(xSteps - xTotal);
                yPartial = Framework.ToInt(ySteps - yTotal);
                rPartial = Framework.ToInt(rSteps - rTotal);
                if (maxAxis_X == true) packetSecs = Math.Abs(xPartial * fullSteps / (xSteps * curSpeed));
                else if (maxAxis_Y == true) packetSecs = Math.Abs(yPartial * fullSteps / (ySteps * curSpeed));
                else packetSecs = Math.Abs(rPartial * fullSteps / (rSteps * curSpeed));

                curAmt = packetSecs * curSpeed;

                if (xPartial != 0 || yPartial != 0 || rPartial != 0)
                    this.WritePacket("MP-Cut", xPartial, yPartial, rPartial, 0, Framework.ToInt(TICKRATE * packetSecs + 0.5), 0, endSpeed);
            }
        }
        #endregion Helpers
    }
}
