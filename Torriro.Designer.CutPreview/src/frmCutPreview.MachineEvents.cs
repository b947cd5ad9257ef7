using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torriro.CutEngine.Business;
using Torriro.CutEngine.UI;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.UI;
using Torriro.Designer.Browse;
using Torriro.Designer.Business;
using Torriro.Designer.UI;

namespace Torriro.Designer.CutPreview
{
    public partial class frmCutPreview : frmWizBaseForm
    {
        /// <summary>
        /// Need to run in the UI thread.  Must use BeginInvoke.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void AbortPending(object sender, IntEventArgs e)
        {
            this.InvokeIfRequired(() =>
            {
            try //to catch control closing suddenly 
            {
                // A positive value is the length of the abort countdown and sets the progress bar
                // range. Zero or less hides the countdown.
                if (e.Value > 0)
                {

                    pnlAbortContainer.Visible = true;
                    pnlAbortContainer.BringToFront();
                    lblAbortPending.Text = Localization.GetLocaleString(60009);
                    pbAbortPending.Value = 0;
                    pbAbortPending.Maximum = e.Value;
                    timerAbortPending.Enabled = true;
                }
                else
                {
                    pnlAbortContainer.Visible = false;
                    pnlAbortContainer.SendToBack();
                    timerAbortPending.Enabled = false;
                }
            }
            catch (System.InvalidOperationException) { }
            });

        }
        void ButtonPush(object sender, ButtonPushEventArgs e)
        {
            this.InvokeIfRequired(() =>
            {
            try
            {
                // While cut prep is waiting on a non-Flex machine, the machine button acts as OK
                // for cut prep. Otherwise it continues an open push-to-cut or targeting form,
                // starts a cut, or pauses a running one, in that order.
                if (ControllerGlobals.HardwareFlavor != WizHardwareFlavor.WizFlex45 && !isCutPrepOKed && !isCutPrepCanceled && formCutPrep.Visible)
                {
                    if (formCutPrep.Success())
                        isCutPrepOKed = true; // 345 code is checking for this.
                }
                else if (formPTC != null)
                {
                    formPTC.Continue();
                }
                else if (formTargeting != null)
                {
                    formTargeting.Continue();
                }
                else if (!spooler.IsCutting)
                {
                    // A cut only starts from the button when this form has focus.
                    if (ContainsFocus)
                        LaunchCutWorker();
                }
                else
                {
                    spooler.PauseCMC();
                }
            }
            catch (System.InvalidOperationException) { }
            });
        }
        void LaunchCutWorker()
        {
            // Starting the cut from a timer instead of directly lets pending mouse messages be
            // handled before cutting takes over the UI thread.
            if (flexCutTimer == null)
            {
                flexCutTimer = new Timer();
                flexCutTimer.Tick += new EventHandler(flexCutTimer_Tick);
                flexCutTimer.Interval = 10; //Shortest possible wait.  We need to kill mouse events in the message queue before cutting takes over.
            }
            flexCutTimer.Start();
        }
        void flexCutTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so that each launch gives exactly one btnCut_Click.
            flexCutTimer.Stop();
            btnCut_Click(sender, EventArgs.Empty);
        }
        private void StartPowerCheckTimer()
        {
            if (powerCheckTimer == null)
            {
                powerCheckTimer = new Timer();
                powerCheckTimer.Tick += new EventHandler(zone.PowerCheckTimer_Tick);
                powerCheckTimer.Interval = 100; //Prevents any type of slowdown in the old 345 hardware.
            }
            powerCheckTimer.Start();
        }

