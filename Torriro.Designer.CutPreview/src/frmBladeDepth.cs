/*
 * Edits the current opening and V-groove blade depths in a dialog whose behaviour depends on the
 * licensed hardware flavor read in the parameterized constructor. On Flex hardware the spinners
 * hold fractional thicknesses and the description boxes are hidden; on other hardware they hold
 * integer depths, and each depth has an editable description. Load fills the spinners first, then
 * copies the stored descriptions, then shows or rearranges fields. Throughout, the loading flag
 * stops the change handlers from treating these programmatic updates as user edits. Description
 * edits reach the saved defaults only through OK; callers read the chosen values back through the
 * public properties after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.CutEngine.Business;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Designer.Business;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.Designer.CutPreview
{
    public partial class frmBladeDepth : frmWizBaseForm
    {
        #region -- Member Fields --
        /// <summary>
        /// Depths above this value count as deep; in non-Flex mode choosing one triggers the Deep
        /// or Intricate license check in Depth_ValueChanged.
        /// </summary>
        private const int MAX_4552DEPTH = 15;
        /// <summary>
        /// Working copy of the stored depth descriptions, indexed by depth minus one, so depth 1
        /// uses entry 0.
        /// </summary>
        private List<string> depthLabels;
        /// <summary>
        /// Runs parallel to depthLabels, one flag per entry, so SaveLabels writes back only the
        /// descriptions the user edited.
        /// </summary>
        private List<bool> depthLabelChanged;
        /// <summary>
        /// Integer depths are used when the license is not Flex; matThickness and vGrooveThickness
        /// are used when it is.
        /// </summary>
        private int openingDepth;
        private int vGrooveDepth;
        private Single matThickness;
        private Single vGrooveThickness;
        private Boolean enableDeep;
        private Boolean enableIntricate;
        private Boolean cmc9000;
        private Boolean cmc9000AR;
        private Boolean cmcFlex;
        private Boolean using45;
        private Boolean using52;
        /// <summary>
        /// Set while code assigns spinner values or description text, so the change handlers ignore
        /// those updates.
        /// </summary>
        private Boolean loading;
        #endregion

        #region -- Constructor --
        /// <summary>
        /// Leaves all license flags false because SetLicenseFlags runs only in the parameterized
        /// constructor.
        /// </summary>
        public frmBladeDepth()
            : base()
        {
            InitializeComponent();
        }

        public frmBladeDepth(Single matThickness, Single vGrooveThickness, Boolean using45, Boolean using52)
            : this()
        {
            SetLicenseFlags();
            // The flags must be set first because they decide how the incoming values are
            // interpreted.
            if (this.cmcFlex)
            {
                this.matThickness = matThickness;
                this.vGrooveThickness = vGrooveThickness;
            }
            else
            {
                // The cast truncates, so a value of 7.9 becomes depth 7.
                this.openingDepth = (int)matThickness;
                this.vGrooveDepth = (int)vGrooveThickness;
            }
            this.using45 = using45;
            this.using52 = using52;
        }
        #endregion

        #region -- Form Events --
        private void frmBladeDepth_Load(object sender, EventArgs e)
        {
            LoadCaptions();
            // Spinner values must be set before DisplayLabels, because it picks each description
            // by the spinner's current value.
            SetFieldValues();
            // Must run before DisplayLabels, which indexes into depthLabels.
            InitializeLabels();
            if (this.cmcFlex)
            {
                ConfigureFlexFields();
            }
            else
            {
                DisplayLabels();
            }
            // Allow Deep for 4552WC
            if (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.JM300_4552WC)
            {
                // Runs last, so it replaces the designer's maximum of 32 only after the initial
                // values have been assigned.
                this.edOpeningDepth.MaximumValue = ControllerGlobals.MaxZ1DialDepth;
            }
        }

        /// <summary>
        /// Caller reads this after the dialog closes to decide whether the new depth goes to every
        /// layer.
        /// </summary>
        public Boolean ApplyAllLayers
        {
            get { return this.cbApplyToAllLayers.Checked; }
        }

        #region -- Support Methods --
        private void LoadCaptions()
        {
            this.Text = Localization.GetLocaleString(Localization.iBladeDepth);
            this.cbApplyToAllLayers.Text = Localization.GetLocaleString(Localization.iApplyBladeDepthTo);

            this.pnlMain.Caption = Localization.GetLocaleString(Localization.iBladeDepthsMessage);
            this.lblOpeningDepth.Text = Localization.GetLocaleString(Localization.iOpeningDepth) + ":";
            this.lblVGrooveDepth.Text = Localization.GetLocaleString(Localization.iVGrooveDepth) + ":";
            this.lblOpengingDepthLabel.Text = Localization.GetLocaleString(Localization.iDepthDesc) + ":";
            this.lblVGrooveDepthLabel.Text = Localization.GetLocaleString(Localization.iDepthDesc) + ":";

            // On Flex the opening button gets a different caption.
            this.btnOpSetAsDefault.Text = this.cmcFlex ? Localization.GetLocaleString(Localization.iSetCutDepthAsDefault) : Localization.GetLocaleString(Localization.iSetAsDefault);
            this.btnVGSetAsDefault.Text = Localization.GetLocaleString(Localization.iSetAsDefault);

            this.btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);
            this.btnOK.Text = Localization.GetLocaleString(Localization.iOK);
        }

        private void ConfigureFlexFields()
        {
            SetThicknessIncrements(this.edOpeningDepth);
            SetThicknessIncrements(this.edVGrooveDepth);
            this.lblOpengingDepthLabel.Visible = false;
            this.txtOpeningDepthLabel.Visible = false;
            this.lblVGrooveDepthLabel.Visible = false;
            this.txtVGrooveDepthLabel.Visible = false;
            // Moves each button into the gap left by its hidden description box and widens it to
            // 124 pixels.
            this.btnOpSetAsDefault.Location = new Point(this.txtOpeningDepthLabel.Location.X, this.btnOpSetAsDefault.Location.Y);
            this.btnVGSetAsDefault.Location = new Point(this.txtVGrooveDepthLabel.Location.X, this.btnVGSetAsDefault.Location.Y);
            this.btnOpSetAsDefault.Size = new Size(124, this.btnOpSetAsDefault.Height);
            this.btnVGSetAsDefault.Size = new Size(124, this.btnVGSetAsDefault.Height);
        }

        private void SetFieldValues()
        {
            this.loading = true;
            if (this.cmcFlex)
            {
                this.edOpeningDepth.Value = this.matThickness;
                this.edVGrooveDepth.Value = this.vGrooveThickness;

            }
            else
            {
                this.edOpeningDepth.Value = openingDepth;
                this.edVGrooveDepth.Value = vGrooveDepth;
            }
            this.loading = false;
        }

        private void SetLicenseFlags()
        {
            LicenseDetails licenseDetailsParsed = TWizLicense.ReadProductLicenseDetails(TWizLicense.DesignProductCode);
            // Uses the enum ordering, so any flavor ordered at or after CMC counts; if no license
            // is found, all hardware flags stay false.
            cmc9000 = (licenseDetailsParsed != null && licenseDetailsParsed.Flavor >= WizHardwareFlavor.CMC);
            cmc9000AR = (licenseDetailsParsed != null && (licenseDetailsParsed.Flavor == WizHardwareFlavor.CMCAR600
                || licenseDetailsParsed.Flavor == WizHardwareFlavor.CMC_AR700 || licenseDetailsParsed.Flavor == WizHardwareFlavor.CMC_AR900
                || licenseDetailsParsed.Flavor == WizHardwareFlavor.CMCAR600D || licenseDetailsParsed.Flavor == WizHardwareFlavor.JM300_4552WC
                || licenseDetailsParsed.Flavor == WizHardwareFlavor.RC500));
            cmcFlex = (licenseDetailsParsed != null && licenseDetailsParsed.Flavor == WizHardwareFlavor.FLEX);
            enableDeep = CMCTool.IsToolLicensed(ToolType.eDeep);
            enableIntricate = CMCTool.IsToolLicensed(ToolType.eIntricate);
        }

        private void InitializeLabels()
        {
            depthLabels = new List<string>();
            for (int x = 0; x < DesignerGlobals.Defaults.BladeDepthDesc.Length; x++)
            {
                depthLabels.Add(DesignerGlobals.Defaults.BladeDepthDesc[x]);
            }
            depthLabelChanged = new List<bool>();
            for (int x = 0; x < DesignerGlobals.Defaults.BladeDepthDesc.Length; x++)
            {
                depthLabelChanged.Add(false);
            }

        }

        private void DisplayLabels()
        {
            if (depthLabels.Count == 0) return;
            this.loading = true;
            // For a spinner at 3 this shows depthLabels[2]; a value of 0 shows an empty box
            // instead of reading index -1.
            this.txtOpeningDepthLabel.Text = this.edOpeningDepth.Value > 0 ? depthLabels[Framework.ToInt(this.edOpeningDepth.Value) - 1] : string.Empty;
            this.txtVGrooveDepthLabel.Text = this.edVGrooveDepth.Value > 0 ? depthLabels[Framework.ToInt(this.edVGrooveDepth.Value) - 1] : string.Empty;
            this.loading = false;
        }

        /// <summary>
        /// Only flagged entries are copied back, but the settings are saved even when nothing
        /// changed.
        /// </summary>
        private void SaveLabels()
        {
            for (int x = 0; x < depthLabelChanged.Count; x++)
            {
                if (depthLabelChanged[x])
                {
                    DesignerGlobals.Defaults.BladeDepthDesc[x] = depthLabels[x];
                }
            }
            DesignerGlobals.Defaults.SaveDesignerSettings();
        }
        #endregion

        #region -- Field Events --
        private void txtOpeningDepthLabel_TextChanged(object sender, EventArgs e)
        {
            if (this.loading || Framework.ToInt(this.edOpeningDepth.Value) < 1) return;
            // Both description boxes write into the same list, so when both spinners show the same
            // depth they edit one shared description.
            this.depthLabels[Framework.ToInt(this.edOpeningDepth.Value) - 1] = this.txtOpeningDepthLabel.Text;
            this.depthLabelChanged[Framework.ToInt(this.edOpeningDepth.Value) - 1] = true;
        }

        private void txtVGrooveDepthLabel_TextChanged(object sender, EventArgs e)
        {
            if (this.loading || Framework.ToInt(this.edVGrooveDepth.Value) < 1) return;
            this.depthLabels[Framework.ToInt(this.edVGrooveDepth.Value) - 1] = this.txtVGrooveDepthLabel.Text;
            this.depthLabelChanged[Framework.ToInt(this.edVGrooveDepth.Value) - 1] = true;
        }

        private void Depth_ValueChanged(object sender, EventArgs e)
        {
            if (this.loading) return;
            if (this.cmcFlex)
            {
                // Tag 2 marks the V-groove spinner, so only a V-groove change enables the default
                // button.
                int tag = Framework.ToInt((((Control)sender).Tag));
                if (tag == 2)
                {
                    this.btnApplyVGDepthDefault.Enabled = true;
                }
            }
            else
            {
                // Refreshes the descriptions so each box follows its spinner's new depth.
                DisplayLabels();
                if (Framework.ToInt(((WizUpDown2)sender).Value) > MAX_4552DEPTH) // depth from 16 to 32 is only applicable for 9000, 7000, RC500 machines
                {
                    if (this.cmc9000 || this.cmc9000AR)
                    {
                        // The Deep check comes first, so if both blades are in use and both
                        // licenses are missing, only the Deep warning appears; either way the
                        // value is kept.
                        if (!this.enableDeep && this.using45)
                        {
                            MessageBox.Show(Localization.GetLocaleString(Localization.iNoDeepLicense), Localization.GetLocaleString(Localization.iBladeDepth), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else if (!this.enableIntricate && this.using52)
                        {
                            MessageBox.Show(Localization.GetLocaleString(Localization.iNoIntricateLicense), Localization.GetLocaleString(Localization.iBladeDepth), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }

        private void SetAsDefault_Click(object sender, EventArgs e)
        {
            // Tag 1 marks the opening button and tag 2 the V-groove button; any other tag does
            // nothing.
            int depthType = Framework.ToInt(((Control)sender).Tag);
            if (this.cmcFlex)
            {
                if (depthType == 1)
                {
                    // In Flex mode this sends edMatThickness, not edOpeningDepth, to the spooler.
                    ControllerGlobals.Spooler.SetFlexDepth(this.edMatThickness.Value);
                }
                else if (depthType == 2)
                {
                    DesignerGlobals.Defaults.StartVGThickness = this.edVGrooveThickness.Value;
                    DesignerGlobals.Defaults.SaveDesignerSettings();
                    this.btnApplyVGDepthDefault.Enabled = false;
                }
            }
            else
            {
                if (depthType == 1)
                {
                    // The spinner's float value is converted to an integer depth before it is
                    // stored.
                    DesignerGlobals.Defaults.StartMatBladeDepth = Framework.ToInt(this.edOpeningDepth.Value);
                    DesignerGlobals.Defaults.SaveDesignerSettings();
                }
                else if (depthType == 2)
                {
                    DesignerGlobals.Defaults.StartVGBladeDepth = Framework.ToInt(this.edVGrooveDepth.Value);
                    DesignerGlobals.Defaults.SaveDesignerSettings();
                }
            }
        }
        #endregion

        #region -- Form Buttons --
        private void frmBladeDepth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {	// treat enter key as OK button click
                // Enter and Escape go through the same handlers as the buttons, so Enter also
                // saves edited descriptions.
                btnOK_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {	// treat escape key as Cancel button click
                btnCancel_Click(sender, e);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Descriptions are saved only on OK, so Cancel drops every description edit.
            this.SaveLabels();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region -- Properties --
        /// <summary>
        /// These return the spinners' live values, so the caller gets a depth or a thickness
        /// depending on the license mode.
        /// </summary>
        public Single OpeningDepth { get { return this.edOpeningDepth.Value; } }
        public Single VGrooveDepth { get { return this.edVGrooveDepth.Value; } }
        #endregion
        #endregion

        private void btnSetBladeDepth_Click(object sender, EventArgs e)
        {
            // Sends the thickness to the spooler right away without closing the dialog.
            ControllerGlobals.Spooler.SetFlexDepth(this.edMatThickness.Value);
        }

        private void btnApplyVGDepthDefault_Click(object sender, EventArgs e)
        {
            // Matches the tag 2 Flex branch of SetAsDefault_Click and disables the button until
            // the thickness changes again.
            DesignerGlobals.Defaults.StartVGThickness = this.edVGrooveThickness.Value;
            DesignerGlobals.Defaults.SaveDesignerSettings();
            this.btnApplyVGDepthDefault.Enabled = false;
        }

        private void edVGrooveThickness_ValueChanged(object sender, EventArgs e)
        {
            // Skips the programmatic load so the button only enables after a real edit.
            if (this.loading) return;
            this.btnApplyVGDepthDefault.Enabled = true;
        }

        
    }
}
