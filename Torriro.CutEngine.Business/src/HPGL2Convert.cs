/*
 * Turns one layer's circuits into command strings. Convert normalises and adjusts the circuits,
 * then runs tool passes in a fixed order: vinyl, pen, deboss, V-groove, hinge, crease, and finally
 * front or back cuts. Each pass writes through the shared HPGL2Writer and returns a motion count
 * that Convert sums. Every pass sends its circuits' Line and Spline entities through ConvertLine
 * and ConvertSpline, which emit moves, plunges and lifts while tracking pen, foot, position and
 * rotation in a CMCHeadState. Tangent plunging is carried between entity calls in cutDist,
 * movingPlunge, nudge and nudgeFactor, so a circuit's entities must be converted in order. Tools
 * are swapped with HPGLParkTool and HPGLUnparkTool based on currentTool, and several passes change
 * boardIni and configs values for their own duration.
 */
using System;
using System.Collections.Generic;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.Business
{
	/// <summary>
	/// Conversion back end that installs an HPGL2Writer as the base class's writer and overrides
	/// each tool pass plus the Line and Spline emitters. The passes share the writer, headState,
	/// currentTool and the tangent-plunge fields.
	/// </summary>
	public class HPGL2Convert : CMCConvert
	{
		/// <summary>
		/// The base constructor runs first, so boardIni and configs are available when the writer
		/// is built from them. Convert later points the writer at each call's configs.
		/// </summary>
		public HPGL2Convert(WizHardwareFlavor hardwareFlavor, BimType bimTarget)
			: base(hardwareFlavor, bimTarget)
		{
			this.writer = new HPGL2Writer(this.boardIni, this.configs);
		}

		/// <summary>
		/// Number of waypoints the writer recorded during the most recent Convert, which zeroes the
		/// counter before emitting. Returns 0 when there is no writer.
		/// </summary>
		public override int Waypoints
		{
			get
			{
				if (this.writer == null)
				{
					return 0;
				}
				return ((HPGL2Writer)this.writer).WayPointCount;
			}
		}

		/// <summary>
		/// Returns the sum of the per-pass motion counts, which are corner counts from ConvertLine
		/// and ConvertSpline. Writer output is appended to commands, so entries already in the list
		/// stay in front. configs is changed in place: mat size is capped at the board size and, in
		/// outside-cut mode, the origin is shifted.
		/// </summary>
		public override int Convert(Circuits circuits, ConvertConfig configs, int layer, List<string> commands, ZoneState zoneState)
		{
			// Stored on the instance and the writer before any adjustment runs, because the
			// helpers below read this.configs and this.zoneState rather than the parameters.
			this.configs = configs;
			this.writer.Configs = configs;
			this.zoneState = zoneState;

			this.defaults.Refresh();

			// One counter per pass; a pass that is skipped leaves its counter at zero in the final
			// sum.
			int penMotion = 0;
			int vGrooveMotion = 0;
			int hingeMotion = 0;
			int vinyleMotion = 0;
			int frontMotion = 0;
			int backMotion = 0;
			int debossMotion = 0;
			int creaseMotion = 0;

			((HPGL2Writer)this.writer).WayPointCount = 0;

			// Every circuit has its direction set and its arcs turned into splines first. The
			// passes below dispatch only Line and Spline entities and pass over any other entity
			// type.
			foreach (Circuit circuit in circuits)
			{
				circuit.SetDirection();
				circuit.ArcToSpline();
			}

			// The whole-set adjustment runs before the per-circuit tangent and counterclockwise
			// adjustments that follow.
			this.CircuitAdjust(circuits, layer, zoneState);

			// For each circuit TanCheck runs before CCWAdj, and SetOutsideTool runs only after
			// every circuit has had both.
			foreach (Circuit circuit in circuits)
			{
				this.TanCheck(circuit, layer);
				this.CCWAdj(circuit, layer);
			}
			this.SetOutsideTool(circuits);

			// The ninety-degree outside optimisation runs only when the Bevel tool is licensed,
			// use90Outside is set and the zone's outside mode is something other than AsDesigned.
			if (((CMCTool.IsToolLicensed(ToolType.Bevel)) && (configs.use90Outside)) && (zoneState.OutsideMode != OutsideCutMode.AsDesigned))
			{
				OutsideOptimization opt = new OutsideOptimization(boardIni, this.configs, this.hardwareFlavor);
				opt.OptimizeNinetyAdvanced(circuits, layer, zoneState);
			}
			foreach (Circuit circuit in circuits)
			{
				// The closed flag is read before HeadAdj runs, so OCBUAdj receives the value from
				// before the head adjustment.
				bool isClosed = circuit.Closed;
				this.HeadAdj(circuit, layer);
				this.OCBUAdj(circuit, layer, isClosed);
			}

			// Mat dimensions are capped at the board size. For example, a 40000-step mat width on
			// a 38000-step board becomes 38000, and the cap stays in configs after the call.
			configs.matWidth = Math.Min(configs.matWidth, boardIni.BoardWidth);
			configs.matHeight = Math.Min(configs.matHeight, boardIni.BoardHeight);

			// Rail minimums are made origin-relative while the passes run and are restored after
			// the bounds checks. With RailMin 500 and originX 2000, railMinX is -1500 during the
			// passes and 500 again afterwards.
			configs.railMinX = boardIni.RailMin;
			configs.railMinY = boardIni.RailMin;
			configs.railMinX -= configs.originX;
			configs.railMinY -= configs.originY;

			// Shared by reference with every pass. The vinyl, pen and deboss passes subtract their
			// tool's x/y adjustment before emitting and add it back afterwards, so the offsets are
			// back at zero between passes.
			int offsetX = 0;
			int offsetY = 0;

			this.unplungeBackoff = boardIni.BevelUnplungeBackoff;

			// Cleared only after all circuit adjustments, so the command list holds just this
			// call's output.
			writer.Clear();
			// Passes run in a fixed order and share headState and the offsets, so each pass starts
			// from the head position and tool the previous pass left. Vinyl, pen and deboss
			// require both a license and a circuit of that tool on the layer.
			if (CMCTool.IsToolLicensed(ToolType.VinylCutter) && (ContainsTool(circuits, ToolType.VinylCutter, layer)))
			{
				vinyleMotion = ConvertVinylCircuits(circuits, layer, this.headState, ref offsetX, ref offsetY);
			}
			if (CMCTool.IsToolLicensed(ToolType.PenMount) && (ContainsTool(circuits, ToolType.PenMount, layer)))
				penMotion = this.ConvertPenCircuits(circuits, layer, this.headState, ref offsetX, ref offsetY);

			if (CMCTool.IsToolLicensed(ToolType.DebossTool) && (ContainsTool(circuits, ToolType.DebossTool, layer)))
			{
				debossMotion = this.ConvertDebossCircuits(circuits, layer, this.headState, ref offsetX, ref offsetY);
			}
			// The V-groove, hinge and crease passes run when such circuits are present; the crease
			// pass checks its license per circuit.
			if (ToolUtil.ContainsVGroove(circuits))
				vGrooveMotion = this.ConvertVGrooveCircuits(circuits, layer, this.headState, ref offsetX, ref offsetY);

			if (ToolUtil.ContainsHinge(circuits))
				hingeMotion = this.ConvertHingeCircuits(circuits, layer, this.headState, ref offsetX, ref offsetY);

			if (ToolUtil.ContainsCrease(circuits))
				creaseMotion = this.ConvertCreaseCircuits(circuits, layer, this.headState, ref offsetX, ref offsetY);

			// The remaining circuits go to exactly one of the front or back passes, chosen by the
			// layer's cutFromFront flag.
			if (ContainsNormalCircuits(circuits))
			{
				if (configs.cutFromFront[layer])
				{
					frontMotion = ConvertFrontCircuits(circuits, layer, this.headState, ref offsetX, ref offsetY);
				}
				else
				{
					backMotion = ConvertBackCircuits(circuits, layer, this.headState, ref offsetX, ref offsetY);
				}
			}

			// Width check: mat extent plus origin is compared with the sheet width in steps,
			// allowing one step of tolerance. With a 32-inch sheet at 1000 steps per inch,
			// matWidth 30000 plus originX 2500 gives 32500, which exceeds 32000 and reports code 1
			// unless this is the right zone.
			if ((configs.matWidth + configs.originX - (zoneState.SheetSize.Width * boardIni.StepsPerInch)) > 1)
			{
				if(!zoneState.IsRightZone)
				{
					configs.BoundsFail(ConvertConfig.BoundaryType.Width, 1, layer);
				}
			}

			// In the right zone, code 0 is reported when the board width left beyond the sheet
			// width exceeds originX. The height overrun is checked only when that test does not
			// fire, and it is reported with code 2.
			if ((((boardIni.BoardWidth - ((zoneState.SheetSize.Width) * boardIni.StepsPerInch)) > configs.originX) && zoneState.IsRightZone))
			{
				configs.BoundsFail(ConvertConfig.BoundaryType.Width, 0, layer);
			}
			else if ((configs.matHeight + configs.originY - (zoneState.SheetSize.Height * boardIni.StepsPerInch)) > 1)
			{
				configs.BoundsFail(ConvertConfig.BoundaryType.Width, 2, layer);
			}

			// Reverses the origin-relative shift of the rail minimums made before the passes.
			configs.railMinX += configs.originX;
			configs.railMinY += configs.originY;

            // In outside-cut mode the origin itself is moved back by RailMin. This change stays in
            // configs for the caller.
            if( zoneState.CutOutside )
            {
                configs.originX -= boardIni.RailMin;
                configs.originY -= boardIni.RailMin;
            }
			// Cleared on the left zone's state whichever zone was converted.
			ControllerGlobals.CMC.LeftZone.State.NeedsConvertRefresh = false;


			// The writer's commands are copied into the caller's list.
			commands.AddRange(writer.GetCommands());

			return penMotion + debossMotion + vGrooveMotion + hingeMotion + frontMotion + backMotion + vinyleMotion + creaseMotion;
		}

		/// <summary>
		/// Emits vinyl cuts grouped by vinyl index 0 to 8. For each index present, it unclamps,
		/// sets the height and index, clamps, writes the setup commands and unparks. It then
		/// converts that index's circuits, adding a tangent overcut where needed, parks and
		/// restores the offsets. matHeight, PlungeDelay, the speeds, DisRotate, ArcMinStep and
		/// DoWiggle are changed for the pass and put back before returning.
		/// </summary>
		protected override int ConvertVinylCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
		{
			// Vinyl work is limited to the board height minus PenWarnHeight. With a board height
			// of 24000 and PenWarnHeight 2000, a 23000-step mat is treated as 22000 until the pass
			// ends.
			double originalMatHeight = configs.matHeight;
			configs.matHeight = Math.Min(originalMatHeight, boardIni.BoardHeight - boardIni.PenWarnHeight);
			int plungeDelay = boardIni.PlungeDelay;
			int oldLineSpeed = lineSpeed;
			int oldArcSpeed = arcSpeed;
			
			bool oldDisRotate = boardIni.DisRotate;
			int oldArcMinStep = boardIni.ArcMinStep;
			boardIni.ArcMinStep = boardIni.DebossArcMinStep;
			writer.DoWiggle = false;
			int entityMotion = 0;
			int tanIndex = 0;
			// penIndex runs from 1 to 9 while VinylIndex is compared with penIndex - 1, so vinyl
			// indices 0 to 8 are covered. VN is sent with the 1-based value.
			for (int penIndex = 1; penIndex <= 9; ++penIndex)
			{
				bool containsPen = false;
				// The scan also matches zero-length circuits, so setup for an index is emitted
				// even if every matching circuit is later skipped for having no length.
				foreach (Circuit circ in circuits)
				{
					if (ToolUtil.IsVinyl(circ.Tool) && ToolUtil.VinylIndex(circ.Tool) == (penIndex - 1))
					{
						containsPen = true;
						break;
					}
				}
				if (containsPen)
				{
					writer.UNCLAMP();
					writer.WriteCommand("VH " + (circuits.GetPenHeight()).ToString());
					writer.WriteCommand("PU");

					writer.WriteCommand("VN " + (penIndex).ToString());
					currentTool = ToolType.VinylCutter;
					

					writer.CLAMP();

					// Delay, offsets and overshoot come from the first vinyl settings set,
					// whatever the index.
					PenDebossSet vinyl = configs.vinyl[0];
					boardIni.PlungeDelay = vinyl.delay;

					lineSpeed = boardIni.VinylSpeed;
					arcSpeed = boardIni.VinylSpeed;

					// The tool offset is subtracted while this index runs, and the Y term also
					// removes the depth allowance. For example, yAdj 100, DepthInc 0.01, depth 5
					// and 1000 steps per inch give 100 - 50 = 50 steps.
					offsetX -= (int)vinyl.xAdj;
					offsetY -= (int)(vinyl.yAdj - boardIni.DepthInc * vinyl.depth * boardIni.StepsPerInch);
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
					//add plunge delay
					writer.SET13(boardIni.PlungeDelay);
					this.HPGLUnparkTool(layer, offsetX, offsetY, headPos);

					// Speeds are looked up for the vinyl tool at the layer's material thickness,
					// replacing the VinylSpeed values set above, and the line speed is sent.
					this.GetToolSpeeds(currentTool, out this.lineSpeed, out this.arcSpeed, out this.lineAccel, out this.lineAccelMax, out this.arcAccel, out this.arcAccelMax, this.configs.matThickness[layer]);
					writer.PS(lineSpeed, lineAccel, lineAccelMax);


					// Rotation is disabled while vinyl circuits run. The head is marked foot Up
					// and pen Down, so the first entity lowers the foot, and the pen-up test does
					// not reset cutDist.
					boardIni.DisRotate = true;
					headPos.foot = CMCPenPosition.Up;
					headPos.pen = CMCPenPosition.Down;
					foreach (Circuit circuit in circuits)
					{
						// Zero-length circuits are skipped. The entity loop converts Lines and
						// Splines in order and adds up their corner counts.
						if ((circuit.GetLength() != 0.0) && ToolUtil.IsVinyl(circuit.Tool) && ToolUtil.VinylIndex(circuit.Tool) == penIndex - 1)
						{
							OnConvertProgress();
							for (int i = 0; i < circuit.Entities.Count; ++i)
							{
								if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
									entityMotion += this.ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, headPos);
								else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
									entityMotion += this.ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, headPos);
							}
							// When the circuit starts tangentially, its start is cut again until
							// cutDist reaches DebossTanOvercut or the pen lifts. Each replayed
							// entity is appended to the circuit as a copy with corner counting off
							// and NudgeUnplunge on. The circuit keeps these extra entities
							// afterwards, and the wrapping index runs over the grown list.
							CircuitEntity temp = circuit.Entities[0];
							if (temp.StartTan)
							{
								this.cutDist = 0;
								tanIndex = 0;
								headPos.pen = CMCPenPosition.Down;
								while (this.cutDist < boardIni.DebossTanOvercut && headPos.pen == CMCPenPosition.Down)
								{
									temp = circuit.Entities[tanIndex];
									circuit.Entities.Add((CircuitEntity)Activator.CreateInstance(temp.GetType(), temp));
									circuit.LastEntity.CountCorners = false;
									circuit.LastEntity.NudgeUnplunge = true;
									// Corner counts from replayed entities are not added to the
									// result.
									if (temp.EntityType == CircuitEntityType.Line)
										this.ConvertLine((Line)temp, circuit.Tool, layer, headPos);
									else if (temp.EntityType == CircuitEntityType.Spline)
										this.ConvertSpline((Spline)temp, circuit.Tool, layer, headPos);
									tanIndex = (tanIndex + 1) % circuit.Entities.Count;
								}
							}
							// The foot is raised after each circuit so the next circuit starts
							// with a fresh foot-down.
							if (headPos.foot == CMCPenPosition.Down)
							{
								writer.FU();
								headPos.foot = CMCPenPosition.Up;
							}
						}
					}
					//parkTool
					boardIni.DisRotate = oldDisRotate;
					// Parks, then adds the offsets back. The head position is recomputed from
					// RailMin, the restored offsets and the configured home: RailMin 500, offsetX
					// 0 and xHome 200 give x = 300.
					this.HPGLParkTool(layer, offsetX, offsetY, headPos);
					offsetX += (int)vinyl.xAdj;
					offsetY += (int)(vinyl.yAdj - boardIni.DepthInc * vinyl.depth * boardIni.StepsPerInch);

					headPos.x = (int)(boardIni.RailMin + offsetX - configs.xHome);
					headPos.y = (int)(boardIni.RailMin + offsetY - configs.yHome);
				}
			}
			// After all indices, the head is unclamped and lifted and RSF is sent. Then every
			// board and instance value saved at the start is restored.
			writer.UNCLAMP();
			writer.PU();
			writer.WriteCommand("RSF");
			boardIni.ArcMinStep = oldArcMinStep;
			boardIni.PlungeDelay = plungeDelay;
			this.lineSpeed = oldLineSpeed;
			this.arcSpeed = oldArcSpeed;
			boardIni.DisRotate = oldDisRotate;
			this.writer.DoWiggle = true;
			configs.matHeight = originalMatHeight;
			return entityMotion;
		}
		/// <summary>
		/// Emits pen circuits grouped by pen index 0 to 8, using configs.pen for that index's
		/// offsets and delays. For each index with circuits, it sets the origin, move speed, tool
		/// position and speeds, and unparks on the first circuit that has length. The pen is lifted
		/// after each circuit. matHeight, ArcMinStep, DisRotate and DoWiggle are restored before
		/// returning.
		/// </summary>
		protected override int ConvertPenCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
		{
			double originalMatHeight = configs.matHeight;
			configs.matHeight = Math.Min(originalMatHeight, boardIni.BoardHeight - boardIni.PenWarnHeight);
			bool oldDisRotate = boardIni.DisRotate;
			int oldArcMinStep = boardIni.ArcMinStep;
			boardIni.ArcMinStep = boardIni.DebossArcMinStep;
			writer.DoWiggle = false;
			int entityMotion = 0;
			bool first = true;
			for (int penIndex = 1; penIndex <= 9; ++penIndex)
			{
				bool containsPen = false;
				foreach (Circuit circ in circuits)
				{
					if (ToolUtil.IsPen(circ.Tool) && ToolUtil.PenIndex(circ.Tool) == penIndex - 1)
					{
						containsPen = true;
						break;
					}
				}
				if (containsPen)
				{
					currentTool = ToolType.PenMount;
					// This pen's offsets are subtracted here and added back after its circuits, so
					// the next index starts from the unadjusted offsets.
					PenDebossSet pen = this.configs.pen[penIndex - 1];
					first = true;
					offsetX -= (int)pen.xAdj;
					offsetY -= (int)pen.yAdj;
					writer.OR((int)configs.originX, (int)configs.originY);
					writer.PU();
					writer.FU();
					writer.MS(boardIni.MoveSpeed, boardIni.MoveAccelSpeed, boardIni.MoveAccelMax);
					writer.PO(currentTool, 0);
					this.GetToolSpeeds(currentTool, out this.lineSpeed, out this.arcSpeed, out this.lineAccel,
						out this.lineAccelMax, out this.arcAccel, out this.arcAccelMax, this.configs.matThickness[layer]);
					writer.PS(lineSpeed, lineAccel, lineAccelMax);
					// The foot is recorded as Down without emitting a command, so the entity
					// converters do not issue FD for pen circuits.
					headPos.foot = CMCPenPosition.Down;
					boardIni.DisRotate = true;
					// Left exclusion limit in steps, read from the spooler's global board
					// settings. With PenExcludeLeftDistance 1.5 and 1000 steps per inch it is
					// 1500.
					double xLimit = ControllerGlobals.Spooler.BoardIni.PenExcludeLeftDistance*boardIni.StepsPerInch;
					foreach (Circuit circuit in circuits)
					{
						if ((circuit.GetLength() != 0.0) && ToolUtil.IsPen(circuit.Tool) && ToolUtil.PenIndex(circuit.Tool) == penIndex - 1)
						{
							// Unparking waits for the first circuit of this index that has length.
							// It uses the instance headState and the 0-based pen index.
							if (first)
							{
								this.HPGLUnparkTool(layer, offsetX, offsetY, this.headState, penIndex - 1);
								first = false;
							}
							OnConvertProgress();
							for (int i = 0; i < circuit.Entities.Count; ++i)
							{
								if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
									entityMotion += this.ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, headPos);
								else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
									entityMotion += this.ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, headPos);
								// Checked after the entity is emitted. An entity whose start or
								// end, shifted by originX, lies left of the limit reports a pen
								// bounds failure: with originX 500, an end at X 800 gives 1300 <
								// 1500 and fails.
								if (circuit.Entities[i].Start.X + this.configs.originX < xLimit || circuit.Entities[i].End.X + this.configs.originX < xLimit)
								{
									this.configs.BoundsFail(ConvertConfig.BoundaryType.Pen, 0, layer);
								}
							}
							CircuitEntity temp = circuit.Entities[0];
							// Tangent overcut works as in the vinyl pass: copies of the start
							// entities are appended with corner counting off until
							// DebossTanOvercut is reached or the pen lifts.
							if (temp.StartTan)
							{
								this.cutDist = 0;
								int tanIndex = 0;
								while (this.cutDist < boardIni.DebossTanOvercut && headPos.pen == CMCPenPosition.Down)
								{
									temp = circuit.Entities[tanIndex];
									circuit.Entities.Add((CircuitEntity)Activator.CreateInstance(temp.GetType(), temp));
									circuit.LastEntity.CountCorners = false;
									circuit.LastEntity.NudgeUnplunge = true;
									if (temp.EntityType == CircuitEntityType.Line)
										this.ConvertLine((Line)temp, circuit.Tool, layer, headPos);
									else if (temp.EntityType == CircuitEntityType.Spline)
										this.ConvertSpline((Spline)temp, circuit.Tool, layer, headPos);
									tanIndex = (tanIndex + 1) % circuit.Entities.Count;
								}
							}
							writer.PU();
							headPos.pen = CMCPenPosition.Up;
						}
					}
					//parkTool
					boardIni.DisRotate = oldDisRotate;
					offsetX += (int)pen.xAdj;
					offsetY += (int)pen.yAdj;
				}
			}
			// Only the recorded foot state changes here; no FU is written.
			headPos.foot = CMCPenPosition.Up;
			configs.matHeight = originalMatHeight;
			boardIni.ArcMinStep = oldArcMinStep;
			boardIni.DisRotate = oldDisRotate;
			this.writer.DoWiggle = true;
			return entityMotion;
		}

		/// <summary>
		/// Converts crease circuits with the crease router, at the depth of the first crease
		/// setting. Zero-length circuits are skipped, as are all circuits when the crease router is
		/// not licensed. The tool is unparked on the first accepted circuit and parked only if one
		/// was accepted. Each circuit gets its own rotation and speeds, and no tangent overcut is
		/// added.
		/// </summary>
		protected override int ConvertCreaseCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
		{
			int motion = 0;
			bool first = true;
			this.writer.OR((int)this.configs.originX, (int)this.configs.originY);
			writer.PU();
			writer.FU();
			writer.MS(boardIni.MoveSpeed, boardIni.MoveAccelSpeed, boardIni.MoveAccelMax);
			currentTool = ToolType.CreaseRouter;
			// Crease work uses the instance headState for position, rotation and entity state. The
			// headPos parameter only has its foot marked Down.
			this.headState.r = boardIni.RotateStart;
			this.headState.pen = CMCPenPosition.Up;
			this.headState.foot = CMCPenPosition.Up;
			headPos.foot = CMCPenPosition.Down;
			// This blade depth selects the speeds looked up for each crease circuit.
			this.headState.NewBladeDepth = this.configs.crease[0].depth.ToFloat();
			foreach (Circuit circuit in circuits)
			{
				if ((ToolUtil.IsCrease(circuit.Tool)) && (circuit.GetLength() != 0.0) && IsToolLicensed(ToolType.CreaseRouter))
				{
					OnConvertProgress();
					if (first)
					{
						this.HPGLUnparkTool(layer, offsetX, offsetY, this.headState);
						first = false;
					}

					// The circuit's absolute rotation is sent before its speeds and entities.
					int r = GetAbsRotation(circuit, layer);
					writer.PO(currentTool, r);
					this.GetToolSpeeds(currentTool, out this.lineSpeed, out this.arcSpeed, out this.lineAccel,
						out this.lineAccelMax, out this.arcAccel, out this.arcAccelMax, this.headState.NewBladeDepth);


					writer.PS(lineSpeed, lineAccel, lineAccelMax);

					for (int i = 0; i < circuit.Entities.Count; ++i)
					{
						if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
							motion += this.ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, this.headState);
						else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
							motion += this.ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, this.headState);
					}
				}
			}
			// first is still true when no crease circuit was converted, so no park is written.
			if (!first)
			{
				this.HPGLParkTool(layer, offsetX, offsetY, this.headState, true);
			}
			return motion;
		}
		/// <summary>
		/// Emits debossing circuits grouped by deboss index 0 to 2, each with its own offsets, tool
		/// position, speeds and unpark. Between circuits the foot is lifted only for long jumps. A
		/// tangent overcut of DebossTanOvercut is appended where a circuit starts tangentially.
		/// ArcMinStep and DisRotate are restored at the end.
		/// </summary>
		protected override int ConvertDebossCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
		{
			bool oldDisRotate = boardIni.DisRotate;
			int oldArcMinStep = boardIni.ArcMinStep;
			boardIni.ArcMinStep = boardIni.DebossArcMinStep;
			int entityMotion = 0;
			bool first = true;

			// debossIndex is 1-based for the loop and PO, and 0-based for DebossIndex,
			// configs.deboss and HPGLUnparkTool.
			for (int debossIndex = 1; debossIndex <= 3; ++debossIndex)
			{
				bool containsDeboss = false;
				foreach (Circuit circ in circuits)
				{
					if (ToolUtil.IsDeboss(circ.Tool) && ToolUtil.DebossIndex(circ.Tool) == debossIndex - 1)
					{
						containsDeboss = true;
						break;
					}
				}
				if (containsDeboss)
				{
					first = true;
					currentTool = ToolType.DebossTool;
					PenDebossSet deboss = this.configs.deboss[debossIndex - 1];
					// Unlike the vinyl pass, the depth allowance goes on X. For example, xAdj 40,
					// DepthInc 0.01, depth 3 and 1000 steps per inch subtract 70 from offsetX
					// until the index is done.
					offsetX -= (int)(deboss.xAdj + boardIni.DepthInc * deboss.depth * boardIni.StepsPerInch);
					offsetY -= (int)deboss.yAdj;
					writer.OR((int)configs.originX, (int)configs.originY);
					writer.PU();
					writer.FU();
					writer.MS(boardIni.MoveSpeed, boardIni.MoveAccelSpeed, boardIni.MoveAccelMax);
					writer.PO(currentTool, 0, debossIndex);
					this.GetToolSpeeds(currentTool, out this.lineSpeed, out this.arcSpeed, out this.lineAccel,
						out this.lineAccelMax, out this.arcAccel, out this.arcAccelMax, configs.matThickness[layer]);
					writer.PS(lineSpeed, lineAccel, lineAccelMax);
					// The foot is marked Down without a command; each circuit below decides
					// whether to raise it.
					headPos.foot = CMCPenPosition.Down;
					boardIni.DisRotate = true;

					foreach (Circuit circuit in circuits)
					{
						if ((circuit.GetLength() != 0.0) && ToolUtil.IsDeboss(circuit.Tool) && ToolUtil.DebossIndex(circuit.Tool) == debossIndex - 1)
						{
							if (first)
							{
								this.HPGLUnparkTool(layer, offsetX, offsetY, headState, debossIndex - 1);
								first = false;
							}
							OnConvertProgress();
							CircuitEntity temp = circuit.Entities[0];
							// The foot is raised only when the jump from the head position to the
							// circuit start exceeds DebossLiftThresh. From (1000,1000) to
							// (1300,1400) is 500 steps, so a threshold of 300 raises it. Either
							// way the foot is then recorded as Up, so the first entity issues FD.
							if (MathUtil.Hypot(headPos.x - temp.Start.X, headPos.y - temp.Start.Y) > boardIni.DebossLiftThresh)
								writer.FU();
							headPos.foot = CMCPenPosition.Up;
							for (int i = 0; i < circuit.Entities.Count; ++i)
							{
								if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
									entityMotion += this.ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, headPos);
								else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
									entityMotion += this.ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, headPos);
							}
							// temp still holds the first entity read before conversion, so the
							// StartTan check sees the circuit's original first entity.
							if (temp.StartTan)
							{
								this.cutDist = 0;
								int tanIndex = 0;
								while (this.cutDist < boardIni.DebossTanOvercut && headPos.pen == CMCPenPosition.Down)
								{
									temp = circuit.Entities[tanIndex];
									circuit.Entities.Add((CircuitEntity)Activator.CreateInstance(temp.GetType(), temp));
									circuit.LastEntity.CountCorners = false;
									circuit.LastEntity.NudgeUnplunge = true;
									if (temp.EntityType == CircuitEntityType.Line)
										this.ConvertLine((Line)temp, circuit.Tool, layer, headPos);
									else if (temp.EntityType == CircuitEntityType.Spline)
										this.ConvertSpline((Spline)temp, circuit.Tool, layer, headPos);
									tanIndex = (tanIndex + 1) % circuit.Entities.Count;
								}
							}
							// Lifts the pen after each circuit if an entity left it down.
							if (headPos.pen == CMCPenPosition.Down)
							{
								writer.PU();
								headPos.pen = CMCPenPosition.Up;
							}
						}
					}
					//parkTool
					this.HPGLParkTool(layer, offsetX, offsetY, this.headState, true);
					// Parking happens once per index, after which that index's offset adjustment
					// is reversed.
					offsetX += (int)(deboss.xAdj + boardIni.DepthInc * deboss.depth * boardIni.StepsPerInch);
					offsetY += (int)deboss.yAdj;
				}
			}

			boardIni.ArcMinStep = oldArcMinStep;
			boardIni.DisRotate = oldDisRotate;
			return entityMotion;
		}
		/// <summary>
		/// Cuts V-groove circuits, skipping pen, deboss and zero-length ones, with the head
		/// starting at (0,0) and RotateStart. The tool comes from the circuit when licensed,
		/// otherwise Normal. Each circuit gets its speeds, rotation, entities and a TanOvercut
		/// overcut, and leaves the pen and foot up. The headState parameter hides the field, so all
		/// head updates go to the caller's object.
		/// </summary>
		protected override int ConvertVGrooveCircuits(Circuits circuits, int layer, CMCHeadState headState, ref int offsetX, ref int offsetY)
		{
			int entityMotion = 0;
			int tanIndex = 0;
			bool first = true;
			this.writer.WriteCommand("VG");
			this.writer.OR((int)this.configs.originX, (int)this.configs.originY);
			writer.PU();
			writer.FU();
			writer.MS(boardIni.MoveSpeed, boardIni.MoveAccelSpeed, boardIni.MoveAccelMax);

			headState.x = 0;
			headState.y = 0;
			headState.r = boardIni.RotateStart;
			headState.pen = CMCPenPosition.Up;
			headState.foot = CMCPenPosition.Up;
			// Blade depth is the material thickness less the groove thickness; for example, 0.06
			// and 0.02 give 0.04. This depth is used on unpark, while the speeds below are looked
			// up with the full material thickness.
			headState.NewBladeDepth = (this.configs.matThickness[layer] - this.configs.vGrooveThickness).ToFloat();

			foreach (Circuit circuit in circuits)
			{
				if ((ToolUtil.IsVGroove(circuit.Tool)) && (!ToolUtil.IsPen(circuit.Tool)) && (!ToolUtil.IsDeboss(circuit.Tool)) && (circuit.GetLength() != 0.0))
				{
					OnConvertProgress();
					CircuitEntity temp = circuit.Entities[0];

					if (first)
					{
						// The first circuit sets the tool: its own type if licensed, otherwise
						// Normal.
						if (this.IsToolLicensed(circuit.Tool, layer))
						{
							currentTool = this.GetToolTypeFromTool(circuit.Tool, layer);
						}
						else if (currentTool != ToolType.Normal)
						{
							currentTool = ToolType.Normal;
						}

						this.HPGLUnparkTool(layer, offsetX, offsetY, headState);
						first = false;
					}
					else if (this.GetToolTypeFromTool(circuit.Tool, layer) != currentTool)
					{
						// A later circuit of a different type causes a swap (VG, park, switch,
						// unpark) only when that type is licensed or the head is not already on
						// Normal. An unlicensed type while on Normal keeps cutting with Normal and
						// writes no swap.
						if (this.IsToolLicensed(circuit.Tool, layer))
						{
							this.writer.WriteCommand("VG");
							this.HPGLParkTool(layer, offsetX, offsetY, headState);
							currentTool = this.GetToolTypeFromTool(circuit.Tool, layer);
							this.HPGLUnparkTool(layer, offsetX, offsetY, headState);
						}
						else if (currentTool != ToolType.Normal)
						{
							this.writer.WriteCommand("VG");

							this.HPGLParkTool(layer, offsetX, offsetY, headState);
							currentTool = ToolType.Normal;
							this.HPGLUnparkTool(layer, offsetX, offsetY, headState);
						}
					}

					this.GetToolSpeeds(currentTool, out this.lineSpeed, out this.arcSpeed, out this.lineAccel,
						out this.lineAccelMax, out this.arcAccel, out this.arcAccelMax, configs.matThickness[layer]);

					writer.PS(lineSpeed, lineAccel, lineAccelMax);

					int r = GetAbsRotation(circuit, layer);
					this.writer.PO(currentTool, r);

					for (int i = 0; i < circuit.Entities.Count; ++i)
					{
						if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
							entityMotion += this.ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, headState);
						else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
							entityMotion += this.ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, headState);
					}
					if (temp.StartTan)
					{
						this.cutDist = 0;
						tanIndex = 0;
						// The overcut repeats entities from the start, appending flagged copies,
						// until TanOvercut is covered. The last entity of the grown list then has
						// EndTan cleared.
						while (this.cutDist < boardIni.TanOvercut && headState.pen == CMCPenPosition.Down)
						{
							temp = circuit.Entities[tanIndex];
							circuit.Entities.Add((CircuitEntity)Activator.CreateInstance(temp.GetType(), temp));
							circuit.LastEntity.CountCorners = false;
							circuit.LastEntity.NudgeUnplunge = true;
							if (temp.EntityType == CircuitEntityType.Line)
								this.ConvertLine((Line)temp, circuit.Tool, layer, headState);
							else if (temp.EntityType == CircuitEntityType.Spline)
								this.ConvertSpline((Spline)temp, circuit.Tool, layer, headState);

							tanIndex = (tanIndex + 1) % circuit.Entities.Count;
						}
						circuit.Entities[circuit.Entities.Count - 1].EndTan = false;
					}
					if (headState.pen == CMCPenPosition.Down)
					{
						writer.PU();
						headState.pen = CMCPenPosition.Up;
					}
					if (headState.foot == CMCPenPosition.Down)
					{
						writer.FU();
						headState.foot = CMCPenPosition.Up;
					}
				}
			}
			// Brings the final rotation back near RotateStart - StepsPerRev. With RotateStart 0
			// and StepsPerRev 3600 the window is -5400 to -1800: r of -6000 sends PSR(-2400) and r
			// of 0 sends PSR(-3600). At most one branch fires, and headState.r keeps its old
			// value.
			if (headState.r < (boardIni.RotateStart - boardIni.StepsPerRev - Math.Abs(boardIni.StepsPerRev) / 2))
			{
				writer.PSR(headState.r + Math.Abs(boardIni.StepsPerRev));
			}
			if (headState.r > (boardIni.RotateStart - boardIni.StepsPerRev + Math.Abs(boardIni.StepsPerRev) / 2))
			{
				writer.PSR(headState.r - Math.Abs(boardIni.StepsPerRev));
			}

			return entityMotion;
		}
		/// <summary>
		/// Cuts hinge circuits, choosing and swapping tools per circuit as the V-groove pass does.
		/// nudge is set from the hinge bevel type before each circuit's entities are converted. The
		/// pass ends with a park.
		/// </summary>
		protected override int ConvertHingeCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
		{
			int entityMotion = 0;
			int tanIndex = 0;
			bool first = true;
			// Unlike the VG, FC and BC markers, this command text ends with a semicolon.
			this.writer.WriteCommand("HG;");
			this.writer.OR((int)this.configs.originX, (int)this.configs.originY);

			headPos.r = boardIni.RotateStart;
			headPos.pen = CMCPenPosition.Up;
			headPos.foot = CMCPenPosition.Up;
			foreach (Circuit circuit in circuits)
			{
				if ((ToolUtil.IsHinge(circuit.Tool)) && (circuit.GetLength() != 0.0))
				{
					OnConvertProgress();
					CircuitEntity temp = circuit.Entities[0];

					if (first)
					{
						if (this.IsToolLicensed(circuit.Tool, layer))
						{
							currentTool = this.GetToolTypeFromTool(circuit.Tool, layer);
						}
						else if (currentTool != ToolType.Normal)
						{
							currentTool = ToolType.Normal;
						}

						this.HPGLUnparkTool(layer, offsetX, offsetY, headPos);
						first = false;
					}
					else if (this.GetToolTypeFromTool(circuit.Tool, layer) != currentTool)
					{
						if (this.IsToolLicensed(circuit.Tool, layer))
						{
							this.HPGLParkTool(layer, offsetX, offsetY, headPos);
							currentTool = this.GetToolTypeFromTool(circuit.Tool, layer);
							this.HPGLUnparkTool(layer, offsetX, offsetY, headPos);
						}
						else if (currentTool != ToolType.Normal)
						{
							this.HPGLParkTool(layer, offsetX, offsetY, headPos);
							currentTool = ToolType.Normal;
							this.HPGLUnparkTool(layer, offsetX, offsetY, headPos);
						}
					}

					this.GetToolSpeeds(currentTool, out this.lineSpeed, out this.arcSpeed, out this.lineAccel,
						out this.lineAccelMax, out this.arcAccel, out this.arcAccelMax, configs.matThickness[layer]);

					writer.PS(lineSpeed, lineAccel, lineAccelMax);

					int r = GetAbsRotation(circuit, layer);
					writer.PO(currentTool, r);

					if (ToolUtil.IsHinge(circuit.Tool))
					{
						// nudge comes from CwVNudge for Hing_cw22 and from CcwVNudge for
						// Hing_ccw22. Any other bevel leaves nudge at the value from the previous
						// circuit.
						CMCBevelTool bevelTool = circuit.Tool as CMCBevelTool;
						if (bevelTool.Bevel == BevelToolType.Hing_cw22)
						{
							this.nudge = boardIni.CwVNudge;
						}
						else if (bevelTool.Bevel == BevelToolType.Hing_ccw22)
						{
							this.nudge = boardIni.CcwVNudge;
						}
					}
					else
						this.nudge = 0;

					// For the Empty tool type the sign of nudge is flipped, which moves the plunge
					// offset to the other side in ConvertLine.
					if (this.IsTool(circuit.Tool, ToolType.Empty, layer))
					{
						this.nudge = -this.nudge;
					}

					for (int i = 0; i < circuit.Entities.Count; ++i)
					{
						if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
							entityMotion += this.ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, headPos);
						else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
							entityMotion += this.ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, headPos);
					}
					if (temp.StartTan)
					{
						this.cutDist = 0;
						tanIndex = 0;
						while (this.cutDist < boardIni.TanOvercut && headPos.pen == CMCPenPosition.Down)
						{
							temp = circuit.Entities[tanIndex];
							circuit.Entities.Add((CircuitEntity)Activator.CreateInstance(temp.GetType(), temp));
							circuit.LastEntity.CountCorners = false;
							circuit.LastEntity.NudgeUnplunge = true;
							if (temp.EntityType == CircuitEntityType.Line)
								this.ConvertLine((Line)temp, circuit.Tool, layer, headPos);
							else if (temp.EntityType == CircuitEntityType.Spline)
								this.ConvertSpline((Spline)temp, circuit.Tool, layer, headPos);

							tanIndex = (tanIndex + 1) % circuit.Entities.Count;
						}
					}
					if (headPos.pen == CMCPenPosition.Down)
					{
						writer.PU();
						headPos.pen = CMCPenPosition.Up;
					}
					if (headPos.foot == CMCPenPosition.Down)
					{
						writer.FU();
						headPos.foot = CMCPenPosition.Up;
					}
				}
			}
			this.HPGLParkTool(layer, offsetX, offsetY, headPos);

			return entityMotion;
		}

		/// <summary>
		/// Cuts the layer's ordinary circuits from the front, skipping pen, vinyl, deboss,
		/// V-groove, hinge, crease and zero-length ones. Outside circuits temporarily widen the mat
		/// bounds and, in stacked mode, cut through the total thickness. Tools are chosen and
		/// swapped as in the V-groove pass, and nudge signs are flipped for some tools. Ninety on
		/// extra-dense material gets special speeds, and the pass ends by parking and sending RSF.
		/// </summary>
		protected override int ConvertFrontCircuits(Circuits circuits, int layer, CMCHeadState headPos, ref int offsetX, ref int offsetY)
		{
			int entityMotion = 0;
			int tanIndex = 0;
			bool first = true;
			writer.WriteCommand("FC");
			this.writer.OR((int)this.configs.originX, (int)this.configs.originY);

			writer.PU();
			writer.FU();
			writer.MS(boardIni.MoveSpeed, boardIni.MoveAccelSpeed, boardIni.MoveAccelMax);
			headPos.r = boardIni.RotateStart;
			headPos.pen = CMCPenPosition.Up;
			headPos.foot = CMCPenPosition.Up;
			// Blade depth starts as this layer's thickness; outside circuits in stacked mode raise
			// it temporarily.
			headPos.NewBladeDepth = this.configs.matThickness[layer].ToFloat();

			foreach (Circuit circuit in circuits)
			{
				// cutFromFront is checked again for each circuit, although Convert only calls this
				// pass when it is set.
				if (configs.cutFromFront[layer] && (!ToolUtil.IsPen(circuit.Tool)) && (!ToolUtil.IsVinyl(circuit.Tool)) 
					&& (!ToolUtil.IsDeboss(circuit.Tool)) && (!ToolUtil.IsVGroove(circuit.Tool)) 
					&& (!(ToolUtil.IsHinge(circuit.Tool))) && (!(ToolUtil.IsCrease(circuit.Tool))) && (circuit.GetLength() != 0.0))
				{
					OnConvertProgress();
					CircuitEntity temp = circuit.Entities[0];


					// For an outside circuit the mat grows by 0.22 inch each way and the rail
					// minimums drop by the same amount; this is undone after the circuit. At 1000
					// steps per inch that is 220 steps. In stacked mode the blade depth becomes
					// the sum of all layers' thicknesses, for example 0.06 + 0.08 = 0.14.
					if (ToolUtil.IsOutside(circuit.Tool))
					{
						// adjust size to account for blade_bar outside
						if (configs.stacked)
						{
                            double totalThickness = 0;
                            for (int i = 0; i < configs.layerCount; ++i)
                            {
                                totalThickness += configs.matThickness[i];
                            }

							this.headState.NewBladeDepth = totalThickness.ToFloat();

						}
						configs.matWidth += 0.22f * boardIni.StepsPerInch;
						configs.matHeight += 0.22f * boardIni.StepsPerInch;

						this.configs.railMinX -= 0.22f * boardIni.StepsPerInch;
						this.configs.railMinY -= 0.22f * boardIni.StepsPerInch;

					}


					if (first)
					{
						if (this.IsToolLicensed(circuit.Tool, layer))
						{
							currentTool = this.GetToolTypeFromTool(circuit.Tool, layer);
						}
						else if (currentTool != ToolType.Normal)
						{
							currentTool = ToolType.Normal;
						}
						this.HPGLUnparkTool(layer, offsetX, offsetY, headPos);
						first = false;
					}
					else if (this.GetToolTypeFromTool(circuit.Tool, layer) != currentTool)
					{
						if (this.IsToolLicensed(circuit.Tool, layer))
						{
							this.HPGLParkTool(layer, offsetX, offsetY, headPos);
							currentTool = this.GetToolTypeFromTool(circuit.Tool, layer);
							this.HPGLUnparkTool(layer, offsetX, offsetY, headPos);
						}
						else if (currentTool != ToolType.Normal)
						{
							this.HPGLParkTool(layer, offsetX, offsetY, headPos);
							currentTool = ToolType.Normal;
							this.HPGLUnparkTool(layer, offsetX, offsetY, headPos);
						}
					}
					int r = GetAbsRotation(circuit, layer);
					writer.PO(currentTool, r);
					// nudge is flipped in place for Intricate and for Bevel_cw00, Bevel_ccw00,
					// BevelNine_cw00 and BevelNine_ccw00, and the flip carries over to later
					// circuits. Two Intricate circuits in a row return nudge to its first sign,
					// and a tool matching both tests is flipped twice.
					if (this.IsTool(circuit.Tool, ToolType.Intricate, layer))
						nudge = -nudge;

					if (ToolUtil.IsBevel(circuit.Tool, BevelToolType.Bevel_cw00) || ToolUtil.IsBevel(circuit.Tool, BevelToolType.Bevel_ccw00) 
						|| ToolUtil.IsBevel(circuit.Tool, BevelToolType.BevelNine_cw00) || ToolUtil.IsBevel(circuit.Tool, BevelToolType.BevelNine_ccw00))
					{

						nudge = -nudge;
					}

					// Ninety on an extra-dense layer uses ApplyExtraDenseSpeed instead of the
					// normal lookup; otherwise speeds come from the blade depth.
					if(currentTool == ToolType.Ninety && configs.extraDense[layer])
					{
						ApplyExtraDenseSpeed();
					}
					else
					{
						this.GetToolSpeeds(currentTool, out this.lineSpeed, out this.arcSpeed, out this.lineAccel,
							out this.lineAccelMax, out this.arcAccel, out this.arcAccelMax, this.headState.NewBladeDepth);
					}


					writer.PS(lineSpeed, lineAccel, lineAccelMax);

					for (int i = 0; i < circuit.Entities.Count; ++i)
					{
						if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
							entityMotion += this.ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, headPos);
						else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
							entityMotion += this.ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, headPos);
					}

					// Unlike the vinyl, pen, deboss, V-groove and hinge passes, this overcut flags
					// the circuit's own entities instead of appending copies. The loop wraps over
					// the original entities, and they stay flagged afterwards.
					if (temp.StartTan)
					{
						this.cutDist = 0;
						tanIndex = 0;
						while (this.cutDist < boardIni.TanOvercut && headPos.pen == CMCPenPosition.Down)
						{
							temp = circuit.Entities[tanIndex];
							temp.CountCorners = false;
							temp.NudgeUnplunge = true;
							if (temp.EntityType == CircuitEntityType.Line)
								this.ConvertLine((Line)temp, circuit.Tool, layer, headPos);
							else if (temp.EntityType == CircuitEntityType.Spline)
								this.ConvertSpline((Spline)temp, circuit.Tool, layer, headPos);
							tanIndex = (tanIndex + 1) % circuit.Entities.Count;
						}
					}
					if (headPos.pen == CMCPenPosition.Down)
					{
						writer.PU();
						headPos.pen = CMCPenPosition.Up;
					}
					if (headPos.foot == CMCPenPosition.Down)
					{
						writer.FU();
						headPos.foot = CMCPenPosition.Up;
					}

					// Reverses the outside adjustment; in stacked mode the blade depth goes back
					// to the layer thickness.
					if (ToolUtil.IsOutside(circuit.Tool))
					{
						if (configs.stacked)
						{
							headPos.NewBladeDepth = this.configs.matThickness[layer].ToFloat();
						}
						configs.matWidth -= 0.22f * boardIni.StepsPerInch;
						configs.matHeight -= 0.22f * boardIni.StepsPerInch;

						this.configs.railMinX += 0.22f * boardIni.StepsPerInch;
						this.configs.railMinY += 0.22f * boardIni.StepsPerInch;
					}
				}
			}
			this.HPGLParkTool(layer, offsetX, offsetY, headPos, true);
			// Extra-dense speeds are undone only if the last tool used was Ninety on an
			// extra-dense layer.
			if (currentTool == ToolType.Ninety && configs.extraDense[layer])
			{
				UnapplyExtraDenseSpeed();
			}

			writer.WriteCommand("RSF");
			return entityMotion;
		}
		/// <summary>
		/// Back-side counterpart of the front pass for layers not cut from the front, with the same
		/// filtering, tool swapping and outside widening. The circuit's tool type is resolved once
		/// and its license checked by type. The stacked total thickness applies only on the last
		/// layer, the blade depth resets after every outside circuit, and no nudge flips or RSF are
		/// written.
		/// </summary>
		protected override int ConvertBackCircuits(Circuits circuits, int layer, CMCHeadState headState, ref int offsetX, ref int offsetY)
		{
			int entityMotion = 0;
			int tanIndex = 0;
			bool first = true;
			this.writer.WriteCommand("BC");
			this.writer.OR((int)this.configs.originX, (int)this.configs.originY);
			writer.PU();
			writer.FU();
			writer.MS(boardIni.MoveSpeed, boardIni.MoveAccelSpeed, boardIni.MoveAccelMax);
			headState.r = boardIni.RotateStart;
			headState.pen = CMCPenPosition.Up;
			headState.foot = CMCPenPosition.Up;
			headState.NewBladeDepth = this.configs.matThickness[layer].ToFloat();

			foreach (Circuit circuit in circuits)
			{
				if ((!configs.cutFromFront[layer]) && (!(ToolUtil.IsPen(circuit.Tool))) && 
					(!(ToolUtil.IsDeboss(circuit.Tool))) && (!(ToolUtil.IsVinyl(circuit.Tool))) && (!(ToolUtil.IsVGroove(circuit.Tool)))
					&& (!(ToolUtil.IsHinge(circuit.Tool))) && (!(ToolUtil.IsCrease(circuit.Tool))) && (circuit.GetLength() != 0.0))
				{
					OnConvertProgress();
					CircuitEntity temp = circuit.Entities[0];

					ToolType circuitTool = this.GetToolTypeFromTool(circuit.Tool, layer);
					bool isOutsideTool = ToolUtil.IsOutside(circuit.Tool);
					if (isOutsideTool)
					{
						// adjust size to account for blade_bar outside
						if (configs.stacked && layer == configs.layerCount - 1)
						{
							double totalThickness = 0;
							for (int i = 0; i < configs.layerCount; ++i)
							{
								totalThickness += configs.matThickness[i];
							}
							headState.NewBladeDepth = totalThickness.ToFloat();

						}
						configs.matWidth += 0.22f * boardIni.StepsPerInch;
						configs.matHeight += 0.22f * boardIni.StepsPerInch;

						this.configs.railMinX -= 0.22f * boardIni.StepsPerInch;
						this.configs.railMinY -= 0.22f * boardIni.StepsPerInch;

					}

					if (first)
					{
						if (this.IsToolLicensed(circuitTool))
						{
							currentTool = circuitTool;
						}
						else if (currentTool != ToolType.Normal)
						{
							currentTool = ToolType.Normal;
						}

						this.HPGLUnparkTool(layer, offsetX, offsetY, headState);
						first = false;
					}
					else if (circuitTool != currentTool)
					{
						if (this.IsToolLicensed(circuitTool))
						{
							this.HPGLParkTool(layer, offsetX, offsetY, headState);
							currentTool = circuitTool;
							this.HPGLUnparkTool(layer, offsetX, offsetY, headState);
						}
						else if (currentTool != ToolType.Normal)
						{
							this.HPGLParkTool(layer, offsetX, offsetY, headState);
							currentTool = ToolType.Normal;

							this.HPGLUnparkTool(layer, offsetX, offsetY, headState);

						}
					}

					int r = GetAbsRotation(circuit, layer);

					writer.PO(currentTool, r);


					if(currentTool == ToolType.Ninety && configs.extraDense[layer])
					{
						ApplyExtraDenseSpeed();
					}
					else
					{
						this.GetToolSpeeds(currentTool, out this.lineSpeed, out this.arcSpeed, out this.lineAccel,
							out this.lineAccelMax, out this.arcAccel, out this.arcAccelMax, headState.NewBladeDepth);
					}

					writer.PS(lineSpeed, lineAccel, lineAccelMax);

					for (int i = 0; i < circuit.Entities.Count; ++i)
					{
						if (circuit.Entities[i].EntityType == CircuitEntityType.Line)
							entityMotion += this.ConvertLine((Line)circuit.Entities[i], circuit.Tool, layer, headState);
						else if (circuit.Entities[i].EntityType == CircuitEntityType.Spline)
							entityMotion += this.ConvertSpline((Spline)circuit.Entities[i], circuit.Tool, layer, headState);
					}

					// The tangent overcut flags the existing entities in place, as in the front
					// pass.
					if (temp.StartTan)
					{
						this.cutDist = 0;
						tanIndex = 0;
						while (this.cutDist < boardIni.TanOvercut && headState.pen == CMCPenPosition.Down)
						{
							temp = circuit.Entities[tanIndex];
							temp.CountCorners = false;
							temp.NudgeUnplunge = true;
							if (temp.EntityType == CircuitEntityType.Line)
								this.ConvertLine((Line)temp, circuit.Tool, layer, headState);
							else if (temp.EntityType == CircuitEntityType.Spline)
								this.ConvertSpline((Spline)temp, circuit.Tool, layer, headState);
							tanIndex = (tanIndex + 1) % circuit.Entities.Count;
						}
					}
					if (headState.pen == CMCPenPosition.Down)
					{
						writer.PU();
						headState.pen = CMCPenPosition.Up;
					}
					if (headState.foot == CMCPenPosition.Down)
					{
						writer.FU();
						headState.foot = CMCPenPosition.Up;
					}

					if (isOutsideTool)
					{
						headState.NewBladeDepth = this.configs.matThickness[layer].ToFloat();
						configs.matWidth -= 0.22f * boardIni.StepsPerInch;
						configs.matHeight -= 0.22f * boardIni.StepsPerInch;

						this.configs.railMinX += 0.22f * boardIni.StepsPerInch;
						this.configs.railMinY += 0.22f * boardIni.StepsPerInch;
					}
				}
			}
			this.HPGLParkTool(layer, offsetX, offsetY, headState, true);
			if (currentTool == ToolType.Ninety && configs.extraDense[layer])
			{
				UnapplyExtraDenseSpeed();
			}

			return entityMotion;
		}

		/// <summary>
		/// Parks without the new-layer flag.
		/// </summary>
		private void HPGLParkTool(int layer, int offsetX, int offsetY, CMCHeadState headPos)
		{
			HPGLParkTool(layer, offsetX, offsetY, headPos, false);
		}

		/// <summary>
		/// Parking writes a lift for pen and vinyl tools and a foot-up for deboss; for any other
		/// tool nothing is written. Only currentTool affects the output.
		/// </summary>
		private void HPGLParkTool(int layer, int offsetX, int offsetY, CMCHeadState headPos, bool newLayer)
		{
			switch (currentTool)
			{
				case ToolType.PenMount:
				case ToolType.VinylCutter:
					writer.PU();
					break;
				case ToolType.DebossTool:
					writer.FU();
					break;
			}
		}

		/// <summary>
		/// Readies currentTool. It writes a tool selection command and the tool's foot and plunge
		/// timing, sets the writer's TangentValve and, for the deboss and cutting tools, sends a
		/// #BD depth. The depth is the instance headState blade depth, or the deboss thickness,
		/// times 25.4 plus a per-tool offset. For example, 0.06 with offset 0.1 gives 1.624,
		/// written with at most four decimals as #BD1.624,45. VinylCutter has no case, so nothing
		/// is written for it.
		/// </summary>
		private void HPGLUnparkTool(int layer, int offsetX, int offsetY, CMCHeadState headPos, int toolIndex = 0)
		{
			double? depth = null;
			switch (currentTool)
			{
				case ToolType.PenMount:
					writer.WriteCommand("PN " + toolIndex.ToString());
					writer.WriteCommand("#CP0," + configs.pen[toolIndex].delay.ToString() + "," + boardIni.PenUpDelay);
					writer.WriteCommand("#TN0");
					writer.TangentValve = 0;

					break;
				case ToolType.DebossTool:
					writer.WriteCommand("DB " + toolIndex.ToString());
					writer.WriteCommand("#CF2," + boardIni.FootDownDelay + "," + boardIni.FootUpDelay);
					writer.WriteCommand("#CP4," + configs.deboss[toolIndex].delay.ToString() + "," + boardIni.UnplungeDelay);
					writer.WriteCommand("#TN0");
					// The deboss depth is set only for an index within configs.deboss; an
					// out-of-range index leaves depth null and no #BD is written.
					if (toolIndex >= 0 && toolIndex < configs.deboss.Length)
					{
						depth = configs.deboss[toolIndex].thickness * 25.4 + configs.deep.depthOffset;
					}
					writer.TangentValve = 5;
					break;
				// Normal and Deep both add the deep tool's depth offset.
				case ToolType.Normal:
					writer.WriteCommand("BT");
					writer.WriteCommand("#CF2," + boardIni.FootDownDelay + "," + boardIni.FootUpDelay);
					writer.WriteCommand("#CP4," + boardIni.PlungeDelay + "," + boardIni.UnplungeDelay);
					writer.WriteCommand("#TN1");
					depth = headState.NewBladeDepth * 25.4 + configs.deep.depthOffset;
					writer.TangentValve = 5;
					break;
				case ToolType.Intricate:
					writer.WriteCommand("IT");
					writer.WriteCommand("#CF2," + boardIni.FootDownDelay + "," + boardIni.FootUpDelay);
					writer.WriteCommand("#CP4," + boardIni.PlungeDelay + "," + boardIni.UnplungeDelay);
					writer.WriteCommand("#TN1");
					depth = headState.NewBladeDepth * 25.4 + configs.intricate.depthOffset;
					writer.TangentValve = 5;
					break;
				case ToolType.Ninety:
					writer.WriteCommand("NT");

					writer.WriteCommand("#CF1," + boardIni.NinetyFootDownDelay.ToString() + "," + boardIni.NinetyFootUpDelay.ToString());
					writer.WriteCommand("#CP3," + boardIni.NinetyPlungeDelay.ToString() + "," + boardIni.NinetyUnplungeDelay.ToString());
					writer.WriteCommand("#TN1");
					depth = headState.NewBladeDepth * 25.4 + configs.ninety.depthOffset;
					writer.TangentValve = 3;
					break;
				case ToolType.Deep:
					writer.WriteCommand("DT");
					writer.WriteCommand("#CF2," + boardIni.FootDownDelay.ToString() + "," + boardIni.FootUpDelay.ToString());
					writer.WriteCommand("#CP4," + boardIni.PlungeDelay.ToString() + "," + boardIni.UnplungeDelay.ToString());
					writer.WriteCommand("#TN1");
					depth = headState.NewBladeDepth * 25.4 + configs.deep.depthOffset;
					writer.TangentValve = 5;
					break;
				// Crease writes no #BD, and its foot timings are zero.
				case ToolType.CreaseRouter:
					writer.WriteCommand("CR " + toolIndex.ToString());
					writer.WriteCommand("#CF2,0,0");
					writer.WriteCommand("#CP2," + boardIni.CreaseDownDelay.ToString() + "," + boardIni.CreaseUpDelay.ToString());
					writer.WriteCommand("#TN1");
					writer.TangentValve = 2;
					break;
			}
			if (depth.HasValue)
			{
				writer.WriteCommand("#BD" + 
					depth.Value.ToSafeString("0.####") + ",45");
			}
		}

		/// <summary>
		/// Emits one straight entity. The line is extended back by Backup and forward by Overcut,
		/// then clipped by CheckLineBounds. It either plunges at its start or, for a tangential
		/// start, enters with a sideways nudge that ramps out over the tangent zone. Waypoints are
		/// added where the plunge, nudge or corner rules need them, and cutDist grows by the line
		/// length. Returns 1 for a counted corner or a finished unplunge, and 0 for an
		/// out-of-bounds line.
		/// </summary>
		protected override int ConvertLine(Line line, Tool tool, int layer, CMCHeadState headState)
		{
			// Xp/Yp is the start after backing up, x2/y2 is the end after overcut, and tstart/tend
			// is the clipped parameter range along that span.
			double Xp, Yp, dx, dy;
			double tstart = 0;
			double tend = 1;

			line.RailMinX = this.configs.railMinX;
			line.RailMinY = this.configs.railMinY;



			// A new cut (pen up, no moving plunge) measures cutDist from zero.
			if (headState.pen == CMCPenPosition.Up && !movingPlunge)
			{
				this.cutDist = 0;
			}

			// Pen and deboss lines that do not end tangentially get master plus per-tool overshoot
			// added to Overcut, which the end of this method backs off again. Overcut is stored on
			// the line, so the addition stays with it; with master 20 and tool 10, the end moves
			// 30 steps further.
			if (!line.EndTan && ToolUtil.IsPen(tool))
			{
				line.Overcut += this.configs.penMaster.overshoot + this.configs.pen[ToolUtil.PenIndex(tool)].overshoot;
			}
			if (!line.EndTan && ToolUtil.IsDeboss(tool))
			{
				line.Overcut += this.configs.debossMaster.overshoot + this.configs.deboss[ToolUtil.DebossIndex(tool)].overshoot;
			}


			double sinang = Math.Sin(line.StartAngle);
			double cosang = Math.Cos(line.StartAngle);
			double addx = 0;
			double addy = 0;

			// Backup moves the start backwards along StartAngle: a start of (1000,0), angle 0 and
			// Backup 50 give Xp 950.
			addx = line.Backup * cosang;
			addy = line.Backup * sinang;
			Xp = line.Start.X - addx;
			Yp = line.Start.Y - addy;
			sinang = Math.Sin(line.EndAngle);
			cosang = Math.Cos(line.EndAngle);
			addx = line.Overcut * cosang;
			addy = line.Overcut * sinang;
			double x2 = line.End.X + addx;
			double y2 = line.End.Y + addy;
			// From here on sinang/cosang give the direction 90 degrees clockwise of StartAngle,
			// used for every nudge offset below; for StartAngle 0 it is (0,-1).
			sinang = Math.Sin(line.StartAngle - Math.PI / 2.0);
			cosang = Math.Cos(line.StartAngle - Math.PI / 2.0);
			dx = x2 - Xp;
			dy = y2 - Yp;
            // An out-of-bounds line emits nothing and counts no corner; otherwise tstart/tend clip
            // the span.
            CheckEntityClampBounds(line, layer);
            if (!CheckLineBounds(line, Xp, Yp, x2, y2, ref tstart, ref tend, layer))
			{
				return 0;
			}

			if (line.CountCorners)
			{
				this.writer.NC();
			}
			// Clipped end points: with Xp 0, x2 1000, tstart 0.25 and tend 1, x1 is 250 and x2
			// stays 1000.
			x2 = Xp + tend * dx;
			y2 = Yp + tend * dy;
			double x1 = Xp + tstart * dx;
			double y1 = Yp + tstart * dy;

			// The pen handling below keys on the CMCPenTool type, while the plunge delays inside
			// it use ToolUtil checks.
			bool penTool = tool is CMCPenTool;
			// Non-tangential start: lift unless using a pen tool, travel to the clipped start with
			// rotation set from StartAngle, lower the foot, then plunge.
			if (!line.StartTan)
			{
				if (headState.pen == CMCPenPosition.Down && !penTool)
				{
					headState.pen = CMCPenPosition.Up;
					writer.PU();
				}

				// Rotation in steps is half a revolution per pi radians, so StepsPerRev 3600 and
				// StartAngle pi/2 give 900.
				double rotVal = (boardIni.StepsPerRev / 2.0) * (line.StartAngle / Math.PI);
				headState.x = (int)x1;
				headState.y = (int)y1;
				headState.r = (int)rotVal;

				writer.UPOS(headState.x, headState.y, headState.r);

				writer.RO(headState.x, headState.y, headState.r);
				if (headState.foot == CMCPenPosition.Up)
				{
					writer.FD();
					headState.foot = CMCPenPosition.Down;
				}

				this.movingPlunge = false;
				// Non-pen tools get line speed and a plain plunge. A pen tool that is up plunges
				// with no delay for crease, PlungeDelay for deboss or PenDownDelay for pen; a pen
				// tool already down just gets PD again.
				if (!penTool)
				{
					writer.PS(lineSpeed, lineAccel, lineAccelMax);
					writer.PD();
					headState.pen = CMCPenPosition.Down;
				}
				else if (headState.pen == CMCPenPosition.Up)
				{
					if (ToolUtil.IsCrease(tool))
					{
						writer.PD();
					}
					else if (ToolUtil.IsDeboss(tool))
					{


						writer.PD(boardIni.PlungeDelay);


					}
					else if (ToolUtil.IsPen(tool))
					{
						writer.PD(boardIni.PenDownDelay);
					}

					headState.pen = CMCPenPosition.Down;
				}
				else
				{
					writer.PD();
				}
			}
			else
			{
				// The plunge point is offset sideways by nudge, scaled by a factor that stays at
				// nudge until PlungeDist and then ramps to zero at the midpoint between PlungeDist
				// and TanOvercut. Counterclockwise lines mirror the side.
				if (movingPlunge || (!movingPlunge && headState.pen == CMCPenPosition.Up))
				{
					// A tangent zone no longer than PlungeDist gets no nudge, which also keeps the
					// ramp divisor positive. With PlungeDist 100 and TanOvercut 500 (midpoint
					// 300), cutDist 50 gives the full nudge, 200 gives nudge/2 and 350 gives 0.
					if (boardIni.TanOvercut <= boardIni.PlungeDist)
					{
						nudgeFactor = 0;
					}
					else if (cutDist < boardIni.PlungeDist)
					{
						nudgeFactor = nudge;
					}
					else if (cutDist > ((boardIni.TanOvercut + boardIni.PlungeDist) / 2))
					{
						nudgeFactor = 0;
					}
					else
					{
						nudgeFactor = nudge * ((boardIni.TanOvercut + boardIni.PlungeDist) / 2 - cutDist);
						nudgeFactor /= ((boardIni.TanOvercut - boardIni.PlungeDist) / 2);
					}
					if (line.Direction == CircuitEntityDirection.Counterclockwise)
					{
						nudgeFactor = -nudgeFactor;
					}
					// The start is shifted along the perpendicular by nudgeFactor steps.
					x1 += nudgeFactor * cosang;
					y1 += nudgeFactor * sinang;
				}
				else if (line.NudgeUnplunge)
				{
					// The unplunge ramp runs the other way: 0 up to the midpoint, rising to 1 at
					// TanOvercut. With the numbers above, cutDist 400 gives 0.5, later scaled by
					// UnplungeNudge. At or past TanOvercut the line is skipped and counted as 1.
					if (cutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2)
					{
						nudgeFactor = 0;
					}
					else if (cutDist >= boardIni.TanOvercut)
					{

						return 1;
					}
					else
					{
						nudgeFactor = cutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2;
						nudgeFactor /= ((boardIni.TanOvercut - boardIni.PlungeDist) / 2);
					}
					// Front cutting, or a tool that requires front cuts, flips the unplunge side.
					// The four 00 bevel tools flip it again, so both conditions together cancel
					// out.
					if (configs.cutFromFront[layer] || ToolUtil.FrontCutsRequired(tool))
					{// backout tends to be necessary for cut-from-front
						nudgeFactor = -nudgeFactor;
					}

					if (ToolUtil.IsBevel(tool, BevelToolType.Bevel_cw00) ||
							ToolUtil.IsBevel(tool, BevelToolType.Bevel_ccw00) ||
							ToolUtil.IsBevel(tool, BevelToolType.BevelNine_cw00) ||
								ToolUtil.IsBevel(tool, BevelToolType.BevelNine_ccw00))
					{

						nudgeFactor = -nudgeFactor;
					}


					x1 += nudgeFactor * boardIni.UnplungeNudge * cosang;
					y1 += nudgeFactor * boardIni.UnplungeNudge * sinang;
				}

				// A tangential start with the head up begins a moving plunge. The head travels to
				// the nudged start and lowers the foot, non-pen tools switch to arc speed, cutDist
				// resets and the tool plunges tangentially.
				if (headState.pen == CMCPenPosition.Up && !movingPlunge)
				{
					writer.UPOS((int)x1, (int)y1, headState.r);

					writer.RO((int)x1, (int)y1, headState.r);
					if (headState.foot == CMCPenPosition.Up)
					{
						writer.FD();
						headState.foot = CMCPenPosition.Down;
					}

					if (!ToolUtil.IsPen(tool))
					{
						writer.PS(this.arcSpeed, this.arcAccel, this.arcAccelMax);
					}
					this.movingPlunge = true;
					this.cutDist = 0;
					writer.PDTangent();
					headState.pen = CMCPenPosition.Down;
				}
			}
			// When not plunging, and the start heading differs from the chord by more than 0.0001
			// radians, a waypoint is placed at the true start if one inch from the start lies
			// inside the clipped range. A 4000-step line at 1000 steps per inch gives 0.25, which
			// lies between tstart 0 and tend 1.
			double angle = Math.Atan2(line.End.Y - line.Start.Y, line.End.X - line.Start.X);
			if (!this.movingPlunge && Math.Abs(line.StartAngle - angle) > 0.0001)
			{
				double preCornerLength = boardIni.StepsPerInch / Math.Sqrt(dx * dx + dy * dy);
				if (tstart < preCornerLength && preCornerLength < tend)
				{
					x1 = line.Start.X;
					y1 = line.Start.Y;
					writer.POS((int)x1, (int)y1, headState.r);
				}
			}

			// Distance through the tangent zone at this line's end, using the unclipped
			// start-to-end length.
			double realCutDist = cutDist + MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y);
			double portion;
			// During a moving plunge, the end is nudged by the ramp evaluated at realCutDist.
			// Waypoints are inserted where the path crosses PlungeDist and the midpoint.
			if (this.movingPlunge)
			{
				if (boardIni.TanOvercut <= boardIni.PlungeDist)
				{
					this.nudgeFactor = 0;
				}
				else if (realCutDist < boardIni.PlungeDist)
				{
					this.nudgeFactor = this.nudge;
				}
				else if (realCutDist > ((boardIni.TanOvercut + boardIni.PlungeDist) / 2))
				{
					this.nudgeFactor = 0;
				}
				else
				{
					nudgeFactor = this.nudge * (((boardIni.TanOvercut + boardIni.PlungeDist) / 2) - realCutDist);
					nudgeFactor /= ((boardIni.TanOvercut - boardIni.PlungeDist) / 2);
				}
				if (line.Direction == CircuitEntityDirection.Counterclockwise)
				{
					nudgeFactor = -nudgeFactor;
				}
				x2 += nudgeFactor * cosang;
				y2 += nudgeFactor * sinang;
				// If this line crosses PlungeDist, the pen goes down tangentially at that fraction
				// of the span: cutDist 0, realCutDist 400 and PlungeDist 100 give portion 0.25.
				if (cutDist <= boardIni.PlungeDist)
				{
					if (realCutDist > boardIni.PlungeDist)
					{
						if (realCutDist < ((boardIni.TanOvercut + boardIni.PlungeDist) / 2))
						{
							portion = (boardIni.PlungeDist - cutDist) / (realCutDist - cutDist);
							x1 = Xp + (x2 - Xp) * portion;
							y1 = Yp + (y2 - Yp) * portion;
							writer.POS((int)x1, (int)y1, headState.r);
							this.plungeCurvature = 0;
							if (headState.foot == CMCPenPosition.Up)
							{
								writer.FD();
								headState.foot = CMCPenPosition.Down;
							}
							writer.PDTangent();
							headState.pen = CMCPenPosition.Down;
						}
						else
						{
							// When the line also passes the midpoint (300 with TanOvercut 500),
							// the plunge point carries the full nudge. A second waypoint is added
							// at the midpoint, here portion 300/400 = 0.75, where the nudge has
							// run out.
							portion = (boardIni.PlungeDist - cutDist) / (realCutDist - cutDist);
							nudgeFactor = this.nudge;
							if (line.Direction == CircuitEntityDirection.Counterclockwise)
							{
								nudgeFactor = -nudgeFactor;
							}
							x1 = Xp + (x2 - Xp) * portion + nudgeFactor * cosang;
							y1 = Yp + (y2 - Yp) * portion + nudgeFactor * sinang;
							writer.POS((int)x1, (int)y1, headState.r);
							this.plungeCurvature = 0;
							if (headState.foot == CMCPenPosition.Up)
							{
								writer.RO(headState.x, headState.y, headState.r);
								writer.FD();
								headState.foot = CMCPenPosition.Down;
							}
							writer.PDTangent();
							headState.pen = CMCPenPosition.Down;
							portion = (((boardIni.TanOvercut + boardIni.PlungeDist) / 2) - cutDist) / (realCutDist - cutDist);
							x1 = Xp + (x2 - Xp) * portion;
							y1 = Yp + (y2 - Yp) * portion;
							writer.POS((int)x1, (int)y1, headState.r);
						}
					}
				}
				else if (cutDist < ((boardIni.TanOvercut + boardIni.PlungeDist) / 2))
				{
					// Already past PlungeDist but short of the midpoint: only the midpoint
					// waypoint is added, and only when this line reaches it.
					if (realCutDist >= ((boardIni.TanOvercut + boardIni.PlungeDist) / 2))
					{
						portion = (((boardIni.TanOvercut + boardIni.PlungeDist) / 2) - cutDist) / (realCutDist - cutDist);
						x1 = Xp + (x2 - Xp) * portion;
						y1 = Yp + (y2 - Yp) * portion;
						writer.POS((int)x1, (int)y1, headState.r);
					}
				}
			}

			// Unplunge end offset: ramps from 0 at the midpoint to 1 at TanOvercut. The side flips
			// for front cutting and flips again for the four 00 bevel tools.
			if (line.NudgeUnplunge)
			{
				if (realCutDist <= (boardIni.TanOvercut + boardIni.PlungeDist) / 2)
				{
					nudgeFactor = 0;
				}
				else
				{
					nudgeFactor = realCutDist - (boardIni.TanOvercut + boardIni.PlungeDist) / 2;
					nudgeFactor /= ((boardIni.TanOvercut - boardIni.PlungeDist) / 2);
				}
				if (configs.cutFromFront[layer])
				{
					nudgeFactor = -nudgeFactor;
				}

				if (ToolUtil.IsBevel(tool, BevelToolType.Bevel_cw00) ||
					ToolUtil.IsBevel(tool, BevelToolType.Bevel_ccw00) ||
					ToolUtil.IsBevel(tool, BevelToolType.BevelNine_cw00) ||
						ToolUtil.IsBevel(tool, BevelToolType.BevelNine_ccw00))
				{

					nudgeFactor = -nudgeFactor;
				}

				if ((cutDist < ((boardIni.PlungeDist + boardIni.TanOvercut) / 2)) && (realCutDist >= ((boardIni.PlungeDist + boardIni.TanOvercut) / 2)))
				{
					portion = (((boardIni.TanOvercut + boardIni.PlungeDist) / 2) - cutDist) / (realCutDist - cutDist);
					x1 = Xp + (x2 - Xp) * portion;
					y1 = Yp + (y2 - Yp) * portion;
				}
				// Reaching TanOvercut trims the end to that distance and offsets it by the full
				// UnplungeNudge. EndTan is cleared on the line so the lift below happens. With
				// cutDist 300, TanOvercut 500 and a 400-step span, w is 0.5.
				if (realCutDist >= boardIni.TanOvercut)
				{
					double w = (boardIni.TanOvercut - cutDist) / MathUtil.Hypot(x2 - Xp, y2 - Yp);
					x2 = Xp + (x2 - Xp) * w + boardIni.UnplungeNudge * cosang;
					y2 = Yp + (y2 - Yp) * w + boardIni.UnplungeNudge * sinang;
					line.EndTan = false;
				}
				else
				{
					x2 += nudgeFactor * boardIni.UnplungeNudge * cosang;
					y2 += nudgeFactor * boardIni.UnplungeNudge * sinang;
				}
			}

			// Matching end-corner rule: a waypoint at the true end when one inch before the end
			// lies in the clipped range; a 4000-step line gives 0.75.
			if (!this.movingPlunge && !line.NudgeUnplunge && Math.Abs(line.EndAngle - angle) > 0.0001)
			{
				double postCornerLength = 1.0 - boardIni.StepsPerInch / Math.Sqrt(dx * dx + dy * dy);
				if (tend > postCornerLength && postCornerLength > tstart)
				{
					x1 = line.End.X;
					y1 = line.End.Y;
					writer.POS((int)x1, (int)y1, headState.r);
				}
			}

			// Final move to the end point, which may be clipped, nudged or trimmed; this also
			// becomes the recorded head position.
			headState.x = (int)x2;
			headState.y = (int)y2;
			writer.POS(headState.x, headState.y, headState.r);

			// cutDist grows by the unclipped start-to-end length, truncated to whole steps.
			this.cutDist = cutDist + (int)MathUtil.Hypot(line.Start.X - line.End.X, line.Start.Y - line.End.Y);

			//  if available tan tolerance distance won't allow for unconditional transition to end-tan movement, then state is maintained
			if (this.movingPlunge && (this.cutDist >= ((boardIni.PlungeDist + boardIni.TanOvercut) / 2)))
			{
				this.movingPlunge = false;
			}

			// Non-tangential ends, and lines clipped short of their end, back off the overshoot
			// added earlier and may lift. Deboss and vinyl with plunge set back off nothing and
			// lift. Deboss or vinyl without plunge, and pens, back off and stay down. All other
			// tools lift.
			if (!line.EndTan || tend != 1f)
			{
				double offset;
				if (ToolUtil.IsDeboss(tool) && !configs.deboss[ToolUtil.DebossIndex(tool)].plunge)
				{
					offset = this.configs.debossMaster.overshoot + this.configs.deboss[ToolUtil.DebossIndex(tool)].overshoot;
				}
				else if (ToolUtil.IsPen(tool))
				{
					offset = this.configs.pen[ToolUtil.PenIndex(tool)].overshoot + this.configs.penMaster.overshoot;
				}
				else if (ToolUtil.IsVinyl(tool))
				{
					if (configs.vinyl[0].plunge)
					{
						offset = 0;
					}
					else
					{
						offset = this.configs.vinylMaster.overshoot + this.configs.vinyl[0].overshoot;
					}
				}
				else
				{
					offset = 0;
				}
				if (offset != 0)
				{
					// Backing off moves the head back along EndAngle: an offset of 30 at EndAngle
					// 0 takes x from 5000 to 4970.
					headState.x -= (int)(offset * Math.Cos(line.EndAngle));
					headState.y -= (int)(offset * Math.Sin(line.EndAngle));

					writer.POS(headState.x, headState.y, headState.r);
				}
				if (ToolUtil.IsDeboss(tool))
				{
					if (configs.deboss[ToolUtil.DebossIndex(tool)].plunge)
					{
						writer.PU();
						headState.pen = CMCPenPosition.Up;
					}
				}
				else if (!ToolUtil.IsPen(tool))
				{
					if (ToolUtil.IsVinyl(tool))
					{
						if (configs.vinyl[0].plunge)
						{
							writer.PU();
							headState.pen = CMCPenPosition.Up;
						}
					}
					else
					{
						writer.PU();
						headState.pen = CMCPenPosition.Up;
					}
				}
			}
			if (line.CountCorners)
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Emits one spline as a chain of circular arcs. It counts quarter-turn corners and fits
		/// arcs by Newton iteration so that each turns through an equal share of the sweep. The end
		/// arcs are extended or trimmed for Backup and Overcut. It then plunges, or begins a
		/// tangent plunge, at the first arc and writes each arc, lifting on out-of-bounds points
		/// and at the end of an unplunge overcut. Returns the corner count, or 0 when no arc
		/// remains.
		/// </summary>
		protected override int ConvertSpline(Spline spline, Tool tool, int layer, CMCHeadState headState)
		{
			double Xp, Yp;
			PointD pos = new PointD(0, 0);


			if (headState.pen == CMCPenPosition.Up && !movingPlunge)
			{
				cutDist = 0;
			}

			// Corners are counted per quarter turn of total sweep, less a small tolerance: a sweep
			// of pi gives ceil(1.97) = 2, and pi/2 gives 1. Any sweep up to a quarter turn,
			// including 0, gives 1 after the floor below. Splines with corner counting off count
			// 0.
			int cc = (int)Math.Ceiling(2 * Math.Abs(spline.SweepSum) / Math.PI - .03);
			if (cc < 1)
				cc = 1;
			if (!spline.CountCorners)
				cc = 0;

			// One NC per counted corner, written before any bounds check, so the NCs are emitted
			// even if the spline is then dropped.
			for (int i = 0; i < cc; ++i)
			{
				this.writer.NC();
			}
			spline.RailMinX = configs.railMinX;
			spline.RailMinY = configs.railMinY;

			// The same stored overshoot extension as for lines; it is backed off when the spline
			// ends non-tangentially.
			if (!spline.EndTan && ToolUtil.IsPen(tool))
			{
				spline.Overcut += this.configs.penMaster.overshoot + this.configs.pen[ToolUtil.PenIndex(tool)].overshoot;
			}
			if (!spline.EndTan && ToolUtil.IsDeboss(tool))
			{
				spline.Overcut += this.configs.debossMaster.overshoot + this.configs.deboss[ToolUtil.DebossIndex(tool)].overshoot;
			}

			// The arc count is the sweep in degrees divided by ArcSegmentAngle, rounded up: 180
			// degrees at 10 per arc gives 18. A SweepSum of zero or less produces no arcs, and the
			// method returns 0.
			List<Arc> arcs = new List<Arc>();
			int segmentCount = (int)Math.Ceiling(spline.SweepSum *
				180 / Math.PI / boardIni.ArcSegmentAngle);
			double t = 0;
			for (int i = 0; i < segmentCount; ++i)
			{
				// The initial guess splits the remaining parameter range evenly: t 0.5 with 2 arcs
				// left gives 0.75. The last arc skips refinement and ends exactly at 1.
				double newT = t + (1 - t) / (segmentCount - i);
				double tangAngle1 = Math.Atan2(spline.DYofT(t), spline.DXofT(t));
				if (i < segmentCount - 1)
				{
					// Up to five Newton steps move newT until the tangent turns through
					// Sweep/segmentCount. The turn is unwrapped toward the sweep's sign, and denom
					// is the rate of tangent-angle change with t, (x'y'' - y'x'') / (x'^2 + y'^2).
					// Each step is capped at half the remaining range forward or half the current
					// span back.
					for (int j = 0; j < 5; ++j)
					{
						double tangAngle2 = Math.Atan2(spline.DYofT(newT), spline.DXofT(newT));
						if (spline.Sweep < 0 && tangAngle2 - tangAngle1 > 0)
						{
							tangAngle2 -= Math.PI * 2;
						}
						if (spline.Sweep > 0 && tangAngle2 - tangAngle1 < 0)
						{
							tangAngle2 += Math.PI * 2;
						}
						double error = spline.Sweep / segmentCount - (tangAngle2 - tangAngle1);
						if (Math.Abs(error) < 0.00873)
						{
							break;
						}
						double denom = (spline.DDYofT(newT) * Math.Cos(tangAngle2) - Math.Sin(tangAngle2)
							* spline.DDXofT(newT)) / (spline.DXofT(newT) * Math.Cos(tangAngle2) +
							spline.DYofT(newT) * Math.Sin(tangAngle2));
						double tStep = error / denom;
						if (tStep > 0 && tStep > (1 - newT) / 2)
						{
							tStep = (1 - newT) / 2;
						}
						if (tStep < 0 && tStep < -(newT - t) / 2)
						{
							tStep = -(newT - t) / 2;
						}
						newT += tStep;
					}
				}
				// Each arc passes through the spline points at t, at the parameter midpoint and at
				// newT.
				PointD tempStart = new PointD();
				tempStart.X = spline.XofT(t);
				tempStart.Y = spline.YofT(t);
				PointD tempPoint = new PointD();
				tempPoint.X = spline.XofT((t + newT) / 2);
				tempPoint.Y = spline.YofT((t + newT) / 2);
				PointD tempEnd = new PointD();
				tempEnd.X = spline.XofT(newT);
				tempEnd.Y = spline.YofT(newT);
				arcs.Add(new Arc(tempStart, tempPoint, tempEnd));
				t = newT;
			}
			if (arcs.Count == 0) return 0;
			// A positive Backup lengthens the first arc backwards by scaling its sweep: radius
			// 1000 and sweep 0.2 (200 steps) with Backup 50 become sweep 0.25. Backup is then
			// zeroed on the spline.
			if (spline.Backup > 0)
			{// Adjust first arc to meet Tan criteria.

				Arc first = arcs[0];
				first.Sweep *=
					(Math.Abs(first.Radius * first.Sweep) + spline.Backup) / Math.Abs(first.Radius * first.Sweep);
				first.StartT = first.EndT - first.Sweep;
				PointD tempStart = new PointD();
				tempStart.X = first.Radius * Math.Cos(first.StartT) + first.Center.X;
				tempStart.Y = first.Radius * Math.Sin(first.StartT) + first.Center.Y;
				first.Start = tempStart;
				spline.Backup = 0;
			}
			// Overcut extends the last arc forward in the same way and is then zeroed on the
			// spline.
			if (spline.Overcut > 0)
			{// Adjust last arc to meet Tan criteria.

				Arc last = arcs[arcs.Count - 1];
				last.Sweep *=
					(Math.Abs(last.Radius * last.Sweep) + spline.Overcut) / Math.Abs(last.Radius * last.Sweep);
				last.EndT = last.StartT + last.Sweep;
				PointD tempEnd = new PointD();
				tempEnd.X = last.Radius * Math.Cos(last.EndT) + last.Center.X;
				tempEnd.Y = last.Radius * Math.Sin(last.EndT) + last.Center.Y;
				last.End = tempEnd;
				spline.Overcut = 0;
			}
			// A negative Backup trims from the start. Whole arcs no longer than the remaining trim
			// are removed, then the next one is shortened and its midpoint recomputed. Backup -250
			// over 200-step arcs removes one arc and scales the next by 150/200. Running out of
			// arcs returns 0.
			while (spline.Backup < 0)
			{// Get rid of unwanted arcs
				if (arcs.Count == 0) return 0;
				Arc first = arcs[0];
				if (first.Radius * Math.Abs(first.Sweep) <= -spline.Backup)
				{
					spline.Backup += first.Radius * Math.Abs(first.Sweep);
					arcs.RemoveAt(0);
				}
				else
				{
					first.Sweep *=
						(Math.Abs(first.Radius * first.Sweep) + spline.Backup) / Math.Abs(first.Radius * first.Sweep);
					first.StartT = first.EndT - first.Sweep;
					PointD tempStart = new PointD();
					tempStart.X = first.Radius * Math.Cos(first.StartT) + first.Center.X;
					tempStart.Y = first.Radius * Math.Sin(first.StartT) + first.Center.Y;
					first.Start = tempStart;
					double tempMidT = first.EndT - first.Sweep / 2;
					PointD tempMid = new PointD();
					tempMid.X = first.Radius * Math.Cos(tempMidT) + first.Center.X;
					tempMid.Y = first.Radius * Math.Sin(tempMidT) + first.Center.Y;
					first.Points[0] = tempMid;
					spline.Backup = 0;
				}
			}
			// A negative Overcut trims from the end in the same way, returning 0 if no arcs
			// remain.
			while (spline.Overcut < 0)
			{// Get rid of unwanted arcs
				if (arcs.Count == 0) return 0;
				Arc last = arcs[arcs.Count - 1];
				if (last.Radius * Math.Abs(last.Sweep) <= -spline.Overcut)
				{
					spline.Overcut += last.Radius * Math.Abs(last.Sweep);
					arcs.RemoveAt(arcs.Count - 1);
				}
				else
				{
					last.Sweep *=
						(Math.Abs(last.Radius * last.Sweep) + spline.Overcut) / Math.Abs(last.Radius * last.Sweep);
					last.EndT = last.StartT + last.Sweep;
					PointD tempEnd = new PointD();
					tempEnd.X = last.Radius * Math.Cos(last.EndT) + last.Center.X;
					tempEnd.Y = last.Radius * Math.Sin(last.EndT) + last.Center.Y;
					last.End = tempEnd;
					double tempMidT = last.StartT + last.Sweep / 2;
					PointD tempMid = new PointD();
					tempMid.X = last.Radius * Math.Cos(tempMidT) + last.Center.X;
					tempMid.Y = last.Radius * Math.Sin(tempMidT) + last.Center.Y;
					last.Points[0] = tempMid;
					spline.Overcut = 0;
				}
			}
			segmentCount = arcs.Count;
			// retrieve start info, count to exclude backed-out tan region, if present
			if (!(spline.StartTan) && headState.pen == CMCPenPosition.Down && !ToolUtil.IsDeboss(tool) && !ToolUtil.IsPen(tool) && !ToolUtil.IsVinyl(tool))
			{
				// Non-tangential starts lift the pen before the move, unless the tool is deboss,
				// pen or vinyl.
				writer.PU();
				headState.pen = CMCPenPosition.Up;
			}


			pos.X = arcs[0].Start.X;

			pos.Y = arcs[0].Start.Y;

			// An out-of-bounds start lifts the pen, marks the plunge distance as reached and
			// clears StartTan and NudgeUnplunge on the spline. No tangent plunge or unplunge is
			// then attempted for this spline.
			CheckEntityClampBounds (spline, layer);
            if (!CheckSplineBounds(spline, pos.X, pos.Y, layer))
			{
				writer.PU();
				headState.pen = CMCPenPosition.Up;
				cutDist = boardIni.PlungeDist;
				spline.StartTan = false;
				spline.NudgeUnplunge = false;
			}
			else if (!spline.StartTan)
			{
				// Non-tangential start: travel to the first arc's start, rotate to StartAngle,
				// lower the foot and plunge with the same tool rules as ConvertLine, using arc
				// speed.
				headState.x = (int)pos.X;
				headState.y = (int)pos.Y;

				double rotationAngle2 = (boardIni.StepsPerRev / 2.0) * (spline.StartAngle / Math.PI);
				headState.r = (int)rotationAngle2;

				writer.UPOS(headState.x, headState.y, headState.r);
				writer.RO(headState.x, headState.y, headState.r);
				if (headState.foot == CMCPenPosition.Up)
				{
					writer.FD();
					headState.foot = CMCPenPosition.Down;
				}
				if (!ToolUtil.IsPen(tool))
				{
					writer.PS(this.arcSpeed, this.arcAccel, this.arcAccelMax);
					writer.PD();
					headState.pen = CMCPenPosition.Down;
				}
				else if (headState.pen == CMCPenPosition.Up)
				{
                    if (ToolUtil.IsDeboss(tool))
					{

						writer.PD(boardIni.PlungeDelay);
					}
					else if (ToolUtil.IsPen(tool))
					{
						writer.PD(boardIni.PenDownDelay);
					}

					headState.pen = CMCPenPosition.Down;
				}
				else
				{
					writer.PD();
				}
			}

			else if (!movingPlunge && headState.pen == CMCPenPosition.Up && headState.foot == CMCPenPosition.Up)
			{
				// A tangential start with both pen and foot up begins a moving plunge from the
				// first arc's start, with cutDist reset.
				headState.x = (int)pos.X;
				headState.y = (int)pos.Y;
				double rotationAngle2 = (boardIni.StepsPerRev / 2.0) * (spline.StartAngle / Math.PI);
				headState.r = (int)rotationAngle2;

				this.movingPlunge = true;
				this.cutDist = 0;
				writer.UPOS(headState.x, headState.y, headState.r);
				writer.RO(headState.x, headState.y, headState.r);
				if (headState.foot == CMCPenPosition.Up)
				{
					writer.FD();
					headState.foot = CMCPenPosition.Down;
				}
				if (!ToolUtil.IsPen(tool))
				{
					writer.PS(this.arcSpeed, this.arcAccel, this.arcAccelMax);
				}
				writer.PDTangent();
				headState.pen = CMCPenPosition.Down;
			}

			// Arcs are written in order, and cutDist accumulates each arc's length truncated to
			// whole steps.
			for (int i = 0; i < segmentCount; ++i)
			{
				Arc currentArc = arcs[i];
				Xp = currentArc.End.X;
				Yp = currentArc.End.Y;

				// An arc ending out of bounds lifts the pen, ends any moving plunge and disables
				// the unplunge overcut for the rest of the spline.
				if (!CheckSplineBounds(spline, Xp, Yp, layer))
				{
					cutDist = boardIni.PlungeDist;
					movingPlunge = false;
					spline.NudgeUnplunge = false;
					if (headState.pen == CMCPenPosition.Down)
					{
						writer.PU();
						headState.pen = CMCPenPosition.Up;
					}
				}
				else
				{
					cutDist = cutDist + (int)(Math.Abs(currentArc.Sweep) * currentArc.Radius);
					// With the pen up and no moving plunge, the head travels to the arc end
					// without cutting; otherwise the arc is written.
					if (headState.pen == CMCPenPosition.Up && !movingPlunge)
					{
						headState.x = (int)Xp;
						headState.y = (int)Yp;
						writer.UPOS(headState.x, headState.y, headState.r);
					}
					else
					{
						// The sweep in whole degrees less half a degree, keeping its sign, is
						// truncated by the int cast: 0.2 radians (11.46 degrees) gives 10, and
						// -0.2 gives -10.
						int fixedSweep = (int)(Math.Sign(currentArc.Sweep) * (Math.Floor(Math.Abs(currentArc.Sweep) * (180 / Math.PI)) - 0.5));

						writer.AA((int)currentArc.Center.X, (int)currentArc.Center.Y, fixedSweep, (int)Xp, (int)Yp);

						headState.x = (int)Xp;
						headState.y = (int)Yp;

					}
					// During a moving plunge, reaching PlungeDist with the pen up records the
					// arc's curvature and lowers the foot, plus the pen for pen tools. Passing the
					// midpoint ends the plunge.
					if (movingPlunge)
					{
						if (cutDist >= boardIni.PlungeDist && headState.pen == CMCPenPosition.Up)
						{
							plungeCurvature = 1.0 / currentArc.Radius;
							if (headState.foot == CMCPenPosition.Up)
							{
								if (ToolUtil.IsPen(tool))
								{
									writer.PD();
									headState.pen = CMCPenPosition.Down;
								}
								writer.FD();
								headState.foot = CMCPenPosition.Down;
							}
						}
						else if (cutDist >= ((boardIni.PlungeDist + boardIni.TanOvercut) / 2))
						{
							movingPlunge = false;
						}
					}

					// Outside a plunge, a raised pen is lowered at this arc's end so that later
					// arcs cut.
					if (headState.pen == CMCPenPosition.Up && !movingPlunge)
					{
						if (headState.foot == CMCPenPosition.Up)
						{
							if (ToolUtil.IsPen(tool))
							{
								writer.PD();
								headState.pen = CMCPenPosition.Down;
							}
							writer.FD();
							headState.foot = CMCPenPosition.Down;
						}
						writer.PD();
						headState.pen = CMCPenPosition.Down;
					}
					// An unplunge overcut stops once TanOvercut is covered: the pen lifts and the
					// loop ends by moving i past the last arc.
					if (spline.NudgeUnplunge && cutDist >= boardIni.TanOvercut)
					{
						writer.PU();
						headState.pen = CMCPenPosition.Up;
						i = segmentCount;
					}
				}
			}
			// Non-tangential end: deboss with plunge set lifts. Deboss without plunge, pen and
			// vinyl pause, back off their master plus tool overshoot along EndAngle and stay down.
			// Other tools lift.
			if (!spline.EndTan)
			{
				if (ToolUtil.IsDeboss(tool))
				{
					if (configs.deboss[ToolUtil.DebossIndex(tool)].plunge)
					{
						writer.PU();
						headState.pen = CMCPenPosition.Up;
					}
					else
					{
						writer.DELAY(configs.deboss[ToolUtil.DebossIndex(tool)].delay);
						headState.x -= (int)((this.configs.debossMaster.overshoot + this.configs.deboss[ToolUtil.DebossIndex(tool)].overshoot)
							* Math.Cos(spline.EndAngle));
						headState.y -= (int)((this.configs.debossMaster.overshoot + this.configs.deboss[ToolUtil.DebossIndex(tool)].overshoot)
							* Math.Sin(spline.EndAngle));

						writer.POS(headState.x, headState.y, headState.r);
					}
				}
				else if (ToolUtil.IsPen(tool))
				{
					writer.DELAY(boardIni.PlungeDelay);
					headState.x -= (int)((this.configs.penMaster.overshoot + this.configs.pen[ToolUtil.PenIndex(tool)].overshoot)
						* Math.Cos(spline.EndAngle));
					headState.y -= (int)((this.configs.penMaster.overshoot + this.configs.pen[ToolUtil.PenIndex(tool)].overshoot)
						* Math.Sin(spline.EndAngle));
					writer.POS(headState.x, headState.y, headState.r);
				}
				else if (ToolUtil.IsVinyl(tool))
				{
					writer.DELAY(boardIni.PlungeDelay);
					headState.x -= (int)((this.configs.vinylMaster.overshoot + this.configs.vinyl[0].overshoot)
						* Math.Cos(spline.EndAngle));
					headState.y -= (int)((this.configs.vinylMaster.overshoot + this.configs.vinyl[0].overshoot)
						* Math.Sin(spline.EndAngle));
					writer.POS(headState.x, headState.y, headState.r);
				}
				else
				{
					writer.PU();
					headState.pen = CMCPenPosition.Up;
				}
			}

			return cc;
		}
	}
}