        private void StartRefreshPreviewTimer()
        {
            if (refreshPreviewTimer == null)
            {
                refreshPreviewTimer = new Timer();
                refreshPreviewTimer.Tick += new System.EventHandler(refreshPreviewTimer_Tick);
                refreshPreviewTimer.Interval = 100; //Short wait.
                // Start is only called when the timer is created, so later calls do nothing.
                refreshPreviewTimer.Start();
            }
        }
        void refreshPreviewTimer_Tick(object sender, EventArgs e)
        {
            // Refreshes are skipped while one is running or while the zone is Ready.
            if (needRefreshPreview && !refreshingPreview && zone.State.Status != Torriro.Common.Core.Types.CMC.ZoneStatus.Ready.instance)
                DoRefreshPreview();
        }
        void cmc_ZoneToolSetup(object sender, BoolEventArgs e)
        {
            Zone z = sender as Zone;
            if (z == null)
                return;
            //Always check when a layer is automatically started.
            int i = z.CurrentLayerIndex;
            FlexLayerSetup flexSetup = z.CmcLayers[i].LayerSetup;
            // The Flex setup is only replaced once one has been set and the layer's setup differs
            // from it.
            if (spooler.CurrentFlexSetup != null && !flexSetup.EqualTo(spooler.CurrentFlexSetup))
                spooler.CurrentFlexSetup = flexSetup;
        }
        void cmc_ZoneBoundsCheck(object sender, BoolEventArgs e)
        {
            this.InvokeIfRequired(() =>
            {
            ToolType tool;
            int toolNum, depth, bias;
            int depth90 = 0, bias90 = 0;
            // Initialize the cutprep form info for complex layers
            zone.FirstToolAndDepth(zone.CmcLayers[zone.CurrentLayerIndex].Commands, out tool, out toolNum, out depth, out bias);

            // Calc the 90 degree depth as well
            if ((spooler.HardwareFlavor == WizHardwareFlavor.WizTrimmer))
            {
                if (zone.CmcLayers[zone.CurrentLayerIndex].LayerSetup.HasNinety)
                    zone.GetNewDialDepth(false, false, ToolType.Router, 0, out depth90, out bias90);
                else
                    depth90 = 0;
            }

            if (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.WizTrimmer)
            {
                // For WMP2 cuts, check if a 2nd tool is needed to handle the perimeter: If yes, populate the second tool info in the cut prep form after the first tool has been established.
                // Note: there's a little redundancy here. We'll calculate WMP2 cut time once for initializing the cut prep form and again when we actually start cutting.
                List<(ToolType tool, int toolnum)> toolsNeeded = (convert as WMP2Convert).ToolsNeeded(zone.CurrentLayerIndex);
                // Only a second tool needed for the perimeter is shown as the next tool when cut
                // prep opens.
                if (toolsNeeded.Count > 1)
                {
                    (ToolType nextTool, int nextToolNum) = toolsNeeded[1];
                    formCutPrep.ToolNext = nextTool;
                    // Tool number 2 selects V-groove depth and 26 selects hinge depth. A router is
                    // passed as Unknown for the dial depth lookup.
                    zone.GetNewDialDepth(nextToolNum == 2, nextToolNum == 26, nextTool == ToolType.Router ? ToolType.Unknown : nextTool, nextToolNum, out int dp2, out int b2);
                    formCutPrep.NextDepth = dp2;
                    formCutPrep.NextBias = b2;
                }
                else
                {
                    formCutPrep.ToolNext = ToolType.Unknown;
                    formCutPrep.NextDepth = 0;
                    formCutPrep.NextBias = 0;
                }
            }
            formCutPrep.Init(tool, toolNum, depth, depth90, bias, bias90, zone.CutFromFront[zone.CurrentLayerIndex]);
            // Lets the cut prep form paint before the bounds result is acted on.
            Application.DoEvents();
            if (zone.Configs.IsOutOfBounds)
            {
                if (ControllerGlobals.HardwareFlavor == WizHardwareFlavor.WizFlex45)
                {
                    formPTC = new frmCut_OutOfBounds(zone.Configs.BoundaryErrors);
                    formPTC.ShowDialog();
                    formPTC.Dispose();
                    formPTC = null;
                }
                else
                {
                    isCutPrepOKed = false;
                    isCutPrepCanceled = false;
                    formCutPrep.ChangeStage(frmCutPrep.CutPrepStage.Bounds);
                    formCutPrep.Show();
                    // This modal wait loop only ends when a ButtonPush or the cut prep form sets
                    // isCutPrepOKed or isCutPrepCanceled. Both flags are cleared just above so
                    // that an old result cannot end the wait early.
                    while (!isCutPrepOKed)
                    {
                        if (isCutPrepCanceled)
                            break;
                        Application.DoEvents(); //Go through message queue and check for event flag.
                    }
                }
                if ((spooler.HardwareFlavor == WizHardwareFlavor.WizFlashback) ||
                    (spooler.HardwareFlavor == WizHardwareFlavor.WizTrimmer))
                    spooler.SetZ1Z2ClampLEDs(LEDColor.Green, LEDPattern.Blink);
                // Setting e.Value to false tells the sender that the bounds check was cancelled.
                if (isCutPrepCanceled)
                {
                    e.Value = false;
                    return;
                }
            }
            else
            { 
                formCutPrep.PassStage(frmCutPrep.CutPrepStage.Bounds);
            }

            if ((spooler.HardwareFlavor == WizHardwareFlavor.WizFlashback) ||
                (spooler.HardwareFlavor == WizHardwareFlavor.WizTrimmer))
                CheckHomed(); //This will lead to...  CheckAlignment(); and then the Hit Start prompt.
            else
            {
                if (!spooler.HasPower())
                {
                    if (spooler.HardwareFlavor == WizHardwareFlavor.WizFlex45)
                    {
                        if (!spooler.IsFlexHomed())
                        {
                            spooler.PowerUpFlex(zone.Configs, true);
                            // The return skips the alignment step here because power-up goes on to
                            // CheckAlignment.
                            return; //This will lead to CheckAlignment();
                        }
                        //Flex is powered and lighting up.  Knife section does not light for now.
                        //Continue and check head.
                    }
                    else 
                    {
                        CheckAlignment(); //Kept getting hung up in Application.DoEvents loop.
                        return;
                    }
                }
                else
                {
                    if (spooler.HardwareFlavor != WizHardwareFlavor.WizFlex45)
                        formCutPrep.PassStage(frmCutPrep.CutPrepStage.Align);
                }
            }
            });
        }
        DialogResult ChangeCartridge(object sender, CartridgeChangeEventArgs e)
        {
            if (InvokeRequired)
            {
                CartridgeChangeEventHandler del = new CartridgeChangeEventHandler(ChangeCartridge);
                try
                {
                    return (DialogResult)Invoke(del, new object[] { sender, e });
                }
                catch (ObjectDisposedException) { }
                // The answer is the invoked call's own return value. If the form was disposed, the
                // last isCutPrepOKed value decides.
                if (!isCutPrepOKed) // User hit cancel during a cut
                    return DialogResult.Cancel;
                else
                    return DialogResult.OK;
            }
            // A CurrentLayerIndex of -1 means no layer has started. Answering OK here makes a
            // repeated event harmless.
            if (zone.CurrentLayerIndex == -1) //Not started yet, shouldn't need this but sometimes the event is getting sent twice.
                return DialogResult.OK;

            ConvertConfig projectConfigs = zone.Configs; //Just to have handy
            int depth = 0;
            DialogResult dr = DialogResult.Cancel;
            if (spooler.HardwareFlavor == WizHardwareFlavor.WizFlex45)
            {
                FlexLayerSetup flexSetup = spooler.CurrentFlexSetup;
                // Flex tool numbers in the setup are one-based and event tool numbers are
                // zero-based, hence the +1. If the tool is already installed, no prompt is shown.
                if (e.Tool == ToolType.PenEngraver && flexSetup.PenToolNum.HasValue && flexSetup.PenToolNum == e.ToolNumber + 1)
                    return DialogResult.OK;

                // A tool number of 0 accepts any installed bevel tool of the same type.
                if (flexSetup.BevelTool == e.Tool && (e.ToolNumber == 0 || flexSetup.BevelToolNum == e.ToolNumber + 1))
                    return DialogResult.OK;
                // Rotating twice is meant to leave the preview in the same orientation the user
                // sees on the machine.
                spooler.RotateFlex(); //To match with what the user will see on the machine.
                spooler.RotateFlex();
                this.sheetViewer.Invalidate();
                Application.DoEvents();
                formPTC = new frmToolChange(flexSetup, e.Tool, e.ToolNumber + 1);
                dr = formPTC.ShowDialog();
                formPTC.Dispose();
                formPTC = null;
                if (dr == DialogResult.OK)
                    spooler.CurrentFlexSetup.UpdateTool(e.Tool, e.ToolNumber + 1);
            }
            else
            {
                int bias = 0;
                zone.GetNewDialDepth(e.VGrooves, e.Hinges, e.Tool, e.ToolNumber, out depth, out bias);

                //Check if the new tool is currently installed
                if (spooler.IsHeadSetupCurrent((ToolType)e.Tool, depth, e.ToolNumber))
                {
                    formCutPrep.PassStage(frmCutPrep.CutPrepStage.Head);
                    // This busy loop only delays hiding the form so the passed Head stage stays
                    // visible for a moment.
                    for (int i = 0; i < 3500; i++)
                        Application.DoEvents(); //Let the user see the transition
                    formCutPrep.Hide();
                    // CutToolIndex moves forward on every path that completes this prompt. The
                    // next-tool lookup below depends on it matching the position in ToolsNeeded.
                    formCutPrep.CutToolIndex++;
                    this.Focus();
                    isCutPrepOKed = true;

                    return DialogResult.OK;
                }
                //Check if we can do it from the laser
                if (spooler.HardwareFlavor == WizHardwareFlavor.WizFlashback) //345
                    spooler.SetZ1Depth(depth);

                isCutPrepOKed = false;
                isCutPrepCanceled = false;
                formCutPrep.Depth = depth;
                formCutPrep.Bias = bias;
                formCutPrep.Tool = (ToolType)e.Tool;
                formCutPrep.ToolNumber = e.ToolNumber;
                // Add 2nd tool depth (and tool num) to cut prep form when applicable
                if (spooler.HardwareFlavor == WizHardwareFlavor.WizTrimmer)
                {
                    List<(ToolType tool, int toolnum)> toolsNeeded = (convert as WMP2Convert).ToolsNeeded(zone.CurrentLayerIndex);
                    // On the last tool there is no next tool to show. With 2 tools needed, index 1
                    // or higher means the last tool.
                    if (formCutPrep.CutToolIndex >= toolsNeeded.Count - 1) // Are we on the last tool?
                    {
                        formCutPrep.ToolNext = ToolType.Unknown; // If we're on the last tool, there should not be a next tool
                    }
                    else
                    {
                        (ToolType nextTool, int nextToolNum) = toolsNeeded[formCutPrep.CutToolIndex + 1]; // The current tool index is the next incremented by 1

                        formCutPrep.ToolNext = nextTool;
                        zone.GetNewDialDepth(nextToolNum == 2, nextToolNum == 26, nextTool == ToolType.Router ? ToolType.Unknown : nextTool, nextToolNum, out int dp2, out int b2);
                        formCutPrep.NextDepth = dp2;
                        formCutPrep.NextBias = b2;
                    }
                }
                //Prompt user
                formCutPrep.ChangeStage(frmCutPrep.CutPrepStage.Head);
                formCutPrep.Show();
                // Same modal wait as the bounds check. The caller on the cutting thread stays
                // blocked in Invoke until the user confirms or cancels.
                while (!isCutPrepOKed)
                {
                    if (isCutPrepCanceled)
                        break;
                    Application.DoEvents(); //Go through message queue and check for event flag.
                }
                dr = isCutPrepOKed ? DialogResult.OK : DialogResult.Cancel;
                int depth2 = formCutPrep.Depth;
                formCutPrep.Hide();
                formCutPrep.CutToolIndex++;
                depth = depth2;
            }
            if (dr == DialogResult.OK)
            {
                spooler.CurrentTool = e.Tool;
                spooler.CurrentToolNum = e.ToolNumber;
                spooler.CurrentDepth = depth;
                if (spooler.HardwareFlavor == WizHardwareFlavor.WizFlashback)//345
                    spooler.SetZ1Depth(depth); //Force this to update.
                else if (spooler.HardwareFlavor == WizHardwareFlavor.WizTrimmer)
                    spooler.CurrentTool2 = formCutPrep.Tool2;
            }
            else
            {
                // A cancelled or declined tool change unclamps the material.
                spooler.Unclamp();
            }
            return dr;
        }
        DialogResult ChangeBlade(object sender, EventArgs e)
        {
            return this.InvokeIfRequired(() =>
            {
                // A blade change can happen while another push-to-cut form is open. The old
                // reference is restored afterwards so ButtonPush still reaches it.
                PushToCutForm origPTC = formPTC;
                formPTC = new frmBladeChange(spooler.CurrentTool);
                DialogResult dr = formPTC.ShowDialog(this);
                formPTC.Dispose();
                formPTC = null;
                if (origPTC != null)
                    formPTC = origPTC;

                return dr;
            });
        }

