using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Controls;

namespace Torriro.Designer.Admin
{
    partial class ucEditorDefaults
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEditorDefaults));
            this.edVGDistance = new WizUpDown2();
            this.lblVGDistance = new Label();
            this.edVertSpacing = new WizUpDown2();
            this.lblVertSpacing = new Label();
            this.edHorizSpacing = new WizUpDown2();
            this.lblHorizSpacing = new Label();
            this.lblPenColor = new Label();
            this.lblPenLabel = new Label();
            this.cbPens = new ComboBox();
            this.txtPenLabel = new WizTextBox();
            this.lblPen = new Label();
            this.pnlPenColor = new Panel();
            this.colorDialog = new ColorDialog();
            this.rbStartWithEditorSettings = new RadioButton();
            this.rbRemPrevEditorSettings = new RadioButton();
            this.cbSkipNewOpenings = new CheckBox();
            this.cbAutoLabelMultiOpenings = new CheckBox();
            this.edDefaultOpeningLayers = new WizUpDown2();
            this.lblStartLayers = new Label();
            this.edDefaultOpeningHeight = new WizUpDown2();
            this.edDefaultOpeningWidth = new WizUpDown2();
            this.lblDefaultOpeningOptions = new Label();
            this.edDefaultMatHeight = new WizUpDown2();
            this.lblMatHeight = new Label();
            this.edDefaultMatWidth = new WizUpDown2();
            this.lblMatWidth = new Label();
            this.lblDefaultMatOptions = new Label();
            this.cbCutTheOutside = new CheckBox();
            this.cbEnforceMinOpSize = new CheckBox();
            this.cbLockBorders = new CheckBox();
            this.cbEvenBorders = new CheckBox();
            this.edTracking = new WizUpDown2();
            this.lblTracking = new Label();
            this.edKerning = new WizUpDown2();
            this.lblKerning = new Label();
            this.edLetterHeight = new WizUpDown2();
            this.lblLetterHeight = new Label();
            this.txtDefaultTTFText = new WizTextBox();
            this.lblTTFOptions = new Label();
            this.txtDefaultLMText = new WizTextBox();
            this.lblLetterMatOptions = new Label();
            this.btnSetPenColor = new WizButton();
            this.cbRememberLastWidth = new WizCheckBox(this.components);
            this.edDefaultExpWidth = new WizUpDown2();
            this.label7 = new Label();
            this.togglePositioning = new WizButton();
            this.toggleBorders = new WizButton();
            this.toggleGuides = new WizButton();
            this.toggleDynamicOutsides = new WizButton();
            this.lblTopBorder = new Label();
            this.edTopBorder = new WizUpDown2();
            this.lblLeftBorder = new Label();
            this.edLeftBorder = new WizUpDown2();
            this.lblRightBorder = new Label();
            this.edRightBorder = new WizUpDown2();
            this.lblBottomBorder = new Label();
            this.edBottomBorder = new WizUpDown2();
            this.btnSetVinylColor = new WizButton();
            this.lblVinylColor = new Label();
            this.pnlVinylColor = new Panel();
            this.edBoxThickness = new WizUpDown2();
            this.lblThickness = new Label();
            this.cbPenLimit = new ComboBox();
            this.lblLimitPen = new Label();
            this.wizGroupBox2 = new WizGroupBox();
            this.cbShowFractions = new CheckBox();
            this.cbWinkCameraOn = new CheckBox();
            this.wizGroupBox3 = new WizGroupBox();
            this.wizGroupBox1 = new WizGroupBox();
            this.cbApplyBordersTo = new ComboBox();
            this.lblApplyBordersTo = new Label();
            this.wizGroupBox4 = new WizGroupBox();
            this.wizGroupBox5 = new WizGroupBox();
            this.lblPenWidth = new Label();
            this.edPenWidth = new WizUpDown2();
            this.wizGroupBox6 = new WizGroupBox();
            this.wizGroupBox7 = new WizGroupBox();
            this.lblBoxThreshold = new Label();
            this.edBoxThreshold = new WizUpDown2();
            this.wizGroupBox8 = new WizGroupBox();
            this.edCameraInit = new WizUpDown2();
            this.label2 = new Label();
            this.edCameraRetries = new WizUpDown2();
            this.edCameraTimeout = new WizUpDown2();
            this.label1 = new Label();
            this.label3 = new Label();
            this.toolTip = new ToolTip(this.components);
            this.cbBoxChoice = new ComboBox();
            this.label4 = new Label();
            this.wizGroupBox2.SuspendLayout();
            this.wizGroupBox3.SuspendLayout();
            this.wizGroupBox1.SuspendLayout();
            this.wizGroupBox4.SuspendLayout();
            this.wizGroupBox5.SuspendLayout();
            this.wizGroupBox6.SuspendLayout();
            this.wizGroupBox7.SuspendLayout();
            this.wizGroupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // edVGDistance
            // 
            this.edVGDistance.AltIncrement = 0.01F;
            this.edVGDistance.BackColor = SystemColors.ActiveCaption;
            this.edVGDistance.ButtonsUseParentFont = false;
            this.edVGDistance.ButtonWidth = 18;
            this.edVGDistance.CtrlIncrement = 0.25F;
            this.edVGDistance.Increment = 0.0625F;
            this.edVGDistance.IntegerOnly = false;
            this.edVGDistance.Location = new Point(134, 174);
            this.edVGDistance.MaximumValue = 1000000F;
            this.edVGDistance.MinimumValue = 0F;
            this.edVGDistance.Name = "edVGDistance";
            this.edVGDistance.ReadOnly = false;
            this.edVGDistance.SelectionLength = 0;
            this.edVGDistance.Size = new Size(84, 23);
            this.edVGDistance.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edVGDistance.TabIndex = 18;
            this.edVGDistance.Tag = "29";
            this.edVGDistance.Value = 0F;
            this.edVGDistance.ValueString = "0";
            this.edVGDistance.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblVGDistance
            // 
            this.lblVGDistance.AutoSize = true;
            this.lblVGDistance.Location = new Point(6, 176);
            this.lblVGDistance.Name = "lblVGDistance";
            this.lblVGDistance.Size = new Size(113, 16);
            this.lblVGDistance.TabIndex = 40;
            this.lblVGDistance.Text = "VGroove Distance:";
            // 
            // edVertSpacing
            // 
            this.edVertSpacing.AltIncrement = 0.01F;
            this.edVertSpacing.BackColor = SystemColors.ActiveCaption;
            this.edVertSpacing.ButtonsUseParentFont = false;
            this.edVertSpacing.ButtonWidth = 18;
            this.edVertSpacing.CtrlIncrement = 0.25F;
            this.edVertSpacing.Increment = 0.0625F;
            this.edVertSpacing.IntegerOnly = false;
            this.edVertSpacing.Location = new Point(134, 145);
            this.edVertSpacing.MaximumValue = 1000000F;
            this.edVertSpacing.MinimumValue = 0F;
            this.edVertSpacing.Name = "edVertSpacing";
            this.edVertSpacing.ReadOnly = false;
            this.edVertSpacing.SelectionLength = 0;
            this.edVertSpacing.Size = new Size(84, 23);
            this.edVertSpacing.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edVertSpacing.TabIndex = 17;
            this.edVertSpacing.Tag = "30";
            this.edVertSpacing.Value = 0F;
            this.edVertSpacing.ValueString = "0";
            this.edVertSpacing.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblVertSpacing
            // 
            this.lblVertSpacing.AutoSize = true;
            this.lblVertSpacing.Location = new Point(6, 147);
            this.lblVertSpacing.Name = "lblVertSpacing";
            this.lblVertSpacing.Size = new Size(105, 16);
            this.lblVertSpacing.TabIndex = 40;
            this.lblVertSpacing.Text = "Vertical Spacing:";
            // 
            // edHorizSpacing
            // 
            this.edHorizSpacing.AltIncrement = 0.01F;
            this.edHorizSpacing.BackColor = SystemColors.ActiveCaption;
            this.edHorizSpacing.ButtonsUseParentFont = false;
            this.edHorizSpacing.ButtonWidth = 18;
            this.edHorizSpacing.CtrlIncrement = 0.25F;
            this.edHorizSpacing.Increment = 0.0625F;
            this.edHorizSpacing.IntegerOnly = false;
            this.edHorizSpacing.Location = new Point(134, 116);
            this.edHorizSpacing.MaximumValue = 1000000F;
            this.edHorizSpacing.MinimumValue = 0F;
            this.edHorizSpacing.Name = "edHorizSpacing";
            this.edHorizSpacing.ReadOnly = false;
            this.edHorizSpacing.SelectionLength = 0;
            this.edHorizSpacing.Size = new Size(84, 23);
            this.edHorizSpacing.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edHorizSpacing.TabIndex = 16;
            this.edHorizSpacing.Tag = "29";
            this.edHorizSpacing.Value = 0F;
            this.edHorizSpacing.ValueString = "0";
            this.edHorizSpacing.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblHorizSpacing
            // 
            this.lblHorizSpacing.AutoSize = true;
            this.lblHorizSpacing.Location = new Point(6, 118);
            this.lblHorizSpacing.Name = "lblHorizSpacing";
            this.lblHorizSpacing.Size = new Size(119, 16);
            this.lblHorizSpacing.TabIndex = 38;
            this.lblHorizSpacing.Text = "Horizontal Spacing:";
            // 
            // lblPenColor
            // 
            this.lblPenColor.AutoSize = true;
            this.lblPenColor.Location = new Point(6, 81);
            this.lblPenColor.Name = "lblPenColor";
            this.lblPenColor.Size = new Size(43, 16);
            this.lblPenColor.TabIndex = 12;
            this.lblPenColor.Text = "Color:";
            // 
            // lblPenLabel
            // 
            this.lblPenLabel.AutoSize = true;
            this.lblPenLabel.Location = new Point(6, 52);
            this.lblPenLabel.Name = "lblPenLabel";
            this.lblPenLabel.Size = new Size(43, 16);
            this.lblPenLabel.TabIndex = 11;
            this.lblPenLabel.Text = "Label:";
            // 
            // cbPens
            // 
            this.cbPens.BackColor = SystemColors.Window;
            this.cbPens.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPens.FormattingEnabled = true;
            this.cbPens.Location = new Point(120, 20);
            this.cbPens.Name = "cbPens";
            this.cbPens.Size = new Size(42, 24);
            this.cbPens.TabIndex = 32;
            this.cbPens.SelectedIndexChanged += new System.EventHandler(this.cbPens_SelectedIndexChanged);
            // 
            // txtPenLabel
            // 
            this.txtPenLabel.AllowNonIndexedText = false;
            this.txtPenLabel.BorderStyle = BorderStyle.FixedSingle;
            this.txtPenLabel.CueText = null;
            this.txtPenLabel.DataStorage = null;
            this.txtPenLabel.HighlightColor = Color.LemonChiffon;
            this.txtPenLabel.Location = new Point(120, 50);
            this.txtPenLabel.Name = "txtPenLabel";
            this.txtPenLabel.SelectedIndex = -1;
            this.txtPenLabel.Size = new Size(172, 23);
            this.txtPenLabel.TabIndex = 33;
            this.txtPenLabel.TextChanged += new System.EventHandler(this.txtPenLabel_TextChanged);
            // 
            // lblPen
            // 
            this.lblPen.AutoSize = true;
            this.lblPen.Location = new Point(6, 23);
            this.lblPen.Name = "lblPen";
            this.lblPen.Size = new Size(34, 16);
            this.lblPen.TabIndex = 6;
            this.lblPen.Text = "Pen:";
            // 
            // pnlPenColor
            // 
            this.pnlPenColor.BackColor = Color.Black;
            this.pnlPenColor.BorderStyle = BorderStyle.FixedSingle;
            this.pnlPenColor.Cursor = Cursors.Hand;
            this.pnlPenColor.Location = new Point(120, 79);
            this.pnlPenColor.Name = "pnlPenColor";
            this.pnlPenColor.Size = new Size(23, 22);
            this.pnlPenColor.TabIndex = 34;
            this.pnlPenColor.Click += new System.EventHandler(this.btnSelectPenColor_Click);
            // 
            // rbStartWithEditorSettings
            // 
            this.rbStartWithEditorSettings.AutoSize = true;
            this.rbStartWithEditorSettings.Location = new Point(6, 46);
            this.rbStartWithEditorSettings.Name = "rbStartWithEditorSettings";
            this.rbStartWithEditorSettings.Size = new Size(182, 20);
            this.rbStartWithEditorSettings.TabIndex = 2;
            this.rbStartWithEditorSettings.Tag = "16";
            this.rbStartWithEditorSettings.Text = "Start With Toggle Settings:";
            this.rbStartWithEditorSettings.UseVisualStyleBackColor = true;
            this.rbStartWithEditorSettings.CheckedChanged += new System.EventHandler(this.rbStartWithEditorSettings_CheckedChanged);
            // 
            // rbRemPrevEditorSettings
            // 
            this.rbRemPrevEditorSettings.AutoSize = true;
            this.rbRemPrevEditorSettings.Checked = true;
            this.rbRemPrevEditorSettings.Location = new Point(6, 22);
            this.rbRemPrevEditorSettings.Name = "rbRemPrevEditorSettings";
            this.rbRemPrevEditorSettings.Size = new Size(141, 20);
            this.rbRemPrevEditorSettings.TabIndex = 1;
            this.rbRemPrevEditorSettings.TabStop = true;
            this.rbRemPrevEditorSettings.Tag = "15";
            this.rbRemPrevEditorSettings.Text = "Remember Previous";
            this.rbRemPrevEditorSettings.UseVisualStyleBackColor = true;
            this.rbRemPrevEditorSettings.CheckedChanged += new System.EventHandler(this.rbRemPrevEditorSettings_CheckedChanged);
            // 
            // cbSkipNewOpenings
            // 
            this.cbSkipNewOpenings.AutoSize = true;
            this.cbSkipNewOpenings.Location = new Point(6, 213);
            this.cbSkipNewOpenings.Name = "cbSkipNewOpenings";
            this.cbSkipNewOpenings.Size = new Size(143, 20);
            this.cbSkipNewOpenings.TabIndex = 7;
            this.cbSkipNewOpenings.Tag = "22";
            this.cbSkipNewOpenings.Text = "Skip New Openings?";
            this.cbSkipNewOpenings.UseVisualStyleBackColor = true;
            this.cbSkipNewOpenings.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbAutoLabelMultiOpenings
            // 
            this.cbAutoLabelMultiOpenings.AutoSize = true;
            this.cbAutoLabelMultiOpenings.Location = new Point(6, 242);
            this.cbAutoLabelMultiOpenings.Name = "cbAutoLabelMultiOpenings";
            this.cbAutoLabelMultiOpenings.Size = new Size(181, 20);
            this.cbAutoLabelMultiOpenings.TabIndex = 8;
            this.cbAutoLabelMultiOpenings.Tag = "25";
            this.cbAutoLabelMultiOpenings.Text = "Auto Label Multi Openings?";
            this.cbAutoLabelMultiOpenings.UseVisualStyleBackColor = true;
            this.cbAutoLabelMultiOpenings.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // edDefaultOpeningLayers
            // 
            this.edDefaultOpeningLayers.AltIncrement = 0.01F;
            this.edDefaultOpeningLayers.BackColor = SystemColors.ActiveCaption;
            this.edDefaultOpeningLayers.ButtonsUseParentFont = false;
            this.edDefaultOpeningLayers.ButtonWidth = 18;
            this.edDefaultOpeningLayers.CtrlIncrement = 0.25F;
            this.edDefaultOpeningLayers.Increment = 1F;
            this.edDefaultOpeningLayers.IntegerOnly = true;
            this.edDefaultOpeningLayers.Location = new Point(134, 87);
            this.edDefaultOpeningLayers.MaximumValue = 1000000F;
            this.edDefaultOpeningLayers.MinimumValue = 0F;
            this.edDefaultOpeningLayers.Name = "edDefaultOpeningLayers";
            this.edDefaultOpeningLayers.ReadOnly = false;
            this.edDefaultOpeningLayers.SelectionLength = 0;
            this.edDefaultOpeningLayers.Size = new Size(84, 23);
            this.edDefaultOpeningLayers.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edDefaultOpeningLayers.TabIndex = 15;
            this.edDefaultOpeningLayers.Tag = "31";
            this.edDefaultOpeningLayers.Value = 0F;
            this.edDefaultOpeningLayers.ValueString = "0";
            this.edDefaultOpeningLayers.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblStartLayers
            // 
            this.lblStartLayers.AutoSize = true;
            this.lblStartLayers.Location = new Point(6, 92);
            this.lblStartLayers.Name = "lblStartLayers";
            this.lblStartLayers.Size = new Size(78, 16);
            this.lblStartLayers.TabIndex = 217;
            this.lblStartLayers.Text = "# of Layers:";
            // 
            // edDefaultOpeningHeight
            // 
            this.edDefaultOpeningHeight.AltIncrement = 0.01F;
            this.edDefaultOpeningHeight.BackColor = SystemColors.ActiveCaption;
            this.edDefaultOpeningHeight.ButtonsUseParentFont = false;
            this.edDefaultOpeningHeight.ButtonWidth = 18;
            this.edDefaultOpeningHeight.CtrlIncrement = 0.25F;
            this.edDefaultOpeningHeight.Increment = 0.0625F;
            this.edDefaultOpeningHeight.IntegerOnly = false;
            this.edDefaultOpeningHeight.Location = new Point(224, 49);
            this.edDefaultOpeningHeight.MaximumValue = 1000000F;
            this.edDefaultOpeningHeight.MinimumValue = 0F;
            this.edDefaultOpeningHeight.Name = "edDefaultOpeningHeight";
            this.edDefaultOpeningHeight.ReadOnly = false;
            this.edDefaultOpeningHeight.SelectionLength = 0;
            this.edDefaultOpeningHeight.Size = new Size(84, 23);
            this.edDefaultOpeningHeight.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edDefaultOpeningHeight.TabIndex = 14;
            this.edDefaultOpeningHeight.Tag = "30";
            this.edDefaultOpeningHeight.Value = 0F;
            this.edDefaultOpeningHeight.ValueString = "0";
            this.edDefaultOpeningHeight.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // edDefaultOpeningWidth
            // 
            this.edDefaultOpeningWidth.AltIncrement = 0.01F;
            this.edDefaultOpeningWidth.BackColor = SystemColors.ActiveCaption;
            this.edDefaultOpeningWidth.ButtonsUseParentFont = false;
            this.edDefaultOpeningWidth.ButtonWidth = 18;
            this.edDefaultOpeningWidth.CtrlIncrement = 0.25F;
            this.edDefaultOpeningWidth.Increment = 0.0625F;
            this.edDefaultOpeningWidth.IntegerOnly = false;
            this.edDefaultOpeningWidth.Location = new Point(134, 49);
            this.edDefaultOpeningWidth.MaximumValue = 1000000F;
            this.edDefaultOpeningWidth.MinimumValue = 0F;
            this.edDefaultOpeningWidth.Name = "edDefaultOpeningWidth";
            this.edDefaultOpeningWidth.ReadOnly = false;
            this.edDefaultOpeningWidth.SelectionLength = 0;
            this.edDefaultOpeningWidth.Size = new Size(84, 23);
            this.edDefaultOpeningWidth.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edDefaultOpeningWidth.TabIndex = 13;
            this.edDefaultOpeningWidth.Tag = "29";
            this.edDefaultOpeningWidth.Value = 0F;
            this.edDefaultOpeningWidth.ValueString = "0";
            this.edDefaultOpeningWidth.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblDefaultOpeningOptions
            // 
            this.lblDefaultOpeningOptions.AutoSize = true;
            this.lblDefaultOpeningOptions.Location = new Point(6, 51);
            this.lblDefaultOpeningOptions.Name = "lblDefaultOpeningOptions";
            this.lblDefaultOpeningOptions.Size = new Size(88, 16);
            this.lblDefaultOpeningOptions.TabIndex = 212;
            this.lblDefaultOpeningOptions.Text = "Opening Size:";
            // 
            // edDefaultMatHeight
            // 
            this.edDefaultMatHeight.AltIncrement = 0.01F;
            this.edDefaultMatHeight.BackColor = SystemColors.ActiveCaption;
            this.edDefaultMatHeight.ButtonsUseParentFont = false;
            this.edDefaultMatHeight.ButtonWidth = 18;
            this.edDefaultMatHeight.CtrlIncrement = 0.25F;
            this.edDefaultMatHeight.Increment = 0.0625F;
            this.edDefaultMatHeight.IntegerOnly = false;
            this.edDefaultMatHeight.Location = new Point(224, 20);
            this.edDefaultMatHeight.MaximumValue = 1000000F;
            this.edDefaultMatHeight.MinimumValue = 0F;
            this.edDefaultMatHeight.Name = "edDefaultMatHeight";
            this.edDefaultMatHeight.ReadOnly = false;
            this.edDefaultMatHeight.SelectionLength = 0;
            this.edDefaultMatHeight.Size = new Size(84, 23);
            this.edDefaultMatHeight.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edDefaultMatHeight.TabIndex = 12;
            this.edDefaultMatHeight.Tag = "27";
            this.edDefaultMatHeight.Value = 0F;
            this.edDefaultMatHeight.ValueString = "0";
            this.edDefaultMatHeight.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblMatHeight
            // 
            this.lblMatHeight.AutoSize = true;
            this.lblMatHeight.Location = new Point(221, -1);
            this.lblMatHeight.Name = "lblMatHeight";
            this.lblMatHeight.Size = new Size(49, 16);
            this.lblMatHeight.TabIndex = 210;
            this.lblMatHeight.Text = "Height:";
            // 
            // edDefaultMatWidth
            // 
            this.edDefaultMatWidth.AltIncrement = 0.01F;
            this.edDefaultMatWidth.BackColor = SystemColors.Window;
            this.edDefaultMatWidth.ButtonsUseParentFont = false;
            this.edDefaultMatWidth.ButtonWidth = 18;
            this.edDefaultMatWidth.CtrlIncrement = 0.25F;
            this.edDefaultMatWidth.Increment = 0.0625F;
            this.edDefaultMatWidth.IntegerOnly = false;
            this.edDefaultMatWidth.Location = new Point(134, 20);
            this.edDefaultMatWidth.MaximumValue = 1000000F;
            this.edDefaultMatWidth.MinimumValue = 0F;
            this.edDefaultMatWidth.Name = "edDefaultMatWidth";
            this.edDefaultMatWidth.ReadOnly = false;
            this.edDefaultMatWidth.SelectionLength = 0;
            this.edDefaultMatWidth.Size = new Size(84, 23);
            this.edDefaultMatWidth.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edDefaultMatWidth.TabIndex = 11;
            this.edDefaultMatWidth.Tag = "26";
            this.edDefaultMatWidth.Value = 0F;
            this.edDefaultMatWidth.ValueString = "0";
            this.edDefaultMatWidth.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblMatWidth
            // 
            this.lblMatWidth.AutoSize = true;
            this.lblMatWidth.Location = new Point(131, -1);
            this.lblMatWidth.Name = "lblMatWidth";
            this.lblMatWidth.Size = new Size(46, 16);
            this.lblMatWidth.TabIndex = 208;
            this.lblMatWidth.Text = "Width:";
            // 
            // lblDefaultMatOptions
            // 
            this.lblDefaultMatOptions.AutoSize = true;
            this.lblDefaultMatOptions.Location = new Point(6, 22);
            this.lblDefaultMatOptions.Name = "lblDefaultMatOptions";
            this.lblDefaultMatOptions.Size = new Size(84, 16);
            this.lblDefaultMatOptions.TabIndex = 207;
            this.lblDefaultMatOptions.Text = "Outside Size:";
            // 
            // cbCutTheOutside
            // 
            this.cbCutTheOutside.AutoSize = true;
            this.cbCutTheOutside.Location = new Point(6, 300);
            this.cbCutTheOutside.Name = "cbCutTheOutside";
            this.cbCutTheOutside.Size = new Size(121, 20);
            this.cbCutTheOutside.TabIndex = 10;
            this.cbCutTheOutside.Tag = "28";
            this.cbCutTheOutside.Text = "Cut the Outside?";
            this.cbCutTheOutside.UseVisualStyleBackColor = true;
            this.cbCutTheOutside.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbEnforceMinOpSize
            // 
            this.cbEnforceMinOpSize.AutoSize = true;
            this.cbEnforceMinOpSize.Location = new Point(6, 271);
            this.cbEnforceMinOpSize.Name = "cbEnforceMinOpSize";
            this.cbEnforceMinOpSize.Size = new Size(166, 20);
            this.cbEnforceMinOpSize.TabIndex = 9;
            this.cbEnforceMinOpSize.Tag = "32";
            this.cbEnforceMinOpSize.Text = "Enforce Minimum Sizes?";
            this.cbEnforceMinOpSize.UseVisualStyleBackColor = true;
            this.cbEnforceMinOpSize.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbLockBorders
            // 
            this.cbLockBorders.AutoSize = true;
            this.cbLockBorders.Location = new Point(9, 170);
            this.cbLockBorders.Name = "cbLockBorders";
            this.cbLockBorders.Size = new Size(106, 20);
            this.cbLockBorders.TabIndex = 26;
            this.cbLockBorders.Tag = "43";
            this.cbLockBorders.Text = "Lock Borders?";
            this.cbLockBorders.UseVisualStyleBackColor = true;
            this.cbLockBorders.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbEvenBorders
            // 
            this.cbEvenBorders.AutoSize = true;
            this.cbEvenBorders.Location = new Point(9, 146);
            this.cbEvenBorders.Name = "cbEvenBorders";
            this.cbEvenBorders.Size = new Size(108, 20);
            this.cbEvenBorders.TabIndex = 25;
            this.cbEvenBorders.Tag = "42";
            this.cbEvenBorders.Text = "Even Borders?";
            this.cbEvenBorders.UseVisualStyleBackColor = true;
            this.cbEvenBorders.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // edTracking
            // 
            this.edTracking.AltIncrement = 0.01F;
            this.edTracking.BackColor = SystemColors.ActiveCaption;
            this.edTracking.ButtonsUseParentFont = false;
            this.edTracking.ButtonWidth = 18;
            this.edTracking.CtrlIncrement = 0.25F;
            this.edTracking.Increment = 0.0625F;
            this.edTracking.IntegerOnly = false;
            this.edTracking.Location = new Point(120, 136);
            this.edTracking.MaximumValue = 1000000F;
            this.edTracking.MinimumValue = 0F;
            this.edTracking.Name = "edTracking";
            this.edTracking.ReadOnly = false;
            this.edTracking.SelectionLength = 0;
            this.edTracking.Size = new Size(84, 23);
            this.edTracking.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edTracking.TabIndex = 31;
            this.edTracking.Tag = "30";
            this.edTracking.Value = 0F;
            this.edTracking.ValueString = "0";
            this.edTracking.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblTracking
            // 
            this.lblTracking.AutoSize = true;
            this.lblTracking.Location = new Point(6, 138);
            this.lblTracking.Name = "lblTracking";
            this.lblTracking.Size = new Size(62, 16);
            this.lblTracking.TabIndex = 251;
            this.lblTracking.Text = "Tracking:";
            // 
            // edKerning
            // 
            this.edKerning.AltIncrement = 0.01F;
            this.edKerning.BackColor = SystemColors.ActiveCaption;
            this.edKerning.ButtonsUseParentFont = false;
            this.edKerning.ButtonWidth = 18;
            this.edKerning.CtrlIncrement = 0.25F;
            this.edKerning.Increment = 0.0625F;
            this.edKerning.IntegerOnly = false;
            this.edKerning.Location = new Point(120, 107);
            this.edKerning.MaximumValue = 1000000F;
            this.edKerning.MinimumValue = 0F;
            this.edKerning.Name = "edKerning";
            this.edKerning.ReadOnly = false;
            this.edKerning.SelectionLength = 0;
            this.edKerning.Size = new Size(84, 23);
            this.edKerning.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edKerning.TabIndex = 30;
            this.edKerning.Tag = "29";
            this.edKerning.Value = 0F;
            this.edKerning.ValueString = "0";
            this.edKerning.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblKerning
            // 
            this.lblKerning.AutoSize = true;
            this.lblKerning.Location = new Point(6, 109);
            this.lblKerning.Name = "lblKerning";
            this.lblKerning.Size = new Size(56, 16);
            this.lblKerning.TabIndex = 249;
            this.lblKerning.Text = "Kerning:";
            // 
            // edLetterHeight
            // 
            this.edLetterHeight.AltIncrement = 0.01F;
            this.edLetterHeight.BackColor = SystemColors.ActiveCaption;
            this.edLetterHeight.ButtonsUseParentFont = false;
            this.edLetterHeight.ButtonWidth = 18;
            this.edLetterHeight.CtrlIncrement = 0.25F;
            this.edLetterHeight.Increment = 0.0625F;
            this.edLetterHeight.IntegerOnly = false;
            this.edLetterHeight.Location = new Point(120, 78);
            this.edLetterHeight.MaximumValue = 1000000F;
            this.edLetterHeight.MinimumValue = 0F;
            this.edLetterHeight.Name = "edLetterHeight";
            this.edLetterHeight.ReadOnly = false;
            this.edLetterHeight.SelectionLength = 0;
            this.edLetterHeight.Size = new Size(84, 23);
            this.edLetterHeight.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edLetterHeight.TabIndex = 29;
            this.edLetterHeight.Tag = "30";
            this.edLetterHeight.Value = 0F;
            this.edLetterHeight.ValueString = "0";
            this.edLetterHeight.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblLetterHeight
            // 
            this.lblLetterHeight.AutoSize = true;
            this.lblLetterHeight.Location = new Point(6, 80);
            this.lblLetterHeight.Name = "lblLetterHeight";
            this.lblLetterHeight.Size = new Size(86, 16);
            this.lblLetterHeight.TabIndex = 247;
            this.lblLetterHeight.Text = "Letter Height:";
            // 
            // txtDefaultTTFText
            // 
            this.txtDefaultTTFText.AllowNonIndexedText = false;
            this.txtDefaultTTFText.BorderStyle = BorderStyle.FixedSingle;
            this.txtDefaultTTFText.CueText = null;
            this.txtDefaultTTFText.DataStorage = null;
            this.txtDefaultTTFText.HighlightColor = Color.LemonChiffon;
            this.txtDefaultTTFText.Location = new Point(120, 49);
            this.txtDefaultTTFText.Name = "txtDefaultTTFText";
            this.txtDefaultTTFText.SelectedIndex = -1;
            this.txtDefaultTTFText.Size = new Size(172, 23);
            this.txtDefaultTTFText.TabIndex = 28;
            this.txtDefaultTTFText.Tag = "48";
            this.txtDefaultTTFText.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblTTFOptions
            // 
            this.lblTTFOptions.AutoSize = true;
            this.lblTTFOptions.Location = new Point(6, 51);
            this.lblTTFOptions.Name = "lblTTFOptions";
            this.lblTTFOptions.Size = new Size(65, 16);
            this.lblTTFOptions.TabIndex = 238;
            this.lblTTFOptions.Text = "TTF Text:";
            // 
            // txtDefaultLMText
            // 
            this.txtDefaultLMText.AllowNonIndexedText = false;
            this.txtDefaultLMText.BackColor = Color.White;
            this.txtDefaultLMText.BorderStyle = BorderStyle.FixedSingle;
            this.txtDefaultLMText.CueText = null;
            this.txtDefaultLMText.DataStorage = null;
            this.txtDefaultLMText.HighlightColor = Color.LemonChiffon;
            this.txtDefaultLMText.Location = new Point(120, 20);
            this.txtDefaultLMText.Name = "txtDefaultLMText";
            this.txtDefaultLMText.SelectedIndex = -1;
            this.txtDefaultLMText.Size = new Size(172, 23);
            this.txtDefaultLMText.TabIndex = 27;
            this.txtDefaultLMText.Tag = "46";
            this.txtDefaultLMText.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblLetterMatOptions
            // 
            this.lblLetterMatOptions.AutoSize = true;
            this.lblLetterMatOptions.Location = new Point(6, 22);
            this.lblLetterMatOptions.Name = "lblLetterMatOptions";
            this.lblLetterMatOptions.Size = new Size(96, 16);
            this.lblLetterMatOptions.TabIndex = 233;
            this.lblLetterMatOptions.Text = "LetterMat Text:";
            // 
            // btnSetPenColor
            // 
            this.btnSetPenColor.BackColor = Color.Transparent;
            this.btnSetPenColor.BtnGlyph = null;
            this.btnSetPenColor.BtnImage = null;
            this.btnSetPenColor.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnSetPenColor.Checked = false;
            this.btnSetPenColor.CornerHighlightColor = Color.Empty;
            this.btnSetPenColor.Cursor = Cursors.Hand;
            this.btnSetPenColor.DialogResult = DialogResult.None;
            this.btnSetPenColor.FillColor = Color.White;
            this.btnSetPenColor.GlyphAlignment = WizGlyphAlignment.Right;
            this.btnSetPenColor.GlyphOffsetX = 0;
            this.btnSetPenColor.GlyphOffsetY = 0;
            this.btnSetPenColor.HoverColor = Color.Blue;
            this.btnSetPenColor.LabelOffsetX = 0;
            this.btnSetPenColor.LabelOffsetY = 0;
            this.btnSetPenColor.Location = new Point(149, 79);
            this.btnSetPenColor.Name = "btnSetPenColor";
            this.btnSetPenColor.NumGlyphs = 1;
            this.btnSetPenColor.PopupControl = null;
            this.btnSetPenColor.PopupMenu = null;
            this.btnSetPenColor.ShowCornerHighlight = false;
            this.btnSetPenColor.SideTabCaption = "";
            this.btnSetPenColor.Size = new Size(143, 23);
            this.btnSetPenColor.SplitPopupButton = false;
            this.btnSetPenColor.SuppressPopupGlyph = false;
            this.btnSetPenColor.TabDown = false;
            this.btnSetPenColor.TabIndex = 35;
            this.btnSetPenColor.Text = "Set Color";
            this.btnSetPenColor.ToggleOffText = "Off";
            this.btnSetPenColor.ToggleOnText = "On";
            this.btnSetPenColor.Type = WizButtonType.Standard;
            this.btnSetPenColor.Click += new System.EventHandler(this.btnSetPenColor_Click);
            // 
            // cbRememberLastWidth
            // 
            this.cbRememberLastWidth.AutoSize = true;
            this.cbRememberLastWidth.Location = new Point(9, 232);
            this.cbRememberLastWidth.Name = "cbRememberLastWidth";
            this.cbRememberLastWidth.Size = new Size(191, 20);
            this.cbRememberLastWidth.TabIndex = 20;
            this.cbRememberLastWidth.Tag = "8";
            this.cbRememberLastWidth.Text = "Remember Last Fillet Width?";
            this.cbRememberLastWidth.UseVisualStyleBackColor = true;
            this.cbRememberLastWidth.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // edDefaultExpWidth
            // 
            this.edDefaultExpWidth.AltIncrement = 0.01F;
            this.edDefaultExpWidth.BackColor = SystemColors.ActiveCaption;
            this.edDefaultExpWidth.ButtonsUseParentFont = false;
            this.edDefaultExpWidth.ButtonWidth = 18;
            this.edDefaultExpWidth.CtrlIncrement = 0.25F;
            this.edDefaultExpWidth.Increment = 0.0625F;
            this.edDefaultExpWidth.IntegerOnly = false;
            this.edDefaultExpWidth.Location = new Point(134, 203);
            this.edDefaultExpWidth.MaximumValue = 1000000F;
            this.edDefaultExpWidth.MinimumValue = 0F;
            this.edDefaultExpWidth.Name = "edDefaultExpWidth";
            this.edDefaultExpWidth.ReadOnly = false;
            this.edDefaultExpWidth.SelectionLength = 0;
            this.edDefaultExpWidth.Size = new Size(84, 23);
            this.edDefaultExpWidth.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edDefaultExpWidth.TabIndex = 19;
            this.edDefaultExpWidth.Tag = "7";
            this.edDefaultExpWidth.Value = 0F;
            this.edDefaultExpWidth.ValueString = "0";
            this.edDefaultExpWidth.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(6, 205);
            this.label7.Name = "label7";
            this.label7.Size = new Size(77, 16);
            this.label7.TabIndex = 260;
            this.label7.Text = "Fillet Width:";
            // 
            // togglePositioning
            // 
            this.togglePositioning.BackColor = Color.Transparent;
            this.togglePositioning.BtnGlyph = ((Image)(resources.GetObject("togglePositioning.BtnGlyph")));
            this.togglePositioning.BtnImage = null;
            this.togglePositioning.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.togglePositioning.Checked = false;
            this.togglePositioning.CornerHighlightColor = Color.Empty;
            this.togglePositioning.Cursor = Cursors.Hand;
            this.togglePositioning.DialogResult = DialogResult.None;
            this.togglePositioning.FillColor = Color.White;
            this.togglePositioning.GlyphAlignment = WizGlyphAlignment.Left;
            this.togglePositioning.GlyphOffsetX = 0;
            this.togglePositioning.GlyphOffsetY = 0;
            this.togglePositioning.HoverColor = Color.Blue;
            this.togglePositioning.LabelOffsetX = 0;
            this.togglePositioning.LabelOffsetY = 0;
            this.togglePositioning.Location = new Point(28, 166);
            this.togglePositioning.Name = "togglePositioning";
            this.togglePositioning.NumGlyphs = 2;
            this.togglePositioning.PopupControl = null;
            this.togglePositioning.PopupMenu = null;
            this.togglePositioning.ShowCornerHighlight = false;
            this.togglePositioning.SideTabCaption = "";
            this.togglePositioning.Size = new Size(141, 25);
            this.togglePositioning.SplitPopupButton = false;
            this.togglePositioning.SuppressPopupGlyph = false;
            this.togglePositioning.TabDown = false;
            this.togglePositioning.TabIndex = 6;
            this.togglePositioning.ToggleOffText = "Top";
            this.togglePositioning.ToggleOnText = "Bottom";
            this.togglePositioning.Type = WizButtonType.ToggleSwitch;
            this.togglePositioning.Click += new System.EventHandler(this.ValueChanged);
            // 
            // toggleBorders
            // 
            this.toggleBorders.BackColor = Color.Transparent;
            this.toggleBorders.BtnGlyph = ((Image)(resources.GetObject("toggleBorders.BtnGlyph")));
            this.toggleBorders.BtnImage = null;
            this.toggleBorders.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.toggleBorders.Checked = false;
            this.toggleBorders.CornerHighlightColor = Color.Empty;
            this.toggleBorders.Cursor = Cursors.Hand;
            this.toggleBorders.DialogResult = DialogResult.None;
            this.toggleBorders.FillColor = Color.White;
            this.toggleBorders.GlyphAlignment = WizGlyphAlignment.Left;
            this.toggleBorders.GlyphOffsetX = 0;
            this.toggleBorders.GlyphOffsetY = 0;
            this.toggleBorders.HoverColor = Color.Blue;
            this.toggleBorders.LabelOffsetX = 0;
            this.toggleBorders.LabelOffsetY = 0;
            this.toggleBorders.Location = new Point(28, 135);
            this.toggleBorders.Name = "toggleBorders";
            this.toggleBorders.NumGlyphs = 2;
            this.toggleBorders.PopupControl = null;
            this.toggleBorders.PopupMenu = null;
            this.toggleBorders.ShowCornerHighlight = false;
            this.toggleBorders.SideTabCaption = "";
            this.toggleBorders.Size = new Size(141, 25);
            this.toggleBorders.SplitPopupButton = false;
            this.toggleBorders.SuppressPopupGlyph = false;
            this.toggleBorders.TabDown = false;
            this.toggleBorders.TabIndex = 5;
            this.toggleBorders.ToggleOffText = "Off";
            this.toggleBorders.ToggleOnText = "On";
            this.toggleBorders.Type = WizButtonType.ToggleSwitch;
            this.toggleBorders.Click += new System.EventHandler(this.ValueChanged);
            // 
            // toggleGuides
            // 
            this.toggleGuides.BackColor = Color.Transparent;
            this.toggleGuides.BtnGlyph = ((Image)(resources.GetObject("toggleGuides.BtnGlyph")));
            this.toggleGuides.BtnImage = null;
            this.toggleGuides.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.toggleGuides.Checked = false;
            this.toggleGuides.CornerHighlightColor = Color.Empty;
            this.toggleGuides.Cursor = Cursors.Hand;
            this.toggleGuides.DialogResult = DialogResult.None;
            this.toggleGuides.FillColor = Color.White;
            this.toggleGuides.GlyphAlignment = WizGlyphAlignment.Left;
            this.toggleGuides.GlyphOffsetX = 0;
            this.toggleGuides.GlyphOffsetY = 0;
            this.toggleGuides.HoverColor = Color.Blue;
            this.toggleGuides.LabelOffsetX = 0;
            this.toggleGuides.LabelOffsetY = 0;
            this.toggleGuides.Location = new Point(28, 104);
            this.toggleGuides.Name = "toggleGuides";
            this.toggleGuides.NumGlyphs = 2;
            this.toggleGuides.PopupControl = null;
            this.toggleGuides.PopupMenu = null;
            this.toggleGuides.ShowCornerHighlight = false;
            this.toggleGuides.SideTabCaption = "";
            this.toggleGuides.Size = new Size(141, 25);
            this.toggleGuides.SplitPopupButton = false;
            this.toggleGuides.SuppressPopupGlyph = false;
            this.toggleGuides.TabDown = false;
            this.toggleGuides.TabIndex = 4;
            this.toggleGuides.ToggleOffText = "Off";
            this.toggleGuides.ToggleOnText = "On";
            this.toggleGuides.Type = WizButtonType.ToggleSwitch;
            this.toggleGuides.Click += new System.EventHandler(this.ValueChanged);
            // 
            // toggleDynamicOutsides
            // 
            this.toggleDynamicOutsides.BackColor = Color.Transparent;
            this.toggleDynamicOutsides.BtnGlyph = ((Image)(resources.GetObject("toggleDynamicOutsides.BtnGlyph")));
            this.toggleDynamicOutsides.BtnImage = null;
            this.toggleDynamicOutsides.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.toggleDynamicOutsides.Checked = false;
            this.toggleDynamicOutsides.CornerHighlightColor = Color.Empty;
            this.toggleDynamicOutsides.Cursor = Cursors.Hand;
            this.toggleDynamicOutsides.DialogResult = DialogResult.None;
            this.toggleDynamicOutsides.FillColor = Color.White;
            this.toggleDynamicOutsides.GlyphAlignment = WizGlyphAlignment.Left;
            this.toggleDynamicOutsides.GlyphOffsetX = 0;
            this.toggleDynamicOutsides.GlyphOffsetY = 0;
            this.toggleDynamicOutsides.HoverColor = Color.Blue;
            this.toggleDynamicOutsides.LabelOffsetX = 0;
            this.toggleDynamicOutsides.LabelOffsetY = 0;
            this.toggleDynamicOutsides.Location = new Point(28, 73);
            this.toggleDynamicOutsides.Name = "toggleDynamicOutsides";
            this.toggleDynamicOutsides.NumGlyphs = 2;
            this.toggleDynamicOutsides.PopupControl = null;
            this.toggleDynamicOutsides.PopupMenu = null;
            this.toggleDynamicOutsides.ShowCornerHighlight = false;
            this.toggleDynamicOutsides.SideTabCaption = "";
            this.toggleDynamicOutsides.Size = new Size(141, 25);
            this.toggleDynamicOutsides.SplitPopupButton = false;
            this.toggleDynamicOutsides.SuppressPopupGlyph = false;
            this.toggleDynamicOutsides.TabDown = false;
            this.toggleDynamicOutsides.TabIndex = 3;
            this.toggleDynamicOutsides.ToggleOffText = "Off";
            this.toggleDynamicOutsides.ToggleOnText = "On";
            this.toggleDynamicOutsides.Type = WizButtonType.ToggleSwitch;
            this.toggleDynamicOutsides.Click += new System.EventHandler(this.ValueChanged);
            // 
            // lblTopBorder
            // 
            this.lblTopBorder.AutoSize = true;
            this.lblTopBorder.Location = new Point(6, 23);
            this.lblTopBorder.Name = "lblTopBorder";
            this.lblTopBorder.Size = new Size(35, 16);
            this.lblTopBorder.TabIndex = 223;
            this.lblTopBorder.Text = "Top:";
            // 
            // edTopBorder
            // 
            this.edTopBorder.AltIncrement = 0.01F;
            this.edTopBorder.BackColor = Color.LemonChiffon;
            this.edTopBorder.ButtonsUseParentFont = false;
            this.edTopBorder.ButtonWidth = 18;
            this.edTopBorder.CtrlIncrement = 0.25F;
            this.edTopBorder.Increment = 0.0625F;
            this.edTopBorder.IntegerOnly = false;
            this.edTopBorder.Location = new Point(134, 21);
            this.edTopBorder.MaximumValue = 1000000F;
            this.edTopBorder.MinimumValue = 0F;
            this.edTopBorder.Name = "edTopBorder";
            this.edTopBorder.ReadOnly = false;
            this.edTopBorder.SelectionLength = 0;
            this.edTopBorder.Size = new Size(84, 23);
            this.edTopBorder.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edTopBorder.TabIndex = 21;
            this.edTopBorder.Tag = "38";
            this.edTopBorder.Value = 0F;
            this.edTopBorder.ValueString = "0";
            this.edTopBorder.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblLeftBorder
            // 
            this.lblLeftBorder.AutoSize = true;
            this.lblLeftBorder.Location = new Point(6, 52);
            this.lblLeftBorder.Name = "lblLeftBorder";
            this.lblLeftBorder.Size = new Size(34, 16);
            this.lblLeftBorder.TabIndex = 225;
            this.lblLeftBorder.Text = "Left:";
            // 
            // edLeftBorder
            // 
            this.edLeftBorder.AltIncrement = 0.01F;
            this.edLeftBorder.BackColor = SystemColors.Window;
            this.edLeftBorder.ButtonsUseParentFont = false;
            this.edLeftBorder.ButtonWidth = 18;
            this.edLeftBorder.CtrlIncrement = 0.25F;
            this.edLeftBorder.Increment = 0.0625F;
            this.edLeftBorder.IntegerOnly = false;
            this.edLeftBorder.Location = new Point(134, 50);
            this.edLeftBorder.MaximumValue = 1000000F;
            this.edLeftBorder.MinimumValue = 0F;
            this.edLeftBorder.Name = "edLeftBorder";
            this.edLeftBorder.ReadOnly = false;
            this.edLeftBorder.SelectionLength = 0;
            this.edLeftBorder.Size = new Size(84, 23);
            this.edLeftBorder.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edLeftBorder.TabIndex = 22;
            this.edLeftBorder.Tag = "39";
            this.edLeftBorder.Value = 0F;
            this.edLeftBorder.ValueString = "0";
            this.edLeftBorder.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblRightBorder
            // 
            this.lblRightBorder.AutoSize = true;
            this.lblRightBorder.Location = new Point(6, 81);
            this.lblRightBorder.Name = "lblRightBorder";
            this.lblRightBorder.Size = new Size(42, 16);
            this.lblRightBorder.TabIndex = 227;
            this.lblRightBorder.Text = "Right:";
            // 
            // edRightBorder
            // 
            this.edRightBorder.AltIncrement = 0.01F;
            this.edRightBorder.BackColor = SystemColors.Window;
            this.edRightBorder.ButtonsUseParentFont = false;
            this.edRightBorder.ButtonWidth = 18;
            this.edRightBorder.CtrlIncrement = 0.25F;
            this.edRightBorder.Increment = 0.0625F;
            this.edRightBorder.IntegerOnly = false;
            this.edRightBorder.Location = new Point(134, 79);
            this.edRightBorder.MaximumValue = 1000000F;
            this.edRightBorder.MinimumValue = 0F;
            this.edRightBorder.Name = "edRightBorder";
            this.edRightBorder.ReadOnly = false;
            this.edRightBorder.SelectionLength = 0;
            this.edRightBorder.Size = new Size(84, 23);
            this.edRightBorder.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edRightBorder.TabIndex = 23;
            this.edRightBorder.Tag = "40";
            this.edRightBorder.Value = 0F;
            this.edRightBorder.ValueString = "0";
            this.edRightBorder.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblBottomBorder
            // 
            this.lblBottomBorder.AutoSize = true;
            this.lblBottomBorder.Location = new Point(6, 110);
            this.lblBottomBorder.Name = "lblBottomBorder";
            this.lblBottomBorder.Size = new Size(53, 16);
            this.lblBottomBorder.TabIndex = 229;
            this.lblBottomBorder.Text = "Bottom:";
            // 
            // edBottomBorder
            // 
            this.edBottomBorder.AltIncrement = 0.01F;
            this.edBottomBorder.BackColor = SystemColors.Window;
            this.edBottomBorder.ButtonsUseParentFont = false;
            this.edBottomBorder.ButtonWidth = 18;
            this.edBottomBorder.CtrlIncrement = 0.25F;
            this.edBottomBorder.Increment = 0.0625F;
            this.edBottomBorder.IntegerOnly = false;
            this.edBottomBorder.Location = new Point(134, 108);
            this.edBottomBorder.MaximumValue = 1000000F;
            this.edBottomBorder.MinimumValue = 0F;
            this.edBottomBorder.Name = "edBottomBorder";
            this.edBottomBorder.ReadOnly = false;
            this.edBottomBorder.SelectionLength = 0;
            this.edBottomBorder.Size = new Size(84, 23);
            this.edBottomBorder.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edBottomBorder.TabIndex = 24;
            this.edBottomBorder.Tag = "41";
            this.edBottomBorder.Value = 0F;
            this.edBottomBorder.ValueString = "0";
            this.edBottomBorder.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // btnSetVinylColor
            // 
            this.btnSetVinylColor.BackColor = Color.Transparent;
            this.btnSetVinylColor.BtnGlyph = null;
            this.btnSetVinylColor.BtnImage = null;
            this.btnSetVinylColor.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnSetVinylColor.Checked = false;
            this.btnSetVinylColor.CornerHighlightColor = Color.Empty;
            this.btnSetVinylColor.Cursor = Cursors.Hand;
            this.btnSetVinylColor.DialogResult = DialogResult.None;
            this.btnSetVinylColor.FillColor = Color.White;
            this.btnSetVinylColor.GlyphAlignment = WizGlyphAlignment.Right;
            this.btnSetVinylColor.GlyphOffsetX = 0;
            this.btnSetVinylColor.GlyphOffsetY = 0;
            this.btnSetVinylColor.HoverColor = Color.Blue;
            this.btnSetVinylColor.LabelOffsetX = 0;
            this.btnSetVinylColor.LabelOffsetY = 0;
            this.btnSetVinylColor.Location = new Point(149, 21);
            this.btnSetVinylColor.Name = "btnSetVinylColor";
            this.btnSetVinylColor.NumGlyphs = 1;
            this.btnSetVinylColor.PopupControl = null;
            this.btnSetVinylColor.PopupMenu = null;
            this.btnSetVinylColor.ShowCornerHighlight = false;
            this.btnSetVinylColor.SideTabCaption = "";
            this.btnSetVinylColor.Size = new Size(143, 23);
            this.btnSetVinylColor.SplitPopupButton = false;
            this.btnSetVinylColor.SuppressPopupGlyph = false;
            this.btnSetVinylColor.TabDown = false;
            this.btnSetVinylColor.TabIndex = 39;
            this.btnSetVinylColor.Text = "Set Color";
            this.btnSetVinylColor.ToggleOffText = "Off";
            this.btnSetVinylColor.ToggleOnText = "On";
            this.btnSetVinylColor.Type = WizButtonType.Standard;
            this.btnSetVinylColor.Click += new System.EventHandler(this.SelectVinylColor);
            // 
            // lblVinylColor
            // 
            this.lblVinylColor.AutoSize = true;
            this.lblVinylColor.Location = new Point(6, 23);
            this.lblVinylColor.Name = "lblVinylColor";
            this.lblVinylColor.Size = new Size(43, 16);
            this.lblVinylColor.TabIndex = 263;
            this.lblVinylColor.Text = "Color:";
            // 
            // pnlVinylColor
            // 
            this.pnlVinylColor.BackColor = Color.Black;
            this.pnlVinylColor.BorderStyle = BorderStyle.FixedSingle;
            this.pnlVinylColor.Cursor = Cursors.Hand;
            this.pnlVinylColor.Location = new Point(120, 21);
            this.pnlVinylColor.Name = "pnlVinylColor";
            this.pnlVinylColor.Size = new Size(23, 22);
            this.pnlVinylColor.TabIndex = 38;
            this.pnlVinylColor.Click += new System.EventHandler(this.SelectVinylColor);
            // 
            // edBoxThickness
            // 
            this.edBoxThickness.AltIncrement = 0.01F;
            this.edBoxThickness.BackColor = SystemColors.ActiveCaption;
            this.edBoxThickness.ButtonsUseParentFont = false;
            this.edBoxThickness.ButtonWidth = 18;
            this.edBoxThickness.CtrlIncrement = 0.25F;
            this.edBoxThickness.Increment = 0.0625F;
            this.edBoxThickness.IntegerOnly = false;
            this.edBoxThickness.Location = new Point(120, 21);
            this.edBoxThickness.MaximumValue = 0F;
            this.edBoxThickness.MinimumValue = 0F;
            this.edBoxThickness.Name = "edBoxThickness";
            this.edBoxThickness.ReadOnly = false;
            this.edBoxThickness.SelectionLength = 0;
            this.edBoxThickness.Size = new Size(84, 23);
            this.edBoxThickness.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edBoxThickness.TabIndex = 40;
            this.edBoxThickness.Value = 0F;
            this.edBoxThickness.ValueString = "0";
            this.edBoxThickness.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblThickness
            // 
            this.lblThickness.AutoSize = true;
            this.lblThickness.Location = new Point(6, 23);
            this.lblThickness.Name = "lblThickness";
            this.lblThickness.Size = new Size(69, 16);
            this.lblThickness.TabIndex = 271;
            this.lblThickness.Text = "Thickness:";
            // 
            // cbPenLimit
            // 
            this.cbPenLimit.BackColor = SystemColors.Window;
            this.cbPenLimit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPenLimit.FormattingEnabled = true;
            this.cbPenLimit.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cbPenLimit.Location = new Point(250, 20);
            this.cbPenLimit.Name = "cbPenLimit";
            this.cbPenLimit.Size = new Size(42, 24);
            this.cbPenLimit.TabIndex = 273;
            this.cbPenLimit.SelectedIndexChanged += new System.EventHandler(this.cbPenLimit_SelectedIndexChanged);
            // 
            // lblLimitPen
            // 
            this.lblLimitPen.Location = new Point(168, 23);
            this.lblLimitPen.Name = "lblLimitPen";
            this.lblLimitPen.Size = new Size(74, 16);
            this.lblLimitPen.TabIndex = 272;
            this.lblLimitPen.Text = "Limit:";
            this.lblLimitPen.TextAlign = ContentAlignment.TopRight;
            // 
            // wizGroupBox2
            // 
            this.wizGroupBox2.BackColor = Color.FromArgb(213, 210, 206);
            this.wizGroupBox2.Controls.Add(this.cbShowFractions);
            this.wizGroupBox2.Controls.Add(this.cbWinkCameraOn);
            this.wizGroupBox2.Controls.Add(this.rbRemPrevEditorSettings);
            this.wizGroupBox2.Controls.Add(this.rbStartWithEditorSettings);
            this.wizGroupBox2.Controls.Add(this.cbSkipNewOpenings);
            this.wizGroupBox2.Controls.Add(this.cbAutoLabelMultiOpenings);
            this.wizGroupBox2.Controls.Add(this.cbCutTheOutside);
            this.wizGroupBox2.Controls.Add(this.cbEnforceMinOpSize);
            this.wizGroupBox2.Controls.Add(this.togglePositioning);
            this.wizGroupBox2.Controls.Add(this.toggleBorders);
            this.wizGroupBox2.Controls.Add(this.toggleGuides);
            this.wizGroupBox2.Controls.Add(this.toggleDynamicOutsides);
            this.wizGroupBox2.ForeColor = Color.Black;
            this.wizGroupBox2.Location = new Point(4, 4);
            this.wizGroupBox2.Name = "wizGroupBox2";
            this.wizGroupBox2.Size = new Size(267, 401);
            this.wizGroupBox2.Style = WizGroupBox.WizGroupBoxStyle.Header;
            this.wizGroupBox2.TabIndex = 272;
            this.wizGroupBox2.TabStop = false;
            this.wizGroupBox2.Text = "Editor Startup:";
            // 
            // cbShowFractions
            // 
            this.cbShowFractions.AutoSize = true;
            this.cbShowFractions.Location = new Point(6, 329);
            this.cbShowFractions.Name = "cbShowFractions";
            this.cbShowFractions.Size = new Size(180, 20);
            this.cbShowFractions.TabIndex = 279;
            this.cbShowFractions.Tag = "28";
            this.cbShowFractions.Text = "Show Values as Fractions?";
            this.cbShowFractions.UseVisualStyleBackColor = true;
            this.cbShowFractions.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbWinkCameraOn
            // 
            this.cbWinkCameraOn.AutoSize = true;
            this.cbWinkCameraOn.Location = new Point(6, 358);
            this.cbWinkCameraOn.Name = "cbWinkCameraOn";
            this.cbWinkCameraOn.Size = new Size(148, 20);
            this.cbWinkCameraOn.TabIndex = 11;
            this.cbWinkCameraOn.Text = "Torriro Wink Camera";
            this.cbWinkCameraOn.UseVisualStyleBackColor = true;
            this.cbWinkCameraOn.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // wizGroupBox3
            // 
            this.wizGroupBox3.BackColor = Color.FromArgb(213, 210, 206);
            this.wizGroupBox3.Controls.Add(this.lblDefaultMatOptions);
            this.wizGroupBox3.Controls.Add(this.lblHorizSpacing);
            this.wizGroupBox3.Controls.Add(this.edHorizSpacing);
            this.wizGroupBox3.Controls.Add(this.edVertSpacing);
            this.wizGroupBox3.Controls.Add(this.lblVertSpacing);
            this.wizGroupBox3.Controls.Add(this.edVGDistance);
            this.wizGroupBox3.Controls.Add(this.lblVGDistance);
            this.wizGroupBox3.Controls.Add(this.lblMatWidth);
            this.wizGroupBox3.Controls.Add(this.edDefaultMatWidth);
            this.wizGroupBox3.Controls.Add(this.lblMatHeight);
            this.wizGroupBox3.Controls.Add(this.edDefaultMatHeight);
            this.wizGroupBox3.Controls.Add(this.lblDefaultOpeningOptions);
            this.wizGroupBox3.Controls.Add(this.label7);
            this.wizGroupBox3.Controls.Add(this.cbRememberLastWidth);
            this.wizGroupBox3.Controls.Add(this.edDefaultOpeningWidth);
            this.wizGroupBox3.Controls.Add(this.edDefaultExpWidth);
            this.wizGroupBox3.Controls.Add(this.edDefaultOpeningHeight);
            this.wizGroupBox3.Controls.Add(this.lblStartLayers);
            this.wizGroupBox3.Controls.Add(this.edDefaultOpeningLayers);
            this.wizGroupBox3.ForeColor = Color.Black;
            this.wizGroupBox3.Location = new Point(277, 4);
            this.wizGroupBox3.Name = "wizGroupBox3";
            this.wizGroupBox3.Size = new Size(323, 278);
            this.wizGroupBox3.Style = WizGroupBox.WizGroupBoxStyle.Header;
            this.wizGroupBox3.TabIndex = 273;
            this.wizGroupBox3.TabStop = false;
            this.wizGroupBox3.Text = "Defaults:";
            // 
            // wizGroupBox1
            // 
            this.wizGroupBox1.BackColor = Color.FromArgb(213, 210, 206);
            this.wizGroupBox1.Controls.Add(this.cbApplyBordersTo);
            this.wizGroupBox1.Controls.Add(this.lblApplyBordersTo);
            this.wizGroupBox1.Controls.Add(this.lblTopBorder);
            this.wizGroupBox1.Controls.Add(this.edTopBorder);
            this.wizGroupBox1.Controls.Add(this.lblLeftBorder);
            this.wizGroupBox1.Controls.Add(this.edLeftBorder);
            this.wizGroupBox1.Controls.Add(this.lblRightBorder);
            this.wizGroupBox1.Controls.Add(this.edRightBorder);
            this.wizGroupBox1.Controls.Add(this.lblBottomBorder);
            this.wizGroupBox1.Controls.Add(this.edBottomBorder);
            this.wizGroupBox1.Controls.Add(this.cbEvenBorders);
            this.wizGroupBox1.Controls.Add(this.cbLockBorders);
            this.wizGroupBox1.ForeColor = Color.Black;
            this.wizGroupBox1.Location = new Point(277, 288);
            this.wizGroupBox1.Name = "wizGroupBox1";
            this.wizGroupBox1.Size = new Size(323, 254);
            this.wizGroupBox1.Style = WizGroupBox.WizGroupBoxStyle.Header;
            this.wizGroupBox1.TabIndex = 274;
            this.wizGroupBox1.TabStop = false;
            this.wizGroupBox1.Text = "Borders:";
            // 
            // cbApplyBordersTo
            // 
            this.cbApplyBordersTo.BackColor = SystemColors.Window;
            this.cbApplyBordersTo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbApplyBordersTo.FormattingEnabled = true;
            this.cbApplyBordersTo.Location = new Point(134, 204);
            this.cbApplyBordersTo.Name = "cbApplyBordersTo";
            this.cbApplyBordersTo.Size = new Size(140, 24);
            this.cbApplyBordersTo.TabIndex = 231;
            this.cbApplyBordersTo.Tag = "1";
            this.cbApplyBordersTo.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblApplyBordersTo
            // 
            this.lblApplyBordersTo.AutoSize = true;
            this.lblApplyBordersTo.Location = new Point(6, 207);
            this.lblApplyBordersTo.Name = "lblApplyBordersTo";
            this.lblApplyBordersTo.Size = new Size(111, 16);
            this.lblApplyBordersTo.TabIndex = 230;
            this.lblApplyBordersTo.Text = "Apply Borders To:";
            // 
            // wizGroupBox4
            // 
            this.wizGroupBox4.BackColor = Color.FromArgb(213, 210, 206);
            this.wizGroupBox4.Controls.Add(this.lblLetterMatOptions);
            this.wizGroupBox4.Controls.Add(this.txtDefaultLMText);
            this.wizGroupBox4.Controls.Add(this.lblTTFOptions);
            this.wizGroupBox4.Controls.Add(this.txtDefaultTTFText);
            this.wizGroupBox4.Controls.Add(this.lblLetterHeight);
            this.wizGroupBox4.Controls.Add(this.edLetterHeight);
            this.wizGroupBox4.Controls.Add(this.lblKerning);
            this.wizGroupBox4.Controls.Add(this.edKerning);
            this.wizGroupBox4.Controls.Add(this.lblTracking);
            this.wizGroupBox4.Controls.Add(this.edTracking);
            this.wizGroupBox4.ForeColor = Color.Black;
            this.wizGroupBox4.Location = new Point(607, 4);
            this.wizGroupBox4.Name = "wizGroupBox4";
            this.wizGroupBox4.Size = new Size(295, 183);
            this.wizGroupBox4.Style = WizGroupBox.WizGroupBoxStyle.Header;
            this.wizGroupBox4.TabIndex = 275;
            this.wizGroupBox4.TabStop = false;
            this.wizGroupBox4.Text = "Font Defaults:";
            // 
            // wizGroupBox5
            // 
            this.wizGroupBox5.BackColor = Color.FromArgb(213, 210, 206);
            this.wizGroupBox5.Controls.Add(this.lblPenWidth);
            this.wizGroupBox5.Controls.Add(this.edPenWidth);
            this.wizGroupBox5.Controls.Add(this.cbPenLimit);
            this.wizGroupBox5.Controls.Add(this.lblPen);
            this.wizGroupBox5.Controls.Add(this.lblLimitPen);
            this.wizGroupBox5.Controls.Add(this.pnlPenColor);
            this.wizGroupBox5.Controls.Add(this.txtPenLabel);
            this.wizGroupBox5.Controls.Add(this.cbPens);
            this.wizGroupBox5.Controls.Add(this.lblPenLabel);
            this.wizGroupBox5.Controls.Add(this.lblPenColor);
            this.wizGroupBox5.Controls.Add(this.btnSetPenColor);
            this.wizGroupBox5.ForeColor = Color.Black;
            this.wizGroupBox5.Location = new Point(607, 189);
            this.wizGroupBox5.Name = "wizGroupBox5";
            this.wizGroupBox5.Size = new Size(295, 155);
            this.wizGroupBox5.Style = WizGroupBox.WizGroupBoxStyle.Header;
            this.wizGroupBox5.TabIndex = 276;
            this.wizGroupBox5.TabStop = false;
            this.wizGroupBox5.Text = "Pen Defaults:";
            // 
            // lblPenWidth
            // 
            this.lblPenWidth.AutoSize = true;
            this.lblPenWidth.Location = new Point(6, 110);
            this.lblPenWidth.Name = "lblPenWidth";
            this.lblPenWidth.Size = new Size(46, 16);
            this.lblPenWidth.TabIndex = 275;
            this.lblPenWidth.Text = "Width:";
            // 
            // edPenWidth
            // 
            this.edPenWidth.AltIncrement = 1F;
            this.edPenWidth.BackColor = SystemColors.ActiveCaption;
            this.edPenWidth.ButtonsUseParentFont = false;
            this.edPenWidth.ButtonWidth = 18;
            this.edPenWidth.CtrlIncrement = 1F;
            this.edPenWidth.Increment = 1F;
            this.edPenWidth.IntegerOnly = true;
            this.edPenWidth.Location = new Point(120, 107);
            this.edPenWidth.MaximumValue = 10F;
            this.edPenWidth.MinimumValue = 0F;
            this.edPenWidth.Name = "edPenWidth";
            this.edPenWidth.ReadOnly = false;
            this.edPenWidth.SelectionLength = 0;
            this.edPenWidth.Size = new Size(84, 23);
            this.edPenWidth.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edPenWidth.TabIndex = 36;
            this.edPenWidth.Tag = "31";
            this.edPenWidth.Value = 0F;
            this.edPenWidth.ValueString = "0";
            this.edPenWidth.ValueChanged += new System.EventHandler(this.edPenWidth_ValueChanged);
            // 
            // wizGroupBox6
            // 
            this.wizGroupBox6.BackColor = Color.FromArgb(213, 210, 206);
            this.wizGroupBox6.Controls.Add(this.pnlVinylColor);
            this.wizGroupBox6.Controls.Add(this.lblVinylColor);
            this.wizGroupBox6.Controls.Add(this.btnSetVinylColor);
            this.wizGroupBox6.ForeColor = Color.Black;
            this.wizGroupBox6.Location = new Point(607, 345);
            this.wizGroupBox6.Name = "wizGroupBox6";
            this.wizGroupBox6.Size = new Size(295, 58);
            this.wizGroupBox6.Style = WizGroupBox.WizGroupBoxStyle.Header;
            this.wizGroupBox6.TabIndex = 277;
            this.wizGroupBox6.TabStop = false;
            this.wizGroupBox6.Text = "Vinyl Defaults:";
            // 
            // wizGroupBox7
            // 
            this.wizGroupBox7.BackColor = Color.FromArgb(213, 210, 206);
            this.wizGroupBox7.Controls.Add(this.cbBoxChoice);
            this.wizGroupBox7.Controls.Add(this.label4);
            this.wizGroupBox7.Controls.Add(this.lblBoxThreshold);
            this.wizGroupBox7.Controls.Add(this.edBoxThreshold);
            this.wizGroupBox7.Controls.Add(this.edBoxThickness);
            this.wizGroupBox7.Controls.Add(this.lblThickness);
            this.wizGroupBox7.ForeColor = Color.Black;
            this.wizGroupBox7.Location = new Point(607, 418);
            this.wizGroupBox7.Name = "wizGroupBox7";
            this.wizGroupBox7.Size = new Size(295, 124);
            this.wizGroupBox7.Style = WizGroupBox.WizGroupBoxStyle.Header;
            this.wizGroupBox7.TabIndex = 278;
            this.wizGroupBox7.TabStop = false;
            this.wizGroupBox7.Text = "Box Defaults:";
            // 
            // lblBoxThreshold
            // 
            this.lblBoxThreshold.AutoSize = true;
            this.lblBoxThreshold.Location = new Point(6, 52);
            this.lblBoxThreshold.Name = "lblBoxThreshold";
            this.lblBoxThreshold.Size = new Size(99, 16);
            this.lblBoxThreshold.TabIndex = 273;
            this.lblBoxThreshold.Text = "Tool Threshold:";
            // 
            // edBoxThreshold
            // 
            this.edBoxThreshold.AltIncrement = 0.01F;
            this.edBoxThreshold.BackColor = SystemColors.ActiveCaption;
            this.edBoxThreshold.ButtonsUseParentFont = false;
            this.edBoxThreshold.ButtonWidth = 18;
            this.edBoxThreshold.CtrlIncrement = 0.25F;
            this.edBoxThreshold.Increment = 0.0625F;
            this.edBoxThreshold.IntegerOnly = false;
            this.edBoxThreshold.Location = new Point(120, 50);
            this.edBoxThreshold.MaximumValue = 0F;
            this.edBoxThreshold.MinimumValue = 0F;
            this.edBoxThreshold.Name = "edBoxThreshold";
            this.edBoxThreshold.ReadOnly = false;
            this.edBoxThreshold.SelectionLength = 0;
            this.edBoxThreshold.Size = new Size(84, 23);
            this.edBoxThreshold.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edBoxThreshold.TabIndex = 272;
            this.edBoxThreshold.Value = 0F;
            this.edBoxThreshold.ValueString = "0";
            this.edBoxThreshold.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // wizGroupBox8
            // 
            this.wizGroupBox8.BackColor = Color.FromArgb(213, 210, 206);
            this.wizGroupBox8.Controls.Add(this.edCameraInit);
            this.wizGroupBox8.Controls.Add(this.label2);
            this.wizGroupBox8.Controls.Add(this.edCameraRetries);
            this.wizGroupBox8.Controls.Add(this.edCameraTimeout);
            this.wizGroupBox8.Controls.Add(this.label1);
            this.wizGroupBox8.Controls.Add(this.label3);
            this.wizGroupBox8.ForeColor = Color.Black;
            this.wizGroupBox8.Location = new Point(4, 411);
            this.wizGroupBox8.Name = "wizGroupBox8";
            this.wizGroupBox8.Size = new Size(267, 113);
            this.wizGroupBox8.Style = WizGroupBox.WizGroupBoxStyle.Header;
            this.wizGroupBox8.TabIndex = 280;
            this.wizGroupBox8.TabStop = false;
            this.wizGroupBox8.Text = "Camera Defaults:";
            // 
            // edCameraInit
            // 
            this.edCameraInit.AltIncrement = 1F;
            this.edCameraInit.BackColor = SystemColors.ActiveCaption;
            this.edCameraInit.ButtonsUseParentFont = false;
            this.edCameraInit.ButtonWidth = 18;
            this.edCameraInit.CtrlIncrement = 5F;
            this.edCameraInit.Increment = 1000F;
            this.edCameraInit.IntegerOnly = true;
            this.edCameraInit.Location = new Point(120, 79);
            this.edCameraInit.MaximumValue = 0F;
            this.edCameraInit.MinimumValue = 0F;
            this.edCameraInit.Name = "edCameraInit";
            this.edCameraInit.ReadOnly = false;
            this.edCameraInit.SelectionLength = 0;
            this.edCameraInit.Size = new Size(84, 23);
            this.edCameraInit.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edCameraInit.TabIndex = 276;
            this.edCameraInit.Value = 0F;
            this.edCameraInit.ValueString = "0";
            this.edCameraInit.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 81);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 16);
            this.label2.TabIndex = 275;
            this.label2.Text = "Init Timeout:";
            // 
            // edCameraRetries
            // 
            this.edCameraRetries.AltIncrement = 1F;
            this.edCameraRetries.BackColor = SystemColors.ActiveCaption;
            this.edCameraRetries.ButtonsUseParentFont = false;
            this.edCameraRetries.ButtonWidth = 18;
            this.edCameraRetries.CtrlIncrement = 5F;
            this.edCameraRetries.Increment = 1F;
            this.edCameraRetries.IntegerOnly = true;
            this.edCameraRetries.Location = new Point(120, 50);
            this.edCameraRetries.MaximumValue = 0F;
            this.edCameraRetries.MinimumValue = 0F;
            this.edCameraRetries.Name = "edCameraRetries";
            this.edCameraRetries.ReadOnly = false;
            this.edCameraRetries.SelectionLength = 0;
            this.edCameraRetries.Size = new Size(84, 23);
            this.edCameraRetries.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edCameraRetries.TabIndex = 274;
            this.edCameraRetries.Value = 0F;
            this.edCameraRetries.ValueString = "0";
            this.edCameraRetries.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // edCameraTimeout
            // 
            this.edCameraTimeout.AltIncrement = 1F;
            this.edCameraTimeout.BackColor = SystemColors.ActiveCaption;
            this.edCameraTimeout.ButtonsUseParentFont = false;
            this.edCameraTimeout.ButtonWidth = 18;
            this.edCameraTimeout.CtrlIncrement = 5F;
            this.edCameraTimeout.Increment = 500F;
            this.edCameraTimeout.IntegerOnly = true;
            this.edCameraTimeout.Location = new Point(120, 21);
            this.edCameraTimeout.MaximumValue = 0F;
            this.edCameraTimeout.MinimumValue = 0F;
            this.edCameraTimeout.Name = "edCameraTimeout";
            this.edCameraTimeout.ReadOnly = false;
            this.edCameraTimeout.SelectionLength = 0;
            this.edCameraTimeout.Size = new Size(84, 23);
            this.edCameraTimeout.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edCameraTimeout.TabIndex = 273;
            this.edCameraTimeout.Value = 0F;
            this.edCameraTimeout.ValueString = "0";
            this.edCameraTimeout.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Timeout:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 52);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 16);
            this.label3.TabIndex = 11;
            this.label3.Text = "Retries:";
            // 
            // cbBoxChoice
            // 
            this.cbBoxChoice.BackColor = SystemColors.Window;
            this.cbBoxChoice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBoxChoice.FormattingEnabled = true;
            this.cbBoxChoice.Location = new Point(120, 79);
            this.cbBoxChoice.Name = "cbBoxChoice";
            this.cbBoxChoice.Size = new Size(172, 24);
            this.cbBoxChoice.TabIndex = 284;
            this.cbBoxChoice.Tag = "1";
            this.cbBoxChoice.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 82);
            this.label4.Name = "label4";
            this.label4.Size = new Size(67, 16);
            this.label4.TabIndex = 283;
            this.label4.Text = "Template:";
            // 
            // ucEditorDefaults
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.wizGroupBox8);
            this.Controls.Add(this.wizGroupBox7);
            this.Controls.Add(this.wizGroupBox6);
            this.Controls.Add(this.wizGroupBox5);
            this.Controls.Add(this.wizGroupBox4);
            this.Controls.Add(this.wizGroupBox1);
            this.Controls.Add(this.wizGroupBox3);
            this.Controls.Add(this.wizGroupBox2);
            this.Name = "ucEditorDefaults";
            this.Size = new Size(909, 580);
            this.HelpRequested += new HelpEventHandler(this.ucEditorDefaults_HelpRequested);
            this.Controls.SetChildIndex(this.wizGroupBox2, 0);
            this.Controls.SetChildIndex(this.lblRequiredFieldMsg, 0);
            this.Controls.SetChildIndex(this.wizGroupBox3, 0);
            this.Controls.SetChildIndex(this.wizGroupBox1, 0);
            this.Controls.SetChildIndex(this.wizGroupBox4, 0);
            this.Controls.SetChildIndex(this.wizGroupBox5, 0);
            this.Controls.SetChildIndex(this.wizGroupBox6, 0);
            this.Controls.SetChildIndex(this.wizGroupBox7, 0);
            this.Controls.SetChildIndex(this.wizGroupBox8, 0);
            this.wizGroupBox2.ResumeLayout(false);
            this.wizGroupBox2.PerformLayout();
            this.wizGroupBox3.ResumeLayout(false);
            this.wizGroupBox3.PerformLayout();
            this.wizGroupBox1.ResumeLayout(false);
            this.wizGroupBox1.PerformLayout();
            this.wizGroupBox4.ResumeLayout(false);
            this.wizGroupBox4.PerformLayout();
            this.wizGroupBox5.ResumeLayout(false);
            this.wizGroupBox5.PerformLayout();
            this.wizGroupBox6.ResumeLayout(false);
            this.wizGroupBox6.PerformLayout();
            this.wizGroupBox7.ResumeLayout(false);
            this.wizGroupBox7.PerformLayout();
            this.wizGroupBox8.ResumeLayout(false);
            this.wizGroupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WizTextBox txtPenLabel;
        private ComboBox cbPens;
        private Panel pnlPenColor;
        private Label lblPen;
        private ColorDialog colorDialog;
        private WizUpDown2 edVertSpacing;
        private Label lblVertSpacing;
        private WizUpDown2 edHorizSpacing;
        private Label lblHorizSpacing;
        private WizUpDown2 edVGDistance;
        private Label lblVGDistance;
        private Label lblPenColor;
        private Label lblPenLabel;
        private RadioButton rbStartWithEditorSettings;
        private RadioButton rbRemPrevEditorSettings;
        private CheckBox cbSkipNewOpenings;
        private CheckBox cbAutoLabelMultiOpenings;
        private WizUpDown2 edDefaultOpeningLayers;
        private Label lblStartLayers;
        private WizUpDown2 edDefaultOpeningHeight;
        private WizUpDown2 edDefaultOpeningWidth;
        private Label lblDefaultOpeningOptions;
        private WizUpDown2 edDefaultMatHeight;
        private Label lblMatHeight;
        private WizUpDown2 edDefaultMatWidth;
        private Label lblMatWidth;
        private Label lblDefaultMatOptions;
        private CheckBox cbCutTheOutside;
        private CheckBox cbEnforceMinOpSize;
        private CheckBox cbLockBorders;
        private CheckBox cbEvenBorders;
        private WizUpDown2 edTracking;
        private Label lblTracking;
        private WizUpDown2 edKerning;
        private Label lblKerning;
        private WizUpDown2 edLetterHeight;
        private Label lblLetterHeight;
        private WizTextBox txtDefaultTTFText;
        private Label lblTTFOptions;
        private WizTextBox txtDefaultLMText;
        private Label lblLetterMatOptions;
        private WizButton btnSetPenColor;
        private WizCheckBox cbRememberLastWidth;
        private WizUpDown2 edDefaultExpWidth;
        private Label label7;
        private WizButton togglePositioning;
        private WizButton toggleBorders;
        private WizButton toggleGuides;
        private WizButton toggleDynamicOutsides;
        private Label lblTopBorder;
        private WizUpDown2 edTopBorder;
        private Label lblLeftBorder;
        private WizUpDown2 edLeftBorder;
        private Label lblRightBorder;
        private WizUpDown2 edRightBorder;
        private Label lblBottomBorder;
        private WizUpDown2 edBottomBorder;
        private WizButton btnSetVinylColor;
        private Label lblVinylColor;
        private Panel pnlVinylColor;
        private WizUpDown2 edBoxThickness;
        private Label lblThickness;
        private ComboBox cbPenLimit;
        private Label lblLimitPen;
        private WizGroupBox wizGroupBox2;
        private WizGroupBox wizGroupBox3;
        private WizGroupBox wizGroupBox1;
        private WizGroupBox wizGroupBox4;
        private WizGroupBox wizGroupBox5;
        private WizGroupBox wizGroupBox6;
        private WizGroupBox wizGroupBox7;
        private CheckBox cbShowFractions;
        private Label lblApplyBordersTo;
        private ComboBox cbApplyBordersTo;
        private Label lblBoxThreshold;
        private WizUpDown2 edBoxThreshold;
        private CheckBox cbWinkCameraOn;
        private WizGroupBox wizGroupBox8;
        private WizUpDown2 edCameraRetries;
        private WizUpDown2 edCameraTimeout;
        private Label label1;
        private Label label3;
        private WizUpDown2 edCameraInit;
        private Label label2;
        private Label lblPenWidth;
        private WizUpDown2 edPenWidth;
        private ToolTip toolTip;
        private ComboBox cbBoxChoice;
        private Label label4;
    }
}
