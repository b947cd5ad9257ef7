namespace Torriro.Designer.CutPreview
{
	partial class frmDiagnostic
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDiagnostic));
			this.btnPower = new Torriro.Common.Controls.WizButton();
			this.btnReset = new Torriro.Common.Controls.WizButton();
			this.btnLeft = new Torriro.Common.Controls.WizButton();
			this.btnDown = new Torriro.Common.Controls.WizButton();
			this.btnRight = new Torriro.Common.Controls.WizButton();
			this.btnUp = new Torriro.Common.Controls.WizButton();
			this.btnCCW = new Torriro.Common.Controls.WizButton();
			this.btnCW = new Torriro.Common.Controls.WizButton();
			this.btnBlade = new Torriro.Common.Controls.WizButton();
			this.btnClamp = new Torriro.Common.Controls.WizButton();
			this.btnHead = new Torriro.Common.Controls.WizButton();
			this.SuspendLayout();
			// 
			// btnSysClose
			// 
			this.btnSysClose.Location = new System.Drawing.Point(155, 6);
			// 
			// btnSysMin
			// 
			this.btnSysMin.Location = new System.Drawing.Point(731, 6);
			// 
			// btnSysMax
			// 
			this.btnSysMax.Location = new System.Drawing.Point(726, 6);
			// 
			// btnPower
			// 
			this.btnPower.BackColor = System.Drawing.Color.Transparent;
			this.btnPower.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnPower.BtnGlyph")));
			this.btnPower.BtnImage = null;
			this.btnPower.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPower.Checked = false;
			this.btnPower.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnPower.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnPower.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnPower.FillColor = System.Drawing.Color.White;
			this.btnPower.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
			this.btnPower.GlyphOffsetX = 0;
			this.btnPower.GlyphOffsetY = 0;
			this.btnPower.HoverColor = System.Drawing.Color.Blue;
			this.btnPower.LabelOffsetX = 4;
			this.btnPower.LabelOffsetY = 0;
			this.btnPower.Location = new System.Drawing.Point(52, 225);
			this.btnPower.Name = "btnPower";
			this.btnPower.NumGlyphs = 1;
			this.btnPower.PopupControl = null;
			this.btnPower.PopupMenu = null;
			this.btnPower.ShowCornerHighlight = false;
			this.btnPower.SideTabCaption = "";
			this.btnPower.Size = new System.Drawing.Size(51, 34);
			this.btnPower.SplitPopupButton = false;
			this.btnPower.SuppressPopupGlyph = false;
			this.btnPower.TabDown = false;
			this.btnPower.TabIndex = 58;
			this.btnPower.ToggleOffText = "Off";
			this.btnPower.ToggleOnText = "On";
			this.btnPower.Type = Torriro.Common.Controls.WizButtonType.GlyphCaption;
			this.btnPower.Click += new System.EventHandler(this.btnPower_Click);
			// 
			// btnReset
			// 
			this.btnReset.BackColor = System.Drawing.Color.Transparent;
			this.btnReset.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnReset.BtnGlyph")));
			this.btnReset.BtnImage = null;
			this.btnReset.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnReset.Checked = false;
			this.btnReset.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnReset.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnReset.FillColor = System.Drawing.Color.White;
			this.btnReset.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
			this.btnReset.GlyphOffsetX = 0;
			this.btnReset.GlyphOffsetY = 0;
			this.btnReset.HoverColor = System.Drawing.Color.Blue;
			this.btnReset.LabelOffsetX = 4;
			this.btnReset.LabelOffsetY = 0;
			this.btnReset.Location = new System.Drawing.Point(109, 225);
			this.btnReset.Name = "btnReset";
			this.btnReset.NumGlyphs = 1;
			this.btnReset.PopupControl = null;
			this.btnReset.PopupMenu = null;
			this.btnReset.ShowCornerHighlight = false;
			this.btnReset.SideTabCaption = "";
			this.btnReset.Size = new System.Drawing.Size(51, 34);
			this.btnReset.SplitPopupButton = false;
			this.btnReset.SuppressPopupGlyph = false;
			this.btnReset.TabDown = false;
			this.btnReset.TabIndex = 59;
			this.btnReset.ToggleOffText = "Off";
			this.btnReset.ToggleOnText = "On";
			this.btnReset.Type = Torriro.Common.Controls.WizButtonType.GlyphCaption;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// btnLeft
			// 
			this.btnLeft.BackColor = System.Drawing.Color.Transparent;
			this.btnLeft.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnLeft.BtnGlyph")));
			this.btnLeft.BtnImage = null;
			this.btnLeft.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnLeft.Checked = false;
			this.btnLeft.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnLeft.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnLeft.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnLeft.Enabled = false;
			this.btnLeft.FillColor = System.Drawing.Color.White;
			this.btnLeft.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnLeft.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnLeft.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
			this.btnLeft.GlyphOffsetX = 0;
			this.btnLeft.GlyphOffsetY = 0;
			this.btnLeft.HoverColor = System.Drawing.Color.Blue;
			this.btnLeft.LabelOffsetX = 0;
			this.btnLeft.LabelOffsetY = 0;
			this.btnLeft.Location = new System.Drawing.Point(42, 169);
			this.btnLeft.Name = "btnLeft";
			this.btnLeft.NumGlyphs = 1;
			this.btnLeft.PopupControl = null;
			this.btnLeft.PopupMenu = null;
			this.btnLeft.ShowCornerHighlight = false;
			this.btnLeft.SideTabCaption = "";
			this.btnLeft.Size = new System.Drawing.Size(44, 41);
			this.btnLeft.SplitPopupButton = false;
			this.btnLeft.SuppressPopupGlyph = false;
			this.btnLeft.TabDown = false;
			this.btnLeft.TabIndex = 79;
			this.btnLeft.Tag = "6";
			this.btnLeft.ToggleOffText = "Off";
			this.btnLeft.ToggleOnText = "On";
			this.btnLeft.Type = Torriro.Common.Controls.WizButtonType.Glyph;
			this.btnLeft.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnMotor_MouseClick);
			// 
			// btnDown
			// 
			this.btnDown.BackColor = System.Drawing.Color.Transparent;
			this.btnDown.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnDown.BtnGlyph")));
			this.btnDown.BtnImage = null;
			this.btnDown.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnDown.Checked = false;
			this.btnDown.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnDown.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDown.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnDown.Enabled = false;
			this.btnDown.FillColor = System.Drawing.Color.White;
			this.btnDown.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDown.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDown.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
			this.btnDown.GlyphOffsetX = 0;
			this.btnDown.GlyphOffsetY = 0;
			this.btnDown.HoverColor = System.Drawing.Color.Blue;
			this.btnDown.LabelOffsetX = 0;
			this.btnDown.LabelOffsetY = 0;
			this.btnDown.Location = new System.Drawing.Point(89, 169);
			this.btnDown.Name = "btnDown";
			this.btnDown.NumGlyphs = 1;
			this.btnDown.PopupControl = null;
			this.btnDown.PopupMenu = null;
			this.btnDown.ShowCornerHighlight = false;
			this.btnDown.SideTabCaption = "";
			this.btnDown.Size = new System.Drawing.Size(44, 41);
			this.btnDown.SplitPopupButton = false;
			this.btnDown.SuppressPopupGlyph = false;
			this.btnDown.TabDown = false;
			this.btnDown.TabIndex = 81;
			this.btnDown.Tag = "7";
			this.btnDown.ToggleOffText = "Off";
			this.btnDown.ToggleOnText = "On";
			this.btnDown.Type = Torriro.Common.Controls.WizButtonType.Glyph;
			this.btnDown.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnMotor_MouseClick);
			// 
			// btnRight
			// 
			this.btnRight.BackColor = System.Drawing.Color.Transparent;
			this.btnRight.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnRight.BtnGlyph")));
			this.btnRight.BtnImage = null;
			this.btnRight.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnRight.Checked = false;
			this.btnRight.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnRight.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRight.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnRight.Enabled = false;
			this.btnRight.FillColor = System.Drawing.Color.White;
			this.btnRight.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRight.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnRight.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
			this.btnRight.GlyphOffsetX = 0;
			this.btnRight.GlyphOffsetY = 0;
			this.btnRight.HoverColor = System.Drawing.Color.Blue;
			this.btnRight.LabelOffsetX = 0;
			this.btnRight.LabelOffsetY = 0;
			this.btnRight.Location = new System.Drawing.Point(136, 169);
			this.btnRight.Name = "btnRight";
			this.btnRight.NumGlyphs = 1;
			this.btnRight.PopupControl = null;
			this.btnRight.PopupMenu = null;
			this.btnRight.ShowCornerHighlight = false;
			this.btnRight.SideTabCaption = "";
			this.btnRight.Size = new System.Drawing.Size(44, 41);
			this.btnRight.SplitPopupButton = false;
			this.btnRight.SuppressPopupGlyph = false;
			this.btnRight.TabDown = false;
			this.btnRight.TabIndex = 80;
			this.btnRight.Tag = "8";
			this.btnRight.ToggleOffText = "Off";
			this.btnRight.ToggleOnText = "On";
			this.btnRight.Type = Torriro.Common.Controls.WizButtonType.Glyph;
			this.btnRight.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnMotor_MouseClick);
			// 
			// btnUp
			// 
			this.btnUp.AutoSize = true;
			this.btnUp.BackColor = System.Drawing.Color.Transparent;
			this.btnUp.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnUp.BtnGlyph")));
			this.btnUp.BtnImage = null;
			this.btnUp.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnUp.Checked = false;
			this.btnUp.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnUp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnUp.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnUp.Enabled = false;
			this.btnUp.FillColor = System.Drawing.Color.White;
			this.btnUp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnUp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnUp.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
			this.btnUp.GlyphOffsetX = 0;
			this.btnUp.GlyphOffsetY = 0;
			this.btnUp.HoverColor = System.Drawing.Color.Blue;
			this.btnUp.LabelOffsetX = 0;
			this.btnUp.LabelOffsetY = 0;
			this.btnUp.Location = new System.Drawing.Point(89, 122);
			this.btnUp.Name = "btnUp";
			this.btnUp.NumGlyphs = 1;
			this.btnUp.PopupControl = null;
			this.btnUp.PopupMenu = null;
			this.btnUp.ShowCornerHighlight = false;
			this.btnUp.SideTabCaption = "";
			this.btnUp.Size = new System.Drawing.Size(44, 41);
			this.btnUp.SplitPopupButton = false;
			this.btnUp.SuppressPopupGlyph = false;
			this.btnUp.TabDown = false;
			this.btnUp.TabIndex = 78;
			this.btnUp.Tag = "4";
			this.btnUp.ToggleOffText = "Off";
			this.btnUp.ToggleOnText = "On";
			this.btnUp.Type = Torriro.Common.Controls.WizButtonType.Glyph;
			this.btnUp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnMotor_MouseClick);
			// 
			// btnCCW
			// 
			this.btnCCW.BackColor = System.Drawing.Color.Transparent;
			this.btnCCW.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnCCW.BtnGlyph")));
			this.btnCCW.BtnImage = null;
			this.btnCCW.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCCW.Checked = false;
			this.btnCCW.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnCCW.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCCW.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCCW.Enabled = false;
			this.btnCCW.FillColor = System.Drawing.Color.White;
			this.btnCCW.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCCW.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCCW.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
			this.btnCCW.GlyphOffsetX = 0;
			this.btnCCW.GlyphOffsetY = 0;
			this.btnCCW.HoverColor = System.Drawing.Color.Blue;
			this.btnCCW.LabelOffsetX = 0;
			this.btnCCW.LabelOffsetY = 0;
			this.btnCCW.Location = new System.Drawing.Point(42, 122);
			this.btnCCW.Name = "btnCCW";
			this.btnCCW.NumGlyphs = 1;
			this.btnCCW.PopupControl = null;
			this.btnCCW.PopupMenu = null;
			this.btnCCW.ShowCornerHighlight = false;
			this.btnCCW.SideTabCaption = "";
			this.btnCCW.Size = new System.Drawing.Size(44, 41);
			this.btnCCW.SplitPopupButton = false;
			this.btnCCW.SuppressPopupGlyph = false;
			this.btnCCW.TabDown = false;
			this.btnCCW.TabIndex = 82;
			this.btnCCW.Tag = "3";
			this.btnCCW.ToggleOffText = "Off";
			this.btnCCW.ToggleOnText = "On";
			this.btnCCW.Type = Torriro.Common.Controls.WizButtonType.Glyph;
			this.btnCCW.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnMotor_MouseClick);
			// 
			// btnCW
			// 
			this.btnCW.BackColor = System.Drawing.Color.Transparent;
			this.btnCW.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnCW.BtnGlyph")));
			this.btnCW.BtnImage = null;
			this.btnCW.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnCW.Checked = false;
			this.btnCW.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnCW.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCW.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCW.Enabled = false;
			this.btnCW.FillColor = System.Drawing.Color.White;
			this.btnCW.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCW.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCW.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
			this.btnCW.GlyphOffsetX = 0;
			this.btnCW.GlyphOffsetY = 0;
			this.btnCW.HoverColor = System.Drawing.Color.Blue;
			this.btnCW.LabelOffsetX = 0;
			this.btnCW.LabelOffsetY = 0;
			this.btnCW.Location = new System.Drawing.Point(136, 122);
			this.btnCW.Name = "btnCW";
			this.btnCW.NumGlyphs = 1;
			this.btnCW.PopupControl = null;
			this.btnCW.PopupMenu = null;
			this.btnCW.ShowCornerHighlight = false;
			this.btnCW.SideTabCaption = "";
			this.btnCW.Size = new System.Drawing.Size(44, 41);
			this.btnCW.SplitPopupButton = false;
			this.btnCW.SuppressPopupGlyph = false;
			this.btnCW.TabDown = false;
			this.btnCW.TabIndex = 83;
			this.btnCW.Tag = "5";
			this.btnCW.ToggleOffText = "Off";
			this.btnCW.ToggleOnText = "On";
			this.btnCW.Type = Torriro.Common.Controls.WizButtonType.Glyph;
			this.btnCW.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnMotor_MouseClick);
			// 
			// btnBlade
			// 
			this.btnBlade.BackColor = System.Drawing.Color.Transparent;
			this.btnBlade.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnBlade.BtnGlyph")));
			this.btnBlade.BtnImage = null;
			this.btnBlade.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnBlade.Checked = false;
			this.btnBlade.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnBlade.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBlade.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnBlade.FillColor = System.Drawing.Color.White;
			this.btnBlade.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBlade.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnBlade.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
			this.btnBlade.GlyphOffsetX = 0;
			this.btnBlade.GlyphOffsetY = 0;
			this.btnBlade.HoverColor = System.Drawing.Color.Blue;
			this.btnBlade.LabelOffsetX = 0;
			this.btnBlade.LabelOffsetY = 0;
			this.btnBlade.Location = new System.Drawing.Point(42, 65);
			this.btnBlade.Name = "btnBlade";
			this.btnBlade.NumGlyphs = 1;
			this.btnBlade.PopupControl = null;
			this.btnBlade.PopupMenu = null;
			this.btnBlade.ShowCornerHighlight = false;
			this.btnBlade.SideTabCaption = "";
			this.btnBlade.Size = new System.Drawing.Size(44, 41);
			this.btnBlade.SplitPopupButton = false;
			this.btnBlade.SuppressPopupGlyph = false;
			this.btnBlade.TabDown = false;
			this.btnBlade.TabIndex = 85;
			this.btnBlade.Tag = "0";
			this.btnBlade.ToggleOffText = "Off";
			this.btnBlade.ToggleOnText = "On";
			this.btnBlade.Type = Torriro.Common.Controls.WizButtonType.Glyph;
			this.btnBlade.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnValve_MouseClick);
			// 
			// btnClamp
			// 
			this.btnClamp.BackColor = System.Drawing.Color.Transparent;
			this.btnClamp.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnClamp.BtnGlyph")));
			this.btnClamp.BtnImage = null;
			this.btnClamp.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnClamp.Checked = false;
			this.btnClamp.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnClamp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClamp.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnClamp.FillColor = System.Drawing.Color.White;
			this.btnClamp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClamp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnClamp.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
			this.btnClamp.GlyphOffsetX = 0;
			this.btnClamp.GlyphOffsetY = 0;
			this.btnClamp.HoverColor = System.Drawing.Color.Blue;
			this.btnClamp.LabelOffsetX = 0;
			this.btnClamp.LabelOffsetY = 0;
			this.btnClamp.Location = new System.Drawing.Point(136, 65);
			this.btnClamp.Name = "btnClamp";
			this.btnClamp.NumGlyphs = 1;
			this.btnClamp.PopupControl = null;
			this.btnClamp.PopupMenu = null;
			this.btnClamp.ShowCornerHighlight = false;
			this.btnClamp.SideTabCaption = "";
			this.btnClamp.Size = new System.Drawing.Size(44, 41);
			this.btnClamp.SplitPopupButton = false;
			this.btnClamp.SuppressPopupGlyph = false;
			this.btnClamp.TabDown = false;
			this.btnClamp.TabIndex = 86;
			this.btnClamp.Tag = "2";
			this.btnClamp.ToggleOffText = "Off";
			this.btnClamp.ToggleOnText = "On";
			this.btnClamp.Type = Torriro.Common.Controls.WizButtonType.Glyph;
			this.btnClamp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnValve_MouseClick);
			// 
			// btnHead
			// 
			this.btnHead.AutoSize = true;
			this.btnHead.BackColor = System.Drawing.Color.Transparent;
			this.btnHead.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnHead.BtnGlyph")));
			this.btnHead.BtnImage = null;
			this.btnHead.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnHead.Checked = false;
			this.btnHead.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnHead.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnHead.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnHead.FillColor = System.Drawing.Color.White;
			this.btnHead.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHead.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnHead.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
			this.btnHead.GlyphOffsetX = 0;
			this.btnHead.GlyphOffsetY = 0;
			this.btnHead.HoverColor = System.Drawing.Color.Blue;
			this.btnHead.LabelOffsetX = 0;
			this.btnHead.LabelOffsetY = 0;
			this.btnHead.Location = new System.Drawing.Point(89, 65);
			this.btnHead.Name = "btnHead";
			this.btnHead.NumGlyphs = 1;
			this.btnHead.PopupControl = null;
			this.btnHead.PopupMenu = null;
			this.btnHead.ShowCornerHighlight = false;
			this.btnHead.SideTabCaption = "";
			this.btnHead.Size = new System.Drawing.Size(44, 41);
			this.btnHead.SplitPopupButton = false;
			this.btnHead.SuppressPopupGlyph = false;
			this.btnHead.TabDown = false;
			this.btnHead.TabIndex = 84;
			this.btnHead.Tag = "1";
			this.btnHead.ToggleOffText = "Off";
			this.btnHead.ToggleOnText = "On";
			this.btnHead.Type = Torriro.Common.Controls.WizButtonType.Glyph;
			this.btnHead.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnValve_MouseClick);
			// 
			// frmDiagnostic
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundType = Torriro.Common.UI.IFSBaseFormBackground.Default;
			this.ClientSize = new System.Drawing.Size(216, 291);
			this.Controls.Add(this.btnBlade);
			this.Controls.Add(this.btnClamp);
			this.Controls.Add(this.btnHead);
			this.Controls.Add(this.btnCCW);
			this.Controls.Add(this.btnCW);
			this.Controls.Add(this.btnLeft);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnRight);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.btnPower);
			this.Controls.Add(this.btnReset);
			this.IsResizable = false;
			this.IsShort = true;
			this.Name = "frmDiagnostic";
			this.Padding = new System.Windows.Forms.Padding(9, 37, 9, 9);
			this.ShowInTaskbar = false;
			this.Text = "Diagnostics";
			this.TopMost = true;
			this.UseMenuBar = false;
			this.UseStatus = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDiagnostic_FormClosing);
			this.Controls.SetChildIndex(this.btnSysHelp, 0);
			this.Controls.SetChildIndex(this.btnSysClose, 0);
			this.Controls.SetChildIndex(this.btnSysMin, 0);
			this.Controls.SetChildIndex(this.btnSysMax, 0);
			this.Controls.SetChildIndex(this.btnReset, 0);
			this.Controls.SetChildIndex(this.btnPower, 0);
			this.Controls.SetChildIndex(this.btnUp, 0);
			this.Controls.SetChildIndex(this.btnRight, 0);
			this.Controls.SetChildIndex(this.btnDown, 0);
			this.Controls.SetChildIndex(this.btnLeft, 0);
			this.Controls.SetChildIndex(this.btnCW, 0);
			this.Controls.SetChildIndex(this.btnCCW, 0);
			this.Controls.SetChildIndex(this.btnHead, 0);
			this.Controls.SetChildIndex(this.btnClamp, 0);
			this.Controls.SetChildIndex(this.btnBlade, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Torriro.Common.Controls.WizButton btnPower;
		private Torriro.Common.Controls.WizButton btnReset;
		private Torriro.Common.Controls.WizButton btnLeft;
		private Torriro.Common.Controls.WizButton btnDown;
		private Torriro.Common.Controls.WizButton btnRight;
		private Torriro.Common.Controls.WizButton btnUp;
		private Torriro.Common.Controls.WizButton btnCCW;
		private Torriro.Common.Controls.WizButton btnCW;
		private Torriro.Common.Controls.WizButton btnBlade;
		private Torriro.Common.Controls.WizButton btnClamp;
		private Torriro.Common.Controls.WizButton btnHead;
	}
}
