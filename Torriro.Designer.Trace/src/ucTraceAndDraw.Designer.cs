namespace Torriro.Designer.Trace
{
    partial class ucTraceAndDraw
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTraceAndDraw));
            this.btnDrawLine = new Torriro.Common.Controls.WizButton();
            this.btnDrawArc = new Torriro.Common.Controls.WizButton();
            this.btnDrawOval = new Torriro.Common.Controls.WizButton();
            this.btnMirrorObject = new Torriro.Common.Controls.WizButton();
            this.btnCloseCircuit = new Torriro.Common.Controls.WizButton();
            this.btnJoinSegments = new Torriro.Common.Controls.WizButton();
            this.btnMergeCircuits = new Torriro.Common.Controls.WizButton();
            this.btnExplodeCircuit = new Torriro.Common.Controls.WizButton();
            this.btnOffsetCircuitInside = new Torriro.Common.Controls.WizButton();
            this.btnTangifySegments = new Torriro.Common.Controls.WizButton();
            this.btnBreakIntersection = new Torriro.Common.Controls.WizButton();
            this.edDistance = new Torriro.Common.Controls.WizUpDown2();
            this.edMaxAngle = new Torriro.Common.Controls.WizUpDown2();
            this.rbDraw = new System.Windows.Forms.RadioButton();
            this.rbEdit = new System.Windows.Forms.RadioButton();
            this.btnDrawCurve = new Torriro.Common.Controls.WizButton();
            this.btnDrawPolygon = new Torriro.Common.Controls.WizButton();
            this.menuPolygonSides = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.edRotateAngle = new Torriro.Common.Controls.WizUpDown2();
            this.btnRotatePlus = new Torriro.Common.Controls.WizButton();
            this.cbFlipDimension = new Torriro.Common.Controls.WizComboBox(this.components);
            this.btnFlip = new Torriro.Common.Controls.WizButton();
            this.btnDrawStar = new Torriro.Common.Controls.WizButton();
            this.menuStarPoints = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblOffset = new System.Windows.Forms.Label();
            this.btnOffsetCircuitOutside = new Torriro.Common.Controls.WizButton();
            this.lblRotate = new System.Windows.Forms.Label();
            this.btnRotateMinus = new Torriro.Common.Controls.WizButton();
            this.btnSplit = new Torriro.Common.Controls.WizButton();
            this.gbDiv = new Torriro.Common.Controls.WizGroupBox();
            this.SuspendLayout();
            // 
            // btnDrawLine
            // 
            this.btnDrawLine.BackColor = System.Drawing.Color.Transparent;
            this.btnDrawLine.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnDrawLine.BtnGlyph")));
            this.btnDrawLine.BtnImage = null;
            this.btnDrawLine.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDrawLine.Checked = false;
            this.btnDrawLine.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDrawLine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDrawLine.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDrawLine.FillColor = System.Drawing.Color.White;
            this.btnDrawLine.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnDrawLine.GlyphOffsetX = 0;
            this.btnDrawLine.GlyphOffsetY = -1;
            this.btnDrawLine.HoverColor = System.Drawing.Color.Blue;
            this.btnDrawLine.LabelOffsetX = 2;
            this.btnDrawLine.LabelOffsetY = 0;
            this.btnDrawLine.Location = new System.Drawing.Point(7, 25);
            this.btnDrawLine.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDrawLine.Name = "btnDrawLine";
            this.btnDrawLine.NumGlyphs = 1;
            this.btnDrawLine.PopupControl = null;
            this.btnDrawLine.PopupMenu = null;
            this.btnDrawLine.ShowCornerHighlight = false;
            this.btnDrawLine.SideTabCaption = "";
            this.btnDrawLine.Size = new System.Drawing.Size(87, 34);
            this.btnDrawLine.SplitPopupButton = false;
            this.btnDrawLine.SuppressPopupGlyph = false;
            this.btnDrawLine.TabDown = false;
            this.btnDrawLine.TabIndex = 2;
            this.btnDrawLine.Tag = "1";
            this.btnDrawLine.Text = "Line";
            this.btnDrawLine.ToggleOffText = "Off";
            this.btnDrawLine.ToggleOnText = "On";
            this.btnDrawLine.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnDrawLine.Click += new System.EventHandler(this.ModeButton_Click);
            // 
            // btnDrawArc
            // 
            this.btnDrawArc.BackColor = System.Drawing.Color.Transparent;
            this.btnDrawArc.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnDrawArc.BtnGlyph")));
            this.btnDrawArc.BtnImage = null;
            this.btnDrawArc.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDrawArc.Checked = false;
            this.btnDrawArc.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDrawArc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDrawArc.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDrawArc.FillColor = System.Drawing.Color.White;
            this.btnDrawArc.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnDrawArc.GlyphOffsetX = 0;
            this.btnDrawArc.GlyphOffsetY = -1;
            this.btnDrawArc.HoverColor = System.Drawing.Color.Blue;
            this.btnDrawArc.LabelOffsetX = 2;
            this.btnDrawArc.LabelOffsetY = 0;
            this.btnDrawArc.Location = new System.Drawing.Point(97, 25);
            this.btnDrawArc.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDrawArc.Name = "btnDrawArc";
            this.btnDrawArc.NumGlyphs = 1;
            this.btnDrawArc.PopupControl = null;
            this.btnDrawArc.PopupMenu = null;
            this.btnDrawArc.ShowCornerHighlight = false;
            this.btnDrawArc.SideTabCaption = "";
            this.btnDrawArc.Size = new System.Drawing.Size(87, 34);
            this.btnDrawArc.SplitPopupButton = false;
            this.btnDrawArc.SuppressPopupGlyph = false;
            this.btnDrawArc.TabDown = false;
            this.btnDrawArc.TabIndex = 3;
            this.btnDrawArc.Tag = "2";
            this.btnDrawArc.Text = "Arc";
            this.btnDrawArc.ToggleOffText = "Off";
            this.btnDrawArc.ToggleOnText = "On";
            this.btnDrawArc.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnDrawArc.Click += new System.EventHandler(this.ModeButton_Click);
            // 
            // btnDrawOval
            // 
            this.btnDrawOval.BackColor = System.Drawing.Color.Transparent;
            this.btnDrawOval.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnDrawOval.BtnGlyph")));
            this.btnDrawOval.BtnImage = null;
            this.btnDrawOval.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDrawOval.Checked = false;
            this.btnDrawOval.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDrawOval.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDrawOval.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDrawOval.FillColor = System.Drawing.Color.White;
            this.btnDrawOval.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnDrawOval.GlyphOffsetX = 0;
            this.btnDrawOval.GlyphOffsetY = -1;
            this.btnDrawOval.HoverColor = System.Drawing.Color.Blue;
            this.btnDrawOval.LabelOffsetX = 2;
            this.btnDrawOval.LabelOffsetY = 0;
            this.btnDrawOval.Location = new System.Drawing.Point(97, 63);
            this.btnDrawOval.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDrawOval.Name = "btnDrawOval";
            this.btnDrawOval.NumGlyphs = 1;
            this.btnDrawOval.PopupControl = null;
            this.btnDrawOval.PopupMenu = null;
            this.btnDrawOval.ShowCornerHighlight = false;
            this.btnDrawOval.SideTabCaption = "";
            this.btnDrawOval.Size = new System.Drawing.Size(87, 34);
            this.btnDrawOval.SplitPopupButton = false;
            this.btnDrawOval.SuppressPopupGlyph = false;
            this.btnDrawOval.TabDown = false;
            this.btnDrawOval.TabIndex = 5;
            this.btnDrawOval.Tag = "3";
            this.btnDrawOval.Text = "Oval";
            this.btnDrawOval.ToggleOffText = "Off";
            this.btnDrawOval.ToggleOnText = "On";
            this.btnDrawOval.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnDrawOval.Click += new System.EventHandler(this.ModeButton_Click);
            // 
            // btnMirrorObject
            // 
            this.btnMirrorObject.BackColor = System.Drawing.Color.Transparent;
            this.btnMirrorObject.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnMirrorObject.BtnGlyph")));
            this.btnMirrorObject.BtnImage = null;
            this.btnMirrorObject.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMirrorObject.Checked = false;
            this.btnMirrorObject.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnMirrorObject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMirrorObject.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMirrorObject.Enabled = false;
            this.btnMirrorObject.FillColor = System.Drawing.Color.White;
            this.btnMirrorObject.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnMirrorObject.GlyphOffsetX = 0;
            this.btnMirrorObject.GlyphOffsetY = -1;
            this.btnMirrorObject.HoverColor = System.Drawing.Color.Blue;
            this.btnMirrorObject.LabelOffsetX = 2;
            this.btnMirrorObject.LabelOffsetY = 0;
            this.btnMirrorObject.Location = new System.Drawing.Point(7, 165);
            this.btnMirrorObject.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMirrorObject.Name = "btnMirrorObject";
            this.btnMirrorObject.NumGlyphs = 1;
            this.btnMirrorObject.PopupControl = null;
            this.btnMirrorObject.PopupMenu = null;
            this.btnMirrorObject.ShowCornerHighlight = false;
            this.btnMirrorObject.SideTabCaption = "";
            this.btnMirrorObject.Size = new System.Drawing.Size(87, 34);
            this.btnMirrorObject.SplitPopupButton = false;
            this.btnMirrorObject.SuppressPopupGlyph = false;
            this.btnMirrorObject.TabDown = false;
            this.btnMirrorObject.TabIndex = 9;
            this.btnMirrorObject.Tag = "7";
            this.btnMirrorObject.Text = "Mirror";
            this.btnMirrorObject.ToggleOffText = "Off";
            this.btnMirrorObject.ToggleOnText = "On";
            this.btnMirrorObject.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnMirrorObject.Click += new System.EventHandler(this.btnMirrorObject_Click);
            // 
            // btnCloseCircuit
            // 
            this.btnCloseCircuit.BackColor = System.Drawing.Color.Transparent;
            this.btnCloseCircuit.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnCloseCircuit.BtnGlyph")));
            this.btnCloseCircuit.BtnImage = null;
            this.btnCloseCircuit.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCloseCircuit.Checked = false;
            this.btnCloseCircuit.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCloseCircuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCloseCircuit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCloseCircuit.Enabled = false;
            this.btnCloseCircuit.FillColor = System.Drawing.Color.White;
            this.btnCloseCircuit.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnCloseCircuit.GlyphOffsetX = 0;
            this.btnCloseCircuit.GlyphOffsetY = -1;
            this.btnCloseCircuit.HoverColor = System.Drawing.Color.Blue;
            this.btnCloseCircuit.LabelOffsetX = 2;
            this.btnCloseCircuit.LabelOffsetY = 0;
            this.btnCloseCircuit.Location = new System.Drawing.Point(7, 203);
            this.btnCloseCircuit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCloseCircuit.Name = "btnCloseCircuit";
            this.btnCloseCircuit.NumGlyphs = 1;
            this.btnCloseCircuit.PopupControl = null;
            this.btnCloseCircuit.PopupMenu = null;
            this.btnCloseCircuit.ShowCornerHighlight = false;
            this.btnCloseCircuit.SideTabCaption = "";
            this.btnCloseCircuit.Size = new System.Drawing.Size(87, 34);
            this.btnCloseCircuit.SplitPopupButton = false;
            this.btnCloseCircuit.SuppressPopupGlyph = false;
            this.btnCloseCircuit.TabDown = false;
            this.btnCloseCircuit.TabIndex = 12;
            this.btnCloseCircuit.Tag = "10";
            this.btnCloseCircuit.Text = "Close";
            this.btnCloseCircuit.ToggleOffText = "Off";
            this.btnCloseCircuit.ToggleOnText = "On";
            this.btnCloseCircuit.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnCloseCircuit.Click += new System.EventHandler(this.btnCloseCircuit_Click);
            // 
            // btnJoinSegments
            // 
            this.btnJoinSegments.BackColor = System.Drawing.Color.Transparent;
            this.btnJoinSegments.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnJoinSegments.BtnGlyph")));
            this.btnJoinSegments.BtnImage = null;
            this.btnJoinSegments.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnJoinSegments.Checked = false;
            this.btnJoinSegments.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnJoinSegments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJoinSegments.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnJoinSegments.Enabled = false;
            this.btnJoinSegments.FillColor = System.Drawing.Color.White;
            this.btnJoinSegments.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnJoinSegments.GlyphOffsetX = 0;
            this.btnJoinSegments.GlyphOffsetY = -1;
            this.btnJoinSegments.HoverColor = System.Drawing.Color.Blue;
            this.btnJoinSegments.LabelOffsetX = 2;
            this.btnJoinSegments.LabelOffsetY = 0;
            this.btnJoinSegments.Location = new System.Drawing.Point(97, 165);
            this.btnJoinSegments.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnJoinSegments.Name = "btnJoinSegments";
            this.btnJoinSegments.NumGlyphs = 1;
            this.btnJoinSegments.PopupControl = null;
            this.btnJoinSegments.PopupMenu = null;
            this.btnJoinSegments.ShowCornerHighlight = false;
            this.btnJoinSegments.SideTabCaption = "";
            this.btnJoinSegments.Size = new System.Drawing.Size(87, 34);
            this.btnJoinSegments.SplitPopupButton = false;
            this.btnJoinSegments.SuppressPopupGlyph = false;
            this.btnJoinSegments.TabDown = false;
            this.btnJoinSegments.TabIndex = 11;
            this.btnJoinSegments.Tag = "9";
            this.btnJoinSegments.Text = "Join";
            this.btnJoinSegments.ToggleOffText = "Off";
            this.btnJoinSegments.ToggleOnText = "On";
            this.btnJoinSegments.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnJoinSegments.Click += new System.EventHandler(this.btnJoinSegments_Click);
            // 
            // btnMergeCircuits
            // 
            this.btnMergeCircuits.BackColor = System.Drawing.Color.Transparent;
            this.btnMergeCircuits.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnMergeCircuits.BtnGlyph")));
            this.btnMergeCircuits.BtnImage = null;
            this.btnMergeCircuits.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMergeCircuits.Checked = false;
            this.btnMergeCircuits.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnMergeCircuits.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMergeCircuits.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMergeCircuits.Enabled = false;
            this.btnMergeCircuits.FillColor = System.Drawing.Color.White;
            this.btnMergeCircuits.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnMergeCircuits.GlyphOffsetX = 0;
            this.btnMergeCircuits.GlyphOffsetY = -1;
            this.btnMergeCircuits.HoverColor = System.Drawing.Color.Blue;
            this.btnMergeCircuits.LabelOffsetX = 2;
            this.btnMergeCircuits.LabelOffsetY = 0;
            this.btnMergeCircuits.Location = new System.Drawing.Point(97, 203);
            this.btnMergeCircuits.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnMergeCircuits.Name = "btnMergeCircuits";
            this.btnMergeCircuits.NumGlyphs = 1;
            this.btnMergeCircuits.PopupControl = null;
            this.btnMergeCircuits.PopupMenu = null;
            this.btnMergeCircuits.ShowCornerHighlight = false;
            this.btnMergeCircuits.SideTabCaption = "";
            this.btnMergeCircuits.Size = new System.Drawing.Size(87, 34);
            this.btnMergeCircuits.SplitPopupButton = false;
            this.btnMergeCircuits.SuppressPopupGlyph = false;
            this.btnMergeCircuits.TabDown = false;
            this.btnMergeCircuits.TabIndex = 13;
            this.btnMergeCircuits.Tag = "11";
            this.btnMergeCircuits.Text = "Merge";
            this.btnMergeCircuits.ToggleOffText = "Off";
            this.btnMergeCircuits.ToggleOnText = "On";
            this.btnMergeCircuits.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnMergeCircuits.Click += new System.EventHandler(this.btnMergeCircuits_Click);
            // 
            // btnExplodeCircuit
            // 
            this.btnExplodeCircuit.BackColor = System.Drawing.Color.Transparent;
            this.btnExplodeCircuit.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnExplodeCircuit.BtnGlyph")));
            this.btnExplodeCircuit.BtnImage = null;
            this.btnExplodeCircuit.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExplodeCircuit.Checked = false;
            this.btnExplodeCircuit.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnExplodeCircuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExplodeCircuit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExplodeCircuit.Enabled = false;
            this.btnExplodeCircuit.FillColor = System.Drawing.Color.White;
            this.btnExplodeCircuit.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnExplodeCircuit.GlyphOffsetX = 0;
            this.btnExplodeCircuit.GlyphOffsetY = -1;
            this.btnExplodeCircuit.HoverColor = System.Drawing.Color.Blue;
            this.btnExplodeCircuit.LabelOffsetX = 2;
            this.btnExplodeCircuit.LabelOffsetY = 0;
            this.btnExplodeCircuit.Location = new System.Drawing.Point(97, 241);
            this.btnExplodeCircuit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExplodeCircuit.Name = "btnExplodeCircuit";
            this.btnExplodeCircuit.NumGlyphs = 1;
            this.btnExplodeCircuit.PopupControl = null;
            this.btnExplodeCircuit.PopupMenu = null;
            this.btnExplodeCircuit.ShowCornerHighlight = false;
            this.btnExplodeCircuit.SideTabCaption = "";
            this.btnExplodeCircuit.Size = new System.Drawing.Size(87, 34);
            this.btnExplodeCircuit.SplitPopupButton = false;
            this.btnExplodeCircuit.SuppressPopupGlyph = false;
            this.btnExplodeCircuit.TabDown = false;
            this.btnExplodeCircuit.TabIndex = 15;
            this.btnExplodeCircuit.Tag = "11";
            this.btnExplodeCircuit.Text = "Explode";
            this.btnExplodeCircuit.ToggleOffText = "Off";
            this.btnExplodeCircuit.ToggleOnText = "On";
            this.btnExplodeCircuit.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnExplodeCircuit.Click += new System.EventHandler(this.btnExplodeCircuit_Click);
            // 
            // btnOffsetCircuitInside
            // 
            this.btnOffsetCircuitInside.BackColor = System.Drawing.Color.Transparent;
            this.btnOffsetCircuitInside.BtnGlyph = null;
            this.btnOffsetCircuitInside.BtnImage = null;
            this.btnOffsetCircuitInside.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOffsetCircuitInside.Checked = false;
            this.btnOffsetCircuitInside.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOffsetCircuitInside.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOffsetCircuitInside.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOffsetCircuitInside.Enabled = false;
            this.btnOffsetCircuitInside.FillColor = System.Drawing.Color.White;
            this.btnOffsetCircuitInside.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnOffsetCircuitInside.GlyphOffsetX = 0;
            this.btnOffsetCircuitInside.GlyphOffsetY = 0;
            this.btnOffsetCircuitInside.HoverColor = System.Drawing.Color.Blue;
            this.btnOffsetCircuitInside.LabelOffsetX = 0;
            this.btnOffsetCircuitInside.LabelOffsetY = 0;
            this.btnOffsetCircuitInside.Location = new System.Drawing.Point(83, 353);
            this.btnOffsetCircuitInside.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOffsetCircuitInside.Name = "btnOffsetCircuitInside";
            this.btnOffsetCircuitInside.NumGlyphs = 1;
            this.btnOffsetCircuitInside.PopupControl = null;
            this.btnOffsetCircuitInside.PopupMenu = null;
            this.btnOffsetCircuitInside.ShowCornerHighlight = false;
            this.btnOffsetCircuitInside.SideTabCaption = "";
            this.btnOffsetCircuitInside.Size = new System.Drawing.Size(27, 23);
            this.btnOffsetCircuitInside.SplitPopupButton = false;
            this.btnOffsetCircuitInside.SuppressPopupGlyph = false;
            this.btnOffsetCircuitInside.TabDown = false;
            this.btnOffsetCircuitInside.TabIndex = 18;
            this.btnOffsetCircuitInside.Tag = "10";
            this.btnOffsetCircuitInside.Text = ">";
            this.btnOffsetCircuitInside.ToggleOffText = "Off";
            this.btnOffsetCircuitInside.ToggleOnText = "On";
            this.btnOffsetCircuitInside.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnOffsetCircuitInside.Click += new System.EventHandler(this.btnOffsetCircuitInside_Click);
            // 
            // btnTangifySegments
            // 
            this.btnTangifySegments.BackColor = System.Drawing.Color.Transparent;
            this.btnTangifySegments.BtnGlyph = null;
            this.btnTangifySegments.BtnImage = null;
            this.btnTangifySegments.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTangifySegments.Checked = false;
            this.btnTangifySegments.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnTangifySegments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTangifySegments.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTangifySegments.Enabled = false;
            this.btnTangifySegments.FillColor = System.Drawing.Color.White;
            this.btnTangifySegments.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnTangifySegments.GlyphOffsetX = 0;
            this.btnTangifySegments.GlyphOffsetY = 0;
            this.btnTangifySegments.HoverColor = System.Drawing.Color.Blue;
            this.btnTangifySegments.LabelOffsetX = 0;
            this.btnTangifySegments.LabelOffsetY = 0;
            this.btnTangifySegments.Location = new System.Drawing.Point(7, 413);
            this.btnTangifySegments.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnTangifySegments.Name = "btnTangifySegments";
            this.btnTangifySegments.NumGlyphs = 1;
            this.btnTangifySegments.PopupControl = null;
            this.btnTangifySegments.PopupMenu = null;
            this.btnTangifySegments.ShowCornerHighlight = false;
            this.btnTangifySegments.SideTabCaption = "";
            this.btnTangifySegments.Size = new System.Drawing.Size(104, 23);
            this.btnTangifySegments.SplitPopupButton = false;
            this.btnTangifySegments.SuppressPopupGlyph = false;
            this.btnTangifySegments.TabDown = false;
            this.btnTangifySegments.TabIndex = 24;
            this.btnTangifySegments.Tag = "9";
            this.btnTangifySegments.Text = "Tangify";
            this.btnTangifySegments.ToggleOffText = "Off";
            this.btnTangifySegments.ToggleOnText = "On";
            this.btnTangifySegments.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnTangifySegments.Click += new System.EventHandler(this.btnTangifySegments_Click);
            // 
            // btnBreakIntersection
            // 
            this.btnBreakIntersection.BackColor = System.Drawing.Color.Transparent;
            this.btnBreakIntersection.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnBreakIntersection.BtnGlyph")));
            this.btnBreakIntersection.BtnImage = null;
            this.btnBreakIntersection.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBreakIntersection.Checked = false;
            this.btnBreakIntersection.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnBreakIntersection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBreakIntersection.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBreakIntersection.Enabled = false;
            this.btnBreakIntersection.FillColor = System.Drawing.Color.White;
            this.btnBreakIntersection.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnBreakIntersection.GlyphOffsetX = 0;
            this.btnBreakIntersection.GlyphOffsetY = -1;
            this.btnBreakIntersection.HoverColor = System.Drawing.Color.Blue;
            this.btnBreakIntersection.LabelOffsetX = 2;
            this.btnBreakIntersection.LabelOffsetY = 0;
            this.btnBreakIntersection.Location = new System.Drawing.Point(7, 241);
            this.btnBreakIntersection.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBreakIntersection.Name = "btnBreakIntersection";
            this.btnBreakIntersection.NumGlyphs = 1;
            this.btnBreakIntersection.PopupControl = null;
            this.btnBreakIntersection.PopupMenu = null;
            this.btnBreakIntersection.ShowCornerHighlight = false;
            this.btnBreakIntersection.SideTabCaption = "";
            this.btnBreakIntersection.Size = new System.Drawing.Size(87, 34);
            this.btnBreakIntersection.SplitPopupButton = false;
            this.btnBreakIntersection.SuppressPopupGlyph = false;
            this.btnBreakIntersection.TabDown = false;
            this.btnBreakIntersection.TabIndex = 14;
            this.btnBreakIntersection.Tag = "8";
            this.btnBreakIntersection.Text = "Break";
            this.btnBreakIntersection.ToggleOffText = "Off";
            this.btnBreakIntersection.ToggleOnText = "On";
            this.btnBreakIntersection.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnBreakIntersection.Click += new System.EventHandler(this.btnBreakIntersection_Click);
            // 
            // edDistance
            // 
            this.edDistance.AltIncrement = 0.01F;
            this.edDistance.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edDistance.ButtonsOnly = false;
            this.edDistance.ButtonsUseParentFont = false;
            this.edDistance.ButtonWidth = 18;
            this.edDistance.CtrlIncrement = 0.25F;
            this.edDistance.Increment = 0.0625F;
            this.edDistance.IntegerOnly = false;
            this.edDistance.Location = new System.Drawing.Point(115, 353);
            this.edDistance.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.edDistance.MaximumValue = 10000F;
            this.edDistance.MinimumValue = 0F;
            this.edDistance.Name = "edDistance";
            this.edDistance.ReadOnly = false;
            this.edDistance.SelectionLength = 0;
            this.edDistance.Size = new System.Drawing.Size(69, 23);
            this.edDistance.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edDistance.TabIndex = 20;
            this.edDistance.Value = 0F;
            this.edDistance.ValueString = "0";
            this.edDistance.ValueChanged += new System.EventHandler(this.edDistance_ValueChanged);
            // 
            // edMaxAngle
            // 
            this.edMaxAngle.AltIncrement = 0.01F;
            this.edMaxAngle.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edMaxAngle.ButtonsOnly = false;
            this.edMaxAngle.ButtonsUseParentFont = false;
            this.edMaxAngle.ButtonWidth = 18;
            this.edMaxAngle.CtrlIncrement = 0.25F;
            this.edMaxAngle.Increment = 0.0625F;
            this.edMaxAngle.IntegerOnly = false;
            this.edMaxAngle.Location = new System.Drawing.Point(115, 413);
            this.edMaxAngle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.edMaxAngle.MaximumValue = 10000F;
            this.edMaxAngle.MinimumValue = 0F;
            this.edMaxAngle.Name = "edMaxAngle";
            this.edMaxAngle.ReadOnly = false;
            this.edMaxAngle.SelectionLength = 0;
            this.edMaxAngle.Size = new System.Drawing.Size(69, 23);
            this.edMaxAngle.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edMaxAngle.TabIndex = 25;
            this.edMaxAngle.Value = 0F;
            this.edMaxAngle.ValueString = "0";
            this.edMaxAngle.ValueChanged += new System.EventHandler(this.edMaxAngle_ValueChanged);
            // 
            // rbDraw
            // 
            this.rbDraw.AutoSize = true;
            this.rbDraw.Checked = true;
            this.rbDraw.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDraw.Location = new System.Drawing.Point(7, 2);
            this.rbDraw.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbDraw.Name = "rbDraw";
            this.rbDraw.Size = new System.Drawing.Size(66, 20);
            this.rbDraw.TabIndex = 1;
            this.rbDraw.TabStop = true;
            this.rbDraw.Text = "DRAW";
            this.rbDraw.UseVisualStyleBackColor = true;
            this.rbDraw.CheckedChanged += new System.EventHandler(this.DrawMode_CheckChanged);
            // 
            // rbEdit
            // 
            this.rbEdit.AutoSize = true;
            this.rbEdit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbEdit.Location = new System.Drawing.Point(7, 142);
            this.rbEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbEdit.Name = "rbEdit";
            this.rbEdit.Size = new System.Drawing.Size(53, 20);
            this.rbEdit.TabIndex = 7;
            this.rbEdit.Text = "EDIT";
            this.rbEdit.UseVisualStyleBackColor = true;
            this.rbEdit.CheckedChanged += new System.EventHandler(this.DrawMode_CheckChanged);
            // 
            // btnDrawCurve
            // 
            this.btnDrawCurve.BackColor = System.Drawing.Color.Transparent;
            this.btnDrawCurve.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnDrawCurve.BtnGlyph")));
            this.btnDrawCurve.BtnImage = null;
            this.btnDrawCurve.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDrawCurve.Checked = false;
            this.btnDrawCurve.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDrawCurve.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDrawCurve.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDrawCurve.FillColor = System.Drawing.Color.White;
            this.btnDrawCurve.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnDrawCurve.GlyphOffsetX = 0;
            this.btnDrawCurve.GlyphOffsetY = -1;
            this.btnDrawCurve.HoverColor = System.Drawing.Color.Blue;
            this.btnDrawCurve.LabelOffsetX = 2;
            this.btnDrawCurve.LabelOffsetY = 0;
            this.btnDrawCurve.Location = new System.Drawing.Point(7, 63);
            this.btnDrawCurve.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDrawCurve.Name = "btnDrawCurve";
            this.btnDrawCurve.NumGlyphs = 1;
            this.btnDrawCurve.PopupControl = null;
            this.btnDrawCurve.PopupMenu = null;
            this.btnDrawCurve.ShowCornerHighlight = false;
            this.btnDrawCurve.SideTabCaption = "";
            this.btnDrawCurve.Size = new System.Drawing.Size(87, 34);
            this.btnDrawCurve.SplitPopupButton = false;
            this.btnDrawCurve.SuppressPopupGlyph = false;
            this.btnDrawCurve.TabDown = false;
            this.btnDrawCurve.TabIndex = 4;
            this.btnDrawCurve.Tag = "4";
            this.btnDrawCurve.Text = "Curve";
            this.btnDrawCurve.ToggleOffText = "Off";
            this.btnDrawCurve.ToggleOnText = "On";
            this.btnDrawCurve.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnDrawCurve.Click += new System.EventHandler(this.ModeButton_Click);
            // 
            // btnDrawPolygon
            // 
            this.btnDrawPolygon.BackColor = System.Drawing.Color.Transparent;
            this.btnDrawPolygon.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnDrawPolygon.BtnGlyph")));
            this.btnDrawPolygon.BtnImage = null;
            this.btnDrawPolygon.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDrawPolygon.Checked = false;
            this.btnDrawPolygon.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDrawPolygon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDrawPolygon.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDrawPolygon.FillColor = System.Drawing.Color.White;
            this.btnDrawPolygon.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnDrawPolygon.GlyphOffsetX = 0;
            this.btnDrawPolygon.GlyphOffsetY = -1;
            this.btnDrawPolygon.HoverColor = System.Drawing.Color.Blue;
            this.btnDrawPolygon.LabelOffsetX = 2;
            this.btnDrawPolygon.LabelOffsetY = 0;
            this.btnDrawPolygon.Location = new System.Drawing.Point(7, 101);
            this.btnDrawPolygon.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDrawPolygon.Name = "btnDrawPolygon";
            this.btnDrawPolygon.NumGlyphs = 1;
            this.btnDrawPolygon.PopupControl = null;
            this.btnDrawPolygon.PopupMenu = this.menuPolygonSides;
            this.btnDrawPolygon.ShowCornerHighlight = false;
            this.btnDrawPolygon.SideTabCaption = "";
            this.btnDrawPolygon.Size = new System.Drawing.Size(87, 34);
            this.btnDrawPolygon.SplitPopupButton = false;
            this.btnDrawPolygon.SuppressPopupGlyph = true;
            this.btnDrawPolygon.TabDown = false;
            this.btnDrawPolygon.TabIndex = 6;
            this.btnDrawPolygon.Tag = "3";
            this.btnDrawPolygon.Text = "Poly";
            this.btnDrawPolygon.ToggleOffText = "Off";
            this.btnDrawPolygon.ToggleOnText = "On";
            this.btnDrawPolygon.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnDrawPolygon.Click += new System.EventHandler(this.ModeButton_Click);
            // 
            // menuPolygonSides
            // 
            this.menuPolygonSides.Name = "menuPolygonSides";
            this.menuPolygonSides.Size = new System.Drawing.Size(61, 4);
            this.menuPolygonSides.Opening += new System.ComponentModel.CancelEventHandler(this.menuPolygonSides_Opening);
            // 
            // edRotateAngle
            // 
            this.edRotateAngle.AltIncrement = 0.01F;
            this.edRotateAngle.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edRotateAngle.ButtonsOnly = false;
            this.edRotateAngle.ButtonsUseParentFont = false;
            this.edRotateAngle.ButtonWidth = 18;
            this.edRotateAngle.CtrlIncrement = 0.25F;
            this.edRotateAngle.Increment = 0.0625F;
            this.edRotateAngle.IntegerOnly = false;
            this.edRotateAngle.Location = new System.Drawing.Point(115, 383);
            this.edRotateAngle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.edRotateAngle.MaximumValue = 10000F;
            this.edRotateAngle.MinimumValue = 0F;
            this.edRotateAngle.Name = "edRotateAngle";
            this.edRotateAngle.ReadOnly = false;
            this.edRotateAngle.SelectionLength = 0;
            this.edRotateAngle.Size = new System.Drawing.Size(69, 23);
            this.edRotateAngle.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edRotateAngle.TabIndex = 23;
            this.edRotateAngle.Value = 0F;
            this.edRotateAngle.ValueString = "0";
            // 
            // btnRotatePlus
            // 
            this.btnRotatePlus.BackColor = System.Drawing.Color.Transparent;
            this.btnRotatePlus.BtnGlyph = null;
            this.btnRotatePlus.BtnImage = null;
            this.btnRotatePlus.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRotatePlus.Checked = false;
            this.btnRotatePlus.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnRotatePlus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRotatePlus.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRotatePlus.Enabled = false;
            this.btnRotatePlus.FillColor = System.Drawing.Color.White;
            this.btnRotatePlus.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnRotatePlus.GlyphOffsetX = 0;
            this.btnRotatePlus.GlyphOffsetY = 0;
            this.btnRotatePlus.HoverColor = System.Drawing.Color.Blue;
            this.btnRotatePlus.LabelOffsetX = 0;
            this.btnRotatePlus.LabelOffsetY = 0;
            this.btnRotatePlus.Location = new System.Drawing.Point(56, 383);
            this.btnRotatePlus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRotatePlus.Name = "btnRotatePlus";
            this.btnRotatePlus.NumGlyphs = 1;
            this.btnRotatePlus.PopupControl = null;
            this.btnRotatePlus.PopupMenu = null;
            this.btnRotatePlus.ShowCornerHighlight = false;
            this.btnRotatePlus.SideTabCaption = "";
            this.btnRotatePlus.Size = new System.Drawing.Size(27, 23);
            this.btnRotatePlus.SplitPopupButton = false;
            this.btnRotatePlus.SuppressPopupGlyph = false;
            this.btnRotatePlus.TabDown = false;
            this.btnRotatePlus.TabIndex = 21;
            this.btnRotatePlus.Tag = "10";
            this.btnRotatePlus.Text = "<";
            this.btnRotatePlus.ToggleOffText = "Off";
            this.btnRotatePlus.ToggleOnText = "On";
            this.btnRotatePlus.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnRotatePlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRotatePlus_MouseDown);
            // 
            // cbFlipDimension
            // 
            this.cbFlipDimension.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbFlipDimension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFlipDimension.FormattingEnabled = true;
            this.cbFlipDimension.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbFlipDimension.Items.AddRange(new object[] {
            "Horizontal",
            "Vertical"});
            this.cbFlipDimension.Location = new System.Drawing.Point(68, 323);
            this.cbFlipDimension.Name = "cbFlipDimension";
            this.cbFlipDimension.Size = new System.Drawing.Size(116, 24);
            this.cbFlipDimension.TabIndex = 17;
            // 
            // btnFlip
            // 
            this.btnFlip.BackColor = System.Drawing.Color.Transparent;
            this.btnFlip.BtnGlyph = null;
            this.btnFlip.BtnImage = null;
            this.btnFlip.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFlip.Checked = false;
            this.btnFlip.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnFlip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFlip.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFlip.Enabled = false;
            this.btnFlip.FillColor = System.Drawing.Color.White;
            this.btnFlip.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnFlip.GlyphOffsetX = 0;
            this.btnFlip.GlyphOffsetY = 0;
            this.btnFlip.HoverColor = System.Drawing.Color.Blue;
            this.btnFlip.LabelOffsetX = 0;
            this.btnFlip.LabelOffsetY = 0;
            this.btnFlip.Location = new System.Drawing.Point(7, 323);
            this.btnFlip.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFlip.Name = "btnFlip";
            this.btnFlip.NumGlyphs = 1;
            this.btnFlip.PopupControl = null;
            this.btnFlip.PopupMenu = null;
            this.btnFlip.ShowCornerHighlight = false;
            this.btnFlip.SideTabCaption = "";
            this.btnFlip.Size = new System.Drawing.Size(57, 25);
            this.btnFlip.SplitPopupButton = false;
            this.btnFlip.SuppressPopupGlyph = false;
            this.btnFlip.TabDown = false;
            this.btnFlip.TabIndex = 16;
            this.btnFlip.Tag = "10";
            this.btnFlip.Text = "Flip";
            this.btnFlip.ToggleOffText = "Off";
            this.btnFlip.ToggleOnText = "On";
            this.btnFlip.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnFlip.Click += new System.EventHandler(this.btnFlip_Click);
            // 
            // btnDrawStar
            // 
            this.btnDrawStar.BackColor = System.Drawing.Color.Transparent;
            this.btnDrawStar.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnDrawStar.BtnGlyph")));
            this.btnDrawStar.BtnImage = null;
            this.btnDrawStar.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDrawStar.Checked = false;
            this.btnDrawStar.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDrawStar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDrawStar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDrawStar.FillColor = System.Drawing.Color.White;
            this.btnDrawStar.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnDrawStar.GlyphOffsetX = 0;
            this.btnDrawStar.GlyphOffsetY = -1;
            this.btnDrawStar.HoverColor = System.Drawing.Color.Blue;
            this.btnDrawStar.LabelOffsetX = 2;
            this.btnDrawStar.LabelOffsetY = 0;
            this.btnDrawStar.Location = new System.Drawing.Point(97, 101);
            this.btnDrawStar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDrawStar.Name = "btnDrawStar";
            this.btnDrawStar.NumGlyphs = 1;
            this.btnDrawStar.PopupControl = null;
            this.btnDrawStar.PopupMenu = this.menuStarPoints;
            this.btnDrawStar.ShowCornerHighlight = false;
            this.btnDrawStar.SideTabCaption = "";
            this.btnDrawStar.Size = new System.Drawing.Size(87, 34);
            this.btnDrawStar.SplitPopupButton = false;
            this.btnDrawStar.SuppressPopupGlyph = true;
            this.btnDrawStar.TabDown = false;
            this.btnDrawStar.TabIndex = 26;
            this.btnDrawStar.Tag = "3";
            this.btnDrawStar.Text = "Star";
            this.btnDrawStar.ToggleOffText = "Off";
            this.btnDrawStar.ToggleOnText = "On";
            this.btnDrawStar.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnDrawStar.Click += new System.EventHandler(this.ModeButton_Click);
            // 
            // menuStarPoints
            // 
            this.menuStarPoints.Name = "menuPolygonSides";
            this.menuStarPoints.Size = new System.Drawing.Size(61, 4);
            this.menuStarPoints.Opening += new System.ComponentModel.CancelEventHandler(this.menuStarPoints_Opening);
            // 
            // lblOffset
            // 
            this.lblOffset.AutoSize = true;
            this.lblOffset.Location = new System.Drawing.Point(4, 356);
            this.lblOffset.Name = "lblOffset";
            this.lblOffset.Size = new System.Drawing.Size(46, 16);
            this.lblOffset.TabIndex = 27;
            this.lblOffset.Text = "Offset:";
            // 
            // btnOffsetCircuitOutside
            // 
            this.btnOffsetCircuitOutside.BackColor = System.Drawing.Color.Transparent;
            this.btnOffsetCircuitOutside.BtnGlyph = null;
            this.btnOffsetCircuitOutside.BtnImage = null;
            this.btnOffsetCircuitOutside.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOffsetCircuitOutside.Checked = false;
            this.btnOffsetCircuitOutside.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOffsetCircuitOutside.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOffsetCircuitOutside.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOffsetCircuitOutside.Enabled = false;
            this.btnOffsetCircuitOutside.FillColor = System.Drawing.Color.White;
            this.btnOffsetCircuitOutside.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnOffsetCircuitOutside.GlyphOffsetX = 0;
            this.btnOffsetCircuitOutside.GlyphOffsetY = 0;
            this.btnOffsetCircuitOutside.HoverColor = System.Drawing.Color.Blue;
            this.btnOffsetCircuitOutside.LabelOffsetX = 0;
            this.btnOffsetCircuitOutside.LabelOffsetY = 0;
            this.btnOffsetCircuitOutside.Location = new System.Drawing.Point(56, 353);
            this.btnOffsetCircuitOutside.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOffsetCircuitOutside.Name = "btnOffsetCircuitOutside";
            this.btnOffsetCircuitOutside.NumGlyphs = 1;
            this.btnOffsetCircuitOutside.PopupControl = null;
            this.btnOffsetCircuitOutside.PopupMenu = null;
            this.btnOffsetCircuitOutside.ShowCornerHighlight = false;
            this.btnOffsetCircuitOutside.SideTabCaption = "";
            this.btnOffsetCircuitOutside.Size = new System.Drawing.Size(27, 23);
            this.btnOffsetCircuitOutside.SplitPopupButton = false;
            this.btnOffsetCircuitOutside.SuppressPopupGlyph = false;
            this.btnOffsetCircuitOutside.TabDown = false;
            this.btnOffsetCircuitOutside.TabIndex = 28;
            this.btnOffsetCircuitOutside.Tag = "10";
            this.btnOffsetCircuitOutside.Text = "<";
            this.btnOffsetCircuitOutside.ToggleOffText = "Off";
            this.btnOffsetCircuitOutside.ToggleOnText = "On";
            this.btnOffsetCircuitOutside.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnOffsetCircuitOutside.Click += new System.EventHandler(this.btnOffsetCircuitOutside_Click);
            // 
            // lblRotate
            // 
            this.lblRotate.AutoSize = true;
            this.lblRotate.Location = new System.Drawing.Point(4, 386);
            this.lblRotate.Name = "lblRotate";
            this.lblRotate.Size = new System.Drawing.Size(49, 16);
            this.lblRotate.TabIndex = 29;
            this.lblRotate.Text = "Rotate:";
            // 
            // btnRotateMinus
            // 
            this.btnRotateMinus.BackColor = System.Drawing.Color.Transparent;
            this.btnRotateMinus.BtnGlyph = null;
            this.btnRotateMinus.BtnImage = null;
            this.btnRotateMinus.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRotateMinus.Checked = false;
            this.btnRotateMinus.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnRotateMinus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRotateMinus.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRotateMinus.Enabled = false;
            this.btnRotateMinus.FillColor = System.Drawing.Color.White;
            this.btnRotateMinus.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnRotateMinus.GlyphOffsetX = 0;
            this.btnRotateMinus.GlyphOffsetY = 0;
            this.btnRotateMinus.HoverColor = System.Drawing.Color.Blue;
            this.btnRotateMinus.LabelOffsetX = 0;
            this.btnRotateMinus.LabelOffsetY = 0;
            this.btnRotateMinus.Location = new System.Drawing.Point(83, 383);
            this.btnRotateMinus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRotateMinus.Name = "btnRotateMinus";
            this.btnRotateMinus.NumGlyphs = 1;
            this.btnRotateMinus.PopupControl = null;
            this.btnRotateMinus.PopupMenu = null;
            this.btnRotateMinus.ShowCornerHighlight = false;
            this.btnRotateMinus.SideTabCaption = "";
            this.btnRotateMinus.Size = new System.Drawing.Size(27, 23);
            this.btnRotateMinus.SplitPopupButton = false;
            this.btnRotateMinus.SuppressPopupGlyph = false;
            this.btnRotateMinus.TabDown = false;
            this.btnRotateMinus.TabIndex = 30;
            this.btnRotateMinus.Tag = "10";
            this.btnRotateMinus.Text = ">";
            this.btnRotateMinus.ToggleOffText = "Off";
            this.btnRotateMinus.ToggleOnText = "On";
            this.btnRotateMinus.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnRotateMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRotateMinus_MouseDown);
            // 
            // btnSplit
            // 
            this.btnSplit.BackColor = System.Drawing.Color.Transparent;
            this.btnSplit.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnSplit.BtnGlyph")));
            this.btnSplit.BtnImage = null;
            this.btnSplit.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSplit.Checked = false;
            this.btnSplit.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSplit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSplit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSplit.FillColor = System.Drawing.Color.White;
            this.btnSplit.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSplit.GlyphOffsetX = 0;
            this.btnSplit.GlyphOffsetY = -1;
            this.btnSplit.HoverColor = System.Drawing.Color.Blue;
            this.btnSplit.LabelOffsetX = 2;
            this.btnSplit.LabelOffsetY = 0;
            this.btnSplit.Location = new System.Drawing.Point(7, 279);
            this.btnSplit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.NumGlyphs = 1;
            this.btnSplit.PopupControl = null;
            this.btnSplit.PopupMenu = null;
            this.btnSplit.ShowCornerHighlight = false;
            this.btnSplit.SideTabCaption = "";
            this.btnSplit.Size = new System.Drawing.Size(87, 34);
            this.btnSplit.SplitPopupButton = false;
            this.btnSplit.SuppressPopupGlyph = false;
            this.btnSplit.TabDown = false;
            this.btnSplit.TabIndex = 31;
            this.btnSplit.Tag = "8";
            this.btnSplit.Text = "Split";
            this.btnSplit.ToggleOffText = "Off";
            this.btnSplit.ToggleOnText = "On";
            this.btnSplit.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnSplit.Click += new System.EventHandler(this.btnSplit_Click);
            // 
            // gbDiv
            // 
            this.gbDiv.BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
            this.gbDiv.ForeColor = System.Drawing.Color.Black;
            this.gbDiv.Location = new System.Drawing.Point(7, 435);
            this.gbDiv.Name = "gbDiv";
            this.gbDiv.Size = new System.Drawing.Size(177, 9);
            this.gbDiv.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Normal;
            this.gbDiv.TabIndex = 32;
            this.gbDiv.TabStop = false;
            this.gbDiv.Visible = false;
            // 
            // ucTraceAndDraw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSplit);
            this.Controls.Add(this.btnRotateMinus);
            this.Controls.Add(this.lblRotate);
            this.Controls.Add(this.btnOffsetCircuitOutside);
            this.Controls.Add(this.lblOffset);
            this.Controls.Add(this.btnOffsetCircuitInside);
            this.Controls.Add(this.btnDrawStar);
            this.Controls.Add(this.cbFlipDimension);
            this.Controls.Add(this.btnFlip);
            this.Controls.Add(this.edRotateAngle);
            this.Controls.Add(this.btnRotatePlus);
            this.Controls.Add(this.btnDrawPolygon);
            this.Controls.Add(this.btnDrawCurve);
            this.Controls.Add(this.rbEdit);
            this.Controls.Add(this.rbDraw);
            this.Controls.Add(this.edMaxAngle);
            this.Controls.Add(this.edDistance);
            this.Controls.Add(this.btnExplodeCircuit);
            this.Controls.Add(this.btnTangifySegments);
            this.Controls.Add(this.btnBreakIntersection);
            this.Controls.Add(this.btnMergeCircuits);
            this.Controls.Add(this.btnCloseCircuit);
            this.Controls.Add(this.btnJoinSegments);
            this.Controls.Add(this.btnMirrorObject);
            this.Controls.Add(this.btnDrawOval);
            this.Controls.Add(this.btnDrawArc);
            this.Controls.Add(this.btnDrawLine);
            this.Controls.Add(this.gbDiv);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "ucTraceAndDraw";
            this.Size = new System.Drawing.Size(192, 695);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ucTraceAndDraw_HelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Torriro.Common.Controls.WizButton btnDrawLine;
        private Torriro.Common.Controls.WizButton btnDrawArc;
        private Torriro.Common.Controls.WizButton btnDrawOval;
        private Torriro.Common.Controls.WizButton btnMirrorObject;
        private Torriro.Common.Controls.WizButton btnCloseCircuit;
        private Torriro.Common.Controls.WizButton btnJoinSegments;
        private Torriro.Common.Controls.WizButton btnMergeCircuits;
        private Torriro.Common.Controls.WizButton btnExplodeCircuit;
        private Torriro.Common.Controls.WizButton btnOffsetCircuitInside;
        private Torriro.Common.Controls.WizButton btnTangifySegments;
        private Torriro.Common.Controls.WizButton btnBreakIntersection;
        private Torriro.Common.Controls.WizUpDown2 edDistance;
        private Torriro.Common.Controls.WizUpDown2 edMaxAngle;
        private System.Windows.Forms.RadioButton rbDraw;
        private System.Windows.Forms.RadioButton rbEdit;
        private Torriro.Common.Controls.WizButton btnDrawCurve;
        private Torriro.Common.Controls.WizButton btnDrawPolygon;
        private Torriro.Common.Controls.WizUpDown2 edRotateAngle;
        private Torriro.Common.Controls.WizButton btnRotatePlus;
        private System.Windows.Forms.ContextMenuStrip menuPolygonSides;
        private Torriro.Common.Controls.WizComboBox cbFlipDimension;
        private Torriro.Common.Controls.WizButton btnFlip;
        private Torriro.Common.Controls.WizButton btnDrawStar;
        private System.Windows.Forms.ContextMenuStrip menuStarPoints;
        private System.Windows.Forms.Label lblOffset;
        private Torriro.Common.Controls.WizButton btnOffsetCircuitOutside;
        private System.Windows.Forms.Label lblRotate;
        private Torriro.Common.Controls.WizButton btnRotateMinus;
        private Torriro.Common.Controls.WizButton btnSplit;
        internal Torriro.Common.Controls.WizGroupBox gbDiv;
    }
}
