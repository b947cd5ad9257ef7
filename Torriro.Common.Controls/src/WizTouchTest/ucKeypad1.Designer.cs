namespace WizTouchTest
{
    partial class ucKeypad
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
            this.timerHide = new System.Windows.Forms.Timer(this.components);
            this.btnPlusMinus = new Torriro.Common.Controls.WizButton();
            this.btn7 = new Torriro.Common.Controls.WizButton();
            this.btnClear = new Torriro.Common.Controls.WizButton();
            this.btn8 = new Torriro.Common.Controls.WizButton();
            this.btnEsc = new Torriro.Common.Controls.WizButton();
            this.btn9 = new Torriro.Common.Controls.WizButton();
            this.btnBksp = new Torriro.Common.Controls.WizButton();
            this.btn4 = new Torriro.Common.Controls.WizButton();
            this.btn5 = new Torriro.Common.Controls.WizButton();
            this.btnMinus = new Torriro.Common.Controls.WizButton();
            this.btn6 = new Torriro.Common.Controls.WizButton();
            this.btnAdd = new Torriro.Common.Controls.WizButton();
            this.btn1 = new Torriro.Common.Controls.WizButton();
            this.btnEnter = new Torriro.Common.Controls.WizButton();
            this.btn2 = new Torriro.Common.Controls.WizButton();
            this.btnDecimal = new Torriro.Common.Controls.WizButton();
            this.btn3 = new Torriro.Common.Controls.WizButton();
            this.btn0 = new Torriro.Common.Controls.WizButton();
            this.wizButton9 = new Torriro.Common.Controls.WizButton();
            this.wizButton10 = new Torriro.Common.Controls.WizButton();
            this.SuspendLayout();
            // 
            // timerHide
            // 
            this.timerHide.Tick += new System.EventHandler(this.timerHide_Tick);
            // 
            // btnPlusMinus
            // 
            this.btnPlusMinus.BackColor = System.Drawing.Color.Transparent;
            this.btnPlusMinus.BtnGlyph = null;
            this.btnPlusMinus.BtnImage = null;
            this.btnPlusMinus.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPlusMinus.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnPlusMinus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlusMinus.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPlusMinus.FillColor = System.Drawing.Color.White;
            this.btnPlusMinus.ForeColor = System.Drawing.Color.Black;
            this.btnPlusMinus.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnPlusMinus.GlyphOffsetX = 0;
            this.btnPlusMinus.GlyphOffsetY = 0;
            this.btnPlusMinus.HoverColor = System.Drawing.Color.Blue;
            this.btnPlusMinus.LabelOffsetX = 0;
            this.btnPlusMinus.LabelOffsetY = 0;
            this.btnPlusMinus.Location = new System.Drawing.Point(78, 148);
            this.btnPlusMinus.Name = "btnPlusMinus";
            this.btnPlusMinus.NumGlyphs = 1;
            this.btnPlusMinus.PopupControl = null;
            this.btnPlusMinus.PopupMenu = null;
            this.btnPlusMinus.ShowCornerHighlight = false;
            this.btnPlusMinus.SideTabCaption = "";
            this.btnPlusMinus.Size = new System.Drawing.Size(58, 58);
            this.btnPlusMinus.SplitPopupButton = false;
            this.btnPlusMinus.SuppressPopupGlyph = false;
            this.btnPlusMinus.TabDown = false;
            this.btnPlusMinus.TabIndex = 18;
            this.btnPlusMinus.Text = "±";
            this.btnPlusMinus.ToggleOffText = "Off";
            this.btnPlusMinus.ToggleOnText = "On";
            this.btnPlusMinus.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btnPlusMinus.Click += new System.EventHandler(this.btnPlusMinus_Click);
            // 
            // btn7
            // 
            this.btn7.BackColor = System.Drawing.Color.Transparent;
            this.btn7.BtnGlyph = null;
            this.btn7.BtnImage = null;
            this.btn7.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn7.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btn7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn7.FillColor = System.Drawing.Color.White;
            this.btn7.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn7.ForeColor = System.Drawing.Color.Black;
            this.btn7.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btn7.GlyphOffsetX = 0;
            this.btn7.GlyphOffsetY = 0;
            this.btn7.HoverColor = System.Drawing.Color.Blue;
            this.btn7.LabelOffsetX = 0;
            this.btn7.LabelOffsetY = 0;
            this.btn7.Location = new System.Drawing.Point(14, 212);
            this.btn7.Name = "btn7";
            this.btn7.NumGlyphs = 1;
            this.btn7.PopupControl = null;
            this.btn7.PopupMenu = null;
            this.btn7.ShowCornerHighlight = false;
            this.btn7.SideTabCaption = "";
            this.btn7.Size = new System.Drawing.Size(58, 58);
            this.btn7.SplitPopupButton = false;
            this.btn7.SuppressPopupGlyph = false;
            this.btn7.TabDown = false;
            this.btn7.TabIndex = 0;
            this.btn7.Tag = "7";
            this.btn7.Text = "7";
            this.btn7.ToggleOffText = "Off";
            this.btn7.ToggleOnText = "On";
            this.btn7.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btn7.Click += new System.EventHandler(this.btnNumber_Click);
            this.btn7.DoubleClick += new System.EventHandler(this.btnNumber_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.BtnGlyph = null;
            this.btnClear.BtnImage = null;
            this.btnClear.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClear.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClear.FillColor = System.Drawing.Color.White;
            this.btnClear.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnClear.GlyphOffsetX = 0;
            this.btnClear.GlyphOffsetY = 0;
            this.btnClear.HoverColor = System.Drawing.Color.Blue;
            this.btnClear.LabelOffsetX = 0;
            this.btnClear.LabelOffsetY = 0;
            this.btnClear.Location = new System.Drawing.Point(14, 148);
            this.btnClear.Name = "btnClear";
            this.btnClear.NumGlyphs = 1;
            this.btnClear.PopupControl = null;
            this.btnClear.PopupMenu = null;
            this.btnClear.ShowCornerHighlight = false;
            this.btnClear.SideTabCaption = "";
            this.btnClear.Size = new System.Drawing.Size(58, 58);
            this.btnClear.SplitPopupButton = false;
            this.btnClear.SuppressPopupGlyph = false;
            this.btnClear.TabDown = false;
            this.btnClear.TabIndex = 17;
            this.btnClear.Text = "C";
            this.btnClear.ToggleOffText = "Off";
            this.btnClear.ToggleOnText = "On";
            this.btnClear.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btn8
            // 
            this.btn8.BackColor = System.Drawing.Color.Transparent;
            this.btn8.BtnGlyph = null;
            this.btn8.BtnImage = null;
            this.btn8.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn8.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btn8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn8.FillColor = System.Drawing.Color.White;
            this.btn8.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn8.ForeColor = System.Drawing.Color.Black;
            this.btn8.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btn8.GlyphOffsetX = 0;
            this.btn8.GlyphOffsetY = 0;
            this.btn8.HoverColor = System.Drawing.Color.Blue;
            this.btn8.LabelOffsetX = 0;
            this.btn8.LabelOffsetY = 0;
            this.btn8.Location = new System.Drawing.Point(78, 212);
            this.btn8.Name = "btn8";
            this.btn8.NumGlyphs = 1;
            this.btn8.PopupControl = null;
            this.btn8.PopupMenu = null;
            this.btn8.ShowCornerHighlight = false;
            this.btn8.SideTabCaption = "";
            this.btn8.Size = new System.Drawing.Size(58, 58);
            this.btn8.SplitPopupButton = false;
            this.btn8.SuppressPopupGlyph = false;
            this.btn8.TabDown = false;
            this.btn8.TabIndex = 1;
            this.btn8.Tag = "8";
            this.btn8.Text = "8";
            this.btn8.ToggleOffText = "Off";
            this.btn8.ToggleOnText = "On";
            this.btn8.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btn8.Click += new System.EventHandler(this.btnNumber_Click);
            this.btn8.DoubleClick += new System.EventHandler(this.btnNumber_Click);
            // 
            // btnEsc
            // 
            this.btnEsc.BackColor = System.Drawing.Color.Transparent;
            this.btnEsc.BtnGlyph = null;
            this.btnEsc.BtnImage = null;
            this.btnEsc.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEsc.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnEsc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEsc.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEsc.FillColor = System.Drawing.Color.White;
            this.btnEsc.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.btnEsc.ForeColor = System.Drawing.Color.Red;
            this.btnEsc.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnEsc.GlyphOffsetX = 0;
            this.btnEsc.GlyphOffsetY = 0;
            this.btnEsc.HoverColor = System.Drawing.Color.Blue;
            this.btnEsc.LabelOffsetX = -1;
            this.btnEsc.LabelOffsetY = 0;
            this.btnEsc.Location = new System.Drawing.Point(206, 148);
            this.btnEsc.Name = "btnEsc";
            this.btnEsc.NumGlyphs = 1;
            this.btnEsc.PopupControl = null;
            this.btnEsc.PopupMenu = null;
            this.btnEsc.ShowCornerHighlight = false;
            this.btnEsc.SideTabCaption = "";
            this.btnEsc.Size = new System.Drawing.Size(58, 58);
            this.btnEsc.SplitPopupButton = false;
            this.btnEsc.SuppressPopupGlyph = false;
            this.btnEsc.TabDown = false;
            this.btnEsc.TabIndex = 16;
            this.btnEsc.Text = "X";
            this.btnEsc.ToggleOffText = "Off";
            this.btnEsc.ToggleOnText = "On";
            this.btnEsc.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btnEsc.Click += new System.EventHandler(this.btnEsc_Click);
            this.btnEsc.DoubleClick += new System.EventHandler(this.btnEsc_Click);
            // 
            // btn9
            // 
            this.btn9.BackColor = System.Drawing.Color.Transparent;
            this.btn9.BtnGlyph = null;
            this.btn9.BtnImage = null;
            this.btn9.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn9.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btn9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn9.FillColor = System.Drawing.Color.White;
            this.btn9.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn9.ForeColor = System.Drawing.Color.Black;
            this.btn9.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btn9.GlyphOffsetX = 0;
            this.btn9.GlyphOffsetY = 0;
            this.btn9.HoverColor = System.Drawing.Color.Blue;
            this.btn9.LabelOffsetX = 0;
            this.btn9.LabelOffsetY = 0;
            this.btn9.Location = new System.Drawing.Point(142, 212);
            this.btn9.Name = "btn9";
            this.btn9.NumGlyphs = 1;
            this.btn9.PopupControl = null;
            this.btn9.PopupMenu = null;
            this.btn9.ShowCornerHighlight = false;
            this.btn9.SideTabCaption = "";
            this.btn9.Size = new System.Drawing.Size(58, 58);
            this.btn9.SplitPopupButton = false;
            this.btn9.SuppressPopupGlyph = false;
            this.btn9.TabDown = false;
            this.btn9.TabIndex = 2;
            this.btn9.Tag = "9";
            this.btn9.Text = "9";
            this.btn9.ToggleOffText = "Off";
            this.btn9.ToggleOnText = "On";
            this.btn9.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btn9.Click += new System.EventHandler(this.btnNumber_Click);
            this.btn9.DoubleClick += new System.EventHandler(this.btnNumber_Click);
            // 
            // btnBksp
            // 
            this.btnBksp.BackColor = System.Drawing.Color.Transparent;
            this.btnBksp.BtnGlyph = null;
            this.btnBksp.BtnImage = null;
            this.btnBksp.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBksp.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnBksp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBksp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBksp.FillColor = System.Drawing.Color.White;
            this.btnBksp.ForeColor = System.Drawing.Color.Black;
            this.btnBksp.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnBksp.GlyphOffsetX = 0;
            this.btnBksp.GlyphOffsetY = 0;
            this.btnBksp.HoverColor = System.Drawing.Color.Blue;
            this.btnBksp.LabelOffsetX = 0;
            this.btnBksp.LabelOffsetY = 0;
            this.btnBksp.Location = new System.Drawing.Point(142, 148);
            this.btnBksp.Name = "btnBksp";
            this.btnBksp.NumGlyphs = 1;
            this.btnBksp.PopupControl = null;
            this.btnBksp.PopupMenu = null;
            this.btnBksp.ShowCornerHighlight = false;
            this.btnBksp.SideTabCaption = "";
            this.btnBksp.Size = new System.Drawing.Size(58, 58);
            this.btnBksp.SplitPopupButton = false;
            this.btnBksp.SuppressPopupGlyph = false;
            this.btnBksp.TabDown = false;
            this.btnBksp.TabIndex = 15;
            this.btnBksp.Text = "←";
            this.btnBksp.ToggleOffText = "Off";
            this.btnBksp.ToggleOnText = "On";
            this.btnBksp.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btnBksp.Click += new System.EventHandler(this.btnBksp_Click);
            this.btnBksp.DoubleClick += new System.EventHandler(this.btnBksp_Click);
            // 
            // btn4
            // 
            this.btn4.BackColor = System.Drawing.Color.Transparent;
            this.btn4.BtnGlyph = null;
            this.btn4.BtnImage = null;
            this.btn4.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn4.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btn4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn4.FillColor = System.Drawing.Color.White;
            this.btn4.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn4.ForeColor = System.Drawing.Color.Black;
            this.btn4.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btn4.GlyphOffsetX = 0;
            this.btn4.GlyphOffsetY = 0;
            this.btn4.HoverColor = System.Drawing.Color.Blue;
            this.btn4.LabelOffsetX = 0;
            this.btn4.LabelOffsetY = 0;
            this.btn4.Location = new System.Drawing.Point(14, 276);
            this.btn4.Name = "btn4";
            this.btn4.NumGlyphs = 1;
            this.btn4.PopupControl = null;
            this.btn4.PopupMenu = null;
            this.btn4.ShowCornerHighlight = false;
            this.btn4.SideTabCaption = "";
            this.btn4.Size = new System.Drawing.Size(58, 58);
            this.btn4.SplitPopupButton = false;
            this.btn4.SuppressPopupGlyph = false;
            this.btn4.TabDown = false;
            this.btn4.TabIndex = 3;
            this.btn4.Tag = "4";
            this.btn4.Text = "4";
            this.btn4.ToggleOffText = "Off";
            this.btn4.ToggleOnText = "On";
            this.btn4.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btn4.Click += new System.EventHandler(this.btnNumber_Click);
            this.btn4.DoubleClick += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn5
            // 
            this.btn5.BackColor = System.Drawing.Color.Transparent;
            this.btn5.BtnGlyph = null;
            this.btn5.BtnImage = null;
            this.btn5.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn5.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btn5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn5.FillColor = System.Drawing.Color.White;
            this.btn5.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn5.ForeColor = System.Drawing.Color.Black;
            this.btn5.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btn5.GlyphOffsetX = 0;
            this.btn5.GlyphOffsetY = 0;
            this.btn5.HoverColor = System.Drawing.Color.Blue;
            this.btn5.LabelOffsetX = 0;
            this.btn5.LabelOffsetY = 0;
            this.btn5.Location = new System.Drawing.Point(78, 276);
            this.btn5.Name = "btn5";
            this.btn5.NumGlyphs = 1;
            this.btn5.PopupControl = null;
            this.btn5.PopupMenu = null;
            this.btn5.ShowCornerHighlight = false;
            this.btn5.SideTabCaption = "";
            this.btn5.Size = new System.Drawing.Size(58, 58);
            this.btn5.SplitPopupButton = false;
            this.btn5.SuppressPopupGlyph = false;
            this.btn5.TabDown = false;
            this.btn5.TabIndex = 4;
            this.btn5.Tag = "5";
            this.btn5.Text = "5";
            this.btn5.ToggleOffText = "Off";
            this.btn5.ToggleOnText = "On";
            this.btn5.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btn5.Click += new System.EventHandler(this.btnNumber_Click);
            this.btn5.DoubleClick += new System.EventHandler(this.btnNumber_Click);
            // 
            // btnMinus
            // 
            this.btnMinus.BackColor = System.Drawing.Color.Transparent;
            this.btnMinus.BtnGlyph = null;
            this.btnMinus.BtnImage = null;
            this.btnMinus.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMinus.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnMinus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMinus.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMinus.FillColor = System.Drawing.Color.White;
            this.btnMinus.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMinus.ForeColor = System.Drawing.Color.Black;
            this.btnMinus.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnMinus.GlyphOffsetX = 0;
            this.btnMinus.GlyphOffsetY = 0;
            this.btnMinus.HoverColor = System.Drawing.Color.Blue;
            this.btnMinus.LabelOffsetX = -2;
            this.btnMinus.LabelOffsetY = -1;
            this.btnMinus.Location = new System.Drawing.Point(206, 276);
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.NumGlyphs = 1;
            this.btnMinus.PopupControl = null;
            this.btnMinus.PopupMenu = null;
            this.btnMinus.ShowCornerHighlight = false;
            this.btnMinus.SideTabCaption = "";
            this.btnMinus.Size = new System.Drawing.Size(58, 58);
            this.btnMinus.SplitPopupButton = false;
            this.btnMinus.SuppressPopupGlyph = false;
            this.btnMinus.TabDown = false;
            this.btnMinus.TabIndex = 13;
            this.btnMinus.Text = "▼";
            this.btnMinus.ToggleOffText = "Off";
            this.btnMinus.ToggleOnText = "On";
            this.btnMinus.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btnMinus.Click += new System.EventHandler(this.btnMinus_Click);
            this.btnMinus.DoubleClick += new System.EventHandler(this.btnMinus_Click);
            // 
            // btn6
            // 
            this.btn6.BackColor = System.Drawing.Color.Transparent;
            this.btn6.BtnGlyph = null;
            this.btn6.BtnImage = null;
            this.btn6.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn6.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btn6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn6.FillColor = System.Drawing.Color.White;
            this.btn6.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn6.ForeColor = System.Drawing.Color.Black;
            this.btn6.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btn6.GlyphOffsetX = 0;
            this.btn6.GlyphOffsetY = 0;
            this.btn6.HoverColor = System.Drawing.Color.Blue;
            this.btn6.LabelOffsetX = 0;
            this.btn6.LabelOffsetY = 0;
            this.btn6.Location = new System.Drawing.Point(142, 276);
            this.btn6.Name = "btn6";
            this.btn6.NumGlyphs = 1;
            this.btn6.PopupControl = null;
            this.btn6.PopupMenu = null;
            this.btn6.ShowCornerHighlight = false;
            this.btn6.SideTabCaption = "";
            this.btn6.Size = new System.Drawing.Size(58, 58);
            this.btn6.SplitPopupButton = false;
            this.btn6.SuppressPopupGlyph = false;
            this.btn6.TabDown = false;
            this.btn6.TabIndex = 5;
            this.btn6.Tag = "6";
            this.btn6.Text = "6";
            this.btn6.ToggleOffText = "Off";
            this.btn6.ToggleOnText = "On";
            this.btn6.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btn6.Click += new System.EventHandler(this.btnNumber_Click);
            this.btn6.DoubleClick += new System.EventHandler(this.btnNumber_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.BtnGlyph = null;
            this.btnAdd.BtnImage = null;
            this.btnAdd.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdd.FillColor = System.Drawing.Color.White;
            this.btnAdd.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnAdd.GlyphOffsetX = 0;
            this.btnAdd.GlyphOffsetY = 0;
            this.btnAdd.HoverColor = System.Drawing.Color.Blue;
            this.btnAdd.LabelOffsetX = -2;
            this.btnAdd.LabelOffsetY = 0;
            this.btnAdd.Location = new System.Drawing.Point(206, 212);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NumGlyphs = 1;
            this.btnAdd.PopupControl = null;
            this.btnAdd.PopupMenu = null;
            this.btnAdd.ShowCornerHighlight = false;
            this.btnAdd.SideTabCaption = "";
            this.btnAdd.Size = new System.Drawing.Size(58, 58);
            this.btnAdd.SplitPopupButton = false;
            this.btnAdd.SuppressPopupGlyph = false;
            this.btnAdd.TabDown = false;
            this.btnAdd.TabIndex = 12;
            this.btnAdd.Text = "▲";
            this.btnAdd.ToggleOffText = "Off";
            this.btnAdd.ToggleOnText = "On";
            this.btnAdd.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.DoubleClick += new System.EventHandler(this.btnAdd_Click);
            // 
            // btn1
            // 
            this.btn1.BackColor = System.Drawing.Color.Transparent;
            this.btn1.BtnGlyph = null;
            this.btn1.BtnImage = null;
            this.btn1.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn1.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn1.FillColor = System.Drawing.Color.White;
            this.btn1.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn1.ForeColor = System.Drawing.Color.Black;
            this.btn1.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btn1.GlyphOffsetX = 0;
            this.btn1.GlyphOffsetY = 0;
            this.btn1.HoverColor = System.Drawing.Color.Blue;
            this.btn1.LabelOffsetX = 0;
            this.btn1.LabelOffsetY = 0;
            this.btn1.Location = new System.Drawing.Point(14, 340);
            this.btn1.Name = "btn1";
            this.btn1.NumGlyphs = 1;
            this.btn1.PopupControl = null;
            this.btn1.PopupMenu = null;
            this.btn1.ShowCornerHighlight = false;
            this.btn1.SideTabCaption = "";
            this.btn1.Size = new System.Drawing.Size(58, 58);
            this.btn1.SplitPopupButton = false;
            this.btn1.SuppressPopupGlyph = false;
            this.btn1.TabDown = false;
            this.btn1.TabIndex = 6;
            this.btn1.Tag = "1";
            this.btn1.Text = "1";
            this.btn1.ToggleOffText = "Off";
            this.btn1.ToggleOnText = "On";
            this.btn1.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btn1.Click += new System.EventHandler(this.btnNumber_Click);
            this.btn1.DoubleClick += new System.EventHandler(this.btnNumber_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.BackColor = System.Drawing.Color.Transparent;
            this.btnEnter.BtnGlyph = null;
            this.btnEnter.BtnImage = null;
            this.btnEnter.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnEnter.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnter.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEnter.FillColor = System.Drawing.Color.White;
            this.btnEnter.Font = new System.Drawing.Font("Wingdings", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnEnter.ForeColor = System.Drawing.Color.LimeGreen;
            this.btnEnter.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnEnter.GlyphOffsetX = 0;
            this.btnEnter.GlyphOffsetY = 0;
            this.btnEnter.HoverColor = System.Drawing.Color.Blue;
            this.btnEnter.LabelOffsetX = 0;
            this.btnEnter.LabelOffsetY = 0;
            this.btnEnter.Location = new System.Drawing.Point(206, 340);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.NumGlyphs = 1;
            this.btnEnter.PopupControl = null;
            this.btnEnter.PopupMenu = null;
            this.btnEnter.ShowCornerHighlight = false;
            this.btnEnter.SideTabCaption = "";
            this.btnEnter.Size = new System.Drawing.Size(58, 122);
            this.btnEnter.SplitPopupButton = false;
            this.btnEnter.SuppressPopupGlyph = false;
            this.btnEnter.TabDown = false;
            this.btnEnter.TabIndex = 11;
            this.btnEnter.Text = "ü";
            this.btnEnter.ToggleOffText = "Off";
            this.btnEnter.ToggleOnText = "On";
            this.btnEnter.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btn2
            // 
            this.btn2.BackColor = System.Drawing.Color.Transparent;
            this.btn2.BtnGlyph = null;
            this.btn2.BtnImage = null;
            this.btn2.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn2.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn2.FillColor = System.Drawing.Color.White;
            this.btn2.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn2.ForeColor = System.Drawing.Color.Black;
            this.btn2.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btn2.GlyphOffsetX = 0;
            this.btn2.GlyphOffsetY = 0;
            this.btn2.HoverColor = System.Drawing.Color.Blue;
            this.btn2.LabelOffsetX = 0;
            this.btn2.LabelOffsetY = 0;
            this.btn2.Location = new System.Drawing.Point(78, 340);
            this.btn2.Name = "btn2";
            this.btn2.NumGlyphs = 1;
            this.btn2.PopupControl = null;
            this.btn2.PopupMenu = null;
            this.btn2.ShowCornerHighlight = false;
            this.btn2.SideTabCaption = "";
            this.btn2.Size = new System.Drawing.Size(58, 58);
            this.btn2.SplitPopupButton = false;
            this.btn2.SuppressPopupGlyph = false;
            this.btn2.TabDown = false;
            this.btn2.TabIndex = 7;
            this.btn2.Tag = "2";
            this.btn2.Text = "2";
            this.btn2.ToggleOffText = "Off";
            this.btn2.ToggleOnText = "On";
            this.btn2.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btn2.Click += new System.EventHandler(this.btnNumber_Click);
            this.btn2.DoubleClick += new System.EventHandler(this.btnNumber_Click);
            // 
            // btnDecimal
            // 
            this.btnDecimal.BackColor = System.Drawing.Color.Transparent;
            this.btnDecimal.BtnGlyph = null;
            this.btnDecimal.BtnImage = null;
            this.btnDecimal.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDecimal.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDecimal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDecimal.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDecimal.FillColor = System.Drawing.Color.White;
            this.btnDecimal.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDecimal.ForeColor = System.Drawing.Color.Black;
            this.btnDecimal.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnDecimal.GlyphOffsetX = 0;
            this.btnDecimal.GlyphOffsetY = 0;
            this.btnDecimal.HoverColor = System.Drawing.Color.Blue;
            this.btnDecimal.LabelOffsetX = 0;
            this.btnDecimal.LabelOffsetY = 0;
            this.btnDecimal.Location = new System.Drawing.Point(142, 404);
            this.btnDecimal.Name = "btnDecimal";
            this.btnDecimal.NumGlyphs = 1;
            this.btnDecimal.PopupControl = null;
            this.btnDecimal.PopupMenu = null;
            this.btnDecimal.ShowCornerHighlight = false;
            this.btnDecimal.SideTabCaption = "";
            this.btnDecimal.Size = new System.Drawing.Size(58, 58);
            this.btnDecimal.SplitPopupButton = false;
            this.btnDecimal.SuppressPopupGlyph = false;
            this.btnDecimal.TabDown = false;
            this.btnDecimal.TabIndex = 10;
            this.btnDecimal.Tag = ".";
            this.btnDecimal.Text = ".";
            this.btnDecimal.ToggleOffText = "Off";
            this.btnDecimal.ToggleOnText = "On";
            this.btnDecimal.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btnDecimal.Click += new System.EventHandler(this.btnDecimal_Click);
            // 
            // btn3
            // 
            this.btn3.BackColor = System.Drawing.Color.Transparent;
            this.btn3.BtnGlyph = null;
            this.btn3.BtnImage = null;
            this.btn3.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn3.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn3.FillColor = System.Drawing.Color.White;
            this.btn3.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn3.ForeColor = System.Drawing.Color.Black;
            this.btn3.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btn3.GlyphOffsetX = 0;
            this.btn3.GlyphOffsetY = 0;
            this.btn3.HoverColor = System.Drawing.Color.Blue;
            this.btn3.LabelOffsetX = 0;
            this.btn3.LabelOffsetY = 0;
            this.btn3.Location = new System.Drawing.Point(142, 340);
            this.btn3.Name = "btn3";
            this.btn3.NumGlyphs = 1;
            this.btn3.PopupControl = null;
            this.btn3.PopupMenu = null;
            this.btn3.ShowCornerHighlight = false;
            this.btn3.SideTabCaption = "";
            this.btn3.Size = new System.Drawing.Size(58, 58);
            this.btn3.SplitPopupButton = false;
            this.btn3.SuppressPopupGlyph = false;
            this.btn3.TabDown = false;
            this.btn3.TabIndex = 8;
            this.btn3.Tag = "3";
            this.btn3.Text = "3";
            this.btn3.ToggleOffText = "Off";
            this.btn3.ToggleOnText = "On";
            this.btn3.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btn3.Click += new System.EventHandler(this.btnNumber_Click);
            this.btn3.DoubleClick += new System.EventHandler(this.btnNumber_Click);
            // 
            // btn0
            // 
            this.btn0.BackColor = System.Drawing.Color.Transparent;
            this.btn0.BtnGlyph = null;
            this.btn0.BtnImage = null;
            this.btn0.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn0.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btn0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn0.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn0.FillColor = System.Drawing.Color.White;
            this.btn0.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn0.ForeColor = System.Drawing.Color.Black;
            this.btn0.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btn0.GlyphOffsetX = 0;
            this.btn0.GlyphOffsetY = 0;
            this.btn0.HoverColor = System.Drawing.Color.Blue;
            this.btn0.LabelOffsetX = 0;
            this.btn0.LabelOffsetY = 0;
            this.btn0.Location = new System.Drawing.Point(14, 404);
            this.btn0.Name = "btn0";
            this.btn0.NumGlyphs = 1;
            this.btn0.PopupControl = null;
            this.btn0.PopupMenu = null;
            this.btn0.ShowCornerHighlight = false;
            this.btn0.SideTabCaption = "";
            this.btn0.Size = new System.Drawing.Size(122, 58);
            this.btn0.SplitPopupButton = false;
            this.btn0.SuppressPopupGlyph = false;
            this.btn0.TabDown = false;
            this.btn0.TabIndex = 9;
            this.btn0.Tag = "0";
            this.btn0.Text = "0";
            this.btn0.ToggleOffText = "Off";
            this.btn0.ToggleOnText = "On";
            this.btn0.Type = Torriro.Common.Controls.WizButtonType.Touch;
            this.btn0.Click += new System.EventHandler(this.btnNumber_Click);
            this.btn0.DoubleClick += new System.EventHandler(this.btnNumber_Click);
            // 
            // wizButton9
            // 
            this.wizButton9.BackColor = System.Drawing.Color.Transparent;
            this.wizButton9.BtnGlyph = null;
            this.wizButton9.BtnImage = null;
            this.wizButton9.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton9.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton9.FillColor = System.Drawing.Color.White;
            this.wizButton9.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizButton9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.wizButton9.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.wizButton9.GlyphOffsetX = 0;
            this.wizButton9.GlyphOffsetY = 0;
            this.wizButton9.HoverColor = System.Drawing.Color.Blue;
            this.wizButton9.LabelOffsetX = 0;
            this.wizButton9.LabelOffsetY = 0;
            this.wizButton9.Location = new System.Drawing.Point(142, 468);
            this.wizButton9.Name = "wizButton9";
            this.wizButton9.NumGlyphs = 1;
            this.wizButton9.PopupControl = null;
            this.wizButton9.PopupMenu = null;
            this.wizButton9.ShowCornerHighlight = false;
            this.wizButton9.SideTabCaption = "";
            this.wizButton9.Size = new System.Drawing.Size(58, 58);
            this.wizButton9.SplitPopupButton = false;
            this.wizButton9.SuppressPopupGlyph = false;
            this.wizButton9.TabDown = false;
            this.wizButton9.TabIndex = 22;
            this.wizButton9.Tag = ".";
            this.wizButton9.Text = "/";
            this.wizButton9.ToggleOffText = "Off";
            this.wizButton9.ToggleOnText = "On";
            this.wizButton9.Type = Torriro.Common.Controls.WizButtonType.Touch;
            // 
            // wizButton10
            // 
            this.wizButton10.BackColor = System.Drawing.Color.Transparent;
            this.wizButton10.BtnGlyph = null;
            this.wizButton10.BtnImage = null;
            this.wizButton10.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton10.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton10.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton10.FillColor = System.Drawing.Color.White;
            this.wizButton10.Font = new System.Drawing.Font("Segoe UI Semibold", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizButton10.ForeColor = System.Drawing.Color.Black;
            this.wizButton10.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.wizButton10.GlyphOffsetX = 0;
            this.wizButton10.GlyphOffsetY = 0;
            this.wizButton10.HoverColor = System.Drawing.Color.Blue;
            this.wizButton10.LabelOffsetX = 0;
            this.wizButton10.LabelOffsetY = 0;
            this.wizButton10.Location = new System.Drawing.Point(14, 468);
            this.wizButton10.Name = "wizButton10";
            this.wizButton10.NumGlyphs = 1;
            this.wizButton10.PopupControl = null;
            this.wizButton10.PopupMenu = null;
            this.wizButton10.ShowCornerHighlight = false;
            this.wizButton10.SideTabCaption = "";
            this.wizButton10.Size = new System.Drawing.Size(122, 58);
            this.wizButton10.SplitPopupButton = false;
            this.wizButton10.SuppressPopupGlyph = false;
            this.wizButton10.TabDown = false;
            this.wizButton10.TabIndex = 21;
            this.wizButton10.Tag = "0";
            this.wizButton10.Text = "__";
            this.wizButton10.ToggleOffText = "Off";
            this.wizButton10.ToggleOnText = "On";
            this.wizButton10.Type = Torriro.Common.Controls.WizButtonType.Touch;
            // 
            // ucKeypad
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.wizButton9);
            this.Controls.Add(this.wizButton10);
            this.Controls.Add(this.btnPlusMinus);
            this.Controls.Add(this.btn7);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnEsc);
            this.Controls.Add(this.btn8);
            this.Controls.Add(this.btn0);
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.btn9);
            this.Controls.Add(this.btnDecimal);
            this.Controls.Add(this.btnBksp);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn4);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.btn5);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.btnMinus);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btn6);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(7);
            this.Name = "ucKeypad";
            this.Size = new System.Drawing.Size(274, 768);
            this.ResumeLayout(false);

        }

        #endregion

        private Torriro.Common.Controls.WizButton btn7;
        private Torriro.Common.Controls.WizButton btn8;
        private Torriro.Common.Controls.WizButton btn9;
        private Torriro.Common.Controls.WizButton btn4;
        private Torriro.Common.Controls.WizButton btn5;
        private Torriro.Common.Controls.WizButton btn6;
        private Torriro.Common.Controls.WizButton btn1;
        private Torriro.Common.Controls.WizButton btn2;
        private Torriro.Common.Controls.WizButton btn3;
        private Torriro.Common.Controls.WizButton btn0;
        private Torriro.Common.Controls.WizButton btnDecimal;
        private Torriro.Common.Controls.WizButton btnEnter;
        private Torriro.Common.Controls.WizButton btnAdd;
        private Torriro.Common.Controls.WizButton btnMinus;
        private Torriro.Common.Controls.WizButton btnBksp;
        private Torriro.Common.Controls.WizButton btnEsc;
        private Torriro.Common.Controls.WizButton btnPlusMinus;
        private Torriro.Common.Controls.WizButton btnClear;
        private System.Windows.Forms.Timer timerHide;
        private Torriro.Common.Controls.WizButton wizButton9;
        private Torriro.Common.Controls.WizButton wizButton10;
    }
}
