/*
 * Handles events on a configuration form: calibrating opening adjustments from a measured cut,
 * opening calibration, diagnostic and pen-setup dialogs, showing help topics, and tracking which
 * config field has focus. The calibration handler reads the first design element's size and the
 * measured opening, picks the matching deboss, pen, vinyl, crease or bevel config set from the
 * first bevel type, and passes the size differences and steps-per-unit to one shared formula. It
 * writes the result back into an editor field in units. It then resets the measured fields to the
 * design size and sets the changed flag.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Torriro.Common.Core;
using Torriro.Common.Controls;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.CutEngine.Business;
using Torriro.CutEngine.UI;
using Torriro.Common.Products;
using Torriro.Common.UI;
using Torriro.Designer.Business;
using Torriro.Common.Project.RenderEngine;
using Torriro.Designer.UI;
using Torriro.Common.BusinessUI;
using Torriro.Common;
using Torriro.Common.Project.Drawing;

namespace Torriro.Designer.CutPreview
{
	public partial class frmConfigs : frmWizBaseForm
	{
		/// <summary>
		/// Differences are design size minus measured size, so a cut opening smaller than designed
		/// gives a positive correction. Example: design 10×8, measured 9.9×7.9, 100 steps per unit
		/// gives differences of 0.1 each, so the adjustment grows by 5 steps and the field shows
		/// 0.05 more units.
		/// </summary>
		private void btnCalcOpeningAdj_MouseDown(object sender, MouseEventArgs e)
		{
			double dX = design.Elements[0].Width;
			double dY = design.Elements[0].Height;

			double openingWidth = edActualOpeningWidth.Value;
			double openingHeight = edActualOpeningHeight.Value;

			double spi = edFactoryStepsPerUnit.Value;

			// The tool types are used only by the final branch, to choose the tool set in
			// GetConfigSet.
			BevelTypes divots = design.GetToolTypes(currentLayerIdx);

			BevelTypes bevels = design.GetBevelTypes(currentLayerIdx);
			// Only the first entry of the layer's bevel list decides which config set is adjusted.
			if (bevels.List[0] == BevelType.Deboss || bevels.List[0] == BevelType.Deboss2 || bevels.List[0] == BevelType.Deboss3)
			{
				PenDebossSet penDebossSet = GetDebossSet(bevels.List[0]);
				SetDebossPenOpeningAdjustment(penDebossSet, dX - openingWidth, dY - openingHeight, spi);
            }
            else if (bevels.List[0] == BevelType.Vinyl)
            {
				// Plain vinyl takes its pen set from the element's own pen number, while Vinyl2
				// below uses the cartridge chosen in the combo box.
				int penNumber = design.GetElementPenNumber(design.Elements[0]);
                PenDebossSet penDebossSet = GetPenSet(penNumber);
                SetDebossPenOpeningAdjustment(penDebossSet, dX - openingWidth, dY - openingHeight, spi);
            }
            else if (bevels.List[0] == BevelType.Vinyl2)
            { 
                PenDebossSet penDebossSet = userConfigs.vinyl[cbDebossCartridge.SelectedIndex];
                SetDebossPenOpeningAdjustment(penDebossSet, dX - openingWidth, dY - openingHeight, spi);
            }
			else if (bevels.List[0] == BevelType.CreaseWheel)
			{
				CreaseSet creaseSet = userConfigs.crease[cbCreaseCartridge.SelectedIndex];						
                double value = GetNewOpeningAdjustment(creaseSet.opAdj, dX - openingWidth, dY - openingHeight, spi);
                edCreaseOpAdj.Value = (value / spi).ToFloat();
                edCreaseOpAdj.Focus();
            }
            else
			{
				ConfigSet configSet = GetConfigSet(divots.List[0], bevels.List[0], alwaysDeep, cutFromFront);
				double value = GetNewOpeningAdjustment(configSet.openingAdj, dX - openingWidth, dY - openingHeight, spi);
				edOpeningAdjustment.Value = (value / spi).ToFloat();
				edOpeningAdjustment.Focus();
			}
			// Resetting the measured size to the design size makes an immediate second press
			// compute zero differences, which returns the old adjustment unchanged.
			edActualOpeningWidth.Value = dX.ToFloat();
			edActualOpeningHeight.Value = dY.ToFloat();

			changed = true;
		}

		/// <summary>
		/// Shared by the deboss, vinyl and Vinyl2 branches; the step-scaled result is divided by
		/// steps-per-unit before it is shown in the deboss adjustment field.
		/// </summary>
		private void SetDebossPenOpeningAdjustment(PenDebossSet penDebossSet, double dX, double dY, double spi)
		{
            double value = GetNewOpeningAdjustment(penDebossSet.opAdj, dX, dY, spi);
            edDBOpeningAdjustment.Value = (value / spi).ToFloat();
            edDBOpeningAdjustment.Focus();
        }

		/// <summary>
		/// Works in two stages: the tool picks a ToolSet (bevel by default), then the bevel picks
		/// an entry in it. For Point, deep takes precedence over front-45, and front-45 applies
		/// only when cutting from the front and that tool is licensed. V-groove types and Flat
		/// always use vGroove; other bevels map to front or back entries by cut direction. Any
		/// bevel not listed falls back to forward, even when cutting from the front.
		/// </summary>
		private ConfigSet GetConfigSet(BevelType tool, BevelType bevel, bool deep, bool cutFromFront)
		{
			ToolSet toolSet = userConfigs.bevel;
			bool isFront45 = cutFromFront && Torriro.Common.Project.DesignEngine.PictureFraming.CMCTool.IsToolLicensed(ToolType.Front45Tool);
			switch (tool)
			{
				case BevelType.Point:
					toolSet = deep ? userConfigs.deep : isFront45 ? userConfigs.front45 : userConfigs.bevel;
					break;
				case BevelType.Intricate:
					toolSet = userConfigs.intricate;
					break;
				case BevelType.Ninety:
					toolSet = userConfigs.ninety;
					break;
			}
			switch (bevel)
			{
				case BevelType.VGroove:
				case BevelType.DoubleBevelVGroove:
				case BevelType.FourSideVGroove: 
				case BevelType.Flat:
					return toolSet.vGroove;

				default:
					if (cutFromFront)
					{
						switch (bevel)
						{
							case BevelType.Point:
							case BevelType.Ninety:
							case BevelType.Intricate:
								return toolSet.frontFor;
							case BevelType.Reverse:
							case BevelType.RoundIn:
								return toolSet.frontRev;
							case BevelType.Drop:
							case BevelType.DoubleBevelDrop:
							case BevelType.FourSideDrop:
								return toolSet.frontDrop;
							case BevelType.RevDrop:
							case BevelType.RoundInDrop:
								return toolSet.frontRevDrop;
							case BevelType.Outside:
							case BevelType.DoubleBevelOutside:
							case BevelType.FourSideOutside:
								return toolSet.frontOutside;
						}
					}
					else
					{
						switch (bevel)
						{
							case BevelType.Point:
							case BevelType.Ninety:
							case BevelType.Intricate:
								return toolSet.forward;
							case BevelType.Reverse:
							case BevelType.RoundIn:
								return toolSet.reverse;
							case BevelType.Drop:
							case BevelType.DoubleBevelDrop:
							case BevelType.FourSideDrop:
								return toolSet.dropOut;
							case BevelType.RevDrop:
							case BevelType.RoundInDrop:
								return toolSet.revDropOut;
							case BevelType.Outside:
							case BevelType.DoubleBevelOutside:
							case BevelType.FourSideOutside:
								return toolSet.outside;
						}
					}
					break;
			}
			return toolSet.forward;
		}

		/// <summary>
		/// Maps Deboss, Deboss2 and Deboss3 to indexes 0 to 2; any other bevel gets the first
		/// deboss set.
		/// </summary>
		private PenDebossSet GetDebossSet(BevelType bevel)
		{
			switch (bevel)
			{
				case BevelType.Deboss:
					return userConfigs.deboss[0];
				case BevelType.Deboss2:
					return userConfigs.deboss[1];
				case BevelType.Deboss3:
					return userConfigs.deboss[2];
			}
			return userConfigs.deboss[0];
		}

		/// <summary>
		/// Pen numbers are 1-based, so pen 1 reads pen[0].
		/// </summary>
		private PenDebossSet GetPenSet(int penNumber)
        {			
            return userConfigs.pen[penNumber - 1];
        }

        /// <summary>
        /// Adds half of the average of the two differences, scaled to steps. Example: width 0.2,
        /// height 0.1, spi 100 gives (0.3 / 2) / 2 × 100 = 7.5. Equal differences give the same
        /// value through the simpler branch.
        /// </summary>
        private double GetNewOpeningAdjustment(double oldValue, double widthDiff, double heightDiff, double spi)
		{
			if (widthDiff != heightDiff)
					return oldValue + (widthDiff + heightDiff) / 2.0 / 2.0 * spi;
			else
				return oldValue + widthDiff / 2.0 * spi;
		}

		/// <summary>
		/// Shows a message and stops when the spooler is not enabled. On Z1CAM hardware it sets the
		/// Z1 depth from the selected cartridge's pen set before the pen setup dialog opens.
		/// </summary>
		private void btnInstallPen_Click(object sender, EventArgs e)
		{
			CMCSpooler Spooler = ControllerGlobals.Spooler;
			if (!Spooler.IsEnabled())
			{
				MessageBox.Show(Localization.GetLocaleString(18483));
				return;
			}

			if (Spooler.HardwareFlavor == WizHardwareFlavor.Z1CAM)
            {
				PenDebossSet penDebossSet = userConfigs.pen[cbDebossCartridge.SelectedIndex];
				Spooler.SetZ1Depth((float)penDebossSet.depth);
			}
            else if (Spooler.HardwareFlavor == WizHardwareFlavor.Z2)
            {
                PenDebossSet penDebossSet = userConfigs.pen[cbDebossCartridge.SelectedIndex];
            }

            // adjust to pen setup screen
            frmPenSetup dlg = new frmPenSetup(userConfigs);
			// Disabling this form while the modal pen setup runs keeps it from taking input; it is
			// re-enabled once the dialog closes.
			Enabled = false;
			dlg.ShowDialog();
			Enabled = true;
		}

		/// <summary>
		/// Hides this form during circle calibration and records whether the calibration changed
		/// rotation.
		/// </summary>
		private void btnCCAT_Click(object sender, EventArgs e)
		{
			frmCircleCal frm = new frmCircleCal(cfgType, userConfigs);
			Hide();
			frm.ShowDialog();
			RotFileChanged = frm.RotationChanged;
			Show();
		}

		/// <summary>
		/// Z2 hardware is checked before the IOIF BIM target, so a Z2 unit always gets the Z2
		/// diagnostic form. Anything else gets the generic diagnostic form. This form stays hidden
		/// while the chosen one is open.
		/// </summary>
		private void btnDiag_Click(object sender, EventArgs e)
		{
			CMCSpooler mySpooler = ControllerGlobals.Spooler;

			if (mySpooler.HardwareFlavor == WizHardwareFlavor.Z2)
			{
				frmDiagECUZ2 frmDiagECU = new frmDiagECUZ2();
				Hide();
				frmDiagECU.ShowDialog();
				Show();
			}
			else if (mySpooler.BimTarget == BimType.IOIF)
			{
				frmDiagECU frmDiagECU = new frmDiagECU();
				Hide();
				frmDiagECU.ShowDialog();
				Show();
			}
			else
			{
				frmDiagnostic frmDiagnostics = new frmDiagnostic();
				Hide();
				frmDiagnostics.ShowDialog();
				Show();
			}
		}

		/// <summary>
		/// Config types with no case here open no help.
		/// </summary>
		private void frmConfigs_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Each config page opens its own help topic, named by its locale string.
			switch (cfgType)
			{
				case ConfigType.ctBevel:
					HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52002));
					break;
				case ConfigType.ctDeep:
					HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52003));
					break;
				case ConfigType.ctDeboss:
					HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52004));
					break;
				case ConfigType.ctDebossDelay:
					HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52005));
					break;
				case ConfigType.ctHardware:
					HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52006));
					break;
				case ConfigType.ctIntricate:
					HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52007));
					break;
				case ConfigType.ctNinety:
					HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52008));
					break;
				case ConfigType.ctTroubleshooting:
					HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52009));
					break;
				case ConfigType.ctPen:
					HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52010));
					break;
			}
		}

		private void btnTroubleshooting_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// The Troubleshooting button opens the Troubleshooting help topic.
			HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52001));
		}

		private void gbTroubleshooting_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// The Troubleshooting group box opens the Troubleshooting help topic.
			HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52001));
		}

		/// <summary>
		/// Enables OK and hides the override button so it can be used only once.
		/// </summary>
		private void btnOverride_Click(object sender, EventArgs e)
		{
			btnOk.Enabled = true;
			btnOverride.Visible = false;
		}

		/// <summary>
		/// Stores the entered control's Tag, converted to an int, as the global current config
		/// field.
		/// </summary>
		private void ConfigFieldValue_Enter(object sender, EventArgs e)
		{
			Control ctrl = sender as Control;
			if (sender == null) return;
			DesignerGlobals.CurrentConfigField = Framework.ToInt(ctrl.Tag);
		}

		/// <summary>
		/// Focuses the requested field only on the first show, then clears it so later shows leave
		/// focus alone.
		/// </summary>
		private void frmConfigs_Shown(object sender, EventArgs e)
		{
			if (initFocusField != null)
			{
				initFocusField.Focus();
				initFocusField = null;
			}
		}

		/// <summary>
		/// Tool fields store -1, meaning no config field is current.
		/// </summary>
		private void ConfigToolFieldValue_Enter(object sender, EventArgs e)
		{
			DesignerGlobals.CurrentConfigField = -1;
		}

		/// <summary>
		/// The components container is disposed only on an explicit dispose, not during
		/// finalization; the base form is disposed in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
