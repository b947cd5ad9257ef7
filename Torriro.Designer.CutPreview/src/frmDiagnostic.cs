// PROJECT NAMESPACE :: Common
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.UI;
// PROJECT NAMESPACE :: CutEngine
using Torriro.CutEngine.Business;
using Torriro.CutEngine.UI;
// .NET FRAMEWORK
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Torriro.Designer.CutPreview
{
	#region frmDiagnostic Class

	public partial class frmDiagnostic : frmWizBaseForm
	{
		#region private enums
		/// <summary>
		/// The ordinal of each member must match the Tag string on its button, because both click
		/// handlers cast the parsed Tag straight to this enum: Blade 0, Head 1, Clamp 2, CCW 3, Up
		/// 4, CW 5, Left 6, Down 7, Right 8. Reordering members retargets the buttons.
		/// </summary>
		private enum ButtonType { Blade, Head, Clamp, CCW, Up, CW, Left, Down, Right };
		/// <summary>
		/// These are the entries a right-click toggles in exerciseList. Each motor axis has one
		/// entry shared by both of its direction buttons.
		/// </summary>
		private enum ExerciseType { None, Blade, Head, Clamp, MotorX, MotorY, MotorR };

		#endregion

		#region Ctor
		public frmDiagnostic()
		{
			InitializeComponent();

			LoadCaptions();
			spooler = ControllerGlobals.Spooler;

			// Movement buttons start enabled only if the spooler already reports power. The power
			// and valve buttons are never disabled here.
			SetMovementEnabled(spooler.HasPower());
			
			// This is the starting position that HPGLMove, HPGL2Move and the HPGL exercises add
			// step counts to before sending absolute UPOS positions.
			this.headPos = spooler.HeadPos;

			this.userConfigs = new ConvertConfig();
			this.userConfigs.Load( Localization.GetWizPath() + @"\Configs\configs.dat", "Default" );

			if (spooler != null && spooler.BimTarget == BimType.Wallaby)
			{
				this.btnReset.Visible = false;
				// On Wallaby the power button is stretched over the hidden reset button's space.
				// With the designer values, width = (109 + 51) - 52 = 108.
				this.btnPower.Width = this.btnReset.Right - this.btnPower.Left;
			}

			exerciseList = new List<ExerciseType>();

			// The timer starts at once and ticks every 100 ms. Each tick returns immediately until
			// a right-click puts something in exerciseList.
			tmrExercise = new Timer();
			tmrExercise.Interval = 100;
			tmrExercise.Tick += new EventHandler(tmrExercise_Tick);
			tmrExercise.Enabled = true;
		}

		#endregion

		#region Button Events

		/// <summary>
		/// Runs one exercise pass per tick. Valves in the list go down, the head moves out, the
		/// valves come up, and the head moves back. The pass is built by the writer that matches
		/// the board type.
		/// </summary>
		private void tmrExercise_Tick(object sender, EventArgs e)
		{
			if (busy || exerciseList.Count == 0)
				return;

			busy = true;
			
			int xSteps = 0;
			int ySteps = 0;
			int rSteps = 0;

			if (exerciseList.Contains(ExerciseType.MotorX))
				xSteps = (int)spooler.BoardIni.StepsPerInch * 12;
			if (exerciseList.Contains(ExerciseType.MotorY))
				ySteps = (int)spooler.BoardIni.StepsPerInch * 12;
			if (exerciseList.Contains(ExerciseType.MotorR))
				rSteps = Math.Abs(spooler.BoardIni.StepsPerRev);
		
			if (spooler.BimTarget == BimType.BIM3 || spooler.BimTarget == BimType.BIM4)
				HPGLExercise(xSteps, ySteps, rSteps);
			else if (spooler.BimTarget == BimType.Wallaby)
				HPGL2Exercise(xSteps, ySteps, rSteps);
			else
				WMPExercise(xSteps, ySteps, rSteps);			

			// A right-click sets repeat, which keeps the list so every tick runs it again. A later
			// left-click clears repeat, so the next tick runs the list once more and then empties
			// it.
			if (repeat == false)
				exerciseList.Clear();

			// All three toggle flags are cleared after a pass, even for valves not in the list.
			// The next left-click on any valve therefore sends its down command.
			headDown = false;
			bladeDown = false;
			clampDown = false;

			busy = false;
		}

		/// <summary>
		/// Builds the whole pass as one WMP command list and spools it in a single call. The return
		/// move negates the outbound steps, so the head ends where it began.
		/// </summary>
		private void WMPExercise(int xSteps, int ySteps, int rSteps)
		{		
			WMPWriter cmcWriter = new WMPWriter( spooler.BoardIni, userConfigs );
			cmcWriter.Clear();

			if (exerciseList.Contains(ExerciseType.Head))
				cmcWriter.FD();
			if (exerciseList.Contains(ExerciseType.Blade))
				cmcWriter.PD(0);
			if (exerciseList.Contains(ExerciseType.Clamp))
				cmcWriter.CLAMP();

			// A rotation-only pass uses an isolated rotation-axis move. Any X or Y travel uses a
			// combined profile move. With nothing to move, a 1000 delay takes the move's place so
			// the valves still get a down/up cycle.
			if (xSteps + ySteps == 0 && rSteps > 0)
				cmcWriter.IsoMove( HeadAxis.Rotation, rSteps, 6000, 600, 600, 20000 );
			else if (xSteps + ySteps + rSteps > 0)
				cmcWriter.ProfileMove( xSteps, ySteps, rSteps, 6000, 600, 600, true );
			else
				cmcWriter.DELAY( 1000 );

			if (exerciseList.Contains(ExerciseType.Blade))
				cmcWriter.PU(0);
			if (exerciseList.Contains(ExerciseType.Clamp))
				cmcWriter.UNCLAMP();
			if (exerciseList.Contains(ExerciseType.Head))
				cmcWriter.FU();

			if (xSteps + ySteps == 0 && rSteps > 0)
				cmcWriter.IsoMove( HeadAxis.Rotation, -rSteps, 6000, 600, 600, 20000 );
			else if (xSteps + ySteps + rSteps > 0)
				cmcWriter.ProfileMove(-xSteps, -ySteps, -rSteps, 6000, 600, 600, true);
			else
				cmcWriter.DELAY( 1000 );

			spooler.QuickSpool(cmcWriter.GetCommands());
		}

		/// <summary>
		/// Same pass as WMPExercise, but HPGL moves are absolute. headPos is advanced by the steps,
		/// sent with UPOS, then stepped back and sent again, so headPos is unchanged after the
		/// pass.
		/// </summary>
		private void HPGLExercise(int xSteps, int ySteps, int rSteps)
		{
			HPGLWriter cmcWriter = new HPGLWriter( spooler.BoardIni, userConfigs );
			cmcWriter.Clear();

			if (exerciseList.Contains(ExerciseType.Head))
				cmcWriter.FD();
			if (exerciseList.Contains(ExerciseType.Blade))
				cmcWriter.PD(0);
			if (exerciseList.Contains(ExerciseType.Clamp))
				cmcWriter.CLAMP();

			if (xSteps + ySteps + rSteps > 0)
			{
				this.headPos.x += xSteps;
				this.headPos.y += ySteps;
				this.headPos.r += rSteps;
				cmcWriter.UPOS(this.headPos.x, this.headPos.y, this.headPos.r);
			}
			else
				cmcWriter.DELAY( 1000 );

			if (exerciseList.Contains(ExerciseType.Blade))
				cmcWriter.PU(0);
			if (exerciseList.Contains(ExerciseType.Clamp))
				cmcWriter.UNCLAMP();
			if (exerciseList.Contains(ExerciseType.Head))
				cmcWriter.FU();

			if (xSteps + ySteps + rSteps > 0)
			{
				this.headPos.x -= xSteps;
				this.headPos.y -= ySteps;
				this.headPos.r -= rSteps;
				cmcWriter.UPOS(this.headPos.x, this.headPos.y, this.headPos.r);
			}
			else
				cmcWriter.DELAY( 1000 );

			spooler.HPGLSpoolCommands(cmcWriter.GetCommands(), false);
		}

		/// <summary>
		/// Mirrors HPGLExercise, using the HPGL2 writer and the HPGL2 spool call used for Wallaby
		/// boards.
		/// </summary>
		private void HPGL2Exercise(int xSteps, int ySteps, int rSteps)
		{
			HPGL2Writer cmcWriter = new HPGL2Writer( spooler.BoardIni, userConfigs );
			cmcWriter.Clear();

			if (exerciseList.Contains(ExerciseType.Head))
				cmcWriter.FD();
			if (exerciseList.Contains(ExerciseType.Blade))
				cmcWriter.PD(0);
			if (exerciseList.Contains(ExerciseType.Clamp))
				cmcWriter.CLAMP();

			if (xSteps + ySteps + rSteps > 0)
			{
				this.headPos.x += xSteps;
				this.headPos.y += ySteps;
				this.headPos.r += rSteps;
				cmcWriter.UPOS(this.headPos.x, this.headPos.y, this.headPos.r);
			}
			else
				cmcWriter.DELAY( 1000 );

			if (exerciseList.Contains(ExerciseType.Blade))
				cmcWriter.PU(0);
			if (exerciseList.Contains(ExerciseType.Clamp))
				cmcWriter.UNCLAMP();
			if (exerciseList.Contains(ExerciseType.Head))
				cmcWriter.FU();

			if (xSteps + ySteps + rSteps > 0)
			{
				this.headPos.x -= xSteps;
				this.headPos.y -= ySteps;
				this.headPos.r -= rSteps;
				cmcWriter.UPOS(this.headPos.x, this.headPos.y, this.headPos.r);
			}
			else
				cmcWriter.DELAY( 1000 );

			spooler.HPGL2SpoolCommands(cmcWriter.GetCommands(), false);
		}

		#endregion

		#region Implementation

		private void LoadCaptions()
		{
		}

		/// <summary>
		/// Touches only the six motor buttons. The valve, power and reset buttons keep their state.
		/// </summary>
		private void SetMovementEnabled(bool State)
		{
			btnLeft.Enabled = State;
			btnRight.Enabled = State;
			btnUp.Enabled = State;
			btnDown.Enabled = State;
			btnCW.Enabled = State;
			btnCCW.Enabled = State;
		}

		#endregion	
	
		#region Power/Reset

		/// <summary>
		/// AC power is checked first, and nothing else runs without it. Wallaby powers up directly
		/// with no alignment dialog. Other boards power up only if not already powered, and only
		/// after the alignment dialog returns OK; cancelling resets the spooler and disables
		/// movement. If power is already on, a non-Wallaby click does nothing.
		/// </summary>
		private void btnPower_Click(object sender, System.EventArgs e)
		{
			if (!spooler.HasACPower())
			{
				MessageBox.Show(Localization.GetLocaleString(24), 
					Localization.GetLocaleString(1993),
					MessageBoxButtons.OK, MessageBoxIcon.Error);

				return;
			}

			if (spooler.BimTarget == BimType.Wallaby)
			{
				spooler.PowerUpFlex(userConfigs, true);
				SetMovementEnabled(true);
				return;
			}

			if (!spooler.HasPower())
			{
				frmAlignHead frmAlign = new frmAlignHead();

				if (frmAlign.ShowDialog() == DialogResult.OK)
				{
					spooler.PowerUp( userConfigs );
					
					SetMovementEnabled(true);
				}
				else
				{
					spooler.Reset();
					
					SetMovementEnabled(false);
				}
			}
		}

        private void btnReset_Click(object sender, System.EventArgs e)
		{
			// A reset always leaves the movement buttons disabled until power is applied again.
			spooler.Reset();

			SetMovementEnabled(false);
		}
		#endregion

		#region Valves

		/// <summary>
		/// A left-click fires one valve toggle immediately. A right-click adds or removes that
		/// valve in the repeating exercise list. On Wallaby a left-click sends nothing, because
		/// neither branch covers that board, though it still clears repeat.
		/// </summary>
		private void btnValve_MouseClick(object sender, MouseEventArgs e)
		{
			ButtonType buttonType = (ButtonType) Framework.ToInt( ((Control) sender).Tag );

			if (e.Button == MouseButtons.Left)
			{
				repeat = false;

				// busy is checked by both click handlers and the timer tick. An action is skipped
				// while another one is still building and sending its commands.
				if (busy == true)
					return;

				busy = true;

				if (spooler.BimTarget == BimType.BIM3 || spooler.BimTarget == BimType.BIM4)
					HPGLValve(buttonType);
				else if (spooler.BimTarget != BimType.Wallaby)
					WMPValve(buttonType);

				busy = false;
			}
			else if (e.Button == MouseButtons.Right)
			{
				repeat = true;

				ExerciseType exerciseType = GetExerciseType(buttonType);

				if (exerciseList.Contains(exerciseType))
					exerciseList.Remove(exerciseType);
				else
					exerciseList.Add(exerciseType);
			}
		}
		
		/// <summary>
		/// Picks the down or up command from the matching flag, then flips the flag, so successive
		/// clicks alternate. For a button type other than the three valves, the command stays 0 and
		/// is sent anyway.
		/// </summary>
		private void WMPValve(ButtonType buttonType)
		{
			IOCommand valveCommand = 0;

			switch (buttonType)
			{
				case ButtonType.Head:
					valveCommand = headDown ? IOCommand.FootUp : IOCommand.FootDown;
					headDown = !headDown;
					break;
                case ButtonType.Blade:
					valveCommand = bladeDown ? IOCommand.UnPlunge : IOCommand.Plunge;
					bladeDown = !bladeDown;
					break;
				case ButtonType.Clamp:
					valveCommand = clampDown ? IOCommand.UnClamp2 : IOCommand.Clamp2;
					clampDown = !clampDown;
					break;
			}

			// The command's integer value is appended as the last field. The same line is queued
			// twice and then followed by RUN.
			spooler.WMPSendCommand("MP-CMD,0,0,0,0,0,100," + ((int) valveCommand).ToString());
			spooler.WMPSendCommand("MP-CMD,0,0,0,0,0,100," + ((int) valveCommand).ToString());
			spooler.WMPSendCommand("RUN");
		}
		
		/// <summary>
		/// Same toggle scheme as WMPValve, using HPGL text commands. Each command is followed by
		/// "QMS 0;". For a non-valve button type the command string stays empty and is still sent.
		/// </summary>
		private void HPGLValve(ButtonType buttonType)
		{
			string hpglCommand = string.Empty;

			switch (buttonType)
			{
				case ButtonType.Head:
					hpglCommand = headDown ? "FTU;" : "FTD;";
					headDown = !headDown;
					break;
				case ButtonType.Blade:
					hpglCommand = bladeDown ? "PU;" : "PD;";
					bladeDown = !bladeDown;
					break;
				case ButtonType.Clamp:
					hpglCommand = clampDown ? "UNCLAMP;" : "CLAMP;";
					clampDown = !clampDown;
					break;
			}

			spooler.HPGLSendCommand(hpglCommand);
			spooler.HPGLSendCommand("QMS 0;");
		}

		#endregion

		#region Motors
		/// <summary>
		/// Follows the same left/right pattern as the valve handler. Here Wallaby is handled and
		/// routed to HPGL2Move.
		/// </summary>
		private void btnMotor_MouseClick(object sender, MouseEventArgs e)
		{
			ButtonType buttonType = (ButtonType) Framework.ToInt( ((Control) sender).Tag );
			
			if (e.Button == MouseButtons.Left)
			{
				repeat = false;

				if (busy == true)
					return;

				busy = true;

				if (spooler.BimTarget == BimType.BIM3 || spooler.BimTarget == BimType.BIM4)
					HPGLMove(buttonType);
				else if (spooler.BimTarget == BimType.Wallaby)
					HPGL2Move(buttonType);
				else
					WMPMove(buttonType);

				busy = false;
			}
			else if (e.Button == MouseButtons.Right)
			{
				repeat = true;

				ExerciseType exerciseType = GetExerciseType(buttonType);

				if (exerciseList.Contains(exerciseType))
					exerciseList.Remove(exerciseType);
				else
					exerciseList.Add(exerciseType);
			}
		}

		/// <summary>
		/// Each click is a relative isolated move: a quarter revolution for CW/CCW or 6 inches for
		/// the linear axes. For example, StepsPerRev of -800 gives Abs 800, and 800 / 4 = 200
		/// steps. The button, not the sign of StepsPerRev, sets the direction.
		/// </summary>
		private void WMPMove(ButtonType buttonType)
		{
			int stepsInch = (int)spooler.BoardIni.StepsPerInch;
			int stepsRev = Math.Abs(spooler.BoardIni.StepsPerRev);
			int moveAmount = 0;
			WMPWriter cmcWriter = new WMPWriter( spooler.BoardIni, userConfigs );
			cmcWriter.Clear();

			switch (buttonType)
			{
				case ButtonType.CCW:
					moveAmount = stepsRev / 4;
					cmcWriter.IsoMove( HeadAxis.Rotation, -moveAmount, 6000, 600, 600, 20000 );
					break;
				case ButtonType.CW:
					moveAmount = stepsRev / 4;
					cmcWriter.IsoMove( HeadAxis.Rotation, moveAmount, 6000, 600, 600, 20000 );
					break;
				case ButtonType.Up:
					moveAmount = (stepsInch * 6);
					cmcWriter.IsoMove( HeadAxis.Vertical, moveAmount, 6000, 600, 600, 20000 );
					break;
				case ButtonType.Down:
					moveAmount = (stepsInch * 6);
					cmcWriter.IsoMove( HeadAxis.Vertical, -moveAmount, 6000, 600, 600, 20000 );
					break;
				case ButtonType.Left:
					moveAmount = (stepsInch * 6);
					cmcWriter.IsoMove( HeadAxis.Horizontal, -moveAmount, 6000, 600, 600, 20000 );
					break;
				case ButtonType.Right:
					moveAmount = (stepsInch * 6);
					cmcWriter.IsoMove( HeadAxis.Horizontal, moveAmount, 6000, 600, 600, 20000 );
					break;
			}

			spooler.QuickSpool( cmcWriter.GetCommands() );
		}

		/// <summary>
		/// HPGL positions are absolute. The button shifts headPos and the new absolute position is
		/// sent, so successive clicks accumulate. For example, two Right clicks at 1000 steps per
		/// inch place x 12000 past the starting point.
		/// </summary>
		private void HPGLMove(ButtonType buttonType)
		{
			int stepsInch = (int)spooler.BoardIni.StepsPerInch;
			int stepsRev = Math.Abs(spooler.BoardIni.StepsPerRev);
			int moveAmount = 0;
			HPGLWriter cmcWriter = new HPGLWriter( spooler.BoardIni, userConfigs);
			cmcWriter.Clear();

			switch (buttonType)
			{
				case ButtonType.CCW:
					moveAmount = stepsRev / 4;
					headPos.r -= moveAmount;
					break;
				case ButtonType.CW:
					moveAmount = stepsRev / 4;
					headPos.r += moveAmount;
					break;
				case ButtonType.Up:
					moveAmount = (stepsInch * 6);
					headPos.y += moveAmount;
					break;
				case ButtonType.Down:
					moveAmount = (stepsInch * 6);
					headPos.y -= moveAmount;
					break;
				case ButtonType.Left:
					moveAmount = (stepsInch * 6);
					headPos.x -= moveAmount;
					break;
				case ButtonType.Right:
					moveAmount = (stepsInch * 6);
					headPos.x += moveAmount;
					break;
			}

			cmcWriter.UPOS(headPos.x, headPos.y, headPos.r);
			spooler.HPGLSpoolCommands(cmcWriter.GetCommands(), false);
		}

		/// <summary>
		/// Identical to HPGLMove except for the HPGL2 writer and spool call used for Wallaby.
		/// </summary>
		private void HPGL2Move(ButtonType buttonType)
		{
			int stepsInch = (int)spooler.BoardIni.StepsPerInch;
			int stepsRev = Math.Abs(spooler.BoardIni.StepsPerRev);
			int moveAmount = 0;
			HPGL2Writer cmcWriter = new HPGL2Writer( spooler.BoardIni, userConfigs);
			cmcWriter.Clear();

			switch (buttonType)
			{
				case ButtonType.CCW:
					moveAmount = stepsRev / 4;
					headPos.r -= moveAmount;
					break;
				case ButtonType.CW:
					moveAmount = stepsRev / 4;
					headPos.r += moveAmount;
					break;
				case ButtonType.Up:
					moveAmount = (stepsInch * 6);
					headPos.y += moveAmount;
					break;
				case ButtonType.Down:
					moveAmount = (stepsInch * 6);
					headPos.y -= moveAmount;
					break;
				case ButtonType.Left:
					moveAmount = (stepsInch * 6);
					headPos.x -= moveAmount;
					break;
				case ButtonType.Right:
					moveAmount = (stepsInch * 6);
					headPos.x += moveAmount;
					break;
			}

			cmcWriter.UPOS(headPos.x, headPos.y, headPos.r);
			spooler.HPGL2SpoolCommands(cmcWriter.GetCommands(), false);
		}
		#endregion

		private void frmDiagnostic_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The timer is stopped first so no exercise pass can be spooled while the form closes.
			// Non-Wallaby boards are then reset, which matches btnReset_Click.
			tmrExercise.Enabled = false;

			if (spooler.BimTarget != BimType.Wallaby)
				spooler.Reset();
		}

		#region Utility

		/// <summary>
		/// Both directions of an axis map to the same exercise. Right-clicking CW and then CCW
		/// therefore adds MotorR and then removes it again.
		/// </summary>
		private ExerciseType GetExerciseType(ButtonType buttonType)
		{
			switch (buttonType)
			{
				case ButtonType.Blade:
					return ExerciseType.Blade;
				case ButtonType.Head:
					return ExerciseType.Head;
				case ButtonType.Clamp:
					return ExerciseType.Clamp;
				case ButtonType.CCW:
				case ButtonType.CW:
					return ExerciseType.MotorR;
				case ButtonType.Up:
				case ButtonType.Down:
					return ExerciseType.MotorY;
				case ButtonType.Left:
				case ButtonType.Right:
					return ExerciseType.MotorX;
				default:
					return ExerciseType.None;
			}
		}

		#endregion

		#region Fields
		private CMCSpooler spooler;
		private ConvertConfig userConfigs;
		/// <summary>
		/// This is the head position as this form tracks it, not read back from the board. Every
		/// HPGL/HPGL2 move and exercise updates it.
		/// </summary>
		private CMCHeadState headPos;

		private Timer tmrExercise;
		private List<ExerciseType> exerciseList;

		private bool busy;
		/// <summary>
		/// These three flags record whether each valve was last sent down, and they choose the next
		/// toggle command. Each exercise pass clears them.
		/// </summary>
		private bool headDown;
		private bool bladeDown;
		private bool clampDown;
		/// <summary>
		/// Left-clicks clear this flag and right-clicks set it. The timer tick reads it to decide
		/// whether to empty exerciseList after a pass.
		/// </summary>
		private bool repeat;

		#endregion
	}

	#endregion
}
