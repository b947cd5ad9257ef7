/*
 * Fills the configuration form's editors from the user and factory configuration sets, and sends
 * user edits back into those sets. A navigation button sets cfgType, and TabSelect then switches
 * the panels and loads the tool lists, images, factory values and user values for that tool type,
 * in that order. Stored distances are motor steps, and each load divides them by the
 * steps-per-unit editor. LoadFactoryValues sets that editor first, so it must run before
 * LoadConfigValues. The shared loading flag makes ConfigValueChanged ignore change events raised
 * while fields are filled, so only user edits mark the form changed.
 */
using System;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.UI;
using Torriro.CutEngine.Business;
using Torriro.Designer.Business;

namespace Torriro.Designer.CutPreview
{
	public partial class frmConfigs : frmWizBaseForm
	{
		/// <summary>
		/// Gives every distance editor the same plain and Ctrl step sizes, taken from the current
		/// unit of measure, so spinning a field moves it by a unit-appropriate amount. Call it
		/// again after the unit changes, because the steps are copied values and are not bound to
		/// the unit.
		/// </summary>
		private void SetValueIncrements()
		{
			///////////////////////////
			// HOME TAB
			///////////////////////////
			// Home Values
			edHorizontalHome.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edHorizontalHome.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edVerticalHome.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edVerticalHome.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;

			///////////////////////////
			// BEVEL TAB; INTRICATE TAB; FRONT45 TAB
			///////////////////////////
			// Backups & Overcuts
			edExteriorBackup.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edExteriorBackup.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edInteriorBackup.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edInteriorBackup.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edExteriorOvercut.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edExteriorOvercut.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edInteriorOvercut.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edInteriorOvercut.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edOpeningAdjustment.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edOpeningAdjustment.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;

			///////////////////////////
			// V-GROOVE TAB
			///////////////////////////
			edVGrooveWidth.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edVGrooveWidth.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;

			///////////////////////////
			// DEBOSS / PEN TAB (w/ Tools)
			///////////////////////////
			// Adjustments
			edHorizontalAdjustment.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edHorizontalAdjustment.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edVerticalAdjustment.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edVerticalAdjustment.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edDBOpeningAdjustment.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edDBOpeningAdjustment.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edOvershoot.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edOvershoot.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;

			///////////////////////////
			// CREASE TAB
			///////////////////////////
			// Crease Backups & Overcuts
			edCreaseBackup.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edCreaseBackup.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edCreaseOvercut.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edCreaseOvercut.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edCreaseOpAdj.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edCreaseOpAdj.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;

			///////////////////////////
			// FACTORY TAB (BEVEL, INTRICATE, FRONT45, 90Deg)
			///////////////////////////
			// Factory Values
			edFactoryBackup.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edFactoryBackup.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edFactoryOvercut.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edFactoryOvercut.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edFactoryHeadAdjustment.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edFactoryHeadAdjustment.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edFactoryXAdjustment.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edFactoryXAdjustment.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edFactoryYAdjustment.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edFactoryYAdjustment.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edFactoryOpeningAdjustment.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edFactoryOpeningAdjustment.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edFactoryEdgeBias.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edFactoryEdgeBias.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;

			///////////////////////////
			// TROUBLESHOOTING
			///////////////////////////
			// Troubleshooting Values - Actual Border
			edActualRightBorder.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edActualRightBorder.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edActualBottomBorder.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edActualBottomBorder.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;

			// Troubleshooting Values - Actual Opening
			edActualOpeningWidth.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edActualOpeningWidth.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
			edActualOpeningHeight.Increment = CoreGlobals.CurrentUOMConfigIncrement;
			edActualOpeningHeight.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;

			// Troubleshooting Values - Flex Depth
			edFlexDepthOffset.Increment = CoreGlobals.CurrentUOMThicknessIncrement;
			edFlexDepthOffset.CtrlIncrement = CoreGlobals.CurrentUOMThicknessCtrlIncrement;
			// The flex depth offset is a thickness, so it uses the thickness increments above. It
			// is the only field that also gets an Alt step, and that step is fixed rather than
			// taken from the unit.
			edFlexDepthOffset.AltIncrement = 0.001f;
		}

