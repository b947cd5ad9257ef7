using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Controls;

namespace Torriro.Designer.CutPreview
{
    partial class frmBladeDepth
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBladeDepth));
            this.pnlMain = new WizPanel();
            this.btnCancel = new WizButton();
            this.btnOK = new WizButton();
            this.btnVGSetAsDefault = new WizButton();
            this.lblVGrooveDepthLabel = new Label();
            this.txtVGrooveDepthLabel = new WizTextBox();
            this.edVGrooveDepth = new WizUpDown2();
            this.lblVGrooveDepth = new Label();
            this.btnOpSetAsDefault = new WizButton();
            this.lblOpengingDepthLabel = new Label();
            this.txtOpeningDepthLabel = new WizTextBox();
            this.edOpeningDepth = new WizUpDown2();
            this.lblOpeningDepth = new Label();
            this.cbApplyToAllLayers = new WizCheckBox(this.components);
            this.pnlFlex = new WizPanel();
            this.btnApplyVGDepthDefault = new WizButton();
            this.lblVGroove = new Label();
            this.lblOpening = new Label();
            this.edVGrooveThickness = new WizUpDown2();
            this.btnSetBladeDepth = new WizButton();
            this.edMatThickness = new WizUpDown2();
            this.pnlMain.SuspendLayout();
            this.pnlFlex.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new Point(476, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new Point(793, 6);
            // 
            // btnSysMax
            // 
            this.btnSysMax.Location = new Point(788, 6);
            // 
            // btnSysHelp
            // 
            this.btnSysHelp.Location = new Point(728, 6);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlMain.BackColor = Color.FromArgb(213, 210, 206);
            this.pnlMain.Caption = "Set Current Blade Depths";
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.btnOK);
            this.pnlMain.Controls.Add(this.btnVGSetAsDefault);
            this.pnlMain.Controls.Add(this.lblVGrooveDepthLabel);
            this.pnlMain.Controls.Add(this.txtVGrooveDepthLabel);
            this.pnlMain.Controls.Add(this.edVGrooveDepth);
            this.pnlMain.Controls.Add(this.lblVGrooveDepth);
            this.pnlMain.Controls.Add(this.btnOpSetAsDefault);
            this.pnlMain.Controls.Add(this.lblOpengingDepthLabel);
            this.pnlMain.Controls.Add(this.txtOpeningDepthLabel);
            this.pnlMain.Controls.Add(this.edOpeningDepth);
            this.pnlMain.Controls.Add(this.lblOpeningDepth);
            this.pnlMain.Controls.Add(this.cbApplyToAllLayers);
            this.pnlMain.Controls.Add(this.pnlFlex);
            this.pnlMain.Location = new Point(4, 35);
            this.pnlMain.Margin = new Padding(2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new Padding(5, 19, 5, 5);
            this.pnlMain.PanelType = WizPanelType.Standard;
            this.pnlMain.Radius = 10;
            this.pnlMain.Size = new Size(528, 256);
            this.pnlMain.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.BtnGlyph = null;
            this.btnCancel.BtnImage = null;
            this.btnCancel.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnCancel.Checked = false;
            this.btnCancel.CornerHighlightColor = Color.Empty;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.DialogResult = DialogResult.None;
            this.btnCancel.FillColor = Color.White;
            this.btnCancel.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnCancel.GlyphOffsetX = 0;
            this.btnCancel.GlyphOffsetY = 0;
            this.btnCancel.HoverColor = Color.Blue;
            this.btnCancel.LabelOffsetX = 0;
            this.btnCancel.LabelOffsetY = 0;
            this.btnCancel.Location = new Point(274, 217);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NumGlyphs = 1;
            this.btnCancel.PopupControl = null;
            this.btnCancel.PopupMenu = null;
            this.btnCancel.ShowCornerHighlight = false;
            this.btnCancel.SideTabCaption = "";
            this.btnCancel.Size = new Size(143, 28);
            this.btnCancel.SplitPopupButton = false;
            this.btnCancel.SuppressPopupGlyph = false;
            this.btnCancel.TabDown = false;
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToggleOffText = "Off";
            this.btnCancel.ToggleOnText = "On";
            this.btnCancel.Type = WizButtonType.Rounded;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom;
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.BtnGlyph = null;
            this.btnOK.BtnImage = null;
            this.btnOK.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnOK.Checked = false;
            this.btnOK.CornerHighlightColor = Color.Empty;
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.DialogResult = DialogResult.None;
            this.btnOK.FillColor = Color.FromArgb(75, 185, 88);
            this.btnOK.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = Color.White;
            this.btnOK.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnOK.GlyphOffsetX = 0;
            this.btnOK.GlyphOffsetY = 0;
            this.btnOK.HoverColor = Color.Blue;
            this.btnOK.LabelOffsetX = 0;
            this.btnOK.LabelOffsetY = 0;
            this.btnOK.Location = new Point(112, 217);
            this.btnOK.Name = "btnOK";
            this.btnOK.NumGlyphs = 1;
            this.btnOK.PopupControl = null;
            this.btnOK.PopupMenu = null;
            this.btnOK.ShowCornerHighlight = false;
            this.btnOK.SideTabCaption = "";
            this.btnOK.Size = new Size(143, 28);
            this.btnOK.SplitPopupButton = false;
            this.btnOK.SuppressPopupGlyph = false;
            this.btnOK.TabDown = false;
            this.btnOK.TabIndex = 26;
            this.btnOK.Text = "OK";
            this.btnOK.ToggleOffText = "Off";
            this.btnOK.ToggleOnText = "On";
            this.btnOK.Type = WizButtonType.Rounded;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnVGSetAsDefault
            // 
            this.btnVGSetAsDefault.BackColor = Color.Transparent;
            this.btnVGSetAsDefault.BtnGlyph = null;
            this.btnVGSetAsDefault.BtnImage = null;
            this.btnVGSetAsDefault.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnVGSetAsDefault.Checked = false;
            this.btnVGSetAsDefault.CornerHighlightColor = Color.Empty;
            this.btnVGSetAsDefault.Cursor = Cursors.Hand;
            this.btnVGSetAsDefault.DialogResult = DialogResult.None;
            this.btnVGSetAsDefault.FillColor = Color.White;
            this.btnVGSetAsDefault.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnVGSetAsDefault.GlyphOffsetX = 0;
            this.btnVGSetAsDefault.GlyphOffsetY = 0;
            this.btnVGSetAsDefault.HoverColor = Color.Blue;
            this.btnVGSetAsDefault.LabelOffsetX = 0;
            this.btnVGSetAsDefault.LabelOffsetY = 0;
            this.btnVGSetAsDefault.Location = new Point(416, 132);
            this.btnVGSetAsDefault.Name = "btnVGSetAsDefault";
            this.btnVGSetAsDefault.NumGlyphs = 1;
            this.btnVGSetAsDefault.PopupControl = null;
            this.btnVGSetAsDefault.PopupMenu = null;
            this.btnVGSetAsDefault.ShowCornerHighlight = false;
            this.btnVGSetAsDefault.SideTabCaption = "";
            this.btnVGSetAsDefault.Size = new Size(104, 24);
            this.btnVGSetAsDefault.SplitPopupButton = false;
            this.btnVGSetAsDefault.SuppressPopupGlyph = false;
            this.btnVGSetAsDefault.TabDown = false;
            this.btnVGSetAsDefault.TabIndex = 10;
            this.btnVGSetAsDefault.Tag = "2";
            this.btnVGSetAsDefault.Text = "Set As Default";
            this.btnVGSetAsDefault.ToggleOffText = "Off";
            this.btnVGSetAsDefault.ToggleOnText = "On";
            this.btnVGSetAsDefault.Type = WizButtonType.Rounded;
            this.btnVGSetAsDefault.Click += new System.EventHandler(this.SetAsDefault_Click);
            // 
            // lblVGrooveDepthLabel
            // 
            this.lblVGrooveDepthLabel.AutoSize = true;
            this.lblVGrooveDepthLabel.Location = new Point(91, 112);
            this.lblVGrooveDepthLabel.Name = "lblVGrooveDepthLabel";
            this.lblVGrooveDepthLabel.Size = new Size(38, 16);
            this.lblVGrooveDepthLabel.TabIndex = 9;
            this.lblVGrooveDepthLabel.Text = "Label";
            // 
            // txtVGrooveDepthLabel
            // 
            this.txtVGrooveDepthLabel.AllowNonIndexedText = false;
            this.txtVGrooveDepthLabel.BorderStyle = BorderStyle.FixedSingle;
            this.txtVGrooveDepthLabel.CueText = null;
            this.txtVGrooveDepthLabel.DataStorage = null;
            this.txtVGrooveDepthLabel.HighlightColor = Color.LemonChiffon;
            this.txtVGrooveDepthLabel.Location = new Point(94, 132);
            this.txtVGrooveDepthLabel.Name = "txtVGrooveDepthLabel";
            this.txtVGrooveDepthLabel.SelectedIndex = -1;
            this.txtVGrooveDepthLabel.Size = new Size(316, 23);
            this.txtVGrooveDepthLabel.TabIndex = 8;
            this.txtVGrooveDepthLabel.TextChanged += new System.EventHandler(this.txtVGrooveDepthLabel_TextChanged);
            // 
            // edVGrooveDepth
            // 
            this.edVGrooveDepth.AltIncrement = 0.01F;
            this.edVGrooveDepth.BackColor = SystemColors.ActiveCaption;
            this.edVGrooveDepth.ButtonsUseParentFont = false;
            this.edVGrooveDepth.ButtonWidth = 18;
            this.edVGrooveDepth.CtrlIncrement = 10F;
            this.edVGrooveDepth.Increment = 1F;
            this.edVGrooveDepth.IntegerOnly = true;
            this.edVGrooveDepth.Location = new Point(8, 132);
            this.edVGrooveDepth.Margin = new Padding(4);
            this.edVGrooveDepth.MaximumValue = 32F;
            this.edVGrooveDepth.MinimumValue = 0F;
            this.edVGrooveDepth.Name = "edVGrooveDepth";
            this.edVGrooveDepth.ReadOnly = false;
            this.edVGrooveDepth.SelectionLength = 0;
            this.edVGrooveDepth.Size = new Size(79, 23);
            this.edVGrooveDepth.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edVGrooveDepth.TabIndex = 7;
            this.edVGrooveDepth.Tag = "2";
            this.edVGrooveDepth.Value = 1F;
            this.edVGrooveDepth.ValueChgOnBtnRelease = true;
            this.edVGrooveDepth.ValueString = "1";
            this.edVGrooveDepth.ValueChanged += new System.EventHandler(this.Depth_ValueChanged);
            // 
            // lblVGrooveDepth
            // 
            this.lblVGrooveDepth.AutoSize = true;
            this.lblVGrooveDepth.Location = new Point(5, 112);
            this.lblVGrooveDepth.Name = "lblVGrooveDepth";
            this.lblVGrooveDepth.Size = new Size(56, 16);
            this.lblVGrooveDepth.TabIndex = 6;
            this.lblVGrooveDepth.Text = "VGroove";
            // 
            // btnOpSetAsDefault
            // 
            this.btnOpSetAsDefault.BackColor = Color.Transparent;
            this.btnOpSetAsDefault.BtnGlyph = null;
            this.btnOpSetAsDefault.BtnImage = null;
            this.btnOpSetAsDefault.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnOpSetAsDefault.Checked = false;
            this.btnOpSetAsDefault.CornerHighlightColor = Color.Empty;
            this.btnOpSetAsDefault.Cursor = Cursors.Hand;
            this.btnOpSetAsDefault.DialogResult = DialogResult.None;
            this.btnOpSetAsDefault.FillColor = Color.White;
            this.btnOpSetAsDefault.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnOpSetAsDefault.GlyphOffsetX = 0;
            this.btnOpSetAsDefault.GlyphOffsetY = 0;
            this.btnOpSetAsDefault.HoverColor = Color.Blue;
            this.btnOpSetAsDefault.LabelOffsetX = 0;
            this.btnOpSetAsDefault.LabelOffsetY = 0;
            this.btnOpSetAsDefault.Location = new Point(416, 79);
            this.btnOpSetAsDefault.Name = "btnOpSetAsDefault";
            this.btnOpSetAsDefault.NumGlyphs = 1;
            this.btnOpSetAsDefault.PopupControl = null;
            this.btnOpSetAsDefault.PopupMenu = null;
            this.btnOpSetAsDefault.ShowCornerHighlight = false;
            this.btnOpSetAsDefault.SideTabCaption = "";
            this.btnOpSetAsDefault.Size = new Size(104, 24);
            this.btnOpSetAsDefault.SplitPopupButton = false;
            this.btnOpSetAsDefault.SuppressPopupGlyph = false;
            this.btnOpSetAsDefault.TabDown = false;
            this.btnOpSetAsDefault.TabIndex = 5;
            this.btnOpSetAsDefault.Tag = "1";
            this.btnOpSetAsDefault.Text = "Set As Default";
            this.btnOpSetAsDefault.ToggleOffText = "Off";
            this.btnOpSetAsDefault.ToggleOnText = "On";
            this.btnOpSetAsDefault.Type = WizButtonType.Rounded;
            this.btnOpSetAsDefault.Click += new System.EventHandler(this.SetAsDefault_Click);
            // 
            // lblOpengingDepthLabel
            // 
            this.lblOpengingDepthLabel.AutoSize = true;
            this.lblOpengingDepthLabel.Location = new Point(91, 59);
            this.lblOpengingDepthLabel.Name = "lblOpengingDepthLabel";
            this.lblOpengingDepthLabel.Size = new Size(38, 16);
            this.lblOpengingDepthLabel.TabIndex = 4;
            this.lblOpengingDepthLabel.Text = "Label";
            // 
            // txtOpeningDepthLabel
            // 
            this.txtOpeningDepthLabel.AllowNonIndexedText = false;
            this.txtOpeningDepthLabel.BorderStyle = BorderStyle.FixedSingle;
            this.txtOpeningDepthLabel.CueText = null;
            this.txtOpeningDepthLabel.DataStorage = null;
            this.txtOpeningDepthLabel.HighlightColor = Color.LemonChiffon;
            this.txtOpeningDepthLabel.Location = new Point(94, 79);
            this.txtOpeningDepthLabel.Name = "txtOpeningDepthLabel";
            this.txtOpeningDepthLabel.SelectedIndex = -1;
            this.txtOpeningDepthLabel.Size = new Size(316, 23);
            this.txtOpeningDepthLabel.TabIndex = 3;
            this.txtOpeningDepthLabel.TextChanged += new System.EventHandler(this.txtOpeningDepthLabel_TextChanged);
            // 
            // edOpeningDepth
            // 
            this.edOpeningDepth.AltIncrement = 0.01F;
            this.edOpeningDepth.BackColor = SystemColors.ActiveCaption;
            this.edOpeningDepth.ButtonsUseParentFont = false;
            this.edOpeningDepth.ButtonWidth = 18;
            this.edOpeningDepth.CtrlIncrement = 10F;
            this.edOpeningDepth.Increment = 1F;
            this.edOpeningDepth.IntegerOnly = true;
            this.edOpeningDepth.Location = new Point(8, 79);
            this.edOpeningDepth.Margin = new Padding(4);
            this.edOpeningDepth.MaximumValue = 32F;
            this.edOpeningDepth.MinimumValue = 0F;
            this.edOpeningDepth.Name = "edOpeningDepth";
            this.edOpeningDepth.ReadOnly = false;
            this.edOpeningDepth.SelectionLength = 0;
            this.edOpeningDepth.Size = new Size(79, 23);
            this.edOpeningDepth.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edOpeningDepth.TabIndex = 2;
            this.edOpeningDepth.Tag = "1";
            this.edOpeningDepth.Value = 1F;
            this.edOpeningDepth.ValueChgOnBtnRelease = true;
            this.edOpeningDepth.ValueString = "1";
            this.edOpeningDepth.ValueChanged += new System.EventHandler(this.Depth_ValueChanged);
            // 
            // lblOpeningDepth
            // 
            this.lblOpeningDepth.AutoSize = true;
            this.lblOpeningDepth.Location = new Point(5, 59);
            this.lblOpeningDepth.Name = "lblOpeningDepth";
            this.lblOpeningDepth.Size = new Size(55, 16);
            this.lblOpeningDepth.TabIndex = 1;
            this.lblOpeningDepth.Text = "Opening";
            // 
            // cbApplyToAllLayers
            // 
            this.cbApplyToAllLayers.AutoSize = true;
            this.cbApplyToAllLayers.Location = new Point(8, 32);
            this.cbApplyToAllLayers.Name = "cbApplyToAllLayers";
            this.cbApplyToAllLayers.Size = new Size(204, 20);
            this.cbApplyToAllLayers.TabIndex = 0;
            this.cbApplyToAllLayers.Text = "Apply New Depth to All Layers?";
            this.cbApplyToAllLayers.UseVisualStyleBackColor = true;
            // 
            // pnlFlex
            // 
            this.pnlFlex.BackColor = Color.FromArgb(213, 210, 206);
            this.pnlFlex.Caption = "";
            this.pnlFlex.Controls.Add(this.btnApplyVGDepthDefault);
            this.pnlFlex.Controls.Add(this.lblVGroove);
            this.pnlFlex.Controls.Add(this.lblOpening);
            this.pnlFlex.Controls.Add(this.edVGrooveThickness);
            this.pnlFlex.Controls.Add(this.btnSetBladeDepth);
            this.pnlFlex.Controls.Add(this.edMatThickness);
            this.pnlFlex.Location = new Point(8, 161);
            this.pnlFlex.Margin = new Padding(2);
            this.pnlFlex.Name = "pnlFlex";
            this.pnlFlex.Padding = new Padding(5, 19, 5, 5);
            this.pnlFlex.PanelType = WizPanelType.Plain;
            this.pnlFlex.Radius = 10;
            this.pnlFlex.Size = new Size(515, 123);
            this.pnlFlex.TabIndex = 33;
            this.pnlFlex.Visible = false;
            // 
            // btnApplyVGDepthDefault
            // 
            this.btnApplyVGDepthDefault.BackColor = Color.Transparent;
            this.btnApplyVGDepthDefault.BtnGlyph = null;
            this.btnApplyVGDepthDefault.BtnImage = null;
            this.btnApplyVGDepthDefault.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnApplyVGDepthDefault.Checked = false;
            this.btnApplyVGDepthDefault.CornerHighlightColor = Color.Empty;
            this.btnApplyVGDepthDefault.Cursor = Cursors.Hand;
            this.btnApplyVGDepthDefault.DialogResult = DialogResult.None;
            this.btnApplyVGDepthDefault.Enabled = false;
            this.btnApplyVGDepthDefault.FillColor = Color.White;
            this.btnApplyVGDepthDefault.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnApplyVGDepthDefault.GlyphOffsetX = 0;
            this.btnApplyVGDepthDefault.GlyphOffsetY = 0;
            this.btnApplyVGDepthDefault.HoverColor = Color.Blue;
            this.btnApplyVGDepthDefault.LabelOffsetX = 0;
            this.btnApplyVGDepthDefault.LabelOffsetY = 0;
            this.btnApplyVGDepthDefault.Location = new Point(384, 20);
            this.btnApplyVGDepthDefault.Name = "btnApplyVGDepthDefault";
            this.btnApplyVGDepthDefault.NumGlyphs = 1;
            this.btnApplyVGDepthDefault.PopupControl = null;
            this.btnApplyVGDepthDefault.PopupMenu = null;
            this.btnApplyVGDepthDefault.ShowCornerHighlight = false;
            this.btnApplyVGDepthDefault.SideTabCaption = "";
            this.btnApplyVGDepthDefault.Size = new Size(125, 24);
            this.btnApplyVGDepthDefault.SplitPopupButton = false;
            this.btnApplyVGDepthDefault.SuppressPopupGlyph = false;
            this.btnApplyVGDepthDefault.TabDown = false;
            this.btnApplyVGDepthDefault.TabIndex = 39;
            this.btnApplyVGDepthDefault.Tag = "1";
            this.btnApplyVGDepthDefault.Text = "Set As Default";
            this.btnApplyVGDepthDefault.ToggleOffText = "Off";
            this.btnApplyVGDepthDefault.ToggleOnText = "On";
            this.btnApplyVGDepthDefault.Type = WizButtonType.Rounded;
            this.btnApplyVGDepthDefault.Click += new System.EventHandler(this.btnApplyVGDepthDefault_Click);
            // 
            // lblVGroove
            // 
            this.lblVGroove.AutoSize = true;
            this.lblVGroove.Location = new Point(274, 0);
            this.lblVGroove.Name = "lblVGroove";
            this.lblVGroove.Size = new Size(56, 16);
            this.lblVGroove.TabIndex = 38;
            this.lblVGroove.Text = "VGroove";
            // 
            // lblOpening
            // 
            this.lblOpening.AutoSize = true;
            this.lblOpening.Location = new Point(-2, 0);
            this.lblOpening.Name = "lblOpening";
            this.lblOpening.Size = new Size(55, 16);
            this.lblOpening.TabIndex = 35;
            this.lblOpening.Text = "Opening";
            // 
            // edVGrooveThickness
            // 
            this.edVGrooveThickness.AllowFractions = false;
            this.edVGrooveThickness.AltIncrement = 0.0001F;
            this.edVGrooveThickness.BackColor = SystemColors.ActiveCaption;
            this.edVGrooveThickness.ButtonsUseParentFont = false;
            this.edVGrooveThickness.ButtonWidth = 18;
            this.edVGrooveThickness.CtrlIncrement = 0.05F;
            this.edVGrooveThickness.Increment = 0.001F;
            this.edVGrooveThickness.IntegerOnly = false;
            this.edVGrooveThickness.Location = new Point(278, 20);
            this.edVGrooveThickness.Margin = new Padding(4);
            this.edVGrooveThickness.MaximumValue = 0.25F;
            this.edVGrooveThickness.MinimumValue = 0.0001F;
            this.edVGrooveThickness.Name = "edVGrooveThickness";
            this.edVGrooveThickness.ReadOnly = false;
            this.edVGrooveThickness.SelectionLength = 0;
            this.edVGrooveThickness.Size = new Size(99, 23);
            this.edVGrooveThickness.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edVGrooveThickness.TabIndex = 36;
            this.edVGrooveThickness.Tag = "";
            this.edVGrooveThickness.Value = 0.035F;
            this.edVGrooveThickness.ValueChgOnBtnRelease = true;
            this.edVGrooveThickness.ValueString = "0.035";
            this.edVGrooveThickness.ValueChanged += new System.EventHandler(this.edVGrooveThickness_ValueChanged);
            // 
            // btnSetBladeDepth
            // 
            this.btnSetBladeDepth.BackColor = Color.Transparent;
            this.btnSetBladeDepth.BtnGlyph = null;
            this.btnSetBladeDepth.BtnImage = null;
            this.btnSetBladeDepth.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnSetBladeDepth.Checked = false;
            this.btnSetBladeDepth.CornerHighlightColor = Color.Empty;
            this.btnSetBladeDepth.Cursor = Cursors.Hand;
            this.btnSetBladeDepth.DialogResult = DialogResult.None;
            this.btnSetBladeDepth.FillColor = Color.White;
            this.btnSetBladeDepth.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnSetBladeDepth.GlyphOffsetX = 0;
            this.btnSetBladeDepth.GlyphOffsetY = 0;
            this.btnSetBladeDepth.HoverColor = Color.Blue;
            this.btnSetBladeDepth.LabelOffsetX = 0;
            this.btnSetBladeDepth.LabelOffsetY = 0;
            this.btnSetBladeDepth.Location = new Point(108, 20);
            this.btnSetBladeDepth.Name = "btnSetBladeDepth";
            this.btnSetBladeDepth.NumGlyphs = 1;
            this.btnSetBladeDepth.PopupControl = null;
            this.btnSetBladeDepth.PopupMenu = null;
            this.btnSetBladeDepth.ShowCornerHighlight = false;
            this.btnSetBladeDepth.SideTabCaption = "";
            this.btnSetBladeDepth.Size = new Size(124, 24);
            this.btnSetBladeDepth.SplitPopupButton = false;
            this.btnSetBladeDepth.SuppressPopupGlyph = false;
            this.btnSetBladeDepth.TabDown = false;
            this.btnSetBladeDepth.TabIndex = 30;
            this.btnSetBladeDepth.Tag = "1";
            this.btnSetBladeDepth.Text = "Set Current Depth";
            this.btnSetBladeDepth.ToggleOffText = "Off";
            this.btnSetBladeDepth.ToggleOnText = "On";
            this.btnSetBladeDepth.Type = WizButtonType.Rounded;
            this.btnSetBladeDepth.Click += new System.EventHandler(this.btnSetBladeDepth_Click);
            // 
            // edMatThickness
            // 
            this.edMatThickness.AllowFractions = false;
            this.edMatThickness.AltIncrement = 0.0001F;
            this.edMatThickness.BackColor = SystemColors.ActiveCaption;
            this.edMatThickness.ButtonsUseParentFont = false;
            this.edMatThickness.ButtonWidth = 18;
            this.edMatThickness.CtrlIncrement = 0.05F;
            this.edMatThickness.Increment = 0.001F;
            this.edMatThickness.IntegerOnly = false;
            this.edMatThickness.Location = new Point(2, 20);
            this.edMatThickness.Margin = new Padding(4);
            this.edMatThickness.MaximumValue = 0.25F;
            this.edMatThickness.MinimumValue = 0.0001F;
            this.edMatThickness.Name = "edMatThickness";
            this.edMatThickness.ReadOnly = false;
            this.edMatThickness.SelectionLength = 0;
            this.edMatThickness.Size = new Size(99, 23);
            this.edMatThickness.Style = WizUpDown2.WizUpDown2Style.Standard;
            this.edMatThickness.TabIndex = 29;
            this.edMatThickness.Tag = "";
            this.edMatThickness.Value = 0.055F;
            this.edMatThickness.ValueChgOnBtnRelease = true;
            this.edMatThickness.ValueString = "0.055";
            // 
            // frmBladeDepth
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new Size(537, 295);
            this.Controls.Add(this.pnlMain);
            this.IsResizable = false;
            this.IsShort = true;
            this.Name = "frmBladeDepth";
            this.Padding = new Padding(9, 37, 9, 9);
            this.Text = "Blade Depth";
            this.UseStatus = false;
            this.Load += new System.EventHandler(this.frmBladeDepth_Load);
            this.KeyDown += new KeyEventHandler(this.frmBladeDepth_KeyDown);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlFlex.ResumeLayout(false);
            this.pnlFlex.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WizPanel pnlMain;
        private WizCheckBox cbApplyToAllLayers;
        private WizButton btnVGSetAsDefault;
        private Label lblVGrooveDepthLabel;
        private WizTextBox txtVGrooveDepthLabel;
        private WizUpDown2 edVGrooveDepth;
        private Label lblVGrooveDepth;
        private WizButton btnOpSetAsDefault;
        private Label lblOpengingDepthLabel;
        private WizTextBox txtOpeningDepthLabel;
        private WizUpDown2 edOpeningDepth;
        private Label lblOpeningDepth;
        private WizButton btnCancel;
        private WizButton btnOK;
        private WizButton btnSetBladeDepth;
        private WizUpDown2 edMatThickness;
        private Label lblVGroove;
        private WizUpDown2 edVGrooveThickness;
        private Label lblOpening;
        private WizPanel pnlFlex;
        private WizButton btnApplyVGDepthDefault;
    }
}
