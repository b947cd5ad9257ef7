/*
 * Builds an admin page that shows the designer's and the cut engine's default settings in controls
 * and writes the user's changes back to them. The constructor takes the shared settings objects,
 * fills the camera and park lists, and decides which groups the current hardware flavour shows.
 * Init then sets captions and values, in that order. SaveChanges copies every control back,
 * resizes the board file if the board size changed, pushes outside-cut values into both zone
 * states, and persists both stores. Blade-depth descriptions are edited in a separate working list
 * through SetDepthDescEditMode, and IsLoading keeps programmatic changes from marking the page
 * dirty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Accord.Video.DirectShow;
using Torriro.CutEngine.Business;
using Torriro.Common;
using Torriro.Common.Admin;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.UI;

namespace Torriro.Designer.Admin
{
    /// <summary>
    /// Admin page for cutting defaults. Edits go straight into the shared DesignerGlobals.Defaults
    /// and Spooler.Settings objects, and they reach disk only when SaveChanges runs.
    /// </summary>
    public class ucCuttingDefaults : BaseAdmin
    {
        /// <summary>
        /// Drives SetDepthDescEditMode. Edit opens the description text box, Save commits it to
        /// depthLabels, and Cancel restores the text from depthLabels.
        /// </summary>
        public enum DepthDescEditMode
        {
            Edit,
            Save,
            Cancel
        }

        /// <summary>
        /// Assigned once in the constructor. LoadValues reads from it, and SaveChanges writes to it
        /// before calling SaveDesignerSettings.
        /// </summary>
        Torriro.Designer.Business.DesignerSettings settings;
        /// <summary>
        /// Holds the park, outside-cut, front-cut and clamp-bar defaults. SaveChanges writes these,
        /// copies some of them into both zone states, and persists them with SaveCutEngineSettings.
        /// </summary>
        CutEngineSettings cutEngineSettings;
        /// <summary>
        /// Read once at construction and may be null. LoadValues checks for null before it uses the
        /// license to decide whether gbDense and gbCMC are visible.
        /// </summary>
        LicenseDetails licDetails;
        /// <summary>
        /// Working copy of the blade depth descriptions, where entry i describes depth i + 1. It
        /// supplies the combo item text and the description box text.
        /// </summary>
        List<string> depthLabels;
        /// <summary>
        /// Devices are enumerated only in the constructor, so the camera lists show the devices
        /// present when the page was created.
        /// </summary>
        FilterInfoCollection videoDevices;
        /// <summary>
        /// Set by SetupVisibility. False selects the depth-label path and true selects the
        /// thickness path in LoadValues and SaveChanges.
        /// </summary>
        bool isFlex = false;
        /// <summary>
        /// Read only inside SetupVisibility, where it hides the 90° option.
        /// </summary>
        bool isCMC8000 = false;

        /// <summary>
        /// Holds the components that InitializeComponent creates with it, and Dispose releases
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblBoardSize;
        private WizUpDown2 edTileSpacing;
        private System.Windows.Forms.Label lblTileSpacing;
        private WizUpDown2 edBoardHeight;
        private System.Windows.Forms.Label lblBoardHeight;
        private WizUpDown2 edBoardWidth;
        private System.Windows.Forms.Label lblBoardWidth;
        private System.Windows.Forms.Label lblDefaultVGDepth;
        private WizComboBox cbDefaultVGDepth;
        private WizComboBox cbDefaultDepth;
        private System.Windows.Forms.Label lblDefaultDepth;
        private WizUpDown2 edSpeedPercentage;
        private System.Windows.Forms.Label lblDefaultSpeedPercentage;
        private WizUpDown2 edTangentThreshold;
        private System.Windows.Forms.Label lblTangentThreshold;
        private WizCheckBox cb90DegOutsideCuts;
        private WizCheckBox cbCuttingFromFront;
        private WizCheckBox cbContinuousLayer;
        private WizCheckBox cbUseAutoOffset;
        private System.Windows.Forms.RadioButton rbStartWithCutSettings;
        private System.Windows.Forms.RadioButton rbRemPrevCutSettings;
        private WizGroupBox gbCutScreen;
        private WizGroupBox gbDense;
        private WizGroupBox gbTiling;
        private WizGroupBox gbBladeDepth;
        private WizButton btnEditDefaultVGDepthDesc;
        private WizButton btnEditDefaultDepthDesc;
        private WizTextBox txtDefaultVGDepthDesc;
        private WizTextBox txtDefaultDepthDesc;
        private WizButton btnCancelDefaultVGDepthDesc;
        private WizButton btnCancelDefaultDepthDesc;
        private WizGroupBox gbCMC;
        private WizComboBox cbCMCBoardSize;
        private System.Windows.Forms.Label lblCMCBoardSize;
        private WizComboBox cbCamTarget;
        private WizCheckBox cbUseTargeting;
        private System.Windows.Forms.Label lblCamera;
        private System.Windows.Forms.Label lblCameraOffset;
        private WizUpDown2 edOffsetX;
        private WizUpDown2 edOffsetY;
        private System.Windows.Forms.Label lblSnapshotDelay;
        private WizUpDown2 edDelay;
        private WizComboBox cbDefaultPark;
        private System.Windows.Forms.Label lblDefaultPark;
        private WizCheckBox cbOptimizePark;
        /// <summary>
        /// Sits at the same location as gbBladeDepth. SetupVisibility makes exactly one of the two
        /// visible.
        /// </summary>
        private WizGroupBox gbBladeDepthFlex;
        private WizUpDown2 edDefaultVGThickness;
        private WizUpDown2 edDefaultThickness;
        /// <summary>
        /// label1 and label2 caption the flex thickness editors. Their text comes from the designer
        /// because LoadCaptions does not set it.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPPI;
        /// <summary>
        /// txtOrigin and txtPPI are disabled in the designer and only display values that
        /// LoadValues derives from settings.
        /// </summary>
        private System.Windows.Forms.TextBox txtOrigin;
        private System.Windows.Forms.TextBox txtPPI;
        private System.Windows.Forms.Label lblOrigin;
        private System.Windows.Forms.Label lblCamOverhead;
        private WizComboBox cbCamOverhead;
        private WizGroupBox gbAdvancedOutsides;
        /// <summary>
        /// The items of these three plain combos are replaced in LoadCaptions. Their indexes are
        /// what SaveChanges stores.
        /// </summary>
        private System.Windows.Forms.ComboBox cbPattern;
        private System.Windows.Forms.Label lblCutPattern;
        private System.Windows.Forms.ComboBox cbTrim;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Label lblTrimMode;
        private System.Windows.Forms.Label lblCutMode;
        private WizGroupBox gbCutFront;
        private System.Windows.Forms.RadioButton rbCutFrontNormal;
        private System.Windows.Forms.RadioButton rbCutFrontAlways;
        private System.Windows.Forms.RadioButton rbCutFrontSwitch;
        private WizButton btnDepthSetupFlex;
        private WizCheckBox cbShowPreviousCuts;
        private WizUpDown2 edAutoOffset;
        /// <summary>
        /// Hidden in the designer and made visible only for WFlex and WFlex2. Its value is saved on
        /// every flavour.
        /// </summary>
        private System.Windows.Forms.CheckBox cbClampBar;

        /// <summary>
        /// The settings references are taken here, before anything reads them, so that LoadValues
        /// and SaveChanges work on the same shared objects.
        /// </summary>
        public ucCuttingDefaults()
        {
            // Must run first, because every later statement touches control fields that it
            // creates.
            InitializeComponent();
            settings = Torriro.Designer.Business.DesignerGlobals.Defaults;
            cutEngineSettings = ControllerGlobals.Spooler.Settings;
            licDetails = TWizLicense.ReadProductLicenseDetails(TWizLicense.DesignProductCode);
            depthLabels = new List<string>();
            
            //Get the listing of webcams and attach them to the combobox
            videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            // The designer puts placeholder items in the camera combos. They are cleared so that
            // each item index matches its position in videoDevices, which is what
            // TargetingCameraIndex stores.
            cbCamTarget.Items.Clear();
            cbCamOverhead.Items.Clear();
            // Each device name is added to both combos in the same order, so an index in either
            // combo is the device's position in videoDevices.
            foreach (FilterInfo device in videoDevices)
            {
                cbCamTarget.Items.Add(device.Name);
                cbCamOverhead.Items.Add(device.Name);
            }
            // IsLoading keeps the SelectedIndex change below from raising a record-changed event
            // while the page is being built.
            IsLoading = true;
            cbDefaultPark.Items.Clear();
            // The designer's text items are replaced by park location objects. LoadValues later
            // selects one by assigning the stored object to SelectedItem, so the list must hold
            // these objects and not strings.
            cbDefaultPark.Items.AddRange(Torriro.Common.Core.Types.CMC.ParkLocation.GetChildren().ToArray());
            cbDefaultPark.SelectedIndex = 0;
            IsLoading = false;
            // This sets metric increments across the page. SetupVisibility then overrides the
            // increments of the two thickness editors with the current unit configuration, so the
            // later assignment wins for those two.
            frmWizBaseForm.SetMetricUpDownIncrements(this);
            // Called only from the constructor, so the visibility and the flavour flags describe
            // the hardware as it was when the page was built.
            SetupVisibility();
        }
        /// <summary>
        /// Decides which groups and controls are shown for the current hardware flavour, and sets
        /// the two flavour flags that other methods read.
        /// </summary>
        private void SetupVisibility()
        {
            // Flavour flags are read once here. LoadValues and SaveChanges rely on isFlex to pick
            // between the depth-label path and the thickness path.
            isFlex = ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.WFlexBIM;
            lblDefaultPark.Visible = isFlex;
            cbDefaultPark.Visible = isFlex;
            cbOptimizePark.Visible = isFlex;
            gbBladeDepth.Visible = !isFlex;
            gbBladeDepthFlex.Visible = isFlex;
            // Only visibility depends on this. SaveChanges still writes the mode, pattern and trim
            // combos while the group is hidden.
            gbAdvancedOutsides.Visible = ControllerGlobals.CMC.IsZeroWaste;

            // Unlike the outside group, this visibility feeds back into saving: SaveChanges stores
            // disabled front cutting whenever this group is hidden.
            bool isCutFrontCapable = ControllerGlobals.CMC.IsFrontToolCapable;
            gbCutFront.Visible = isCutFrontCapable;

            isCMC8000 = ((ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.HSR8000) ||
                         (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.CMC8000footblock));
            
            // These machines hide the 90° option and clear the setting in memory. The cleared
            // value is written only if the user later saves.
            if (isCMC8000)
            {
                cb90DegOutsideCuts.Visible = false;
                settings.Use90DegOutsideCuts = false;
            }

            // Nothing in this class hides cbClampBar again once it is shown.
            if (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.WFlex || ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.WFlex2)
            {
                cbClampBar.Visible = true;
            }

            // Replaces the designer's fixed steps of 0.005 and 0.01 so that the thickness editors
            // step in the unit currently shown.
            edDefaultThickness.Increment = CoreGlobals.CurrentUOMConfigIncrement;
            edDefaultThickness.AltIncrement = CoreGlobals.CurrentUOMConfigIncrement;
            edDefaultThickness.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;
            edDefaultVGThickness.Increment = CoreGlobals.CurrentUOMConfigIncrement;
            edDefaultVGThickness.AltIncrement = CoreGlobals.CurrentUOMConfigIncrement;
            edDefaultVGThickness.CtrlIncrement = CoreGlobals.CurrentUOMConfigCtrlIncrement;

            // All camera and targeting controls follow isFlex. Their values are still loaded and
            // saved while they are hidden.
            bool cameraVisible = isFlex;
            cbUseTargeting.Visible = cameraVisible;
            lblCamera.Visible = cameraVisible;
            lblCamOverhead.Visible = cameraVisible;
            cbCamTarget.Visible = cameraVisible;
            cbCamOverhead.Visible = cameraVisible;
            lblCameraOffset.Visible = cameraVisible;
            edOffsetX.Visible = cameraVisible;
            edOffsetY.Visible = cameraVisible;
            lblSnapshotDelay.Visible = cameraVisible;
            edDelay.Visible = cameraVisible;
            lblPPI.Visible = cameraVisible;
            lblOrigin.Visible = cameraVisible;
            txtPPI.Visible = cameraVisible;
            txtOrigin.Visible = cameraVisible;

        }
        /// <summary>
        /// LoadCaptions clears and refills the items of cbMode, cbPattern, cbTrim and
        /// cbCMCBoardSize, and LoadValues then selects indexes in those lists. Running them the
        /// other way round would drop the loaded selections when the items are cleared.
        /// </summary>
        public override void Init()
        {
            LoadCaptions();
            LoadValues();
        }
        /// <summary>
        /// Only top-level children are toggled, and their nested controls follow the parent's
        /// Enabled state. Re-enabling would also turn the cut-screen options back on, so they are
        /// disabled again while "remember previous" is selected.
        /// </summary>
        public override void DisableControls(bool disable)
        {
            foreach (Control c in this.Controls)
            {
                c.Enabled = !disable;
            }
            if (!disable && rbRemPrevCutSettings.Checked)
            {
                EnableCuttingControls(false);
            }
        }
        /// <summary>
        /// Copies every control into the two settings objects, applies the side effects of board
        /// size and outside mode, and then persists both stores.
        /// </summary>
        public override void SaveChanges()
        {
            // Thickness editors show the current unit, but settings keep inches.
            float unitFactor = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            //Save the values
            settings.RemPrevCutSettings = rbRemPrevCutSettings.Checked;
            settings.UseAutoOffset = cbUseAutoOffset.Checked;
            // The offset value is saved even when auto offset is unchecked and its editor is
            // disabled.
            settings.RailDodge = edAutoOffset.Value;
            settings.ContinuousLayer = cbContinuousLayer.Checked;
            settings.CutFromFront = cbCuttingFromFront.Checked;
            settings.Use90DegOutsideCuts = cb90DegOutsideCuts.Checked;
            settings.ShowPreviousCuts = cbShowPreviousCuts.Checked;
            // The editor is integer-only, so the cast drops no fraction in normal use.
            settings.TangentThreshold = (int)edTangentThreshold.Value;
            // The combo index is 0-based and the stored blade depth is 1-based, so index 2 saves
            // as depth 3. LoadValues subtracts the 1 again.
            settings.StartMatBladeDepth = cbDefaultDepth.SelectedIndex + 1;
            settings.StartVGBladeDepth = cbDefaultVGDepth.SelectedIndex + 1;
            // Dividing by the unit factor converts the display back to inches. For example, with a
            // factor of 25.4, a shown 3.175 saves as 0.125.
            settings.StartMatThickness = edDefaultThickness.Value / unitFactor;
            settings.StartVGThickness = edDefaultVGThickness.Value / unitFactor;
            settings.BoardWidth = edBoardWidth.Value;
            settings.BoardHeight = edBoardHeight.Value;
            settings.TileSpacing = edTileSpacing.Value;
            // The editor limits this value to between 1 and 100. It is saved even while the dense
            // group is hidden.
            settings.DenseSpeedPercentage = (int)edSpeedPercentage.Value;
            // depthLabels is filled only on non-flex hardware, so the copy back is limited to that
            // case. It assumes depthLabels holds at least BladeDepthDesc.Length entries, which
            // LoadValues provides.
            if (!isFlex)
            {
                for (int i = 0; i < settings.BladeDepthDesc.Length; i++)
                {
                    settings.BladeDepthDesc[i] = depthLabels[i];
                }
            }
            // The comparison has to happen before BoardSize is overwritten on the next line, or
            // the change would never be seen and the board file would not be resized.
            bool updateSizeDat = (((int)settings.BoardSize) != cbCMCBoardSize.SelectedIndex);
            // The enum value is the combo index itself. LoadValues casts it back the same way.
            settings.BoardSize = (Torriro.Designer.Business.CMCBoardSize)cbCMCBoardSize.SelectedIndex;
            if (updateSizeDat)
            {
                // SetBoardDATSize reads settings.BoardSize, so it has to run after the assignment
                // above to size the board for the new choice.
                SetBoardDATSize();
            }
            settings.UseTargeting = cbUseTargeting.Checked;
            // No selection gives -1, which is stored as is. LoadValues passes it back because -1
            // is below the item count, and the combo again shows no selection.
            settings.TargetingCameraIndex = cbCamTarget.SelectedIndex;
            settings.TargetingOverheadCameraIndex = cbCamOverhead.SelectedIndex;
            settings.TargetingDelay = edDelay.Value.ToInt();
            settings.TargetingOffsetX = edOffsetX.Value;
            settings.TargetingOffsetY = edOffsetY.Value;

            // The as-cast yields null when nothing is selected, and null is stored in that case.
            cutEngineSettings.DefaultParkLocation = cbDefaultPark.SelectedItem as MasterType;
            cutEngineSettings.OptimizeDualZonePark = cbOptimizePark.Checked;
            // OutsideMode values are the combo index plus 1, so index 0 saves as 1. LoadValues
            // applies the reverse mapping.
            cutEngineSettings.OutsideMode = (OutsideCutMode)(cbMode.SelectedIndex + 1);
            // Pattern and trim indexes map directly to enum values, which mirrors the casts in
            // LoadValues.
            cutEngineSettings.OutsidePattern = (OutsideCutPattern)cbPattern.SelectedIndex;
            cutEngineSettings.OutsideTrim = (OutsideRemanentTrim)cbTrim.SelectedIndex;

            // When the front-tool group is hidden, front cutting is always saved as disabled,
            // whatever radio button is still checked.
            if (!gbCutFront.Visible)
            {
                cutEngineSettings.CutFrontUsage = CutFromFrontUsage.DisableCutFromFront;
            }
            else if (rbCutFrontSwitch.Checked)
            {
                cutEngineSettings.CutFrontUsage = CutFromFrontUsage.AllowQuickSwitch;
            }
            else if (rbCutFrontAlways.Checked)
            {
                cutEngineSettings.CutFrontUsage = CutFromFrontUsage.AllowAlways;
            }
            else
            {
                cutEngineSettings.CutFrontUsage = CutFromFrontUsage.DisableCutFromFront;
            }
            // Zone states receive the outside mode, pattern, trim and front-cut usage. The park
            // location and clamp bar are stored only in the cut engine settings.
            cutEngineSettings.ClampBarEnabled = cbClampBar.Checked;
            // Both zones copy the new outside and front-cut values so that current zone state
            // matches the saved defaults without a reload.
            UpdateZoneState(ControllerGlobals.CMC.LeftZone.State, cutEngineSettings);
            UpdateZoneState(ControllerGlobals.CMC.RightZone.State, cutEngineSettings);
            // This check runs after OutsideMode is assigned and before the saves. A Yes answer is
            // therefore included in what gets written.
            if (cutEngineSettings.OutsideMode == OutsideCutMode.SharedEdge)
            {
                if (!settings.Use90DegOutsideCuts)
                {
                    // Answering No leaves the 90° flag off and still saves Shared Edge mode.
                    var result = MessageBox.Show("Shared Edge outside cutting requires the 90° degree tool - turn on 90° Outside Cuts?", "90° Outside Default", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        // IsLoading stops the programmatic check from marking the record dirty
                        // again during the save.
                        IsLoading = true;
                        cb90DegOutsideCuts.Checked = true;
                        IsLoading = false;
                        settings.Use90DegOutsideCuts = true;
                    }
                }
            }
            // Both stores are written only after every field and the prompt are resolved.
            // IsEditing is cleared last.
            settings.SaveDesignerSettings();
            cutEngineSettings.SaveCutEngineSettings();
            IsEditing = false;
        }
        /// <summary>
        /// Copies the four outside and front-cut values from the cut engine settings into a zone's
        /// live state.
        /// </summary>
        private void UpdateZoneState(ZoneState zoneState, CutEngineSettings cutEngineSettings)
        {
            zoneState.OutsideMode = cutEngineSettings.OutsideMode;
            zoneState.OutsidePattern = cutEngineSettings.OutsidePattern;
            zoneState.OutsideTrim = cutEngineSettings.OutsideTrim;
            zoneState.CutFrontUsage = cutEngineSettings.CutFrontUsage;
        }
        /// <summary>
        /// Rewrites the board width in the board file to match the chosen size, converting inches
        /// to motor steps.
        /// </summary>
        private void SetBoardDATSize()
        {
            // The spooler's board file is loaded and written in place, so the new width is used by
            // everything that reads spooler.BoardIni.
            CMCSpooler spooler = ControllerGlobals.Spooler;
            // The board file is reloaded first, so the current steps per inch and height are used
            // rather than cached values.
            spooler.BoardIni.Load(ControllerGlobals.HardwareFlavor, spooler.BimTarget);
            // Taken from the freshly loaded file and used in both branches below.
            double stepsPerInch = spooler.BoardIni.StepsPerInch;
            if (settings.BoardSize == Torriro.Designer.Business.CMCBoardSize.FullSize)
            {
                // The width is truncated to whole steps. For example, at 1000 steps per inch,
                // 60.75 in becomes 60750 steps.
                spooler.BoardIni.UpdateBoardSize(Math.Truncate(BoardIni.FullSizeWidth * stepsPerInch), spooler.BoardIni.BoardHeight);
            }
            else
            {
                // Space-saver width uses the same truncation to whole steps as the full-size
                // branch. The height is passed through unchanged from the loaded file.
                spooler.BoardIni.UpdateBoardSize(Math.Truncate(BoardIni.SpaceSaverWidth * stepsPerInch), spooler.BoardIni.BoardHeight);
            }
            // The board file is reloaded again so that the spooler's in-memory copy reflects the
            // width just written.
            ControllerGlobals.Spooler.BoardIni.Load(ControllerGlobals.HardwareFlavor, ControllerGlobals.Spooler.BimTarget);
        }

        /// <summary>
        /// Control values reach settings only in SaveChanges, so reloading from settings discards
        /// unsaved edits, including description edits held in depthLabels.
        /// </summary>
        public override void CancelChanges()
        {
            LoadValues();
        }
        /// <summary>
        /// Fills every control from the stored settings. IsLoading suppresses record-changed events
        /// for the whole fill.
        /// </summary>
        private void LoadValues()
        {
            // Set before any control is touched. Every assignment below can raise a change
            // handler.
            IsLoading = true;
            // Settings hold inches, and multiplying by the factor gives the unit shown.
            float unitFactor = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            //Load the values
            rbRemPrevCutSettings.Checked = settings.RemPrevCutSettings;
            rbStartWithCutSettings.Checked = !settings.RemPrevCutSettings;
            cbUseAutoOffset.Checked = settings.UseAutoOffset;
            // The offset is loaded whatever the checkbox state. The checkbox handler then sets
            // whether its editor is enabled.
            edAutoOffset.Value = settings.RailDodge; 
            cbContinuousLayer.Checked = settings.ContinuousLayer;
            cbCuttingFromFront.Checked = settings.CutFromFront;
            cb90DegOutsideCuts.Checked = settings.Use90DegOutsideCuts;
            cbShowPreviousCuts.Checked = settings.ShowPreviousCuts;
            edTangentThreshold.Value = settings.TangentThreshold;
            // This runs after the radio buttons are set, so the enabled state matches the loaded
            // choice even though IsLoading may suppress the handlers.
            EnableCuttingControls(rbStartWithCutSettings.Checked);
            if (!isFlex)
            {
                // depthLabels is a working copy. Description edits change it, and they reach
                // settings only on save.
                depthLabels.Clear();
                // Index i - 1 is copied, so the list keeps the same zero-based order as
                // BladeDepthDesc. Nothing is added when the array is empty.
                for (int i = 1; i <= settings.BladeDepthDesc.Length; i++)
                {
                    depthLabels.Add(settings.BladeDepthDesc[i - 1]);
                }
                // The combos must be rebuilt from the new labels before their indexes are set, or
                // the indexes could fall outside the item list.
                RefreshDepthCombos();
                // Stored depths are 1-based, so depth 1 selects index 0.
                cbDefaultDepth.SelectedIndex = settings.StartMatBladeDepth - 1;
                cbDefaultVGDepth.SelectedIndex = settings.StartVGBladeDepth - 1;
            }
            else
            {
                // Multiplying by the unit factor reverses the division in SaveChanges. For
                // example, 0.125 in with a factor of 25.4 shows as 3.175.
                edDefaultThickness.Value = settings.StartMatThickness * unitFactor;
                edDefaultVGThickness.Value = settings.StartVGThickness * unitFactor;
            }
            // Board and tile values pass through without unit conversion, both here and in
            // SaveChanges.
            edBoardWidth.Value = settings.BoardWidth;
            edBoardHeight.Value = settings.BoardHeight;
            edTileSpacing.Value = settings.TileSpacing;
            // The dense-speed group is shown only when a license exists and its flavour uses the
            // 9k footblock. The value is still loaded while the group is hidden.
            bool visibility = (licDetails != null && CMCRec.Uses9kFootblock(licDetails.Flavor));
            gbDense.Visible = visibility;
            lblDefaultSpeedPercentage.Visible = visibility;
            edSpeedPercentage.Visible = visibility;
            edSpeedPercentage.Value = settings.DenseSpeedPercentage;
            // The whole CMC group, including board size, targeting and park, is hidden without a
            // license or when the license flavour is None.
            gbCMC.Visible = (licDetails != null && licDetails.Flavor != WizHardwareFlavor.None);
            cbCMCBoardSize.SelectedIndex = (int)settings.BoardSize;
            cbUseTargeting.Checked = settings.UseTargeting;
            // A saved camera index past the number of attached devices, for example after a camera
            // is unplugged, leaves no selection (-1) instead of an out-of-range index.
            cbCamTarget.SelectedIndex = settings.TargetingCameraIndex < cbCamTarget.Items.Count ? settings.TargetingCameraIndex : -1;
            cbCamOverhead.SelectedIndex = settings.TargetingOverheadCameraIndex < cbCamOverhead.Items.Count ? settings.TargetingOverheadCameraIndex : -1;
            edDelay.Value = settings.TargetingDelay;
            edOffsetX.Value = settings.TargetingOffsetX;
            edOffsetY.Value = settings.TargetingOffsetY;
            // Called directly because setting Checked to its current value raises no event, and
            // the targeting controls must still match the loaded flag.
            EnableTargetingControls();
            // Selects the list item that equals the stored park location object.
            cbDefaultPark.SelectedItem = cutEngineSettings.DefaultParkLocation;
            cbOptimizePark.Checked = cutEngineSettings.OptimizeDualZonePark;
            // A stored mode of 0 is shown as index 1. Any other mode maps to the index one below
            // its value, the inverse of SaveChanges.
            cbMode.SelectedIndex = cutEngineSettings.OutsideMode == 0 ? 1 : (int)cutEngineSettings.OutsideMode - 1;
            // Only WFlexBIM may choose a pattern. Other hardware is shown Stairstep with the combo
            // disabled, and that index is what SaveChanges stores.
            if (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.WFlexBIM)
            {
                cbPattern.SelectedIndex = (int)cutEngineSettings.OutsidePattern;
            }
            else
            {
                cbPattern.SelectedIndex = (int)OutsideCutPattern.Stairstep;
                cbPattern.Enabled = false;
            }
            // Trim has no remapping: the stored value is the index.
            cbTrim.SelectedIndex = (int)cutEngineSettings.OutsideTrim;
            cbClampBar.Checked = cutEngineSettings.ClampBarEnabled;
            // Any usage other than quick switch or always, including disabled, is shown as the
            // normal option.
            if (cutEngineSettings.CutFrontUsage == CutFromFrontUsage.AllowQuickSwitch)
            {
                rbCutFrontSwitch.Checked = true;
            }
            else if (cutEngineSettings.CutFrontUsage == CutFromFrontUsage.AllowAlways)
            {
                rbCutFrontAlways.Checked = true;
            }
            else
            {
                rbCutFrontNormal.Checked = true;
            }
            // PPI and origin are shown as truncated whole numbers for display only. They are never
            // read back or saved from these boxes.
            txtPPI.Text = Math.Truncate(settings.ImageScale).ToString();
            txtOrigin.Text = "{" + Math.Truncate(settings.ImageOrigin.X).ToString() + ", " + Math.Truncate(settings.ImageOrigin.Y).ToString() + "}";
            IsLoading = false;
        }

        /// <summary>
        /// Enables the camera, delay and offset editors only while targeting is checked. Their
        /// visibility is left to SetupVisibility.
        /// </summary>
        private void EnableTargetingControls()
        {
            cbCamTarget.Enabled = cbUseTargeting.Checked;
            cbCamOverhead.Enabled = cbUseTargeting.Checked;
            edDelay.Enabled = cbUseTargeting.Checked;
            edOffsetX.Enabled = cbUseTargeting.Checked;
            edOffsetY.Enabled = cbUseTargeting.Checked;
        }

        /// <summary>
        /// Sets captions from numbered locale strings and rebuilds the option lists. The order in
        /// which items are added fixes the stored values, because SaveChanges saves indexes, so
        /// reordering them would change what existing settings mean.
        /// </summary>
        private void LoadCaptions()
        {
            cb90DegOutsideCuts.Text = Localization.GetLocaleString(1783);
            lblDefaultSpeedPercentage.Text = Localization.GetLocaleString(17273) + ":";
            lblBoardSize.Text = Localization.GetLocaleString(1230) + ":";
            lblTileSpacing.Text = Localization.GetLocaleString(1130) + ":";
            lblBoardHeight.Text = Localization.GetLocaleString(1051) + ":";
            lblBoardWidth.Text = Localization.GetLocaleString(1154) + ":";
            lblDefaultVGDepth.Text = Localization.GetLocaleString(1273) + ":";
            lblDefaultDepth.Text = Localization.GetLocaleString(1272) + ":";
            lblTangentThreshold.Text = Localization.GetLocaleString(1247) + ":";
            cbShowPreviousCuts.Text = Localization.GetLocaleString(18923);
            lblCMCBoardSize.Text = Localization.GetLocaleString(17795) + ":";
            cbCuttingFromFront.Text = Localization.GetLocaleString(1810);
            cbContinuousLayer.Text = Localization.GetLocaleString(1021);
            cbUseAutoOffset.Text = Localization.GetLocaleString(1108);
            rbStartWithCutSettings.Text = Localization.GetLocaleString(1226) + ":";
            rbRemPrevCutSettings.Text = Localization.GetLocaleString(1225);
            gbCutScreen.Text = Localization.GetLocaleString(17274) + ":";
            gbDense.Text = Localization.GetLocaleString(1911) + ":";
            gbTiling.Text = Localization.GetLocaleString(1077) + ":";
            gbBladeDepth.Text = Localization.GetLocaleString(17275) + ":";
            gbCMC.Text = Localization.GetLocaleString(17794) + ":";
            // 505 is also the caption that SetDepthDescEditMode restores when it leaves edit mode,
            // so the buttons start in the same state that Save and Cancel return them to.
            btnEditDefaultDepthDesc.Text = Localization.GetLocaleString(505);
            btnEditDefaultVGDepthDesc.Text = Localization.GetLocaleString(505);
            btnCancelDefaultDepthDesc.Text = Localization.GetLocaleString(Localization.iCancel);
            btnCancelDefaultVGDepthDesc.Text = Localization.GetLocaleString(Localization.iCancel);
            // Two sizes are added. Index 0 and index 1 are the values that SaveChanges casts to
            // the board-size enum.
            cbCMCBoardSize.Items.Clear();
            cbCMCBoardSize.Items.Add(Localization.GetLocaleString(17796));
            cbCMCBoardSize.Items.Add(Localization.GetLocaleString(17797));
            gbAdvancedOutsides.Text = Localization.GetLocaleString(17830) + ":";
            lblCutMode.Text = Localization.GetLocaleString(17822) + ":";
            lblCutPattern.Text = Localization.GetLocaleString(17823) + ":";
            lblTrimMode.Text = Localization.GetLocaleString(17824) + ":";
            // Three modes are added. Index i saves as mode i + 1.
            cbMode.Items.Clear();
            cbMode.Items.Add(Localization.GetLocaleString(18470));
            cbMode.Items.Add(Localization.GetLocaleString(18471));
            cbMode.Items.Add(Localization.GetLocaleString(18472));
            // These pattern indexes are the enum values stored directly. Non-BIM hardware is
            // locked to the Stairstep index in LoadValues.
            cbPattern.Items.Clear();
            cbPattern.Items.Add(Localization.GetLocaleString(18473));
            cbPattern.Items.Add(Localization.GetLocaleString(18474));
            cbPattern.Items.Add(Localization.GetLocaleString(18475));
            // Four trim options are added, and each index is the stored trim value.
            cbTrim.Items.Clear();
            cbTrim.Items.Add(Localization.GetLocaleString(5054));
            cbTrim.Items.Add(Localization.GetLocaleString(12004));
            cbTrim.Items.Add(Localization.GetLocaleString(1644));
            cbTrim.Items.Add(Localization.GetLocaleString(1645));
            gbCutFront.Text = Localization.GetLocaleString(18640);
            rbCutFrontSwitch.Text = Localization.GetLocaleString(18660);
            rbCutFrontNormal.Text = Localization.GetLocaleString(18661);
            rbCutFrontAlways.Text = Localization.GetLocaleString(18662);
            cbClampBar.Text = Localization.GetLocaleString(18485);
        }
        /// <summary>
        /// A combo whose description box is visible is in edit mode, and its items have been
        /// stripped to bare numbers. Rebuilding it then would undo the edit layout, so it is
        /// skipped.
        /// </summary>
        private void RefreshDepthCombos()
        {
            // Both combos share depthLabels, so saving one description also refreshes the other
            // combo unless that combo is in edit mode.
            if (!txtDefaultDepthDesc.Visible)
            {
                RefreshDepthCombo(cbDefaultDepth);
            }
            if (!txtDefaultVGDepthDesc.Visible)
            {
                RefreshDepthCombo(cbDefaultVGDepth);
            }
        }
        private void RefreshDepthCombo(WizComboBox depthCombo)
        {
            // Clearing the items resets the selection, so the index is kept and restored after the
            // "n: label" entries are rebuilt.
            int index = depthCombo.SelectedIndex;
            depthCombo.Items.Clear();
            for (int i = 1; i <= depthLabels.Count; i++)
            {
                // Items read "n: label" with n starting at 1, matching the 1-based depth numbers.
                depthCombo.Items.Add(i.ToString() + ": " + depthLabels[i - 1]);
            }
            // Restoring the index raises SelectedIndexChanged, which rewrites the description box
            // from depthLabels. Outside IsLoading, it also marks the page changed.
            depthCombo.SelectedIndex = index;
        }
        /// <summary>
        /// This handler fires for both the checked and the unchecked transition, and it always
        /// disables. The other radio button's handler then sets the final state.
        /// </summary>
        private void rbRemPrevCutSettings_CheckedChanged(object sender, EventArgs e)
        {
            EnableCuttingControls(false);
            ValueChanged(sender, e);
        }
        /// <summary>
        /// Passing the checked state covers both transitions. Checking this option enables the
        /// cutting controls, and unchecking it disables them.
        /// </summary>
        private void rbStartWithCutSettings_CheckedChanged(object sender, EventArgs e)
        {
            EnableCuttingControls(rbStartWithCutSettings.Checked);
            ValueChanged(sender, e);
        }
        /// <summary>
        /// Show-previous-cuts and the tangent threshold are not in this set, so they stay enabled
        /// whichever radio button is selected.
        /// </summary>
        private void EnableCuttingControls(bool enable)
        {
            cbUseAutoOffset.Enabled = enable;
            cbContinuousLayer.Enabled = enable;
            cbCuttingFromFront.Enabled = enable;
            cb90DegOutsideCuts.Enabled = enable;
        }
        /// <summary>
        /// Wired to CheckStateChanged. Setting Checked in LoadValues therefore also updates whether
        /// edAutoOffset is enabled.
        /// </summary>
        private void cbUseAutoOffset_CheckedChanged(object sender, EventArgs e)
        {
            edAutoOffset.Enabled = cbUseAutoOffset.Checked;
            ValueChanged(sender, e);
        }
        
        /// <summary>
        /// Reloads every control from settings, as CancelChanges does.
        /// </summary>
        private void DoCancel(object sender, EventArgs e)
        {
            LoadValues();
        }
        /// <summary>
        /// Shared handler for most editors. Every change is reported through OnRecordChanged.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            OnRecordChanged();
        }

        /// <summary>
        /// This also fires when RefreshDepthCombo restores the index. It keeps the edit box in step
        /// with the label of the selected depth.
        /// </summary>
        private void cbDefaultDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtDefaultDepthDesc.Text = depthLabels[cbDefaultDepth.SelectedIndex];
            ValueChanged(sender, e);
        }
        private void cbDefaultVGDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the default-depth handler, but it keeps the V-groove description box in step
            // with the V-groove selection.
            txtDefaultVGDepthDesc.Text = depthLabels[cbDefaultVGDepth.SelectedIndex];
            ValueChanged(sender, e);
        }

        private void btnEditDefaultDepthDesc_Click(object sender, EventArgs e)
        {
            // A single button toggles the mode. A visible text box means the user is already
            // editing, so the click means Save.
            DepthDescEditMode mode = txtDefaultDepthDesc.Visible ? DepthDescEditMode.Save : DepthDescEditMode.Edit;
            SetDepthDescEditMode(mode, cbDefaultDepth, txtDefaultDepthDesc, btnEditDefaultDepthDesc, btnCancelDefaultDepthDesc);
        }
        /// <summary>
        /// Same toggle as the default-depth button, applied to the V-groove combo, box and buttons.
        /// </summary>
        private void btnEditDefaultVGDepthDesc_Click(object sender, EventArgs e)
        {
            DepthDescEditMode mode = txtDefaultVGDepthDesc.Visible ? DepthDescEditMode.Save : DepthDescEditMode.Edit;
            SetDepthDescEditMode(mode, cbDefaultVGDepth, txtDefaultVGDepthDesc, btnEditDefaultVGDepthDesc, btnCancelDefaultVGDepthDesc);
        }
        /// <summary>
        /// Cancel for the default-depth description. It throws away the typed text and restores the
        /// combo.
        /// </summary>
        private void btnCancelDefaultDepthDesc_Click(object sender, EventArgs e)
        {
            SetDepthDescEditMode(DepthDescEditMode.Cancel, cbDefaultDepth, txtDefaultDepthDesc, btnEditDefaultDepthDesc, btnCancelDefaultDepthDesc);
        }
        /// <summary>
        /// Cancel for the V-groove description, with the same behaviour as the default-depth
        /// cancel.
        /// </summary>
        private void btnCancelDefaultVGDepthDesc_Click(object sender, EventArgs e)
        {
            SetDepthDescEditMode(DepthDescEditMode.Cancel, cbDefaultVGDepth, txtDefaultVGDepthDesc, btnEditDefaultVGDepthDesc, btnCancelDefaultVGDepthDesc);
        }
        /// <summary>
        /// Switches one depth row between showing the full item and editing its description. It
        /// sets button text, enabled state, visibility and combo width first, then does the work
        /// for the mode. The Visible flag set here is what RefreshDepthCombos and the edit button
        /// read to know the row's mode.
        /// </summary>
        private void SetDepthDescEditMode(DepthDescEditMode editMode, WizComboBox depthCombo, WizTextBox depthDescText, WizButton editButton, WizButton cancelButton)
        {
            editButton.Text = editMode == DepthDescEditMode.Edit ? Localization.GetLocaleString(1609) : Localization.GetLocaleString(505); //Set Save if in edit mode, otherwise button text to edit.
            depthCombo.Enabled = editMode != DepthDescEditMode.Edit;                                            //When editing make sure they cannot change the selection in the combo.
            depthDescText.Visible = editMode == DepthDescEditMode.Edit;                                         //When editing show the text box, otherwise it's not needed.
            cancelButton.Visible = editMode == DepthDescEditMode.Edit;                                          //When editing show the cancel button, otherwise it's not needed.
            // IsLoading is also true for Edit, so opening the editor does not mark the page dirty.
            // Only Save raises a record change.
            IsLoading = editMode != DepthDescEditMode.Save;                                                     //For cancel set IsLoading to true so that we don't show the save message.
            // Visibility has already been updated above, so in Save and Cancel this row's text box
            // is hidden when RefreshDepthCombos runs, and the row is rebuilt.
            switch (editMode)
            {
                case DepthDescEditMode.Edit:
                    // The combo shrinks by the text box width plus a 4 px gap, and Save and Cancel
                    // grow it by exactly the same amount. For example, 452 - 400 - 4 = 48. These
                    // widths must stay symmetric, or repeated edits drift the size.
                    depthCombo.Size = new Size(depthCombo.Size.Width - depthDescText.Size.Width - 4, depthCombo.Size.Height); //Shrink the width of the combo so it won't overlap other controls. 
                    // Only the selected item is replaced. For example, index 2 shows "3" until
                    // Save or Cancel rebuilds the list.
                    depthCombo.Items[depthCombo.SelectedIndex] = (depthCombo.SelectedIndex + 1).ToString();  //for edit strip off the blade depth description.
                    break;
                case DepthDescEditMode.Save:
                    // Once the label is in depthLabels, the later RefreshDepthCombos call shows
                    // it. It reaches settings only through SaveChanges.
                    depthLabels[depthCombo.SelectedIndex] = depthDescText.Text;                         //Update the list so it can be used for this use and if they change board size.
                    depthCombo.Size = new Size(depthCombo.Size.Width + depthDescText.Size.Width + 4, depthCombo.Size.Height);   //Make combo bigger so that the description will fit.
                    RefreshDepthCombos();                                                                    //Refresh the combo so that the blade depth description is back in the combo.
                    break;
                case DepthDescEditMode.Cancel:
                    // Restores the text box from depthLabels, which still holds the last saved
                    // label because Cancel writes nothing into the list.
                    depthDescText.Text = depthLabels[depthCombo.SelectedIndex];                         //Set the text back to what it was originally.
                    depthCombo.Size = new Size(depthCombo.Size.Width + depthDescText.Size.Width + 4, depthCombo.Size.Height);   //Make combo bigger so that the description will fit.
                    RefreshDepthCombos();                                                                    //Refresh the combo so that the blade depth description is back in the combo.
                    break;
                default:
                    break;
            }
            // Cleared for every mode. In Save it was already false, so the restore inside
            // RefreshDepthCombos marks the page changed.
            IsLoading = false;
        }
        /// <summary>
        /// Opens the help console for this page, using a localized topic string.
        /// </summary>
        private void ucCuttingDefaults_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52102));
        }

        /// <summary>
        /// Updates the enabled state of the targeting editors before reporting the change.
        /// </summary>
        private void cbUseTargeting_CheckedChanged(object sender, EventArgs e)
        {
            EnableTargetingControls();
            ValueChanged(sender, e);
        }

        /// <summary>
        /// Opens the custom depth dialog modally and disposes it afterwards. Nothing from it is
        /// read back into this page.
        /// </summary>
        private void btnDepthSetupFlex_Click(object sender, EventArgs e)
        {
            using (frmEditDepths frm = new frmEditDepths())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Disposes the designer components container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. The camera controls,
        /// description boxes, cancel buttons and clamp bar start hidden. The two blade-depth groups
        /// share one location, and SetChildIndex sets the stacking order of the groups and the base
        /// page's required-field label.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.edSpeedPercentage = new WizUpDown2();
            this.lblDefaultSpeedPercentage = new System.Windows.Forms.Label();
            this.lblBoardSize = new System.Windows.Forms.Label();
            this.edTileSpacing = new WizUpDown2();
            this.lblTileSpacing = new System.Windows.Forms.Label();
            this.edBoardHeight = new WizUpDown2();
            this.lblBoardHeight = new System.Windows.Forms.Label();
            this.edBoardWidth = new WizUpDown2();
            this.lblBoardWidth = new System.Windows.Forms.Label();
            this.lblDefaultVGDepth = new System.Windows.Forms.Label();
            this.cbDefaultVGDepth = new WizComboBox(this.components);
            this.cbDefaultDepth = new WizComboBox(this.components);
            this.lblDefaultDepth = new System.Windows.Forms.Label();
            this.edTangentThreshold = new WizUpDown2();
            this.lblTangentThreshold = new System.Windows.Forms.Label();
            this.cb90DegOutsideCuts = new WizCheckBox(this.components);
            this.cbCuttingFromFront = new WizCheckBox(this.components);
            this.cbContinuousLayer = new WizCheckBox(this.components);
            this.cbUseAutoOffset = new WizCheckBox(this.components);
            this.rbStartWithCutSettings = new System.Windows.Forms.RadioButton();
            this.rbRemPrevCutSettings = new System.Windows.Forms.RadioButton();
            this.gbCutScreen = new WizGroupBox();
            this.edAutoOffset = new WizUpDown2();
            this.cbShowPreviousCuts = new WizCheckBox(this.components);
            this.gbDense = new WizGroupBox();
            this.gbTiling = new WizGroupBox();
            this.gbBladeDepth = new WizGroupBox();
            this.btnCancelDefaultVGDepthDesc = new WizButton();
            this.btnCancelDefaultDepthDesc = new WizButton();
            this.btnEditDefaultVGDepthDesc = new WizButton();
            this.btnEditDefaultDepthDesc = new WizButton();
            this.txtDefaultVGDepthDesc = new WizTextBox();
            this.txtDefaultDepthDesc = new WizTextBox();
            this.gbCMC = new WizGroupBox();
            this.cbClampBar = new System.Windows.Forms.CheckBox();
            this.lblCamOverhead = new System.Windows.Forms.Label();
            this.cbCamOverhead = new WizComboBox(this.components);
            this.txtOrigin = new System.Windows.Forms.TextBox();
            this.txtPPI = new System.Windows.Forms.TextBox();
            this.lblOrigin = new System.Windows.Forms.Label();
            this.lblPPI = new System.Windows.Forms.Label();
            this.cbOptimizePark = new WizCheckBox(this.components);
            this.cbDefaultPark = new WizComboBox(this.components);
            this.lblDefaultPark = new System.Windows.Forms.Label();
            this.lblCameraOffset = new System.Windows.Forms.Label();
            this.edOffsetX = new WizUpDown2();
            this.edOffsetY = new WizUpDown2();
            this.lblSnapshotDelay = new System.Windows.Forms.Label();
            this.edDelay = new WizUpDown2();
            this.lblCamera = new System.Windows.Forms.Label();
            this.cbCamTarget = new WizComboBox(this.components);
            this.cbUseTargeting = new WizCheckBox(this.components);
            this.cbCMCBoardSize = new WizComboBox(this.components);
            this.lblCMCBoardSize = new System.Windows.Forms.Label();
            this.gbBladeDepthFlex = new WizGroupBox();
            this.btnDepthSetupFlex = new WizButton();
            this.edDefaultVGThickness = new WizUpDown2();
            this.edDefaultThickness = new WizUpDown2();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gbAdvancedOutsides = new WizGroupBox();
            this.cbPattern = new System.Windows.Forms.ComboBox();
            this.lblCutPattern = new System.Windows.Forms.Label();
            this.cbTrim = new System.Windows.Forms.ComboBox();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.lblTrimMode = new System.Windows.Forms.Label();
            this.lblCutMode = new System.Windows.Forms.Label();
            this.gbCutFront = new WizGroupBox();
            this.rbCutFrontNormal = new System.Windows.Forms.RadioButton();
            this.rbCutFrontAlways = new System.Windows.Forms.RadioButton();
            this.rbCutFrontSwitch = new System.Windows.Forms.RadioButton();
            this.gbCutScreen.SuspendLayout();
            this.gbDense.SuspendLayout();
            this.gbTiling.SuspendLayout();
            this.gbBladeDepth.SuspendLayout();
            this.gbCMC.SuspendLayout();
            this.gbBladeDepthFlex.SuspendLayout();
            this.gbAdvancedOutsides.SuspendLayout();
            this.gbCutFront.SuspendLayout();
            this.SuspendLayout();
            // 
            // edSpeedPercentage
            // 
            this.edSpeedPercentage.AltIncrement = 0.01F;
            this.edSpeedPercentage.BackColor = System.Drawing.SystemColors.Window;
            this.edSpeedPercentage.ButtonsOnly = false;
            this.edSpeedPercentage.ButtonsUseParentFont = false;
            this.edSpeedPercentage.ButtonWidth = 18;
            this.edSpeedPercentage.CtrlIncrement = 5F;
            this.edSpeedPercentage.Increment = 1F;
            this.edSpeedPercentage.IntegerOnly = true;
            this.edSpeedPercentage.Location = new System.Drawing.Point(134, 22);
            this.edSpeedPercentage.MaximumValue = 100F;
            this.edSpeedPercentage.MinimumValue = 1F;
            this.edSpeedPercentage.Name = "edSpeedPercentage";
            this.edSpeedPercentage.ReadOnly = false;
            this.edSpeedPercentage.SelectionLength = 0;
            this.edSpeedPercentage.Size = new System.Drawing.Size(94, 23);
            this.edSpeedPercentage.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edSpeedPercentage.TabIndex = 9;
            this.edSpeedPercentage.Tag = "64";
            this.edSpeedPercentage.Value = 1F;
            this.edSpeedPercentage.ValueString = "1";
            this.edSpeedPercentage.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblDefaultSpeedPercentage
            // 
            this.lblDefaultSpeedPercentage.AutoSize = true;
            this.lblDefaultSpeedPercentage.Location = new System.Drawing.Point(6, 24);
            this.lblDefaultSpeedPercentage.Name = "lblDefaultSpeedPercentage";
            this.lblDefaultSpeedPercentage.Size = new System.Drawing.Size(108, 16);
            this.lblDefaultSpeedPercentage.TabIndex = 5;
            this.lblDefaultSpeedPercentage.Text = "Default Speed %:";
            // 
            // lblBoardSize
            // 
            this.lblBoardSize.AutoSize = true;
            this.lblBoardSize.Location = new System.Drawing.Point(6, 22);
            this.lblBoardSize.Name = "lblBoardSize";
            this.lblBoardSize.Size = new System.Drawing.Size(73, 16);
            this.lblBoardSize.TabIndex = 22;
            this.lblBoardSize.Text = "Board Size:";
            // 
            // edTileSpacing
            // 
            this.edTileSpacing.AltIncrement = 0.01F;
            this.edTileSpacing.BackColor = System.Drawing.SystemColors.Window;
            this.edTileSpacing.ButtonsOnly = false;
            this.edTileSpacing.ButtonsUseParentFont = false;
            this.edTileSpacing.ButtonWidth = 18;
            this.edTileSpacing.CtrlIncrement = 0.25F;
            this.edTileSpacing.Increment = 0.0625F;
            this.edTileSpacing.IntegerOnly = false;
            this.edTileSpacing.Location = new System.Drawing.Point(97, 49);
            this.edTileSpacing.MaximumValue = 1000000F;
            this.edTileSpacing.MinimumValue = 0F;
            this.edTileSpacing.Name = "edTileSpacing";
            this.edTileSpacing.ReadOnly = false;
            this.edTileSpacing.SelectionLength = 0;
            this.edTileSpacing.Size = new System.Drawing.Size(94, 23);
            this.edTileSpacing.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edTileSpacing.TabIndex = 12;
            this.edTileSpacing.Tag = "64";
            this.edTileSpacing.Value = 0F;
            this.edTileSpacing.ValueString = "0";
            this.edTileSpacing.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblTileSpacing
            // 
            this.lblTileSpacing.AutoSize = true;
            this.lblTileSpacing.Location = new System.Drawing.Point(6, 51);
            this.lblTileSpacing.Name = "lblTileSpacing";
            this.lblTileSpacing.Size = new System.Drawing.Size(57, 16);
            this.lblTileSpacing.TabIndex = 20;
            this.lblTileSpacing.Text = "Spacing:";
            // 
            // edBoardHeight
            // 
            this.edBoardHeight.AltIncrement = 0.01F;
            this.edBoardHeight.BackColor = System.Drawing.SystemColors.Window;
            this.edBoardHeight.ButtonsOnly = false;
            this.edBoardHeight.ButtonsUseParentFont = false;
            this.edBoardHeight.ButtonWidth = 18;
            this.edBoardHeight.CtrlIncrement = 0.25F;
            this.edBoardHeight.Increment = 0.0625F;
            this.edBoardHeight.IntegerOnly = false;
            this.edBoardHeight.Location = new System.Drawing.Point(197, 20);
            this.edBoardHeight.MaximumValue = 1000000F;
            this.edBoardHeight.MinimumValue = 0F;
            this.edBoardHeight.Name = "edBoardHeight";
            this.edBoardHeight.ReadOnly = false;
            this.edBoardHeight.SelectionLength = 0;
            this.edBoardHeight.Size = new System.Drawing.Size(94, 23);
            this.edBoardHeight.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edBoardHeight.TabIndex = 11;
            this.edBoardHeight.Tag = "63";
            this.edBoardHeight.Value = 0F;
            this.edBoardHeight.ValueString = "0";
            this.edBoardHeight.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblBoardHeight
            // 
            this.lblBoardHeight.AutoSize = true;
            this.lblBoardHeight.Location = new System.Drawing.Point(194, 1);
            this.lblBoardHeight.Name = "lblBoardHeight";
            this.lblBoardHeight.Size = new System.Drawing.Size(48, 16);
            this.lblBoardHeight.TabIndex = 18;
            this.lblBoardHeight.Text = "Height:";
            // 
            // edBoardWidth
            // 
            this.edBoardWidth.AltIncrement = 0.01F;
            this.edBoardWidth.BackColor = System.Drawing.SystemColors.Window;
            this.edBoardWidth.ButtonsOnly = false;
            this.edBoardWidth.ButtonsUseParentFont = false;
            this.edBoardWidth.ButtonWidth = 18;
            this.edBoardWidth.CtrlIncrement = 0.25F;
            this.edBoardWidth.Increment = 0.0625F;
            this.edBoardWidth.IntegerOnly = false;
            this.edBoardWidth.Location = new System.Drawing.Point(97, 20);
            this.edBoardWidth.MaximumValue = 1000000F;
            this.edBoardWidth.MinimumValue = 0F;
            this.edBoardWidth.Name = "edBoardWidth";
            this.edBoardWidth.ReadOnly = false;
            this.edBoardWidth.SelectionLength = 0;
            this.edBoardWidth.Size = new System.Drawing.Size(94, 23);
            this.edBoardWidth.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edBoardWidth.TabIndex = 10;
            this.edBoardWidth.Tag = "62";
            this.edBoardWidth.Value = 0F;
            this.edBoardWidth.ValueString = "0";
            this.edBoardWidth.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblBoardWidth
            // 
            this.lblBoardWidth.AutoSize = true;
            this.lblBoardWidth.Location = new System.Drawing.Point(94, 1);
            this.lblBoardWidth.Name = "lblBoardWidth";
            this.lblBoardWidth.Size = new System.Drawing.Size(45, 16);
            this.lblBoardWidth.TabIndex = 16;
            this.lblBoardWidth.Text = "Width:";
            // 
            // lblDefaultVGDepth
            // 
            this.lblDefaultVGDepth.AutoSize = true;
            this.lblDefaultVGDepth.Location = new System.Drawing.Point(5, 55);
            this.lblDefaultVGDepth.Name = "lblDefaultVGDepth";
            this.lblDefaultVGDepth.Size = new System.Drawing.Size(102, 16);
            this.lblDefaultVGDepth.TabIndex = 6;
            this.lblDefaultVGDepth.Text = "V-Groove Depth:";
            // 
            // cbDefaultVGDepth
            // 
            this.cbDefaultVGDepth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDefaultVGDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultVGDepth.FormattingEnabled = true;
            this.cbDefaultVGDepth.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbDefaultVGDepth.Location = new System.Drawing.Point(141, 52);
            this.cbDefaultVGDepth.Name = "cbDefaultVGDepth";
            this.cbDefaultVGDepth.Size = new System.Drawing.Size(452, 24);
            this.cbDefaultVGDepth.TabIndex = 14;
            this.cbDefaultVGDepth.Tag = "61";
            this.cbDefaultVGDepth.SelectedIndexChanged += new System.EventHandler(this.cbDefaultVGDepth_SelectedIndexChanged);
            // 
            // cbDefaultDepth
            // 
            this.cbDefaultDepth.BackColor = System.Drawing.Color.LemonChiffon;
            this.cbDefaultDepth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDefaultDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultDepth.FormattingEnabled = true;
            this.cbDefaultDepth.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbDefaultDepth.Location = new System.Drawing.Point(141, 22);
            this.cbDefaultDepth.Name = "cbDefaultDepth";
            this.cbDefaultDepth.Size = new System.Drawing.Size(452, 24);
            this.cbDefaultDepth.TabIndex = 13;
            this.cbDefaultDepth.Tag = "60";
            this.cbDefaultDepth.SelectedIndexChanged += new System.EventHandler(this.cbDefaultDepth_SelectedIndexChanged);
            // 
            // lblDefaultDepth
            // 
            this.lblDefaultDepth.AutoSize = true;
            this.lblDefaultDepth.Location = new System.Drawing.Point(5, 25);
            this.lblDefaultDepth.Name = "lblDefaultDepth";
            this.lblDefaultDepth.Size = new System.Drawing.Size(52, 16);
            this.lblDefaultDepth.TabIndex = 4;
            this.lblDefaultDepth.Text = "Default:";
            // 
            // edTangentThreshold
            // 
            this.edTangentThreshold.AltIncrement = 0.01F;
            this.edTangentThreshold.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edTangentThreshold.ButtonsOnly = false;
            this.edTangentThreshold.ButtonsUseParentFont = false;
            this.edTangentThreshold.ButtonWidth = 18;
            this.edTangentThreshold.CtrlIncrement = 0.25F;
            this.edTangentThreshold.Increment = 1F;
            this.edTangentThreshold.IntegerOnly = true;
            this.edTangentThreshold.Location = new System.Drawing.Point(141, 180);
            this.edTangentThreshold.MaximumValue = 1000000F;
            this.edTangentThreshold.MinimumValue = 0F;
            this.edTangentThreshold.Name = "edTangentThreshold";
            this.edTangentThreshold.ReadOnly = false;
            this.edTangentThreshold.SelectionLength = 0;
            this.edTangentThreshold.Size = new System.Drawing.Size(94, 23);
            this.edTangentThreshold.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edTangentThreshold.TabIndex = 8;
            this.edTangentThreshold.Tag = "58";
            this.edTangentThreshold.Value = 0F;
            this.edTangentThreshold.ValueString = "0";
            this.edTangentThreshold.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblTangentThreshold
            // 
            this.lblTangentThreshold.AutoSize = true;
            this.lblTangentThreshold.Location = new System.Drawing.Point(5, 182);
            this.lblTangentThreshold.Name = "lblTangentThreshold";
            this.lblTangentThreshold.Size = new System.Drawing.Size(120, 16);
            this.lblTangentThreshold.TabIndex = 193;
            this.lblTangentThreshold.Text = "Tangent Threshold:";
            // 
            // cb90DegOutsideCuts
            // 
            this.cb90DegOutsideCuts.AutoSize = true;
            this.cb90DegOutsideCuts.Location = new System.Drawing.Point(22, 144);
            this.cb90DegOutsideCuts.Name = "cb90DegOutsideCuts";
            this.cb90DegOutsideCuts.Size = new System.Drawing.Size(128, 20);
            this.cb90DegOutsideCuts.TabIndex = 7;
            this.cb90DegOutsideCuts.Tag = "57";
            this.cb90DegOutsideCuts.Text = "90° Outside Cuts?";
            this.cb90DegOutsideCuts.UseVisualStyleBackColor = true;
            this.cb90DegOutsideCuts.CheckStateChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbCuttingFromFront
            // 
            this.cbCuttingFromFront.AutoSize = true;
            this.cbCuttingFromFront.Location = new System.Drawing.Point(22, 120);
            this.cbCuttingFromFront.Name = "cbCuttingFromFront";
            this.cbCuttingFromFront.Size = new System.Drawing.Size(140, 20);
            this.cbCuttingFromFront.TabIndex = 6;
            this.cbCuttingFromFront.Tag = "56";
            this.cbCuttingFromFront.Text = "Cutting From Front?";
            this.cbCuttingFromFront.UseVisualStyleBackColor = true;
            this.cbCuttingFromFront.CheckStateChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbContinuousLayer
            // 
            this.cbContinuousLayer.AutoSize = true;
            this.cbContinuousLayer.Location = new System.Drawing.Point(22, 96);
            this.cbContinuousLayer.Name = "cbContinuousLayer";
            this.cbContinuousLayer.Size = new System.Drawing.Size(130, 20);
            this.cbContinuousLayer.TabIndex = 5;
            this.cbContinuousLayer.Tag = "55";
            this.cbContinuousLayer.Text = "Continuous Layer?";
            this.cbContinuousLayer.UseVisualStyleBackColor = true;
            this.cbContinuousLayer.CheckStateChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbUseAutoOffset
            // 
            this.cbUseAutoOffset.AutoSize = true;
            this.cbUseAutoOffset.Location = new System.Drawing.Point(22, 72);
            this.cbUseAutoOffset.Name = "cbUseAutoOffset";
            this.cbUseAutoOffset.Size = new System.Drawing.Size(96, 20);
            this.cbUseAutoOffset.TabIndex = 3;
            this.cbUseAutoOffset.Tag = "53";
            this.cbUseAutoOffset.Text = "Auto Offset?";
            this.cbUseAutoOffset.UseVisualStyleBackColor = true;
            this.cbUseAutoOffset.CheckStateChanged += new System.EventHandler(this.cbUseAutoOffset_CheckedChanged);
            // 
            // rbStartWithCutSettings
            // 
            this.rbStartWithCutSettings.AutoSize = true;
            this.rbStartWithCutSettings.Location = new System.Drawing.Point(6, 46);
            this.rbStartWithCutSettings.Name = "rbStartWithCutSettings";
            this.rbStartWithCutSettings.Size = new System.Drawing.Size(138, 20);
            this.rbStartWithCutSettings.TabIndex = 2;
            this.rbStartWithCutSettings.Tag = "52";
            this.rbStartWithCutSettings.Text = "Start With Settings:";
            this.rbStartWithCutSettings.UseVisualStyleBackColor = true;
            this.rbStartWithCutSettings.CheckedChanged += new System.EventHandler(this.rbStartWithCutSettings_CheckedChanged);
            // 
            // rbRemPrevCutSettings
            // 
            this.rbRemPrevCutSettings.AutoSize = true;
            this.rbRemPrevCutSettings.Checked = true;
            this.rbRemPrevCutSettings.Location = new System.Drawing.Point(6, 20);
            this.rbRemPrevCutSettings.Name = "rbRemPrevCutSettings";
            this.rbRemPrevCutSettings.Size = new System.Drawing.Size(140, 20);
            this.rbRemPrevCutSettings.TabIndex = 1;
            this.rbRemPrevCutSettings.TabStop = true;
            this.rbRemPrevCutSettings.Tag = "51";
            this.rbRemPrevCutSettings.Text = "Remember Previous";
            this.rbRemPrevCutSettings.UseVisualStyleBackColor = true;
            this.rbRemPrevCutSettings.CheckedChanged += new System.EventHandler(this.rbRemPrevCutSettings_CheckedChanged);
            // 
            // gbCutScreen
            // 
            this.gbCutScreen.BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
            this.gbCutScreen.Controls.Add(this.edAutoOffset);
            this.gbCutScreen.Controls.Add(this.cbShowPreviousCuts);
            this.gbCutScreen.Controls.Add(this.rbRemPrevCutSettings);
            this.gbCutScreen.Controls.Add(this.rbStartWithCutSettings);
            this.gbCutScreen.Controls.Add(this.cbUseAutoOffset);
            this.gbCutScreen.Controls.Add(this.cbContinuousLayer);
            this.gbCutScreen.Controls.Add(this.cbCuttingFromFront);
            this.gbCutScreen.Controls.Add(this.cb90DegOutsideCuts);
            this.gbCutScreen.Controls.Add(this.edTangentThreshold);
            this.gbCutScreen.Controls.Add(this.lblTangentThreshold);
            this.gbCutScreen.ForeColor = System.Drawing.Color.Black;
            this.gbCutScreen.Location = new System.Drawing.Point(4, 4);
            this.gbCutScreen.Name = "gbCutScreen";
            this.gbCutScreen.Size = new System.Drawing.Size(295, 249);
            this.gbCutScreen.Style = WizGroupBox.WizGroupBoxStyle.Rounded;
            this.gbCutScreen.TabIndex = 219;
            this.gbCutScreen.TabStop = false;
            this.gbCutScreen.Text = "Cut Screen Settings:";
            // 
            // edAutoOffset
            // 
            this.edAutoOffset.AltIncrement = 0.01F;
            this.edAutoOffset.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edAutoOffset.ButtonsOnly = false;
            this.edAutoOffset.ButtonsUseParentFont = false;
            this.edAutoOffset.ButtonWidth = 18;
            this.edAutoOffset.CtrlIncrement = 0.25F;
            this.edAutoOffset.Increment = 1F;
            this.edAutoOffset.IntegerOnly = false;
            this.edAutoOffset.Location = new System.Drawing.Point(141, 71);
            this.edAutoOffset.MaximumValue = 1000000F;
            this.edAutoOffset.MinimumValue = 0F;
            this.edAutoOffset.Name = "edAutoOffset";
            this.edAutoOffset.ReadOnly = false;
            this.edAutoOffset.SelectionLength = 0;
            this.edAutoOffset.Size = new System.Drawing.Size(94, 23);
            this.edAutoOffset.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edAutoOffset.TabIndex = 195;
            this.edAutoOffset.Tag = "58";
            this.edAutoOffset.Value = 0F;
            this.edAutoOffset.ValueString = "0";
            this.edAutoOffset.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbShowPreviousCuts
            // 
            this.cbShowPreviousCuts.AutoSize = true;
            this.cbShowPreviousCuts.Location = new System.Drawing.Point(6, 214);
            this.cbShowPreviousCuts.Name = "cbShowPreviousCuts";
            this.cbShowPreviousCuts.Size = new System.Drawing.Size(145, 20);
            this.cbShowPreviousCuts.TabIndex = 194;
            this.cbShowPreviousCuts.Tag = "57";
            this.cbShowPreviousCuts.Text = "Show Previous Cuts?";
            this.cbShowPreviousCuts.UseVisualStyleBackColor = true;
            this.cbShowPreviousCuts.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // gbDense
            // 
            this.gbDense.BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
            this.gbDense.Controls.Add(this.lblDefaultSpeedPercentage);
            this.gbDense.Controls.Add(this.edSpeedPercentage);
            this.gbDense.ForeColor = System.Drawing.Color.Black;
            this.gbDense.Location = new System.Drawing.Point(607, 5);
            this.gbDense.Name = "gbDense";
            this.gbDense.Size = new System.Drawing.Size(295, 93);
            this.gbDense.Style = WizGroupBox.WizGroupBoxStyle.Rounded;
            this.gbDense.TabIndex = 220;
            this.gbDense.TabStop = false;
            this.gbDense.Text = "Dense Material:";
            // 
            // gbTiling
            // 
            this.gbTiling.BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
            this.gbTiling.Controls.Add(this.lblBoardSize);
            this.gbTiling.Controls.Add(this.lblBoardWidth);
            this.gbTiling.Controls.Add(this.edBoardWidth);
            this.gbTiling.Controls.Add(this.lblBoardHeight);
            this.gbTiling.Controls.Add(this.edTileSpacing);
            this.gbTiling.Controls.Add(this.edBoardHeight);
            this.gbTiling.Controls.Add(this.lblTileSpacing);
            this.gbTiling.ForeColor = System.Drawing.Color.Black;
            this.gbTiling.Location = new System.Drawing.Point(306, 4);
            this.gbTiling.Name = "gbTiling";
            this.gbTiling.Size = new System.Drawing.Size(295, 94);
            this.gbTiling.Style = WizGroupBox.WizGroupBoxStyle.Rounded;
            this.gbTiling.TabIndex = 221;
            this.gbTiling.TabStop = false;
            this.gbTiling.Text = "Tiling:";
            // 
            // gbBladeDepth
            // 
            this.gbBladeDepth.BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
            this.gbBladeDepth.Controls.Add(this.btnCancelDefaultVGDepthDesc);
            this.gbBladeDepth.Controls.Add(this.btnCancelDefaultDepthDesc);
            this.gbBladeDepth.Controls.Add(this.btnEditDefaultVGDepthDesc);
            this.gbBladeDepth.Controls.Add(this.btnEditDefaultDepthDesc);
            this.gbBladeDepth.Controls.Add(this.txtDefaultVGDepthDesc);
            this.gbBladeDepth.Controls.Add(this.txtDefaultDepthDesc);
            this.gbBladeDepth.Controls.Add(this.lblDefaultDepth);
            this.gbBladeDepth.Controls.Add(this.cbDefaultDepth);
            this.gbBladeDepth.Controls.Add(this.lblDefaultVGDepth);
            this.gbBladeDepth.Controls.Add(this.cbDefaultVGDepth);
            this.gbBladeDepth.ForeColor = System.Drawing.Color.Black;
            this.gbBladeDepth.Location = new System.Drawing.Point(4, 259);
            this.gbBladeDepth.Name = "gbBladeDepth";
            this.gbBladeDepth.Size = new System.Drawing.Size(808, 86);
            this.gbBladeDepth.Style = WizGroupBox.WizGroupBoxStyle.Rounded;
            this.gbBladeDepth.TabIndex = 222;
            this.gbBladeDepth.TabStop = false;
            this.gbBladeDepth.Text = "Default Blade Depths:";
            // 
            // btnCancelDefaultVGDepthDesc
            // 
            this.btnCancelDefaultVGDepthDesc.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelDefaultVGDepthDesc.BtnGlyph = null;
            this.btnCancelDefaultVGDepthDesc.BtnImage = null;
            this.btnCancelDefaultVGDepthDesc.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancelDefaultVGDepthDesc.Checked = false;
            this.btnCancelDefaultVGDepthDesc.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCancelDefaultVGDepthDesc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelDefaultVGDepthDesc.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancelDefaultVGDepthDesc.FillColor = System.Drawing.Color.White;
            this.btnCancelDefaultVGDepthDesc.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnCancelDefaultVGDepthDesc.GlyphOffsetX = 0;
            this.btnCancelDefaultVGDepthDesc.GlyphOffsetY = 0;
            this.btnCancelDefaultVGDepthDesc.HoverColor = System.Drawing.Color.Blue;
            this.btnCancelDefaultVGDepthDesc.LabelOffsetX = 0;
            this.btnCancelDefaultVGDepthDesc.LabelOffsetY = 0;
            this.btnCancelDefaultVGDepthDesc.Location = new System.Drawing.Point(668, 52);
            this.btnCancelDefaultVGDepthDesc.Name = "btnCancelDefaultVGDepthDesc";
            this.btnCancelDefaultVGDepthDesc.NumGlyphs = 1;
            this.btnCancelDefaultVGDepthDesc.PopupControl = null;
            this.btnCancelDefaultVGDepthDesc.PopupMenu = null;
            this.btnCancelDefaultVGDepthDesc.ShowCornerHighlight = false;
            this.btnCancelDefaultVGDepthDesc.SideTabCaption = "";
            this.btnCancelDefaultVGDepthDesc.Size = new System.Drawing.Size(63, 23);
            this.btnCancelDefaultVGDepthDesc.SplitPopupButton = false;
            this.btnCancelDefaultVGDepthDesc.SuppressPopupGlyph = false;
            this.btnCancelDefaultVGDepthDesc.TabDown = false;
            this.btnCancelDefaultVGDepthDesc.TabIndex = 20;
            this.btnCancelDefaultVGDepthDesc.Text = "Cancel";
            this.btnCancelDefaultVGDepthDesc.ToggleOffText = "Off";
            this.btnCancelDefaultVGDepthDesc.ToggleOnText = "On";
            this.btnCancelDefaultVGDepthDesc.Type = WizButtonType.Standard;
            this.btnCancelDefaultVGDepthDesc.Visible = false;
            this.btnCancelDefaultVGDepthDesc.Click += new System.EventHandler(this.btnCancelDefaultVGDepthDesc_Click);
            // 
            // btnCancelDefaultDepthDesc
            // 
            this.btnCancelDefaultDepthDesc.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelDefaultDepthDesc.BtnGlyph = null;
            this.btnCancelDefaultDepthDesc.BtnImage = null;
            this.btnCancelDefaultDepthDesc.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancelDefaultDepthDesc.Checked = false;
            this.btnCancelDefaultDepthDesc.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCancelDefaultDepthDesc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelDefaultDepthDesc.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancelDefaultDepthDesc.FillColor = System.Drawing.Color.White;
            this.btnCancelDefaultDepthDesc.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnCancelDefaultDepthDesc.GlyphOffsetX = 0;
            this.btnCancelDefaultDepthDesc.GlyphOffsetY = 0;
            this.btnCancelDefaultDepthDesc.HoverColor = System.Drawing.Color.Blue;
            this.btnCancelDefaultDepthDesc.LabelOffsetX = 0;
            this.btnCancelDefaultDepthDesc.LabelOffsetY = 0;
            this.btnCancelDefaultDepthDesc.Location = new System.Drawing.Point(668, 22);
            this.btnCancelDefaultDepthDesc.Name = "btnCancelDefaultDepthDesc";
            this.btnCancelDefaultDepthDesc.NumGlyphs = 1;
            this.btnCancelDefaultDepthDesc.PopupControl = null;
            this.btnCancelDefaultDepthDesc.PopupMenu = null;
            this.btnCancelDefaultDepthDesc.ShowCornerHighlight = false;
            this.btnCancelDefaultDepthDesc.SideTabCaption = "";
            this.btnCancelDefaultDepthDesc.Size = new System.Drawing.Size(63, 23);
            this.btnCancelDefaultDepthDesc.SplitPopupButton = false;
            this.btnCancelDefaultDepthDesc.SuppressPopupGlyph = false;
            this.btnCancelDefaultDepthDesc.TabDown = false;
            this.btnCancelDefaultDepthDesc.TabIndex = 19;
            this.btnCancelDefaultDepthDesc.Text = "Cancel";
            this.btnCancelDefaultDepthDesc.ToggleOffText = "Off";
            this.btnCancelDefaultDepthDesc.ToggleOnText = "On";
            this.btnCancelDefaultDepthDesc.Type = WizButtonType.Standard;
            this.btnCancelDefaultDepthDesc.Visible = false;
            this.btnCancelDefaultDepthDesc.Click += new System.EventHandler(this.btnCancelDefaultDepthDesc_Click);
            // 
            // btnEditDefaultVGDepthDesc
            // 
            this.btnEditDefaultVGDepthDesc.BackColor = System.Drawing.Color.Transparent;
            this.btnEditDefaultVGDepthDesc.BtnGlyph = null;
            this.btnEditDefaultVGDepthDesc.BtnImage = null;
            this.btnEditDefaultVGDepthDesc.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEditDefaultVGDepthDesc.Checked = false;
            this.btnEditDefaultVGDepthDesc.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnEditDefaultVGDepthDesc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditDefaultVGDepthDesc.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEditDefaultVGDepthDesc.FillColor = System.Drawing.Color.White;
            this.btnEditDefaultVGDepthDesc.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnEditDefaultVGDepthDesc.GlyphOffsetX = 0;
            this.btnEditDefaultVGDepthDesc.GlyphOffsetY = 0;
            this.btnEditDefaultVGDepthDesc.HoverColor = System.Drawing.Color.Blue;
            this.btnEditDefaultVGDepthDesc.LabelOffsetX = 0;
            this.btnEditDefaultVGDepthDesc.LabelOffsetY = 0;
            this.btnEditDefaultVGDepthDesc.Location = new System.Drawing.Point(599, 52);
            this.btnEditDefaultVGDepthDesc.Name = "btnEditDefaultVGDepthDesc";
            this.btnEditDefaultVGDepthDesc.NumGlyphs = 1;
            this.btnEditDefaultVGDepthDesc.PopupControl = null;
            this.btnEditDefaultVGDepthDesc.PopupMenu = null;
            this.btnEditDefaultVGDepthDesc.ShowCornerHighlight = false;
            this.btnEditDefaultVGDepthDesc.SideTabCaption = "";
            this.btnEditDefaultVGDepthDesc.Size = new System.Drawing.Size(63, 23);
            this.btnEditDefaultVGDepthDesc.SplitPopupButton = false;
            this.btnEditDefaultVGDepthDesc.SuppressPopupGlyph = false;
            this.btnEditDefaultVGDepthDesc.TabDown = false;
            this.btnEditDefaultVGDepthDesc.TabIndex = 18;
            this.btnEditDefaultVGDepthDesc.Text = "Edit";
            this.btnEditDefaultVGDepthDesc.ToggleOffText = "Off";
            this.btnEditDefaultVGDepthDesc.ToggleOnText = "On";
            this.btnEditDefaultVGDepthDesc.Type = WizButtonType.Standard;
            this.btnEditDefaultVGDepthDesc.Click += new System.EventHandler(this.btnEditDefaultVGDepthDesc_Click);
            // 
            // btnEditDefaultDepthDesc
            // 
            this.btnEditDefaultDepthDesc.BackColor = System.Drawing.Color.Transparent;
            this.btnEditDefaultDepthDesc.BtnGlyph = null;
            this.btnEditDefaultDepthDesc.BtnImage = null;
            this.btnEditDefaultDepthDesc.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEditDefaultDepthDesc.Checked = false;
            this.btnEditDefaultDepthDesc.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnEditDefaultDepthDesc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditDefaultDepthDesc.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEditDefaultDepthDesc.FillColor = System.Drawing.Color.White;
            this.btnEditDefaultDepthDesc.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnEditDefaultDepthDesc.GlyphOffsetX = 0;
            this.btnEditDefaultDepthDesc.GlyphOffsetY = 0;
            this.btnEditDefaultDepthDesc.HoverColor = System.Drawing.Color.Blue;
            this.btnEditDefaultDepthDesc.LabelOffsetX = 0;
            this.btnEditDefaultDepthDesc.LabelOffsetY = 0;
            this.btnEditDefaultDepthDesc.Location = new System.Drawing.Point(599, 22);
            this.btnEditDefaultDepthDesc.Name = "btnEditDefaultDepthDesc";
            this.btnEditDefaultDepthDesc.NumGlyphs = 1;
            this.btnEditDefaultDepthDesc.PopupControl = null;
            this.btnEditDefaultDepthDesc.PopupMenu = null;
            this.btnEditDefaultDepthDesc.ShowCornerHighlight = false;
            this.btnEditDefaultDepthDesc.SideTabCaption = "";
            this.btnEditDefaultDepthDesc.Size = new System.Drawing.Size(63, 23);
            this.btnEditDefaultDepthDesc.SplitPopupButton = false;
            this.btnEditDefaultDepthDesc.SuppressPopupGlyph = false;
            this.btnEditDefaultDepthDesc.TabDown = false;
            this.btnEditDefaultDepthDesc.TabIndex = 17;
            this.btnEditDefaultDepthDesc.Text = "Edit";
            this.btnEditDefaultDepthDesc.ToggleOffText = "Off";
            this.btnEditDefaultDepthDesc.ToggleOnText = "On";
            this.btnEditDefaultDepthDesc.Type = WizButtonType.Standard;
            this.btnEditDefaultDepthDesc.Click += new System.EventHandler(this.btnEditDefaultDepthDesc_Click);
            // 
            // txtDefaultVGDepthDesc
            // 
            this.txtDefaultVGDepthDesc.AllowNonIndexedText = false;
            this.txtDefaultVGDepthDesc.BackColor = System.Drawing.SystemColors.Window;
            this.txtDefaultVGDepthDesc.CueText = null;
            this.txtDefaultVGDepthDesc.DataStorage = null;
            this.txtDefaultVGDepthDesc.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtDefaultVGDepthDesc.Location = new System.Drawing.Point(193, 52);
            this.txtDefaultVGDepthDesc.Name = "txtDefaultVGDepthDesc";
            this.txtDefaultVGDepthDesc.SelectedIndex = -1;
            this.txtDefaultVGDepthDesc.Size = new System.Drawing.Size(400, 23);
            this.txtDefaultVGDepthDesc.TabIndex = 16;
            this.txtDefaultVGDepthDesc.Visible = false;
            // 
            // txtDefaultDepthDesc
            // 
            this.txtDefaultDepthDesc.AllowNonIndexedText = false;
            this.txtDefaultDepthDesc.BackColor = System.Drawing.SystemColors.Window;
            this.txtDefaultDepthDesc.CueText = null;
            this.txtDefaultDepthDesc.DataStorage = null;
            this.txtDefaultDepthDesc.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtDefaultDepthDesc.Location = new System.Drawing.Point(193, 22);
            this.txtDefaultDepthDesc.Name = "txtDefaultDepthDesc";
            this.txtDefaultDepthDesc.SelectedIndex = -1;
            this.txtDefaultDepthDesc.Size = new System.Drawing.Size(400, 23);
            this.txtDefaultDepthDesc.TabIndex = 15;
            this.txtDefaultDepthDesc.Visible = false;
            // 
            // gbCMC
            // 
            this.gbCMC.BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
            this.gbCMC.Controls.Add(this.cbClampBar);
            this.gbCMC.Controls.Add(this.lblCamOverhead);
            this.gbCMC.Controls.Add(this.cbCamOverhead);
            this.gbCMC.Controls.Add(this.txtOrigin);
            this.gbCMC.Controls.Add(this.txtPPI);
            this.gbCMC.Controls.Add(this.lblOrigin);
            this.gbCMC.Controls.Add(this.lblPPI);
            this.gbCMC.Controls.Add(this.cbOptimizePark);
            this.gbCMC.Controls.Add(this.cbDefaultPark);
            this.gbCMC.Controls.Add(this.lblDefaultPark);
            this.gbCMC.Controls.Add(this.lblCameraOffset);
            this.gbCMC.Controls.Add(this.edOffsetX);
            this.gbCMC.Controls.Add(this.edOffsetY);
            this.gbCMC.Controls.Add(this.lblSnapshotDelay);
            this.gbCMC.Controls.Add(this.edDelay);
            this.gbCMC.Controls.Add(this.lblCamera);
            this.gbCMC.Controls.Add(this.cbCamTarget);
            this.gbCMC.Controls.Add(this.cbUseTargeting);
            this.gbCMC.Controls.Add(this.cbCMCBoardSize);
            this.gbCMC.Controls.Add(this.lblCMCBoardSize);
            this.gbCMC.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCMC.ForeColor = System.Drawing.Color.Black;
            this.gbCMC.Location = new System.Drawing.Point(4, 370);
            this.gbCMC.Name = "gbCMC";
            this.gbCMC.Size = new System.Drawing.Size(898, 184);
            this.gbCMC.Style = WizGroupBox.WizGroupBoxStyle.Rounded;
            this.gbCMC.TabIndex = 223;
            this.gbCMC.TabStop = false;
            this.gbCMC.Text = "CMC";
            // 
            // cbClampBar
            // 
            this.cbClampBar.AutoSize = true;
            this.cbClampBar.Location = new System.Drawing.Point(326, 24);
            this.cbClampBar.Name = "cbClampBar";
            this.cbClampBar.Size = new System.Drawing.Size(85, 20);
            this.cbClampBar.TabIndex = 38;
            this.cbClampBar.Text = "Clamp Bar";
            this.cbClampBar.UseVisualStyleBackColor = true;
            this.cbClampBar.Visible = false;
            this.cbClampBar.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblCamOverhead
            // 
            this.lblCamOverhead.AutoSize = true;
            this.lblCamOverhead.Location = new System.Drawing.Point(24, 115);
            this.lblCamOverhead.Name = "lblCamOverhead";
            this.lblCamOverhead.Size = new System.Drawing.Size(116, 16);
            this.lblCamOverhead.TabIndex = 37;
            this.lblCamOverhead.Text = "Overhead Camera:";
            this.lblCamOverhead.Visible = false;
            // 
            // cbCamOverhead
            // 
            this.cbCamOverhead.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCamOverhead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCamOverhead.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCamOverhead.FormattingEnabled = true;
            this.cbCamOverhead.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbCamOverhead.Items.AddRange(new object[] {
            "Full Size",
            "Space Saver"});
            this.cbCamOverhead.Location = new System.Drawing.Point(141, 112);
            this.cbCamOverhead.Name = "cbCamOverhead";
            this.cbCamOverhead.Size = new System.Drawing.Size(158, 24);
            this.cbCamOverhead.TabIndex = 36;
            this.cbCamOverhead.Visible = false;
            // 
            // txtOrigin
            // 
            this.txtOrigin.Enabled = false;
            this.txtOrigin.Location = new System.Drawing.Point(661, 141);
            this.txtOrigin.Name = "txtOrigin";
            this.txtOrigin.Size = new System.Drawing.Size(100, 23);
            this.txtOrigin.TabIndex = 35;
            this.txtOrigin.Visible = false;
            // 
            // txtPPI
            // 
            this.txtPPI.Enabled = false;
            this.txtPPI.Location = new System.Drawing.Point(440, 141);
            this.txtPPI.Name = "txtPPI";
            this.txtPPI.Size = new System.Drawing.Size(94, 23);
            this.txtPPI.TabIndex = 34;
            this.txtPPI.Visible = false;
            // 
            // lblOrigin
            // 
            this.lblOrigin.AutoSize = true;
            this.lblOrigin.Location = new System.Drawing.Point(570, 144);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(84, 16);
            this.lblOrigin.TabIndex = 33;
            this.lblOrigin.Text = "Origin Offset:";
            this.lblOrigin.Visible = false;
            // 
            // lblPPI
            // 
            this.lblPPI.AutoSize = true;
            this.lblPPI.Location = new System.Drawing.Point(356, 144);
            this.lblPPI.Name = "lblPPI";
            this.lblPPI.Size = new System.Drawing.Size(77, 16);
            this.lblPPI.TabIndex = 32;
            this.lblPPI.Text = "Current PPI:";
            this.lblPPI.Visible = false;
            // 
            // cbOptimizePark
            // 
            this.cbOptimizePark.AutoSize = true;
            this.cbOptimizePark.Location = new System.Drawing.Point(640, 54);
            this.cbOptimizePark.Name = "cbOptimizePark";
            this.cbOptimizePark.Size = new System.Drawing.Size(187, 20);
            this.cbOptimizePark.TabIndex = 31;
            this.cbOptimizePark.Tag = "53";
            this.cbOptimizePark.Text = "Optimize dual zone parking?";
            this.cbOptimizePark.UseVisualStyleBackColor = true;
            this.cbOptimizePark.Visible = false;
            this.cbOptimizePark.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbDefaultPark
            // 
            this.cbDefaultPark.AllowDrop = true;
            this.cbDefaultPark.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDefaultPark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultPark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDefaultPark.FormattingEnabled = true;
            this.cbDefaultPark.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbDefaultPark.Items.AddRange(new object[] {
            "Left",
            "Right"});
            this.cbDefaultPark.Location = new System.Drawing.Point(640, 22);
            this.cbDefaultPark.Name = "cbDefaultPark";
            this.cbDefaultPark.Size = new System.Drawing.Size(158, 24);
            this.cbDefaultPark.TabIndex = 30;
            this.cbDefaultPark.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblDefaultPark
            // 
            this.lblDefaultPark.AutoSize = true;
            this.lblDefaultPark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultPark.Location = new System.Drawing.Point(501, 25);
            this.lblDefaultPark.Name = "lblDefaultPark";
            this.lblDefaultPark.Size = new System.Drawing.Size(132, 16);
            this.lblDefaultPark.TabIndex = 29;
            this.lblDefaultPark.Text = "Default Park Location:";
            // 
            // lblCameraOffset
            // 
            this.lblCameraOffset.AutoSize = true;
            this.lblCameraOffset.Location = new System.Drawing.Point(323, 114);
            this.lblCameraOffset.Name = "lblCameraOffset";
            this.lblCameraOffset.Size = new System.Drawing.Size(95, 16);
            this.lblCameraOffset.TabIndex = 28;
            this.lblCameraOffset.Text = "Camera Offset:";
            this.lblCameraOffset.Visible = false;
            // 
            // edOffsetX
            // 
            this.edOffsetX.AltIncrement = 0.001F;
            this.edOffsetX.BackColor = System.Drawing.SystemColors.Window;
            this.edOffsetX.ButtonsOnly = false;
            this.edOffsetX.ButtonsUseParentFont = false;
            this.edOffsetX.ButtonWidth = 18;
            this.edOffsetX.CtrlIncrement = 0.01F;
            this.edOffsetX.Increment = 0.005F;
            this.edOffsetX.IntegerOnly = false;
            this.edOffsetX.Location = new System.Drawing.Point(440, 112);
            this.edOffsetX.MaximumValue = 0F;
            this.edOffsetX.MinimumValue = 0F;
            this.edOffsetX.Name = "edOffsetX";
            this.edOffsetX.ReadOnly = false;
            this.edOffsetX.SelectionLength = 0;
            this.edOffsetX.Size = new System.Drawing.Size(94, 23);
            this.edOffsetX.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edOffsetX.TabIndex = 24;
            this.edOffsetX.Tag = "62";
            this.edOffsetX.Value = 0F;
            this.edOffsetX.ValueString = "0";
            this.edOffsetX.Visible = false;
            this.edOffsetX.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // edOffsetY
            // 
            this.edOffsetY.AltIncrement = 0.001F;
            this.edOffsetY.BackColor = System.Drawing.SystemColors.Window;
            this.edOffsetY.ButtonsOnly = false;
            this.edOffsetY.ButtonsUseParentFont = false;
            this.edOffsetY.ButtonWidth = 18;
            this.edOffsetY.CtrlIncrement = 0.01F;
            this.edOffsetY.Increment = 0.005F;
            this.edOffsetY.IntegerOnly = false;
            this.edOffsetY.Location = new System.Drawing.Point(540, 112);
            this.edOffsetY.MaximumValue = 0F;
            this.edOffsetY.MinimumValue = 0F;
            this.edOffsetY.Name = "edOffsetY";
            this.edOffsetY.ReadOnly = false;
            this.edOffsetY.SelectionLength = 0;
            this.edOffsetY.Size = new System.Drawing.Size(94, 23);
            this.edOffsetY.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edOffsetY.TabIndex = 25;
            this.edOffsetY.Tag = "63";
            this.edOffsetY.Value = 0F;
            this.edOffsetY.ValueString = "0";
            this.edOffsetY.Visible = false;
            this.edOffsetY.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblSnapshotDelay
            // 
            this.lblSnapshotDelay.AutoSize = true;
            this.lblSnapshotDelay.Location = new System.Drawing.Point(323, 85);
            this.lblSnapshotDelay.Name = "lblSnapshotDelay";
            this.lblSnapshotDelay.Size = new System.Drawing.Size(100, 16);
            this.lblSnapshotDelay.TabIndex = 23;
            this.lblSnapshotDelay.Text = "Snapshot Delay:";
            this.lblSnapshotDelay.Visible = false;
            // 
            // edDelay
            // 
            this.edDelay.AltIncrement = 1F;
            this.edDelay.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edDelay.ButtonsOnly = false;
            this.edDelay.ButtonsUseParentFont = false;
            this.edDelay.ButtonWidth = 18;
            this.edDelay.CtrlIncrement = 5F;
            this.edDelay.Increment = 1F;
            this.edDelay.IntegerOnly = true;
            this.edDelay.Location = new System.Drawing.Point(440, 83);
            this.edDelay.MaximumValue = 1000000F;
            this.edDelay.MinimumValue = 1F;
            this.edDelay.Name = "edDelay";
            this.edDelay.ReadOnly = false;
            this.edDelay.SelectionLength = 0;
            this.edDelay.Size = new System.Drawing.Size(94, 23);
            this.edDelay.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edDelay.TabIndex = 22;
            this.edDelay.Tag = "54";
            this.edDelay.Value = 1F;
            this.edDelay.ValueString = "1";
            this.edDelay.Visible = false;
            this.edDelay.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblCamera
            // 
            this.lblCamera.AutoSize = true;
            this.lblCamera.Location = new System.Drawing.Point(24, 85);
            this.lblCamera.Name = "lblCamera";
            this.lblCamera.Size = new System.Drawing.Size(90, 16);
            this.lblCamera.TabIndex = 21;
            this.lblCamera.Text = "Head Camera:";
            this.lblCamera.Visible = false;
            // 
            // cbCamTarget
            // 
            this.cbCamTarget.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCamTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCamTarget.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCamTarget.FormattingEnabled = true;
            this.cbCamTarget.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbCamTarget.Items.AddRange(new object[] {
            "Full Size",
            "Space Saver"});
            this.cbCamTarget.Location = new System.Drawing.Point(141, 82);
            this.cbCamTarget.Name = "cbCamTarget";
            this.cbCamTarget.Size = new System.Drawing.Size(158, 24);
            this.cbCamTarget.TabIndex = 8;
            this.cbCamTarget.Visible = false;
            this.cbCamTarget.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbUseTargeting
            // 
            this.cbUseTargeting.AutoSize = true;
            this.cbUseTargeting.Location = new System.Drawing.Point(8, 59);
            this.cbUseTargeting.Name = "cbUseTargeting";
            this.cbUseTargeting.Size = new System.Drawing.Size(112, 20);
            this.cbUseTargeting.TabIndex = 7;
            this.cbUseTargeting.Tag = "53";
            this.cbUseTargeting.Text = "Use Targeting?";
            this.cbUseTargeting.UseVisualStyleBackColor = true;
            this.cbUseTargeting.Visible = false;
            this.cbUseTargeting.CheckedChanged += new System.EventHandler(this.cbUseTargeting_CheckedChanged);
            // 
            // cbCMCBoardSize
            // 
            this.cbCMCBoardSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCMCBoardSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCMCBoardSize.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCMCBoardSize.FormattingEnabled = true;
            this.cbCMCBoardSize.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbCMCBoardSize.Items.AddRange(new object[] {
            "Full Size",
            "Space Saver"});
            this.cbCMCBoardSize.Location = new System.Drawing.Point(141, 22);
            this.cbCMCBoardSize.Name = "cbCMCBoardSize";
            this.cbCMCBoardSize.Size = new System.Drawing.Size(158, 24);
            this.cbCMCBoardSize.TabIndex = 6;
            this.cbCMCBoardSize.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblCMCBoardSize
            // 
            this.lblCMCBoardSize.AutoSize = true;
            this.lblCMCBoardSize.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCMCBoardSize.Location = new System.Drawing.Point(5, 25);
            this.lblCMCBoardSize.Name = "lblCMCBoardSize";
            this.lblCMCBoardSize.Size = new System.Drawing.Size(73, 16);
            this.lblCMCBoardSize.TabIndex = 5;
            this.lblCMCBoardSize.Text = "Board Size:";
            // 
            // gbBladeDepthFlex
            // 
            this.gbBladeDepthFlex.BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
            this.gbBladeDepthFlex.Controls.Add(this.btnDepthSetupFlex);
            this.gbBladeDepthFlex.Controls.Add(this.edDefaultVGThickness);
            this.gbBladeDepthFlex.Controls.Add(this.edDefaultThickness);
            this.gbBladeDepthFlex.Controls.Add(this.label1);
            this.gbBladeDepthFlex.Controls.Add(this.label2);
            this.gbBladeDepthFlex.ForeColor = System.Drawing.Color.Black;
            this.gbBladeDepthFlex.Location = new System.Drawing.Point(4, 259);
            this.gbBladeDepthFlex.Name = "gbBladeDepthFlex";
            this.gbBladeDepthFlex.Size = new System.Drawing.Size(898, 86);
            this.gbBladeDepthFlex.Style = WizGroupBox.WizGroupBoxStyle.Rounded;
            this.gbBladeDepthFlex.TabIndex = 224;
            this.gbBladeDepthFlex.TabStop = false;
            this.gbBladeDepthFlex.Text = "Default Blade Depths:";
            // 
            // btnDepthSetupFlex
            // 
            this.btnDepthSetupFlex.BackColor = System.Drawing.Color.Transparent;
            this.btnDepthSetupFlex.BtnGlyph = null;
            this.btnDepthSetupFlex.BtnImage = null;
            this.btnDepthSetupFlex.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDepthSetupFlex.Checked = false;
            this.btnDepthSetupFlex.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDepthSetupFlex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDepthSetupFlex.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDepthSetupFlex.FillColor = System.Drawing.Color.White;
            this.btnDepthSetupFlex.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnDepthSetupFlex.GlyphOffsetX = 0;
            this.btnDepthSetupFlex.GlyphOffsetY = 0;
            this.btnDepthSetupFlex.HoverColor = System.Drawing.Color.Blue;
            this.btnDepthSetupFlex.LabelOffsetX = 0;
            this.btnDepthSetupFlex.LabelOffsetY = 0;
            this.btnDepthSetupFlex.Location = new System.Drawing.Point(302, 22);
            this.btnDepthSetupFlex.Name = "btnDepthSetupFlex";
            this.btnDepthSetupFlex.NumGlyphs = 1;
            this.btnDepthSetupFlex.PopupControl = null;
            this.btnDepthSetupFlex.PopupMenu = null;
            this.btnDepthSetupFlex.ShowCornerHighlight = false;
            this.btnDepthSetupFlex.SideTabCaption = "";
            this.btnDepthSetupFlex.Size = new System.Drawing.Size(263, 23);
            this.btnDepthSetupFlex.SplitPopupButton = false;
            this.btnDepthSetupFlex.SuppressPopupGlyph = false;
            this.btnDepthSetupFlex.TabDown = false;
            this.btnDepthSetupFlex.TabIndex = 29;
            this.btnDepthSetupFlex.Text = "Setup Custom Depths";
            this.btnDepthSetupFlex.ToggleOffText = "Off";
            this.btnDepthSetupFlex.ToggleOnText = "On";
            this.btnDepthSetupFlex.Type = WizButtonType.Standard;
            this.btnDepthSetupFlex.Click += new System.EventHandler(this.btnDepthSetupFlex_Click);
            // 
            // edDefaultVGThickness
            // 
            this.edDefaultVGThickness.AllowFractions = false;
            this.edDefaultVGThickness.AltIncrement = 0.001F;
            this.edDefaultVGThickness.BackColor = System.Drawing.SystemColors.Window;
            this.edDefaultVGThickness.ButtonsOnly = false;
            this.edDefaultVGThickness.ButtonsUseParentFont = false;
            this.edDefaultVGThickness.ButtonWidth = 18;
            this.edDefaultVGThickness.CtrlIncrement = 0.01F;
            this.edDefaultVGThickness.Increment = 0.005F;
            this.edDefaultVGThickness.IntegerOnly = false;
            this.edDefaultVGThickness.Location = new System.Drawing.Point(141, 51);
            this.edDefaultVGThickness.MaximumValue = 1000F;
            this.edDefaultVGThickness.MinimumValue = 0F;
            this.edDefaultVGThickness.Name = "edDefaultVGThickness";
            this.edDefaultVGThickness.ReadOnly = false;
            this.edDefaultVGThickness.SelectionLength = 0;
            this.edDefaultVGThickness.Size = new System.Drawing.Size(94, 23);
            this.edDefaultVGThickness.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edDefaultVGThickness.TabIndex = 26;
            this.edDefaultVGThickness.Tag = "62";
            this.edDefaultVGThickness.Value = 0.001F;
            this.edDefaultVGThickness.ValueString = "0.001";
            this.edDefaultVGThickness.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // edDefaultThickness
            // 
            this.edDefaultThickness.AllowFractions = false;
            this.edDefaultThickness.AltIncrement = 0.001F;
            this.edDefaultThickness.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edDefaultThickness.ButtonsOnly = false;
            this.edDefaultThickness.ButtonsUseParentFont = false;
            this.edDefaultThickness.ButtonWidth = 18;
            this.edDefaultThickness.CtrlIncrement = 0.01F;
            this.edDefaultThickness.Increment = 0.005F;
            this.edDefaultThickness.IntegerOnly = false;
            this.edDefaultThickness.Location = new System.Drawing.Point(141, 22);
            this.edDefaultThickness.MaximumValue = 1000F;
            this.edDefaultThickness.MinimumValue = 0F;
            this.edDefaultThickness.Name = "edDefaultThickness";
            this.edDefaultThickness.ReadOnly = false;
            this.edDefaultThickness.SelectionLength = 0;
            this.edDefaultThickness.Size = new System.Drawing.Size(94, 23);
            this.edDefaultThickness.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edDefaultThickness.TabIndex = 25;
            this.edDefaultThickness.Tag = "54";
            this.edDefaultThickness.Value = 0.001F;
            this.edDefaultThickness.ValueString = "0.001";
            this.edDefaultThickness.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Default:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "V-Groove Depth:";
            // 
            // gbAdvancedOutsides
            // 
            this.gbAdvancedOutsides.BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
            this.gbAdvancedOutsides.Controls.Add(this.cbPattern);
            this.gbAdvancedOutsides.Controls.Add(this.lblCutPattern);
            this.gbAdvancedOutsides.Controls.Add(this.cbTrim);
            this.gbAdvancedOutsides.Controls.Add(this.cbMode);
            this.gbAdvancedOutsides.Controls.Add(this.lblTrimMode);
            this.gbAdvancedOutsides.Controls.Add(this.lblCutMode);
            this.gbAdvancedOutsides.ForeColor = System.Drawing.Color.Black;
            this.gbAdvancedOutsides.Location = new System.Drawing.Point(306, 127);
            this.gbAdvancedOutsides.Name = "gbAdvancedOutsides";
            this.gbAdvancedOutsides.Size = new System.Drawing.Size(295, 130);
            this.gbAdvancedOutsides.Style = WizGroupBox.WizGroupBoxStyle.Rounded;
            this.gbAdvancedOutsides.TabIndex = 225;
            this.gbAdvancedOutsides.TabStop = false;
            this.gbAdvancedOutsides.Text = "Advanced Outside Settings:";
            // 
            // cbPattern
            // 
            this.cbPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPattern.FormattingEnabled = true;
            this.cbPattern.Items.AddRange(new object[] {
            "Zig-Zag",
            "Unidirectional",
            "Stairstep"});
            this.cbPattern.Location = new System.Drawing.Point(148, 58);
            this.cbPattern.Name = "cbPattern";
            this.cbPattern.Size = new System.Drawing.Size(143, 24);
            this.cbPattern.TabIndex = 39;
            this.cbPattern.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblCutPattern
            // 
            this.lblCutPattern.AutoSize = true;
            this.lblCutPattern.Location = new System.Drawing.Point(6, 61);
            this.lblCutPattern.Name = "lblCutPattern";
            this.lblCutPattern.Size = new System.Drawing.Size(76, 16);
            this.lblCutPattern.TabIndex = 38;
            this.lblCutPattern.Text = "Cut Pattern:";
            // 
            // cbTrim
            // 
            this.cbTrim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTrim.FormattingEnabled = true;
            this.cbTrim.Items.AddRange(new object[] {
            "Off",
            "Auto",
            "Horizontal",
            "Vertical"});
            this.cbTrim.Location = new System.Drawing.Point(148, 88);
            this.cbTrim.Name = "cbTrim";
            this.cbTrim.Size = new System.Drawing.Size(143, 24);
            this.cbTrim.TabIndex = 37;
            this.cbTrim.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Items.AddRange(new object[] {
            "Off",
            "Shared-Edge",
            "Full",
            "As Designed"});
            this.cbMode.Location = new System.Drawing.Point(148, 28);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(143, 24);
            this.cbMode.TabIndex = 36;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblTrimMode
            // 
            this.lblTrimMode.AutoSize = true;
            this.lblTrimMode.Location = new System.Drawing.Point(6, 91);
            this.lblTrimMode.Name = "lblTrimMode";
            this.lblTrimMode.Size = new System.Drawing.Size(129, 16);
            this.lblTrimMode.TabIndex = 35;
            this.lblTrimMode.Text = "Remanent Trimming:";
            // 
            // lblCutMode
            // 
            this.lblCutMode.AutoSize = true;
            this.lblCutMode.Location = new System.Drawing.Point(6, 31);
            this.lblCutMode.Name = "lblCutMode";
            this.lblCutMode.Size = new System.Drawing.Size(66, 16);
            this.lblCutMode.TabIndex = 34;
            this.lblCutMode.Text = "Cut Mode:";
            // 
            // gbCutFront
            // 
            this.gbCutFront.BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
            this.gbCutFront.Controls.Add(this.rbCutFrontNormal);
            this.gbCutFront.Controls.Add(this.rbCutFrontAlways);
            this.gbCutFront.Controls.Add(this.rbCutFrontSwitch);
            this.gbCutFront.ForeColor = System.Drawing.Color.Black;
            this.gbCutFront.Location = new System.Drawing.Point(607, 124);
            this.gbCutFront.Name = "gbCutFront";
            this.gbCutFront.Size = new System.Drawing.Size(295, 129);
            this.gbCutFront.Style = WizGroupBox.WizGroupBoxStyle.Rounded;
            this.gbCutFront.TabIndex = 226;
            this.gbCutFront.TabStop = false;
            this.gbCutFront.Text = "Cut From Front:";
            // 
            // rbCutFrontNormal
            // 
            this.rbCutFrontNormal.AutoSize = true;
            this.rbCutFrontNormal.Location = new System.Drawing.Point(9, 62);
            this.rbCutFrontNormal.Name = "rbCutFrontNormal";
            this.rbCutFrontNormal.Size = new System.Drawing.Size(136, 20);
            this.rbCutFrontNormal.TabIndex = 4;
            this.rbCutFrontNormal.Tag = "51";
            this.rbCutFrontNormal.Text = "Use Normal 45 only";
            this.rbCutFrontNormal.UseVisualStyleBackColor = true;
            this.rbCutFrontNormal.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // rbCutFrontAlways
            // 
            this.rbCutFrontAlways.AutoSize = true;
            this.rbCutFrontAlways.Location = new System.Drawing.Point(9, 92);
            this.rbCutFrontAlways.Name = "rbCutFrontAlways";
            this.rbCutFrontAlways.Size = new System.Drawing.Size(176, 20);
            this.rbCutFrontAlways.TabIndex = 3;
            this.rbCutFrontAlways.Tag = "51";
            this.rbCutFrontAlways.Text = "Always use 45 Front Blade";
            this.rbCutFrontAlways.UseVisualStyleBackColor = true;
            this.rbCutFrontAlways.Visible = false;
            this.rbCutFrontAlways.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // rbCutFrontSwitch
            // 
            this.rbCutFrontSwitch.AutoSize = true;
            this.rbCutFrontSwitch.Checked = true;
            this.rbCutFrontSwitch.Location = new System.Drawing.Point(9, 32);
            this.rbCutFrontSwitch.Name = "rbCutFrontSwitch";
            this.rbCutFrontSwitch.Size = new System.Drawing.Size(174, 20);
            this.rbCutFrontSwitch.TabIndex = 2;
            this.rbCutFrontSwitch.TabStop = true;
            this.rbCutFrontSwitch.Tag = "51";
            this.rbCutFrontSwitch.Text = "Change To 45 Front Blade";
            this.rbCutFrontSwitch.UseVisualStyleBackColor = true;
            this.rbCutFrontSwitch.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // ucCuttingDefaults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbCutFront);
            this.Controls.Add(this.gbAdvancedOutsides);
            this.Controls.Add(this.gbCMC);
            this.Controls.Add(this.gbTiling);
            this.Controls.Add(this.gbDense);
            this.Controls.Add(this.gbCutScreen);
            this.Controls.Add(this.gbBladeDepthFlex);
            this.Controls.Add(this.gbBladeDepth);
            this.Name = "ucCuttingDefaults";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ucCuttingDefaults_HelpRequested);
            this.Controls.SetChildIndex(this.gbBladeDepth, 0);
            this.Controls.SetChildIndex(this.gbBladeDepthFlex, 0);
            this.Controls.SetChildIndex(this.gbCutScreen, 0);
            this.Controls.SetChildIndex(this.lblRequiredFieldMsg, 0);
            this.Controls.SetChildIndex(this.gbDense, 0);
            this.Controls.SetChildIndex(this.gbTiling, 0);
            this.Controls.SetChildIndex(this.gbCMC, 0);
            this.Controls.SetChildIndex(this.gbAdvancedOutsides, 0);
            this.Controls.SetChildIndex(this.gbCutFront, 0);
            this.gbCutScreen.ResumeLayout(false);
            this.gbCutScreen.PerformLayout();
            this.gbDense.ResumeLayout(false);
            this.gbDense.PerformLayout();
            this.gbTiling.ResumeLayout(false);
            this.gbTiling.PerformLayout();
            this.gbBladeDepth.ResumeLayout(false);
            this.gbBladeDepth.PerformLayout();
            this.gbCMC.ResumeLayout(false);
            this.gbCMC.PerformLayout();
            this.gbBladeDepthFlex.ResumeLayout(false);
            this.gbBladeDepthFlex.PerformLayout();
            this.gbAdvancedOutsides.ResumeLayout(false);
            this.gbAdvancedOutsides.PerformLayout();
            this.gbCutFront.ResumeLayout(false);
            this.gbCutFront.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
