/*
 * Button and key handlers for the cut preview form. They check the hardware and run a cut of the
 * current layer, or of every stacked layer, on the attached cutter. They also handle power-up,
 * reset and licensing, and open the dialogs that edit the zone's blade depth, cut speed and config
 * settings. The handlers share the form's zone, spooler and optional cut-prep window, along with
 * the flags isCutPrepOKed, isCutPrepCanceled, isLoading and enterKeyDown. A cut runs in this
 * order: license and overlap checks, saving of dirty configs, hardware state checks, cut prep and
 * bounds, homing or alignment, the cut loop, layer advance, parking, and finally restoring the
 * controls. Most dialog handlers write their result into zone.Configs, call Save and then redraw
 * the preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Linq;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Windows.Forms;
using Torriro.CameraCapture.Business;
using Torriro.Common;
using Torriro.Common.BusinessUI;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;
using Torriro.CutEngine.Business;
using Torriro.CutEngine.UI;
using Torriro.Designer.Business;
using Torriro.Designer.UI;
using Torriro.Designer.Browse;

namespace Torriro.Designer.CutPreview;

public partial class frmCutPreview : frmWizBaseForm
{
    private void btnCut_Clickold(object sender, EventArgs e)
    {
        // Nothing can be cut when the zone has no layers or no layer is selected, because later
        // steps index CmcLayers and CutFromFront with CurrentLayerIndex.
        if (zone.CmcLayers.Count == 0 || zone.CurrentLayerIndex == -1)
            return;

        // The license check gets the corner count of the current layer, so a layer with more
        // corners can be refused where a smaller one passes.
        if (!LicenseVerification.VerifyCuttingLicense(zone.CurrentLayerCornerCount()))
            return;

        // The sheet size is added to the recent list before any check that can abort, so it is
        // recorded even when the cut stops early.
        AddSheetSizeToRecent();

        // The overlap question is shown only when the nest layout reports overlapping layers, and
        // answering No cancels the cut before the hardware is touched.
        if (sheetViewer.NestLayout.HasOverlappingLayers && MessageBox.Show(Localization.GetLocaleString(18092), Localization.GetLocaleString(1993), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }

        // Dirty board configs are reported for tracking, then marked clean and saved, so this
        // block runs once per set of edits and not on every cut.
        if (zone.Configs.isDirty)
        {
            ConfigTracking.SaveConfigAsync(Torriro.Common.Core.ConfigTrackingService.ConfigTypes.DesignerSaveBoardConfigs, spooler.HardwareFlavor, spooler.BimTarget.ToString(), spooler.FirmwareRev, spooler.BoardIni.StepsPerInch);
            zone.Configs.isDirty = false;
            zone.Configs.Save();
        }
        // On Z2 hardware the code connects first when no device is attached, then refreshes the Z2
        // state before the attachment checks below read it.
        if (spooler.HardwareFlavor == WizHardwareFlavor.Z2)
        {
            if (!spooler.IsDeviceAttached)
            {
                try
                {
                    // The wait cursor is reset in the finally block, so it goes back to default
                    // even if connecting throws.
                    Cursor = Cursors.WaitCursor;
                    ControllerGlobals.ConnectToHardware();
                    spooler.CheckDeviceAttached();
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
            spooler.CheckZ2State();
        }
        // Only the final else of this chain goes on to cut. A powered but detached device is
        // reconnected and reset, with the status label showing whether the reset succeeded. A
        // detached device, missing AC power or a disabled spooler each only show a message.
        if (spooler.HasPower() && !spooler.CheckDeviceAttached())
        {
            MessageBox.Show(Localization.GetLocaleString(18481), Localization.GetLocaleString(18482), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            CutLogger.WriteError("");
            ControllerGlobals.ConnectToHardware();
            if (spooler.Reset())
            {
                lblStatus.Text = Localization.GetLocaleString(1110);
            }
            else
            {
                lblStatus.Text = Localization.GetLocaleString(17413);
            }
        }
        else if (!spooler.IsDeviceAttached)
        {
            MessageBox.Show(Localization.GetLocaleString(1992), Localization.GetLocaleString(1993), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            CutLogger.WriteError(Localization.GetLocaleString(1992));
        }
        else if (!spooler.HasACPower())
        {
            MessageBox.Show(Localization.GetLocaleString(24), Localization.GetLocaleString(1993), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            CutLogger.WriteError(Localization.GetLocaleString(24));
        }
        else if (!spooler.IsEnabled())
        {
            MessageBox.Show(Localization.GetLocaleString(60000));
        }
        else
        {
            // The cancel flag is cleared before the prep window opens, so a cancel from an earlier
            // cut cannot stop this one.
            isCutPrepCanceled = false;
            if (formCutPrep != null)
            {
                int depth;
                ToolType toolFirst;
                int passes;
                int tscale;
                // The first tool, passes, depth and tscale are read from the current layer's
                // command list and handed to the prep window through Init below.
                zone.FirstToolAndDepth(zone.CmcLayers[zone.CurrentLayerIndex].Commands, out toolFirst, out passes, out depth, out tscale);
                int firstShims = 0;
                int firstShimFill = 0;
                // Shim values are computed only for Z2 layers whose setup has HasNinety; every
                // other case keeps the zero defaults.
                if (spooler.HardwareFlavor == WizHardwareFlavor.Z2)
                {
                    if (zone.CmcLayers[zone.CurrentLayerIndex].LayerSetup.HasNinety)
                    {
                        zone.GetNewDialDepth(false, false, ToolType.FrontDeepRout, 0, out firstShims, out firstShimFill);
                    }
                    else
                    {
                        firstShims = 0;
                    }
                }

                // determine tool change stuff
                if (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.Z2)
                {
                    // ToolsNeeded lists the tools for the layer in order. Entry 1 is the tool
                    // after the first, so with a single entry the prep window is told there is no
                    // next tool.
                    WMP2Convert converter = convert as WMP2Convert;
                    List<(ToolType tool, int depth)> toolsNeeded = (converter).ToolsNeeded(zone.CurrentLayerIndex);
                    if (toolsNeeded.Count > 1)
                    {
                        (ToolType emToolNext, int newDepth) = toolsNeeded[1];
                        formCutPrep.ToolNext = emToolNext;
                        zone.GetNewDialDepth(newDepth == 2, newDepth == 26, emToolNext != ToolType.FrontDeepRout ? emToolNext : (ToolType)(-1), newDepth, out var nextShims, out var nextBias);
                        formCutPrep.NextDepth = nextShims;
                        formCutPrep.NextBias = nextBias;
                    }
                    else
                    {
                        formCutPrep.ToolNext = (ToolType)(-1);
                        formCutPrep.NextDepth = 0;
                        formCutPrep.NextBias = 0;
                    }
                }

                formCutPrep.Init(toolFirst, passes, depth, firstShims, tscale, firstShimFill, zone.CutFromFront[zone.CurrentLayerIndex]);
                formCutPrep.Show();
            }
            // Controls are disabled and pending messages are pumped so the disabled state is drawn
            // before the long-running steps below.
            EnableControls(false, false, false);
            Application.DoEvents();
            // On Flex, bounds errors are shown in a modal dialog that is disposed at once. On
            // other hardware the loop pumps messages until another handler sets isCutPrepOKed or
            // isCutPrepCanceled.
            if (zone.Configs.IsOutOfBounds)
            {
                if (ControllerGlobals.HardwareFlavor == WizHardwareFlavor.Flex)
                {
                    formPTC = new frmCut_OutOfBounds(zone.Configs.BoundaryErrors);
                    formPTC.ShowDialog();
                    formPTC.Dispose();
                    formPTC = null;
                }
                else
                {
                    // see if they want to continue.
                    isCutPrepOKed = false;
                    isCutPrepCanceled = false;
                    while (!isCutPrepOKed)
                    {
                        if (isCutPrepCanceled)
                            break;
                        Application.DoEvents();
                    }
                }
                // Z1 and Z2 clamp LEDs are set to solid yellow after the bounds step, whether or
                // not it was cancelled.
                if (spooler.HardwareFlavor is WizHardwareFlavor.Z1 or WizHardwareFlavor.Z2)
                {
                    spooler.SetZ1Z2ClampLEDs(LEDColor.Yellow, LEDPattern.Solid); //Yellow
                }
                if (isCutPrepCanceled)
                {
                    EnableControls(true, true, true);
                    return;
                }
            }
            else
            {
                // With no bounds errors, the bounds stage of the prep window is marked passed
                // straight away.
                formCutPrep?.PassStage(frmCutPrep.CutPrepStage.Bounds);
            }
            EnableControls(false, false, false);

            // Z1 and Z2 always go through the homing check. An unpowered Flex is powered up only
            // when it is not already homed, and other unpowered hardware is aligned. Powered
            // hardware other than Flex skips alignment and marks the align stage passed.
            if (spooler.HardwareFlavor is WizHardwareFlavor.Z1 or WizHardwareFlavor.Z2)
            {
                CheckHomed();
            }
            else if (!spooler.HasPower())
            {
                if (spooler.HardwareFlavor == WizHardwareFlavor.Flex)
                {
                    if (!spooler.IsFlexHomed())
                    {
                        spooler.PowerUpFlex(zone.Configs, true);
                    }
                }
                else
                {
                    CheckAlignment();
                }
            }
            else if (spooler.HardwareFlavor != WizHardwareFlavor.Flex)
            {
                formCutPrep.PassStage(frmCutPrep.CutPrepStage.Align);
            }

            // Homing and alignment can set the cancel flag, so it is checked again before the
            // sheet viewer is locked and cutting starts.
            if (isCutPrepCanceled)
            {
                EnableControls(true, true, true);
                return;
            }

            sheetViewer.Enabled = false;

            pbCutProgress.Value = 0;
            // The progress bar's maximum is the number of commands that start with "RO". For
            // example, a list of RO, MO, RO, RO gives a maximum of 3.
            pbCutProgress.Maximum = CommandCount(zone.CmcLayers[zone.CurrentLayerIndex].Commands, "RO");
            // The log entry stores the current opening and v-groove depths, cast to int so any
            // fraction is dropped, next to the defaults for both blades.
            CutLogEntry logEntry = new Torriro.CutEngine.Business.CutLogEntry()
            {
                DesignName = "[project]",
                CutDepth = (int)openingDepth,
                DefDepth = DesignerGlobals.Defaults.StartMatBladeDepth,
                VgCutDepth = (int)vGrooveDepth,
                VgDefDepth = DesignerGlobals.Defaults.StartVGBladeDepth
            };
            CutLogger.WriteEntry(logEntry);
            lblStatus.Text = Localization.GetLocaleString(1515);
            bool cutSuccessful = false;
            int matIndex = 1;
            // Without stacking, the current layer is cut once per sheet, for matIndex from 1 up to
            // the sheet count. With more than one sheet the user confirms each one, and the text
            // has %s replaced by the sheet number and the total appended, so sheet 2 of 3 shows
            // "2" and then " 3".
            if (!zone.CutStacked)
            {
                while (matIndex <= edSheetCount.Value)
                {
                    if (edSheetCount.Value > 1 && MessageBox.Show((Localization.GetLocaleString(1711)).Replace("%s", matIndex.ToString()) + " " + edSheetCount.Value.ToString(), Localization.GetLocaleString(1993), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        break;

                    // On Flex, the tool change dialog opens only when the layer's setup differs
                    // from the spooler's current setup. The new setup is recorded only after the
                    // user confirms, and a cancel ends the sheet loop.
                    if (spooler.HardwareFlavor == WizHardwareFlavor.Flex)
                    {
                        FlexLayerSetup layerSetup = zone.CmcLayers[zone.CurrentLayerIndex].LayerSetup;
                        if (!layerSetup.EqualTo(spooler.CurrentFlexSetup))
                        {
                            formPTC = new frmToolChange(layerSetup);
                            DialogResult result = formPTC.ShowDialog();
                            formPTC.Dispose();
                            formPTC = null;
                            if (result == DialogResult.Cancel)
                                break;
                            spooler.CurrentFlexSetup = layerSetup;
                        }

                    }
                    else if (spooler.HardwareFlavor == WizHardwareFlavor.Z2)
                    {
                        // Z2 records the layer setup without any prompt.
                        spooler.CurrentFlexSetup = zone.CmcLayers[zone.CurrentLayerIndex].LayerSetup;
                    }

                    cutSuccessful = spooler.CutLayer(zone.CmcLayers[zone.CurrentLayerIndex].Commands, zone.CurrentLayerIndex, zone.Configs, true, zone.State.CountPlunges);
                    // A failed cut stops the remaining sheets and leaves cutSuccessful false for
                    // the error log below. After a success the progress bar is cleared for the
                    // next sheet.
                    if (!cutSuccessful)
                        break;
                    else
                    {
                        pbCutProgress.Value = 0;
                    }
                    matIndex++;
                }
            }
            else
            {
                // In stacked mode every layer is cut in order from 1 to LayerCount. The first
                // layer and the later ones use different prompt strings, and a cancel counts as a
                // failed cut.
                for (int i = 1; i <= zone.LayerCount; i++)
                {
                    edCurrentLayer.Value = i;
                    if (MessageBox.Show(Localization.GetLocaleString(i == 1 ? 1709 : 1710), "Stacked Mats", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        cutSuccessful = false;
                        break;
                    }

                    // The fourth argument is true only for the last stacked layer, while the
                    // non-stacked loop always passes true.
                    cutSuccessful = spooler.CutLayer(zone.CmcLayers[i - 1].Commands, i - 1, zone.Configs, (i == zone.LayerCount), zone.State.CountPlunges);
                    if (!cutSuccessful)
                        break;
                    else
                    {
                        pbCutProgress.Value = 0;
                    }
                }

            }
            if (cutSuccessful)
            {
                if (!zone.State.ContinuousLayer)
                {
                    int newLayerIndex = (isTopDown || zone.CutStacked) && zone.CurrentLayerIndex == (zone.LayerCount - 1) ? 0 : (!isTopDown && !zone.CutStacked && zone.CurrentLayerIndex == (zone.LayerCount - 1)) ? 0 : zone.CurrentLayerIndex + 1;
                    // Each distinct project placed on the cut sheet is added to recent cuts once,
                    // skipping projects without an asset, before the recent list is reloaded.
                    foreach (Guid id in sheetViewer.NestLayout[zone.CurrentLayerIndex].Select(x => x.ProjectID).Distinct())
                    {
                        if (sheetViewer.NestLayout.Projects[id].Asset != null)
                            DesignerGlobals.Defaults.AddToRecentCuts(sheetViewer.NestLayout.Projects[id].Asset);
                    }
                    LoadRecentCuts();
                    edCurrentLayer.Value = newLayerIndex + 1;
                    LoadCurrentLayer();
                }
            }
            else
            {
                CutLogger.WriteError(Localization.GetLocaleString(17410));
            }

            // Each of the three known hardware flavors parks in its own way, whether or not the
            // cut succeeded.
            if (spooler.HardwareFlavor == WizHardwareFlavor.Flex)
            {
                spooler.ParkFlex(spooler.DefaultParkLocation);
            }
            else if (spooler.HardwareFlavor == WizHardwareFlavor.Z1)
            {
                spooler.ParkZ1();
            }
            else if (spooler.HardwareFlavor == WizHardwareFlavor.Z2)
            {
                spooler.ParkZ2();
            }
            Application.DoEvents();
            EnableControls(true, true, true);
            pnlAbortContainer.Visible = false;
            timerAbortPending.Enabled = false;
            DisplayMinimumSheetSize();
            sheetViewer.Enabled = true;
            // The selection is captured, the viewer is moved to the current sheet, and each item
            // is reselected by project ID and copy index, so the user's selection survives the
            // sheet change.
            NestLayers selected = sheetViewer.GetSelectedLayers();
            sheetViewer.CurrentSheet = zone.CurrentLayerIndex;
            selected.ForEach(x => { sheetViewer.SelectByID(x.ProjectID, x.CopyIndex); });
            RefreshPreview();
        }
    }

    private void AddSheetSizeToRecent()
    {
        // Add size to the recent sizes list
        EditorUtil.AddSizeToRecent(edBoardWidth.Value, edBoardHeight.Value, Torriro.Designer.Editor.SizeType.Sheet);
        // The old popup menu is disposed before being replaced, so a rebuilt menu does not leave
        // the previous one alive.
        if (btnSheetSizes.PopupMenu != null)
        {
            btnSheetSizes.PopupMenu.Dispose();
            btnSheetSizes.PopupMenu = null;
        }
        // The amount of items might have changed, so refresh the menu list
        btnSheetSizes.PopupMenu = EditorUtil.BuildSizesMenu(SheetSize_Changed, Torriro.Designer.Editor.SizeType.Sheet);
    }

    /// <summary>
    /// The cut button needs both option buttons and settings enabled. The outside-cut, cut-front
    /// and continuous-layer controls also stay off while stacked cutting is on. The queue tab is
    /// controlled on its own.
    /// </summary>
    private void EnableControls(bool enableOptionButtons, bool enableSettings, bool enableQueue)
    {
        edCurrentLayer.Enabled = enableSettings;
        edDepth.Enabled = enableSettings;
        btnCut.Enabled = enableOptionButtons && enableSettings;
        btnPower.Enabled = enableOptionButtons;
        btnReset.Enabled = enableOptionButtons;
        btnLicense.Enabled = enableOptionButtons;
        btnBladeDepth.Enabled = enableOptionButtons;
        btnCutSpeed.Enabled = enableOptionButtons;
        btnConfigs.Enabled = enableOptionButtons;
        btnNesting.Enabled = enableOptionButtons;
        btnTrace.Enabled = enableOptionButtons;
        bool isCutStacked = zone.CutStacked;
        toggleCutOutside.Enabled = enableSettings && !isCutStacked;
        cbOutsideCut.Enabled = enableSettings && !isCutStacked;
        btnAdvanced.Enabled = enableSettings;
        // Rotate 90 is enabled only while something is selected in the sheet viewer.
        toggleRotate90.Enabled = enableSettings && sheetViewer.SelectionCount > 0;
        toggleCutFront.Enabled = enableSettings && !isCutStacked;
        toggleStackedMats.Enabled = enableSettings;
        toggleContinuousLayer.Enabled = enableSettings && !isCutStacked;
        toggleShowMoves.Enabled = enableSettings;
        toggleShowPlungeOrder.Enabled = enableSettings;
        toggleShowCurrentLayerOnly.Enabled = enableSettings;
        togglePreviousCuts.Enabled = enableSettings;
        btnClearPreviousCuts.Enabled = enableSettings;
        msCurLayer.Enabled = enableSettings;
        tabPageSetup.Enabled = enableSettings;
        tabPageInfo.Enabled = enableSettings;
        tabPageQueue.Enabled = enableQueue;
        pnlLayers.Enabled = enableSettings;
        pnlZoom.Enabled = enableSettings;
    }

    private void EnableOriginControls(bool IsEnabled)
    {
        // Disabling the origin controls also resets the origin to 0,0, so a hidden offset cannot
        // remain in effect.
        if (!IsEnabled)
        {
            edXOrigin.Value = 0;
            edYOrigin.Value = 0;
        }
        edYOrigin.Enabled = IsEnabled;
        edXOrigin.Enabled = IsEnabled;
        btnOriginDown.Enabled = IsEnabled;
        btnOriginLeft.Enabled = IsEnabled;
        btnOriginRight.Enabled = IsEnabled;
        btnOriginUp.Enabled = IsEnabled;
        btnOriginZero.Enabled = IsEnabled;
    }

    /// <summary>
    /// Counts the commands that begin with cmd, using the default culture-sensitive StartsWith. An
    /// empty list gives 0.
    /// </summary>
    private int CommandCount(List<string> commands, string cmd)
    {
        int qty = 0;
        foreach (string i in commands)
        {
            if (i.StartsWith(cmd))
                qty++;
        }
        return qty;
    }

    private void btnPower_Click(object sender, EventArgs e)
    {
        // Flex is always reset and powered up without the AC power or attachment checks that the
        // other flavors go through.
        if (spooler.HardwareFlavor == WizHardwareFlavor.Flex)
        {
            spooler.Reset();
            spooler.PowerUpFlex(zone.Configs);
            lblStatus.Text = Localization.GetLocaleString(17411);
            return;
        }
        else
        {
            if (!spooler.HasACPower())
            {
                MessageBox.Show(Localization.GetLocaleString(24), Localization.GetLocaleString(27));
                return;
            }
            // A device that already has power needs nothing more unless it is Z1 or Z2, which go
            // on to the state and alignment checks again.
            if (spooler.HasPower() && spooler.HardwareFlavor is not (WizHardwareFlavor.Z1 or WizHardwareFlavor.Z2))
                return;
            if (spooler.HardwareFlavor == WizHardwareFlavor.Z2 && !spooler.IsDeviceAttached)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    ControllerGlobals.ConnectToHardware();
                    spooler.CheckDeviceAttached();
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
            if (spooler.HardwareFlavor == WizHardwareFlavor.Z2)
            {
                spooler.CheckZ2State();
            }
            // A disabled spooler stops the handler before the status is cleared and alignment
            // starts.
            if (!spooler.IsEnabled())
            {
                MessageBox.Show(Localization.GetLocaleString(18483));
                return;
            }
            lblStatus.Text = string.Empty;
            CheckAlignmentModal();
        }
        Application.DoEvents();
    }

    private void btnReset_Click(object sender, EventArgs e)
    {
        // Reset does nothing when the BIM target is a marker.
        if (spooler.BimTarget == BimType.Marker)
            return;

        if (spooler.Reset())
        {
            lblStatus.Text = Localization.GetLocaleString(1110);
        }
        else
        {
            lblStatus.Text = Localization.GetLocaleString(17413);
        }
        // After a reset in stacked mode, the parked messages are hidden and the layer selector
        // goes back to its starting layer. isLoading is held true while the value is set and
        // ChangeLayer(0) runs.
        if (zone.CutStacked)
        {
            lblStackParkedMsg.Visible = false;
            lblStackParkedMsgShort.Visible = false;
            isLoading = true;
            edCurrentLayer.Value = isTopDown ? 1 : zone.LayerCount - 1;
            ChangeLayer(0);
            isLoading = false;
        }
        Application.DoEvents();
    }

    private void btnLicense_Click(object sender, EventArgs e)
    {
        string hardwareName = string.Empty;
        // The hardware name stays empty for unknown hardware, and the corner count is 0 when there
        // is no zone.
        if (spooler.HardwareFlavor != WizHardwareFlavor.Unknown)
        {
            hardwareName = Localization.GetHardwareName(spooler.HardwareFlavor);
        }
        frmLicense licForm = new frmLicense(CommonGlobals.WizCloudBaseUrl, hardwareName);
        licForm.SetCornerCount(zone == null ? 0 : zone.TotalCorners);
        licForm.ShowDialog();
    }

    private void btnConfigs_Click(object sender, EventArgs e)
    {
        // The configs password is asked for only when auto-login is on and a non-empty password is
        // set. Any result other than OK leaves the dialog closed.
        if (DesignerGlobals.Defaults.AutoLoginUser && DesignerGlobals.Defaults.ConfigsPassword != string.Empty)
        {
            if (new frmPassword(new string[] { DesignerGlobals.Defaults.ConfigsPassword }).ShowDialog() != DialogResult.OK)
                return;
        }
        SaveSettingsToDefaults();
        DesignProject layout = null;
        // The dialog gets the data of the first project in the layout as a DesignProject. That is
        // null when the layout is empty or the data is of another type.
        if (zone.Layout.Projects.Count > 0)
        {
            layout = zone.Layout.Projects[zone.Layout.Projects.Keys.First()].Data as DesignProject;
        }
        // Without a current layer, cut-from-front defaults to false.
        bool fromfront = zone.CurrentLayerIndex > -1 ? zone.CutFromFront[zone.CurrentLayerIndex] : false;
        frmConfigs frmConfig = new frmConfigs(layout, zone.Configs.matThickness, zone.CurrentLayerIndex, fromfront);
        // Configs and the preview are reloaded only on OK, but the dialog is disposed in either
        // case.
        if (frmConfig.ShowDialog() == DialogResult.OK)
        {
            InitConfigs();
            RefreshPreview();
        }
        frmConfig.Dispose();
    }

    private void sheetViewer_ConfigHintClicked(object sender, EventArgs e)
    {
        // Only clicks raised by a NestConfigHint are handled.
        if (sender is not NestConfigHint hint)
            return;
        bool fromFront = zone.CurrentLayerIndex > -1 ? zone.CutFromFront[zone.CurrentLayerIndex] : false;
        bool useFrontTool = CMCTool.UseFrontTool(zone.State.CutFrontUsage, fromFront);
        // Depth fields are shown for deep material as judged by the board ini, or always on Flex,
        // but never on Dash.
        bool showDepth = (spooler.BoardIni.IsDeep(zone.Configs.matThickness[zone.CurrentLayerIndex]) || spooler.HardwareFlavor == WizHardwareFlavor.Flex) && (spooler.HardwareFlavor != WizHardwareFlavor.Dash);
        // The hint's values are written into the config fields first, so the configs dialog opened
        // next starts with them.
        ConfigHelper.SetConfigFieldsFromHint(hint, fromFront, showDepth, useFrontTool);
        btnCut.Focus();
        btnConfigs_Click(btnConfigs, e);
    }

    private void btnBladeDepth_Click(object sender, EventArgs e)
    {
        SaveSettingsToDefaults();
        bool uses45 = true;
        bool uses52 = false;

        // Each flag keeps its default (45 on, 52 off) when the current layer index falls outside
        // its array.
        uses45 = (zone.CurrentLayerIndex > -1 && zone.CurrentLayerIndex < using45.Length) ? using45[zone.CurrentLayerIndex] : true;
        uses52 = (zone.CurrentLayerIndex > -1 && zone.CurrentLayerIndex < using52.Length) ? using52[zone.CurrentLayerIndex] : false;

        frmBladeDepth frmBd;
        // Flex edits thicknesses, starting from the layer's mat thickness or the default when no
        // layer is selected. Other hardware edits the opening and v-groove depths.
        if (spooler.HardwareFlavor == WizHardwareFlavor.Flex)
        {
            frmBd = new frmBladeDepth((float)(zone.CurrentLayerIndex > -1 ? zone.Configs.matThickness[zone.CurrentLayerIndex] : DesignerGlobals.Defaults.StartMatThickness), (float)vGrooveThickness, uses45, uses52);
        }
        else
        {
            frmBd = new frmBladeDepth(openingDepth, vGrooveDepth, uses45, uses52);
        }
        if (frmBd.ShowDialog() != DialogResult.OK)
            return;

        openingDepth = frmBd.OpeningDepth;
        vGrooveDepth = frmBd.VGrooveDepth;
        vGrooveThickness = frmBd.VGrooveDepth;
        // The new thickness goes into every layer or only the current one. Flex stores the
        // dialog's opening depth directly, and other hardware converts the int-truncated opening
        // depth with CalcBladeThickness.
        if (frmBd.ApplyAllLayers)
        {
            for (int i = 0; i < zone.Configs.matThickness.Length; i++)
            {
                zone.Configs.matThickness[i] = (spooler.HardwareFlavor == WizHardwareFlavor.Flex) ? frmBd.OpeningDepth : ControllerGlobals.CalcBladeThickness((int)openingDepth);

            }
        }
        else if (zone.CurrentLayerIndex > -1)
        {
            zone.Configs.matThickness[zone.CurrentLayerIndex] = (spooler.HardwareFlavor == WizHardwareFlavor.Flex) ? frmBd.OpeningDepth : ControllerGlobals.CalcBladeThickness((int)openingDepth);
        }
        zone.Configs.vGrooveDepth = (int)vGrooveDepth;
        zone.Configs.vGrooveThickness = vGrooveThickness;
        zone.Configs.Save();
        // isLoading is held true while edDepth is updated from code.
        isLoading = true;
        edDepth.Value = openingDepth;
        isLoading = false;
        SetCurrentLayerSKU(zone);
        RefreshPreview();
        SetLayerInfo();
    }

    private void btnCutSpeed_Click(object sender, EventArgs e)
    {
        bool dense;
        bool extraDense;
        // Dash keeps one dense pair for the whole zone, while other hardware keeps a pair per
        // layer, both false when no layer is selected.
        if (spooler.HardwareFlavor == WizHardwareFlavor.Dash)
        {
            dense = zone.Configs.denseZplus;
            extraDense = zone.Configs.extraDenseZplus;
        }
        else
        {
            dense = zone.CurrentLayerIndex > -1 ? zone.Configs.dense[zone.CurrentLayerIndex] : false;
            extraDense = zone.CurrentLayerIndex > -1 ? zone.Configs.extraDense[zone.CurrentLayerIndex] : false;
        }
        // The extra-dense speed percent and the ignore-dense flag apply to the whole zone, so they
        // are saved whichever layer was edited.
        frmCutSpeeds frmCutS = new frmCutSpeeds(dense, extraDense, zone.Configs.ignoreDense, zone.Configs.extraDenseSpeedPercent);
        if (frmCutS.ShowDialog() != DialogResult.OK)
            return;

        if (spooler.HardwareFlavor == WizHardwareFlavor.Dash)
        {
            zone.Configs.denseZplus = frmCutS.DenseMaterial;
            zone.Configs.extraDenseZplus = frmCutS.ExtraDenseMaterial;
        }
        else if (zone.CurrentLayerIndex > -1)
        {
            zone.Configs.dense[zone.CurrentLayerIndex] = frmCutS.DenseMaterial;
            zone.Configs.extraDense[zone.CurrentLayerIndex] = frmCutS.ExtraDenseMaterial;
        }
        zone.Configs.extraDenseSpeedPercent = frmCutS.ExtraDenseSpeedPercent;
        zone.Configs.ignoreDense = frmCutS.IgnoreDenseMaterial;
        zone.Configs.Save();
        RefreshPreview();
        SetLayerInfo();
    }

    private void SaveSettingsToDefaults()
    {
        // Nothing is stored unless the defaults are set to remember previous cut settings. The
        // cut-front toggle is then also pushed to the left zone and to each of its layers.
        if (DesignerGlobals.Defaults.RemPrevCutSettings)
        {
            DesignerGlobals.Defaults.UseAutoOffset = cbAutoOffset.Checked;
            DesignerGlobals.Defaults.ContinuousLayer = toggleContinuousLayer.TabDown;
            DesignerGlobals.Defaults.CutFromFront = toggleCutFront.TabDown;
            DesignerGlobals.Defaults.Use90DegOutsideCuts = toggleOutside90.TabDown;
            DesignerGlobals.Defaults.SaveDesignerSettings();
            ControllerGlobals.CMC.LeftZone.ForceFrontCuts = toggleCutFront.TabDown;
            for (int i = 0; i < ControllerGlobals.CMC.LeftZone.CmcLayers.Count; i++)
            {
                ControllerGlobals.CMC.LeftZone.CmcLayers[i].ForceFrontCuts = toggleCutFront.TabDown;
            }
        }

    }

    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    protected override void WndProc(ref Message m)
    {
        // Each message is passed to the base form unchanged.
        base.WndProc(ref m);
    }

    private void frmCutPreview_KeyDown(object sender, KeyEventArgs e)
    {
        // While a cut runs, Space, or any key on Flex, pauses the machine. On other hardware any
        // other key resets it, but only when the prep window is hidden.
        if (spooler.IsCutting)
        {
            if (e.KeyCode == Keys.Space || spooler.HardwareFlavor == WizHardwareFlavor.Flex)
            {
                spooler.PauseCMC();
            }
            else if (!formCutPrep.Visible)
            {
                spooler.Reset();
            }
            return;
        }
        // enterKeyDown lets one Enter press start a single cut. Key repeat is ignored until KeyUp
        // clears the flag.
        if (e.KeyCode == Keys.Return && btnCut.Enabled && !enterKeyDown)
        {
            enterKeyDown = true;
            btnCut_Click(sender, e);
        }
        else if (e.KeyCode == Keys.Escape)
        {
            spooler.Reset();
        }
        else if (e.KeyCode == Keys.F12)
        {
            Close();
        }
        return;
    }

    private void frmCutPreview_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            enterKeyDown = false;
        }
    }
}