		/// <summary>
		/// Works out the real border and opening for the selected layer from the first design
		/// element. It adds the reveals of the layers above currentLayerIdx + 1. For example, with
		/// three layers, currentLayerIdx 0 and reveals of 0.25 at indexes 3 and 2, deltaLength is
		/// 0.5.
		/// </summary>
		private void LoadTroubleshootingValues()
		{
			double deltaLength = 0;

			OpeningElement opening = design.Elements[0] as OpeningElement;
			// When element 0 is not an OpeningElement, the troubleshooting editors are left
			// untouched and keep whatever values they held before.
			if (opening == null) return;

			// Actual Border
			for (int iLayer = opening.Layers.Count; iLayer > currentLayerIdx + 1; iLayer--)
				deltaLength += opening.Reveals[iLayer];
			// Each border loses deltaLength. Continuing the example, an X of 2 gives a right
			// border of 1.5, and a width of 8 gives an opening width of 9, because the opening
			// grows by twice that amount.
			edActualRightBorder.Value = (opening.X - deltaLength).ToFloat();
			edActualBottomBorder.Value = (opening.Y - deltaLength).ToFloat();

			// Actual Opening
			edActualOpeningWidth.Value = (opening.Width + (2.0 * deltaLength)).ToFloat();
			edActualOpeningHeight.Value = (opening.Height + (2.0 * deltaLength)).ToFloat();
		}

		/// <summary>
		/// Rebuilds the reset submenu. Clearing it first keeps repeated calls from stacking
		/// duplicate entries. Both entries share one click handler.
		/// </summary>
		private void LoadResetMenuItems()
		{
			resetConfigsToolStripMenuItem.DropDownItems.Clear();

			resetConfigsToolStripMenuItem.DropDownItems.Add("8000", null, resetConfigsToolStripMenuItem_Click);
			resetConfigsToolStripMenuItem.DropDownItems.Add("9000", null, resetConfigsToolStripMenuItem_Click);

			// Tags are 1-based positions (1 and 2), so the shared handler can tell the entries
			// apart by Tag instead of by their text.
			for (int i = 0; i < resetConfigsToolStripMenuItem.DropDownItems.Count; i++)
				resetConfigsToolStripMenuItem.DropDownItems[i].Tag = i + 1;
		}

		/// <summary>
		/// Each navigation button's Tag holds a 1-based number as a string, so subtracting 1 gives
		/// the ConfigType value; a Tag of "1" maps to enum value 0. The home, plunge and depth
		/// fields are shown only for types ordered before Deboss in the enum.
		/// </summary>
		private void btnNav_Click(object sender, EventArgs e)
		{
			this.cfgType = (ConfigType)(((sender as WizButton).Tag as string).ToInt() - 1);
			TabSelect(cfgType);
			ShowToolConfigFields(cfgType < ConfigType.Deboss);
		}

		/// <summary>
		/// Switches the visible panels before cfgType changes; UpdatePanelNavigation reads the
		/// buttons' TabDown state, not cfgType. Factory values load before user values because they
		/// set the steps-per-unit divisor the user values need. At the end, the global tool is
		/// stored 1-based, the bevel is reset to 0 and the field is set to -1.
		/// </summary>
		private void TabSelect(ConfigType tabType)
		{
			UpdatePanelNavigation();

			cfgType = tabType;
			LoadToolSubItems(cfgType);
			LoadToolImage(cfgType);
			LoadBevelTypeImage(cfgType);
			LoadFactoryValues(cfgType);
			LoadConfigValues(cfgType);
			SelectBevelType();

			// The pen install button appears only on the pen tab, and only outside flex mode.
			btnInstallPen.Visible = cfgType == ConfigType.Pen && !isFlexMode;

			DesignerGlobals.CurrentConfigTool = (int)tabType + 1;
			DesignerGlobals.CurrentConfigBevel = 0;
			DesignerGlobals.CurrentConfigField = -1;
		}

