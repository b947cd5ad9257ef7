/*
 * Registers a physical sheet against a design using two cameras and the motion controller reached
 * through ControllerGlobals.Spooler. An overhead snapshot finds the bottom-left and bottom-right
 * corners of the largest blob. The design's two furthest-apart targets are shifted by the margins
 * and rotated by that edge angle to predict where they sit. The tool camera is then driven to each
 * predicted point and polled for a target, and the found points against the design points become
 * the TargetingData angle and offset. btnAutoJog_Click runs the stage machine in ExecuteNextStage,
 * pumping messages so Locate Target and Cancel can act when a capture fails. Camera and margin
 * settings are read from DesignerGlobals.Defaults on load and written back on close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using Accord.Video;
using Accord.Video.DirectShow;
using Torriro.CutEngine.Business;
using static Torriro.CutEngine.Business.PenTest;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.UI;
using Torriro.Designer.Business;

namespace Torriro.Designer.CutPreview {
    public partial class frmTargeting : frmWizBaseForm {
        /// <summary>
        /// Target1Fail and Target2Fail have no case in ExecuteNextStage, so the automatic loop
        /// idles in them until btnFindTarget_Click moves the stage on or btnCancel_Click clears
        /// isTargeting.
        /// </summary>
        private enum Stages { Start, Overhead, Target1Start, Target1Fail, Target2Start, Target2Fail };

        private float designWidth;
        private float designHeight;
        private bool rotated;
        /// <summary>
        /// Machine position sent to MoveFlex; it includes the tool offset, while edCurPtX/edCurPtY
        /// show it with the offset removed.
        /// </summary>
        private PointF currentLoc = new PointF(0, 0);
        /// <summary>
        /// Overhead corner positions converted from image pixels to machine units; the target
        /// search starts from overheadT1.
        /// </summary>
        private PointF overheadT1 = PointF.Empty, overheadT2 = PointF.Empty;
        /// <summary>
        /// Design-space centres of the two chosen registration targets.
        /// </summary>
        private PointF currentT1 = PointF.Empty, currentT2 = PointF.Empty;
        /// <summary>
        /// Target positions relative to overheadT1 after the margin shift and the sheet-angle
        /// rotation, set in CaptureOverheadImage.
        /// </summary>
        private PointF offsetT1 = PointF.Empty, offsetT2 = PointF.Empty;
        /// <summary>
        /// Found target positions, in the same offset-free coordinates as the edit boxes;
        /// PointF.Empty means not found.
        /// </summary>
        private PointF target1 = PointF.Empty, target2 = PointF.Empty;
        /// <summary>
        /// Chooses which picture box spooler_ImageCapture fills; CaptureTarget sets it before
        /// polling.
        /// </summary>
        private bool onTarget1 = true;
        private FilterInfoCollection videoDevices;
        private VideoCaptureDevice videoTarget, videoOverhead;
        private BlobData overheadData = null;
        /// <summary>
        /// Set while code writes to the camera combos or location edits, so their change handlers
        /// ignore those writes.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// Loop flag for btnAutoJog_Click; cleared by ExecuteNextStage on returning to Start, by a
        /// failed camera open, or by Cancel.
        /// </summary>
        private bool isTargeting = false;
        private Stages stage = Stages.Start;
        private TargetingData registration;
        public TargetingData Registration { get { return registration; } }

        /// <summary>
        /// Subscribes to the spooler's image-capture event; frmTargeting_FormClosed removes the
        /// handler again.
        /// </summary>
        public frmTargeting(float width, float height, List<TargetingData> targets, bool rotated) {
            InitializeComponent();
            designWidth = width;
            designHeight = height;
            this.rotated = rotated;
            lblResults.Text = "(click Find Targets to begin process)";

            ControllerGlobals.Spooler.ImageCapture += spooler_ImageCapture;
        }

        /// <summary>
        /// Loads the saved settings into the edits, parks, opens the overhead preview and picks the
        /// design targets. The overhead offsets are stored as a pixel origin, so they are divided
        /// by the scale for display: origin X 200 at scale 40 shows 5.
        /// </summary>
        private void frmTargeting_Load(object sender, EventArgs e) {
            DesignerSettings defaults = DesignerGlobals.Defaults;

            edToolOffsetX.Value = defaults.TargetingOffsetX;
            edToolOffsetY.Value = defaults.TargetingOffsetY;

            edOverScale.Value = defaults.ImageScale.ToFloat();
            edOverOffsetX.Value = (defaults.ImageOrigin.X / defaults.ImageScale).ToFloat();
            edOverOffsetY.Value = (defaults.ImageOrigin.Y / defaults.ImageScale).ToFloat();

            edSphereCorr.Value = defaults.SphericalCorrectionFactor1.ToFloat();

            edMarginL.Value = defaults.PrintingMarginLeft;
            edMarginB.Value = defaults.PrintingMarginBottom;

            edCurPtX.Value = currentLoc.X;
            edCurPtY.Value = currentLoc.Y;

            // These stay disabled until a target capture fails inside the automatic run.
            btnFindTarget.Enabled = false;
            btnCancel.Enabled = false;

            DoPark();
            LoadCameras();
            OpenVideoSource(videoOverhead);

            // Swaps the design size for display when the design is rotated.
            var width = !rotated ? designWidth : designHeight;
            var height = !rotated ? designHeight : designWidth;

            Circuits circuits = new Circuits();
            // With fewer than two targets the pair loop never assigns, so the entries are
            // default(RegistrationTarget) values.
            List<RegistrationTarget> best = FindFurthestTargets(circuits.Targets);
            if (best != null && best.Count > 0) {
                currentT1 = new PointF((float)best[0].CenterPt.X, (float)best[0].CenterPt.Y);
            }
            if (best != null && best.Count > 1) {
                currentT2 = new PointF((float)best[1].CenterPt.X, (float)best[1].CenterPt.Y);
            }

            lblDesignSize.Text = Localization.SizeToString(width, height);
            lblDesignTargets.Text = circuits.Targets.Count.ToString() + " Target(s)";
            lblT1.Text = PtFmt(currentT1);
            lblT2.Text = PtFmt(currentT2);

            pbTargets.Visible = false;
        }

        /// <summary>
        /// Parks at the spooler's default location and saves every setting, multiplying the offsets
        /// back by the scale, which reverses the division done in Load.
        /// </summary>
        private void frmTargeting_FormClosed(object sender, FormClosedEventArgs e) {
            ControllerGlobals.Spooler.ImageCapture -= spooler_ImageCapture;
            ControllerGlobals.Spooler.ParkFlex(ControllerGlobals.Spooler.DefaultParkLocation);

            DesignerSettings defaults = DesignerGlobals.Defaults;
            defaults.TargetingOffsetX = edToolOffsetX.Value;
            defaults.TargetingOffsetY = edToolOffsetY.Value;

            defaults.ImageScale = edOverScale.Value;
            defaults.ImageOrigin = new PointF(edOverOffsetX.Value * edOverScale.Value, edOverOffsetY.Value * edOverScale.Value);

            defaults.SphericalCorrectionFactor1 = edSphereCorr.Value;

            defaults.PrintingMarginLeft = edMarginL.Value;
            defaults.PrintingMarginBottom = edMarginB.Value;

            defaults.SaveDesignerSettings();

            CloseCurrentVideoSource();
        }

        /// <summary>
        /// Fills both combos with the DirectShow video input devices. A saved index at or past the
        /// device count becomes -1, and SetupVideoSource returns null for it.
        /// </summary>
        private void LoadCameras() {
            videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            // Suppresses the SelectedIndexChanged handlers while the combos are filled and
            // selected.
            isLoading = true;

            cbCamTarget.Items.Clear();
            cbCamOverhead.Items.Clear();
            foreach (FilterInfo device in videoDevices) {
                cbCamTarget.Items.Add(device.Name);
                cbCamOverhead.Items.Add(device.Name);
            }

            cbCamTarget.SelectedIndex = DesignerGlobals.Defaults.TargetingCameraIndex < cbCamTarget.Items.Count ? DesignerGlobals.Defaults.TargetingCameraIndex : -1;
            cbCamOverhead.SelectedIndex = DesignerGlobals.Defaults.TargetingOverheadCameraIndex < cbCamOverhead.Items.Count ? DesignerGlobals.Defaults.TargetingOverheadCameraIndex : -1;

            isLoading = false;

            videoTarget = SetupVideoSource(DesignerGlobals.Defaults.TargetingCameraIndex);
            videoOverhead = SetupVideoSource(DesignerGlobals.Defaults.TargetingOverheadCameraIndex);
        }

        /// <summary>
        /// Builds a capture device for the index at its largest frame size; returns null for a
        /// negative or out-of-range index.
        /// </summary>
        private VideoCaptureDevice SetupVideoSource(int sourceIndex) {
            if (videoDevices.Count <= sourceIndex || sourceIndex < 0) return null;

            var device = new VideoCaptureDevice(videoDevices[sourceIndex].MonikerString);
            var capabilities = device.VideoCapabilities;
            var highestIdx = GetHighestCapability(capabilities);
            if (highestIdx > -1) device.VideoResolution = capabilities[highestIdx];

            return device;
        }

        /// <summary>
        /// Returns the index of the capability with the largest pixel area, or -1 for an empty
        /// array; on a tie the first one is kept. For 640x480 (307200) against 1280x720 (921600),
        /// the second wins.
        /// </summary>
        private int GetHighestCapability(VideoCapabilities[] videoCapabilities) {
            var max = 0;
            var maxIndex = -1;
            for (var videoCapabilitiesIndex = 0; videoCapabilitiesIndex < videoCapabilities.Length; videoCapabilitiesIndex++) {
                var capability = videoCapabilities[videoCapabilitiesIndex];
                if (capability.FrameSize.Width * capability.FrameSize.Height > max) {
                    max = capability.FrameSize.Width * capability.FrameSize.Height;
                    maxIndex = videoCapabilitiesIndex;
                }
            }

            return maxIndex;
        }

        /// <summary>
        /// Makes source the preview's source. Returns false only for null, and returns true without
        /// restarting if that source is already running.
        /// </summary>
        private bool OpenVideoSource(IVideoSource source) {
            if (source == null) return false;

            if (vspPreview.VideoSource == source && vspPreview.IsRunning)
                return true;

            Cursor = Cursors.WaitCursor;
            CloseCurrentVideoSource();
            vspPreview.VideoSource = source;
            vspPreview.Start();
            Cursor = Cursors.Default;

            return true;
        }

        private void CloseCurrentVideoSource() {
            var source = vspPreview.VideoSource;
            if (source == null) return;
            vspPreview.SignalToStop();

            // Waits up to 3000 ms in 30 checks of 100 ms for the player to stop by itself, then
            // forces Stop.
            const int attemptDelay = 100, maxAttempts = 3000 / attemptDelay;
            for (var attempt = 0; attempt < maxAttempts; attempt++) {
                if (!vspPreview.IsRunning) break;

                Thread.Sleep(attemptDelay);
            }

            if (vspPreview.IsRunning) vspPreview.Stop();

            vspPreview.VideoSource = null;
        }

        /// <summary>
        /// Hands the current preview frame back to the spooler through e.Bitmap and shows it in the
        /// picture box for whichever target is being captured.
        /// </summary>
        private void spooler_ImageCapture(object sender, ImageCaptureEventArgs e) {
            var bitmap = vspPreview.GetCurrentVideoFrame();
            if (onTarget1) {
                pbTarget1.Image = bitmap;
            } else {
                pbTarget2.Image = bitmap;
            }

            e.Bitmap = bitmap;
        }

        private delegate void ContinueCallback();
        /// <summary>
        /// Marshals to the UI thread, ignoring the case where the form is already disposed. It
        /// restarts the automatic run only when Find Targets is enabled, meaning no run is in
        /// progress.
        /// </summary>
        public void Continue() {
            if (InvokeRequired) {
                var cb = new ContinueCallback(Continue);
                try { Invoke(cb, null); } catch (ObjectDisposedException) { } 
                return;
            }

            if (btnAutoJog.Enabled) btnAutoJog_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Compares every pair once (x &lt; y) and keeps the pair with the greatest centre
        /// distance; strict &lt; keeps the first pair on ties. The result always holds two entries.
        /// </summary>
        private List<RegistrationTarget> FindFurthestTargets(List<RegistrationTarget> targets) {
            if (targets == null) return new List<RegistrationTarget>();

            RegistrationTarget t1 = default(RegistrationTarget), t2 = default(RegistrationTarget);

            var workingList = targets.ToArray();
            var dist = 0d;
            var best = 0d;
            for (int x = 0; x < workingList.Length - 1; x++) {
                for (int y = x + 1; y < workingList.Length; y++) {
                    dist = MathUtil.Distance(workingList[x].CenterPt, workingList[y].CenterPt);
                    if (best < dist) {
                        best = dist;
                        t1 = workingList[x];
                        t2 = workingList[y];
                    }
                }
            }

            return new List<RegistrationTarget>() { t1, t2 };
        }

        /// <summary>
        /// Busy-waits the given seconds while pumping messages, so the UI repaints and Cancel can
        /// be clicked during the wait.
        /// </summary>
        private void Delay(int seconds) {
            var tc = Framework.TickCount;
            while (Framework.TickCount < tc + (seconds * 1000)) Application.DoEvents();
        }

        private string PtFmt(PointF point) {
            // Up to four decimals per axis, joined with ", ".
            return point.X.ToSafeString("0.####") + ", " + point.Y.ToSafeString("0.####");
        }

        /// <summary>
        /// Moves the tool to the fixed edit position 65, 4 plus the tool offset. isLoading keeps
        /// the Update button from enabling for this write.
        /// </summary>
        private void DoPark() {
            isLoading = true;
            edCurPtX.Value = 65;
            edCurPtY.Value = 4;
            isLoading = false;

            currentLoc.X = edCurPtX.Value + edToolOffsetX.Value;
            currentLoc.Y = edCurPtY.Value + edToolOffsetY.Value;

            ControllerGlobals.Spooler.MoveFlex(currentLoc);
        }

        /// <summary>
        /// Runs the whole stage machine synchronously on the UI thread; Application.DoEvents lets
        /// button clicks change stage or isTargeting between steps.
        /// </summary>
        private void btnAutoJog_Click(object sender, EventArgs e) {
            DesignerGlobals.Defaults.TargetingDelay = edDelay.Value.ToInt();

            isTargeting = true;
            SetControlEnables(false);
            btnFindTarget.Enabled = false;
            btnCancel.Enabled = false;

            stage = Stages.Start;
            try {
                while (isTargeting) {
                    ExecuteNextStage();

                    Application.DoEvents();
                }
            } finally {
                // Re-enables the main buttons even if a stage throws; the retry buttons are only
                // meaningful inside the loop.
                SetControlEnables(true);
                btnFindTarget.Enabled = false;
                btnCancel.Enabled = false;
            }

            // Calculated before parking. The form closes only when both targets were found and the
            // box is checked; otherwise the preview goes back to the overhead camera.
            CalculateFinalAdjustments();
            DoPark();

            // Close automatically on success
            if (cbCloseOnSuccess.Checked && !target1.IsEmpty && !target2.IsEmpty) {
                Close();
                return;
            }

            OpenVideoSource(videoOverhead);
        }

        private void SetControlEnables(bool enable) {
            btnAutoJog.Enabled = enable;
            btnOverheadTest.Enabled = enable;
            btnPark.Enabled = enable;
            btnPower.Enabled = enable;
            btnDone.Enabled = enable;
        }

        /// <summary>
        /// Manual retry after the user has jogged the tool camera onto the target: it moves to the
        /// edit position, waits the configured delay, then captures at the current spot. A success
        /// on target 1 moves to Target2Start; a success on target 2 returns to Start, which ends
        /// the loop.
        /// </summary>
        private void btnFindTarget_Click(object sender, EventArgs e) {
            try {
                Cursor = Cursors.WaitCursor;

                currentLoc = new PointF(edCurPtX.Value + edToolOffsetX.Value, edCurPtY.Value + edToolOffsetY.Value);
                ControllerGlobals.Spooler.MoveFlex(currentLoc);

                const int snapshotDelay = 5;
                pbTargets.Value = 0;
                // The bar counts one step before polling plus one per second of the 5-second poll,
                // 6 in all.
                pbTargets.Maximum = snapshotDelay + 1;
                pbTargets.Visible = true;
                Application.DoEvents();

                Delay(DesignerGlobals.Defaults.TargetingDelay);

                if (CaptureTarget(onTarget1, true)) {
                    stage = onTarget1 ? Stages.Target2Start : Stages.Start;
                    if (stage == Stages.Start) isTargeting = false;
                    btnFindTarget.Enabled = false;
                }
            } finally {
                Cursor = Cursors.Default;
            }
        }

        private void btnDone_Click(object sender, EventArgs e) {
            CalculateFinalAdjustments();
        }

        /// <summary>
        /// Tag 1 to 4 selects left, right, up or down. Holding Ctrl uses a step of 2 instead of the
        /// jog distance. The edits are updated under isLoading with the tool offset removed.
        /// </summary>
        private void btnJog_MouseDown(object sender, MouseEventArgs e) {
            var btn = sender as WizButton;
            if (btn == null) return;

            var id = btn.Tag.ToInt();
            var increment = ModifierKeys.HasFlag(Keys.Control) ? 2f : edJog.Value;

            switch (id) {
                case 1:
                    currentLoc.X -= increment;
                    break;
                case 2:
                    currentLoc.X += increment;
                    break;
                case 3:
                    currentLoc.Y += increment;
                    break;
                case 4:
                    currentLoc.Y -= increment;
                    break;
            }

            isLoading = true;
            edCurPtX.Value = currentLoc.X - edToolOffsetX.Value;
            edCurPtY.Value = currentLoc.Y - edToolOffsetY.Value;
            isLoading = false;

            ControllerGlobals.Spooler.MoveFlex(currentLoc);
        }

        /// <summary>
        /// Switches the preview to the tool camera and moves to the edited point plus the tool
        /// offset; the button stays disabled until an edit changes again.
        /// </summary>
        private void btnUpdateLocation_Click(object sender, EventArgs e) {
            OpenVideoSource(videoTarget);

            currentLoc.X = edCurPtX.Value + edToolOffsetX.Value;
            currentLoc.Y = edCurPtY.Value + edToolOffsetY.Value;

            ControllerGlobals.Spooler.MoveFlex(currentLoc);

            btnUpdateLocation.Enabled = false;
        }

        private void vspPreview_Paint(object sender, PaintEventArgs e) {

            // Red crosshair through the player's centre, for example 237,177 for a 475x355 player.
            int centerX = vspPreview.Width / 2, centerY = vspPreview.Height / 2;
            e.Graphics.DrawLine(Pens.Red, 0, centerY, vspPreview.Width, centerY);
            e.Graphics.DrawLine(Pens.Red, centerX, 0, centerX, vspPreview.Height);
        }

        private void btnOverheadTest_Click(object sender, EventArgs e) {
            CaptureOverheadImage();
        }

        /// <summary>
        /// Advances one step per call: Start clears the images, Overhead captures the sheet, and
        /// Target1Start or Target2Start capture a target. A failed target capture enables Locate
        /// Target and Cancel.
        /// </summary>
        private void ExecuteNextStage() {
            switch (stage) {
                case Stages.Start:
                    pbOverhead.Image = null;
                    pbTarget1.Image = null;
                    pbTarget2.Image = null;
                    Application.DoEvents();

                    stage = Stages.Overhead;
                    break;
                case Stages.Overhead:
                    stage = CaptureOverheadImage() ? Stages.Target1Start : Stages.Start;
                    break;
                case Stages.Target1Start:
                    stage = CaptureTarget(true, false) ? Stages.Target2Start : Stages.Target1Fail;
                    btnFindTarget.Enabled = stage == Stages.Target1Fail;
                    btnCancel.Enabled = stage == Stages.Target1Fail;
                    break;
                case Stages.Target2Start:
                    stage = CaptureTarget(false, false) ? Stages.Start : Stages.Target2Fail;
                    btnFindTarget.Enabled = stage == Stages.Target2Fail;
                    btnCancel.Enabled = stage == Stages.Target2Fail;
                    break;
            }

            if (stage == Stages.Start) isTargeting = false;
        }

        /// <summary>
        /// Returns whether the requested target was found. If the tool camera cannot be opened, it
        /// parks and ends the run. With useCurrent false it first moves to overheadT1 plus the tool
        /// offset plus that target's offset, then waits.
        /// </summary>
        private bool CaptureTarget(bool isOnTarget1, bool useCurrent) {
            if (!OpenVideoSource(videoTarget)) {
                DoPark();

                stage = Stages.Start;
                isTargeting = false;
                return false;
            }

            onTarget1 = isOnTarget1;

            try {
                Cursor = Cursors.WaitCursor;
                lblResults.Text = "Capturing Target " + (isOnTarget1 ? "1" : "2") + "...";

                const int snapshotDelay = 5;
                if (!useCurrent) {
                    pbTargets.Value = 0;
                    pbTargets.Maximum = snapshotDelay + 1;
                    pbTargets.Visible = true;
                    Application.DoEvents();

                    if (onTarget1) {
                        currentLoc = new PointF(overheadT1.X + edToolOffsetX.Value + offsetT1.X, overheadT1.Y + edToolOffsetY.Value + offsetT1.Y);
                    } else {
                        // Target 2 is also based on overheadT1, since both offsets are relative to
                        // it.
                        currentLoc = new PointF(overheadT1.X + edToolOffsetX.Value + offsetT2.X, overheadT1.Y + edToolOffsetY.Value + offsetT2.Y);
                    }
                    edCurPtX.Value = currentLoc.X - edToolOffsetX.Value;
                    edCurPtY.Value = currentLoc.Y - edToolOffsetY.Value;
                    ControllerGlobals.Spooler.MoveFlex(currentLoc);

                    Delay(DesignerGlobals.Defaults.TargetingDelay);
                }

                pbTargets.Increment(1);
                Application.DoEvents();

                // Polls FindTarget for 5 seconds at the edit's contrast, advancing the bar by
                // elapsed whole seconds plus one, capped at the maximum. An Empty result means no
                // target, and each miss clears the stored target and its label.
                var startCountdown = Framework.TickCount;
                var endCountdown = startCountdown + (snapshotDelay * 1000);
                while (Framework.TickCount < endCountdown) {
                    var pt = ControllerGlobals.Spooler.FindTarget(edContrast.Value.ToInt());

                    var time = (int)((Framework.TickCount - startCountdown) / 1000) + 1;
                    if (time > pbTargets.Value) {
                        pbTargets.Value = Math.Min(time, pbTargets.Maximum);
                        Application.DoEvents();
                    }
                    if (pt != PointF.Empty) {
                        // pt is relative to the current tool position. For currentLoc (10.5, 6),
                        // pt (0.2, -0.1) and tool offset (0.5, 1), the stored target is (10.2,
                        // 4.9).
                        var offsetPt = new PointF(currentLoc.X + pt.X - edToolOffsetX.Value, currentLoc.Y + pt.Y - edToolOffsetY.Value);
                        if (onTarget1) {
                            target1 = offsetPt;
                            lblT1Found.Text = PtFmt(pt);
                        } else {
                            target2 = offsetPt;
                            lblT2Found.Text = PtFmt(pt);
                        }
                        break;
                    }

                    if (onTarget1) {
                        target1 = PointF.Empty;
                        lblT1Found.Text = "(not found)";
                    } else {
                        target2 = PointF.Empty;
                        lblT2Found.Text = "(not found)";
                    }
                }
                pbTargets.Value = pbTargets.Maximum;
                pbTargets.Visible = false;
                Application.DoEvents();
            } finally {
                Cursor = Cursors.Default;
            }

            return onTarget1 && !target1.IsEmpty || !onTarget1 && !target2.IsEmpty;
        }

        /// <summary>
        /// Parks, waits a second, then tries for up to 5 seconds to get a frame. It applies
        /// spherical correction if the factor is above 0 and finds blobs with ProcImage. The first
        /// blob's bottom corners become overheadT1/overheadT2, and predicted target spots are
        /// drawn. It returns true even when no blob is found.
        /// </summary>
        private bool CaptureOverheadImage() {
            if (!OpenVideoSource(videoOverhead)) return false;

            try {
                Cursor = Cursors.WaitCursor;
                lblResults.Text = "Capturing overhead image...";
                pbOverhead.Image = null;
                Application.DoEvents();

                DoPark();
                Delay(1);

                var endCountdown = Framework.TickCount + (5 * 1000);
                Bitmap oldBmp = null;
                while (oldBmp == null && Framework.TickCount < endCountdown) {
                    oldBmp = vspPreview.GetCurrentVideoFrame();
                }
                if (oldBmp == null) {
                    MessageBox.Show("Error getting overhead image.");
                    return false;
                }

                if (edSphereCorr.Value > 0) oldBmp = BitmapUtil.SphericalCorrectImage(oldBmp, edSphereCorr.Value);

                float gValue;
                float brightness = 1.0f;
                float contrast = 2f;
                gValue = 1f;
                float adjustedBrightness = brightness - 1.0f;

                float[][] ptsmatrix = {new float[] {contrast, 0, 0, 0, 0},
                    new float[] { 0, contrast, 0,0,0},
                    new float[] {0, 0, contrast, 0,0},
                    new float[] {0, 0, 0, 1, 0},
                    new float[] {adjustedBrightness, adjustedBrightness, adjustedBrightness, 0, 1}
                };

                ImageAttributes att = new ImageAttributes();
                att.ClearColorMatrix();
                att.SetColorMatrix(new ColorMatrix(ptsmatrix), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                att.SetGamma(gValue, ColorAdjustType.Bitmap);

                var contrastInt = edContrast.Value.ToInt();
                ReturnObject ob = ProcImage(oldBmp, contrastInt);
                oldBmp.Dispose();
                oldBmp = null;

                Bitmap bmp = ob.bmp;

                var scale = edOverScale.Value;
                var origin = new PointF(edOverOffsetX.Value * scale, edOverOffsetY.Value * scale);
                if (ob.blobs == null || ob.blobs.Count == 0) {
                    overheadData = new BlobData();
                    overheadT1 = PointF.Empty;
                    overheadT2 = PointF.Empty;
                } else {
                    // Only the first blob in the returned collection is used.
                    overheadData = ob.blobs.ElementAt(0).Value;
                    overheadData.ProfileBlobData();
                    // Image Y grows downward, so it is flipped before removing the origin and
                    // dividing by the scale. Height 1080, corner Y 1000, origin Y 20 and scale 40
                    // give (1080 - 1000 - 20) / 40 = 1.5.
                    overheadT1 = new PointF((overheadData.BottomLeft.X - origin.X) / scale, (bmp.Height - overheadData.BottomLeft.Y - origin.Y) / scale);
                    overheadT2 = new PointF((overheadData.BottomRight.X - origin.X) / scale, (bmp.Height - overheadData.BottomRight.Y - origin.Y) / scale);
                }

                lblOHT1.Text = PtFmt(overheadT1);
                lblOHT2.Text = PtFmt(overheadT2);

                Graphics g = Graphics.FromImage(bmp);
                // Dots are 60 px squares centred on each point.
                int dotSize = 60;
                if (!overheadData.Bounds.IsEmpty) {
                    g.DrawRectangle(new Pen(Color.Yellow, 4), overheadData.Bounds);
                    g.FillRectangle(Brushes.Blue, new RectangleF(overheadData.BottomLeft.X - (dotSize / 2), overheadData.BottomLeft.Y - (dotSize / 2), dotSize, dotSize));
                    g.FillRectangle(Brushes.Blue, new RectangleF(overheadData.BottomRight.X - (dotSize / 2), overheadData.BottomRight.Y - (dotSize / 2), dotSize, dotSize));
                }

                float left = edMarginL.Value, bottom = edMarginB.Value;

                double lineAngle = MathUtil.LineAngle(overheadT1, overheadT2);

                // Each design target is shifted by the left and bottom margins, then rotated about
                // the origin by the sheet's edge angle. The resulting offsetT1 and offsetT2 are
                // relative to overheadT1, and CaptureTarget adds them to it.
                offsetT1 = new PointF(left + currentT1.X, bottom + currentT1.Y);
                Geometry.Rotate(ref offsetT1, lineAngle, new PointF(0, 0));
                offsetT2 = new PointF(left + currentT2.X, bottom + currentT2.Y);
                Geometry.Rotate(ref offsetT2, lineAngle, new PointF(0, 0));

                // Reverses the pixel-to-machine conversion to draw the predicted target 1 position
                // as a red dot on the overhead image.
                PointF offset1 = new PointF((offsetT1.X + overheadT1.X) * scale + origin.X, bmp.Height - ((offsetT1.Y + overheadT1.Y) * scale + origin.Y));
                g.FillRectangle(Brushes.Red, new RectangleF(offset1.X - (dotSize / 2), offset1.Y - (dotSize / 2), dotSize, dotSize));

                PointF offset2 = new PointF((offsetT2.X + overheadT1.X) * scale + origin.X, bmp.Height - ((offsetT2.Y + overheadT1.Y) * scale + origin.Y));
                g.FillRectangle(Brushes.Red, new RectangleF(offset2.X - (dotSize / 2), offset2.Y - (dotSize / 2), dotSize, dotSize));

                g.Dispose();

                pbOverhead.Image = bmp;
            } finally {
                Cursor = Cursors.Default;
                lblResults.Text = "Capture complete.";
            }

            return true;
        }

        /// <summary>
        /// Needs both found targets. The angle is the found line's angle minus the design line's
        /// angle, and the offset is target1 minus currentT1: found (3, 2) against design (1, 1)
        /// gives (2, 1).
        /// </summary>
        private void CalculateFinalAdjustments() {
            if (target1 == PointF.Empty || target2 == PointF.Empty) {
                lblResults.Text = "(one or both targets are not valid)";
                return;
            }

            float currentLineAngle = (float)MathUtil.LineAngle(new PointF(currentT1.X, currentT1.Y), new PointF(currentT2.X, currentT2.Y));
            float targetLineAngle = (float)MathUtil.LineAngle(target1, target2);
            float angle = targetLineAngle - currentLineAngle;

            lblResults.Text = "Registration Complete.";
            registration = new TargetingData(angle, currentT1);
            registration.Target1 = target1;
            registration.Target2 = target2;
            registration.Offset = new SizeF(target1.X - currentT1.X, target1.Y - currentT1.Y);
        }

        /// <summary>
        /// The isLoading guard skips programmatic selection. The index is saved only when the new
        /// source opens.
        /// </summary>
        private void cbCamTarget_SelectedIndexChanged(object sender, EventArgs e) {
            if (isLoading) return;

            videoTarget = SetupVideoSource(cbCamTarget.SelectedIndex);
            if (OpenVideoSource(videoTarget)) {
                DesignerGlobals.Defaults.TargetingCameraIndex = cbCamTarget.SelectedIndex;
            }
        }

        private void cbCamOverhead_SelectedIndexChanged(object sender, EventArgs e) {
            if (isLoading) return;

            videoOverhead = SetupVideoSource(cbCamOverhead.SelectedIndex);
            if (OpenVideoSource(videoOverhead)) {
                DesignerGlobals.Defaults.TargetingOverheadCameraIndex = cbCamOverhead.SelectedIndex;
            }
        }

        private void btnPark_Click(object sender, EventArgs e) {
            DoPark();
        }

        /// <summary>
        /// Resets the spooler, then powers up using the left zone configuration.
        /// </summary>
        private void btnPower_Click(object sender, EventArgs e) {
            ControllerGlobals.Spooler.Reset();
            ControllerGlobals.Spooler.PowerUpFlex(ControllerGlobals.CMC.LeftZone.Configs);
        }

        /// <summary>
        /// Stops the automatic loop after its current step; the cleanup in btnAutoJog_Click then
        /// runs.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            isTargeting = false;
        }

        /// <summary>
        /// Shared by both location edits; it enables Update only for user edits, not code writes
        /// made under isLoading.
        /// </summary>
        private void edCurPtX_ValueChanged(object sender, EventArgs e) {
            if (isLoading) return;

            btnUpdateLocation.Enabled = true;
        }
    }
}