        DialogResult PauseCutting(object sender, EventArgs e)
        {
            return this.InvokeIfRequired(() =>
            {
                formPTC = new frmPauseCutting(spooler.CurrentTool, spooler);
                DialogResult dr = formPTC.ShowDialog(this);
                formPTC.Dispose();
                formPTC = null;

                return dr;
            });
        }
        void ResumeCutting(object sender, EventArgs e)
        {
            //ZoneComplete() gets called multiple times from a pause, so just set a few feilds that are easy to miss.
            zone.State.Status = Torriro.Common.Core.Types.CMC.ZoneStatus.Cutting.instance;
            cmc.UpdateStatus(Torriro.Common.Core.Types.CMC.CMCStatus.Cutting.instance);
            cmc_StateChanged(cmc, EventArgs.Empty);
        }

        void DisplayCutStatus(object sender, IntEventArgs e)
        {
            if (Disposing)
                return;

            this.InvokeIfRequired(() =>
            {
            try //to catch control closing suddenly 
            {
                // Message 3088 is also shown in a blocking message box, not only in the status
                // label.
                if (e.Value == 3088)
                {
                    MessageBox.Show(Localization.GetLocaleString(e.Value), Localization.GetLocaleString(1994));
                }
                lblStatus.Text = Localization.GetLocaleString(e.Value);
                Application.DoEvents();
            }
            catch (System.InvalidOperationException) { }
            });

        }

