/*
 * An admin page for the designer's default editor settings. Init fills the box template list, sets
 * the localized captions, then copies values from DesignerGlobals.Defaults into the controls under
 * IsLoading. From then on, user edits pass through ValueChanged to OnRecordChanged, and
 * SaveChanges writes every control back and saves both the designer settings and the shared locale
 * settings. Pen, vinyl and box defaults are edited in working copies held in fields, and are
 * skipped and hidden when the hardware is one of the two flavours that set isCMC8000.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Admin;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.UI;
using Torriro.CutEngine.Business;
using Torriro.Designer.Business;

namespace Torriro.Designer.Admin
{
    public partial class ucEditorDefaults : BaseAdmin
    {
        #region Fields (8)

        /// <summary>
        /// Result of the pen license check. It gates only the pen selector, the pen label box and
        /// the Set Color button.
        /// </summary>
        private bool Ena_Pen;
        /// <summary>
        /// Working copy of the pen colour dialog's custom palette, filled by LoadValues and copied
        /// into settings by SaveChanges.
        /// </summary>
        private int[] customPenColors;
        private int[] customVinylColors;
        /// <summary>
        /// True for the Cmc8000 and EdgeT64Plus hardware flavours. When true, the pen, vinyl and
        /// box parts are not loaded, not saved, and their group boxes are hidden.
        /// </summary>
        private bool isCMC8000;
        /// <summary>
        /// Working copy of the pens, indexed by cbPens.SelectedIndex. Item i of cbPens shows the
        /// text i+1, so pen index 0 appears as "1".
        /// </summary>
        private List<PenData> pens = new List<PenData>();
        /// <summary>
        /// Same object as DesignerGlobals.Defaults. Writes from SaveChanges therefore land in the
        /// global defaults before they are saved.
        /// </summary>
        private DesignerSettings settings;
        /// <summary>
        /// Vinyl colour as an ARGB int. It is held here until SaveChanges because no control stores
        /// it.
        /// </summary>
        private int vinylColor;

        #endregion Fields

        #region Constructors (1)

        public ucEditorDefaults()
        {
            //---Construct And Load/Paint GUI----
            InitializeComponent();
            // The settings must be assigned before anything reads them. LoadValues and SaveChanges
            // both go through this reference.
            settings = DesignerGlobals.Defaults;
            frmWizBaseForm.SetMetricUpDownIncrements(this);

            // Does nothing while cbPens is empty. Its items are only added later by LoadValues.
            SelectFirstComboBoxItem(cbPens);

            // If pen capable, enable pen visible limit control and color menu

            // Check for pen license
            Ena_Pen = CMCTool.IsToolLicensed(ToolType.Pen);

            cbPens.Enabled = Ena_Pen;
            SetTxtCtrlReadOnly(txtPenLabel, !Ena_Pen);
            btnSetPenColor.Enabled = Ena_Pen;

            // Setting up the two box controls may change their values. IsLoading makes
            // ValueChanged ignore those changes, so they are not reported as user edits.
            IsLoading = true;
            BoxUI.SetThicknessControlProperties(edBoxThickness, DesignerGlobals.Defaults.BoxThickness);
            BoxUI.SetThicknessControlProperties(edBoxThreshold, DesignerGlobals.Defaults.BoxCreaseThreshold);
            IsLoading = false;

            // Check if device hardware is a CMC8000
            isCMC8000 = ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.Cmc8000 ||
                        ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.EdgeT64Plus;
        }

        #endregion Constructors

        #region Methods (16)

        // Public Methods (4)

        public override void CancelChanges()
        {
            // Discards unsaved edits by reloading every control from settings.
            LoadValues();
            SelectFirstComboBoxItem(cbPens);
        }

        public override void DisableControls(bool disable)
        {
            // Walks only the direct children, which are the group boxes plus any base-class
            // controls. The controls inside each group box follow their container's enabled state.
            foreach (var ctrl in Controls)
            {
                ((Control)ctrl).Enabled = !disable;
            }

            // Turn these controls back on if Remember Previous is checked
            if (!disable)
            {
                // Re-enabling turns the toggles back on. EnableToggleSwitches(false) then
                // disables them again while Remember Previous is checked, because the previous
                // editor state is used instead of these toggles.
                if (rbRemPrevEditorSettings.Checked)
                {
                    // Here disable is false, so the four toggles are disabled again.
                    EnableToggleSwitches(disable);
                }
            }
        }

        /// <summary>
        /// Order matters here. The box list is filled before LoadValues, because LoadValues picks a
        /// template only when items exist. LoadCaptions also runs first because it fills
        /// cbApplyBordersTo, and LoadValues then sets that combo's index to 0 or 1.
        /// </summary>
        public override void Init()
        {
            // Populate box combo
            // Manual cutter doesn't have boxes
            if (!isCMC8000)
            {
                IsLoading = true;
                // The IsLoading flag keeps selection changes caused by refilling the combo from
                // being reported as edits.
                var items = DesignerGlobals.PluginTemplates.BoxPlugins;
                cbBoxChoice.Items.Clear();
                if (items != null)
                {
                    cbBoxChoice.Items.AddRange(items.ToArray());
                }
                IsLoading = false;
            }

            LoadCaptions();
            LoadValues();
            if (isCMC8000)
            {
                ShowCMC8000Controls();
            }
        }

        public override void SaveChanges()
        {
            settings.RemPrevEditorSettings = rbRemPrevEditorSettings.Checked;
            // A toggle counts as on when its TabDown is set. LoadValues uses the same mapping in
            // reverse.
            settings.DynamicOutsidesOn = toggleDynamicOutsides.TabDown;
            settings.BordersActive = toggleBorders.TabDown;
            settings.GuidesActive = toggleGuides.TabDown;
            settings.BottomLayerXY = togglePositioning.TabDown;
            settings.StartMatWidth = edDefaultMatWidth.Value;
            settings.StartMatHeight = edDefaultMatHeight.Value;
            settings.CutTheOutside = cbCutTheOutside.Checked;
            settings.StartOpeningWidth = edDefaultOpeningWidth.Value;
            settings.StartOpeningHeight = edDefaultOpeningHeight.Value;
            // The layer count is truncated to int. The control is IntegerOnly, so no fraction is
            // expected.
            settings.StartMatLayers = (int)(edDefaultOpeningLayers.Value);
            settings.EnforceMinOpSize = cbEnforceMinOpSize.Checked;
            settings.HorizSpacing = edHorizSpacing.Value;
            settings.VertSpacing = edVertSpacing.Value;
            settings.VgDistance = edVGDistance.Value;
            settings.TopBorder = edTopBorder.Value;
            settings.LeftBorder = edLeftBorder.Value;
            settings.RightBorder = edRightBorder.Value;
            settings.BottomBorder = edBottomBorder.Value;
            settings.EvenBorders = cbEvenBorders.Checked;
            settings.LockBorders = cbLockBorders.Checked;
            settings.FilletExposure = edDefaultExpWidth.Value;
            // Index 0 maps to PreverseRoot. Every other index, including -1 when nothing is
            // selected, maps to BottomLayer. LoadCaptions adds the two items in that order.
            settings.ApplyBordersTo = cbApplyBordersTo.SelectedIndex == 0 ? PositioningLayer.PreverseRoot : PositioningLayer.BottomLayer;
            settings.StartLMText = txtDefaultLMText.Text;
            settings.StartTTFText = txtDefaultTTFText.Text;
            settings.LetterHeight = edLetterHeight.Value;
            settings.Kerning = edKerning.Value;
            settings.Tracking = edTracking.Value;
            if (!isCMC8000)
            {
                // The limit combo holds "1" through "9", so index 2 saves a limit of 3.
                settings.PenVisibleLimit = cbPenLimit.SelectedIndex + 1;
                settings.Pens.Clear();
                // Replaces the stored pens with the page's working list, including pens above the
                // visible limit.
                settings.Pens.AddRange(pens);
                settings.VinylColor = vinylColor;
                // Fresh arrays are copied element by element, so settings and this control never
                // hold the same array instance.
                settings.CustomPenColors = new int[customPenColors.Length];
                for (var i = 0; i < customPenColors.Length; i++)
                {
                    settings.CustomPenColors[i] = customPenColors[i];
                }
                settings.CustomVinylColors = new int[customVinylColors.Length];
                for (var i = 0; i < customVinylColors.Length; i++)
                {
                    settings.CustomVinylColors[i] = customVinylColors[i];
                }
                settings.BoxThickness = edBoxThickness.Value;
                settings.BoxCreaseThreshold = edBoxThreshold.Value;
                // With no template selected, the stored template ID is left as it was.
                if (cbBoxChoice.SelectedItem != null)
                {
                    settings.BoxDefaultTemplateID = ((Torriro.Plugins.Boxes.BoxPluginBase)cbBoxChoice.SelectedItem).ID;
                }
            }
            settings.SkipNewOpeningsScreen = cbSkipNewOpenings.Checked;
            settings.WinkCameraOn = cbWinkCameraOn.Checked;
            settings.AutoLabelMultiOpenings = cbAutoLabelMultiOpenings.Checked;
            settings.RemLastFilletWidth = cbRememberLastWidth.Checked;
            // The camera timeouts and retry count are stored as ints converted with ToInt.
            settings.CameraConnectTimeout = (edCameraTimeout.Value).ToInt();
            settings.CameraConnectRetries = (edCameraRetries.Value).ToInt();
            settings.CameraInitTimeout = (edCameraInit.Value).ToInt();

            // The designer settings are saved first. ShowFractions lives in the common store's
            // locale setup, so that store is saved separately afterwards.
            settings.SaveDesignerSettings();

            CommonGlobals.Store.Settings.LocaleSetup.ShowFractions = cbShowFractions.Checked;
            CommonGlobals.Store.SaveSettings();

            // Clearing IsEditing marks the page as having no pending edits.
            IsEditing = false;
        }

        // Private Methods (12)

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Asks a yes/no question built from locale string 1977, with "%1" replaced by locale
            // string 1433. Answering No keeps the edits.
            if (MessageBox.Show(Localization.GetLocaleString(1977).Replace("%1", Localization.GetLocaleString(1433)),
                                Localization.GetLocaleString(1976),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            DoCancel(sender, e);
        }

        /// <summary>
        /// Shared by the pen swatch panel click and the Set Color button. It does nothing when no
        /// pen is selected.
        /// </summary>
        private void btnSelectPenColor_Click(object sender, EventArgs e)
        {
            if (cbPens.SelectedIndex == -1)
            {
                return;
            }
            // The dialog starts from the current pen colour and the working custom palette.
            colorDialog.Color = ColorUtil.FromInt(pens[cbPens.SelectedIndex].Color, false);
            colorDialog.CustomColors = customPenColors;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                // Only OK updates the pen, the swatch and the palette. Cancelling leaves all three
                // unchanged and reports no edit.
                pens[cbPens.SelectedIndex].Color = colorDialog.Color.ToArgb();
                pnlPenColor.BackColor = ColorUtil.FromInt(pens[cbPens.SelectedIndex].Color, false);
                customPenColors = colorDialog.CustomColors;
                ValueChanged(sender, e);
            }
        }

        private void btnSetPenColor_Click(object sender, EventArgs e)
        {
            btnSelectPenColor_Click(sender, e);
        }

        /// <summary>
        /// Keeps cbPens in step with the limit. For example, with the limit going from 5 to 3
        /// (index 2), a selected pen 5 becomes pen 3 and items "5" and "4" are removed. Going from
        /// 2 to 5 adds "3", "4" and "5".
        /// </summary>
        private void cbPenLimit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If pen selected is above limit, select the last one.
            // Don't bother changing pen data because will only use limit amount of pens.
            if (cbPens.SelectedIndex > cbPenLimit.SelectedIndex)
            {
                // Changing the selection raises cbPens_SelectedIndexChanged, which shows that
                // pen's label, colour and width.
                cbPens.SelectedIndex = cbPenLimit.SelectedIndex;
            }

            // If current number of pens is greater than limit, remove extra items from combo
            if (cbPens.Items.Count > (cbPenLimit.SelectedIndex + 1))
            {
                // Removal runs from the end so the remaining indexes stay valid.
                for (var i = cbPens.Items.Count - 1; i > cbPenLimit.SelectedIndex; i--)
                {
                    cbPens.Items.RemoveAt(i);
                }
            }

            // If current number of pens is less than limit, add items to combo
            if (cbPens.Items.Count < (cbPenLimit.SelectedIndex + 1))
            {
                for (var i = cbPens.Items.Count + 1; i <= (cbPenLimit.SelectedIndex + 1); i++)
                {
                    cbPens.Items.Add(i.ToString());
                }
            }
            // This also fires when LoadValues sets the limit. At that point IsLoading suppresses
            // the report, and LoadValues then rebuilds cbPens anyway.
            ValueChanged(sender, e);
        }

        /// <summary>
        /// Copies the selected pen into the label, swatch and width controls. Forcing IsLoading
        /// stops txtPenLabel_TextChanged and edPenWidth_ValueChanged from writing these values
        /// back. The previous flag is restored, not cleared, so a call made during LoadValues stays
        /// in loading mode.
        /// </summary>
        private void cbPens_SelectedIndexChanged(object sender, EventArgs e)
        {
            var loading = IsLoading;
            IsLoading = true;
            txtPenLabel.Text = pens[cbPens.SelectedIndex].Label;
            pnlPenColor.BackColor = ColorUtil.FromInt(pens[cbPens.SelectedIndex].Color, false);
            edPenWidth.Value = pens[cbPens.SelectedIndex].Width;
            IsLoading = loading;
        }

        private void EnableToggleSwitches(bool enable)
        {
            // A value of true enables the four toggles, which matches the call with
            // rbStartWithEditorSettings.Checked.
            toggleDynamicOutsides.Enabled = enable;
            toggleBorders.Enabled = enable;
            toggleGuides.Enabled = enable;
            togglePositioning.Enabled = enable;
        }

        /// <summary>
        /// Reached only after the user confirms in btnCancel_Click. It reloads from settings and
        /// clears the editing flag.
        /// </summary>
        private void DoCancel(object sender, EventArgs e)
        {
            LoadValues();
            IsEditing = false;
        }

        private void edPenWidth_ValueChanged(object sender, EventArgs e)
        {
            // Skipped during loading, including when cbPens_SelectedIndexChanged sets the width.
            if (IsLoading)
            {
                return;
            }
            if (cbPens.SelectedIndex == -1)
            {
                return;
            }
            // The control accepts integers from 0 to 10, so the cast drops nothing in practice.
            pens[cbPens.SelectedIndex].Width = (int)edPenWidth.Value;
            ValueChanged(sender, e);
        }

        /// <summary>
        /// Sets every visible caption from locale strings, most of them followed by a colon.
        /// </summary>
        private void LoadCaptions()
        {
            rbRemPrevEditorSettings.Text = Localization.GetLocaleString(1225) + ":";
            rbStartWithEditorSettings.Text = Localization.GetLocaleString(17279);
            lblDefaultMatOptions.Text = Localization.GetLocaleString(1090) + ":";
            lblMatWidth.Text = Localization.GetLocaleString(1154) + ":";
            lblMatHeight.Text = Localization.GetLocaleString(1051) + ":";
            lblDefaultOpeningOptions.Text = Localization.GetLocaleString(1084) + ":";
            lblStartLayers.Text = Localization.GetLocaleString(17292) + ":";
            cbSkipNewOpenings.Text = Localization.GetLocaleString(1439);
            cbAutoLabelMultiOpenings.Text = Localization.GetLocaleString(1529);
            cbEnforceMinOpSize.Text = Localization.GetLocaleString(1933);
            cbCutTheOutside.Text = Localization.GetLocaleString(1027);
            cbShowFractions.Text = Localization.GetLocaleString(17281);

            lblHorizSpacing.Text = Localization.GetLocaleString(17282);
            lblVertSpacing.Text = Localization.GetLocaleString(17283);
            lblVGDistance.Text = Localization.GetLocaleString(11016) + ":";

            lblTopBorder.Text = Localization.GetLocaleString(1658) + ":";
            lblLeftBorder.Text = Localization.GetLocaleString(1660) + ":";
            lblRightBorder.Text = Localization.GetLocaleString(1661) + ":";
            lblBottomBorder.Text = Localization.GetLocaleString(1659) + ":";
            cbEvenBorders.Text = Localization.GetLocaleString(1441);
            cbLockBorders.Text = Localization.GetLocaleString(1442);
            lblApplyBordersTo.Text = Localization.GetLocaleString(1427) + ":";
            // The order of these two items is the index mapping that SaveChanges and LoadValues
            // rely on.
            cbApplyBordersTo.Items.Clear();
            cbApplyBordersTo.Items.Add(Localization.GetLocaleString(1428));
            cbApplyBordersTo.Items.Add(Localization.GetLocaleString(1429));

            lblLetterMatOptions.Text = Localization.GetLocaleString(17284);
            lblTTFOptions.Text = Localization.GetLocaleString(17285);
            lblLetterHeight.Text = Localization.GetLocaleString(1980) + ":";
            lblKerning.Text = Localization.GetLocaleString(1059) + ":";
            lblTracking.Text = Localization.GetLocaleString(1146) + ":";

            lblThickness.Text = Localization.GetLocaleString(1408) + ":";

            lblPen.Text = Localization.GetLocaleString(260) + ":";
            lblLimitPen.Text = Localization.GetLocaleString(17286);
            lblPenLabel.Text = Localization.GetLocaleString(507) + ":";
            lblPenColor.Text = Localization.GetLocaleString(1419) + ":";
            lblPenWidth.Text = Localization.GetLocaleString(1154) + ":";
            btnSetPenColor.Text = Localization.GetLocaleString(11038);

            lblVinylColor.Text = Localization.GetLocaleString(1419) + ":";
            btnSetVinylColor.Text = Localization.GetLocaleString(11038);

            wizGroupBox2.Text = Localization.GetLocaleString(1211) + ":";
            wizGroupBox3.Text = Localization.GetLocaleString(1032) + ":";
            wizGroupBox1.Text = Localization.GetLocaleString(1012) + ":";
            wizGroupBox4.Text = Localization.GetLocaleString(18673) + ":";
            wizGroupBox5.Text = Localization.GetLocaleString(18674) + ":";
            wizGroupBox6.Text = Localization.GetLocaleString(18675) + ":";
            wizGroupBox7.Text = Localization.GetLocaleString(18676) + ":";

            label7.Text = Localization.GetLocaleString(18677) + ":";
            cbRememberLastWidth.Text = Localization.GetLocaleString(18678);

            toggleDynamicOutsides.ToggleOnText = Localization.GetLocaleString(5053);
            toggleDynamicOutsides.ToggleOffText = Localization.GetLocaleString(5054);
            toggleGuides.ToggleOnText = Localization.GetLocaleString(5053);
            toggleGuides.ToggleOffText = Localization.GetLocaleString(5054);
            toggleBorders.ToggleOnText = Localization.GetLocaleString(5053);
            toggleBorders.ToggleOffText = Localization.GetLocaleString(5054);
            // The positioning toggle reuses the Bottom and Top border captions for its on and off
            // states.
            togglePositioning.ToggleOnText = Localization.GetLocaleString(1659);
            togglePositioning.ToggleOffText = Localization.GetLocaleString(1658);

            toolTip.SetToolTip(toggleBorders, Localization.GetLocaleString(1329));
            toolTip.SetToolTip(toggleDynamicOutsides, Localization.GetLocaleString(1328));
            toolTip.SetToolTip(toggleGuides, Localization.GetLocaleString(1330));
            toolTip.SetToolTip(togglePositioning, Localization.GetLocaleString(1331));
        }

        /// <summary>
        /// All writes happen with IsLoading set, so the events they raise do not report edits. The
        /// event handlers still run their other side effects, such as enabling the toggles.
        /// </summary>
        private void LoadValues()
        {
            IsLoading = true;
            rbRemPrevEditorSettings.Checked = settings.RemPrevEditorSettings;
            // Checking this radio raises rbStartWithEditorSettings_CheckedChanged, which sets the
            // toggles' enabled state to match the loaded choice.
            rbStartWithEditorSettings.Checked = !settings.RemPrevEditorSettings;

            toggleDynamicOutsides.TabDown = settings.DynamicOutsidesOn;
            toggleBorders.TabDown = settings.BordersActive;
            toggleGuides.TabDown = settings.GuidesActive;
            togglePositioning.TabDown = settings.BottomLayerXY;
            cbSkipNewOpenings.Checked = settings.SkipNewOpeningsScreen;
            cbWinkCameraOn.Checked = settings.WinkCameraOn;
            cbAutoLabelMultiOpenings.Checked = settings.AutoLabelMultiOpenings;
            cbRememberLastWidth.Checked = settings.RemLastFilletWidth;
            cbShowFractions.Checked = CommonGlobals.Store.Settings.LocaleSetup.ShowFractions;
            // Fractions can be toggled only when the unit of measure is inches.
            cbShowFractions.Enabled = CommonGlobals.Store.Settings.LocaleSetup.UnitOfMeasure == Types.UnitOfMeasure.Inches.guid;

            edDefaultMatWidth.Value = settings.StartMatWidth;
            edDefaultMatHeight.Value = settings.StartMatHeight;
            cbCutTheOutside.Checked = settings.CutTheOutside;
            edDefaultOpeningWidth.Value = settings.StartOpeningWidth;
            edDefaultOpeningHeight.Value = settings.StartOpeningHeight;
            edDefaultOpeningLayers.Value = settings.StartMatLayers;
            cbEnforceMinOpSize.Checked = settings.EnforceMinOpSize;
            edHorizSpacing.Value = settings.HorizSpacing;
            edVertSpacing.Value = settings.VertSpacing;
            edVGDistance.Value = settings.VgDistance;
            edTopBorder.Value = settings.TopBorder;
            edLeftBorder.Value = settings.LeftBorder;
            edRightBorder.Value = settings.RightBorder;
            edBottomBorder.Value = settings.BottomBorder;
            cbEvenBorders.Checked = settings.EvenBorders;
            cbLockBorders.Checked = settings.LockBorders;
            edDefaultExpWidth.Value = settings.FilletExposure;
            cbApplyBordersTo.SelectedIndex = settings.ApplyBordersTo == PositioningLayer.PreverseRoot ? 0 : 1;
            txtDefaultLMText.Text = settings.StartLMText;
            txtDefaultTTFText.Text = settings.StartTTFText;
            edLetterHeight.Value = settings.LetterHeight;
            edKerning.Value = settings.Kerning;
            edTracking.Value = settings.Tracking;
            if (!isCMC8000)
            {
                // The stored limit is 1-based and the combo index is 0-based. A limit of 4 selects
                // index 3.
                cbPenLimit.SelectedIndex = settings.PenVisibleLimit - 1;
                cbPens.Items.Clear();
                pens.Clear();
                for (var i = 1; i <= settings.Pens.Count; i++)
                {
                    // Each stored pen is copied into a new PenData built from its label, colour
                    // and width. Edits on this page then change these copies rather than the
                    // entries in settings.Pens.
                    pens.Add(new PenData(settings.Pens[i - 1].Label, settings.Pens[i - 1].Color, settings.Pens[i - 1].Width));
                }
                // Only the first PenVisibleLimit pens are offered in the selector. The rest stay
                // in the list and are saved unchanged.
                for (var i = 1; i <= settings.PenVisibleLimit; i++)
                {
                    cbPens.Items.Add(i.ToString());
                }
                if (cbPens.Items.Count > 0)
                {
                    // Selecting the first pen fills the pen label, colour and width controls
                    // through cbPens_SelectedIndexChanged.
                    cbPens.SelectedIndex = 0;
                }
                customPenColors = new int[settings.CustomPenColors.Length];
                for (var i = 0; i < settings.CustomPenColors.Length; i++)
                {
                    customPenColors[i] = settings.CustomPenColors[i];
                }
                vinylColor = settings.VinylColor;
                pnlVinylColor.BackColor = ColorUtil.FromInt(vinylColor, false);
                customVinylColors = new int[settings.CustomVinylColors.Length];
                for (var i = 0; i < settings.CustomVinylColors.Length; i++)
                {
                    customVinylColors[i] = settings.CustomVinylColors[i];
                }
                edBoxThickness.Value = settings.BoxThickness;
                edBoxThreshold.Value = settings.BoxCreaseThreshold;
                if (cbBoxChoice.Items.Count > 0)
                {
                    // The saved template ID is looked up among the loaded box plugins.
                    cbBoxChoice.SelectedItem = DesignerGlobals.PluginTemplates.BoxByID(settings.BoxDefaultTemplateID);
                }
            }
            edCameraTimeout.Value = settings.CameraConnectTimeout;
            edCameraRetries.Value = settings.CameraConnectRetries;
            edCameraInit.Value = settings.CameraInitTimeout;

            IsLoading = false;
        }

        private void rbRemPrevEditorSettings_CheckedChanged(object sender, EventArgs e)
        {
            // Switching radios unchecks the other one as well, so
            // rbStartWithEditorSettings_CheckedChanged also runs and updates the toggles.
            ValueChanged(sender, e);
        }

        private void rbStartWithEditorSettings_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged(sender, e);
            // The four toggles are editable only when the editor starts from them rather than from
            // the previous session.
            EnableToggleSwitches(rbStartWithEditorSettings.Checked);
        }

        private void SelectFirstComboBoxItem(ComboBox cbControl)
        {
            if (cbControl.Items.Count > 0)
            {
                cbControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Used by both the vinyl swatch panel and its Set Color button. On OK, the colour and
        /// custom palette are kept in fields until SaveChanges.
        /// </summary>
        private void SelectVinylColor(object sender, EventArgs e)
        {
            colorDialog.Color = ColorUtil.FromInt(vinylColor, false);
            colorDialog.CustomColors = customVinylColors;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                vinylColor = colorDialog.Color.ToArgb();
                pnlVinylColor.BackColor = ColorUtil.FromInt(vinylColor, false);
                customVinylColors = colorDialog.CustomColors;
                ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Hides the pen, vinyl and box groups. The camera group stays visible.
        /// </summary>
        private void ShowCMC8000Controls()
        {
            wizGroupBox5.Visible = false;
            wizGroupBox6.Visible = false;
            wizGroupBox7.Visible = false;
        }

        private void txtPenLabel_TextChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (cbPens.SelectedIndex == -1)
            {
                return;
            }
            // Writes the typed label into the working pen for the current selection.
            pens[cbPens.SelectedIndex].Label = txtPenLabel.Text;
            ValueChanged(sender, e);
        }

        private void ucEditorDefaults_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(52101));
        }

        /// <summary>
        /// The shared change handler for most controls. It stays silent while values are being
        /// filled programmatically, and otherwise reports the page as changed through
        /// OnRecordChanged.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            OnRecordChanged();
        }

        #endregion Methods

    }
}
