/*
 * Localizes the cut-preview window, adapts its controls to the connected cutter hardware, and
 * turns the current nest layout into per-layer cutter command layers for preview, besides keeping
 * the project and recent-cut queue counts in step with the layout. RefreshPreview only raises
 * needRefreshPreview. DoRefreshPreview does the work and clears both needRefreshPreview and
 * refreshingPreview on each of its exit paths. Conversion reads sheet paths from sheetViewer,
 * parses them into circuits, transforms them and passes them to convert.Convert, rebuilding
 * zone.CmcLayers and zone.LayerCornerCounts before labels and views are refreshed. isLoading is
 * raised while the code itself sets editor and toggle values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types.CMC;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;
using Torriro.CutEngine.Business;
using Torriro.CutEngine.UI;
using Torriro.Designer.Business;
using Torriro.Designer.UI;

namespace Torriro.Designer.CutPreview
{
	public partial class frmCutPreview : frmWizBaseForm
	{
		/// <summary>
		/// Fills every caption, menu text and tooltip from numeric locale IDs, and also corrects
		/// the spooler's clamp-bar settings, so it changes shared settings as well as text.
		/// </summary>
		private void LoadCaptions()
		{
			Text = Localization.GetLocaleString(17442);
			btnCut.Text = Localization.GetLocaleString(504);
			toolTip.SetToolTip(btnPower, Localization.GetLocaleString(1332));
			toolTip.SetToolTip(btnReset, Localization.GetLocaleString(1333));
			toolTip.SetToolTip(btnLicense, Localization.GetLocaleString(1334));
			toolTip.SetToolTip(btnConfigs, Localization.GetLocaleString(1335));
			toolTip.SetToolTip(btnCutSpeed, Localization.GetLocaleString(1961));
			toolTip.SetToolTip(btnBladeDepth, Localization.GetLocaleString(1336));
			pnlMain.Caption = Localization.GetLocaleString(16678);
			lblCurrentLayer.Text = Localization.GetLocaleString(1234) + ":";
			lblMat.Text = Localization.GetLocaleString(542);
			lblCurrentMat.Text = Localization.GetLocaleString(502);
			lblCurrentMatLong.Text = Localization.GetLocaleString(502);
			lblPlaceThe.Text = Localization.GetLocaleString(1232);
			lblPlaceTheLong.Text = Localization.GetLocaleString(1232);
			lblSizeNeededLabel.Text = Localization.GetLocaleString(17497) + ":";
			lblSizeNeededShortLabel.Text = Localization.GetLocaleString(17497) + ":";
			lblWarning.Text = string.Empty;
			lblStatus.Text = Localization.GetLocaleString(15550);
			btnNesting.Text = Localization.GetLocaleString(15023);
			btnTrace.Text = Localization.GetLocaleString(22003);
			btnAdvanced.Text = Localization.GetLocaleString(22169);
			toggleShowMoves.ToggleOffText = Localization.GetLocaleString(5054);
			toggleShowMoves.ToggleOnText = Localization.GetLocaleString(5053);
			toggleShowPlungeOrder.ToggleOffText = Localization.GetLocaleString(5054);
			toggleShowPlungeOrder.ToggleOnText = Localization.GetLocaleString(5053);
			toggleCutOutside.ToggleOffText = Localization.GetLocaleString(5054);
			toggleCutOutside.ToggleOnText = Localization.GetLocaleString(5053);
			toggleRotate90.ToggleOffText = Localization.GetLocaleString(5054);
			toggleRotate90.ToggleOnText = Localization.GetLocaleString(5053);
			toggleCutFront.ToggleOffText = Localization.GetLocaleString(539);
			toggleCutFront.ToggleOnText = Localization.GetLocaleString(527);
			toggleContinuousLayer.ToggleOffText = Localization.GetLocaleString(5054);
			toggleContinuousLayer.ToggleOnText = Localization.GetLocaleString(5053);
			toggleStackedMats.ToggleOffText = Localization.GetLocaleString(5054);
			toggleStackedMats.ToggleOnText = Localization.GetLocaleString(5053);
			toggleShowCurrentLayerOnly.ToggleOffText = Localization.GetLocaleString(5054);
			toggleShowCurrentLayerOnly.ToggleOnText = Localization.GetLocaleString(5053);
			togglePreviousCuts.ToggleOffText = Localization.GetLocaleString(5054);
			togglePreviousCuts.ToggleOnText = Localization.GetLocaleString(5053);
			pnlOptions.Caption = Localization.GetLocaleString(512) + ":";
			lblSKU6.Text = Localization.GetLocaleString(17431);
			lblSKU5.Text = Localization.GetLocaleString(17431);
			lblSKU4.Text = Localization.GetLocaleString(17431);
			lblSKU3.Text = Localization.GetLocaleString(17431);
			lblSKU2.Text = Localization.GetLocaleString(17431);
			lblSKU1.Text = Localization.GetLocaleString(17431);
			lblSheetCount.Text = Localization.GetLocaleString(17432) + ":";
			lblSpacing.Text = Localization.GetLocaleString(1130) + ":";
			btnSwap.Text = Localization.GetLocaleString(520);
			lblOutsideHeight.Text = Localization.GetLocaleString(17433) + ":";
			lblOutsideWidth.Text = Localization.GetLocaleString(17434) + ":";
			lblNumberOfMats.Text = Localization.GetLocaleString(16774) + ":";
			lblInfo.Text = Localization.GetLocaleString(1004) + ":";
			cbAutoOffset.Text = Localization.GetLocaleString(1108);
			lblYOrigin.Text = Localization.GetLocaleString(1548) + ":";
			lblXOrigin.Text = Localization.GetLocaleString(1547) + ":";
			pnlLayers.Caption = Localization.GetLocaleString(508) + ":";
			tabPageSetup.Text = Localization.GetLocaleString(17437);
			tabPageInfo.Text = Localization.GetLocaleString(1546);
			tabPageQueue.Text = Localization.GetLocaleString(18744);
			fileToolStripMenuItem.Text = Localization.GetLocaleString(5000);
			saveLayoutToolStripMenuItem.Text = Localization.GetLocaleString(1731);
			optionsToolStripMenuItem.Text = Localization.GetLocaleString(5004);
			rotate90DegreesToolStripMenuItem.Text = Localization.GetLocaleString(18911);
			cutFromFrontToolStripMenuItem.Text = Localization.GetLocaleString(18912);
			cutFrontUsageToolStripMenuItem.Text = Localization.GetLocaleString(18913);
			mnuFrontSwitch.Text = Localization.GetLocaleString(18914);
			mnuFrontNever.Text = Localization.GetLocaleString(18915);
			mnuFrontAlways.Text = Localization.GetLocaleString(18916);
			stackedMatsToolStripMenuItem.Text = Localization.GetLocaleString(18917);
			continuousLayerToolStripMenuItem.Text = Localization.GetLocaleString(18918);
			showMovesToolStripMenuItem.Text = Localization.GetLocaleString(18919);
			showPlungeOrderToolStripMenuItem.Text = Localization.GetLocaleString(17367);
			hideOtherLayersToolStripMenuItem.Text = Localization.GetLocaleString(18921);
			cutOutsideToolStripMenuItem.Text = Localization.GetLocaleString(18922);
			hidePreviousCutsToolStripMenuItem.Text = Localization.GetLocaleString(18923);
			// Clamp-bar settings are switched off for any flavor other than Zephyr and ZephyrMp,
			// so the check below can only pass on those two.
			if (ControllerGlobals.Spooler.HardwareFlavor != WizHardwareFlavor.Zephyr && ControllerGlobals.Spooler.HardwareFlavor != WizHardwareFlavor.ZephyrMp)
			{
				ControllerGlobals.Spooler.Settings.ClampBarEnabled = false;
				ControllerGlobals.Spooler.Settings.ClampBarActive = false;
			}
			if (ControllerGlobals.Spooler.Settings.ClampBarEnabled)
			{
				clampBarToolStripMenuItem.Visible = true;
				clampBarToolStripMenuItem.Text = Localization.GetLocaleString(18485);
				if (ControllerGlobals.Spooler.Settings.ClampBarActive)
				{
					clampBarToolStripMenuItem.Checked = true;
				}
			}
			else
			{
				// With the clamp bar disabled, ClampBarActive is cleared too, so it is never left
				// active while disabled.
				clampBarToolStripMenuItem.Visible = false;
				ControllerGlobals.Spooler.Settings.ClampBarActive = false;
			}
			helpToolStripMenuItem.Text = Localization.GetLocaleString(6518);
			manualToolStripMenuItem.Text = Localization.GetLocaleString(3043);
			frameshopHelpToolStripMenuItem.Text = Localization.GetLocaleString(18924);
			torriroWebToolStripMenuItem.Text = Localization.GetLocaleString(1999);
			torriroKnowledgeBaseToolStripMenuItem.Text = Localization.GetLocaleString(18748);
			label1.Text = Localization.GetLocaleString(2300) + ":";
			label2.Text = Localization.GetLocaleString(2301) + ":";
			label3.Text = Localization.GetLocaleString(18234) + ":";
			label4.Text = Localization.GetLocaleString(17438) + ":";
			label5.Text = Localization.GetLocaleString(1157) + ":";
			// Clearing first keeps repeated calls from duplicating entries; the order of the four
			// added items fixes which index means which outside-cut choice.
			cbOutsideCut.Items.Clear();
			cbOutsideCut.Items.Add(Localization.GetLocaleString(5054));
			cbOutsideCut.Items.Add(Localization.GetLocaleString(18470));
			cbOutsideCut.Items.Add(Localization.GetLocaleString(18471));
			cbOutsideCut.Items.Add(Localization.GetLocaleString(18472));
			toolTip.SetToolTip(toggleShowMoves, Localization.GetLocaleString(18733));
			toolTip.SetToolTip(toggleShowPlungeOrder, Localization.GetLocaleString(550));
			toolTip.SetToolTip(toggleCutOutside, Localization.GetLocaleString(18638));
			toolTip.SetToolTip(toggleRotate90, Localization.GetLocaleString(18729));
			toolTip.SetToolTip(toggleCutFront, Localization.GetLocaleString(18730));
			toolTip.SetToolTip(toggleContinuousLayer, Localization.GetLocaleString(18732));
			toolTip.SetToolTip(toggleStackedMats, Localization.GetLocaleString(18731));
			toolTip.SetToolTip(toggleShowCurrentLayerOnly, Localization.GetLocaleString(18836));
			toolTip.SetToolTip(togglePreviousCuts, Localization.GetLocaleString(18900));
			toolTip.SetToolTip(btnZoomRect, Localization.GetLocaleString(10557));
			toolTip.SetToolTip(btnZoonIn, Localization.GetLocaleString(10558));
			toolTip.SetToolTip(btnZoonOut, Localization.GetLocaleString(10559));
			toolTip.SetToolTip(btnZoomHome, Localization.GetLocaleString(10560));
		}

		/// <summary>
		/// Adjusts button colours, layout and visibility to the hardware flavor and the
		/// capabilities reported by ControllerGlobals.CMC, and forces some settings the hardware
		/// cannot use.
		/// </summary>
		private void SetupCMCEnvironment()
		{
			// Only the flavor whose enum value is zero gets the LimeGreen cut button; every other
			// flavor uses the theme's OK colour.
			if (ControllerGlobals.Spooler.HardwareFlavor != 0)
			{
				btnCut.FillColor = ThemeSupport.ButtonOKColor;
			}
			else
			{
				btnCut.FillColor = Color.LimeGreen;
			}
			if (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.ZephyrII)
			{
				// The power button is stretched to reach the reset button's right edge, taking
				// over its space before reset is hidden.
				btnPower.Width = btnReset.Right - btnPower.Left;
				btnReset.Visible = false;
				// Controls are found by name, lblSKU1 to lblSKU6 and edThickness1 to edThickness6,
				// so each of those six names must exist in pnlLayerControls.
				for (int i = 1; i <= 6; i++)
				{
					pnlLayerControls.Controls["lblSKU" + i].Top -= 4;
					pnlLayerControls.Controls["edThickness" + i].Top -= 4;
					frmWizBaseForm.SetThicknessIncrements(pnlLayerControls.Controls["edThickness" + i] as WizUpDown2);
				}
			}
			bool isFrontToolCapable = ControllerGlobals.CMC.IsFrontToolCapable;
			cutFrontUsageToolStripMenuItem.Visible = isFrontToolCapable;
			// Without a front tool the menu is hidden and CutFrontUsage is forced to Never, so a
			// stored setting cannot ask for front cuts.
			if (!isFrontToolCapable)
			{
				mnuFrontNever.Checked = true;
				ControllerGlobals.Spooler.Settings.CutFrontUsage = CutFromFrontUsage.Never;
			}
			cbOutsideCut.Visible = ControllerGlobals.CMC.Is9kFootblock;
			btnAdvanced.Visible = ControllerGlobals.CMC.IsZeroWaste;
			toggleOutside90.Visible = ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.Bison9k || ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.TorriroMat || ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.Buffalo;
			// NinetyOutside is cleared on the left zone for Bison2 and WisentComet;
			// DoRefreshPreview repeats this on the active zone before converting.
			if (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.Bison2 || ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.WisentComet)
			{
				ControllerGlobals.CMC.LeftZone.State.NinetyOutside = false;
			}
			if (ControllerGlobals.CMC.IsZeroWaste)
			{
				cbOutsideCut.BringToFront();
				btnAdvanced.BringToFront();
			}
		}

		/// <summary>
		/// Shows the current layer as a 1-based number: top-down uses index + 1, otherwise the
		/// count is reversed as LayerCount - index. With 3 layers and index 0 that gives 1 top-down
		/// and 3 bottom-up. With no layers the editor is left untouched.
		/// </summary>
		private void LoadCurrentLayer()
		{
			if (zone.LayerCount == 0)
			{
				return;
			}
			isLoading = true;
			edCurrentLayer.MinimumValue = 1f;
			edCurrentLayer.MaximumValue = zone.LayerCount;
			edCurrentLayer.Value = (float)(isTopDown ? (zone.CurrentLayerIndex + 1) : (zone.LayerCount - zone.CurrentLayerIndex));
			isLoading = false;
		}

		/// <summary>
		/// Only marks that a refresh is wanted; DoRefreshPreview clears the flag when it finishes
		/// or gives up.
		/// </summary>
		public void RefreshPreview()
		{
			needRefreshPreview = true;
		}

		/// <summary>
		/// Converts every layer of the current layout into cutter commands and refreshes the
		/// preview. Each early return clears both flags, so an aborted refresh is dropped, not
		/// retried.
		/// </summary>
		private void DoRefreshPreview()
		{
			// While scrolling, the request is discarded rather than deferred.
			if (isScrolling)
			{
				refreshingPreview = false;
				needRefreshPreview = false;
				return;
			}
			refreshingPreview = true;
			// The board configuration is reloaded for the current flavor and target before any
			// settings are derived for conversion.
			spooler.BoardIni.Load(ControllerGlobals.Spooler.HardwareFlavor, ControllerGlobals.Spooler.BimTarget);
			// The origin starts at zero; with a registration it is replaced per layer by the
			// registration offset further down.
			zone.Configs.originX = 0.0;
			zone.Configs.originY = 0.0;
			zone.Configs.layerCount = zone.LayerCount;
			if (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.Bison2 || ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.WisentComet)
			{
				zone.State.NinetyOutside = false;
			}
			// An index of -1 means there is no current layer; the board reload and origin reset
			// above have already run at this point.
			if (zone.CurrentLayerIndex == -1)
			{
				refreshingPreview = false;
				needRefreshPreview = false;
				return;
			}
			Circuits circuits = new Circuits();
			zone.AdjustConfigMatSize();
			// Origin editors are enabled only while something is selected in the sheet viewer.
			if (sheetViewer.SelectionCount == 0)
			{
				EnableOriginControls(false);
			}
			else if (!edXOrigin.Enabled)
			{
				EnableOriginControls(true);
			}
			string[] sheetPaths = sheetViewer.GetSheetPaths(zone.CutFromFront[zone.CurrentLayerIndex], true, zone.TileSpacing, false);
			Tuple<string[], string[], SizeF> tuple = DesignUtil.ParsePathStringForConvert(sheetPaths, false);
			if (tuple == null)
			{
				refreshingPreview = false;
				needRefreshPreview = false;
				return;
			}
			// Outside paths are reordered in the parsed arrays before they are prepared for
			// cutting.
			PathStringUtil.ReorderOutsidePaths(tuple.Item1, tuple.Item2);
			sheetPaths = CMCConvert.PrepPathStringsForCut(zone, tuple.Item1, tuple.Item2, toggleCutFront.TabDown);
			// A front-cut first path on the first layer locks the cut-front toggle on, so the user
			// cannot turn it off there.
			if (PathStringUtil.IsCutFromFront(sheetPaths[0]) && zone.CurrentLayerIndex == 0)
			{
				toggleCutFront.TabDown = true;
				toggleCutFront.Enabled = false;
			}
			// Stacked mats are turned off and locked whenever front cutting applies.
			if (PathStringUtil.IsCutFromFront(sheetPaths[0]) || toggleCutFront.TabDown)
			{
				toggleStackedMats.TabDown = false;
				toggleStackedMats.Enabled = false;
			}
			else
			{
				toggleStackedMats.Enabled = true;
			}
			// TestBoxSetup may turn NinetyOutside on, so it must run before NinetyOutside is
			// copied into use90Outside below.
			TestBoxSetup();
			// The loop reads sheetPaths[i] for every layer, so it relies on the prepared paths
			// having at least LayerCount entries.
			bool[] frontCutFlags = new bool[zone.LayerCount];
			for (int i = 0; i < zone.LayerCount; i++)
			{
				frontCutFlags[i] = zone.CutFromFront[i];
				// Accumulated over the passes, so after the loop it holds whether any layer's
				// path contains a "V"; the match ignores case.
				zone.Configs.vGrooves = (i > 0 && zone.Configs.vGrooves) || sheetPaths[i].IndexOf("V", StringComparison.CurrentCultureIgnoreCase) != -1;
				// With a registration, every layer is forced to cut from the front.
				if (registration != null || PathStringUtil.IsCutFromFront(sheetPaths[i]))
				{
					frontCutFlags[i] = true;
				}
			}
			zone.Configs.use90Outside = zone.State.NinetyOutside;
			// Both lists are rebuilt from empty, but layers with empty paths are skipped below.
			// With 3 layers and layer 1 empty, CmcLayers ends with 2 entries, and list position no
			// longer equals layer index.
			zone.CmcLayers.Clear();
			zone.LayerCornerCounts.Clear();
			// Fresh arrays each refresh; entries for skipped layers stay false.
			using45 = new bool[zone.LayerCount];
			using52 = new bool[zone.LayerCount];
			zone.Configs.BoundsErrorsReset();
			// When openings are merged the circuits are tangified with a threshold of zero;
			// otherwise the default threshold plus 0.5 is used.
			double tangentThreshold = 0.0;
			if (!zone.State.MergeOpenings)
			{
				tangentThreshold = DesignerGlobals.Defaults.TangentThreshold + 0.5;
			}
			if (spooler.HardwareFlavor == WizHardwareFlavor.Wmp2)
			{
				((WMP2Convert)convert).InitToolsNeeded();
			}
			for (int j = 0; j < zone.LayerCount; j++)
			{
				// The front-cut flag is stored in the configs even for layers that are skipped as
				// empty.
				zone.Configs.cutFromFront[j] = frontCutFlags[j];
				if (sheetPaths[j].Length <= 0)
				{
					continue;
				}
				// One Circuits collection is reused for all layers, so it is cleared before each
				// parse.
				circuits.Clear();
				PathStringUtil.Parse(sheetPaths[j], circuits, j, false);
				foreach (Circuit circuit in circuits)
				{
					// Entities are rotated about the registration centre before splines are
					// lowered and the circuit is scaled by SPU, so the rotation works in unscaled
					// design coordinates.
					if (registration != null)
					{
						PointD pointD = new PointD(registration.Center.X, registration.Center.Y);
						for (int k = 0; k < circuit.Entities.Count; k++)
						{
							circuit.Entities[k].DoRotate(registration.Angle, pointD);
						}
					}
					circuit.DownSplines();
					circuit.Scale(zone.SPU, zone.SPU);
					circuit.UpdateEntityTypes();
					circuit.Tangify(tangentThreshold);
					circuit.FlatSplinesToLines(false, 0.1);
				}
				// The configs always get the default threshold plus 0.5, whatever MergeOpenings
				// chose for the circuits above.
				zone.Configs.SetTangentThreshold(DesignerGlobals.Defaults.TangentThreshold + 0.5);
				zone.Configs.vGrooveThickness = vGrooveThickness;
				CmcLayer cmcLayer = new CmcLayer();
				zone.AdjustConfigMatSize();
				// The origin becomes the registration offset scaled by SPU; an offset of 2 by 1
				// with an SPU of 1000 gives an origin of 2000, 1000.
				if (registration != null)
				{
					SizeF offset = registration.Offset;
					zone.Configs.originX = offset.Width * zone.SPU;
					offset = registration.Offset;
					zone.Configs.originY = offset.Height * zone.SPU;
				}
				// The progress bar restarts for each layer, with one step per circuit.
				pbCutProgress.Value = 0;
				pbCutProgress.Maximum = circuits.Count;
				// Commands are written into cmcLayer.Commands, and the return value is kept as
				// this layer's corner count.
				int cornerCount = convert.Convert(circuits, zone.Configs, j, cmcLayer.Commands, zone.State);
				// Previous cuts are attached only when that list has an entry for this layer
				// index.
				if (cmc.PreviousCuts != null && j < cmc.PreviousCuts.Count && j >= 0)
				{
					cmcLayer.PreviousCommands = cmc.PreviousCuts[j].GetCommands();
				}
				zone.CmcLayers.Add(cmcLayer);
				cmcLayer.ForceFrontCuts = frontCutFlags[j];
				zone.LayerCornerCounts.Add(cornerCount);
				CMCRec.WriteLayerData(cmcLayer, convert, zone.Side.Name, j);
				cmcLayer.LayerSetup = ToolUtil.GetFlexInitialToolConfig(circuits, spooler.HardwareFlavor);
				using45[j] = convert.ContainsTool(circuits, ToolType.CutTool45, j);
				using52[j] = convert.ContainsTool(circuits, ToolType.CutTool52, j);
			}
			// Waypoints, labels and views are refreshed once, after all layers are converted.
			sheetViewer.ResetWaypoints();
			sheetViewer.Refresh();
			DisplayMinimumSheetSize();
			SetWarningLabel();
			SetCurrentMatLabel();
			HighlightCurrentLayer();
			projectZoomView.UpdateView();
			refreshingPreview = false;
			needRefreshPreview = false;
			// The zone is marked Converted only when a refresh runs to the end.
			zone.State.Status = ZoneStatus.Converted.instance;
		}

		/// <summary>
		/// When the current sheet holds any test-box layer, forces cut-from-front on, stacked mats
		/// off and NinetyOutside on; without a current sheet nothing changes.
		/// </summary>
		private void TestBoxSetup()
		{
			if (sheetViewer.CurrentSheet == -1)
			{
				return;
			}
			if (sheetViewer.NestLayout.Sheets[sheetViewer.CurrentSheet].Where((NestLayer x) => x.Type == LayerType.TestBox).Count() != 0)
			{
				isLoading = true;
				toggleCutFront.TabDown = true;
				toggleStackedMats.TabDown = false;
				isLoading = false;
				zone.State.NinetyOutside = true;
			}
		}

		/// <summary>
		/// Every item in the projects queue whose asset ID matches gets its TotalAdded raised by
		/// one; if none matches, the asset is added with a TotalAdded of 1.
		/// </summary>
		private void AssignToProjectsQueue(AssetRec addedItem)
		{
			bool isNewProject = true;
			if (queueListProjects.Count > 0)
			{
				foreach (IKineticListItem item in queueListProjects.Items)
				{
					KineticAssetListItem kineticAssetListItem = (KineticAssetListItem)item;
					if ((kineticAssetListItem.Value as AssetRec).ID == addedItem.ID)
					{
						isNewProject = false;
						kineticAssetListItem.TotalAdded++;
					}
				}
			}
			if (isNewProject)
			{
				queueListProjects.AddItem(addedItem).TotalAdded = 1;
			}
		}

		/// <summary>
		/// Counts how many nest layers of the current layer belong to each project ID and writes
		/// those counts to Current in both queue lists, raising TotalAdded when Current exceeds it.
		/// With three entries for project A and TotalAdded 2, A ends with Current 3 and TotalAdded
		/// 3. Assets not found get Current 0.
		/// </summary>
		private void UpdateQueueQuantities()
		{
			if (sheetViewer.NestLayout.Count == 0)
			{
				return;
			}
			// NestLayout is indexed by zone.CurrentLayerIndex, so the counts cover only the layer
			// on show.
			Dictionary<Guid, int> ids = new Dictionary<Guid, int>();
			((List<NestLayer>)sheetViewer.NestLayout[zone.CurrentLayerIndex]).ForEach(delegate(NestLayer x)
			{
				if (!ids.Keys.Contains(x.ProjectID))
				{
					ids.Add(x.ProjectID, 1);
				}
				else
				{
					ids[x.ProjectID]++;
				}
			});
			for (int i = 0; i < queueListProjects.Count; i++)
			{
				KineticAssetListItem kineticAssetListItem = queueListProjects[i] as KineticAssetListItem;
				if (ids.ContainsKey((kineticAssetListItem.Value as AssetRec).ID.Value))
				{
					kineticAssetListItem.Current = ids[(kineticAssetListItem.Value as AssetRec).ID.Value];
				}
				else
				{
					kineticAssetListItem.Current = 0;
				}
				if (kineticAssetListItem.Current > kineticAssetListItem.TotalAdded)
				{
					kineticAssetListItem.TotalAdded = kineticAssetListItem.Current;
				}
			}
			for (int j = 0; j < queueListRecent.Count; j++)
			{
				KineticAssetListItem kineticAssetListItem2 = queueListRecent[j] as KineticAssetListItem;
				if (ids.ContainsKey((kineticAssetListItem2.Value as AssetRec).ID.Value))
				{
					kineticAssetListItem2.Current = ids[(kineticAssetListItem2.Value as AssetRec).ID.Value];
					if (kineticAssetListItem2.Current > kineticAssetListItem2.TotalAdded)
					{
						kineticAssetListItem2.TotalAdded = kineticAssetListItem2.Current;
					}
				}
				else
				{
					kineticAssetListItem2.Current = 0;
				}
			}
			queueListProjects.Refresh();
			queueListRecent.Refresh();
		}

		private void RemoveProjectFromQueue()
		{
		}

		/// <summary>
		/// Rebuilds the recent-cuts list from the defaults. Each entry is labelled with its file's
		/// creation date, or today's date when the file is missing, and gets " *" appended when
		/// InsertDT has no value.
		/// </summary>
		private void LoadRecentCuts()
		{
			queueListRecent.ClearItems();
			foreach (AssetRec recentCut in DesignerGlobals.Defaults.RecentCuts)
			{
				string text = string.Empty;
				if (File.Exists(recentCut.GetFullFilePath()))
				{
					text = new FileInfo(recentCut.GetFullFilePath()).CreationTime.ToShortDateString();
				}
				else
				{
					DateTime now = DateTime.Now;
					text = now.ToShortDateString();
				}
				if (!recentCut.InsertDT.HasValue)
				{
					text += " *";
				}
				queueListRecent.AddItem(text, recentCut);
			}
		}
	}
}