		/// <summary>
		/// Puts back the index remembered in bevelTypeIndex, which is indexed by ConfigType, into
		/// the combo box for the current tab. Only the bevel-type path also refreshes its dependent
		/// fields through SetBevelTypeFields.
		/// </summary>
		private void SelectBevelType()
		{
			// bevel tab
			if (cfgType == ConfigType.Bevel || cfgType == ConfigType.Intricate || cfgType == ConfigType.Front45 || cfgType == ConfigType.Ninety || cfgType == ConfigType.Deep)
			{
				cbBevelType.SelectedIndex = bevelTypeIndex[(int)cfgType];
				SetBevelTypeFields(cbBevelType.SelectedIndex);
			}
			// pen/deboss tab
			else if (cfgType == ConfigType.Deboss || cfgType == ConfigType.Pen || cfgType == ConfigType.Vinyl)
			{
				// Setting SelectedIndex on an empty combo box throws, so the cartridge is chosen
				// only when at least one cartridge is listed.
				if (cbDebossCartridge.Items.Count > 0)
					cbDebossCartridge.SelectedIndex = bevelTypeIndex[(int)cfgType];
			}
			// crease tab
			else if (cfgType == ConfigType.Crease)
			{
				cbCreaseCartridge.SelectedIndex = bevelTypeIndex[(int)cfgType];
			}
		}

		/// <summary>
		/// Deboss, pen and vinyl share one user panel and one factory panel. Crease pairs its own
		/// user panel with the tool factory panel. Every other button state falls through to the
		/// tool panels.
		/// </summary>
		private void UpdatePanelNavigation()
		{
			if (btnNavDeboss.TabDown || btnNavPen.TabDown || btnNavVinyl.TabDown)
			{
				wtUserConfigs.ViewTab = tpDebossPenValues;
				wtFactoryConfigs.ViewTab = tpFactoryDebossPenValues;
			}
			else if (btnNavCrease.TabDown)
			{
				wtUserConfigs.ViewTab = tpCreaseValues;
				wtFactoryConfigs.ViewTab = tpFactoryToolValues;
			}
			else
			{
				wtUserConfigs.ViewTab = tpToolValues;
				wtFactoryConfigs.ViewTab = tpFactoryToolValues;
			}
		}

		/// <summary>
		/// Each field's visibility combines the show flag with flex mode. Depth offset appears only
		/// in flex mode and depth bias only outside it, so at most one of the pair is shown. Flex
		/// stacking also requires the Deep button to be down.
		/// </summary>
		private void ShowToolConfigFields(bool show)
		{
			// Home Values
			edHorizontalHome.Visible = show;
			edVerticalHome.Visible = show;
			edPlungeCount.Visible = show;
			lblHorizontalHome.Visible = show;
			lblVerticalHome.Visible = show;
			lblPlungeCount.Visible = show;
			btnCCAT.Visible = show;
			// Flex Stacking
			lblFlexStackAdj.Visible = show && isFlexMode && btnNavDeep.TabDown;
			edFlexStackAdj.Visible = show && isFlexMode && btnNavDeep.TabDown;
			// Depth Offset
			lblDepthOffset.Visible = show && isFlexMode;
			edFlexDepthOffset.Visible = show && isFlexMode;
			// Depth Bias
			lblDepthBias.Visible = show && !isFlexMode;
			edDepthBias.Visible = show && !isFlexMode;
			// Depth Setting
			edDepthSetting.IntegerOnly = !isFlexMode;
			if (isFlexMode)
			{
				edDepthSetting.Increment = CoreGlobals.CurrentUOMThicknessIncrement;
				edDepthSetting.CtrlIncrement = CoreGlobals.CurrentUOMThicknessCtrlIncrement;
			}
		}

