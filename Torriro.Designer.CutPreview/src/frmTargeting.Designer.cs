namespace Torriro.Designer.CutPreview {
    partial class frmTargeting {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTargeting));
            this.pbTarget2 = new System.Windows.Forms.PictureBox();
            this.pbTarget1 = new System.Windows.Forms.PictureBox();
            this.edToolOffsetY = new Torriro.Common.Controls.WizUpDown2();
            this.edToolOffsetX = new Torriro.Common.Controls.WizUpDown2();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblT1Found = new System.Windows.Forms.Label();
            this.lblT2Found = new System.Windows.Forms.Label();
            this.btnFindTarget = new Torriro.Common.Controls.WizButton();
            this.lblResults = new System.Windows.Forms.Label();
            this.edContrast = new Torriro.Common.Controls.WizUpDown2();
            this.btnDone = new Torriro.Common.Controls.WizButton();
            this.vspPreview = new Torriro.CameraCapture.VideoSourcePlayer();
            this.btnLeft = new Torriro.Common.Controls.WizButton();
            this.btnUp = new Torriro.Common.Controls.WizButton();
            this.btnDown = new Torriro.Common.Controls.WizButton();
            this.btnRight = new Torriro.Common.Controls.WizButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.edJog = new Torriro.Common.Controls.WizUpDown2();
            this.wizPanel1 = new Torriro.Common.Controls.WizPanel();
            this.btnPark = new Torriro.Common.Controls.WizButton();
            this.cbCloseOnSuccess = new System.Windows.Forms.CheckBox();
            this.btnOverheadTest = new Torriro.Common.Controls.WizButton();
            this.btnAutoJog = new Torriro.Common.Controls.WizButton();
            this.edCurPtX = new Torriro.Common.Controls.WizUpDown2();
            this.edCurPtY = new Torriro.Common.Controls.WizUpDown2();
            this.btnUpdateLocation = new Torriro.Common.Controls.WizButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.wizPanel3 = new Torriro.Common.Controls.WizPanel();
            this.pbTargets = new System.Windows.Forms.ProgressBar();
            this.label19 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.edOverScale = new Torriro.Common.Controls.WizUpDown2();
            this.label14 = new System.Windows.Forms.Label();
            this.edOverOffsetX = new Torriro.Common.Controls.WizUpDown2();
            this.edOverOffsetY = new Torriro.Common.Controls.WizUpDown2();
            this.lblCamOverhead = new System.Windows.Forms.Label();
            this.cbCamOverhead = new Torriro.Common.Controls.WizComboBox(this.components);
            this.lblSnapshotDelay = new System.Windows.Forms.Label();
            this.edDelay = new Torriro.Common.Controls.WizUpDown2();
            this.lblCamera = new System.Windows.Forms.Label();
            this.cbCamTarget = new Torriro.Common.Controls.WizComboBox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.edSphereCorr = new Torriro.Common.Controls.WizUpDown2();
            this.lblT2 = new System.Windows.Forms.Label();
            this.lblT1 = new System.Windows.Forms.Label();
            this.wizPanel4 = new Torriro.Common.Controls.WizPanel();
            this.wizPanel8 = new Torriro.Common.Controls.WizPanel();
            this.wizPanel7 = new Torriro.Common.Controls.WizPanel();
            this.wizPanel6 = new Torriro.Common.Controls.WizPanel();
            this.wizPanel5 = new Torriro.Common.Controls.WizPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblOHT2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblOHT1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pbOverhead = new System.Windows.Forms.PictureBox();
            this.edMarginL = new Torriro.Common.Controls.WizUpDown2();
            this.edMarginB = new Torriro.Common.Controls.WizUpDown2();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tabSetup = new Torriro.Common.Controls.WizTab();
            this.tabPageSetup = new System.Windows.Forms.TabPage();
            this.btnPower = new Torriro.Common.Controls.WizButton();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.pnlNextQueue = new Torriro.Common.Controls.WizPanel();
            this.lblDesignTargets = new System.Windows.Forms.Label();
            this.lblDesignSize = new System.Windows.Forms.Label();
            this.btnCancel = new Torriro.Common.Controls.WizButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbTarget2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTarget1)).BeginInit();
            this.wizPanel1.SuspendLayout();
            this.wizPanel3.SuspendLayout();
            this.wizPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOverhead)).BeginInit();
            this.tabSetup.SuspendLayout();
            this.tabPageSetup.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.pnlNextQueue.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(1102, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new System.Drawing.Point(1073, 39);
            // 
            // btnSysMax
            // 
            this.btnSysMax.Location = new System.Drawing.Point(1068, 39);
            // 
            // btnSysHelp
            // 
            this.btnSysHelp.Location = new System.Drawing.Point(1008, 39);
            // 
            // pbTarget2
            // 
            this.pbTarget2.BackColor = System.Drawing.Color.DimGray;
            this.pbTarget2.Location = new System.Drawing.Point(8, 369);
            this.pbTarget2.Name = "pbTarget2";
            this.pbTarget2.Size = new System.Drawing.Size(248, 166);
            this.pbTarget2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTarget2.TabIndex = 122;
            this.pbTarget2.TabStop = false;
            // 
            // pbTarget1
            // 
            this.pbTarget1.BackColor = System.Drawing.Color.DimGray;
            this.pbTarget1.Location = new System.Drawing.Point(8, 197);
            this.pbTarget1.Name = "pbTarget1";
            this.pbTarget1.Size = new System.Drawing.Size(248, 166);
            this.pbTarget1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbTarget1.TabIndex = 121;
            this.pbTarget1.TabStop = false;
            // 
            // edToolOffsetY
            // 
            this.edToolOffsetY.AltIncrement = 0.01F;
            this.edToolOffsetY.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edToolOffsetY.ButtonsUseParentFont = false;
            this.edToolOffsetY.ButtonWidth = 18;
            this.edToolOffsetY.CtrlIncrement = 0.25F;
            this.edToolOffsetY.Increment = 0.0625F;
            this.edToolOffsetY.IntegerOnly = false;
            this.edToolOffsetY.Location = new System.Drawing.Point(109, 65);
            this.edToolOffsetY.MaximumValue = 0F;
            this.edToolOffsetY.MinimumValue = 0F;
            this.edToolOffsetY.Name = "edToolOffsetY";
            this.edToolOffsetY.ReadOnly = false;
            this.edToolOffsetY.SelectionLength = 0;
            this.edToolOffsetY.Size = new System.Drawing.Size(89, 23);
            this.edToolOffsetY.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Standard;
            this.edToolOffsetY.TabIndex = 130;
            this.edToolOffsetY.Value = 0F;
            this.edToolOffsetY.ValueString = "0";
            // 
            // edToolOffsetX
            // 
            this.edToolOffsetX.AltIncrement = 0.01F;
            this.edToolOffsetX.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edToolOffsetX.ButtonsUseParentFont = false;
            this.edToolOffsetX.ButtonWidth = 18;
            this.edToolOffsetX.CtrlIncrement = 0.25F;
            this.edToolOffsetX.Increment = 0.0625F;
            this.edToolOffsetX.IntegerOnly = false;
            this.edToolOffsetX.Location = new System.Drawing.Point(4, 65);
            this.edToolOffsetX.MaximumValue = 0F;
            this.edToolOffsetX.MinimumValue = 0F;
            this.edToolOffsetX.Name = "edToolOffsetX";
            this.edToolOffsetX.ReadOnly = false;
            this.edToolOffsetX.SelectionLength = 1;
            this.edToolOffsetX.Size = new System.Drawing.Size(89, 23);
            this.edToolOffsetX.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Standard;
            this.edToolOffsetX.TabIndex = 129;
            this.edToolOffsetX.Value = 0F;
            this.edToolOffsetX.ValueString = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(2, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 16);
            this.label1.TabIndex = 131;
            this.label1.Text = "Offset X:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(262, 197);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 16);
            this.label2.TabIndex = 132;
            this.label2.Text = "Target 1:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(262, 369);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 16);
            this.label3.TabIndex = 133;
            this.label3.Text = "Target 2:";
            // 
            // lblT1Found
            // 
            this.lblT1Found.AutoSize = true;
            this.lblT1Found.BackColor = System.Drawing.Color.Transparent;
            this.lblT1Found.Location = new System.Drawing.Point(334, 215);
            this.lblT1Found.Name = "lblT1Found";
            this.lblT1Found.Size = new System.Drawing.Size(72, 16);
            this.lblT1Found.TabIndex = 136;
            this.lblT1Found.Text = "(not found)";
            // 
            // lblT2Found
            // 
            this.lblT2Found.AutoSize = true;
            this.lblT2Found.BackColor = System.Drawing.Color.Transparent;
            this.lblT2Found.Location = new System.Drawing.Point(334, 387);
            this.lblT2Found.Name = "lblT2Found";
            this.lblT2Found.Size = new System.Drawing.Size(72, 16);
            this.lblT2Found.TabIndex = 137;
            this.lblT2Found.Text = "(not found)";
            // 
            // btnFindTarget
            // 
            this.btnFindTarget.BackColor = System.Drawing.Color.Transparent;
            this.btnFindTarget.BtnGlyph = null;
            this.btnFindTarget.BtnImage = null;
            this.btnFindTarget.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFindTarget.Checked = false;
            this.btnFindTarget.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnFindTarget.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFindTarget.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFindTarget.FillColor = System.Drawing.Color.White;
            this.btnFindTarget.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnFindTarget.GlyphOffsetX = 0;
            this.btnFindTarget.GlyphOffsetY = 0;
            this.btnFindTarget.HoverColor = System.Drawing.Color.Blue;
            this.btnFindTarget.LabelOffsetX = 0;
            this.btnFindTarget.LabelOffsetY = 0;
            this.btnFindTarget.Location = new System.Drawing.Point(280, 93);
            this.btnFindTarget.Name = "btnFindTarget";
            this.btnFindTarget.NumGlyphs = 1;
            this.btnFindTarget.PopupControl = null;
            this.btnFindTarget.PopupMenu = null;
            this.btnFindTarget.ShowCornerHighlight = false;
            this.btnFindTarget.SideTabCaption = "";
            this.btnFindTarget.Size = new System.Drawing.Size(131, 37);
            this.btnFindTarget.SplitPopupButton = false;
            this.btnFindTarget.SuppressPopupGlyph = false;
            this.btnFindTarget.TabDown = false;
            this.btnFindTarget.TabIndex = 138;
            this.btnFindTarget.Text = "Locate Target";
            this.btnFindTarget.ToggleOffText = "Off";
            this.btnFindTarget.ToggleOnText = "On";
            this.btnFindTarget.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnFindTarget.Click += new System.EventHandler(this.btnFindTarget_Click);
            // 
            // lblResults
            // 
            this.lblResults.AutoSize = true;
            this.lblResults.BackColor = System.Drawing.Color.Transparent;
            this.lblResults.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResults.Location = new System.Drawing.Point(8, 22);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(65, 16);
            this.lblResults.TabIndex = 139;
            this.lblResults.Text = "(results)";
            // 
            // edContrast
            // 
            this.edContrast.AltIncrement = 0.01F;
            this.edContrast.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edContrast.ButtonsUseParentFont = false;
            this.edContrast.ButtonWidth = 18;
            this.edContrast.CtrlIncrement = 50F;
            this.edContrast.Increment = 10F;
            this.edContrast.IntegerOnly = true;
            this.edContrast.Location = new System.Drawing.Point(108, 221);
            this.edContrast.MaximumValue = 0F;
            this.edContrast.MinimumValue = 0F;
            this.edContrast.Name = "edContrast";
            this.edContrast.ReadOnly = false;
            this.edContrast.SelectionLength = 0;
            this.edContrast.Size = new System.Drawing.Size(90, 23);
            this.edContrast.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Standard;
            this.edContrast.TabIndex = 140;
            this.edContrast.Value = 200F;
            this.edContrast.ValueString = "200";
            // 
            // btnDone
            // 
            this.btnDone.BackColor = System.Drawing.Color.Transparent;
            this.btnDone.BtnGlyph = null;
            this.btnDone.BtnImage = null;
            this.btnDone.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDone.Checked = false;
            this.btnDone.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDone.FillColor = System.Drawing.Color.White;
            this.btnDone.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnDone.GlyphOffsetX = 0;
            this.btnDone.GlyphOffsetY = 0;
            this.btnDone.HoverColor = System.Drawing.Color.Blue;
            this.btnDone.LabelOffsetX = 0;
            this.btnDone.LabelOffsetY = 0;
            this.btnDone.Location = new System.Drawing.Point(12, 93);
            this.btnDone.Name = "btnDone";
            this.btnDone.NumGlyphs = 1;
            this.btnDone.PopupControl = null;
            this.btnDone.PopupMenu = null;
            this.btnDone.ShowCornerHighlight = false;
            this.btnDone.SideTabCaption = "";
            this.btnDone.Size = new System.Drawing.Size(61, 37);
            this.btnDone.SplitPopupButton = false;
            this.btnDone.SuppressPopupGlyph = false;
            this.btnDone.TabDown = false;
            this.btnDone.TabIndex = 141;
            this.btnDone.Text = "Recalc";
            this.btnDone.ToggleOffText = "Off";
            this.btnDone.ToggleOnText = "On";
            this.btnDone.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // vspPreview
            // 
            this.vspPreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.vspPreview.BorderColor = System.Drawing.Color.DimGray;
            this.vspPreview.KeepAspectRatio = true;
            this.vspPreview.Location = new System.Drawing.Point(8, 25);
            this.vspPreview.Name = "vspPreview";
            this.vspPreview.Size = new System.Drawing.Size(475, 355);
            this.vspPreview.TabIndex = 123;
            this.vspPreview.TabStop = false;
            this.vspPreview.VideoSource = null;
            this.vspPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.vspPreview_Paint);
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.BtnGlyph = null;
            this.btnLeft.BtnImage = null;
            this.btnLeft.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLeft.Checked = false;
            this.btnLeft.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLeft.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLeft.FillColor = System.Drawing.Color.White;
            this.btnLeft.Font = new System.Drawing.Font("Wingdings", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnLeft.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnLeft.GlyphOffsetX = 0;
            this.btnLeft.GlyphOffsetY = 0;
            this.btnLeft.HoverColor = System.Drawing.Color.Blue;
            this.btnLeft.LabelOffsetX = -1;
            this.btnLeft.LabelOffsetY = 1;
            this.btnLeft.Location = new System.Drawing.Point(280, 50);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.NumGlyphs = 1;
            this.btnLeft.PopupControl = null;
            this.btnLeft.PopupMenu = null;
            this.btnLeft.ShowCornerHighlight = false;
            this.btnLeft.SideTabCaption = "";
            this.btnLeft.Size = new System.Drawing.Size(46, 37);
            this.btnLeft.SplitPopupButton = false;
            this.btnLeft.SuppressPopupGlyph = false;
            this.btnLeft.TabDown = false;
            this.btnLeft.TabIndex = 142;
            this.btnLeft.Tag = "1";
            this.btnLeft.Text = "ç";
            this.btnLeft.ToggleOffText = "Off";
            this.btnLeft.ToggleOnText = "On";
            this.btnLeft.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnJog_MouseDown);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.BtnGlyph = null;
            this.btnUp.BtnImage = null;
            this.btnUp.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUp.Checked = false;
            this.btnUp.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUp.FillColor = System.Drawing.Color.White;
            this.btnUp.Font = new System.Drawing.Font("Wingdings", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnUp.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnUp.GlyphOffsetX = 0;
            this.btnUp.GlyphOffsetY = 0;
            this.btnUp.HoverColor = System.Drawing.Color.Blue;
            this.btnUp.LabelOffsetX = -1;
            this.btnUp.LabelOffsetY = -2;
            this.btnUp.Location = new System.Drawing.Point(330, 50);
            this.btnUp.Name = "btnUp";
            this.btnUp.NumGlyphs = 1;
            this.btnUp.PopupControl = null;
            this.btnUp.PopupMenu = null;
            this.btnUp.ShowCornerHighlight = false;
            this.btnUp.SideTabCaption = "";
            this.btnUp.Size = new System.Drawing.Size(46, 37);
            this.btnUp.SplitPopupButton = false;
            this.btnUp.SuppressPopupGlyph = false;
            this.btnUp.TabDown = false;
            this.btnUp.TabIndex = 143;
            this.btnUp.Tag = "3";
            this.btnUp.Text = "é";
            this.btnUp.ToggleOffText = "Off";
            this.btnUp.ToggleOnText = "On";
            this.btnUp.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnJog_MouseDown);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.BtnGlyph = null;
            this.btnDown.BtnImage = null;
            this.btnDown.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDown.Checked = false;
            this.btnDown.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDown.FillColor = System.Drawing.Color.White;
            this.btnDown.Font = new System.Drawing.Font("Wingdings", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnDown.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnDown.GlyphOffsetX = 0;
            this.btnDown.GlyphOffsetY = 0;
            this.btnDown.HoverColor = System.Drawing.Color.Blue;
            this.btnDown.LabelOffsetX = -2;
            this.btnDown.LabelOffsetY = 5;
            this.btnDown.Location = new System.Drawing.Point(380, 50);
            this.btnDown.Name = "btnDown";
            this.btnDown.NumGlyphs = 1;
            this.btnDown.PopupControl = null;
            this.btnDown.PopupMenu = null;
            this.btnDown.ShowCornerHighlight = false;
            this.btnDown.SideTabCaption = "";
            this.btnDown.Size = new System.Drawing.Size(46, 37);
            this.btnDown.SplitPopupButton = false;
            this.btnDown.SuppressPopupGlyph = false;
            this.btnDown.TabDown = false;
            this.btnDown.TabIndex = 144;
            this.btnDown.Tag = "4";
            this.btnDown.Text = "ê";
            this.btnDown.ToggleOffText = "Off";
            this.btnDown.ToggleOnText = "On";
            this.btnDown.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnJog_MouseDown);
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRight.BtnGlyph = null;
            this.btnRight.BtnImage = null;
            this.btnRight.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRight.Checked = false;
            this.btnRight.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRight.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRight.FillColor = System.Drawing.Color.White;
            this.btnRight.Font = new System.Drawing.Font("Wingdings", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnRight.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnRight.GlyphOffsetX = 0;
            this.btnRight.GlyphOffsetY = 0;
            this.btnRight.HoverColor = System.Drawing.Color.Blue;
            this.btnRight.LabelOffsetX = 0;
            this.btnRight.LabelOffsetY = 1;
            this.btnRight.Location = new System.Drawing.Point(430, 50);
            this.btnRight.Name = "btnRight";
            this.btnRight.NumGlyphs = 1;
            this.btnRight.PopupControl = null;
            this.btnRight.PopupMenu = null;
            this.btnRight.ShowCornerHighlight = false;
            this.btnRight.SideTabCaption = "";
            this.btnRight.Size = new System.Drawing.Size(46, 37);
            this.btnRight.SplitPopupButton = false;
            this.btnRight.SuppressPopupGlyph = false;
            this.btnRight.TabDown = false;
            this.btnRight.TabIndex = 145;
            this.btnRight.Tag = "2";
            this.btnRight.Text = "è";
            this.btnRight.ToggleOffText = "Off";
            this.btnRight.ToggleOnText = "On";
            this.btnRight.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnJog_MouseDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(106, 202);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 16);
            this.label5.TabIndex = 146;
            this.label5.Text = "Contrast:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(20, 142);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 16);
            this.label6.TabIndex = 148;
            this.label6.Text = "Jog Distance:";
            // 
            // edJog
            // 
            this.edJog.AltIncrement = 0.05F;
            this.edJog.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edJog.ButtonsUseParentFont = false;
            this.edJog.ButtonWidth = 18;
            this.edJog.CtrlIncrement = 0.5F;
            this.edJog.Increment = 0.125F;
            this.edJog.IntegerOnly = false;
            this.edJog.Location = new System.Drawing.Point(110, 140);
            this.edJog.MaximumValue = 99999F;
            this.edJog.MinimumValue = 0F;
            this.edJog.Name = "edJog";
            this.edJog.ReadOnly = false;
            this.edJog.SelectionLength = 0;
            this.edJog.Size = new System.Drawing.Size(87, 23);
            this.edJog.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Standard;
            this.edJog.TabIndex = 147;
            this.edJog.Value = 0.5F;
            this.edJog.ValueString = "1/2";
            // 
            // wizPanel1
            // 
            this.wizPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.wizPanel1.Caption = "Camera Output:";
            this.wizPanel1.Controls.Add(this.vspPreview);
            this.wizPanel1.Location = new System.Drawing.Point(668, 35);
            this.wizPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel1.Name = "wizPanel1";
            this.wizPanel1.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel1.PanelType = Torriro.Common.Controls.WizPanelType.Normal;
            this.wizPanel1.Radius = 10;
            this.wizPanel1.Size = new System.Drawing.Size(491, 389);
            this.wizPanel1.TabIndex = 149;
            // 
            // btnPark
            // 
            this.btnPark.BackColor = System.Drawing.Color.Transparent;
            this.btnPark.BtnGlyph = null;
            this.btnPark.BtnImage = null;
            this.btnPark.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPark.Checked = false;
            this.btnPark.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnPark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPark.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPark.FillColor = System.Drawing.Color.White;
            this.btnPark.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnPark.GlyphOffsetX = 0;
            this.btnPark.GlyphOffsetY = 0;
            this.btnPark.HoverColor = System.Drawing.Color.Blue;
            this.btnPark.LabelOffsetX = 0;
            this.btnPark.LabelOffsetY = 0;
            this.btnPark.Location = new System.Drawing.Point(109, 262);
            this.btnPark.Name = "btnPark";
            this.btnPark.NumGlyphs = 1;
            this.btnPark.PopupControl = null;
            this.btnPark.PopupMenu = null;
            this.btnPark.ShowCornerHighlight = false;
            this.btnPark.SideTabCaption = "";
            this.btnPark.Size = new System.Drawing.Size(88, 35);
            this.btnPark.SplitPopupButton = false;
            this.btnPark.SuppressPopupGlyph = false;
            this.btnPark.TabDown = false;
            this.btnPark.TabIndex = 160;
            this.btnPark.Text = "Park";
            this.btnPark.ToggleOffText = "Off";
            this.btnPark.ToggleOnText = "On";
            this.btnPark.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnPark.Click += new System.EventHandler(this.btnPark_Click);
            // 
            // cbCloseOnSuccess
            // 
            this.cbCloseOnSuccess.AutoSize = true;
            this.cbCloseOnSuccess.Checked = true;
            this.cbCloseOnSuccess.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCloseOnSuccess.Location = new System.Drawing.Point(8, 176);
            this.cbCloseOnSuccess.Name = "cbCloseOnSuccess";
            this.cbCloseOnSuccess.Size = new System.Drawing.Size(172, 20);
            this.cbCloseOnSuccess.TabIndex = 159;
            this.cbCloseOnSuccess.Text = "Close screen on success?";
            this.cbCloseOnSuccess.UseVisualStyleBackColor = true;
            // 
            // btnOverheadTest
            // 
            this.btnOverheadTest.BackColor = System.Drawing.Color.Transparent;
            this.btnOverheadTest.BtnGlyph = null;
            this.btnOverheadTest.BtnImage = null;
            this.btnOverheadTest.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOverheadTest.Checked = false;
            this.btnOverheadTest.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOverheadTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOverheadTest.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOverheadTest.FillColor = System.Drawing.Color.White;
            this.btnOverheadTest.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnOverheadTest.GlyphOffsetX = 0;
            this.btnOverheadTest.GlyphOffsetY = 0;
            this.btnOverheadTest.HoverColor = System.Drawing.Color.Blue;
            this.btnOverheadTest.LabelOffsetX = 0;
            this.btnOverheadTest.LabelOffsetY = 0;
            this.btnOverheadTest.Location = new System.Drawing.Point(6, 210);
            this.btnOverheadTest.Name = "btnOverheadTest";
            this.btnOverheadTest.NumGlyphs = 1;
            this.btnOverheadTest.PopupControl = null;
            this.btnOverheadTest.PopupMenu = null;
            this.btnOverheadTest.ShowCornerHighlight = false;
            this.btnOverheadTest.SideTabCaption = "";
            this.btnOverheadTest.Size = new System.Drawing.Size(191, 35);
            this.btnOverheadTest.SplitPopupButton = false;
            this.btnOverheadTest.SuppressPopupGlyph = false;
            this.btnOverheadTest.TabDown = false;
            this.btnOverheadTest.TabIndex = 156;
            this.btnOverheadTest.Text = "Overhead Test";
            this.btnOverheadTest.ToggleOffText = "Off";
            this.btnOverheadTest.ToggleOnText = "On";
            this.btnOverheadTest.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnOverheadTest.Click += new System.EventHandler(this.btnOverheadTest_Click);
            // 
            // btnAutoJog
            // 
            this.btnAutoJog.BackColor = System.Drawing.Color.Transparent;
            this.btnAutoJog.BtnGlyph = null;
            this.btnAutoJog.BtnImage = null;
            this.btnAutoJog.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAutoJog.Checked = false;
            this.btnAutoJog.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnAutoJog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAutoJog.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAutoJog.FillColor = System.Drawing.Color.LimeGreen;
            this.btnAutoJog.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAutoJog.ForeColor = System.Drawing.Color.Black;
            this.btnAutoJog.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnAutoJog.GlyphOffsetX = 0;
            this.btnAutoJog.GlyphOffsetY = 0;
            this.btnAutoJog.HoverColor = System.Drawing.Color.Blue;
            this.btnAutoJog.LabelOffsetX = 0;
            this.btnAutoJog.LabelOffsetY = 0;
            this.btnAutoJog.Location = new System.Drawing.Point(8, 137);
            this.btnAutoJog.Name = "btnAutoJog";
            this.btnAutoJog.NumGlyphs = 1;
            this.btnAutoJog.PopupControl = null;
            this.btnAutoJog.PopupMenu = null;
            this.btnAutoJog.ShowCornerHighlight = false;
            this.btnAutoJog.SideTabCaption = "";
            this.btnAutoJog.Size = new System.Drawing.Size(196, 37);
            this.btnAutoJog.SplitPopupButton = false;
            this.btnAutoJog.SuppressPopupGlyph = false;
            this.btnAutoJog.TabDown = false;
            this.btnAutoJog.TabIndex = 151;
            this.btnAutoJog.Text = "Find Targets";
            this.btnAutoJog.ToggleOffText = "Off";
            this.btnAutoJog.ToggleOnText = "On";
            this.btnAutoJog.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnAutoJog.Click += new System.EventHandler(this.btnAutoJog_Click);
            // 
            // edCurPtX
            // 
            this.edCurPtX.AltIncrement = 0.01F;
            this.edCurPtX.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edCurPtX.ButtonsUseParentFont = false;
            this.edCurPtX.ButtonWidth = 18;
            this.edCurPtX.CtrlIncrement = 0.25F;
            this.edCurPtX.Increment = 0.0625F;
            this.edCurPtX.IntegerOnly = false;
            this.edCurPtX.Location = new System.Drawing.Point(4, 27);
            this.edCurPtX.MaximumValue = 0F;
            this.edCurPtX.MinimumValue = 0F;
            this.edCurPtX.Name = "edCurPtX";
            this.edCurPtX.ReadOnly = false;
            this.edCurPtX.SelectionLength = 1;
            this.edCurPtX.Size = new System.Drawing.Size(89, 23);
            this.edCurPtX.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Standard;
            this.edCurPtX.TabIndex = 153;
            this.edCurPtX.Value = 0F;
            this.edCurPtX.ValueString = "0";
            this.edCurPtX.ValueChanged += new System.EventHandler(this.edCurPtX_ValueChanged);
            // 
            // edCurPtY
            // 
            this.edCurPtY.AltIncrement = 0.01F;
            this.edCurPtY.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edCurPtY.ButtonsUseParentFont = false;
            this.edCurPtY.ButtonWidth = 18;
            this.edCurPtY.CtrlIncrement = 0.25F;
            this.edCurPtY.Increment = 0.0625F;
            this.edCurPtY.IntegerOnly = false;
            this.edCurPtY.Location = new System.Drawing.Point(109, 27);
            this.edCurPtY.MaximumValue = 0F;
            this.edCurPtY.MinimumValue = 0F;
            this.edCurPtY.Name = "edCurPtY";
            this.edCurPtY.ReadOnly = false;
            this.edCurPtY.SelectionLength = 0;
            this.edCurPtY.Size = new System.Drawing.Size(89, 23);
            this.edCurPtY.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Standard;
            this.edCurPtY.TabIndex = 154;
            this.edCurPtY.Value = 0F;
            this.edCurPtY.ValueString = "0";
            this.edCurPtY.ValueChanged += new System.EventHandler(this.edCurPtX_ValueChanged);
            // 
            // btnUpdateLocation
            // 
            this.btnUpdateLocation.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdateLocation.BtnGlyph = null;
            this.btnUpdateLocation.BtnImage = null;
            this.btnUpdateLocation.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUpdateLocation.Checked = false;
            this.btnUpdateLocation.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnUpdateLocation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdateLocation.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUpdateLocation.FillColor = System.Drawing.Color.White;
            this.btnUpdateLocation.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnUpdateLocation.GlyphOffsetX = 0;
            this.btnUpdateLocation.GlyphOffsetY = 0;
            this.btnUpdateLocation.HoverColor = System.Drawing.Color.Blue;
            this.btnUpdateLocation.LabelOffsetX = 0;
            this.btnUpdateLocation.LabelOffsetY = 0;
            this.btnUpdateLocation.Location = new System.Drawing.Point(109, 56);
            this.btnUpdateLocation.Name = "btnUpdateLocation";
            this.btnUpdateLocation.NumGlyphs = 1;
            this.btnUpdateLocation.PopupControl = null;
            this.btnUpdateLocation.PopupMenu = null;
            this.btnUpdateLocation.ShowCornerHighlight = false;
            this.btnUpdateLocation.SideTabCaption = "";
            this.btnUpdateLocation.Size = new System.Drawing.Size(88, 25);
            this.btnUpdateLocation.SplitPopupButton = false;
            this.btnUpdateLocation.SuppressPopupGlyph = false;
            this.btnUpdateLocation.TabDown = false;
            this.btnUpdateLocation.TabIndex = 150;
            this.btnUpdateLocation.Text = "Update";
            this.btnUpdateLocation.ToggleOffText = "Off";
            this.btnUpdateLocation.ToggleOnText = "On";
            this.btnUpdateLocation.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnUpdateLocation.Click += new System.EventHandler(this.btnUpdateLocation_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(2, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 16);
            this.label7.TabIndex = 157;
            this.label7.Text = "X:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(106, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 16);
            this.label8.TabIndex = 158;
            this.label8.Text = "Y:";
            // 
            // wizPanel3
            // 
            this.wizPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.wizPanel3.Caption = "Status:";
            this.wizPanel3.Controls.Add(this.btnCancel);
            this.wizPanel3.Controls.Add(this.pbTargets);
            this.wizPanel3.Controls.Add(this.lblResults);
            this.wizPanel3.Controls.Add(this.btnFindTarget);
            this.wizPanel3.Controls.Add(this.btnRight);
            this.wizPanel3.Controls.Add(this.btnUp);
            this.wizPanel3.Controls.Add(this.btnDown);
            this.wizPanel3.Controls.Add(this.label19);
            this.wizPanel3.Controls.Add(this.btnDone);
            this.wizPanel3.Controls.Add(this.btnLeft);
            this.wizPanel3.Location = new System.Drawing.Point(668, 427);
            this.wizPanel3.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel3.Name = "wizPanel3";
            this.wizPanel3.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel3.PanelType = Torriro.Common.Controls.WizPanelType.Normal;
            this.wizPanel3.Radius = 10;
            this.wizPanel3.Size = new System.Drawing.Size(491, 149);
            this.wizPanel3.TabIndex = 151;
            // 
            // pbTargets
            // 
            this.pbTargets.Location = new System.Drawing.Point(12, 50);
            this.pbTargets.Name = "pbTargets";
            this.pbTargets.Size = new System.Drawing.Size(237, 23);
            this.pbTargets.TabIndex = 167;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(277, 31);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(134, 16);
            this.label19.TabIndex = 166;
            this.label19.Text = "Move Target Camera:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(2, 202);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 16);
            this.label15.TabIndex = 163;
            this.label15.Text = "Scale:";
            // 
            // edOverScale
            // 
            this.edOverScale.AltIncrement = 0.01F;
            this.edOverScale.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edOverScale.ButtonsUseParentFont = false;
            this.edOverScale.ButtonWidth = 18;
            this.edOverScale.CtrlIncrement = 0.05F;
            this.edOverScale.Increment = 0.01F;
            this.edOverScale.IntegerOnly = false;
            this.edOverScale.Location = new System.Drawing.Point(4, 221);
            this.edOverScale.MaximumValue = 0F;
            this.edOverScale.MinimumValue = 0F;
            this.edOverScale.Name = "edOverScale";
            this.edOverScale.ReadOnly = false;
            this.edOverScale.SelectionLength = 0;
            this.edOverScale.Size = new System.Drawing.Size(89, 23);
            this.edOverScale.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Standard;
            this.edOverScale.TabIndex = 162;
            this.edOverScale.Value = 0F;
            this.edOverScale.ValueString = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(2, 155);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 16);
            this.label14.TabIndex = 161;
            this.label14.Text = "Offset X:";
            // 
            // edOverOffsetX
            // 
            this.edOverOffsetX.AltIncrement = 0.01F;
            this.edOverOffsetX.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edOverOffsetX.ButtonsUseParentFont = false;
            this.edOverOffsetX.ButtonWidth = 18;
            this.edOverOffsetX.CtrlIncrement = 0.25F;
            this.edOverOffsetX.Increment = 0.0625F;
            this.edOverOffsetX.IntegerOnly = false;
            this.edOverOffsetX.Location = new System.Drawing.Point(4, 174);
            this.edOverOffsetX.MaximumValue = 0F;
            this.edOverOffsetX.MinimumValue = 0F;
            this.edOverOffsetX.Name = "edOverOffsetX";
            this.edOverOffsetX.ReadOnly = false;
            this.edOverOffsetX.SelectionLength = 0;
            this.edOverOffsetX.Size = new System.Drawing.Size(89, 23);
            this.edOverOffsetX.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Standard;
            this.edOverOffsetX.TabIndex = 159;
            this.edOverOffsetX.Value = 0F;
            this.edOverOffsetX.ValueString = "0";
            // 
            // edOverOffsetY
            // 
            this.edOverOffsetY.AltIncrement = 0.01F;
            this.edOverOffsetY.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edOverOffsetY.ButtonsUseParentFont = false;
            this.edOverOffsetY.ButtonWidth = 18;
            this.edOverOffsetY.CtrlIncrement = 0.25F;
            this.edOverOffsetY.Increment = 0.0625F;
            this.edOverOffsetY.IntegerOnly = false;
            this.edOverOffsetY.Location = new System.Drawing.Point(109, 174);
            this.edOverOffsetY.MaximumValue = 0F;
            this.edOverOffsetY.MinimumValue = 0F;
            this.edOverOffsetY.Name = "edOverOffsetY";
            this.edOverOffsetY.ReadOnly = false;
            this.edOverOffsetY.SelectionLength = 0;
            this.edOverOffsetY.Size = new System.Drawing.Size(89, 23);
            this.edOverOffsetY.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Standard;
            this.edOverOffsetY.TabIndex = 160;
            this.edOverOffsetY.Value = 0F;
            this.edOverOffsetY.ValueString = "0";
            // 
            // lblCamOverhead
            // 
            this.lblCamOverhead.AutoSize = true;
            this.lblCamOverhead.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCamOverhead.Location = new System.Drawing.Point(2, 109);
            this.lblCamOverhead.Name = "lblCamOverhead";
            this.lblCamOverhead.Size = new System.Drawing.Size(129, 16);
            this.lblCamOverhead.TabIndex = 158;
            this.lblCamOverhead.Text = "Overhead Camera:";
            // 
            // cbCamOverhead
            // 
            this.cbCamOverhead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCamOverhead.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCamOverhead.FormattingEnabled = true;
            this.cbCamOverhead.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbCamOverhead.Items.AddRange(new object[] {
            "Full Size",
            "Space Saver"});
            this.cbCamOverhead.Location = new System.Drawing.Point(4, 128);
            this.cbCamOverhead.Name = "cbCamOverhead";
            this.cbCamOverhead.Size = new System.Drawing.Size(194, 24);
            this.cbCamOverhead.TabIndex = 157;
            this.cbCamOverhead.SelectedIndexChanged += new System.EventHandler(this.cbCamOverhead_SelectedIndexChanged);
            // 
            // lblSnapshotDelay
            // 
            this.lblSnapshotDelay.AutoSize = true;
            this.lblSnapshotDelay.Location = new System.Drawing.Point(3, 171);
            this.lblSnapshotDelay.Name = "lblSnapshotDelay";
            this.lblSnapshotDelay.Size = new System.Drawing.Size(101, 16);
            this.lblSnapshotDelay.TabIndex = 156;
            this.lblSnapshotDelay.Text = "Snapshot Delay:";
            // 
            // edDelay
            // 
            this.edDelay.AltIncrement = 1F;
            this.edDelay.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edDelay.ButtonsUseParentFont = false;
            this.edDelay.ButtonWidth = 18;
            this.edDelay.CtrlIncrement = 5F;
            this.edDelay.Increment = 1F;
            this.edDelay.IntegerOnly = true;
            this.edDelay.Location = new System.Drawing.Point(110, 168);
            this.edDelay.MaximumValue = 1000000F;
            this.edDelay.MinimumValue = 1F;
            this.edDelay.Name = "edDelay";
            this.edDelay.ReadOnly = false;
            this.edDelay.SelectionLength = 0;
            this.edDelay.Size = new System.Drawing.Size(87, 23);
            this.edDelay.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Standard;
            this.edDelay.TabIndex = 155;
            this.edDelay.Tag = "54";
            this.edDelay.Value = 1F;
            this.edDelay.ValueString = "1";
            // 
            // lblCamera
            // 
            this.lblCamera.AutoSize = true;
            this.lblCamera.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCamera.Location = new System.Drawing.Point(2, 0);
            this.lblCamera.Name = "lblCamera";
            this.lblCamera.Size = new System.Drawing.Size(92, 16);
            this.lblCamera.TabIndex = 154;
            this.lblCamera.Text = "Tool Camera:";
            // 
            // cbCamTarget
            // 
            this.cbCamTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCamTarget.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCamTarget.FormattingEnabled = true;
            this.cbCamTarget.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbCamTarget.Items.AddRange(new object[] {
            "Full Size",
            "Space Saver"});
            this.cbCamTarget.Location = new System.Drawing.Point(4, 19);
            this.cbCamTarget.Name = "cbCamTarget";
            this.cbCamTarget.Size = new System.Drawing.Size(194, 24);
            this.cbCamTarget.TabIndex = 153;
            this.cbCamTarget.SelectedIndexChanged += new System.EventHandler(this.cbCamTarget_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(2, 252);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(129, 16);
            this.label4.TabIndex = 152;
            this.label4.Text = "Spherical Correction:";
            // 
            // edSphereCorr
            // 
            this.edSphereCorr.AllowFractions = false;
            this.edSphereCorr.AltIncrement = 0.05F;
            this.edSphereCorr.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edSphereCorr.ButtonsUseParentFont = false;
            this.edSphereCorr.ButtonWidth = 18;
            this.edSphereCorr.CtrlIncrement = 5F;
            this.edSphereCorr.Increment = 1F;
            this.edSphereCorr.IntegerOnly = true;
            this.edSphereCorr.Location = new System.Drawing.Point(4, 271);
            this.edSphereCorr.MaximumValue = 99999F;
            this.edSphereCorr.MinimumValue = 0F;
            this.edSphereCorr.Name = "edSphereCorr";
            this.edSphereCorr.ReadOnly = false;
            this.edSphereCorr.SelectionLength = 0;
            this.edSphereCorr.Size = new System.Drawing.Size(90, 23);
            this.edSphereCorr.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Standard;
            this.edSphereCorr.TabIndex = 151;
            this.edSphereCorr.Value = 40F;
            this.edSphereCorr.ValueString = "40";
            // 
            // lblT2
            // 
            this.lblT2.AutoSize = true;
            this.lblT2.BackColor = System.Drawing.Color.Transparent;
            this.lblT2.Location = new System.Drawing.Point(334, 369);
            this.lblT2.Name = "lblT2";
            this.lblT2.Size = new System.Drawing.Size(57, 16);
            this.lblT2.TabIndex = 150;
            this.lblT2.Text = "(not set)";
            // 
            // lblT1
            // 
            this.lblT1.AutoSize = true;
            this.lblT1.BackColor = System.Drawing.Color.Transparent;
            this.lblT1.Location = new System.Drawing.Point(334, 197);
            this.lblT1.Name = "lblT1";
            this.lblT1.Size = new System.Drawing.Size(57, 16);
            this.lblT1.TabIndex = 149;
            this.lblT1.Text = "(not set)";
            // 
            // wizPanel4
            // 
            this.wizPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.wizPanel4.Caption = "Results:";
            this.wizPanel4.Controls.Add(this.wizPanel8);
            this.wizPanel4.Controls.Add(this.wizPanel7);
            this.wizPanel4.Controls.Add(this.wizPanel6);
            this.wizPanel4.Controls.Add(this.wizPanel5);
            this.wizPanel4.Controls.Add(this.label13);
            this.wizPanel4.Controls.Add(this.label11);
            this.wizPanel4.Controls.Add(this.label12);
            this.wizPanel4.Controls.Add(this.lblOHT2);
            this.wizPanel4.Controls.Add(this.label10);
            this.wizPanel4.Controls.Add(this.lblOHT1);
            this.wizPanel4.Controls.Add(this.label9);
            this.wizPanel4.Controls.Add(this.lblT1Found);
            this.wizPanel4.Controls.Add(this.lblT2Found);
            this.wizPanel4.Controls.Add(this.pbOverhead);
            this.wizPanel4.Controls.Add(this.pbTarget1);
            this.wizPanel4.Controls.Add(this.pbTarget2);
            this.wizPanel4.Controls.Add(this.label2);
            this.wizPanel4.Controls.Add(this.label3);
            this.wizPanel4.Controls.Add(this.lblT1);
            this.wizPanel4.Controls.Add(this.lblT2);
            this.wizPanel4.Location = new System.Drawing.Point(218, 35);
            this.wizPanel4.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel4.Name = "wizPanel4";
            this.wizPanel4.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel4.PanelType = Torriro.Common.Controls.WizPanelType.Normal;
            this.wizPanel4.Radius = 10;
            this.wizPanel4.Size = new System.Drawing.Size(447, 541);
            this.wizPanel4.TabIndex = 152;
            // 
            // wizPanel8
            // 
            this.wizPanel8.BackColor = System.Drawing.Color.Red;
            this.wizPanel8.Caption = "Camera Output:";
            this.wizPanel8.Location = new System.Drawing.Point(325, 374);
            this.wizPanel8.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel8.Name = "wizPanel8";
            this.wizPanel8.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel8.PanelType = Torriro.Common.Controls.WizPanelType.Round;
            this.wizPanel8.Radius = 10;
            this.wizPanel8.Size = new System.Drawing.Size(8, 8);
            this.wizPanel8.TabIndex = 161;
            // 
            // wizPanel7
            // 
            this.wizPanel7.BackColor = System.Drawing.Color.Red;
            this.wizPanel7.Caption = "Camera Output:";
            this.wizPanel7.Location = new System.Drawing.Point(325, 202);
            this.wizPanel7.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel7.Name = "wizPanel7";
            this.wizPanel7.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel7.PanelType = Torriro.Common.Controls.WizPanelType.Round;
            this.wizPanel7.Radius = 10;
            this.wizPanel7.Size = new System.Drawing.Size(8, 8);
            this.wizPanel7.TabIndex = 160;
            // 
            // wizPanel6
            // 
            this.wizPanel6.BackColor = System.Drawing.Color.Blue;
            this.wizPanel6.Caption = "Camera Output:";
            this.wizPanel6.Location = new System.Drawing.Point(325, 69);
            this.wizPanel6.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel6.Name = "wizPanel6";
            this.wizPanel6.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel6.PanelType = Torriro.Common.Controls.WizPanelType.Round;
            this.wizPanel6.Radius = 10;
            this.wizPanel6.Size = new System.Drawing.Size(8, 8);
            this.wizPanel6.TabIndex = 159;
            // 
            // wizPanel5
            // 
            this.wizPanel5.BackColor = System.Drawing.Color.Blue;
            this.wizPanel5.Caption = "Camera Output:";
            this.wizPanel5.Location = new System.Drawing.Point(325, 51);
            this.wizPanel5.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel5.Name = "wizPanel5";
            this.wizPanel5.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel5.PanelType = Torriro.Common.Controls.WizPanelType.Round;
            this.wizPanel5.Radius = 10;
            this.wizPanel5.Size = new System.Drawing.Size(8, 8);
            this.wizPanel5.TabIndex = 158;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(276, 387);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(48, 16);
            this.label13.TabIndex = 157;
            this.label13.Text = "Actual:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(276, 215);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 16);
            this.label11.TabIndex = 156;
            this.label11.Text = "Actual:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(261, 64);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 16);
            this.label12.TabIndex = 154;
            this.label12.Text = "Corner 2:";
            // 
            // lblOHT2
            // 
            this.lblOHT2.AutoSize = true;
            this.lblOHT2.BackColor = System.Drawing.Color.Transparent;
            this.lblOHT2.Location = new System.Drawing.Point(334, 64);
            this.lblOHT2.Name = "lblOHT2";
            this.lblOHT2.Size = new System.Drawing.Size(57, 16);
            this.lblOHT2.TabIndex = 155;
            this.lblOHT2.Text = "(not set)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(261, 46);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 16);
            this.label10.TabIndex = 152;
            this.label10.Text = "Corner 1:";
            // 
            // lblOHT1
            // 
            this.lblOHT1.AutoSize = true;
            this.lblOHT1.BackColor = System.Drawing.Color.Transparent;
            this.lblOHT1.Location = new System.Drawing.Point(334, 46);
            this.lblOHT1.Name = "lblOHT1";
            this.lblOHT1.Size = new System.Drawing.Size(57, 16);
            this.lblOHT1.TabIndex = 153;
            this.lblOHT1.Text = "(not set)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(262, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 16);
            this.label9.TabIndex = 151;
            this.label9.Text = "Overhead";
            // 
            // pbOverhead
            // 
            this.pbOverhead.BackColor = System.Drawing.Color.DimGray;
            this.pbOverhead.Location = new System.Drawing.Point(8, 25);
            this.pbOverhead.Name = "pbOverhead";
            this.pbOverhead.Size = new System.Drawing.Size(248, 166);
            this.pbOverhead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbOverhead.TabIndex = 123;
            this.pbOverhead.TabStop = false;
            // 
            // edMarginL
            // 
            this.edMarginL.AltIncrement = 0.01F;
            this.edMarginL.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edMarginL.ButtonsUseParentFont = false;
            this.edMarginL.ButtonWidth = 18;
            this.edMarginL.CtrlIncrement = 0.25F;
            this.edMarginL.Increment = 0.0625F;
            this.edMarginL.IntegerOnly = false;
            this.edMarginL.Location = new System.Drawing.Point(8, 97);
            this.edMarginL.MaximumValue = 0F;
            this.edMarginL.MinimumValue = 0F;
            this.edMarginL.Name = "edMarginL";
            this.edMarginL.ReadOnly = false;
            this.edMarginL.SelectionLength = 0;
            this.edMarginL.Size = new System.Drawing.Size(89, 23);
            this.edMarginL.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Standard;
            this.edMarginL.TabIndex = 161;
            this.edMarginL.Value = 0F;
            this.edMarginL.ValueString = "0";
            // 
            // edMarginB
            // 
            this.edMarginB.AltIncrement = 0.01F;
            this.edMarginB.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edMarginB.ButtonsUseParentFont = false;
            this.edMarginB.ButtonWidth = 18;
            this.edMarginB.CtrlIncrement = 0.25F;
            this.edMarginB.Increment = 0.0625F;
            this.edMarginB.IntegerOnly = false;
            this.edMarginB.Location = new System.Drawing.Point(113, 97);
            this.edMarginB.MaximumValue = 0F;
            this.edMarginB.MinimumValue = 0F;
            this.edMarginB.Name = "edMarginB";
            this.edMarginB.ReadOnly = false;
            this.edMarginB.SelectionLength = 0;
            this.edMarginB.Size = new System.Drawing.Size(91, 23);
            this.edMarginB.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Standard;
            this.edMarginB.TabIndex = 162;
            this.edMarginB.Value = 0F;
            this.edMarginB.ValueString = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(6, 79);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 16);
            this.label16.TabIndex = 163;
            this.label16.Text = "Left Margin:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(110, 79);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 16);
            this.label17.TabIndex = 164;
            this.label17.Text = "Bottom Margin:";
            // 
            // tabSetup
            // 
            this.tabSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabSetup.Controls.Add(this.tabPageSetup);
            this.tabSetup.Controls.Add(this.tabPageInfo);
            this.tabSetup.Location = new System.Drawing.Point(4, 241);
            this.tabSetup.Name = "tabSetup";
            this.tabSetup.Padding = new System.Drawing.Point(10, 4);
            this.tabSetup.SelectedIndex = 0;
            this.tabSetup.ShowTabHeaders = true;
            this.tabSetup.Size = new System.Drawing.Size(211, 335);
            this.tabSetup.TabIndex = 154;
            this.tabSetup.Type = Torriro.Common.Controls.WizTabType.Standard;
            // 
            // tabPageSetup
            // 
            this.tabPageSetup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.tabPageSetup.Controls.Add(this.btnPower);
            this.tabPageSetup.Controls.Add(this.lblSnapshotDelay);
            this.tabPageSetup.Controls.Add(this.btnPark);
            this.tabPageSetup.Controls.Add(this.edDelay);
            this.tabPageSetup.Controls.Add(this.btnOverheadTest);
            this.tabPageSetup.Controls.Add(this.label6);
            this.tabPageSetup.Controls.Add(this.edJog);
            this.tabPageSetup.Controls.Add(this.edCurPtY);
            this.tabPageSetup.Controls.Add(this.label8);
            this.tabPageSetup.Controls.Add(this.label7);
            this.tabPageSetup.Controls.Add(this.edCurPtX);
            this.tabPageSetup.Controls.Add(this.btnUpdateLocation);
            this.tabPageSetup.Location = new System.Drawing.Point(4, 28);
            this.tabPageSetup.Name = "tabPageSetup";
            this.tabPageSetup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetup.Size = new System.Drawing.Size(203, 303);
            this.tabPageSetup.TabIndex = 0;
            this.tabPageSetup.Text = "Settings";
            // 
            // btnPower
            // 
            this.btnPower.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPower.BackColor = System.Drawing.Color.Transparent;
            this.btnPower.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnPower.BtnGlyph")));
            this.btnPower.BtnImage = null;
            this.btnPower.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPower.Checked = false;
            this.btnPower.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnPower.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPower.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPower.FillColor = System.Drawing.Color.White;
            this.btnPower.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnPower.GlyphOffsetX = 0;
            this.btnPower.GlyphOffsetY = 0;
            this.btnPower.HoverColor = System.Drawing.Color.Blue;
            this.btnPower.LabelOffsetX = 4;
            this.btnPower.LabelOffsetY = 0;
            this.btnPower.Location = new System.Drawing.Point(6, 262);
            this.btnPower.Name = "btnPower";
            this.btnPower.NumGlyphs = 1;
            this.btnPower.PopupControl = null;
            this.btnPower.PopupMenu = null;
            this.btnPower.ShowCornerHighlight = false;
            this.btnPower.SideTabCaption = "";
            this.btnPower.Size = new System.Drawing.Size(87, 35);
            this.btnPower.SplitPopupButton = false;
            this.btnPower.SuppressPopupGlyph = false;
            this.btnPower.TabDown = false;
            this.btnPower.TabIndex = 161;
            this.btnPower.ToggleOffText = "Off";
            this.btnPower.ToggleOnText = "On";
            this.btnPower.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnPower.Click += new System.EventHandler(this.btnPower_Click);
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.tabPageInfo.Controls.Add(this.label15);
            this.tabPageInfo.Controls.Add(this.label20);
            this.tabPageInfo.Controls.Add(this.edSphereCorr);
            this.tabPageInfo.Controls.Add(this.label4);
            this.tabPageInfo.Controls.Add(this.edOverScale);
            this.tabPageInfo.Controls.Add(this.label18);
            this.tabPageInfo.Controls.Add(this.edContrast);
            this.tabPageInfo.Controls.Add(this.label5);
            this.tabPageInfo.Controls.Add(this.edToolOffsetX);
            this.tabPageInfo.Controls.Add(this.edOverOffsetY);
            this.tabPageInfo.Controls.Add(this.label14);
            this.tabPageInfo.Controls.Add(this.edToolOffsetY);
            this.tabPageInfo.Controls.Add(this.edOverOffsetX);
            this.tabPageInfo.Controls.Add(this.lblCamera);
            this.tabPageInfo.Controls.Add(this.cbCamTarget);
            this.tabPageInfo.Controls.Add(this.cbCamOverhead);
            this.tabPageInfo.Controls.Add(this.lblCamOverhead);
            this.tabPageInfo.Controls.Add(this.label1);
            this.tabPageInfo.Location = new System.Drawing.Point(4, 28);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Size = new System.Drawing.Size(203, 303);
            this.tabPageInfo.TabIndex = 2;
            this.tabPageInfo.Text = "Camera Setup";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(106, 155);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(58, 16);
            this.label20.TabIndex = 162;
            this.label20.Text = "Offset Y:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(106, 46);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(58, 16);
            this.label18.TabIndex = 155;
            this.label18.Text = "Offset Y:";
            // 
            // pnlNextQueue
            // 
            this.pnlNextQueue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlNextQueue.Caption = "Design Information:";
            this.pnlNextQueue.Controls.Add(this.lblDesignTargets);
            this.pnlNextQueue.Controls.Add(this.cbCloseOnSuccess);
            this.pnlNextQueue.Controls.Add(this.edMarginL);
            this.pnlNextQueue.Controls.Add(this.lblDesignSize);
            this.pnlNextQueue.Controls.Add(this.btnAutoJog);
            this.pnlNextQueue.Controls.Add(this.edMarginB);
            this.pnlNextQueue.Controls.Add(this.label17);
            this.pnlNextQueue.Controls.Add(this.label16);
            this.pnlNextQueue.Location = new System.Drawing.Point(4, 35);
            this.pnlNextQueue.Margin = new System.Windows.Forms.Padding(2);
            this.pnlNextQueue.Name = "pnlNextQueue";
            this.pnlNextQueue.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlNextQueue.PanelType = Torriro.Common.Controls.WizPanelType.Normal;
            this.pnlNextQueue.Radius = 10;
            this.pnlNextQueue.Size = new System.Drawing.Size(211, 204);
            this.pnlNextQueue.TabIndex = 153;
            // 
            // lblDesignTargets
            // 
            this.lblDesignTargets.AutoSize = true;
            this.lblDesignTargets.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.lblDesignTargets.Location = new System.Drawing.Point(6, 47);
            this.lblDesignTargets.Name = "lblDesignTargets";
            this.lblDesignTargets.Size = new System.Drawing.Size(63, 16);
            this.lblDesignTargets.TabIndex = 114;
            this.lblDesignTargets.Text = "3 Targets";
            this.lblDesignTargets.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDesignSize
            // 
            this.lblDesignSize.AutoSize = true;
            this.lblDesignSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.lblDesignSize.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesignSize.Location = new System.Drawing.Point(6, 25);
            this.lblDesignSize.Name = "lblDesignSize";
            this.lblDesignSize.Size = new System.Drawing.Size(63, 19);
            this.lblDesignSize.TabIndex = 113;
            this.lblDesignSize.Text = "16 x 20";
            this.lblDesignSize.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnCancel
            // 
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
            this.btnCancel.Location = new System.Drawing.Point(415, 93);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NumGlyphs = 1;
            this.btnCancel.PopupControl = null;
            this.btnCancel.PopupMenu = null;
            this.btnCancel.ShowCornerHighlight = false;
            this.btnCancel.SideTabCaption = "";
            this.btnCancel.Size = new System.Drawing.Size(61, 37);
            this.btnCancel.SplitPopupButton = false;
            this.btnCancel.SuppressPopupGlyph = false;
            this.btnCancel.TabDown = false;
            this.btnCancel.TabIndex = 168;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToggleOffText = "Off";
            this.btnCancel.ToggleOnText = "On";
            this.btnCancel.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmTargeting
            // 
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1163, 580);
            this.Controls.Add(this.tabSetup);
            this.Controls.Add(this.pnlNextQueue);
            this.Controls.Add(this.wizPanel3);
            this.Controls.Add(this.wizPanel1);
            this.Controls.Add(this.wizPanel4);
            this.IsResizable = false;
            this.MinimumSize = new System.Drawing.Size(400, 100);
            this.Name = "frmTargeting";
            this.Padding = new System.Windows.Forms.Padding(2, 33, 2, 2);
            this.Text = "Registration";
            this.UseMenuBar = false;
            this.UseStatus = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTargeting_FormClosed);
            this.Load += new System.EventHandler(this.frmTargeting_Load);
            this.Controls.SetChildIndex(this.wizPanel4, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.wizPanel1, 0);
            this.Controls.SetChildIndex(this.wizPanel3, 0);
            this.Controls.SetChildIndex(this.pnlNextQueue, 0);
            this.Controls.SetChildIndex(this.tabSetup, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTarget2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTarget1)).EndInit();
            this.wizPanel1.ResumeLayout(false);
            this.wizPanel3.ResumeLayout(false);
            this.wizPanel3.PerformLayout();
            this.wizPanel4.ResumeLayout(false);
            this.wizPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOverhead)).EndInit();
            this.tabSetup.ResumeLayout(false);
            this.tabPageSetup.ResumeLayout(false);
            this.tabPageSetup.PerformLayout();
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageInfo.PerformLayout();
            this.pnlNextQueue.ResumeLayout(false);
            this.pnlNextQueue.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Torriro.CameraCapture.VideoSourcePlayer vspPreview;
        private System.Windows.Forms.PictureBox pbTarget2;
        private System.Windows.Forms.PictureBox pbTarget1;
        private Torriro.Common.Controls.WizUpDown2 edToolOffsetY;
        private Torriro.Common.Controls.WizUpDown2 edToolOffsetX;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblT1Found;
        private System.Windows.Forms.Label lblT2Found;
        private Torriro.Common.Controls.WizButton btnFindTarget;
        private System.Windows.Forms.Label lblResults;
        private Torriro.Common.Controls.WizUpDown2 edContrast;
        private Torriro.Common.Controls.WizButton btnDone;
        private Torriro.Common.Controls.WizButton btnLeft;
        private Torriro.Common.Controls.WizButton btnUp;
        private Torriro.Common.Controls.WizButton btnDown;
        private Torriro.Common.Controls.WizButton btnRight;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Torriro.Common.Controls.WizUpDown2 edJog;
        private Torriro.Common.Controls.WizPanel wizPanel1;
        private Torriro.Common.Controls.WizPanel wizPanel3;
        private Torriro.Common.Controls.WizButton btnUpdateLocation;
        private Torriro.Common.Controls.WizUpDown2 edCurPtX;
        private Torriro.Common.Controls.WizUpDown2 edCurPtY;
        private Torriro.Common.Controls.WizPanel wizPanel4;
        private System.Windows.Forms.PictureBox pbOverhead;
        private Torriro.Common.Controls.WizButton btnAutoJog;
        private Torriro.Common.Controls.WizButton btnOverheadTest;
        private System.Windows.Forms.Label lblT2;
        private System.Windows.Forms.Label lblT1;
        private System.Windows.Forms.Label label4;
        private Torriro.Common.Controls.WizUpDown2 edSphereCorr;
        private System.Windows.Forms.Label lblCamOverhead;
        private Torriro.Common.Controls.WizComboBox cbCamOverhead;
        private System.Windows.Forms.Label lblSnapshotDelay;
        private Torriro.Common.Controls.WizUpDown2 edDelay;
        private System.Windows.Forms.Label lblCamera;
        private Torriro.Common.Controls.WizComboBox cbCamTarget;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label14;
        private Torriro.Common.Controls.WizUpDown2 edOverOffsetX;
        private Torriro.Common.Controls.WizUpDown2 edOverOffsetY;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblOHT2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblOHT1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cbCloseOnSuccess;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private Torriro.Common.Controls.WizUpDown2 edOverScale;
        private Torriro.Common.Controls.WizButton btnPark;
        private Torriro.Common.Controls.WizPanel wizPanel8;
        private Torriro.Common.Controls.WizPanel wizPanel7;
        private Torriro.Common.Controls.WizPanel wizPanel6;
        private Torriro.Common.Controls.WizPanel wizPanel5;
        private System.Windows.Forms.Label label19;
        private Torriro.Common.Controls.WizUpDown2 edMarginL;
        private Torriro.Common.Controls.WizUpDown2 edMarginB;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private Torriro.Common.Controls.WizTab tabSetup;
        private System.Windows.Forms.TabPage tabPageSetup;
        private System.Windows.Forms.TabPage tabPageInfo;
        private Torriro.Common.Controls.WizPanel pnlNextQueue;
        private System.Windows.Forms.Label lblDesignTargets;
        private System.Windows.Forms.Label lblDesignSize;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ProgressBar pbTargets;
        private Torriro.Common.Controls.WizButton btnPower;
        private Torriro.Common.Controls.WizButton btnCancel;
    }
}
