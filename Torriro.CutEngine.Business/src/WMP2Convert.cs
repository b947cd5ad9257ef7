/*
 * Generates motion commands for a cutting head: moving the current tool from park to a layer's
 * origin, and emitting single straight strokes for pen-like tools and for blades. Each routine
 * writes axis and tool commands through writer (PSX/PSY/PSR/PSZ, FD, DELAY, OCBU records) and then
 * mirrors the resulting head position into a CMCHeadState through mpUPOS, mpPOS, mpPD and mpPU, so
 * the next move starts from the tracked values. Coordinates written with PSX/PSY mostly subtract
 * the xHome/yHome offsets, while headPos keeps rail-relative values. The line converters first
 * extend the line by its backup and overcut, then clip it with CheckLineBounds, and return 1 when
 * the line counts a corner and 0 otherwise. The blade path calls OverRotCheck, which shifts the
 * tracked rotation by a full turn when the new angle is more than half a turn away.
 */
using System;
using Torriro.Common;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.Business {
	public partial class WMP2Convert : CMCConvert {
		/// <summary>
		/// Moves the head from park to the layer origin (RailMin plus offsets). Each tool case has
		/// its own order of axis writes and its own calibration adjustments, and a tool with no
		/// case emits nothing.
		/// </summary>
		private void UnparkToolZ2(int layer, int offsetX, int offsetY, CMCHeadState headPos, bool newLayer) {
			// For the first move of a new stacked layer above 0, the home offset is not
			// subtracted. Otherwise X is RailMin + offsetX - xHome. For example, RailMin 500,
			// offsetX 200 and xHome 50 give 650 normally and 700 for a new stacked layer.
			int targetX = configs.stacked && layer > 0 && newLayer ? boardIni.RailMin.ToInt() + offsetX : (boardIni.RailMin + offsetX - configs.xHome).ToInt();
			// Keeps the written X within the board width. Only the cases that write targetX
			// (Normal, Ninety on its first circuit, Intricate, Deep, Crease, Front45) get this
			// limit.
			if (targetX > boardIni.BoardWidth) {
				targetX = boardIni.BoardWidth.ToInt();
			}
			int railMin = boardIni.RailMin.ToInt();
			double rotationAdjust;
			switch (this.currentTool) {
				case ToolType.Normal:
					// X travels first at the current Y, with rotation and Z written as 0, and then
					// Y goes to the origin. The tracked rotation and Z are set to RotateStart and
					// ZOffset - MoveHeight without any matching PSR/PSZ write.
					this.writer.WriteCommand("BT");
					this.writer.PSX(targetX);
					this.writer.PSY(headPos.y);
					headPos.r = 0;
					this.writer.PSR(0);
					this.writer.PSZ(0);
					headPos.x = railMin + offsetX;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					this.writer.PSY((boardIni.RailMin + offsetY - configs.yHome).ToInt());
					headPos.y = railMin + offsetY;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					headPos.r = boardIni.RotateStart;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
					return;
				case ToolType.Ninety:
					this.writer.WriteCommand("NT");
					// Only the first circuit travels to the layer origin. Later circuits write the
					// current X, and in both branches Y is written shifted by HeadSeparation1.
					if (this.firstCircuit) {
						this.writer.PSX(targetX);
						this.writer.PSY(headPos.y + boardIni.HeadSeparation1);
						this.writer.PSR(headPos.r);
						this.writer.PSZ(0);
						headPos.x = railMin + offsetX;
						this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
						this.writer.PSY((boardIni.RailMin + offsetY - configs.yHome).ToInt());
						headPos.y = railMin + offsetY;
						this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					} else {
						this.writer.PSX(headPos.x.ToInt());
						this.writer.PSY(headPos.y + boardIni.HeadSeparation1);
						this.writer.PSR(headPos.r);
						this.writer.PSZ(0);
					}
					// The ninety tool starts a quarter turn from RotateStart, with the direction
					// chosen by ReverseNinetyTool, minus its calibration rotation. With
					// StepsPerRev 3600, RotateStart 0 and rotation 10, the written value is 890 or
					// -910. The tracked r stays at RotateStart.
					if (boardIni.ReverseNinetyTool) {
						this.writer.PSR((boardIni.RotateStart + 90 * boardIni.StepsPerRev / 360 - configs.ninety.master.rotation).ToInt());
					} else {
						this.writer.PSR((boardIni.RotateStart - 90 * boardIni.StepsPerRev / 360 - configs.ninety.master.rotation).ToInt());
					}
					headPos.r = boardIni.RotateStart;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
					return;
				case ToolType.Intricate:
					this.writer.WriteCommand("IT");
					this.writer.PSX(targetX);
					this.writer.PSY(headPos.y);
					this.writer.PSR(headPos.r);
					headPos.x = railMin + offsetX;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					this.writer.PSY((boardIni.RailMin + offsetY - configs.yHome).ToInt());
					headPos.y = railMin + offsetY;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					// Converts 39.6 degrees to rotation steps, giving 396 when StepsPerRev is
					// 3600. The written angle subtracts the intricate calibration, but the tracked
					// r is set to 0 and Z is left unchanged.
					double intricateStart = 39.6 * boardIni.StepsPerRev / 360.0;
					rotationAdjust = configs.intricate.master.rotation;
					this.writer.PSR((intricateStart - rotationAdjust).ToInt());
					headPos.r = 0;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					return;
				case ToolType.Deboss:
					// Deboss, Pen and Vinyl write no mode command and do not use the clamped
					// targetX. X and Y subtract the tool's xAdj/yAdj as well as the home offsets,
					// and headPos is assigned only after all three writes.
					this.writer.PSX((boardIni.RailMin + offsetX - configs.xHome - configs.debossMaster.xAdj).ToInt());
					this.mpUPOS(railMin + offsetX, 0, 0, 0);
					this.writer.PSY((boardIni.RailMin + offsetY - configs.yHome - configs.debossMaster.yAdj).ToInt());
					this.mpUPOS(railMin + offsetX, railMin + offsetY, 0, 0);
					this.writer.PSR(0);
					this.mpUPOS(railMin + offsetX, railMin + offsetY, 0, 0);
					headPos.x = railMin + offsetX;
					headPos.y = railMin + offsetY;
					headPos.r = 0;
					return;
				case ToolType.Pen:
					this.writer.PSX((boardIni.RailMin + offsetX - configs.xHome - configs.penMaster.xAdj).ToInt());
					this.mpUPOS(railMin + offsetX, 0, 0, 0);
					this.writer.PSY((boardIni.RailMin + offsetY - configs.yHome - configs.penMaster.yAdj).ToInt());
					this.mpUPOS(railMin + offsetX, railMin + offsetY, 0, 0);
					// PenAngleZ2 is treated as degrees and scaled to steps, while the tracked r
					// stays 0.
					this.writer.PSR(PenAngleZ2 * boardIni.StepsPerRev / 360);
					this.mpUPOS(railMin + offsetX, railMin + offsetY, 0, 0);
					headPos.x = railMin + offsetX;
					headPos.y = railMin + offsetY;
					headPos.r = 0;
					return;
				case ToolType.Vinyl:
					this.writer.PSX((boardIni.RailMin + offsetX - configs.xHome - configs.vinylMaster.xAdj).ToInt());
					this.mpUPOS(railMin + offsetX, 0, 0, 0);
					this.writer.PSY((boardIni.RailMin + offsetY - configs.yHome - configs.vinylMaster.yAdj).ToInt());
					this.mpUPOS(railMin + offsetX, railMin + offsetY, 0, 0);
					this.writer.PSR(VinylAngle * boardIni.StepsPerRev / 360);
					this.mpUPOS(railMin + offsetX, railMin + offsetY, 0, 0);
					headPos.x = railMin + offsetX;
					headPos.y = railMin + offsetY;
					headPos.r = 0;
					return;
				case ToolType.Deep:
					this.writer.WriteCommand("DT");
					this.writer.PSX(targetX);
					this.writer.PSY(headPos.y);
					this.writer.PSR(headPos.r);
					this.writer.PSZ(0);
					headPos.x = railMin + offsetX;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					this.writer.PSY((boardIni.RailMin + offsetY - configs.yHome).ToInt());
					headPos.y = railMin + offsetY;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					// Follows the Normal sequence except that the written rotation is RotateStart
					// minus the deep calibration. The tracked r is the uncorrected RotateStart.
					rotationAdjust = configs.deep.master.rotation;
					this.writer.PSR((boardIni.RotateStart - rotationAdjust).ToInt());
					headPos.r = boardIni.RotateStart;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
					return;
				case ToolType.Crease:
					this.writer.PSX(targetX);
					this.writer.PSY(headPos.y);
					this.writer.PSR(headPos.r);
					// Crease tracks X and Y two inches past the origin (2 * StepsPerInch, for
					// example 2000 steps at 1000 steps per inch), although the written coordinates
					// carry no such shift. Z is not touched.
					headPos.x = railMin + offsetX + (int)(2.0 * boardIni.StepsPerInch);
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					this.writer.PSY((boardIni.RailMin + offsetY - configs.yHome).ToInt());
					headPos.y = railMin + offsetY + (int)(2.0 * boardIni.StepsPerInch);
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					// Writes a quarter turn past RotateStart minus the crease calibration. The
					// tracked r keeps the quarter turn but drops the calibration.
					this.writer.PSR((boardIni.RotateStart + 90 * boardIni.StepsPerRev / 360 - configs.creaseMaster.rotation).ToInt());
					headPos.r = boardIni.RotateStart + 90 * boardIni.StepsPerRev / 360;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					return;
				case ToolType.Front45:
					// Repeats the Normal sequence under its own mode command.
					this.writer.WriteCommand("FT");
					this.writer.PSX(targetX);
					this.writer.PSY(headPos.y);
					headPos.r = 0;
					this.writer.PSR(0);
					this.writer.PSZ(0);
					headPos.x = railMin + offsetX;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					this.writer.PSY((boardIni.RailMin + offsetY - configs.yHome).ToInt());
					headPos.y = railMin + offsetY;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					headPos.r = boardIni.RotateStart;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
					headPos.z = boardIni.ZOffset - boardIni.MoveHeight;
					this.mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
					return;
				default:
					return;
			}
		}

		/// <summary>
		/// For stacked layers above 0, writes an X past the mat by matWidth plus StackOffset
		/// inches; for example, StackOffset 1.5 at 1000 steps per inch adds 1500 steps. headPos.x
		/// records RailMin + offsetX rather than that written X.
		/// </summary>
		private void UnparkStacked(int layer, int offsetX, CMCHeadState headPos) {
			if (!configs.stacked || layer == 0) {
				return;
			}
			int parkX = (boardIni.RailMin + offsetX - configs.xHome + configs.matWidth + boardIni.StackOffset * boardIni.StepsPerInch).ToInt();
			this.writer.PSX(parkX);
			headPos.x = boardIni.RailMin.ToInt() + offsetX;
			this.mpUPOS(headPos.x, headPos.y, headPos.r, 0);
		}

		/// <summary>
		/// Emits one straight stroke for a pen, deboss or vinyl tool. It lowers the tool at the
		/// clipped start, draws to the clipped end at lineSpeed, pulls back by the tool overshoot
		/// and writes two OCBU records.
		/// </summary>
		private int ConvertSimplePenLine(Line line, Tool tool, int layer, CMCHeadState headPos) {
			double startT = 0.0;
			double endT = 1.0;
			this.cutDist = 0;
			float depth = 0f;
			if (ToolUtil.IsPen(tool)) {
				// The overshoots are added into line.Overcut itself, so they lengthen the stroke
				// end computed below and remain on the Line object. Vinyl keeps a depth of 0.
				line.Overcut += configs.penMaster.overshoot;
				line.Overcut += configs.pen[ToolUtil.PenIndex(tool)].overshoot;
				depth = (float)(configs.pen[ToolUtil.PenIndex(tool)].depth * boardIni.DepthInc);
			} else if (ToolUtil.IsDeboss(tool)) {
				line.Overcut += configs.debossMaster.overshoot + configs.deboss[ToolUtil.DebossIndex(tool)].overshoot;
				depth = (float)(configs.deboss[ToolUtil.DebossIndex(tool)].depth * boardIni.DepthInc);
			} else if (ToolUtil.IsVinyl(tool)) {
				line.Overcut += configs.vinylMaster.overshoot + configs.vinyl[0].overshoot;
			}
			double sinAngle = Math.Sin(line.StartAngle);
			double cosAngle = Math.Cos(line.StartAngle);
			// The stroke is extended backward by Backup along StartAngle and forward by Overcut
			// along EndAngle. For example, End (1000,0), EndAngle 0 and Overcut 30 give x = 1030.
			double startX = line.Start.X - line.Backup * cosAngle;
			double startY = line.Start.Y - line.Backup * sinAngle;
			sinAngle = Math.Sin(line.EndAngle);
			cosAngle = Math.Cos(line.EndAngle);
			double x = line.End.X + line.Overcut * cosAngle;
			double y = line.End.Y + line.Overcut * sinAngle;
			double dx = x - startX;
			double dy = y - startY;
			this.CheckEntityClampBounds(line, layer);
			// CheckLineBounds may narrow the segment to the fraction startT..endT of its length. When
			// it returns false, nothing is emitted and the line counts no corner.
			if (!this.CheckLineBounds(line, startX, startY, x, y, ref startT, ref endT, layer)) {
				return 0;
			}
			if (line.CountCorners) {
				this.writer.NC();
			}
			// startT and endT are fractions of the extended segment. On a 1000-step X run starting
			// at 0, startT 0.1 puts downX at 100.
			x = startX + endT * dx;
			y = startY + endT * dy;
			double downX = startX + startT * dx;
			double downY = startY + startT * dy;
			this.mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
			int headOffsetX = 0;
			int headOffsetY = 0;
			// headOffsetX and headOffsetY are fixed at 0, so the head goes straight to the down
			// point.
			headPos.x = downX.ToInt() - headOffsetX;
			headPos.y = downY.ToInt() - headOffsetY;
			this.mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
			// Pen and vinyl put the pen down before the foot. Deboss puts the foot down first,
			// then the pen if it is still up.
			if (headPos.foot == CMCPenPosition.Up || headPos.pen == CMCPenPosition.Up) {
				this.mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
				if (ToolUtil.IsPen(tool) || ToolUtil.IsVinyl(tool)) {
					this.mpPD(headPos, depth);
					headPos.pen = CMCPenPosition.Down;
				}
				if (headPos.foot == CMCPenPosition.Up) {
					this.writer.FD(this.currentTool);
					headPos.foot = CMCPenPosition.Down;
				}
				if (ToolUtil.IsDeboss(tool) && headPos.pen == CMCPenPosition.Up) {
					this.mpPD(headPos, depth);
					headPos.pen = CMCPenPosition.Down;
				}
			}
			headPos.x = x.ToInt();
			headPos.y = y.ToInt();
			this.mpPOS(
				headPos.x,
				headPos.y,
				headPos.r,
				headPos.z,
				this.lineSpeed.ToInt(),
				line.StartSpeed.ToInt(),
				line.EndSpeed.ToInt(),
				true,
				false
			);
			// cutDist holds only the nominal Start-to-End length of this line, excluding backup,
			// overcut and clipping.
			this.cutDist += MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y).ToInt();
			double overshoot = 0.0;
			// After the stroke, pens pause for PlungeDelay and stay down. Deboss lifts with mpPU
			// when its plunge flag is set and otherwise only waits its delay. Vinyl with plunge
			// marks the pen Up without writing any command.
			if (ToolUtil.IsPen(tool)) {
				this.writer.DELAY(boardIni.PlungeDelay);
				overshoot = configs.pen[ToolUtil.PenIndex(tool)].overshoot + configs.penMaster.overshoot;
			} else if (ToolUtil.IsDeboss(tool)) {
				if (configs.deboss[ToolUtil.DebossIndex(tool)].plunge) {
					this.mpPU(headPos, depth);
					headPos.pen = CMCPenPosition.Up;
				} else {
					this.writer.DELAY(configs.deboss[ToolUtil.DebossIndex(tool)].delay);
				}
				overshoot = configs.debossMaster.overshoot + configs.deboss[ToolUtil.DebossIndex(tool)].overshoot;
			} else if (ToolUtil.IsVinyl(tool)) {
				if (configs.vinyl[0].plunge) {
					headPos.pen = CMCPenPosition.Up;
				}
				overshoot = configs.vinylMaster.overshoot + configs.vinyl[0].overshoot;
			}
			// Backs up along EndAngle at BaseSpeed by the same overshoot that was added to
			// Overcut; for example, overshoot 20 at EndAngle 0 moves X back by 20.
			headPos.x = headPos.x - (overshoot * Math.Cos(line.EndAngle)).ToInt();
			headPos.y = headPos.y - (overshoot * Math.Sin(line.EndAngle)).ToInt();
			this.mpPOS(headPos.x, headPos.y, headPos.r, headPos.z, boardIni.BaseSpeed, boardIni.BaseSpeed, boardIni.BaseSpeed, true, false);
			// Record 0 pairs the nominal start with the clipped down point, and record 1 pairs the
			// nominal end with the clipped stroke end. The "0" format writes the coordinates with
			// no decimals.
			this.writer.WriteCommand("OCBU,0," + tool.PathStartToken + "," + (line.ExteriorBU ? "1" : "0") + "," + line.Start.X.ToString("0") + "," + line.Start.Y.ToString("0") + "," + downX.ToString("0") + "," + downY.ToString("0"));
			this.writer.WriteCommand("OCBU,1," + tool.PathStartToken + "," + (line.ExteriorOC ? "1" : "0") + "," + line.End.X.ToString("0") + "," + line.End.Y.ToString("0") + "," + x.ToString("0") + "," + y.ToString("0"));
			return line.CountCorners ? 1 : 0;
		}

		/// <summary>
		/// When target r is more than half a revolution from the tracked rotation, shifts the
		/// tracked value one full revolution toward it and writes it with PSR. For example, with
		/// StepsPerRev 3600, headPos.r 100 and r 3500, the gap of 3400 exceeds 1800, so headPos.r
		/// becomes 3700 and the next move is -200. Each call shifts by at most one revolution.
		/// </summary>
		private void OverRotCheck(int r, ref CMCHeadState headPos) {
			if ((double)(r - headPos.r) > Math.Abs((double)boardIni.StepsPerRev / 2.0)) {
				headPos.r += Math.Abs((double)boardIni.StepsPerRev).ToInt();
				this.writer.PSR(headPos.r);
			} else if ((double)(headPos.r - r) > Math.Abs((double)boardIni.StepsPerRev / 2.0)) {
				headPos.r -= Math.Abs((double)boardIni.StepsPerRev).ToInt();
				this.writer.PSR(headPos.r);
			}
		}

		/// <summary>
		/// Emits one blade cut. It lifts if needed, rotates to the start angle at the clipped down
		/// point and plunges, may adjust the angle near either end, cuts to the clipped end, then
		/// backs off and lifts.
		/// </summary>
		private int ConvertSimpleBladeLine(Line line, Tool tool, int layer, CMCHeadState headPos) {
			double startT = 0.0;
			double endT = 1.0;
			// Scales lineSpeed by length over the larger axis span, so the dominant axis moves at
			// lineSpeed. A line with 1000 steps on each axis is about 1414 long, which gives 1.414
			// * lineSpeed; an axis-aligned line gets lineSpeed.
			double feedSpeed = this.lineSpeed * MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y) / Math.Max(
				Math.Abs(line.Start.X - line.End.X),
				Math.Abs(line.Start.Y - line.End.Y)
			);
			float depth = (float)this.GetDepthFromTool(tool, layer);
			this.cutDist = 0;
			double sinAngle = Math.Sin(line.StartAngle);
			double cosAngle = Math.Cos(line.StartAngle);
			double startX = line.Start.X - line.Backup * cosAngle;
			double startY = line.Start.Y - line.Backup * sinAngle;
			sinAngle = Math.Sin(line.EndAngle);
			cosAngle = Math.Cos(line.EndAngle);
			double endX = line.End.X + line.Overcut * cosAngle;
			double endY = line.End.Y + line.Overcut * sinAngle;
			double dx = endX - startX;
			double dy = endY - startY;
			this.CheckEntityClampBounds(line, layer);
			if (!this.CheckLineBounds(line, startX, startY, endX, endY, ref startT, ref endT, layer)) {
				return 0;
			}
			if (line.CountCorners) {
				this.writer.NC();
			}
			endX = startX + endT * dx;
			endY = startY + endT * dy;
			double downX = startX + startT * dx;
			double downY = startY + startT * dy;
			// Converts radians to rotation steps at StepsPerRev/2 steps per PI; with 3600 steps
			// per revolution, StartAngle PI/2 gives 900 + RotateOrigin. OverRotCheck receives the
			// value truncated by the (int) cast, and headPos.r later takes r.ToInt().
			double r = boardIni.StepsPerRev / 2.0 * line.StartAngle / Math.PI + boardIni.RotateOrigin;
			this.OverRotCheck((int)r, ref headPos);
			// A pen left down by an earlier cut is lifted before travel. The blade is then plunged
			// at the down point whatever its earlier state.
			if (headPos.pen == CMCPenPosition.Down) {
				headPos.pen = CMCPenPosition.Up;
				this.mpPU(headPos, depth);
			}
			this.mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
			int headOffsetX = 0;
			int headOffsetY = 0;
			headPos.x = downX.ToInt() - headOffsetX;
			headPos.y = downY.ToInt() - headOffsetY;
			headPos.r = r.ToInt();
			this.mpUPOS(headPos.x, headPos.y, headPos.r, headPos.z);
			if (headPos.foot == CMCPenPosition.Up || headPos.pen == CMCPenPosition.Up) {
				this.mpRO(headPos.x, headPos.y, headPos.r, headPos.z);
				if (headPos.foot == CMCPenPosition.Up) {
					this.writer.FD(this.currentTool);
					headPos.foot = CMCPenPosition.Down;
				}
			}
			this.mpPD(headPos, depth);
			headPos.pen = CMCPenPosition.Down;
			double chordAngle = Math.Atan2(line.End.Y - line.Start.Y, line.End.X - line.Start.X);
			int rotSteps;
			// When the start angle differs from the chord direction, the blade first cuts one inch
			// at the start angle, ending at the line start. This happens only if that one-inch
			// fraction lies inside the clipped range [startT, endT].
			if (Math.Abs(line.StartAngle - chordAngle) > 0.0001) {
				// oneInchT is one inch as a fraction of the extended length; 1000 steps per inch
				// on a 4000-step segment gives 0.25. Overwriting downX/downY here also changes the
				// point that the OCBU,0 record reports.
				double oneInchT = boardIni.StepsPerInch / Math.Sqrt(dx * dx + dy * dy);
				if (startT < oneInchT && oneInchT < endT) {
					downX = line.Start.X;
					downY = line.Start.Y;
					rotSteps = (boardIni.StepsPerRev / 2.0 * line.StartAngle / Math.PI + boardIni.RotateOrigin).ToInt();
					this.mpPOS(
						downX.ToInt(),
						downY.ToInt(),
						rotSteps,
						headPos.z,
						feedSpeed.ToInt(),
						line.StartSpeed.ToInt(),
						line.EndSpeed.ToInt(),
						true,
						true
					);
				}
			}
			// By default the final move rotates to EndAngle. When the branch below runs, the cut
			// reaches line.End at the chord angle, and the final move keeps that chord rotation.
			rotSteps = (boardIni.StepsPerRev / 2.0 * line.EndAngle / Math.PI + boardIni.RotateOrigin).ToInt();
			if (Math.Abs(line.EndAngle - chordAngle) > 0.0001) {
				// lastInchT marks one inch before the extended end, for example 0.75 on the same
				// 4000-step segment. This branch also overwrites downX/downY used by the OCBU,0
				// record.
				double lastInchT = 1.0 - boardIni.StepsPerInch / Math.Sqrt(dx * dx + dy * dy);
				if (lastInchT > startT && lastInchT < endT) {
					downX = line.End.X;
					downY = line.End.Y;
					rotSteps = (boardIni.StepsPerRev / 2.0 * chordAngle / Math.PI + boardIni.RotateOrigin).ToInt();
					this.mpPOS(
						downX.ToInt(),
						downY.ToInt(),
						rotSteps,
						headPos.z,
						feedSpeed.ToInt(),
						line.StartSpeed.ToInt(),
						line.EndSpeed.ToInt(),
						true,
						true
					);
				}
			}
			headPos.x = endX.ToInt();
			headPos.y = endY.ToInt();
			headPos.r = rotSteps.ToInt();
			this.mpPOS(
				headPos.x,
				headPos.y,
				headPos.r,
				headPos.z,
				feedSpeed.ToInt(),
				line.StartSpeed.ToInt(),
				line.EndSpeed.ToInt(),
				true,
				true
			);
			this.cutDist += MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y).ToInt();
			// unplungeBackoff is scaled by StepsPerInch/1000, so 50 at 1000 steps per inch is 50
			// steps. The retreat runs back along the chord at BaseSpeed before the blade is
			// lifted.
			double backoff = boardIni.StepsPerInch * unplungeBackoff / 1000.0;
			endX = headPos.x - backoff * Math.Cos(chordAngle);
			endY = headPos.y - backoff * Math.Sin(chordAngle);
			this.writer.DELAY(1);
			this.mpPOS(
				endX.ToInt(),
				endY.ToInt(),
				headPos.r,
				headPos.z,
				boardIni.BaseSpeed.ToInt(),
				boardIni.BaseSpeed.ToInt(),
				boardIni.BaseSpeed.ToInt(),
				true,
				true
			);
			headPos.x = endX.ToInt();
			headPos.y = endY.ToInt();
			this.mpPU(headPos, depth);
			this.writer.WriteCommand("OCBU,0," + tool.PathStartToken + "," + (line.ExteriorBU ? "1" : "0") + "," + line.Start.X.ToString("0") + "," + line.Start.Y.ToString("0") + "," + downX.ToString("0") + "," + downY.ToString("0"));
			// Record 1 reports the backed-off position, because the retreat overwrote endX/endY;
			// in the pen routine, record 1 carries the clipped stroke end instead.
			this.writer.WriteCommand("OCBU,1," + tool.PathStartToken + "," + (line.ExteriorOC ? "1" : "0") + "," + line.End.X.ToString("0") + "," + line.End.Y.ToString("0") + "," + endX.ToString("0") + "," + endY.ToString("0"));
			return line.CountCorners ? 1 : 0;
		}
	}
}