		/// <summary>
		/// The setter stores the flag first, so ShowTroubleshooting and the restrict or unrestrict
		/// call that follow see the new state.
		/// </summary>
		bool Troubleshooting
		{
			get
			{
				return isTroubleshooting;
			}
			set
			{
				isTroubleshooting = value;

				ShowTroubleshooting();

				if (isTroubleshooting)
					RestrictConfigs();
				else
					UnrestrictConfigs();
			}
		}

		/// <summary>
		/// Scans only the form's direct child controls, matching by the "btnNav" name prefix. It
		/// returns true when no such button is enabled, and also when none exist at that level.
		/// </summary>
		public bool AllToolTabsDisabled
		{
			get
			{
				foreach (Control control in this.Controls)
					if (control.Name.StartsWith("btnNav") && control.Enabled)
						return false;
				return true;
			}
		}

		/// <summary>
		/// The loading flag stays set while the editors are filled, so their change events do not
		/// write back into userConfigs. Types with no case leave the editors as they were.
		/// </summary>
		private void LoadConfigValues(ConfigType type)
		{
			loading = true;

			switch (type)
			{
				case ConfigType.Bevel:
					LoadToolValues(userConfigs.bevel);
					break;
				case ConfigType.Deep:
					LoadToolValues(userConfigs.deep);
					break;
				case ConfigType.Intricate:
					LoadToolValues(userConfigs.intricate);
					break;
				case ConfigType.Ninety:
					LoadToolValues(userConfigs.ninety);
					break;
				case ConfigType.Deboss:
					// The shared pen and deboss loader picks its set from the cfgType field, not
					// from the type parameter, so cfgType must already match.
					LoadPenDebossValues();
						break;
				case ConfigType.Pen:
						LoadPenDebossValues();
					break;
				case ConfigType.Vinyl:
					LoadPenDebossValues();
					break;
				case ConfigType.Crease:
					LoadCreaseValues();
					break;
				case ConfigType.Front45:
					LoadToolValues(userConfigs.front45);
					break;
			}

			loading = false;
		}

		/// <summary>
		/// Maps the bevel-type combo index to one of the tool set's config sets. Ninety has six
		/// entries and no reverse or V-groove sets, so index 3 means frontFor there but revDropOut
		/// for the other tools. Any unmatched index, including -1, falls to default and loads
		/// forward.
		/// </summary>
		private void LoadToolValues(ToolSet toolSet)
		{
			ConfigSet configSet;

			if (cfgType == ConfigType.Ninety)
			{
				switch (cbBevelType.SelectedIndex)
				{
					default:
					case 0:
						configSet = toolSet.forward;
						break;
					case 1:
						configSet = toolSet.dropOut;
						break;
					case 2:
						configSet = toolSet.outside;
						break;
					case 3:
						configSet = toolSet.frontFor;
						break;
					case 4:
						configSet = toolSet.frontDrop;
						break;
					case 5:
						configSet = toolSet.frontOutside;
						break;
				}
			}
			else
			{
				switch (cbBevelType.SelectedIndex)
				{
					default:
					case 0:
						configSet = toolSet.forward;
						break;
					case 1:
						configSet = toolSet.reverse;
						break;
					case 2:
						configSet = toolSet.dropOut;
						break;
					case 3:
						configSet = toolSet.revDropOut;
						break;
					case 4:
						configSet = toolSet.outside;
						break;
					case 5:
						configSet = toolSet.frontFor;
						break;
					case 6:
						configSet = toolSet.frontRev;
						break;
					case 7:
						configSet = toolSet.frontDrop;
						break;
					case 8:
						configSet = toolSet.frontRevDrop;
						break;
					case 9:
						configSet = toolSet.frontOutside;
						break;
					case 10:
						configSet = toolSet.vGroove;
						break;
				}
			}

			// Converts steps to display units by dividing by steps per unit; 100 steps at 1000
			// steps per unit shows as 0.1. The rotation fields are copied without conversion.
			edExteriorBackup.Value = (configSet.exteriorBU / edFactoryStepsPerUnit.Value).ToFloat();
			edExteriorOvercut.Value = (configSet.exteriorOC / edFactoryStepsPerUnit.Value).ToFloat();
			edInteriorBackup.Value = (configSet.interiorBU / edFactoryStepsPerUnit.Value).ToFloat();
			edInteriorOvercut.Value = (configSet.interiorOC / edFactoryStepsPerUnit.Value).ToFloat();
			edOpeningAdjustment.Value = (configSet.openingAdj / edFactoryStepsPerUnit.Value).ToFloat();
			edOutsideRotation.Value = (configSet.rotation).ToFloat();
			// The inside rotations and the V-groove width come from the ToolSet, not the chosen
			// config set, so every bevel type shares them. Ninety shows 0 for all three.
			edInsideRotation.Value = cfgType != ConfigType.Ninety ? (toolSet.rotationIn).ToFloat() : 0f;
			edOutsideOvalRotation.Value = (configSet.ovalRotation).ToFloat();
			edInsideOvalRotation.Value = cfgType != ConfigType.Ninety ? (toolSet.ovalRotationIn).ToFloat() : 0f;
			edVGrooveWidth.Value = cfgType != ConfigType.Ninety ? ((toolSet.vWidth / edFactoryStepsPerUnit.Value).ToFloat()) : 0f;
		}