        /// <summary>
        /// Must be invoked from separate thread
        /// </summary>
        /// <param name="e"></param>
        void UpdateCutProgress(object sender, EventArgs e)
        {
            this.InvokeIfRequired(() =>
            {
                // Capped at Maximum so that extra progress events cannot go past the bar's range
                // and throw.
                if (pbCutProgress.Value < pbCutProgress.Maximum)
                    pbCutProgress.Value++;
                lblStatus.Text = string.Format("{0} : {1}", pbCutProgress.Value, pbCutProgress.Maximum);
            });
        }
        void cmc_StateChanged(object sender, EventArgs e)
        {
            UpdateZoneStates();
        }
        void UpdateZoneStates()
        {
            this.InvokeIfRequired(() =>
            {
                lblCMCState.Text = cmc.Status.Name;

                // Cutting is only enabled when the zone is Converted or Complete.
                bool enableCut = zone.State.Status == Torriro.Common.Core.Types.CMC.ZoneStatus.Converted.instance ||
                    zone.State.Status == Torriro.Common.Core.Types.CMC.ZoneStatus.Complete.instance;

                EnableControls(enableCut, enableCut, enableCut);

                if (enableCut)
                {
                    sheetViewer.ResetWaypoints();
                    sheetViewer.Refresh();
                }

                if (zone.State.IsCutting)
                    AddSheetSizeToRecent();

                this.Focus();
                Refresh();
                Application.DoEvents();
            });

        }
        void cmc_ZoneCutComplete(object sender, EventArgs e)
        {
            Zone zone = sender as Zone;
            if (zone == null)
                return;

            ZoneComplete(zone.Side);
        }
        void ZoneComplete(MasterType zoneSide)
        {
            this.InvokeIfRequired(() =>
            {
            try
            {
                LayerCutComplete();
                RefreshPreview();
            }
            catch (System.InvalidOperationException) { }
            });
        }
        void LayerCutComplete()
        {
            // For a continuous layer the whole job is already done, so the layer does not advance
            // and nothing is added to recent cuts.
            if (zone.State.ContinuousLayer) //Don't do anything in this case, everything is complete.
                return;
            //Mark the current layer done and add the projects to the recently cut list
            bool endStart = (isTopDown || zone.CutStacked) && (zone.CurrentLayerIndex == zone.LayerCount - 1) ||
                            !isTopDown && !zone.CutStacked && (zone.CurrentLayerIndex == 0);
            // The next layer wraps to the opposite end after the last one. With 3 layers cut
            // top-down, 0 goes to 1, 1 goes to 2, and 2 goes back to 0. Bottom-up unstacked, 0
            // goes back to 2. A stacked cut that is not top-down still ends at the last index, but
            // it steps downward, so it moves to LayerCount - 1 again.
            int newLayerIndex = isTopDown ?
                                    endStart ? 0 : zone.CurrentLayerIndex + 1
                                : endStart ? zone.LayerCount - 1 : zone.CurrentLayerIndex - 1;

            //Add the projects to the front of the list as they have now become the "latest projects" cut.
            foreach (Guid projectID in sheetViewer.NestLayout[zone.CurrentLayerIndex].Select(x => x.ProjectID).Distinct())
            {
                if (sheetViewer.NestLayout.Projects[projectID].Asset != null)
                    DesignerGlobals.Defaults.AddToRecentCuts(sheetViewer.NestLayout.Projects[projectID].Asset);
            }
            LoadRecentCuts();

            ChangeLayer(newLayerIndex);

            LoadCurrentLayer();

            // The parked-stack message is refreshed after every layer, so it also hides again once
            // the stack is no longer parked.
            if (zone.Configs.stackParked)
            {
                lblStackParkedMsg.Visible = true;
                lblStackParkedMsg.BringToFront();
                lblStackParkedMsgShort.Visible = true;
                lblStackParkedMsgShort.BringToFront();
            }
            else
            {
                lblStackParkedMsg.Visible = false;
                lblStackParkedMsgShort.Visible = false;
            }

        }

    }
}
