namespace Torriro.Designer.CutPreview
{
    partial class frmAdvancedOutside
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdvancedOutside));
            this.pnlMain = new Torriro.Common.Controls.WizPanel();
            this.cbMode = new Torriro.Common.Controls.WizComboBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.lblOutsideCut = new System.Windows.Forms.Label();
            this.toggleCutOutside = new Torriro.Common.Controls.WizButton();
            this.lblToggleOutside = new System.Windows.Forms.Label();
            this.toggleOutside90 = new Torriro.Common.Controls.WizButton();
            this.cbPattern = new System.Windows.Forms.ComboBox();
            this.lblCutPattern = new System.Windows.Forms.Label();
            this.cbTrim = new System.Windows.Forms.ComboBox();
            this.btnCancel = new Torriro.Common.Controls.WizButton();
            this.btnOK = new Torriro.Common.Controls.WizButton();
            this.lblTrimMode = new System.Windows.Forms.Label();
            this.lblCutMode = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(363, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new System.Drawing.Point(334, 39);
            // 
            // btnSysMax
            // 
            this.btnSysMax.Location = new System.Drawing.Point(329, 39);
            // 
            // btnSysHelp
            // 
            this.btnSysHelp.Location = new System.Drawing.Point(269, 39);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlMain.Caption = "Set Outside Cut Options:";
            this.pnlMain.Controls.Add(this.cbMode);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Controls.Add(this.lblOutsideCut);
            this.pnlMain.Controls.Add(this.toggleCutOutside);
            this.pnlMain.Controls.Add(this.lblToggleOutside);
            this.pnlMain.Controls.Add(this.toggleOutside90);
            this.pnlMain.Controls.Add(this.cbPattern);
            this.pnlMain.Controls.Add(this.lblCutPattern);
            this.pnlMain.Controls.Add(this.cbTrim);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.btnOK);
            this.pnlMain.Controls.Add(this.lblTrimMode);
            this.pnlMain.Controls.Add(this.lblCutMode);
            this.pnlMain.ForeColor = System.Drawing.Color.Black;
            this.pnlMain.Location = new System.Drawing.Point(4, 35);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlMain.PanelType = Torriro.Common.Controls.WizPanelType.Standard;
            this.pnlMain.Radius = 10;
            this.pnlMain.Size = new System.Drawing.Size(416, 290);
            this.pnlMain.TabIndex = 10;
            // 
            // cbMode
            // 
            this.cbMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMode.FormattingEnabled = true;
            this.cbMode.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbMode.Items.AddRange(new object[] {
            "Off",
            "Shared Edge",
            "Full",
            "As Designed"});
            this.cbMode.Location = new System.Drawing.Point(260, 88);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(148, 24);
            this.cbMode.TabIndex = 2;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(8, 211);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(391, 37);
            this.label1.TabIndex = 58;
            this.label1.Text = "Note: Cutting the outside with the 90 degree tool is required for most advanced options.";
            // 
            // lblOutsideCut
            // 
            this.lblOutsideCut.AutoSize = true;
            this.lblOutsideCut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.lblOutsideCut.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutsideCut.Location = new System.Drawing.Point(8, 29);
            this.lblOutsideCut.Name = "lblOutsideCut";
            this.lblOutsideCut.Size = new System.Drawing.Size(120, 16);
            this.lblOutsideCut.TabIndex = 57;
            this.lblOutsideCut.Text = "Enable Outside Cut:";
            // 
            // toggleCutOutside
            // 
            this.toggleCutOutside.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toggleCutOutside.BackColor = System.Drawing.Color.Transparent;
            this.toggleCutOutside.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleCutOutside.BtnGlyph")));
            this.toggleCutOutside.BtnImage = null;
            this.toggleCutOutside.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleCutOutside.Checked = false;
            this.toggleCutOutside.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleCutOutside.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleCutOutside.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleCutOutside.FillColor = System.Drawing.Color.White;
            this.toggleCutOutside.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.toggleCutOutside.GlyphOffsetX = 0;
            this.toggleCutOutside.GlyphOffsetY = 0;
            this.toggleCutOutside.HoverColor = System.Drawing.Color.Blue;
            this.toggleCutOutside.LabelOffsetX = 0;
            this.toggleCutOutside.LabelOffsetY = 0;
            this.toggleCutOutside.Location = new System.Drawing.Point(260, 26);
            this.toggleCutOutside.Name = "toggleCutOutside";
            this.toggleCutOutside.NumGlyphs = 1;
            this.toggleCutOutside.PopupControl = null;
            this.toggleCutOutside.PopupMenu = null;
            this.toggleCutOutside.ShowCornerHighlight = false;
            this.toggleCutOutside.SideTabCaption = "";
            this.toggleCutOutside.Size = new System.Drawing.Size(148, 25);
            this.toggleCutOutside.SplitPopupButton = false;
            this.toggleCutOutside.SuppressPopupGlyph = false;
            this.toggleCutOutside.TabDown = false;
            this.toggleCutOutside.TabIndex = 0;
            this.toggleCutOutside.ToggleOffText = "Off";
            this.toggleCutOutside.ToggleOnText = "On";
            this.toggleCutOutside.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            this.toggleCutOutside.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toggleCutOutside_MouseDown);
            // 
            // lblToggleOutside
            // 
            this.lblToggleOutside.AutoSize = true;
            this.lblToggleOutside.ForeColor = System.Drawing.Color.Black;
            this.lblToggleOutside.Location = new System.Drawing.Point(8, 61);
            this.lblToggleOutside.Name = "lblToggleOutside";
            this.lblToggleOutside.Size = new System.Drawing.Size(154, 16);
            this.lblToggleOutside.TabIndex = 36;
            this.lblToggleOutside.Text = "Force 90 Degree Outside:";
            // 
            // toggleOutside90
            // 
            this.toggleOutside90.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toggleOutside90.BackColor = System.Drawing.Color.Transparent;
            this.toggleOutside90.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleOutside90.BtnGlyph")));
            this.toggleOutside90.BtnImage = null;
            this.toggleOutside90.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleOutside90.Checked = false;
            this.toggleOutside90.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleOutside90.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleOutside90.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleOutside90.FillColor = System.Drawing.Color.White;
            this.toggleOutside90.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.toggleOutside90.GlyphOffsetX = 0;
            this.toggleOutside90.GlyphOffsetY = 0;
            this.toggleOutside90.HoverColor = System.Drawing.Color.Blue;
            this.toggleOutside90.LabelOffsetX = 0;
            this.toggleOutside90.LabelOffsetY = 0;
            this.toggleOutside90.Location = new System.Drawing.Point(260, 57);
            this.toggleOutside90.Name = "toggleOutside90";
            this.toggleOutside90.NumGlyphs = 1;
            this.toggleOutside90.PopupControl = null;
            this.toggleOutside90.PopupMenu = null;
            this.toggleOutside90.ShowCornerHighlight = false;
            this.toggleOutside90.SideTabCaption = "";
            this.toggleOutside90.Size = new System.Drawing.Size(148, 25);
            this.toggleOutside90.SplitPopupButton = false;
            this.toggleOutside90.SuppressPopupGlyph = false;
            this.toggleOutside90.TabDown = false;
            this.toggleOutside90.TabIndex = 1;
            this.toggleOutside90.ToggleOffText = "Off";
            this.toggleOutside90.ToggleOnText = "On";
            this.toggleOutside90.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            this.toggleOutside90.Click += new System.EventHandler(this.toggleOutside90_Click);
            // 
            // cbPattern
            // 
            this.cbPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPattern.ForeColor = System.Drawing.Color.Black;
            this.cbPattern.FormattingEnabled = true;
            this.cbPattern.Items.AddRange(new object[] {
            "Optimized",
            "Unidirectional",
            "Stairstep"});
            this.cbPattern.Location = new System.Drawing.Point(260, 134);
            this.cbPattern.Name = "cbPattern";
            this.cbPattern.Size = new System.Drawing.Size(148, 24);
            this.cbPattern.TabIndex = 3;
            this.cbPattern.SelectedIndexChanged += new System.EventHandler(this.cbPattern_SelectedIndexChanged);
            // 
            // lblCutPattern
            // 
            this.lblCutPattern.AutoSize = true;
            this.lblCutPattern.ForeColor = System.Drawing.Color.Black;
            this.lblCutPattern.Location = new System.Drawing.Point(8, 137);
            this.lblCutPattern.Name = "lblCutPattern";
            this.lblCutPattern.Size = new System.Drawing.Size(76, 16);
            this.lblCutPattern.TabIndex = 32;
            this.lblCutPattern.Text = "Cut Pattern:";
            // 
            // cbTrim
            // 
            this.cbTrim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTrim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTrim.ForeColor = System.Drawing.Color.Black;
            this.cbTrim.FormattingEnabled = true;
            this.cbTrim.Items.AddRange(new object[] {
            "Off",
            "Auto",
            "Horizontal",
            "Vertical"});
            this.cbTrim.Location = new System.Drawing.Point(260, 164);
            this.cbTrim.Name = "cbTrim";
            this.cbTrim.Size = new System.Drawing.Size(148, 24);
            this.cbTrim.TabIndex = 4;
            this.cbTrim.SelectedIndexChanged += new System.EventHandler(this.cbTrim_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BtnGlyph = null;
            this.btnCancel.BtnImage = null;
            this.btnCancel.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Checked = false;
            this.btnCancel.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FillColor = System.Drawing.Color.White;
            this.btnCancel.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnCancel.GlyphOffsetX = 0;
            this.btnCancel.GlyphOffsetY = 0;
            this.btnCancel.HoverColor = System.Drawing.Color.Blue;
            this.btnCancel.LabelOffsetX = 0;
            this.btnCancel.LabelOffsetY = 0;
            this.btnCancel.Location = new System.Drawing.Point(218, 251);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NumGlyphs = 1;
            this.btnCancel.PopupControl = null;
            this.btnCancel.PopupMenu = null;
            this.btnCancel.ShowCornerHighlight = false;
            this.btnCancel.SideTabCaption = "";
            this.btnCancel.Size = new System.Drawing.Size(143, 28);
            this.btnCancel.SplitPopupButton = false;
            this.btnCancel.SuppressPopupGlyph = false;
            this.btnCancel.TabDown = false;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToggleOffText = "Off";
            this.btnCancel.ToggleOnText = "On";
            this.btnCancel.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BtnGlyph = null;
            this.btnOK.BtnImage = null;
            this.btnOK.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.Checked = false;
            this.btnOK.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(185)))), ((int)(((byte)(88)))));
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnOK.GlyphOffsetX = 0;
            this.btnOK.GlyphOffsetY = 0;
            this.btnOK.HoverColor = System.Drawing.Color.Blue;
            this.btnOK.LabelOffsetX = 0;
            this.btnOK.LabelOffsetY = 0;
            this.btnOK.Location = new System.Drawing.Point(56, 251);
            this.btnOK.Name = "btnOK";
            this.btnOK.NumGlyphs = 1;
            this.btnOK.PopupControl = null;
            this.btnOK.PopupMenu = null;
            this.btnOK.ShowCornerHighlight = false;
            this.btnOK.SideTabCaption = "";
            this.btnOK.Size = new System.Drawing.Size(143, 28);
            this.btnOK.SplitPopupButton = false;
            this.btnOK.SuppressPopupGlyph = false;
            this.btnOK.TabDown = false;
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.ToggleOffText = "Off";
            this.btnOK.ToggleOnText = "On";
            this.btnOK.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblTrimMode
            // 
            this.lblTrimMode.AutoSize = true;
            this.lblTrimMode.ForeColor = System.Drawing.Color.Black;
            this.lblTrimMode.Location = new System.Drawing.Point(8, 167);
            this.lblTrimMode.Name = "lblTrimMode";
            this.lblTrimMode.Size = new System.Drawing.Size(129, 16);
            this.lblTrimMode.TabIndex = 17;
            this.lblTrimMode.Text = "Remanent Trimming:";
            // 
            // lblCutMode
            // 
            this.lblCutMode.AutoSize = true;
            this.lblCutMode.ForeColor = System.Drawing.Color.Black;
            this.lblCutMode.Location = new System.Drawing.Point(8, 91);
            this.lblCutMode.Name = "lblCutMode";
            this.lblCutMode.Size = new System.Drawing.Size(66, 16);
            this.lblCutMode.TabIndex = 1;
            this.lblCutMode.Text = "Cut Mode:";
            // 
            // frmAdvancedOutside
            // 
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(424, 329);
            this.Controls.Add(this.pnlMain);
            this.IsResizable = false;
            this.Name = "frmAdvancedOutside";
            this.Padding = new System.Windows.Forms.Padding(2, 33, 2, 2);
            this.Text = "Advanced Outside Options";
            this.UseStatus = false;
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Torriro.Common.Controls.WizPanel pnlMain;
        private Torriro.Common.Controls.WizButton btnCancel;
        private Torriro.Common.Controls.WizButton btnOK;
        private System.Windows.Forms.Label lblTrimMode;
        private System.Windows.Forms.Label lblCutMode;
        private System.Windows.Forms.ComboBox cbTrim;
        private System.Windows.Forms.ComboBox cbPattern;
        private System.Windows.Forms.Label lblCutPattern;
        private Torriro.Common.Controls.WizButton toggleOutside90;
        private System.Windows.Forms.Label lblToggleOutside;
        private System.Windows.Forms.Label lblOutsideCut;
        private Torriro.Common.Controls.WizButton toggleCutOutside;
        private System.Windows.Forms.Label label1;
        private Torriro.Common.Controls.WizComboBox cbMode;
    }
}