		/// <summary>
		/// A cartridge index of -1, meaning nothing is selected, falls back to cartridge 0 for
		/// deboss, pen and vinyl alike.
		/// </summary>
		private void LoadPenDebossValues()
		{
			PenDebossSet configSet;

			if (cfgType == ConfigType.Deboss)
				configSet = userConfigs.deboss[cbDebossCartridge.SelectedIndex != -1 ? cbDebossCartridge.SelectedIndex : 0];
			else if (cfgType == ConfigType.Pen)
			{
				if (cbDebossCartridge.SelectedIndex != -1)
					configSet = userConfigs.pen[cbDebossCartridge.SelectedIndex];
				else
					configSet = userConfigs.pen[0];
			}
			else // Vinyl
				configSet = userConfigs.vinyl[cbDebossCartridge.SelectedIndex != -1 ? cbDebossCartridge.SelectedIndex : 0];

			edHorizontalAdjustment.Value = (configSet.xAdj / edFactoryStepsPerUnit.Value).ToFloat();
			edVerticalAdjustment.Value = (configSet.yAdj / edFactoryStepsPerUnit.Value).ToFloat();
			edDBOpeningAdjustment.Value = (configSet.opAdj / edFactoryStepsPerUnit.Value).ToFloat();
			// The same depth field shows thickness in flex mode and depth otherwise, matching how
			// ShowToolConfigFields configures it.
			edDepthSetting.Value = isFlexMode ? (float)configSet.thickness : configSet.depth;
			edCornerPause.Value = (float)configSet.delay;
			edOvershoot.Value = (configSet.overshoot / edFactoryStepsPerUnit.Value).ToFloat();
			cbUnplunge.Checked = configSet.plunge;
		}

		/// <summary>
		/// Reads the crease set at the current cartridge index. Backup, overcut and opening
		/// adjustment are converted from steps; rotation and depth are copied as stored.
		/// </summary>
		private void LoadCreaseValues()
		{
			CreaseSet configSet = userConfigs.crease[cbCreaseCartridge.SelectedIndex];
			edCreaseBackup.Value = (configSet.backup / edFactoryStepsPerUnit.Value).ToFloat();
			edCreaseOvercut.Value = (configSet.overcut / edFactoryStepsPerUnit.Value).ToFloat();
			edCreaseOpAdj.Value = (configSet.opAdj / edFactoryStepsPerUnit.Value).ToFloat();
			edCreaseRotation.Value = (configSet.rotation).ToFloat();
			edCreaseDepth.Value = (configSet.depth).ToFloat();
		}

