namespace Torriro.Designer.CutPreview
{
    partial class frmPathTrace
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPathTrace));
            this.btnNav3 = new Torriro.Common.Controls.WizButton();
            this.btnNav2 = new Torriro.Common.Controls.WizButton();
            this.btnNav1 = new Torriro.Common.Controls.WizButton();
            this.pnlMain = new Torriro.Common.Controls.WizPanel();
            this.btnRemoveLayer = new Torriro.Common.Controls.WizButton();
            this.btnAddLayer = new Torriro.Common.Controls.WizButton();
            this.pnlGap = new System.Windows.Forms.Panel();
            this.pnlLayers = new Torriro.Common.Controls.WizPanel();
            this.pnlLayerControls = new System.Windows.Forms.Panel();
            this.msLayer1 = new Torriro.Common.Controls.WizMatSample();
            this.msLayer2 = new Torriro.Common.Controls.WizMatSample();
            this.msLayer3 = new Torriro.Common.Controls.WizMatSample();
            this.msLayer7 = new Torriro.Common.Controls.WizMatSample();
            this.msLayer8 = new Torriro.Common.Controls.WizMatSample();
            this.msLayer4 = new Torriro.Common.Controls.WizMatSample();
            this.msLayer9 = new Torriro.Common.Controls.WizMatSample();
            this.lblLayer7 = new System.Windows.Forms.Label();
            this.msLayer5 = new Torriro.Common.Controls.WizMatSample();
            this.lblLayer8 = new System.Windows.Forms.Label();
            this.lblLayer9 = new System.Windows.Forms.Label();
            this.msLayer6 = new Torriro.Common.Controls.WizMatSample();
            this.lblLayerInfo29 = new System.Windows.Forms.Label();
            this.lblLayer1 = new System.Windows.Forms.Label();
            this.lblLayerInfo28 = new System.Windows.Forms.Label();
            this.lblLayer2 = new System.Windows.Forms.Label();
            this.lblLayerInfo27 = new System.Windows.Forms.Label();
            this.lblLayer3 = new System.Windows.Forms.Label();
            this.lblLayer4 = new System.Windows.Forms.Label();
            this.lblLayer5 = new System.Windows.Forms.Label();
            this.lblLayer6 = new System.Windows.Forms.Label();
            this.lblLayerInfo26 = new System.Windows.Forms.Label();
            this.lblLayerInfo25 = new System.Windows.Forms.Label();
            this.lblLayerInfo24 = new System.Windows.Forms.Label();
            this.lblLayerInfo23 = new System.Windows.Forms.Label();
            this.lblLayerInfo22 = new System.Windows.Forms.Label();
            this.lblLayerInfo21 = new System.Windows.Forms.Label();
            this.lblLayerInfo12 = new System.Windows.Forms.Label();
            this.lblLayerInfo11 = new System.Windows.Forms.Label();
            this.lblLayerInfo13 = new System.Windows.Forms.Label();
            this.lblLayerInfo14 = new System.Windows.Forms.Label();
            this.lblLayerInfo16 = new System.Windows.Forms.Label();
            this.lblLayerInfo15 = new System.Windows.Forms.Label();
            this.lblLayerInfo19 = new System.Windows.Forms.Label();
            this.lblLayerInfo18 = new System.Windows.Forms.Label();
            this.lblLayerInfo17 = new System.Windows.Forms.Label();
            this.pnlTraceViewer = new Torriro.Common.Controls.WizPanel();
            this.traceViewer = new Torriro.Common.Project.RenderEngine.TraceViewer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblZoomStatus = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblNumObjects = new System.Windows.Forms.Label();
            this.lblXPos = new System.Windows.Forms.Label();
            this.lblYPos = new System.Windows.Forms.Label();
            this.btnBackToDesigner = new Torriro.Common.Controls.WizButton();
            this.pnlOptions = new Torriro.Common.Controls.WizPanel();
            this.btnSave = new Torriro.Common.Controls.WizButton();
            this.btnExplodeAll = new Torriro.Common.Controls.WizButton();
            this.btnAutoJoinSegments = new Torriro.Common.Controls.WizButton();
            this.btnSendToCMC = new Torriro.Common.Controls.WizButton();
            this.btnDeleteElement = new Torriro.Common.Controls.WizButton();
            this.btnUndo = new Torriro.Common.Controls.WizButton();
            this.btnAddTapeMeasure = new Torriro.Common.Controls.WizButton();
            this.pnlBackground = new Torriro.Common.Controls.WizGroupBox();
            this.lblDesignBounds = new System.Windows.Forms.Label();
            this.btnDesignSizeSwap = new Torriro.Common.Controls.WizButton();
            this.edDesignHeight = new Torriro.Common.Controls.WizUpDown2();
            this.lblHeight = new System.Windows.Forms.Label();
            this.edDesignWidth = new Torriro.Common.Controls.WizUpDown2();
            this.lblWidth = new System.Windows.Forms.Label();
            this.pnlZoom = new Torriro.Common.Controls.WizGroupBox();
            this.btnZoomRect = new Torriro.Common.Controls.WizButton();
            this.btnZoonIn = new Torriro.Common.Controls.WizButton();
            this.btnZoonOut = new Torriro.Common.Controls.WizButton();
            this.btnZoomHome = new Torriro.Common.Controls.WizButton();
            this.traceZoomView = new Torriro.Common.Project.RenderEngine.ProjectZoomView();
            this.pnlLayer = new Torriro.Common.Controls.WizGroupBox();
            this.toggleShowTangents = new Torriro.Common.Controls.WizButton();
            this.toggleDynamicOutsides = new Torriro.Common.Controls.WizButton();
            this.toggleViewFront = new Torriro.Common.Controls.WizButton();
            this.menuMain = new Torriro.Common.Controls.WizMainMenu();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearDesignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.sendToCMCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.letterMatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadLetterMatFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearCurrentLMXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addLettersToDesignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLMXFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setLMXPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setOrnamentBaselineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.creatorModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutArtModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.letterMatModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ornamentModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertArcsToSplinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.breakAllIntersectionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tangifyAllCircuitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoJoinSegmentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.explodeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flipDesignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.addTapeMeasureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectNoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.continuousDrawingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoAlignCircuitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.showControlPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showStartPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCutOrderNumbersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showRulersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frameshopHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.torriroKnowledgeBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.torriroWebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnNav5 = new Torriro.Common.Controls.WizButton();
            this.btnNav4 = new Torriro.Common.Controls.WizButton();
            this.pnlMode = new Torriro.Common.Controls.WizPanel();
            this.lblModeDetails = new System.Windows.Forms.Label();
            this.lblMode = new Torriro.Common.Controls.WizLinkLabel();
            this.lblDesignName = new Torriro.Common.Controls.WizCaptionLabel();
            this.pnlMain.SuspendLayout();
            this.pnlLayers.SuspendLayout();
            this.pnlLayerControls.SuspendLayout();
            this.pnlTraceViewer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.pnlBackground.SuspendLayout();
            this.pnlZoom.SuspendLayout();
            this.pnlLayer.SuspendLayout();
            this.menuMain.SuspendLayout();
            this.pnlMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(963, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new System.Drawing.Point(909, 6);
            // 
            // btnSysMax
            // 
            this.btnSysMax.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnSysMax.BtnGlyph")));
            this.btnSysMax.Location = new System.Drawing.Point(936, 6);
            // 
            // btnSysHelp
            // 
            this.btnSysHelp.Location = new System.Drawing.Point(882, 6);
            // 
            // btnNav3
            // 
            this.btnNav3.BackColor = System.Drawing.Color.Transparent;
            this.btnNav3.BtnGlyph = null;
            this.btnNav3.BtnImage = null;
            this.btnNav3.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNav3.Checked = false;
            this.btnNav3.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNav3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNav3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNav3.FillColor = System.Drawing.Color.White;
            this.btnNav3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnNav3.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnNav3.GlyphOffsetX = 0;
            this.btnNav3.GlyphOffsetY = 0;
            this.btnNav3.HoverColor = System.Drawing.Color.RoyalBlue;
            this.btnNav3.LabelOffsetX = 0;
            this.btnNav3.LabelOffsetY = 0;
            this.btnNav3.Location = new System.Drawing.Point(305, 34);
            this.btnNav3.Name = "btnNav3";
            this.btnNav3.NumGlyphs = 1;
            this.btnNav3.PopupControl = null;
            this.btnNav3.PopupMenu = null;
            this.btnNav3.ShowCornerHighlight = false;
            this.btnNav3.SideTabCaption = "";
            this.btnNav3.Size = new System.Drawing.Size(143, 23);
            this.btnNav3.SplitPopupButton = false;
            this.btnNav3.SuppressPopupGlyph = false;
            this.btnNav3.TabDown = false;
            this.btnNav3.TabIndex = 66;
            this.btnNav3.Text = "Order Cuts";
            this.btnNav3.ToggleOffText = "Off";
            this.btnNav3.ToggleOnText = "On";
            this.btnNav3.Type = Torriro.Common.Controls.WizButtonType.Tab;
            this.btnNav3.Click += new System.EventHandler(this.btnNav_Click);
            // 
            // btnNav2
            // 
            this.btnNav2.BackColor = System.Drawing.Color.Transparent;
            this.btnNav2.BtnGlyph = null;
            this.btnNav2.BtnImage = null;
            this.btnNav2.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNav2.Checked = false;
            this.btnNav2.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNav2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNav2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNav2.FillColor = System.Drawing.Color.White;
            this.btnNav2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnNav2.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnNav2.GlyphOffsetX = 0;
            this.btnNav2.GlyphOffsetY = 0;
            this.btnNav2.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnNav2.LabelOffsetX = 0;
            this.btnNav2.LabelOffsetY = 0;
            this.btnNav2.Location = new System.Drawing.Point(160, 34);
            this.btnNav2.Name = "btnNav2";
            this.btnNav2.NumGlyphs = 1;
            this.btnNav2.PopupControl = null;
            this.btnNav2.PopupMenu = null;
            this.btnNav2.ShowCornerHighlight = false;
            this.btnNav2.SideTabCaption = "";
            this.btnNav2.Size = new System.Drawing.Size(143, 23);
            this.btnNav2.SplitPopupButton = false;
            this.btnNav2.SuppressPopupGlyph = false;
            this.btnNav2.TabDown = false;
            this.btnNav2.TabIndex = 65;
            this.btnNav2.Text = "Set Bevels";
            this.btnNav2.ToggleOffText = "Off";
            this.btnNav2.ToggleOnText = "On";
            this.btnNav2.Type = Torriro.Common.Controls.WizButtonType.Tab;
            this.btnNav2.Click += new System.EventHandler(this.btnNav_Click);
            // 
            // btnNav1
            // 
            this.btnNav1.BackColor = System.Drawing.Color.Transparent;
            this.btnNav1.BtnGlyph = null;
            this.btnNav1.BtnImage = null;
            this.btnNav1.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNav1.Checked = true;
            this.btnNav1.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNav1.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnNav1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNav1.FillColor = System.Drawing.Color.White;
            this.btnNav1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnNav1.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnNav1.GlyphOffsetX = 0;
            this.btnNav1.GlyphOffsetY = 0;
            this.btnNav1.HoverColor = System.Drawing.Color.RoyalBlue;
            this.btnNav1.LabelOffsetX = 0;
            this.btnNav1.LabelOffsetY = 0;
            this.btnNav1.Location = new System.Drawing.Point(15, 34);
            this.btnNav1.Name = "btnNav1";
            this.btnNav1.NumGlyphs = 1;
            this.btnNav1.PopupControl = null;
            this.btnNav1.PopupMenu = null;
            this.btnNav1.ShowCornerHighlight = false;
            this.btnNav1.SideTabCaption = "";
            this.btnNav1.Size = new System.Drawing.Size(143, 23);
            this.btnNav1.SplitPopupButton = false;
            this.btnNav1.SuppressPopupGlyph = false;
            this.btnNav1.TabDown = true;
            this.btnNav1.TabIndex = 63;
            this.btnNav1.Text = "Trace and Draw";
            this.btnNav1.ToggleOffText = "Off";
            this.btnNav1.ToggleOnText = "On";
            this.btnNav1.Type = Torriro.Common.Controls.WizButtonType.Tab;
            this.btnNav1.Click += new System.EventHandler(this.btnNav_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlMain.Caption = "";
            this.pnlMain.Controls.Add(this.btnRemoveLayer);
            this.pnlMain.Controls.Add(this.btnAddLayer);
            this.pnlMain.Controls.Add(this.pnlGap);
            this.pnlMain.Controls.Add(this.pnlLayers);
            this.pnlMain.Controls.Add(this.pnlTraceViewer);
            this.pnlMain.Location = new System.Drawing.Point(5, 39);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlMain.PanelType = Torriro.Common.Controls.WizPanelType.Default;
            this.pnlMain.Radius = 10;
            this.pnlMain.Size = new System.Drawing.Size(840, 679);
            this.pnlMain.TabIndex = 64;
            this.pnlMain.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pnlMain_HelpRequested);
            // 
            // btnRemoveLayer
            // 
            this.btnRemoveLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemoveLayer.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoveLayer.BtnGlyph = null;
            this.btnRemoveLayer.BtnImage = null;
            this.btnRemoveLayer.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRemoveLayer.Checked = false;
            this.btnRemoveLayer.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnRemoveLayer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveLayer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRemoveLayer.FillColor = System.Drawing.Color.White;
            this.btnRemoveLayer.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
            this.btnRemoveLayer.GlyphOffsetX = 0;
            this.btnRemoveLayer.GlyphOffsetY = 0;
            this.btnRemoveLayer.HoverColor = System.Drawing.Color.Blue;
            this.btnRemoveLayer.LabelOffsetX = 0;
            this.btnRemoveLayer.LabelOffsetY = 0;
            this.btnRemoveLayer.Location = new System.Drawing.Point(118, 640);
            this.btnRemoveLayer.Name = "btnRemoveLayer";
            this.btnRemoveLayer.NumGlyphs = 1;
            this.btnRemoveLayer.PopupControl = null;
            this.btnRemoveLayer.PopupMenu = null;
            this.btnRemoveLayer.ShowCornerHighlight = false;
            this.btnRemoveLayer.SideTabCaption = "";
            this.btnRemoveLayer.Size = new System.Drawing.Size(68, 34);
            this.btnRemoveLayer.SplitPopupButton = false;
            this.btnRemoveLayer.SuppressPopupGlyph = false;
            this.btnRemoveLayer.TabDown = false;
            this.btnRemoveLayer.TabIndex = 70;
            this.btnRemoveLayer.Text = "Remove";
            this.btnRemoveLayer.ToggleOffText = "Off";
            this.btnRemoveLayer.ToggleOnText = "On";
            this.btnRemoveLayer.Type = Torriro.Common.Controls.WizButtonType.Ordinary;
            this.btnRemoveLayer.Click += new System.EventHandler(this.btnRemoveLayer_Click);
            // 
            // btnAddLayer
            // 
            this.btnAddLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddLayer.BackColor = System.Drawing.Color.Transparent;
            this.btnAddLayer.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnAddLayer.BtnGlyph")));
            this.btnAddLayer.BtnImage = null;
            this.btnAddLayer.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddLayer.Checked = false;
            this.btnAddLayer.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnAddLayer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddLayer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddLayer.FillColor = System.Drawing.Color.White;
            this.btnAddLayer.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnAddLayer.GlyphOffsetX = 0;
            this.btnAddLayer.GlyphOffsetY = 0;
            this.btnAddLayer.HoverColor = System.Drawing.Color.Blue;
            this.btnAddLayer.LabelOffsetX = 0;
            this.btnAddLayer.LabelOffsetY = 0;
            this.btnAddLayer.Location = new System.Drawing.Point(7, 640);
            this.btnAddLayer.Name = "btnAddLayer";
            this.btnAddLayer.NumGlyphs = 1;
            this.btnAddLayer.PopupControl = null;
            this.btnAddLayer.PopupMenu = null;
            this.btnAddLayer.ShowCornerHighlight = false;
            this.btnAddLayer.SideTabCaption = "";
            this.btnAddLayer.Size = new System.Drawing.Size(105, 34);
            this.btnAddLayer.SplitPopupButton = false;
            this.btnAddLayer.SuppressPopupGlyph = false;
            this.btnAddLayer.TabDown = false;
            this.btnAddLayer.TabIndex = 69;
            this.btnAddLayer.Text = "Add";
            this.btnAddLayer.ToggleOffText = "Off";
            this.btnAddLayer.ToggleOnText = "On";
            this.btnAddLayer.Type = Torriro.Common.Controls.WizButtonType.Ordinary;
            this.btnAddLayer.Click += new System.EventHandler(this.btnAddLayer_Click);
            // 
            // pnlGap
            // 
            this.pnlGap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlGap.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlGap.Location = new System.Drawing.Point(0, 410);
            this.pnlGap.Name = "pnlGap";
            this.pnlGap.Size = new System.Drawing.Size(192, 5);
            this.pnlGap.TabIndex = 62;
            // 
            // pnlLayers
            // 
            this.pnlLayers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlLayers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlLayers.Caption = "Layers:";
            this.pnlLayers.Controls.Add(this.pnlLayerControls);
            this.pnlLayers.Location = new System.Drawing.Point(0, 415);
            this.pnlLayers.Margin = new System.Windows.Forms.Padding(2);
            this.pnlLayers.Name = "pnlLayers";
            this.pnlLayers.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlLayers.PanelType = Torriro.Common.Controls.WizPanelType.Default;
            this.pnlLayers.Radius = 10;
            this.pnlLayers.Size = new System.Drawing.Size(192, 221);
            this.pnlLayers.TabIndex = 61;
            // 
            // pnlLayerControls
            // 
            this.pnlLayerControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLayerControls.AutoScroll = true;
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo16);
            this.pnlLayerControls.Controls.Add(this.msLayer1);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo15);
            this.pnlLayerControls.Controls.Add(this.msLayer2);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo19);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo14);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo18);
            this.pnlLayerControls.Controls.Add(this.msLayer3);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo17);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo13);
            this.pnlLayerControls.Controls.Add(this.msLayer7);
            this.pnlLayerControls.Controls.Add(this.msLayer8);
            this.pnlLayerControls.Controls.Add(this.msLayer4);
            this.pnlLayerControls.Controls.Add(this.msLayer9);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo12);
            this.pnlLayerControls.Controls.Add(this.lblLayer7);
            this.pnlLayerControls.Controls.Add(this.msLayer5);
            this.pnlLayerControls.Controls.Add(this.lblLayer8);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo11);
            this.pnlLayerControls.Controls.Add(this.lblLayer9);
            this.pnlLayerControls.Controls.Add(this.msLayer6);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo29);
            this.pnlLayerControls.Controls.Add(this.lblLayer1);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo28);
            this.pnlLayerControls.Controls.Add(this.lblLayer2);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo27);
            this.pnlLayerControls.Controls.Add(this.lblLayer3);
            this.pnlLayerControls.Controls.Add(this.lblLayer4);
            this.pnlLayerControls.Controls.Add(this.lblLayer5);
            this.pnlLayerControls.Controls.Add(this.lblLayer6);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo26);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo25);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo24);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo23);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo22);
            this.pnlLayerControls.Controls.Add(this.lblLayerInfo21);
            this.pnlLayerControls.Location = new System.Drawing.Point(0, 22);
            this.pnlLayerControls.Name = "pnlLayerControls";
            this.pnlLayerControls.Size = new System.Drawing.Size(190, 199);
            this.pnlLayerControls.TabIndex = 0;
            this.pnlLayerControls.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlLayerControls_Paint);
            // 
            // msLayer1
            // 
            this.msLayer1.BackColor = System.Drawing.Color.Transparent;
            this.msLayer1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.msLayer1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.msLayer1.Location = new System.Drawing.Point(31, 2);
            this.msLayer1.Name = "msLayer1";
            this.msLayer1.SKU = "";
            this.msLayer1.Size = new System.Drawing.Size(56, 39);
            this.msLayer1.SwatchColor = System.Drawing.Color.White;
            this.msLayer1.SwatchTexture = null;
            this.msLayer1.TabIndex = 89;
            this.msLayer1.Tag = "1";
            this.msLayer1.Text = "wizMatSample2";
            this.msLayer1.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // msLayer2
            // 
            this.msLayer2.BackColor = System.Drawing.Color.Transparent;
            this.msLayer2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.msLayer2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.msLayer2.Location = new System.Drawing.Point(31, 41);
            this.msLayer2.Name = "msLayer2";
            this.msLayer2.SKU = "";
            this.msLayer2.Size = new System.Drawing.Size(56, 39);
            this.msLayer2.SwatchColor = System.Drawing.Color.White;
            this.msLayer2.SwatchTexture = null;
            this.msLayer2.TabIndex = 90;
            this.msLayer2.Tag = "2";
            this.msLayer2.Text = "wizMatSample2";
            this.msLayer2.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // msLayer3
            // 
            this.msLayer3.BackColor = System.Drawing.Color.Transparent;
            this.msLayer3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.msLayer3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.msLayer3.Location = new System.Drawing.Point(31, 80);
            this.msLayer3.Name = "msLayer3";
            this.msLayer3.SKU = "";
            this.msLayer3.Size = new System.Drawing.Size(56, 39);
            this.msLayer3.SwatchColor = System.Drawing.Color.White;
            this.msLayer3.SwatchTexture = null;
            this.msLayer3.TabIndex = 91;
            this.msLayer3.Tag = "3";
            this.msLayer3.Text = "wizMatSample2";
            this.msLayer3.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // msLayer7
            // 
            this.msLayer7.BackColor = System.Drawing.Color.Transparent;
            this.msLayer7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.msLayer7.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.msLayer7.Location = new System.Drawing.Point(31, 236);
            this.msLayer7.Name = "msLayer7";
            this.msLayer7.SKU = "";
            this.msLayer7.Size = new System.Drawing.Size(56, 39);
            this.msLayer7.SwatchColor = System.Drawing.Color.White;
            this.msLayer7.SwatchTexture = null;
            this.msLayer7.TabIndex = 121;
            this.msLayer7.Tag = "7";
            this.msLayer7.Text = "wizMatSample2";
            this.msLayer7.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // msLayer8
            // 
            this.msLayer8.BackColor = System.Drawing.Color.Transparent;
            this.msLayer8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.msLayer8.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.msLayer8.Location = new System.Drawing.Point(31, 275);
            this.msLayer8.Name = "msLayer8";
            this.msLayer8.SKU = "";
            this.msLayer8.Size = new System.Drawing.Size(56, 39);
            this.msLayer8.SwatchColor = System.Drawing.Color.White;
            this.msLayer8.SwatchTexture = null;
            this.msLayer8.TabIndex = 122;
            this.msLayer8.Tag = "8";
            this.msLayer8.Text = "wizMatSample2";
            this.msLayer8.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // msLayer4
            // 
            this.msLayer4.BackColor = System.Drawing.Color.Transparent;
            this.msLayer4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.msLayer4.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.msLayer4.Location = new System.Drawing.Point(31, 119);
            this.msLayer4.Name = "msLayer4";
            this.msLayer4.SKU = "";
            this.msLayer4.Size = new System.Drawing.Size(56, 39);
            this.msLayer4.SwatchColor = System.Drawing.Color.White;
            this.msLayer4.SwatchTexture = null;
            this.msLayer4.TabIndex = 92;
            this.msLayer4.Tag = "4";
            this.msLayer4.Text = "wizMatSample2";
            this.msLayer4.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // msLayer9
            // 
            this.msLayer9.BackColor = System.Drawing.Color.Transparent;
            this.msLayer9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.msLayer9.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.msLayer9.Location = new System.Drawing.Point(31, 314);
            this.msLayer9.Name = "msLayer9";
            this.msLayer9.SKU = "";
            this.msLayer9.Size = new System.Drawing.Size(56, 39);
            this.msLayer9.SwatchColor = System.Drawing.Color.White;
            this.msLayer9.SwatchTexture = null;
            this.msLayer9.TabIndex = 123;
            this.msLayer9.Tag = "9";
            this.msLayer9.Text = "wizMatSample2";
            this.msLayer9.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayer7
            // 
            this.lblLayer7.AutoSize = true;
            this.lblLayer7.BackColor = System.Drawing.Color.Transparent;
            this.lblLayer7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayer7.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayer7.Location = new System.Drawing.Point(6, 246);
            this.lblLayer7.Name = "lblLayer7";
            this.lblLayer7.Size = new System.Drawing.Size(14, 16);
            this.lblLayer7.TabIndex = 124;
            this.lblLayer7.Tag = "7";
            this.lblLayer7.Text = "7";
            this.lblLayer7.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // msLayer5
            // 
            this.msLayer5.BackColor = System.Drawing.Color.Transparent;
            this.msLayer5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.msLayer5.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.msLayer5.Location = new System.Drawing.Point(31, 158);
            this.msLayer5.Name = "msLayer5";
            this.msLayer5.SKU = "";
            this.msLayer5.Size = new System.Drawing.Size(56, 39);
            this.msLayer5.SwatchColor = System.Drawing.Color.White;
            this.msLayer5.SwatchTexture = null;
            this.msLayer5.TabIndex = 93;
            this.msLayer5.Tag = "5";
            this.msLayer5.Text = "wizMatSample2";
            this.msLayer5.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayer8
            // 
            this.lblLayer8.AutoSize = true;
            this.lblLayer8.BackColor = System.Drawing.Color.Transparent;
            this.lblLayer8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayer8.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayer8.Location = new System.Drawing.Point(6, 285);
            this.lblLayer8.Name = "lblLayer8";
            this.lblLayer8.Size = new System.Drawing.Size(14, 16);
            this.lblLayer8.TabIndex = 125;
            this.lblLayer8.Tag = "8";
            this.lblLayer8.Text = "8";
            this.lblLayer8.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayer9
            // 
            this.lblLayer9.AutoSize = true;
            this.lblLayer9.BackColor = System.Drawing.Color.Transparent;
            this.lblLayer9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayer9.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayer9.Location = new System.Drawing.Point(6, 324);
            this.lblLayer9.Name = "lblLayer9";
            this.lblLayer9.Size = new System.Drawing.Size(14, 16);
            this.lblLayer9.TabIndex = 126;
            this.lblLayer9.Tag = "9";
            this.lblLayer9.Text = "9";
            this.lblLayer9.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // msLayer6
            // 
            this.msLayer6.BackColor = System.Drawing.Color.Transparent;
            this.msLayer6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.msLayer6.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.msLayer6.Location = new System.Drawing.Point(31, 197);
            this.msLayer6.Name = "msLayer6";
            this.msLayer6.SKU = "";
            this.msLayer6.Size = new System.Drawing.Size(56, 39);
            this.msLayer6.SwatchColor = System.Drawing.Color.White;
            this.msLayer6.SwatchTexture = null;
            this.msLayer6.TabIndex = 94;
            this.msLayer6.Tag = "6";
            this.msLayer6.Text = "wizMatSample2";
            this.msLayer6.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo29
            // 
            this.lblLayerInfo29.AutoSize = true;
            this.lblLayerInfo29.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo29.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLayerInfo29.Location = new System.Drawing.Point(97, 333);
            this.lblLayerInfo29.Name = "lblLayerInfo29";
            this.lblLayerInfo29.Size = new System.Drawing.Size(66, 13);
            this.lblLayerInfo29.TabIndex = 129;
            this.lblLayerInfo29.Tag = "9";
            this.lblLayerInfo29.Text = "Layer Info 2";
            this.lblLayerInfo29.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayer1
            // 
            this.lblLayer1.AutoSize = true;
            this.lblLayer1.BackColor = System.Drawing.Color.Transparent;
            this.lblLayer1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayer1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayer1.Location = new System.Drawing.Point(6, 12);
            this.lblLayer1.Name = "lblLayer1";
            this.lblLayer1.Size = new System.Drawing.Size(14, 16);
            this.lblLayer1.TabIndex = 95;
            this.lblLayer1.Tag = "1";
            this.lblLayer1.Text = "1";
            this.lblLayer1.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo28
            // 
            this.lblLayerInfo28.AutoSize = true;
            this.lblLayerInfo28.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo28.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLayerInfo28.Location = new System.Drawing.Point(97, 294);
            this.lblLayerInfo28.Name = "lblLayerInfo28";
            this.lblLayerInfo28.Size = new System.Drawing.Size(66, 13);
            this.lblLayerInfo28.TabIndex = 128;
            this.lblLayerInfo28.Tag = "8";
            this.lblLayerInfo28.Text = "Layer Info 2";
            this.lblLayerInfo28.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayer2
            // 
            this.lblLayer2.AutoSize = true;
            this.lblLayer2.BackColor = System.Drawing.Color.Transparent;
            this.lblLayer2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayer2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayer2.Location = new System.Drawing.Point(6, 51);
            this.lblLayer2.Name = "lblLayer2";
            this.lblLayer2.Size = new System.Drawing.Size(14, 16);
            this.lblLayer2.TabIndex = 96;
            this.lblLayer2.Tag = "2";
            this.lblLayer2.Text = "2";
            this.lblLayer2.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo27
            // 
            this.lblLayerInfo27.AutoSize = true;
            this.lblLayerInfo27.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo27.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLayerInfo27.Location = new System.Drawing.Point(97, 255);
            this.lblLayerInfo27.Name = "lblLayerInfo27";
            this.lblLayerInfo27.Size = new System.Drawing.Size(66, 13);
            this.lblLayerInfo27.TabIndex = 127;
            this.lblLayerInfo27.Tag = "7";
            this.lblLayerInfo27.Text = "Layer Info 2";
            this.lblLayerInfo27.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayer3
            // 
            this.lblLayer3.AutoSize = true;
            this.lblLayer3.BackColor = System.Drawing.Color.Transparent;
            this.lblLayer3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayer3.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayer3.Location = new System.Drawing.Point(6, 90);
            this.lblLayer3.Name = "lblLayer3";
            this.lblLayer3.Size = new System.Drawing.Size(14, 16);
            this.lblLayer3.TabIndex = 97;
            this.lblLayer3.Tag = "3";
            this.lblLayer3.Text = "3";
            this.lblLayer3.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayer4
            // 
            this.lblLayer4.AutoSize = true;
            this.lblLayer4.BackColor = System.Drawing.Color.Transparent;
            this.lblLayer4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayer4.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayer4.Location = new System.Drawing.Point(6, 129);
            this.lblLayer4.Name = "lblLayer4";
            this.lblLayer4.Size = new System.Drawing.Size(14, 16);
            this.lblLayer4.TabIndex = 98;
            this.lblLayer4.Tag = "4";
            this.lblLayer4.Text = "4";
            this.lblLayer4.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayer5
            // 
            this.lblLayer5.AutoSize = true;
            this.lblLayer5.BackColor = System.Drawing.Color.Transparent;
            this.lblLayer5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayer5.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayer5.Location = new System.Drawing.Point(6, 168);
            this.lblLayer5.Name = "lblLayer5";
            this.lblLayer5.Size = new System.Drawing.Size(14, 16);
            this.lblLayer5.TabIndex = 99;
            this.lblLayer5.Tag = "5";
            this.lblLayer5.Text = "5";
            this.lblLayer5.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayer6
            // 
            this.lblLayer6.AutoSize = true;
            this.lblLayer6.BackColor = System.Drawing.Color.Transparent;
            this.lblLayer6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayer6.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayer6.Location = new System.Drawing.Point(6, 207);
            this.lblLayer6.Name = "lblLayer6";
            this.lblLayer6.Size = new System.Drawing.Size(14, 16);
            this.lblLayer6.TabIndex = 100;
            this.lblLayer6.Tag = "6";
            this.lblLayer6.Text = "6";
            this.lblLayer6.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo26
            // 
            this.lblLayerInfo26.AutoSize = true;
            this.lblLayerInfo26.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo26.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLayerInfo26.Location = new System.Drawing.Point(97, 216);
            this.lblLayerInfo26.Name = "lblLayerInfo26";
            this.lblLayerInfo26.Size = new System.Drawing.Size(66, 13);
            this.lblLayerInfo26.TabIndex = 106;
            this.lblLayerInfo26.Tag = "6";
            this.lblLayerInfo26.Text = "Layer Info 2";
            this.lblLayerInfo26.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo25
            // 
            this.lblLayerInfo25.AutoSize = true;
            this.lblLayerInfo25.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo25.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLayerInfo25.Location = new System.Drawing.Point(97, 177);
            this.lblLayerInfo25.Name = "lblLayerInfo25";
            this.lblLayerInfo25.Size = new System.Drawing.Size(66, 13);
            this.lblLayerInfo25.TabIndex = 105;
            this.lblLayerInfo25.Tag = "5";
            this.lblLayerInfo25.Text = "Layer Info 2";
            this.lblLayerInfo25.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo24
            // 
            this.lblLayerInfo24.AutoSize = true;
            this.lblLayerInfo24.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo24.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLayerInfo24.Location = new System.Drawing.Point(97, 138);
            this.lblLayerInfo24.Name = "lblLayerInfo24";
            this.lblLayerInfo24.Size = new System.Drawing.Size(66, 13);
            this.lblLayerInfo24.TabIndex = 104;
            this.lblLayerInfo24.Tag = "4";
            this.lblLayerInfo24.Text = "Layer Info 2";
            this.lblLayerInfo24.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo23
            // 
            this.lblLayerInfo23.AutoSize = true;
            this.lblLayerInfo23.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo23.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLayerInfo23.Location = new System.Drawing.Point(97, 99);
            this.lblLayerInfo23.Name = "lblLayerInfo23";
            this.lblLayerInfo23.Size = new System.Drawing.Size(66, 13);
            this.lblLayerInfo23.TabIndex = 103;
            this.lblLayerInfo23.Tag = "3";
            this.lblLayerInfo23.Text = "Layer Info 2";
            this.lblLayerInfo23.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo22
            // 
            this.lblLayerInfo22.AutoSize = true;
            this.lblLayerInfo22.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo22.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLayerInfo22.Location = new System.Drawing.Point(97, 60);
            this.lblLayerInfo22.Name = "lblLayerInfo22";
            this.lblLayerInfo22.Size = new System.Drawing.Size(66, 13);
            this.lblLayerInfo22.TabIndex = 102;
            this.lblLayerInfo22.Tag = "2";
            this.lblLayerInfo22.Text = "Layer Info 2";
            this.lblLayerInfo22.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo21
            // 
            this.lblLayerInfo21.AutoSize = true;
            this.lblLayerInfo21.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo21.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLayerInfo21.Location = new System.Drawing.Point(97, 21);
            this.lblLayerInfo21.Name = "lblLayerInfo21";
            this.lblLayerInfo21.Size = new System.Drawing.Size(66, 13);
            this.lblLayerInfo21.TabIndex = 101;
            this.lblLayerInfo21.Tag = "1";
            this.lblLayerInfo21.Text = "Layer Info 2";
            this.lblLayerInfo21.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo12
            // 
            this.lblLayerInfo12.AutoSize = true;
            this.lblLayerInfo12.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo12.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayerInfo12.Location = new System.Drawing.Point(97, 46);
            this.lblLayerInfo12.Name = "lblLayerInfo12";
            this.lblLayerInfo12.Size = new System.Drawing.Size(75, 16);
            this.lblLayerInfo12.TabIndex = 108;
            this.lblLayerInfo12.Tag = "2";
            this.lblLayerInfo12.Text = "Layer Info 1";
            this.lblLayerInfo12.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo11
            // 
            this.lblLayerInfo11.AutoSize = true;
            this.lblLayerInfo11.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo11.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayerInfo11.Location = new System.Drawing.Point(97, 7);
            this.lblLayerInfo11.Name = "lblLayerInfo11";
            this.lblLayerInfo11.Size = new System.Drawing.Size(75, 16);
            this.lblLayerInfo11.TabIndex = 107;
            this.lblLayerInfo11.Tag = "1";
            this.lblLayerInfo11.Text = "Layer Info 1";
            this.lblLayerInfo11.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo13
            // 
            this.lblLayerInfo13.AutoSize = true;
            this.lblLayerInfo13.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo13.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayerInfo13.Location = new System.Drawing.Point(97, 85);
            this.lblLayerInfo13.Name = "lblLayerInfo13";
            this.lblLayerInfo13.Size = new System.Drawing.Size(75, 16);
            this.lblLayerInfo13.TabIndex = 109;
            this.lblLayerInfo13.Tag = "3";
            this.lblLayerInfo13.Text = "Layer Info 1";
            this.lblLayerInfo13.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo14
            // 
            this.lblLayerInfo14.AutoSize = true;
            this.lblLayerInfo14.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo14.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayerInfo14.Location = new System.Drawing.Point(97, 124);
            this.lblLayerInfo14.Name = "lblLayerInfo14";
            this.lblLayerInfo14.Size = new System.Drawing.Size(75, 16);
            this.lblLayerInfo14.TabIndex = 110;
            this.lblLayerInfo14.Tag = "4";
            this.lblLayerInfo14.Text = "Layer Info 1";
            this.lblLayerInfo14.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo16
            // 
            this.lblLayerInfo16.AutoSize = true;
            this.lblLayerInfo16.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo16.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayerInfo16.Location = new System.Drawing.Point(97, 202);
            this.lblLayerInfo16.Name = "lblLayerInfo16";
            this.lblLayerInfo16.Size = new System.Drawing.Size(75, 16);
            this.lblLayerInfo16.TabIndex = 112;
            this.lblLayerInfo16.Tag = "6";
            this.lblLayerInfo16.Text = "Layer Info 1";
            this.lblLayerInfo16.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo15
            // 
            this.lblLayerInfo15.AutoSize = true;
            this.lblLayerInfo15.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo15.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayerInfo15.Location = new System.Drawing.Point(97, 163);
            this.lblLayerInfo15.Name = "lblLayerInfo15";
            this.lblLayerInfo15.Size = new System.Drawing.Size(75, 16);
            this.lblLayerInfo15.TabIndex = 111;
            this.lblLayerInfo15.Tag = "5";
            this.lblLayerInfo15.Text = "Layer Info 1";
            this.lblLayerInfo15.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo19
            // 
            this.lblLayerInfo19.AutoSize = true;
            this.lblLayerInfo19.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo19.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayerInfo19.Location = new System.Drawing.Point(97, 319);
            this.lblLayerInfo19.Name = "lblLayerInfo19";
            this.lblLayerInfo19.Size = new System.Drawing.Size(75, 16);
            this.lblLayerInfo19.TabIndex = 132;
            this.lblLayerInfo19.Tag = "9";
            this.lblLayerInfo19.Text = "Layer Info 1";
            this.lblLayerInfo19.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo18
            // 
            this.lblLayerInfo18.AutoSize = true;
            this.lblLayerInfo18.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo18.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayerInfo18.Location = new System.Drawing.Point(97, 280);
            this.lblLayerInfo18.Name = "lblLayerInfo18";
            this.lblLayerInfo18.Size = new System.Drawing.Size(75, 16);
            this.lblLayerInfo18.TabIndex = 131;
            this.lblLayerInfo18.Tag = "8";
            this.lblLayerInfo18.Text = "Layer Info 1";
            this.lblLayerInfo18.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayerInfo17
            // 
            this.lblLayerInfo17.AutoSize = true;
            this.lblLayerInfo17.BackColor = System.Drawing.Color.Transparent;
            this.lblLayerInfo17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayerInfo17.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblLayerInfo17.Location = new System.Drawing.Point(97, 241);
            this.lblLayerInfo17.Name = "lblLayerInfo17";
            this.lblLayerInfo17.Size = new System.Drawing.Size(75, 16);
            this.lblLayerInfo17.TabIndex = 130;
            this.lblLayerInfo17.Tag = "4";
            this.lblLayerInfo17.Text = "Layer Info 1";
            this.lblLayerInfo17.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // pnlTraceViewer
            // 
            this.pnlTraceViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTraceViewer.BackColor = System.Drawing.Color.DimGray;
            this.pnlTraceViewer.Caption = "";
            this.pnlTraceViewer.Controls.Add(this.traceViewer);
            this.pnlTraceViewer.Controls.Add(this.panel1);
            this.pnlTraceViewer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlTraceViewer.Location = new System.Drawing.Point(191, 23);
            this.pnlTraceViewer.Margin = new System.Windows.Forms.Padding(2);
            this.pnlTraceViewer.Name = "pnlTraceViewer";
            this.pnlTraceViewer.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlTraceViewer.PanelType = Torriro.Common.Controls.WizPanelType.Bordered;
            this.pnlTraceViewer.Radius = 10;
            this.pnlTraceViewer.Size = new System.Drawing.Size(644, 650);
            this.pnlTraceViewer.TabIndex = 10;
            // 
            // traceViewer
            // 
            this.traceViewer.AllowDrop = true;
            this.traceViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.traceViewer.AutoScroll = true;
            this.traceViewer.AutoScrollMinSize = new System.Drawing.Size(642, 627);
            this.traceViewer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(184)))), ((int)(((byte)(181)))));
            this.traceViewer.BadTanThreshold = 10;
            this.traceViewer.DragMode = Torriro.Common.Project.RenderEngine.DesignEditor.DragSelectionMode.Contains;
            this.traceViewer.DynamicOutsides = false;
            this.traceViewer.EnableGrid = false;
            this.traceViewer.ImageName = "";
            this.traceViewer.ImageSource = Torriro.Common.Project.RenderEngine.ImageSource.File;
            this.traceViewer.Location = new System.Drawing.Point(1, 1);
            this.traceViewer.Name = "traceViewer";
            this.traceViewer.ReadOnly = false;
            this.traceViewer.ShowRulers = true;
            this.traceViewer.ShowTangents = false;
            this.traceViewer.Size = new System.Drawing.Size(642, 627);
            this.traceViewer.Style = Torriro.Common.Project.RenderEngine.WizViewerStyle.Default;
            this.traceViewer.TabIndex = 1;
            this.traceViewer.TraceMode = Torriro.Common.Project.RenderEngine.TraceMode.PathTrace;
            this.traceViewer.UseBoundsPadding = true;
            this.traceViewer.UseScrollPosition = true;
            this.traceViewer.ModeChanged += new System.EventHandler(this.traceViewer_ModeChanged);
            this.traceViewer.DesignChanged += new System.EventHandler(this.traceViewer_DesignChanged);
            this.traceViewer.ObjectAdded += new System.EventHandler(this.traceViewer_ObjectAdded);
            this.traceViewer.ObjectDeleted += new System.EventHandler(this.traceViewer_ObjectDeleted);
            this.traceViewer.ObjectChanged += new System.EventHandler(this.traceViewer_ObjectChanged);
            this.traceViewer.ZoomChanged += new System.EventHandler(this.traceViewer_ZoomChanged);
            this.traceViewer.SelectionChanged += new System.EventHandler(this.traceViewer_SelectionChanged);
            this.traceViewer.ImageChanged += new System.EventHandler(this.traceViewer_ImageChanged);
            this.traceViewer.ObjectHover += new Torriro.Common.Project.RenderEngine.ObjectHoverEventHandler(this.traceViewer_ObjectHover);
            this.traceViewer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.traceViewer_MouseMove);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(184)))), ((int)(((byte)(181)))));
            this.panel1.Controls.Add(this.lblZoomStatus);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.lblNumObjects);
            this.panel1.Controls.Add(this.lblXPos);
            this.panel1.Controls.Add(this.lblYPos);
            this.panel1.Location = new System.Drawing.Point(1, 628);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 20);
            this.panel1.TabIndex = 0;
            // 
            // lblZoomStatus
            // 
            this.lblZoomStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZoomStatus.AutoSize = true;
            this.lblZoomStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblZoomStatus.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblZoomStatus.ForeColor = System.Drawing.Color.Black;
            this.lblZoomStatus.Location = new System.Drawing.Point(456, 2);
            this.lblZoomStatus.Name = "lblZoomStatus";
            this.lblZoomStatus.Size = new System.Drawing.Size(36, 14);
            this.lblZoomStatus.TabIndex = 67;
            this.lblZoomStatus.Text = "zoom";
            this.lblZoomStatus.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(3, 2);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(42, 14);
            this.lblStatus.TabIndex = 63;
            this.lblStatus.Text = "Status";
            // 
            // lblNumObjects
            // 
            this.lblNumObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumObjects.AutoSize = true;
            this.lblNumObjects.BackColor = System.Drawing.Color.Transparent;
            this.lblNumObjects.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblNumObjects.ForeColor = System.Drawing.Color.Black;
            this.lblNumObjects.Location = new System.Drawing.Point(367, 2);
            this.lblNumObjects.Name = "lblNumObjects";
            this.lblNumObjects.Size = new System.Drawing.Size(60, 14);
            this.lblNumObjects.TabIndex = 66;
            this.lblNumObjects.Text = "# objects";
            // 
            // lblXPos
            // 
            this.lblXPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblXPos.AutoSize = true;
            this.lblXPos.BackColor = System.Drawing.Color.Transparent;
            this.lblXPos.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblXPos.ForeColor = System.Drawing.Color.Black;
            this.lblXPos.Location = new System.Drawing.Point(527, 2);
            this.lblXPos.Name = "lblXPos";
            this.lblXPos.Size = new System.Drawing.Size(53, 14);
            this.lblXPos.TabIndex = 64;
            this.lblXPos.Text = "00.0000";
            // 
            // lblYPos
            // 
            this.lblYPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblYPos.AutoSize = true;
            this.lblYPos.BackColor = System.Drawing.Color.Transparent;
            this.lblYPos.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblYPos.ForeColor = System.Drawing.Color.Black;
            this.lblYPos.Location = new System.Drawing.Point(582, 2);
            this.lblYPos.Name = "lblYPos";
            this.lblYPos.Size = new System.Drawing.Size(53, 14);
            this.lblYPos.TabIndex = 65;
            this.lblYPos.Text = "00.0000";
            // 
            // btnBackToDesigner
            // 
            this.btnBackToDesigner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackToDesigner.BackColor = System.Drawing.Color.Transparent;
            this.btnBackToDesigner.BtnGlyph = null;
            this.btnBackToDesigner.BtnImage = null;
            this.btnBackToDesigner.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBackToDesigner.Checked = false;
            this.btnBackToDesigner.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnBackToDesigner.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBackToDesigner.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBackToDesigner.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(185)))), ((int)(((byte)(88)))));
            this.btnBackToDesigner.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnBackToDesigner.ForeColor = System.Drawing.Color.White;
            this.btnBackToDesigner.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
            this.btnBackToDesigner.GlyphOffsetX = 0;
            this.btnBackToDesigner.GlyphOffsetY = 0;
            this.btnBackToDesigner.HoverColor = System.Drawing.Color.Blue;
            this.btnBackToDesigner.LabelOffsetX = 0;
            this.btnBackToDesigner.LabelOffsetY = 0;
            this.btnBackToDesigner.Location = new System.Drawing.Point(854, 2);
            this.btnBackToDesigner.Name = "btnBackToDesigner";
            this.btnBackToDesigner.NumGlyphs = 1;
            this.btnBackToDesigner.PopupControl = null;
            this.btnBackToDesigner.PopupMenu = null;
            this.btnBackToDesigner.ShowCornerHighlight = false;
            this.btnBackToDesigner.SideTabCaption = "";
            this.btnBackToDesigner.Size = new System.Drawing.Size(156, 34);
            this.btnBackToDesigner.SplitPopupButton = false;
            this.btnBackToDesigner.SuppressPopupGlyph = false;
            this.btnBackToDesigner.TabDown = false;
            this.btnBackToDesigner.TabIndex = 70;
            this.btnBackToDesigner.Tag = "6";
            this.btnBackToDesigner.Text = "Back To Designer";
            this.btnBackToDesigner.ToggleOffText = "Off";
            this.btnBackToDesigner.ToggleOnText = "On";
            this.btnBackToDesigner.Type = Torriro.Common.Controls.WizButtonType.Ordinary;
            this.btnBackToDesigner.Click += new System.EventHandler(this.btnBackToDesigner_Click);
            // 
            // pnlOptions
            // 
            this.pnlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlOptions.Caption = "Options:";
            this.pnlOptions.Controls.Add(this.btnSave);
            this.pnlOptions.Controls.Add(this.btnExplodeAll);
            this.pnlOptions.Controls.Add(this.btnAutoJoinSegments);
            this.pnlOptions.Controls.Add(this.btnSendToCMC);
            this.pnlOptions.Controls.Add(this.btnDeleteElement);
            this.pnlOptions.Controls.Add(this.btnUndo);
            this.pnlOptions.Controls.Add(this.btnAddTapeMeasure);
            this.pnlOptions.Controls.Add(this.pnlBackground);
            this.pnlOptions.Controls.Add(this.pnlZoom);
            this.pnlOptions.Controls.Add(this.pnlLayer);
            this.pnlOptions.Location = new System.Drawing.Point(847, 73);
            this.pnlOptions.Margin = new System.Windows.Forms.Padding(2);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlOptions.PanelType = Torriro.Common.Controls.WizPanelType.Default;
            this.pnlOptions.Radius = 10;
            this.pnlOptions.Size = new System.Drawing.Size(171, 645);
            this.pnlOptions.TabIndex = 68;
            this.pnlOptions.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pnlOptions_HelpRequested);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BtnGlyph = global::Torriro.Designer.CutPreview.Properties.Resources.saveIcon;
            this.btnSave.BtnImage = null;
            this.btnSave.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Checked = false;
            this.btnSave.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.FillColor = System.Drawing.Color.White;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
            this.btnSave.GlyphOffsetX = 0;
            this.btnSave.GlyphOffsetY = 0;
            this.btnSave.HoverColor = System.Drawing.Color.Blue;
            this.btnSave.LabelOffsetX = 0;
            this.btnSave.LabelOffsetY = 0;
            this.btnSave.Location = new System.Drawing.Point(8, 63);
            this.btnSave.Name = "btnSave";
            this.btnSave.NumGlyphs = 1;
            this.btnSave.PopupControl = null;
            this.btnSave.PopupMenu = null;
            this.btnSave.ShowCornerHighlight = false;
            this.btnSave.SideTabCaption = "";
            this.btnSave.Size = new System.Drawing.Size(48, 34);
            this.btnSave.SplitPopupButton = false;
            this.btnSave.SuppressPopupGlyph = false;
            this.btnSave.TabDown = false;
            this.btnSave.TabIndex = 69;
            this.btnSave.ToggleOffText = "Off";
            this.btnSave.ToggleOnText = "On";
            this.btnSave.Type = Torriro.Common.Controls.WizButtonType.Ordinary;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExplodeAll
            // 
            this.btnExplodeAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExplodeAll.BackColor = System.Drawing.Color.Transparent;
            this.btnExplodeAll.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnExplodeAll.BtnGlyph")));
            this.btnExplodeAll.BtnImage = null;
            this.btnExplodeAll.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExplodeAll.Checked = false;
            this.btnExplodeAll.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnExplodeAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExplodeAll.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExplodeAll.FillColor = System.Drawing.Color.White;
            this.btnExplodeAll.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
            this.btnExplodeAll.GlyphOffsetX = 0;
            this.btnExplodeAll.GlyphOffsetY = 0;
            this.btnExplodeAll.HoverColor = System.Drawing.Color.Blue;
            this.btnExplodeAll.LabelOffsetX = 0;
            this.btnExplodeAll.LabelOffsetY = 0;
            this.btnExplodeAll.Location = new System.Drawing.Point(61, 63);
            this.btnExplodeAll.Name = "btnExplodeAll";
            this.btnExplodeAll.NumGlyphs = 1;
            this.btnExplodeAll.PopupControl = null;
            this.btnExplodeAll.PopupMenu = null;
            this.btnExplodeAll.ShowCornerHighlight = false;
            this.btnExplodeAll.SideTabCaption = "";
            this.btnExplodeAll.Size = new System.Drawing.Size(49, 34);
            this.btnExplodeAll.SplitPopupButton = false;
            this.btnExplodeAll.SuppressPopupGlyph = false;
            this.btnExplodeAll.TabDown = false;
            this.btnExplodeAll.TabIndex = 68;
            this.btnExplodeAll.ToggleOffText = "Off";
            this.btnExplodeAll.ToggleOnText = "On";
            this.toolTip1.SetToolTip(this.btnExplodeAll, "Explode All");
            this.btnExplodeAll.Type = Torriro.Common.Controls.WizButtonType.Ordinary;
            this.btnExplodeAll.Click += new System.EventHandler(this.explodeAllToolStripMenuItem_Click);
            // 
            // btnAutoJoinSegments
            // 
            this.btnAutoJoinSegments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutoJoinSegments.BackColor = System.Drawing.Color.Transparent;
            this.btnAutoJoinSegments.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnAutoJoinSegments.BtnGlyph")));
            this.btnAutoJoinSegments.BtnImage = null;
            this.btnAutoJoinSegments.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAutoJoinSegments.Checked = false;
            this.btnAutoJoinSegments.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnAutoJoinSegments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAutoJoinSegments.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAutoJoinSegments.FillColor = System.Drawing.Color.White;
            this.btnAutoJoinSegments.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
            this.btnAutoJoinSegments.GlyphOffsetX = 0;
            this.btnAutoJoinSegments.GlyphOffsetY = 0;
            this.btnAutoJoinSegments.HoverColor = System.Drawing.Color.Blue;
            this.btnAutoJoinSegments.LabelOffsetX = 0;
            this.btnAutoJoinSegments.LabelOffsetY = 0;
            this.btnAutoJoinSegments.Location = new System.Drawing.Point(114, 101);
            this.btnAutoJoinSegments.Name = "btnAutoJoinSegments";
            this.btnAutoJoinSegments.NumGlyphs = 1;
            this.btnAutoJoinSegments.PopupControl = null;
            this.btnAutoJoinSegments.PopupMenu = null;
            this.btnAutoJoinSegments.ShowCornerHighlight = false;
            this.btnAutoJoinSegments.SideTabCaption = "";
            this.btnAutoJoinSegments.Size = new System.Drawing.Size(49, 34);
            this.btnAutoJoinSegments.SplitPopupButton = false;
            this.btnAutoJoinSegments.SuppressPopupGlyph = false;
            this.btnAutoJoinSegments.TabDown = false;
            this.btnAutoJoinSegments.TabIndex = 67;
            this.btnAutoJoinSegments.ToggleOffText = "Off";
            this.btnAutoJoinSegments.ToggleOnText = "On";
            this.toolTip1.SetToolTip(this.btnAutoJoinSegments, "Auto join all segments");
            this.btnAutoJoinSegments.Type = Torriro.Common.Controls.WizButtonType.Ordinary;
            this.btnAutoJoinSegments.Click += new System.EventHandler(this.autoJoinSegmentsToolStripMenuItem_Click);
            // 
            // btnSendToCMC
            // 
            this.btnSendToCMC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendToCMC.BackColor = System.Drawing.Color.Transparent;
            this.btnSendToCMC.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnSendToCMC.BtnGlyph")));
            this.btnSendToCMC.BtnImage = null;
            this.btnSendToCMC.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSendToCMC.Checked = false;
            this.btnSendToCMC.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSendToCMC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendToCMC.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSendToCMC.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(185)))), ((int)(((byte)(88)))));
            this.btnSendToCMC.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnSendToCMC.ForeColor = System.Drawing.Color.White;
            this.btnSendToCMC.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSendToCMC.GlyphOffsetX = 0;
            this.btnSendToCMC.GlyphOffsetY = 0;
            this.btnSendToCMC.HoverColor = System.Drawing.Color.Blue;
            this.btnSendToCMC.LabelOffsetX = -2;
            this.btnSendToCMC.LabelOffsetY = 0;
            this.btnSendToCMC.Location = new System.Drawing.Point(11, 23);
            this.btnSendToCMC.Name = "btnSendToCMC";
            this.btnSendToCMC.NumGlyphs = 1;
            this.btnSendToCMC.PopupControl = null;
            this.btnSendToCMC.PopupMenu = null;
            this.btnSendToCMC.ShowCornerHighlight = false;
            this.btnSendToCMC.SideTabCaption = "";
            this.btnSendToCMC.Size = new System.Drawing.Size(152, 34);
            this.btnSendToCMC.SplitPopupButton = false;
            this.btnSendToCMC.SuppressPopupGlyph = false;
            this.btnSendToCMC.TabDown = false;
            this.btnSendToCMC.TabIndex = 63;
            this.btnSendToCMC.Text = "Send To Cut";
            this.btnSendToCMC.ToggleOffText = "Off";
            this.btnSendToCMC.ToggleOnText = "On";
            this.btnSendToCMC.Type = Torriro.Common.Controls.WizButtonType.Ordinary;
            this.btnSendToCMC.Click += new System.EventHandler(this.btnSendToCMC_Click);
            // 
            // btnDeleteElement
            // 
            this.btnDeleteElement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteElement.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteElement.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnDeleteElement.BtnGlyph")));
            this.btnDeleteElement.BtnImage = null;
            this.btnDeleteElement.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDeleteElement.Checked = false;
            this.btnDeleteElement.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDeleteElement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteElement.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDeleteElement.FillColor = System.Drawing.Color.White;
            this.btnDeleteElement.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
            this.btnDeleteElement.GlyphOffsetX = 0;
            this.btnDeleteElement.GlyphOffsetY = 0;
            this.btnDeleteElement.HoverColor = System.Drawing.Color.Blue;
            this.btnDeleteElement.LabelOffsetX = 0;
            this.btnDeleteElement.LabelOffsetY = 0;
            this.btnDeleteElement.Location = new System.Drawing.Point(8, 101);
            this.btnDeleteElement.Name = "btnDeleteElement";
            this.btnDeleteElement.NumGlyphs = 1;
            this.btnDeleteElement.PopupControl = null;
            this.btnDeleteElement.PopupMenu = null;
            this.btnDeleteElement.ShowCornerHighlight = false;
            this.btnDeleteElement.SideTabCaption = "";
            this.btnDeleteElement.Size = new System.Drawing.Size(49, 34);
            this.btnDeleteElement.SplitPopupButton = false;
            this.btnDeleteElement.SuppressPopupGlyph = false;
            this.btnDeleteElement.TabDown = false;
            this.btnDeleteElement.TabIndex = 9;
            this.btnDeleteElement.ToggleOffText = "Off";
            this.btnDeleteElement.ToggleOnText = "On";
            this.btnDeleteElement.Type = Torriro.Common.Controls.WizButtonType.Ordinary;
            this.btnDeleteElement.Click += new System.EventHandler(this.btnDeleteElement_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUndo.BackColor = System.Drawing.Color.Transparent;
            this.btnUndo.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnUndo.BtnGlyph")));
            this.btnUndo.BtnImage = null;
            this.btnUndo.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUndo.Checked = false;
            this.btnUndo.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnUndo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUndo.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUndo.FillColor = System.Drawing.Color.White;
            this.btnUndo.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
            this.btnUndo.GlyphOffsetX = 0;
            this.btnUndo.GlyphOffsetY = 0;
            this.btnUndo.HoverColor = System.Drawing.Color.Blue;
            this.btnUndo.LabelOffsetX = 0;
            this.btnUndo.LabelOffsetY = 0;
            this.btnUndo.Location = new System.Drawing.Point(61, 101);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.NumGlyphs = 1;
            this.btnUndo.PopupControl = null;
            this.btnUndo.PopupMenu = null;
            this.btnUndo.ShowCornerHighlight = false;
            this.btnUndo.SideTabCaption = "";
            this.btnUndo.Size = new System.Drawing.Size(49, 34);
            this.btnUndo.SplitPopupButton = false;
            this.btnUndo.SuppressPopupGlyph = false;
            this.btnUndo.TabDown = false;
            this.btnUndo.TabIndex = 10;
            this.btnUndo.ToggleOffText = "Off";
            this.btnUndo.ToggleOnText = "On";
            this.btnUndo.Type = Torriro.Common.Controls.WizButtonType.Ordinary;
            this.btnUndo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnUndo_MouseDown);
            // 
            // btnAddTapeMeasure
            // 
            this.btnAddTapeMeasure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddTapeMeasure.BackColor = System.Drawing.Color.Transparent;
            this.btnAddTapeMeasure.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnAddTapeMeasure.BtnGlyph")));
            this.btnAddTapeMeasure.BtnImage = null;
            this.btnAddTapeMeasure.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddTapeMeasure.Checked = false;
            this.btnAddTapeMeasure.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnAddTapeMeasure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddTapeMeasure.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddTapeMeasure.FillColor = System.Drawing.Color.White;
            this.btnAddTapeMeasure.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
            this.btnAddTapeMeasure.GlyphOffsetX = 0;
            this.btnAddTapeMeasure.GlyphOffsetY = 0;
            this.btnAddTapeMeasure.HoverColor = System.Drawing.Color.Blue;
            this.btnAddTapeMeasure.LabelOffsetX = 0;
            this.btnAddTapeMeasure.LabelOffsetY = 0;
            this.btnAddTapeMeasure.Location = new System.Drawing.Point(114, 63);
            this.btnAddTapeMeasure.Name = "btnAddTapeMeasure";
            this.btnAddTapeMeasure.NumGlyphs = 1;
            this.btnAddTapeMeasure.PopupControl = null;
            this.btnAddTapeMeasure.PopupMenu = null;
            this.btnAddTapeMeasure.ShowCornerHighlight = false;
            this.btnAddTapeMeasure.SideTabCaption = "";
            this.btnAddTapeMeasure.Size = new System.Drawing.Size(49, 34);
            this.btnAddTapeMeasure.SplitPopupButton = false;
            this.btnAddTapeMeasure.SuppressPopupGlyph = false;
            this.btnAddTapeMeasure.TabDown = false;
            this.btnAddTapeMeasure.TabIndex = 11;
            this.btnAddTapeMeasure.ToggleOffText = "Off";
            this.btnAddTapeMeasure.ToggleOnText = "On";
            this.btnAddTapeMeasure.Type = Torriro.Common.Controls.WizButtonType.Ordinary;
            this.btnAddTapeMeasure.Click += new System.EventHandler(this.btnAddTapeMeasure_Click);
            // 
            // pnlBackground
            // 
            this.pnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlBackground.Controls.Add(this.lblDesignBounds);
            this.pnlBackground.Controls.Add(this.btnDesignSizeSwap);
            this.pnlBackground.Controls.Add(this.edDesignHeight);
            this.pnlBackground.Controls.Add(this.lblHeight);
            this.pnlBackground.Controls.Add(this.edDesignWidth);
            this.pnlBackground.Controls.Add(this.lblWidth);
            this.pnlBackground.ForeColor = System.Drawing.Color.Black;
            this.pnlBackground.Location = new System.Drawing.Point(8, 336);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(155, 134);
            this.pnlBackground.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.ThickLine;
            this.pnlBackground.TabIndex = 11;
            this.pnlBackground.TabStop = false;
            // 
            // lblDesignBounds
            // 
            this.lblDesignBounds.AutoSize = true;
            this.lblDesignBounds.Location = new System.Drawing.Point(0, 19);
            this.lblDesignBounds.Name = "lblDesignBounds";
            this.lblDesignBounds.Size = new System.Drawing.Size(95, 16);
            this.lblDesignBounds.TabIndex = 9;
            this.lblDesignBounds.Text = "Design Bounds:";
            // 
            // btnDesignSizeSwap
            // 
            this.btnDesignSizeSwap.BackColor = System.Drawing.Color.Transparent;
            this.btnDesignSizeSwap.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnDesignSizeSwap.BtnGlyph")));
            this.btnDesignSizeSwap.BtnImage = null;
            this.btnDesignSizeSwap.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDesignSizeSwap.Checked = false;
            this.btnDesignSizeSwap.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDesignSizeSwap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDesignSizeSwap.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDesignSizeSwap.FillColor = System.Drawing.Color.White;
            this.btnDesignSizeSwap.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnDesignSizeSwap.GlyphOffsetX = 0;
            this.btnDesignSizeSwap.GlyphOffsetY = 0;
            this.btnDesignSizeSwap.HoverColor = System.Drawing.Color.Blue;
            this.btnDesignSizeSwap.LabelOffsetX = 0;
            this.btnDesignSizeSwap.LabelOffsetY = 0;
            this.btnDesignSizeSwap.Location = new System.Drawing.Point(52, 104);
            this.btnDesignSizeSwap.Name = "btnDesignSizeSwap";
            this.btnDesignSizeSwap.NumGlyphs = 1;
            this.btnDesignSizeSwap.PopupControl = null;
            this.btnDesignSizeSwap.PopupMenu = null;
            this.btnDesignSizeSwap.ShowCornerHighlight = false;
            this.btnDesignSizeSwap.SideTabCaption = "";
            this.btnDesignSizeSwap.Size = new System.Drawing.Size(104, 22);
            this.btnDesignSizeSwap.SplitPopupButton = false;
            this.btnDesignSizeSwap.SuppressPopupGlyph = false;
            this.btnDesignSizeSwap.TabDown = false;
            this.btnDesignSizeSwap.TabIndex = 8;
            this.btnDesignSizeSwap.TabStop = true;
            this.btnDesignSizeSwap.Text = "Swap";
            this.btnDesignSizeSwap.ToggleOffText = "Off";
            this.btnDesignSizeSwap.ToggleOnText = "On";
            this.btnDesignSizeSwap.Type = Torriro.Common.Controls.WizButtonType.Checkbox;
            this.btnDesignSizeSwap.Click += new System.EventHandler(this.btnDesignSizeSwap_Click);
            // 
            // edDesignHeight
            // 
            this.edDesignHeight.AltIncrement = 1F;
            this.edDesignHeight.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edDesignHeight.ButtonsOnly = false;
            this.edDesignHeight.ButtonsUseParentFont = false;
            this.edDesignHeight.ButtonWidth = 18;
            this.edDesignHeight.CtrlIncrement = 1F;
            this.edDesignHeight.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.edDesignHeight.Increment = 0.0625F;
            this.edDesignHeight.IntegerOnly = false;
            this.edDesignHeight.Location = new System.Drawing.Point(52, 75);
            this.edDesignHeight.MaximumValue = 9999F;
            this.edDesignHeight.MinimumValue = 0F;
            this.edDesignHeight.Name = "edDesignHeight";
            this.edDesignHeight.ReadOnly = false;
            this.edDesignHeight.SelectionLength = 0;
            this.edDesignHeight.Size = new System.Drawing.Size(103, 23);
            this.edDesignHeight.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edDesignHeight.TabIndex = 7;
            this.edDesignHeight.Value = 1F;
            this.edDesignHeight.ValueString = "1";
            this.edDesignHeight.ValueChanged += new System.EventHandler(this.DesignSize_ValueChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(0, 77);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(48, 16);
            this.lblHeight.TabIndex = 6;
            this.lblHeight.Text = "Height:";
            // 
            // edDesignWidth
            // 
            this.edDesignWidth.AltIncrement = 1F;
            this.edDesignWidth.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edDesignWidth.ButtonsOnly = false;
            this.edDesignWidth.ButtonsUseParentFont = false;
            this.edDesignWidth.ButtonWidth = 18;
            this.edDesignWidth.CtrlIncrement = 1F;
            this.edDesignWidth.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.edDesignWidth.Increment = 0.0625F;
            this.edDesignWidth.IntegerOnly = false;
            this.edDesignWidth.Location = new System.Drawing.Point(52, 46);
            this.edDesignWidth.MaximumValue = 9999F;
            this.edDesignWidth.MinimumValue = 0F;
            this.edDesignWidth.Name = "edDesignWidth";
            this.edDesignWidth.ReadOnly = false;
            this.edDesignWidth.SelectionLength = 0;
            this.edDesignWidth.Size = new System.Drawing.Size(103, 23);
            this.edDesignWidth.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edDesignWidth.TabIndex = 5;
            this.edDesignWidth.Value = 1F;
            this.edDesignWidth.ValueString = "1";
            this.edDesignWidth.ValueChanged += new System.EventHandler(this.DesignSize_ValueChanged);
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(0, 48);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(45, 16);
            this.lblWidth.TabIndex = 4;
            this.lblWidth.Text = "Width:";
            // 
            // pnlZoom
            // 
            this.pnlZoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlZoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlZoom.Controls.Add(this.btnZoomRect);
            this.pnlZoom.Controls.Add(this.btnZoonIn);
            this.pnlZoom.Controls.Add(this.btnZoonOut);
            this.pnlZoom.Controls.Add(this.btnZoomHome);
            this.pnlZoom.Controls.Add(this.traceZoomView);
            this.pnlZoom.ForeColor = System.Drawing.Color.Black;
            this.pnlZoom.Location = new System.Drawing.Point(8, 469);
            this.pnlZoom.Name = "pnlZoom";
            this.pnlZoom.Size = new System.Drawing.Size(155, 170);
            this.pnlZoom.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.ThickLine;
            this.pnlZoom.TabIndex = 45;
            this.pnlZoom.TabStop = false;
            // 
            // btnZoomRect
            // 
            this.btnZoomRect.BackColor = System.Drawing.Color.Transparent;
            this.btnZoomRect.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnZoomRect.BtnGlyph")));
            this.btnZoomRect.BtnImage = null;
            this.btnZoomRect.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnZoomRect.Checked = false;
            this.btnZoomRect.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnZoomRect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZoomRect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnZoomRect.FillColor = System.Drawing.Color.White;
            this.btnZoomRect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnZoomRect.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
            this.btnZoomRect.GlyphOffsetX = 0;
            this.btnZoomRect.GlyphOffsetY = 0;
            this.btnZoomRect.HoverColor = System.Drawing.Color.Blue;
            this.btnZoomRect.LabelOffsetX = 0;
            this.btnZoomRect.LabelOffsetY = 0;
            this.btnZoomRect.Location = new System.Drawing.Point(0, 16);
            this.btnZoomRect.Name = "btnZoomRect";
            this.btnZoomRect.NumGlyphs = 1;
            this.btnZoomRect.PopupControl = null;
            this.btnZoomRect.PopupMenu = null;
            this.btnZoomRect.ShowCornerHighlight = false;
            this.btnZoomRect.SideTabCaption = "";
            this.btnZoomRect.Size = new System.Drawing.Size(36, 24);
            this.btnZoomRect.SplitPopupButton = false;
            this.btnZoomRect.SuppressPopupGlyph = false;
            this.btnZoomRect.TabDown = false;
            this.btnZoomRect.TabIndex = 53;
            this.btnZoomRect.ToggleOffText = "Off";
            this.btnZoomRect.ToggleOnText = "On";
            this.btnZoomRect.Type = Torriro.Common.Controls.WizButtonType.Ordinary;
            this.btnZoomRect.Click += new System.EventHandler(this.btnZoomRect_Click);
            // 
            // btnZoonIn
            // 
            this.btnZoonIn.BackColor = System.Drawing.Color.Transparent;
            this.btnZoonIn.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnZoonIn.BtnGlyph")));
            this.btnZoonIn.BtnImage = null;
            this.btnZoonIn.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnZoonIn.Checked = false;
            this.btnZoonIn.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnZoonIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZoonIn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnZoonIn.FillColor = System.Drawing.Color.White;
            this.btnZoonIn.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
            this.btnZoonIn.GlyphOffsetX = 0;
            this.btnZoonIn.GlyphOffsetY = 0;
            this.btnZoonIn.HoverColor = System.Drawing.Color.Blue;
            this.btnZoonIn.LabelOffsetX = 0;
            this.btnZoonIn.LabelOffsetY = 0;
            this.btnZoonIn.Location = new System.Drawing.Point(40, 16);
            this.btnZoonIn.Name = "btnZoonIn";
            this.btnZoonIn.NumGlyphs = 1;
            this.btnZoonIn.PopupControl = null;
            this.btnZoonIn.PopupMenu = null;
            this.btnZoonIn.ShowCornerHighlight = false;
            this.btnZoonIn.SideTabCaption = "";
            this.btnZoonIn.Size = new System.Drawing.Size(36, 24);
            this.btnZoonIn.SplitPopupButton = false;
            this.btnZoonIn.SuppressPopupGlyph = false;
            this.btnZoonIn.TabDown = false;
            this.btnZoonIn.TabIndex = 50;
            this.btnZoonIn.ToggleOffText = "Off";
            this.btnZoonIn.ToggleOnText = "On";
            this.btnZoonIn.Type = Torriro.Common.Controls.WizButtonType.Ordinary;
            this.btnZoonIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoonIn_MouseDown);
            // 
            // btnZoonOut
            // 
            this.btnZoonOut.BackColor = System.Drawing.Color.Transparent;
            this.btnZoonOut.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnZoonOut.BtnGlyph")));
            this.btnZoonOut.BtnImage = null;
            this.btnZoonOut.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnZoonOut.Checked = false;
            this.btnZoonOut.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnZoonOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZoonOut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnZoonOut.FillColor = System.Drawing.Color.White;
            this.btnZoonOut.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
            this.btnZoonOut.GlyphOffsetX = 0;
            this.btnZoonOut.GlyphOffsetY = 0;
            this.btnZoonOut.HoverColor = System.Drawing.Color.Blue;
            this.btnZoonOut.LabelOffsetX = 0;
            this.btnZoonOut.LabelOffsetY = 0;
            this.btnZoonOut.Location = new System.Drawing.Point(80, 16);
            this.btnZoonOut.Name = "btnZoonOut";
            this.btnZoonOut.NumGlyphs = 1;
            this.btnZoonOut.PopupControl = null;
            this.btnZoonOut.PopupMenu = null;
            this.btnZoonOut.ShowCornerHighlight = false;
            this.btnZoonOut.SideTabCaption = "";
            this.btnZoonOut.Size = new System.Drawing.Size(36, 24);
            this.btnZoonOut.SplitPopupButton = false;
            this.btnZoonOut.SuppressPopupGlyph = false;
            this.btnZoonOut.TabDown = false;
            this.btnZoonOut.TabIndex = 51;
            this.btnZoonOut.ToggleOffText = "Off";
            this.btnZoonOut.ToggleOnText = "On";
            this.btnZoonOut.Type = Torriro.Common.Controls.WizButtonType.Ordinary;
            this.btnZoonOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoonOut_MouseDown);
            // 
            // btnZoomHome
            // 
            this.btnZoomHome.BackColor = System.Drawing.Color.Transparent;
            this.btnZoomHome.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnZoomHome.BtnGlyph")));
            this.btnZoomHome.BtnImage = null;
            this.btnZoomHome.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnZoomHome.Checked = false;
            this.btnZoomHome.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnZoomHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZoomHome.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnZoomHome.FillColor = System.Drawing.Color.White;
            this.btnZoomHome.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnZoomHome.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Top;
            this.btnZoomHome.GlyphOffsetX = 0;
            this.btnZoomHome.GlyphOffsetY = 0;
            this.btnZoomHome.HoverColor = System.Drawing.Color.Blue;
            this.btnZoomHome.LabelOffsetX = 0;
            this.btnZoomHome.LabelOffsetY = 0;
            this.btnZoomHome.Location = new System.Drawing.Point(120, 16);
            this.btnZoomHome.Name = "btnZoomHome";
            this.btnZoomHome.NumGlyphs = 1;
            this.btnZoomHome.PopupControl = null;
            this.btnZoomHome.PopupMenu = null;
            this.btnZoomHome.ShowCornerHighlight = false;
            this.btnZoomHome.SideTabCaption = "";
            this.btnZoomHome.Size = new System.Drawing.Size(36, 24);
            this.btnZoomHome.SplitPopupButton = false;
            this.btnZoomHome.SuppressPopupGlyph = false;
            this.btnZoomHome.TabDown = false;
            this.btnZoomHome.TabIndex = 52;
            this.btnZoomHome.ToggleOffText = "Off";
            this.btnZoomHome.ToggleOnText = "On";
            this.btnZoomHome.Type = Torriro.Common.Controls.WizButtonType.Ordinary;
            this.btnZoomHome.Click += new System.EventHandler(this.btnZoomHome_Click);
            // 
            // traceZoomView
            // 
            this.traceZoomView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.traceZoomView.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.traceZoomView.Editor = null;
            this.traceZoomView.Location = new System.Drawing.Point(0, 46);
            this.traceZoomView.Name = "traceZoomView";
            this.traceZoomView.Size = new System.Drawing.Size(155, 123);
            this.traceZoomView.TabIndex = 48;
            this.traceZoomView.Text = "projectZoomView1";
            // 
            // pnlLayer
            // 
            this.pnlLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLayer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlLayer.Controls.Add(this.toggleShowTangents);
            this.pnlLayer.Controls.Add(this.toggleDynamicOutsides);
            this.pnlLayer.Controls.Add(this.toggleViewFront);
            this.pnlLayer.ForeColor = System.Drawing.Color.Black;
            this.pnlLayer.Location = new System.Drawing.Point(8, 142);
            this.pnlLayer.Name = "pnlLayer";
            this.pnlLayer.Size = new System.Drawing.Size(155, 156);
            this.pnlLayer.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.ThickLine;
            this.pnlLayer.TabIndex = 1;
            this.pnlLayer.TabStop = false;
            // 
            // toggleShowTangents
            // 
            this.toggleShowTangents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toggleShowTangents.BackColor = System.Drawing.Color.Transparent;
            this.toggleShowTangents.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleShowTangents.BtnGlyph")));
            this.toggleShowTangents.BtnImage = null;
            this.toggleShowTangents.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleShowTangents.Checked = false;
            this.toggleShowTangents.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleShowTangents.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleShowTangents.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleShowTangents.FillColor = System.Drawing.Color.White;
            this.toggleShowTangents.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.toggleShowTangents.GlyphOffsetX = 0;
            this.toggleShowTangents.GlyphOffsetY = 0;
            this.toggleShowTangents.HoverColor = System.Drawing.Color.Blue;
            this.toggleShowTangents.LabelOffsetX = 0;
            this.toggleShowTangents.LabelOffsetY = 0;
            this.toggleShowTangents.Location = new System.Drawing.Point(6, 92);
            this.toggleShowTangents.Name = "toggleShowTangents";
            this.toggleShowTangents.NumGlyphs = 1;
            this.toggleShowTangents.PopupControl = null;
            this.toggleShowTangents.PopupMenu = null;
            this.toggleShowTangents.ShowCornerHighlight = false;
            this.toggleShowTangents.SideTabCaption = "";
            this.toggleShowTangents.Size = new System.Drawing.Size(143, 25);
            this.toggleShowTangents.SplitPopupButton = false;
            this.toggleShowTangents.SuppressPopupGlyph = false;
            this.toggleShowTangents.TabDown = false;
            this.toggleShowTangents.TabIndex = 70;
            this.toggleShowTangents.ToggleOffText = "Off";
            this.toggleShowTangents.ToggleOnText = "On";
            this.toggleShowTangents.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            this.toggleShowTangents.Click += new System.EventHandler(this.toggleShowTangents_Click);
            // 
            // toggleDynamicOutsides
            // 
            this.toggleDynamicOutsides.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toggleDynamicOutsides.BackColor = System.Drawing.Color.Transparent;
            this.toggleDynamicOutsides.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleDynamicOutsides.BtnGlyph")));
            this.toggleDynamicOutsides.BtnImage = null;
            this.toggleDynamicOutsides.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleDynamicOutsides.Checked = false;
            this.toggleDynamicOutsides.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleDynamicOutsides.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleDynamicOutsides.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleDynamicOutsides.FillColor = System.Drawing.Color.White;
            this.toggleDynamicOutsides.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.toggleDynamicOutsides.GlyphOffsetX = 0;
            this.toggleDynamicOutsides.GlyphOffsetY = 0;
            this.toggleDynamicOutsides.HoverColor = System.Drawing.Color.Blue;
            this.toggleDynamicOutsides.LabelOffsetX = 0;
            this.toggleDynamicOutsides.LabelOffsetY = 0;
            this.toggleDynamicOutsides.Location = new System.Drawing.Point(6, 53);
            this.toggleDynamicOutsides.Name = "toggleDynamicOutsides";
            this.toggleDynamicOutsides.NumGlyphs = 2;
            this.toggleDynamicOutsides.PopupControl = null;
            this.toggleDynamicOutsides.PopupMenu = null;
            this.toggleDynamicOutsides.ShowCornerHighlight = false;
            this.toggleDynamicOutsides.SideTabCaption = "";
            this.toggleDynamicOutsides.Size = new System.Drawing.Size(143, 25);
            this.toggleDynamicOutsides.SplitPopupButton = false;
            this.toggleDynamicOutsides.SuppressPopupGlyph = false;
            this.toggleDynamicOutsides.TabDown = false;
            this.toggleDynamicOutsides.TabIndex = 15;
            this.toggleDynamicOutsides.ToggleOffText = "Off";
            this.toggleDynamicOutsides.ToggleOnText = "On";
            this.toggleDynamicOutsides.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            this.toggleDynamicOutsides.Click += new System.EventHandler(this.toggleDynamicOutsides_Click);
            // 
            // toggleViewFront
            // 
            this.toggleViewFront.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toggleViewFront.BackColor = System.Drawing.Color.Transparent;
            this.toggleViewFront.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleViewFront.BtnGlyph")));
            this.toggleViewFront.BtnImage = null;
            this.toggleViewFront.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleViewFront.Checked = true;
            this.toggleViewFront.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleViewFront.Cursor = System.Windows.Forms.Cursors.Default;
            this.toggleViewFront.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleViewFront.FillColor = System.Drawing.Color.White;
            this.toggleViewFront.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.toggleViewFront.GlyphOffsetX = 0;
            this.toggleViewFront.GlyphOffsetY = 0;
            this.toggleViewFront.HoverColor = System.Drawing.Color.Blue;
            this.toggleViewFront.LabelOffsetX = 0;
            this.toggleViewFront.LabelOffsetY = 0;
            this.toggleViewFront.Location = new System.Drawing.Point(6, 22);
            this.toggleViewFront.Name = "toggleViewFront";
            this.toggleViewFront.NumGlyphs = 1;
            this.toggleViewFront.PopupControl = null;
            this.toggleViewFront.PopupMenu = null;
            this.toggleViewFront.ShowCornerHighlight = false;
            this.toggleViewFront.SideTabCaption = "";
            this.toggleViewFront.Size = new System.Drawing.Size(143, 25);
            this.toggleViewFront.SplitPopupButton = false;
            this.toggleViewFront.SuppressPopupGlyph = false;
            this.toggleViewFront.TabDown = true;
            this.toggleViewFront.TabIndex = 13;
            this.toggleViewFront.ToggleOffText = "Off";
            this.toggleViewFront.ToggleOnText = "On";
            this.toggleViewFront.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            this.toggleViewFront.Click += new System.EventHandler(this.toggleViewFront_Click);
            // 
            // menuMain
            // 
            this.menuMain.BackColor = System.Drawing.Color.Transparent;
            this.menuMain.Dock = System.Windows.Forms.DockStyle.None;
            this.menuMain.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.letterMatToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuMain.Location = new System.Drawing.Point(115, 4);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(266, 24);
            this.menuMain.TabIndex = 69;
            this.menuMain.Text = "wizMainMenu1";
            this.menuMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuMain_ItemClicked);
            this.menuMain.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.menuMain_HelpRequested);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.toolStripMenuItem2,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator3,
            this.clearAllToolStripMenuItem,
            this.clearDesignToolStripMenuItem,
            this.clearImageToolStripMenuItem,
            this.toolStripSeparator4,
            this.sendToCMCToolStripMenuItem,
            this.toolStripSeparator7,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.loadToolStripMenuItem.Text = "Open";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clearAllToolStripMenuItem.Text = "Clear All";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // clearDesignToolStripMenuItem
            // 
            this.clearDesignToolStripMenuItem.Name = "clearDesignToolStripMenuItem";
            this.clearDesignToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clearDesignToolStripMenuItem.Text = "Clear Design";
            this.clearDesignToolStripMenuItem.Click += new System.EventHandler(this.clearDesignToolStripMenuItem_Click);
            // 
            // clearImageToolStripMenuItem
            // 
            this.clearImageToolStripMenuItem.Name = "clearImageToolStripMenuItem";
            this.clearImageToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clearImageToolStripMenuItem.Text = "Clear Image";
            this.clearImageToolStripMenuItem.Click += new System.EventHandler(this.clearImageToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(149, 6);
            // 
            // sendToCMCToolStripMenuItem
            // 
            this.sendToCMCToolStripMenuItem.Name = "sendToCMCToolStripMenuItem";
            this.sendToCMCToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.sendToCMCToolStripMenuItem.Text = "Send To CMC";
            this.sendToCMCToolStripMenuItem.Click += new System.EventHandler(this.btnSendToCMC_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(149, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // letterMatToolStripMenuItem
            // 
            this.letterMatToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadLetterMatFileToolStripMenuItem,
            this.clearCurrentLMXToolStripMenuItem,
            this.addLettersToDesignToolStripMenuItem,
            this.saveLMXFileToolStripMenuItem,
            this.setLMXPropertiesToolStripMenuItem,
            this.setOrnamentBaselineToolStripMenuItem,
            this.creatorModeToolStripMenuItem});
            this.letterMatToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.letterMatToolStripMenuItem.Name = "letterMatToolStripMenuItem";
            this.letterMatToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.letterMatToolStripMenuItem.Text = "LetterMat";
            // 
            // loadLetterMatFileToolStripMenuItem
            // 
            this.loadLetterMatFileToolStripMenuItem.Name = "loadLetterMatFileToolStripMenuItem";
            this.loadLetterMatFileToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.loadLetterMatFileToolStripMenuItem.Text = "Load LetterMat File";
            this.loadLetterMatFileToolStripMenuItem.Click += new System.EventHandler(this.loadLetterMatFileToolStripMenuItem_Click);
            // 
            // clearCurrentLMXToolStripMenuItem
            // 
            this.clearCurrentLMXToolStripMenuItem.Name = "clearCurrentLMXToolStripMenuItem";
            this.clearCurrentLMXToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.clearCurrentLMXToolStripMenuItem.Text = "Clear Current LMX";
            this.clearCurrentLMXToolStripMenuItem.Click += new System.EventHandler(this.clearCurrentLMXToolStripMenuItem_Click);
            // 
            // addLettersToDesignToolStripMenuItem
            // 
            this.addLettersToDesignToolStripMenuItem.Name = "addLettersToDesignToolStripMenuItem";
            this.addLettersToDesignToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.addLettersToDesignToolStripMenuItem.Text = "Set Design To Font Letters";
            this.addLettersToDesignToolStripMenuItem.Click += new System.EventHandler(this.addLettersToDesignToolStripMenuItem_Click);
            // 
            // saveLMXFileToolStripMenuItem
            // 
            this.saveLMXFileToolStripMenuItem.Name = "saveLMXFileToolStripMenuItem";
            this.saveLMXFileToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.saveLMXFileToolStripMenuItem.Text = "Save LMX File";
            this.saveLMXFileToolStripMenuItem.Click += new System.EventHandler(this.saveLMXFileToolStripMenuItem_Click);
            // 
            // setLMXPropertiesToolStripMenuItem
            // 
            this.setLMXPropertiesToolStripMenuItem.Name = "setLMXPropertiesToolStripMenuItem";
            this.setLMXPropertiesToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.setLMXPropertiesToolStripMenuItem.Text = "Set LMX Properties";
            this.setLMXPropertiesToolStripMenuItem.Click += new System.EventHandler(this.setLMXPropertiesToolStripMenuItem_Click);
            // 
            // setOrnamentBaselineToolStripMenuItem
            // 
            this.setOrnamentBaselineToolStripMenuItem.Name = "setOrnamentBaselineToolStripMenuItem";
            this.setOrnamentBaselineToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.setOrnamentBaselineToolStripMenuItem.Text = "Set Ornament Baseline";
            this.setOrnamentBaselineToolStripMenuItem.Click += new System.EventHandler(this.setOrnamentBaselineToolStripMenuItem_Click);
            // 
            // creatorModeToolStripMenuItem
            // 
            this.creatorModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.standardModeToolStripMenuItem,
            this.cutArtModeToolStripMenuItem,
            this.letterMatModeToolStripMenuItem,
            this.ornamentModeToolStripMenuItem});
            this.creatorModeToolStripMenuItem.Name = "creatorModeToolStripMenuItem";
            this.creatorModeToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.creatorModeToolStripMenuItem.Text = "Creator Mode";
            // 
            // standardModeToolStripMenuItem
            // 
            this.standardModeToolStripMenuItem.Name = "standardModeToolStripMenuItem";
            this.standardModeToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.standardModeToolStripMenuItem.Tag = "0";
            this.standardModeToolStripMenuItem.Text = "Standard";
            this.standardModeToolStripMenuItem.Click += new System.EventHandler(this.setCreatorMode_Click);
            // 
            // cutArtModeToolStripMenuItem
            // 
            this.cutArtModeToolStripMenuItem.Name = "cutArtModeToolStripMenuItem";
            this.cutArtModeToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.cutArtModeToolStripMenuItem.Tag = "1";
            this.cutArtModeToolStripMenuItem.Text = "CutArt";
            this.cutArtModeToolStripMenuItem.Click += new System.EventHandler(this.setCreatorMode_Click);
            // 
            // letterMatModeToolStripMenuItem
            // 
            this.letterMatModeToolStripMenuItem.Name = "letterMatModeToolStripMenuItem";
            this.letterMatModeToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.letterMatModeToolStripMenuItem.Tag = "2";
            this.letterMatModeToolStripMenuItem.Text = "LetterMat";
            this.letterMatModeToolStripMenuItem.Click += new System.EventHandler(this.setCreatorMode_Click);
            // 
            // ornamentModeToolStripMenuItem
            // 
            this.ornamentModeToolStripMenuItem.Name = "ornamentModeToolStripMenuItem";
            this.ornamentModeToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.ornamentModeToolStripMenuItem.Tag = "3";
            this.ornamentModeToolStripMenuItem.Text = "Ornament";
            this.ornamentModeToolStripMenuItem.Click += new System.EventHandler(this.setCreatorMode_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.convertArcsToSplinesToolStripMenuItem,
            this.breakAllIntersectionsToolStripMenuItem,
            this.tangifyAllCircuitsToolStripMenuItem,
            this.autoJoinSegmentsToolStripMenuItem,
            this.explodeAllToolStripMenuItem,
            this.flipDesignToolStripMenuItem,
            this.toolStripSeparator8,
            this.addTapeMeasureToolStripMenuItem,
            this.toolStripSeparator6,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator1,
            this.selectAllToolStripMenuItem,
            this.selectNoneToolStripMenuItem,
            this.toolStripSeparator5,
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem});
            this.editToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // convertArcsToSplinesToolStripMenuItem
            // 
            this.convertArcsToSplinesToolStripMenuItem.Name = "convertArcsToSplinesToolStripMenuItem";
            this.convertArcsToSplinesToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.convertArcsToSplinesToolStripMenuItem.Text = "Convert Arcs To Splines";
            this.convertArcsToSplinesToolStripMenuItem.Click += new System.EventHandler(this.convertArcsToSplinesToolStripMenuItem_Click);
            // 
            // breakAllIntersectionsToolStripMenuItem
            // 
            this.breakAllIntersectionsToolStripMenuItem.Name = "breakAllIntersectionsToolStripMenuItem";
            this.breakAllIntersectionsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.breakAllIntersectionsToolStripMenuItem.Text = "Break All Intersections";
            this.breakAllIntersectionsToolStripMenuItem.Click += new System.EventHandler(this.breakAllIntersectionsToolStripMenuItem_Click);
            // 
            // tangifyAllCircuitsToolStripMenuItem
            // 
            this.tangifyAllCircuitsToolStripMenuItem.Name = "tangifyAllCircuitsToolStripMenuItem";
            this.tangifyAllCircuitsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.tangifyAllCircuitsToolStripMenuItem.Text = "Tangify All Circuits";
            this.tangifyAllCircuitsToolStripMenuItem.Click += new System.EventHandler(this.tangifyAllCircuitsToolStripMenuItem_Click);
            // 
            // autoJoinSegmentsToolStripMenuItem
            // 
            this.autoJoinSegmentsToolStripMenuItem.Name = "autoJoinSegmentsToolStripMenuItem";
            this.autoJoinSegmentsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.autoJoinSegmentsToolStripMenuItem.Text = "Auto Join Segments";
            this.autoJoinSegmentsToolStripMenuItem.Click += new System.EventHandler(this.autoJoinSegmentsToolStripMenuItem_Click);
            // 
            // explodeAllToolStripMenuItem
            // 
            this.explodeAllToolStripMenuItem.Name = "explodeAllToolStripMenuItem";
            this.explodeAllToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.explodeAllToolStripMenuItem.Text = "Explode All";
            this.explodeAllToolStripMenuItem.Click += new System.EventHandler(this.explodeAllToolStripMenuItem_Click);
            // 
            // flipDesignToolStripMenuItem
            // 
            this.flipDesignToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verticalToolStripMenuItem,
            this.horizontalToolStripMenuItem});
            this.flipDesignToolStripMenuItem.Name = "flipDesignToolStripMenuItem";
            this.flipDesignToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.flipDesignToolStripMenuItem.Text = "Flip Design";
            // 
            // verticalToolStripMenuItem
            // 
            this.verticalToolStripMenuItem.Name = "verticalToolStripMenuItem";
            this.verticalToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.verticalToolStripMenuItem.Text = "Vertical";
            this.verticalToolStripMenuItem.Click += new System.EventHandler(this.verticalToolStripMenuItem_Click);
            // 
            // horizontalToolStripMenuItem
            // 
            this.horizontalToolStripMenuItem.Name = "horizontalToolStripMenuItem";
            this.horizontalToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.horizontalToolStripMenuItem.Text = "Horizontal";
            this.horizontalToolStripMenuItem.Click += new System.EventHandler(this.horizontalToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(208, 6);
            // 
            // addTapeMeasureToolStripMenuItem
            // 
            this.addTapeMeasureToolStripMenuItem.Name = "addTapeMeasureToolStripMenuItem";
            this.addTapeMeasureToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.addTapeMeasureToolStripMenuItem.Text = "Add Tape Measure";
            this.addTapeMeasureToolStripMenuItem.Click += new System.EventHandler(this.btnAddTapeMeasure_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(208, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(208, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // selectNoneToolStripMenuItem
            // 
            this.selectNoneToolStripMenuItem.Name = "selectNoneToolStripMenuItem";
            this.selectNoneToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.selectNoneToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.selectNoneToolStripMenuItem.Text = "Select None";
            this.selectNoneToolStripMenuItem.Click += new System.EventHandler(this.selectNoneToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(208, 6);
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.redoToolStripMenuItem.Text = "Redo";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.continuousDrawingToolStripMenuItem,
            this.autoAlignCircuitsToolStripMenuItem,
            this.toolStripSeparator2,
            this.showControlPointsToolStripMenuItem,
            this.showStartPointsToolStripMenuItem,
            this.showCutOrderNumbersToolStripMenuItem,
            this.showRulersToolStripMenuItem});
            this.viewToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.viewToolStripMenuItem.Text = "Options";
            // 
            // continuousDrawingToolStripMenuItem
            // 
            this.continuousDrawingToolStripMenuItem.Name = "continuousDrawingToolStripMenuItem";
            this.continuousDrawingToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.continuousDrawingToolStripMenuItem.Text = "Continuous Drawing";
            this.continuousDrawingToolStripMenuItem.Click += new System.EventHandler(this.continuousDrawingToolStripMenuItem_Click);
            // 
            // autoAlignCircuitsToolStripMenuItem
            // 
            this.autoAlignCircuitsToolStripMenuItem.Name = "autoAlignCircuitsToolStripMenuItem";
            this.autoAlignCircuitsToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.autoAlignCircuitsToolStripMenuItem.Text = "Auto Align Circuits";
            this.autoAlignCircuitsToolStripMenuItem.Click += new System.EventHandler(this.autoAlignCircuitsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(218, 6);
            // 
            // showControlPointsToolStripMenuItem
            // 
            this.showControlPointsToolStripMenuItem.Name = "showControlPointsToolStripMenuItem";
            this.showControlPointsToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.showControlPointsToolStripMenuItem.Text = "Show Control Points";
            this.showControlPointsToolStripMenuItem.Click += new System.EventHandler(this.showControlPointsToolStripMenuItem_Click);
            // 
            // showStartPointsToolStripMenuItem
            // 
            this.showStartPointsToolStripMenuItem.Name = "showStartPointsToolStripMenuItem";
            this.showStartPointsToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.showStartPointsToolStripMenuItem.Text = "Show Start Points";
            this.showStartPointsToolStripMenuItem.Click += new System.EventHandler(this.showStartPointsToolStripMenuItem_Click);
            // 
            // showCutOrderNumbersToolStripMenuItem
            // 
            this.showCutOrderNumbersToolStripMenuItem.Name = "showCutOrderNumbersToolStripMenuItem";
            this.showCutOrderNumbersToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.showCutOrderNumbersToolStripMenuItem.Text = "Show Cut Order Numbers";
            this.showCutOrderNumbersToolStripMenuItem.Click += new System.EventHandler(this.showCutOrderNumbersToolStripMenuItem_Click);
            // 
            // showRulersToolStripMenuItem
            // 
            this.showRulersToolStripMenuItem.Name = "showRulersToolStripMenuItem";
            this.showRulersToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.showRulersToolStripMenuItem.Text = "Show Rulers";
            this.showRulersToolStripMenuItem.Click += new System.EventHandler(this.showRulersToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualToolStripMenuItem,
            this.frameshopHelpToolStripMenuItem,
            this.torriroKnowledgeBaseToolStripMenuItem,
            this.torriroWebToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.manualToolStripMenuItem.Text = "Manual";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
            // 
            // frameshopHelpToolStripMenuItem
            // 
            this.frameshopHelpToolStripMenuItem.Name = "frameshopHelpToolStripMenuItem";
            this.frameshopHelpToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.frameshopHelpToolStripMenuItem.Text = "&FrameShop Online Help";
            this.frameshopHelpToolStripMenuItem.Click += new System.EventHandler(this.frameshopHelpToolStripMenuItem_Click);
            // 
            // torriroKnowledgeBaseToolStripMenuItem
            // 
            this.torriroKnowledgeBaseToolStripMenuItem.Name = "torriroKnowledgeBaseToolStripMenuItem";
            this.torriroKnowledgeBaseToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.torriroKnowledgeBaseToolStripMenuItem.Text = "Cutter Knowledge Base";
            this.torriroKnowledgeBaseToolStripMenuItem.Click += new System.EventHandler(this.torriroKnowledgeBaseToolStripMenuItem_Click);
            // 
            // torriroWebToolStripMenuItem
            // 
            this.torriroWebToolStripMenuItem.Name = "torriroWebToolStripMenuItem";
            this.torriroWebToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.torriroWebToolStripMenuItem.Text = "www.matcutters.example";
            this.torriroWebToolStripMenuItem.Click += new System.EventHandler(this.torriroWebToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(220, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(210, 6);
            // 
            // btnNav5
            // 
            this.btnNav5.BackColor = System.Drawing.Color.Transparent;
            this.btnNav5.BtnGlyph = null;
            this.btnNav5.BtnImage = null;
            this.btnNav5.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNav5.Checked = false;
            this.btnNav5.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNav5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNav5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNav5.FillColor = System.Drawing.Color.White;
            this.btnNav5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnNav5.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnNav5.GlyphOffsetX = 0;
            this.btnNav5.GlyphOffsetY = 0;
            this.btnNav5.HoverColor = System.Drawing.Color.LightSteelBlue;
            this.btnNav5.LabelOffsetX = 0;
            this.btnNav5.LabelOffsetY = 0;
            this.btnNav5.Location = new System.Drawing.Point(595, 34);
            this.btnNav5.Name = "btnNav5";
            this.btnNav5.NumGlyphs = 1;
            this.btnNav5.PopupControl = null;
            this.btnNav5.PopupMenu = null;
            this.btnNav5.ShowCornerHighlight = false;
            this.btnNav5.SideTabCaption = "";
            this.btnNav5.Size = new System.Drawing.Size(143, 23);
            this.btnNav5.SplitPopupButton = false;
            this.btnNav5.SuppressPopupGlyph = false;
            this.btnNav5.TabDown = false;
            this.btnNav5.TabIndex = 71;
            this.btnNav5.Text = "LetterMat";
            this.btnNav5.ToggleOffText = "Off";
            this.btnNav5.ToggleOnText = "On";
            this.btnNav5.Type = Torriro.Common.Controls.WizButtonType.Tab;
            this.btnNav5.Click += new System.EventHandler(this.btnNav_Click);
            // 
            // btnNav4
            // 
            this.btnNav4.BackColor = System.Drawing.Color.Transparent;
            this.btnNav4.BtnGlyph = null;
            this.btnNav4.BtnImage = null;
            this.btnNav4.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNav4.Checked = false;
            this.btnNav4.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNav4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNav4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNav4.FillColor = System.Drawing.Color.White;
            this.btnNav4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnNav4.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnNav4.GlyphOffsetX = 0;
            this.btnNav4.GlyphOffsetY = 0;
            this.btnNav4.HoverColor = System.Drawing.Color.LightSteelBlue;
            this.btnNav4.LabelOffsetX = 0;
            this.btnNav4.LabelOffsetY = 0;
            this.btnNav4.Location = new System.Drawing.Point(450, 34);
            this.btnNav4.Name = "btnNav4";
            this.btnNav4.NumGlyphs = 1;
            this.btnNav4.PopupControl = null;
            this.btnNav4.PopupMenu = null;
            this.btnNav4.ShowCornerHighlight = false;
            this.btnNav4.SideTabCaption = "";
            this.btnNav4.Size = new System.Drawing.Size(143, 23);
            this.btnNav4.SplitPopupButton = false;
            this.btnNav4.SuppressPopupGlyph = false;
            this.btnNav4.TabDown = false;
            this.btnNav4.TabIndex = 72;
            this.btnNav4.Text = "Vectorize";
            this.btnNav4.ToggleOffText = "Off";
            this.btnNav4.ToggleOnText = "On";
            this.btnNav4.Type = Torriro.Common.Controls.WizButtonType.Tab;
            this.btnNav4.Click += new System.EventHandler(this.btnNav_Click);
            // 
            // pnlMode
            // 
            this.pnlMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.pnlMode.Caption = "";
            this.pnlMode.Controls.Add(this.btnBackToDesigner);
            this.pnlMode.Controls.Add(this.lblModeDetails);
            this.pnlMode.Controls.Add(this.lblMode);
            this.pnlMode.ForeColor = System.Drawing.Color.Black;
            this.pnlMode.Location = new System.Drawing.Point(1, 34);
            this.pnlMode.Margin = new System.Windows.Forms.Padding(2);
            this.pnlMode.Name = "pnlMode";
            this.pnlMode.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlMode.PanelType = Torriro.Common.Controls.WizPanelType.Bordered;
            this.pnlMode.Radius = 130;
            this.pnlMode.Size = new System.Drawing.Size(1022, 37);
            this.pnlMode.TabIndex = 77;
            // 
            // lblModeDetails
            // 
            this.lblModeDetails.AutoSize = true;
            this.lblModeDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblModeDetails.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblModeDetails.ForeColor = System.Drawing.Color.White;
            this.lblModeDetails.Location = new System.Drawing.Point(130, 11);
            this.lblModeDetails.Name = "lblModeDetails";
            this.lblModeDetails.Size = new System.Drawing.Size(461, 16);
            this.lblModeDetails.TabIndex = 73;
            this.lblModeDetails.Text = "The current design will be saved as a new cutart when returing to the Designer";
            // 
            // lblMode
            // 
            this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMode.AutoSize = true;
            this.lblMode.BackColor = System.Drawing.Color.Transparent;
            this.lblMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMode.Disabled = false;
            this.lblMode.DisabledColor = System.Drawing.Color.Gray;
            this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.ForeColor = System.Drawing.Color.White;
            this.lblMode.HoverColor = System.Drawing.Color.RoyalBlue;
            this.lblMode.Location = new System.Drawing.Point(7, 8);
            this.lblMode.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblMode.MinimumSize = new System.Drawing.Size(100, 20);
            this.lblMode.Name = "lblMode";
            this.lblMode.NormalColor = System.Drawing.Color.White;
            this.lblMode.Size = new System.Drawing.Size(110, 20);
            this.lblMode.TabIndex = 72;
            this.lblMode.Text = "CutArt Mode";
            // 
            // lblDesignName
            // 
            this.lblDesignName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDesignName.BackColor = System.Drawing.Color.Transparent;
            this.lblDesignName.ForeColor = System.Drawing.Color.LemonChiffon;
            this.lblDesignName.Location = new System.Drawing.Point(429, 8);
            this.lblDesignName.Name = "lblDesignName";
            this.lblDesignName.Size = new System.Drawing.Size(447, 17);
            this.lblDesignName.TabIndex = 78;
            this.lblDesignName.Text = "(not saved)";
            this.lblDesignName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmPathTrace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1024, 748);
            this.Controls.Add(this.lblDesignName);
            this.Controls.Add(this.btnNav4);
            this.Controls.Add(this.btnNav5);
            this.Controls.Add(this.btnNav3);
            this.Controls.Add(this.btnNav2);
            this.Controls.Add(this.btnNav1);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlOptions);
            this.Controls.Add(this.menuMain);
            this.Controls.Add(this.pnlMode);
            this.HelpButton = true;
            this.MainMenuStrip = this.menuMain;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(400, 100);
            this.Name = "frmPathTrace";
            this.Text = "Trace";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPathTrace_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPathTrace_FormClosed);
            this.Load += new System.EventHandler(this.frmPathTrace_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmPathTrace_HelpRequested);
            this.Resize += new System.EventHandler(this.frmPathTrace_Resize);
            this.Controls.SetChildIndex(this.pnlMode, 0);
            this.Controls.SetChildIndex(this.menuMain, 0);
            this.Controls.SetChildIndex(this.pnlOptions, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.Controls.SetChildIndex(this.btnNav1, 0);
            this.Controls.SetChildIndex(this.btnNav2, 0);
            this.Controls.SetChildIndex(this.btnNav3, 0);
            this.Controls.SetChildIndex(this.btnNav5, 0);
            this.Controls.SetChildIndex(this.btnNav4, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.lblDesignName, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlLayers.ResumeLayout(false);
            this.pnlLayerControls.ResumeLayout(false);
            this.pnlLayerControls.PerformLayout();
            this.pnlTraceViewer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlOptions.ResumeLayout(false);
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.pnlZoom.ResumeLayout(false);
            this.pnlLayer.ResumeLayout(false);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.pnlMode.ResumeLayout(false);
            this.pnlMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Torriro.Common.Controls.WizButton btnNav3;
        private Torriro.Common.Controls.WizButton btnNav2;
        private Torriro.Common.Controls.WizButton btnNav1;
        private Common.Controls.WizPanel pnlMain;
        private Common.Controls.WizPanel pnlLayers;
        private System.Windows.Forms.Panel pnlGap;
        private Common.Controls.WizPanel pnlOptions;
        private Common.Controls.WizButton toggleShowTangents;
        private Common.Controls.WizButton toggleDynamicOutsides;
        private Common.Controls.WizGroupBox pnlLayer;
        private Common.Controls.WizButton toggleViewFront;
        private Common.Controls.WizGroupBox pnlZoom;
        private Common.Controls.WizButton btnZoomRect;
        private Common.Controls.WizButton btnZoonIn;
        private Common.Controls.WizButton btnZoonOut;
        private Common.Controls.WizButton btnZoomHome;
        private Common.Project.RenderEngine.ProjectZoomView traceZoomView;
        private Common.Controls.WizPanel pnlTraceViewer;
        private Common.Project.RenderEngine.TraceViewer traceViewer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblXPos;
        private System.Windows.Forms.Label lblYPos;
        private Common.Controls.WizButton btnDeleteElement;
        private Common.Controls.WizButton btnUndo;
        private Common.Controls.WizGroupBox pnlBackground;
        private Common.Controls.WizUpDown2 edDesignWidth;
        private System.Windows.Forms.Label lblWidth;
        private Common.Controls.WizMatSample msLayer1;
        private Common.Controls.WizMatSample msLayer2;
        private Common.Controls.WizMatSample msLayer3;
        private Common.Controls.WizMatSample msLayer4;
        private Common.Controls.WizMatSample msLayer5;
        private Common.Controls.WizMatSample msLayer6;
        private Common.Controls.WizMatSample msLayer7;
        private Common.Controls.WizMatSample msLayer8;
        private Common.Controls.WizMatSample msLayer9;
        private System.Windows.Forms.Label lblLayer1;
        private System.Windows.Forms.Label lblLayer2;
        private System.Windows.Forms.Label lblLayer3;
        private System.Windows.Forms.Label lblLayer4;
        private System.Windows.Forms.Label lblLayer5;
        private System.Windows.Forms.Label lblLayer6;
        private System.Windows.Forms.Label lblLayer7;
        private System.Windows.Forms.Label lblLayer8;
        private System.Windows.Forms.Label lblLayer9;
        private Common.Controls.WizButton btnSendToCMC;
        private Common.Controls.WizButton btnBackToDesigner;
        private System.Windows.Forms.Label lblLayerInfo26;
        private System.Windows.Forms.Label lblLayerInfo25;
        private System.Windows.Forms.Label lblLayerInfo24;
        private System.Windows.Forms.Label lblLayerInfo23;
        private System.Windows.Forms.Label lblLayerInfo22;
        private System.Windows.Forms.Label lblLayerInfo21;
        private System.Windows.Forms.Label lblLayerInfo12;
        private System.Windows.Forms.Label lblLayerInfo11;
        private System.Windows.Forms.Label lblLayerInfo13;
        private System.Windows.Forms.Label lblLayerInfo14;
        private System.Windows.Forms.Label lblLayerInfo16;
        private System.Windows.Forms.Label lblLayerInfo15;
        private System.Windows.Forms.Label lblLayerInfo19;
        private System.Windows.Forms.Label lblLayerInfo18;
        private System.Windows.Forms.Label lblLayerInfo17;
        private System.Windows.Forms.Label lblNumObjects;
        private System.Windows.Forms.Label lblZoomStatus;
        private System.Windows.Forms.Panel pnlLayerControls;
        private Common.Controls.WizButton btnRemoveLayer;
        private Common.Controls.WizButton btnAddLayer;
        private System.Windows.Forms.Label lblLayerInfo29;
        private System.Windows.Forms.Label lblLayerInfo28;
        private System.Windows.Forms.Label lblLayerInfo27;
        private Common.Controls.WizButton btnAddTapeMeasure;
        private Common.Controls.WizMainMenu menuMain;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private Common.Controls.WizButton btnExplodeAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem showControlPointsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showStartPointsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showCutOrderNumbersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showRulersToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frameshopHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem torriroKnowledgeBaseToolStripMenuItem;
        private Common.Controls.WizButton btnAutoJoinSegments;
        private Common.Controls.WizButton btnDesignSizeSwap;
        private Common.Controls.WizUpDown2 edDesignHeight;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblDesignBounds;
        private System.Windows.Forms.ToolStripMenuItem torriroWebToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectNoneToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem autoAlignCircuitsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearDesignToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem continuousDrawingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tangifyAllCircuitsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoJoinSegmentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem explodeAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flipDesignToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem horizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendToCMCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem breakAllIntersectionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addTapeMeasureToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private Common.Controls.WizButton btnSave;
        private System.Windows.Forms.Label lblModeDetails;
        private System.Windows.Forms.ToolStripMenuItem letterMatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadLetterMatFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearCurrentLMXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addLettersToDesignToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveLMXFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setLMXPropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setOrnamentBaselineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertArcsToSplinesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutArtModeToolStripMenuItem;
        private Torriro.Common.Controls.WizButton btnNav4;
        private Common.Controls.WizButton btnNav5;
        private Common.Controls.WizPanel pnlMode;
        private Common.Controls.WizLinkLabel lblMode;
        private Common.Controls.WizCaptionLabel lblDesignName;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem creatorModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standardModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem letterMatModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ornamentModeToolStripMenuItem;
    }
}