		private void LoadFactoryValues(ConfigType type)
		{
			loading = true;

			// Steps per unit is the board's steps per inch divided by the unit's adjustment from
			// inches. For example, 2000 steps per inch with an adjustment of 4 gives 500. Every
			// step-to-unit conversion in this form divides by this editor.
			edFactoryStepsPerUnit.Value = ((float)ControllerGlobals.Spooler.BoardIni.StepsPerInch) / CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

			switch (type)
			{
				case ConfigType.Bevel:
					LoadFactoryToolValues(userConfigs.bevel.master);
					break;
				case ConfigType.Deep:
					LoadFactoryToolValues(userConfigs.deep.master);
					// Only Deep, Intricate and Ninety load the flex depth offset, and only Deep
					// loads the stack rotation. Other tabs leave both editors with the values from
					// the last tab that set them.
					edFlexStackAdj.Value = userConfigs.deep.stackRotation.ToFloat();
					edFlexDepthOffset.Value = AdjustDepthOffsetLoad(userConfigs.deep.depthOffset.ToFloat());
					break;
				case ConfigType.Intricate:
					LoadFactoryToolValues(userConfigs.intricate.master);
					edFlexDepthOffset.Value = AdjustDepthOffsetLoad(userConfigs.intricate.depthOffset.ToFloat());
					break;
				case ConfigType.Ninety:
					LoadFactoryToolValues(userConfigs.ninety.master);
					edFlexDepthOffset.Value = AdjustDepthOffsetLoad(userConfigs.ninety.depthOffset.ToFloat());
					break;
				case ConfigType.Deboss:
					LoadFactoryDebossPenValues(userConfigs.debossMaster);
					break;
				case ConfigType.Pen:
					LoadFactoryDebossPenValues(userConfigs.penMaster);
					break;
				case ConfigType.Vinyl:
					LoadFactoryDebossPenValues(userConfigs.vinylMaster);
					break;
				case ConfigType.Crease:
					LoadFactoryCreaseValues(userConfigs.creaseMaster);
					break;
				case ConfigType.Front45:
					LoadFactoryToolValues(userConfigs.front45.master);
					break;
			}

			loading = false;
		}

		/// <summary>
		/// Scales a displayed depth offset into its stored form by a factor chosen by the current
		/// unit's GUID; any other unit passes through unchanged. AdjustDepthOffsetLoad divides by
		/// the same factor, so 0.1 saved under the first GUID becomes 2.54 and loads back as 0.1.
		/// </summary>
		float AdjustDepthOffsetSave(float value)
		{
			switch (CoreGlobals.CurrentUnitOfMeasure.GuidString)
			{
				case "28914a3f-9cb6-4790-a05c-019619357a9f":
					return value * 25.4f;
				case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8":
					return value * 10f;
				default:
					return value;
			}
		}

		float AdjustDepthOffsetLoad(float value)
		{
			switch (CoreGlobals.CurrentUnitOfMeasure.GuidString)
			{
				case "28914a3f-9cb6-4790-a05c-019619357a9f":
					return value / 25.4f;
				case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8":
					return value / 10f;
				default:
					return value;
			}
		}

		/// <summary>
		/// The home positions come from userConfigs, not from the master set, so every tool shows
		/// the same home values.
		/// </summary>
		private void LoadFactoryToolValues(MasterConfigSet configSet)
		{
			edFactoryBackup.Value = (configSet.backup / edFactoryStepsPerUnit.Value).ToFloat();
			edFactoryOvercut.Value = (configSet.overcut / edFactoryStepsPerUnit.Value).ToFloat();
			edFactoryHeadAdjustment.Value = (configSet.opAdj / edFactoryStepsPerUnit.Value).ToFloat();
			edFactoryRotation.Value = (configSet.rotation).ToFloat();
			edHorizontalHome.Value = (userConfigs.xHome / edFactoryStepsPerUnit.Value).ToFloat();
			edVerticalHome.Value = (userConfigs.yHome / edFactoryStepsPerUnit.Value).ToFloat();
			edDepthBias.Value = (float)configSet.depthBias;
			edFactoryEdgeBias.Value = (configSet.edgeBias).ToFloat();
			edPlungeCount.Value = (float)configSet.plungeCount;
		}

		/// <summary>
		/// Only these four factory fields are filled for deboss, pen and vinyl. The tool factory
		/// editors keep the values from earlier tabs.
		/// </summary>
		private void LoadFactoryDebossPenValues(PenDebossMaster configSet)
		{
			edFactoryXAdjustment.Value = (configSet.xAdj / edFactoryStepsPerUnit.Value).ToFloat();
			edFactoryYAdjustment.Value = (configSet.yAdj / edFactoryStepsPerUnit.Value).ToFloat();
			edFactoryOpeningAdjustment.Value = (configSet.opAdj / edFactoryStepsPerUnit.Value).ToFloat();
			edFactoryOvershoot.Value = (configSet.overshoot / edFactoryStepsPerUnit.Value).ToFloat();
		}

		/// <summary>
		/// Same as LoadFactoryToolValues except that the edge bias is not loaded, so it keeps its
		/// previous value.
		/// </summary>
		private void LoadFactoryCreaseValues(MasterConfigSet configSet)
		{
			edFactoryBackup.Value = (configSet.backup / edFactoryStepsPerUnit.Value).ToFloat();
			edFactoryOvercut.Value = (configSet.overcut / edFactoryStepsPerUnit.Value).ToFloat();
			edFactoryHeadAdjustment.Value = (configSet.opAdj / edFactoryStepsPerUnit.Value).ToFloat();
			edFactoryRotation.Value = (configSet.rotation).ToFloat();
			edHorizontalHome.Value = (userConfigs.xHome / edFactoryStepsPerUnit.Value).ToFloat();
			edVerticalHome.Value = (userConfigs.yHome / edFactoryStepsPerUnit.Value).ToFloat();
			edDepthBias.Value = (float)configSet.depthBias;
			edPlungeCount.Value = (float)configSet.plungeCount;
		}

		/// <summary>
		/// One change handler shared by the config editors. While loading is set it does nothing;
		/// otherwise it marks the form changed and hands the sender on so the matching stored field
		/// can be updated.
		/// </summary>
		private void ConfigValueChanged(object sender, EventArgs e)
		{
			if (loading) return;

			this.changed = true;
			UpdateConfigValues(sender as Control);
		}

		/// <summary>
		/// Dispatches on cfgType, the current tab, rather than on which control raised the event.
		/// Tool sets are passed by ref, so UpdateToolValues writes directly into the userConfigs
		/// fields.
		/// </summary>
		private void UpdateConfigValues(Control control)
		{
			switch (cfgType)
			{
				case ConfigType.Bevel:
					UpdateToolValues(ref userConfigs.bevel, control);
					break;
				case ConfigType.Deep:
					UpdateToolValues(ref userConfigs.deep, control);
					break;
				case ConfigType.Intricate:
					UpdateToolValues(ref userConfigs.intricate, control);
					break;
				case ConfigType.Ninety:
					UpdateToolValues(ref userConfigs.ninety, control);
					break;
				case ConfigType.Deboss:
					UpdatePenDebossValues(control);
					break;
				case ConfigType.Pen:
					UpdatePenDebossValues(control);
					break;
				case ConfigType.Vinyl:
					UpdatePenDebossValues(control);
					break;
				case ConfigType.Crease:
					UpdateCreaseValues(control);
					break;
				case ConfigType.Front45:
					UpdateToolValues(ref userConfigs.front45, control);
					break;
			}
		}
	}
}
