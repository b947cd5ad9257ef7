namespace Torriro.Designer.Trace
{
    public partial class frmPathTrace
        : Torriro.Common.UI.frmWizBaseForm
    {
        /// <summary>
        /// Designer-generated layout; layer rows pair controls by Tag, 1 to 9.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPathTrace));
            btnNav3 = new Torriro.Common.Controls.WizButton();
            btnNav2 = new Torriro.Common.Controls.WizButton();
            btnNav1 = new Torriro.Common.Controls.WizButton();
            pnlMain = new Torriro.Common.Controls.WizPanel();
            btnRemoveLayer = new Torriro.Common.Controls.WizButton();
            btnAddLayer = new Torriro.Common.Controls.WizButton();
            pnlGap = new System.Windows.Forms.Panel();
            pnlTraceViewer = new Torriro.Common.Controls.WizPanel();
            traceViewer = new Torriro.Common.Project.RenderEngine.TraceViewer();
            panel1 = new System.Windows.Forms.Panel();
            lblZoomStatus = new System.Windows.Forms.Label();
            lblStatus = new System.Windows.Forms.Label();
            lblNumObjects = new System.Windows.Forms.Label();
            lblXPos = new System.Windows.Forms.Label();
            lblYPos = new System.Windows.Forms.Label();
            pnlLayers = new Torriro.Common.Controls.WizPanel();
            pnlLayerControls = new System.Windows.Forms.Panel();
            lblLayerInfo16 = new System.Windows.Forms.Label();
            msLayer1 = new Torriro.Common.Controls.WizMatSample();
            lblLayerInfo15 = new System.Windows.Forms.Label();
            msLayer2 = new Torriro.Common.Controls.WizMatSample();
            lblLayerInfo19 = new System.Windows.Forms.Label();
            lblLayerInfo14 = new System.Windows.Forms.Label();
            lblLayerInfo18 = new System.Windows.Forms.Label();
            msLayer3 = new Torriro.Common.Controls.WizMatSample();
            lblLayerInfo17 = new System.Windows.Forms.Label();
            lblLayerInfo13 = new System.Windows.Forms.Label();
            msLayer7 = new Torriro.Common.Controls.WizMatSample();
            msLayer8 = new Torriro.Common.Controls.WizMatSample();
            msLayer4 = new Torriro.Common.Controls.WizMatSample();
            msLayer9 = new Torriro.Common.Controls.WizMatSample();
            lblLayerInfo12 = new System.Windows.Forms.Label();
            lblLayer7 = new System.Windows.Forms.Label();
            msLayer5 = new Torriro.Common.Controls.WizMatSample();
            lblLayer8 = new System.Windows.Forms.Label();
            lblLayerInfo11 = new System.Windows.Forms.Label();
            lblLayer9 = new System.Windows.Forms.Label();
            msLayer6 = new Torriro.Common.Controls.WizMatSample();
            lblLayerInfo29 = new System.Windows.Forms.Label();
            lblLayer1 = new System.Windows.Forms.Label();
            lblLayerInfo28 = new System.Windows.Forms.Label();
            lblLayer2 = new System.Windows.Forms.Label();
            lblLayerInfo27 = new System.Windows.Forms.Label();
            lblLayer3 = new System.Windows.Forms.Label();
            lblLayer4 = new System.Windows.Forms.Label();
            lblLayer5 = new System.Windows.Forms.Label();
            lblLayer6 = new System.Windows.Forms.Label();
            lblLayerInfo26 = new System.Windows.Forms.Label();
            lblLayerInfo25 = new System.Windows.Forms.Label();
            lblLayerInfo24 = new System.Windows.Forms.Label();
            lblLayerInfo23 = new System.Windows.Forms.Label();
            lblLayerInfo22 = new System.Windows.Forms.Label();
            lblLayerInfo21 = new System.Windows.Forms.Label();
            btnBackToDesigner = new Torriro.Common.Controls.WizButton();
            pnlOptions = new Torriro.Common.Controls.WizPanel();
            btnSave = new Torriro.Common.Controls.WizButton();
            btnExplodeAll = new Torriro.Common.Controls.WizButton();
            btnAutoJoinSegments = new Torriro.Common.Controls.WizButton();
            btnSendToCMC = new Torriro.Common.Controls.WizButton();
            btnDeleteElement = new Torriro.Common.Controls.WizButton();
            btnUndo = new Torriro.Common.Controls.WizButton();
            btnAddTapeMeasure = new Torriro.Common.Controls.WizButton();
            pnlBackground = new Torriro.Common.Controls.WizGroupBox();
            lblDesignBounds = new System.Windows.Forms.Label();
            btnDesignSizeSwap = new Torriro.Common.Controls.WizButton();
            edDesignHeight = new Torriro.Common.Controls.WizUpDown2();
            lblHeight = new System.Windows.Forms.Label();
            edDesignWidth = new Torriro.Common.Controls.WizUpDown2();
            lblWidth = new System.Windows.Forms.Label();
            pnlZoom = new Torriro.Common.Controls.WizGroupBox();
            btnZoomRect = new Torriro.Common.Controls.WizButton();
            btnZoonIn = new Torriro.Common.Controls.WizButton();
            btnZoonOut = new Torriro.Common.Controls.WizButton();
            btnZoomHome = new Torriro.Common.Controls.WizButton();
            traceZoomView = new Torriro.Common.Project.RenderEngine.ProjectZoomView();
            pnlLayer = new Torriro.Common.Controls.WizGroupBox();
            toggleShowTangents = new Torriro.Common.Controls.WizButton();
            toggleDynamicOutsides = new Torriro.Common.Controls.WizButton();
            toggleViewFront = new Torriro.Common.Controls.WizButton();
            menuMain = new Torriro.Common.Controls.WizMainMenu();
            fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            clearDesignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            clearImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            sendToCMCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            letterMatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            loadLetterMatFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            clearCurrentLMXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            addLettersToDesignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveLMXFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            setLMXPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            setOrnamentBaselineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            setHorizontalBaselineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            creatorModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            standardModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cutArtModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            letterMatModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ornamentModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            cornerOrnamentModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            convertArcsToSplinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            breakAllIntersectionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tangifyAllCircuitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            autoJoinSegmentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            explodeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            flipDesignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            verticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            horizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            addTapeMeasureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            changeMarginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            selectNoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            continuousDrawingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            autoAlignCircuitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            showControlPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            showStartPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            showCutOrderNumbersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            showRulersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            frameshopHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            torriroKnowledgeBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            torriroWebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            btnNav5 = new Torriro.Common.Controls.WizButton();
            btnNav4 = new Torriro.Common.Controls.WizButton();
            pnlMode = new Torriro.Common.Controls.WizPanel();
            lblModeDetails = new System.Windows.Forms.Label();
            lblMode = new Torriro.Common.Controls.WizLinkLabel();
            lblDesignName = new Torriro.Common.Controls.WizCaptionLabel();
            pnlMain.SuspendLayout();
            pnlTraceViewer.SuspendLayout();
            panel1.SuspendLayout();
            pnlLayers.SuspendLayout();
            pnlLayerControls.SuspendLayout();
            pnlOptions.SuspendLayout();
            pnlBackground.SuspendLayout();
            pnlZoom.SuspendLayout();
            pnlLayer.SuspendLayout();
            menuMain.SuspendLayout();
            pnlMode.SuspendLayout();
            SuspendLayout();
            // 
            // btnSysClose
            // 
            btnSysClose.Location = new System.Drawing.Point(963, 6);
            // 
            // btnSysMin
            // 
            btnSysMin.Location = new System.Drawing.Point(909, 6);
            // 
            // btnSysMax
            // 
            btnSysMax.BtnGlyph = (System.Drawing.Image)resources.GetObject("btnSysMax.BtnGlyph");
            btnSysMax.Location = new System.Drawing.Point(936, 6);
            // 
            // btnSysHelp
            // 
            btnSysHelp.Location = new System.Drawing.Point(882, 6);
            // 
            // btnNav3
            // 
            btnNav3.BackColor = System.Drawing.Color.Transparent;
            btnNav3.BtnGlyph = null;
            btnNav3.BtnImage = null;
            btnNav3.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            btnNav3.Checked = false;
            btnNav3.CornerHighlightColor = System.Drawing.Color.Empty;
            btnNav3.Cursor = System.Windows.Forms.Cursors.Hand;
            btnNav3.DialogResult = System.Windows.Forms.DialogResult.None;
            btnNav3.FillColor = System.Drawing.Color.White;
            btnNav3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnNav3.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            btnNav3.GlyphOffsetX = 0;
            btnNav3.GlyphOffsetY = 0;
            btnNav3.HoverColor = System.Drawing.Color.RoyalBlue;
            btnNav3.LabelOffsetX = 0;
            btnNav3.LabelOffsetY = 0;
            btnNav3.Location = new System.Drawing.Point(305, 34);
            btnNav3.Name = "btnNav3";
            btnNav3.NumGlyphs = 1;
            btnNav3.PopupControl = null;
            btnNav3.PopupMenu = null;
            btnNav3.ShowCornerHighlight = false;
            btnNav3.SideTabCaption = "";
            btnNav3.Size = new System.Drawing.Size(143, 23);
            btnNav3.SplitPopupButton = false;
            btnNav3.SuppressPopupGlyph = false;
            btnNav3.TabDown = false;
            btnNav3.TabIndex = 66;
            btnNav3.Text = "Order Cuts";
            btnNav3.ToggleOffText = "Off";
            btnNav3.ToggleOnText = "On";
            btnNav3.Type = Torriro.Common.Controls.WizButtonType.Tab;
            btnNav3.Click += new System.EventHandler(btnNav_Click);
            // 
            // btnNav2
            // 
            btnNav2.BackColor = System.Drawing.Color.Transparent;
            btnNav2.BtnGlyph = null;
            btnNav2.BtnImage = null;
            btnNav2.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            btnNav2.Checked = false;
            btnNav2.CornerHighlightColor = System.Drawing.Color.Empty;
            btnNav2.Cursor = System.Windows.Forms.Cursors.Hand;
            btnNav2.DialogResult = System.Windows.Forms.DialogResult.None;
            btnNav2.FillColor = System.Drawing.Color.White;
            btnNav2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnNav2.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            btnNav2.GlyphOffsetX = 0;
            btnNav2.GlyphOffsetY = 0;
            btnNav2.HoverColor = System.Drawing.Color.CornflowerBlue;
            btnNav2.LabelOffsetX = 0;
            btnNav2.LabelOffsetY = 0;
            btnNav2.Location = new System.Drawing.Point(160, 34);
            btnNav2.Name = "btnNav2";
            btnNav2.NumGlyphs = 1;
            btnNav2.PopupControl = null;
            btnNav2.PopupMenu = null;
            btnNav2.ShowCornerHighlight = false;
            btnNav2.SideTabCaption = "";
            btnNav2.Size = new System.Drawing.Size(143, 23);
            btnNav2.SplitPopupButton = false;
            btnNav2.SuppressPopupGlyph = false;
            btnNav2.TabDown = false;
            btnNav2.TabIndex = 65;
            btnNav2.Text = "Set Bevels";
            btnNav2.ToggleOffText = "Off";
            btnNav2.ToggleOnText = "On";
            btnNav2.Type = Torriro.Common.Controls.WizButtonType.Tab;
            btnNav2.Click += new System.EventHandler(btnNav_Click);
            // 
            // btnNav1
            // 
            btnNav1.BackColor = System.Drawing.Color.Transparent;
            btnNav1.BtnGlyph = null;
            btnNav1.BtnImage = null;
            btnNav1.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            btnNav1.Checked = true;
            btnNav1.CornerHighlightColor = System.Drawing.Color.Empty;
            btnNav1.Cursor = System.Windows.Forms.Cursors.Default;
            btnNav1.DialogResult = System.Windows.Forms.DialogResult.None;
            btnNav1.FillColor = System.Drawing.Color.White;
            btnNav1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnNav1.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            btnNav1.GlyphOffsetX = 0;
            btnNav1.GlyphOffsetY = 0;
            btnNav1.HoverColor = System.Drawing.Color.RoyalBlue;
            btnNav1.LabelOffsetX = 0;
            btnNav1.LabelOffsetY = 0;
            btnNav1.Location = new System.Drawing.Point(15, 34);
            btnNav1.Name = "btnNav1";
            btnNav1.NumGlyphs = 1;
            btnNav1.PopupControl = null;
            btnNav1.PopupMenu = null;
            btnNav1.ShowCornerHighlight = false;
            btnNav1.SideTabCaption = "";
            btnNav1.Size = new System.Drawing.Size(143, 23);
            btnNav1.SplitPopupButton = false;
            btnNav1.SuppressPopupGlyph = false;
            btnNav1.TabDown = true;
            btnNav1.TabIndex = 63;
            btnNav1.Text = "Trace and Draw";
            btnNav1.ToggleOffText = "Off";
            btnNav1.ToggleOnText = "On";
            btnNav1.Type = Torriro.Common.Controls.WizButtonType.Tab;
            btnNav1.Click += new System.EventHandler(btnNav_Click);
            // 
            // pnlMain
            // 
            pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            pnlMain.Caption = "";
            pnlMain.Controls.Add(btnRemoveLayer);
            pnlMain.Controls.Add(btnAddLayer);
            pnlMain.Controls.Add(pnlGap);
            pnlMain.Controls.Add(pnlTraceViewer);
            pnlMain.Controls.Add(pnlLayers);
            pnlMain.Location = new System.Drawing.Point(5, 39);
            pnlMain.Margin = new System.Windows.Forms.Padding(2);
            pnlMain.Name = "pnlMain";
            pnlMain.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            pnlMain.PanelType = Torriro.Common.Controls.WizPanelType.Torriro;
            pnlMain.Radius = 10;
            pnlMain.Size = new System.Drawing.Size(840, 679);
            pnlMain.TabIndex = 64;
            pnlMain.HelpRequested += new System.Windows.Forms.HelpEventHandler(pnlMain_HelpRequested);
            // 
            // btnRemoveLayer
            // 
            btnRemoveLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            btnRemoveLayer.BackColor = System.Drawing.Color.Transparent;
            btnRemoveLayer.BtnGlyph = null;
            btnRemoveLayer.BtnImage = null;
            btnRemoveLayer.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnRemoveLayer.Checked = false;
            btnRemoveLayer.CornerHighlightColor = System.Drawing.Color.Empty;
            btnRemoveLayer.Cursor = System.Windows.Forms.Cursors.Hand;
            btnRemoveLayer.DialogResult = System.Windows.Forms.DialogResult.None;
            btnRemoveLayer.FillColor = System.Drawing.Color.White;
            btnRemoveLayer.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Far;
            btnRemoveLayer.GlyphOffsetX = 0;
            btnRemoveLayer.GlyphOffsetY = 0;
            btnRemoveLayer.HoverColor = System.Drawing.Color.Blue;
            btnRemoveLayer.LabelOffsetX = 0;
            btnRemoveLayer.LabelOffsetY = 0;
            btnRemoveLayer.Location = new System.Drawing.Point(118, 640);
            btnRemoveLayer.Name = "btnRemoveLayer";
            btnRemoveLayer.NumGlyphs = 1;
            btnRemoveLayer.PopupControl = null;
            btnRemoveLayer.PopupMenu = null;
            btnRemoveLayer.ShowCornerHighlight = false;
            btnRemoveLayer.SideTabCaption = "";
            btnRemoveLayer.Size = new System.Drawing.Size(68, 34);
            btnRemoveLayer.SplitPopupButton = false;
            btnRemoveLayer.SuppressPopupGlyph = false;
            btnRemoveLayer.TabDown = false;
            btnRemoveLayer.TabIndex = 70;
            btnRemoveLayer.Text = "Remove";
            btnRemoveLayer.ToggleOffText = "Off";
            btnRemoveLayer.ToggleOnText = "On";
            btnRemoveLayer.Type = Torriro.Common.Controls.WizButtonType.Trigger;
            btnRemoveLayer.Click += new System.EventHandler(btnRemoveLayer_Click);
            // 
            // btnAddLayer
            // 
            btnAddLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            btnAddLayer.BackColor = System.Drawing.Color.Transparent;
            btnAddLayer.BtnGlyph = (System.Drawing.Image)resources.GetObject("btnAddLayer.BtnGlyph");
            btnAddLayer.BtnImage = null;
            btnAddLayer.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnAddLayer.Checked = false;
            btnAddLayer.CornerHighlightColor = System.Drawing.Color.Empty;
            btnAddLayer.Cursor = System.Windows.Forms.Cursors.Hand;
            btnAddLayer.DialogResult = System.Windows.Forms.DialogResult.None;
            btnAddLayer.FillColor = System.Drawing.Color.White;
            btnAddLayer.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Near;
            btnAddLayer.GlyphOffsetX = 0;
            btnAddLayer.GlyphOffsetY = 0;
            btnAddLayer.HoverColor = System.Drawing.Color.Blue;
            btnAddLayer.LabelOffsetX = 0;
            btnAddLayer.LabelOffsetY = 0;
            btnAddLayer.Location = new System.Drawing.Point(7, 640);
            btnAddLayer.Name = "btnAddLayer";
            btnAddLayer.NumGlyphs = 1;
            btnAddLayer.PopupControl = null;
            btnAddLayer.PopupMenu = null;
            btnAddLayer.ShowCornerHighlight = false;
            btnAddLayer.SideTabCaption = "";
            btnAddLayer.Size = new System.Drawing.Size(105, 34);
            btnAddLayer.SplitPopupButton = false;
            btnAddLayer.SuppressPopupGlyph = false;
            btnAddLayer.TabDown = false;
            btnAddLayer.TabIndex = 69;
            btnAddLayer.Text = "Add";
            btnAddLayer.ToggleOffText = "Off";
            btnAddLayer.ToggleOnText = "On";
            btnAddLayer.Type = Torriro.Common.Controls.WizButtonType.Trigger;
            btnAddLayer.Click += new System.EventHandler(btnAddLayer_Click);
            // 
            // pnlGap
            // 
            pnlGap.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            pnlGap.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            pnlGap.Location = new System.Drawing.Point(0, 410);
            pnlGap.Name = "pnlGap";
            pnlGap.Size = new System.Drawing.Size(192, 5);
            pnlGap.TabIndex = 62;
            // 
            // pnlTraceViewer
            // 
            pnlTraceViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            pnlTraceViewer.BackColor = System.Drawing.Color.DimGray;
            pnlTraceViewer.Caption = "";
            pnlTraceViewer.Controls.Add(traceViewer);
            pnlTraceViewer.Controls.Add(panel1);
            pnlTraceViewer.ForeColor = System.Drawing.SystemColors.ControlText;
            pnlTraceViewer.Location = new System.Drawing.Point(191, 23);
            pnlTraceViewer.Margin = new System.Windows.Forms.Padding(2);
            pnlTraceViewer.Name = "pnlTraceViewer";
            pnlTraceViewer.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            pnlTraceViewer.PanelType = Torriro.Common.Controls.WizPanelType.Image;
            pnlTraceViewer.Radius = 10;
            pnlTraceViewer.Size = new System.Drawing.Size(644, 650);
            pnlTraceViewer.TabIndex = 10;
            // 
            // traceViewer
            // 
            traceViewer.AllowDrop = true;
            traceViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            traceViewer.AutoScroll = true;
            traceViewer.AutoScrollMinSize = new System.Drawing.Size(642, 627);
            traceViewer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(184)))), ((int)(((byte)(181)))));
            traceViewer.BadTanThreshold = 10;
            traceViewer.DragMode = Torriro.Common.Project.RenderEngine.DesignEditor.DragSelectionMode.Rectangular;
            traceViewer.DynamicOutsides = false;
            traceViewer.EnableGrid = false;
            traceViewer.ImageName = "";
            traceViewer.ImageSource = Torriro.Common.Project.RenderEngine.ImageSource.None;
            traceViewer.Location = new System.Drawing.Point(1, 1);
            traceViewer.Name = "traceViewer";
            traceViewer.ReadOnly = false;
            traceViewer.ShowRulers = true;
            traceViewer.ShowTangents = false;
            traceViewer.Size = new System.Drawing.Size(642, 627);
            traceViewer.Style = Torriro.Common.Project.RenderEngine.WizViewerStyle.Blank;
            traceViewer.TabIndex = 1;
            traceViewer.TraceMode = Torriro.Common.Project.RenderEngine.TraceMode.FromImageAndCanvas;
            traceViewer.UseBoundsPadding = true;
            traceViewer.UseScrollPosition = true;
            traceViewer.ModeChanged += new System.EventHandler(traceViewer_ModeChanged);
            traceViewer.DesignChanged += new System.EventHandler(traceViewer_DesignChanged);
            traceViewer.ObjectAdded += new System.EventHandler(traceViewer_ObjectAdded);
            traceViewer.ObjectDeleted += new System.EventHandler(traceViewer_ObjectDeleted);
            traceViewer.ObjectChanged += new System.EventHandler(traceViewer_ObjectChanged);
            traceViewer.ZoomChanged += new System.EventHandler(traceViewer_ZoomChanged);
            traceViewer.SelectionChanged += new System.EventHandler(traceViewer_SelectionChanged);
            traceViewer.ImageChanged += new System.EventHandler(traceViewer_ImageChanged);
            traceViewer.ObjectHover += new Torriro.Common.Project.RenderEngine.ObjectHoverEventHandler(traceViewer_ObjectHover);
            traceViewer.MouseMove += new System.Windows.Forms.MouseEventHandler(traceViewer_MouseMove);
            // 
            // panel1
            // 
            panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(184)))), ((int)(((byte)(181)))));
            panel1.Controls.Add(lblZoomStatus);
            panel1.Controls.Add(lblStatus);
            panel1.Controls.Add(lblNumObjects);
            panel1.Controls.Add(lblXPos);
            panel1.Controls.Add(lblYPos);
            panel1.Location = new System.Drawing.Point(1, 628);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(642, 21);
            panel1.TabIndex = 0;
            // 
            // lblZoomStatus
            // 
            lblZoomStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            lblZoomStatus.AutoSize = true;
            lblZoomStatus.BackColor = System.Drawing.Color.Transparent;
            lblZoomStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblZoomStatus.ForeColor = System.Drawing.Color.Black;
            lblZoomStatus.Location = new System.Drawing.Point(456, 2);
            lblZoomStatus.Name = "lblZoomStatus";
            lblZoomStatus.Size = new System.Drawing.Size(36, 14);
            lblZoomStatus.TabIndex = 67;
            lblZoomStatus.Text = "zoom";
            lblZoomStatus.Visible = false;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.BackColor = System.Drawing.Color.Transparent;
            lblStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblStatus.ForeColor = System.Drawing.Color.Black;
            lblStatus.Location = new System.Drawing.Point(3, 2);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(42, 14);
            lblStatus.TabIndex = 63;
            lblStatus.Text = "Status";
            // 
            // lblNumObjects
            // 
            lblNumObjects.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            lblNumObjects.AutoSize = true;
            lblNumObjects.BackColor = System.Drawing.Color.Transparent;
            lblNumObjects.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblNumObjects.ForeColor = System.Drawing.Color.Black;
            lblNumObjects.Location = new System.Drawing.Point(367, 2);
            lblNumObjects.Name = "lblNumObjects";
            lblNumObjects.Size = new System.Drawing.Size(60, 14);
            lblNumObjects.TabIndex = 66;
            lblNumObjects.Text = "# objects";
            // 
            // lblXPos
            // 
            lblXPos.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            lblXPos.AutoSize = true;
            lblXPos.BackColor = System.Drawing.Color.Transparent;
            lblXPos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblXPos.ForeColor = System.Drawing.Color.Black;
            lblXPos.Location = new System.Drawing.Point(527, 2);
            lblXPos.Name = "lblXPos";
            lblXPos.Size = new System.Drawing.Size(53, 14);
            lblXPos.TabIndex = 64;
            lblXPos.Text = "00.0000";
            // 
            // lblYPos
            // 
            lblYPos.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            lblYPos.AutoSize = true;
            lblYPos.BackColor = System.Drawing.Color.Transparent;
            lblYPos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblYPos.ForeColor = System.Drawing.Color.Black;
            lblYPos.Location = new System.Drawing.Point(582, 2);
            lblYPos.Name = "lblYPos";
            lblYPos.Size = new System.Drawing.Size(53, 14);
            lblYPos.TabIndex = 65;
            lblYPos.Text = "00.0000";
            // 
            // pnlLayers
            // 
            pnlLayers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            pnlLayers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            pnlLayers.Caption = "Layers:";
            pnlLayers.Controls.Add(pnlLayerControls);
            pnlLayers.Location = new System.Drawing.Point(0, 415);
            pnlLayers.Margin = new System.Windows.Forms.Padding(2);
            pnlLayers.Name = "pnlLayers";
            pnlLayers.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            pnlLayers.PanelType = Torriro.Common.Controls.WizPanelType.Torriro;
            pnlLayers.Radius = 10;
            pnlLayers.Size = new System.Drawing.Size(192, 221);
            pnlLayers.TabIndex = 61;
            // 
            // pnlLayerControls
            // 
            pnlLayerControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            pnlLayerControls.AutoScroll = true;
            pnlLayerControls.Controls.Add(lblLayerInfo16);
            pnlLayerControls.Controls.Add(msLayer1);
            pnlLayerControls.Controls.Add(lblLayerInfo15);
            pnlLayerControls.Controls.Add(msLayer2);
            pnlLayerControls.Controls.Add(lblLayerInfo19);
            pnlLayerControls.Controls.Add(lblLayerInfo14);
            pnlLayerControls.Controls.Add(lblLayerInfo18);
            pnlLayerControls.Controls.Add(msLayer3);
            pnlLayerControls.Controls.Add(lblLayerInfo17);
            pnlLayerControls.Controls.Add(lblLayerInfo13);
            pnlLayerControls.Controls.Add(msLayer7);
            pnlLayerControls.Controls.Add(msLayer8);
            pnlLayerControls.Controls.Add(msLayer4);
            pnlLayerControls.Controls.Add(msLayer9);
            pnlLayerControls.Controls.Add(lblLayerInfo12);
            pnlLayerControls.Controls.Add(lblLayer7);
            pnlLayerControls.Controls.Add(msLayer5);
            pnlLayerControls.Controls.Add(lblLayer8);
            pnlLayerControls.Controls.Add(lblLayerInfo11);
            pnlLayerControls.Controls.Add(lblLayer9);
            pnlLayerControls.Controls.Add(msLayer6);
            pnlLayerControls.Controls.Add(lblLayerInfo29);
            pnlLayerControls.Controls.Add(lblLayer1);
            pnlLayerControls.Controls.Add(lblLayerInfo28);
            pnlLayerControls.Controls.Add(lblLayer2);
            pnlLayerControls.Controls.Add(lblLayerInfo27);
            pnlLayerControls.Controls.Add(lblLayer3);
            pnlLayerControls.Controls.Add(lblLayer4);
            pnlLayerControls.Controls.Add(lblLayer5);
            pnlLayerControls.Controls.Add(lblLayer6);
            pnlLayerControls.Controls.Add(lblLayerInfo26);
            pnlLayerControls.Controls.Add(lblLayerInfo25);
            pnlLayerControls.Controls.Add(lblLayerInfo24);
            pnlLayerControls.Controls.Add(lblLayerInfo23);
            pnlLayerControls.Controls.Add(lblLayerInfo22);
            pnlLayerControls.Controls.Add(lblLayerInfo21);
            pnlLayerControls.Location = new System.Drawing.Point(0, 22);
            pnlLayerControls.Name = "pnlLayerControls";
            pnlLayerControls.Size = new System.Drawing.Size(190, 199);
            pnlLayerControls.TabIndex = 0;
            pnlLayerControls.Paint += new System.Windows.Forms.PaintEventHandler(pnlLayerControls_Paint);
            // 
            // lblLayerInfo16
            // 
            lblLayerInfo16.AutoSize = true;
            lblLayerInfo16.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo16.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo16.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo16.Location = new System.Drawing.Point(97, 202);
            lblLayerInfo16.Name = "lblLayerInfo16";
            lblLayerInfo16.Size = new System.Drawing.Size(75, 16);
            lblLayerInfo16.TabIndex = 112;
            lblLayerInfo16.Tag = "6";
            lblLayerInfo16.Text = "Layer Info 1";
            lblLayerInfo16.Click += new System.EventHandler(layerControl_Click);
            // 
            // msLayer1
            // 
            msLayer1.BackColor = System.Drawing.Color.Transparent;
            msLayer1.Cursor = System.Windows.Forms.Cursors.Hand;
            msLayer1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            msLayer1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            msLayer1.Location = new System.Drawing.Point(31, 2);
            msLayer1.Name = "msLayer1";
            msLayer1.Size = new System.Drawing.Size(56, 39);
            msLayer1.SKU = "";
            msLayer1.SwatchColor = System.Drawing.Color.White;
            msLayer1.SwatchTexture = null;
            msLayer1.TabIndex = 89;
            msLayer1.Tag = "1";
            msLayer1.Text = "wizMatSample2";
            msLayer1.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo15
            // 
            lblLayerInfo15.AutoSize = true;
            lblLayerInfo15.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo15.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo15.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo15.Location = new System.Drawing.Point(97, 163);
            lblLayerInfo15.Name = "lblLayerInfo15";
            lblLayerInfo15.Size = new System.Drawing.Size(75, 16);
            lblLayerInfo15.TabIndex = 111;
            lblLayerInfo15.Tag = "5";
            lblLayerInfo15.Text = "Layer Info 1";
            lblLayerInfo15.Click += new System.EventHandler(layerControl_Click);
            // 
            // msLayer2
            // 
            msLayer2.BackColor = System.Drawing.Color.Transparent;
            msLayer2.Cursor = System.Windows.Forms.Cursors.Hand;
            msLayer2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            msLayer2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            msLayer2.Location = new System.Drawing.Point(31, 41);
            msLayer2.Name = "msLayer2";
            msLayer2.Size = new System.Drawing.Size(56, 39);
            msLayer2.SKU = "";
            msLayer2.SwatchColor = System.Drawing.Color.White;
            msLayer2.SwatchTexture = null;
            msLayer2.TabIndex = 90;
            msLayer2.Tag = "2";
            msLayer2.Text = "wizMatSample2";
            msLayer2.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo19
            // 
            lblLayerInfo19.AutoSize = true;
            lblLayerInfo19.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo19.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo19.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo19.Location = new System.Drawing.Point(97, 319);
            lblLayerInfo19.Name = "lblLayerInfo19";
            lblLayerInfo19.Size = new System.Drawing.Size(75, 16);
            lblLayerInfo19.TabIndex = 132;
            lblLayerInfo19.Tag = "9";
            lblLayerInfo19.Text = "Layer Info 1";
            lblLayerInfo19.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo14
            // 
            lblLayerInfo14.AutoSize = true;
            lblLayerInfo14.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo14.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo14.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo14.Location = new System.Drawing.Point(97, 124);
            lblLayerInfo14.Name = "lblLayerInfo14";
            lblLayerInfo14.Size = new System.Drawing.Size(75, 16);
            lblLayerInfo14.TabIndex = 110;
            lblLayerInfo14.Tag = "4";
            lblLayerInfo14.Text = "Layer Info 1";
            lblLayerInfo14.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo18
            // 
            lblLayerInfo18.AutoSize = true;
            lblLayerInfo18.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo18.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo18.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo18.Location = new System.Drawing.Point(97, 280);
            lblLayerInfo18.Name = "lblLayerInfo18";
            lblLayerInfo18.Size = new System.Drawing.Size(75, 16);
            lblLayerInfo18.TabIndex = 131;
            lblLayerInfo18.Tag = "8";
            lblLayerInfo18.Text = "Layer Info 1";
            lblLayerInfo18.Click += new System.EventHandler(layerControl_Click);
            // 
            // msLayer3
            // 
            msLayer3.BackColor = System.Drawing.Color.Transparent;
            msLayer3.Cursor = System.Windows.Forms.Cursors.Hand;
            msLayer3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            msLayer3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            msLayer3.Location = new System.Drawing.Point(31, 80);
            msLayer3.Name = "msLayer3";
            msLayer3.Size = new System.Drawing.Size(56, 39);
            msLayer3.SKU = "";
            msLayer3.SwatchColor = System.Drawing.Color.White;
            msLayer3.SwatchTexture = null;
            msLayer3.TabIndex = 91;
            msLayer3.Tag = "3";
            msLayer3.Text = "wizMatSample2";
            msLayer3.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo17
            // 
            lblLayerInfo17.AutoSize = true;
            lblLayerInfo17.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo17.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo17.Location = new System.Drawing.Point(97, 241);
            lblLayerInfo17.Name = "lblLayerInfo17";
            lblLayerInfo17.Size = new System.Drawing.Size(75, 16);
            lblLayerInfo17.TabIndex = 130;
            lblLayerInfo17.Tag = "7";
            lblLayerInfo17.Text = "Layer Info 1";
            lblLayerInfo17.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo13
            // 
            lblLayerInfo13.AutoSize = true;
            lblLayerInfo13.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo13.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo13.Location = new System.Drawing.Point(97, 85);
            lblLayerInfo13.Name = "lblLayerInfo13";
            lblLayerInfo13.Size = new System.Drawing.Size(75, 16);
            lblLayerInfo13.TabIndex = 109;
            lblLayerInfo13.Tag = "3";
            lblLayerInfo13.Text = "Layer Info 1";
            lblLayerInfo13.Click += new System.EventHandler(layerControl_Click);
            // 
            // msLayer7
            // 
            msLayer7.BackColor = System.Drawing.Color.Transparent;
            msLayer7.Cursor = System.Windows.Forms.Cursors.Hand;
            msLayer7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            msLayer7.ForeColor = System.Drawing.SystemColors.ButtonFace;
            msLayer7.Location = new System.Drawing.Point(31, 236);
            msLayer7.Name = "msLayer7";
            msLayer7.Size = new System.Drawing.Size(56, 39);
            msLayer7.SKU = "";
            msLayer7.SwatchColor = System.Drawing.Color.White;
            msLayer7.SwatchTexture = null;
            msLayer7.TabIndex = 121;
            msLayer7.Tag = "7";
            msLayer7.Text = "wizMatSample2";
            msLayer7.Click += new System.EventHandler(layerControl_Click);
            // 
            // msLayer8
            // 
            msLayer8.BackColor = System.Drawing.Color.Transparent;
            msLayer8.Cursor = System.Windows.Forms.Cursors.Hand;
            msLayer8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            msLayer8.ForeColor = System.Drawing.SystemColors.ButtonFace;
            msLayer8.Location = new System.Drawing.Point(31, 275);
            msLayer8.Name = "msLayer8";
            msLayer8.Size = new System.Drawing.Size(56, 39);
            msLayer8.SKU = "";
            msLayer8.SwatchColor = System.Drawing.Color.White;
            msLayer8.SwatchTexture = null;
            msLayer8.TabIndex = 122;
            msLayer8.Tag = "8";
            msLayer8.Text = "wizMatSample2";
            msLayer8.Click += new System.EventHandler(layerControl_Click);
            // 
            // msLayer4
            // 
            msLayer4.BackColor = System.Drawing.Color.Transparent;
            msLayer4.Cursor = System.Windows.Forms.Cursors.Hand;
            msLayer4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            msLayer4.ForeColor = System.Drawing.SystemColors.ButtonFace;
            msLayer4.Location = new System.Drawing.Point(31, 119);
            msLayer4.Name = "msLayer4";
            msLayer4.Size = new System.Drawing.Size(56, 39);
            msLayer4.SKU = "";
            msLayer4.SwatchColor = System.Drawing.Color.White;
            msLayer4.SwatchTexture = null;
            msLayer4.TabIndex = 92;
            msLayer4.Tag = "4";
            msLayer4.Text = "wizMatSample2";
            msLayer4.Click += new System.EventHandler(layerControl_Click);
            // 
            // msLayer9
            // 
            msLayer9.BackColor = System.Drawing.Color.Transparent;
            msLayer9.Cursor = System.Windows.Forms.Cursors.Hand;
            msLayer9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            msLayer9.ForeColor = System.Drawing.SystemColors.ButtonFace;
            msLayer9.Location = new System.Drawing.Point(31, 314);
            msLayer9.Name = "msLayer9";
            msLayer9.Size = new System.Drawing.Size(56, 39);
            msLayer9.SKU = "";
            msLayer9.SwatchColor = System.Drawing.Color.White;
            msLayer9.SwatchTexture = null;
            msLayer9.TabIndex = 123;
            msLayer9.Tag = "9";
            msLayer9.Text = "wizMatSample2";
            msLayer9.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo12
            // 
            lblLayerInfo12.AutoSize = true;
            lblLayerInfo12.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo12.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo12.Location = new System.Drawing.Point(97, 46);
            lblLayerInfo12.Name = "lblLayerInfo12";
            lblLayerInfo12.Size = new System.Drawing.Size(75, 16);
            lblLayerInfo12.TabIndex = 108;
            lblLayerInfo12.Tag = "2";
            lblLayerInfo12.Text = "Layer Info 1";
            lblLayerInfo12.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayer7
            // 
            lblLayer7.AutoSize = true;
            lblLayer7.BackColor = System.Drawing.Color.Transparent;
            lblLayer7.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayer7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayer7.Location = new System.Drawing.Point(6, 246);
            lblLayer7.Name = "lblLayer7";
            lblLayer7.Size = new System.Drawing.Size(14, 16);
            lblLayer7.TabIndex = 124;
            lblLayer7.Tag = "7";
            lblLayer7.Text = "7";
            lblLayer7.Click += new System.EventHandler(layerControl_Click);
            // 
            // msLayer5
            // 
            msLayer5.BackColor = System.Drawing.Color.Transparent;
            msLayer5.Cursor = System.Windows.Forms.Cursors.Hand;
            msLayer5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            msLayer5.ForeColor = System.Drawing.SystemColors.ButtonFace;
            msLayer5.Location = new System.Drawing.Point(31, 158);
            msLayer5.Name = "msLayer5";
            msLayer5.Size = new System.Drawing.Size(56, 39);
            msLayer5.SKU = "";
            msLayer5.SwatchColor = System.Drawing.Color.White;
            msLayer5.SwatchTexture = null;
            msLayer5.TabIndex = 93;
            msLayer5.Tag = "5";
            msLayer5.Text = "wizMatSample2";
            msLayer5.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayer8
            // 
            lblLayer8.AutoSize = true;
            lblLayer8.BackColor = System.Drawing.Color.Transparent;
            lblLayer8.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayer8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayer8.Location = new System.Drawing.Point(6, 285);
            lblLayer8.Name = "lblLayer8";
            lblLayer8.Size = new System.Drawing.Size(14, 16);
            lblLayer8.TabIndex = 125;
            lblLayer8.Tag = "8";
            lblLayer8.Text = "8";
            lblLayer8.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo11
            // 
            lblLayerInfo11.AutoSize = true;
            lblLayerInfo11.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo11.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo11.Location = new System.Drawing.Point(97, 7);
            lblLayerInfo11.Name = "lblLayerInfo11";
            lblLayerInfo11.Size = new System.Drawing.Size(75, 16);
            lblLayerInfo11.TabIndex = 107;
            lblLayerInfo11.Tag = "1";
            lblLayerInfo11.Text = "Layer Info 1";
            lblLayerInfo11.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayer9
            // 
            lblLayer9.AutoSize = true;
            lblLayer9.BackColor = System.Drawing.Color.Transparent;
            lblLayer9.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayer9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayer9.Location = new System.Drawing.Point(6, 324);
            lblLayer9.Name = "lblLayer9";
            lblLayer9.Size = new System.Drawing.Size(14, 16);
            lblLayer9.TabIndex = 126;
            lblLayer9.Tag = "9";
            lblLayer9.Text = "9";
            lblLayer9.Click += new System.EventHandler(layerControl_Click);
            // 
            // msLayer6
            // 
            msLayer6.BackColor = System.Drawing.Color.Transparent;
            msLayer6.Cursor = System.Windows.Forms.Cursors.Hand;
            msLayer6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            msLayer6.ForeColor = System.Drawing.SystemColors.ButtonFace;
            msLayer6.Location = new System.Drawing.Point(31, 197);
            msLayer6.Name = "msLayer6";
            msLayer6.Size = new System.Drawing.Size(56, 39);
            msLayer6.SKU = "";
            msLayer6.SwatchColor = System.Drawing.Color.White;
            msLayer6.SwatchTexture = null;
            msLayer6.TabIndex = 94;
            msLayer6.Tag = "6";
            msLayer6.Text = "wizMatSample2";
            msLayer6.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo29
            // 
            lblLayerInfo29.AutoSize = true;
            lblLayerInfo29.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo29.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo29.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo29.Location = new System.Drawing.Point(97, 333);
            lblLayerInfo29.Name = "lblLayerInfo29";
            lblLayerInfo29.Size = new System.Drawing.Size(66, 13);
            lblLayerInfo29.TabIndex = 129;
            lblLayerInfo29.Tag = "9";
            lblLayerInfo29.Text = "Layer Info 2";
            lblLayerInfo29.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayer1
            // 
            lblLayer1.AutoSize = true;
            lblLayer1.BackColor = System.Drawing.Color.Transparent;
            lblLayer1.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayer1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayer1.Location = new System.Drawing.Point(6, 12);
            lblLayer1.Name = "lblLayer1";
            lblLayer1.Size = new System.Drawing.Size(14, 16);
            lblLayer1.TabIndex = 95;
            lblLayer1.Tag = "1";
            lblLayer1.Text = "1";
            lblLayer1.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo28
            // 
            lblLayerInfo28.AutoSize = true;
            lblLayerInfo28.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo28.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo28.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo28.Location = new System.Drawing.Point(97, 294);
            lblLayerInfo28.Name = "lblLayerInfo28";
            lblLayerInfo28.Size = new System.Drawing.Size(66, 13);
            lblLayerInfo28.TabIndex = 128;
            lblLayerInfo28.Tag = "8";
            lblLayerInfo28.Text = "Layer Info 2";
            lblLayerInfo28.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayer2
            // 
            lblLayer2.AutoSize = true;
            lblLayer2.BackColor = System.Drawing.Color.Transparent;
            lblLayer2.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayer2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayer2.Location = new System.Drawing.Point(6, 51);
            lblLayer2.Name = "lblLayer2";
            lblLayer2.Size = new System.Drawing.Size(14, 16);
            lblLayer2.TabIndex = 96;
            lblLayer2.Tag = "2";
            lblLayer2.Text = "2";
            lblLayer2.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo27
            // 
            lblLayerInfo27.AutoSize = true;
            lblLayerInfo27.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo27.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo27.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo27.Location = new System.Drawing.Point(97, 255);
            lblLayerInfo27.Name = "lblLayerInfo27";
            lblLayerInfo27.Size = new System.Drawing.Size(66, 13);
            lblLayerInfo27.TabIndex = 127;
            lblLayerInfo27.Tag = "7";
            lblLayerInfo27.Text = "Layer Info 2";
            lblLayerInfo27.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayer3
            // 
            lblLayer3.AutoSize = true;
            lblLayer3.BackColor = System.Drawing.Color.Transparent;
            lblLayer3.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayer3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayer3.Location = new System.Drawing.Point(6, 90);
            lblLayer3.Name = "lblLayer3";
            lblLayer3.Size = new System.Drawing.Size(14, 16);
            lblLayer3.TabIndex = 97;
            lblLayer3.Tag = "3";
            lblLayer3.Text = "3";
            lblLayer3.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayer4
            // 
            lblLayer4.AutoSize = true;
            lblLayer4.BackColor = System.Drawing.Color.Transparent;
            lblLayer4.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayer4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayer4.Location = new System.Drawing.Point(6, 129);
            lblLayer4.Name = "lblLayer4";
            lblLayer4.Size = new System.Drawing.Size(14, 16);
            lblLayer4.TabIndex = 98;
            lblLayer4.Tag = "4";
            lblLayer4.Text = "4";
            lblLayer4.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayer5
            // 
            lblLayer5.AutoSize = true;
            lblLayer5.BackColor = System.Drawing.Color.Transparent;
            lblLayer5.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayer5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayer5.Location = new System.Drawing.Point(6, 168);
            lblLayer5.Name = "lblLayer5";
            lblLayer5.Size = new System.Drawing.Size(14, 16);
            lblLayer5.TabIndex = 99;
            lblLayer5.Tag = "5";
            lblLayer5.Text = "5";
            lblLayer5.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayer6
            // 
            lblLayer6.AutoSize = true;
            lblLayer6.BackColor = System.Drawing.Color.Transparent;
            lblLayer6.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayer6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayer6.Location = new System.Drawing.Point(6, 207);
            lblLayer6.Name = "lblLayer6";
            lblLayer6.Size = new System.Drawing.Size(14, 16);
            lblLayer6.TabIndex = 100;
            lblLayer6.Tag = "6";
            lblLayer6.Text = "6";
            lblLayer6.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo26
            // 
            lblLayerInfo26.AutoSize = true;
            lblLayerInfo26.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo26.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo26.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo26.Location = new System.Drawing.Point(97, 216);
            lblLayerInfo26.Name = "lblLayerInfo26";
            lblLayerInfo26.Size = new System.Drawing.Size(66, 13);
            lblLayerInfo26.TabIndex = 106;
            lblLayerInfo26.Tag = "6";
            lblLayerInfo26.Text = "Layer Info 2";
            lblLayerInfo26.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo25
            // 
            lblLayerInfo25.AutoSize = true;
            lblLayerInfo25.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo25.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo25.Location = new System.Drawing.Point(97, 177);
            lblLayerInfo25.Name = "lblLayerInfo25";
            lblLayerInfo25.Size = new System.Drawing.Size(66, 13);
            lblLayerInfo25.TabIndex = 105;
            lblLayerInfo25.Tag = "5";
            lblLayerInfo25.Text = "Layer Info 2";
            lblLayerInfo25.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo24
            // 
            lblLayerInfo24.AutoSize = true;
            lblLayerInfo24.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo24.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo24.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo24.Location = new System.Drawing.Point(97, 138);
            lblLayerInfo24.Name = "lblLayerInfo24";
            lblLayerInfo24.Size = new System.Drawing.Size(66, 13);
            lblLayerInfo24.TabIndex = 104;
            lblLayerInfo24.Tag = "4";
            lblLayerInfo24.Text = "Layer Info 2";
            lblLayerInfo24.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo23
            // 
            lblLayerInfo23.AutoSize = true;
            lblLayerInfo23.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo23.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo23.Location = new System.Drawing.Point(97, 99);
            lblLayerInfo23.Name = "lblLayerInfo23";
            lblLayerInfo23.Size = new System.Drawing.Size(66, 13);
            lblLayerInfo23.TabIndex = 103;
            lblLayerInfo23.Tag = "3";
            lblLayerInfo23.Text = "Layer Info 2";
            lblLayerInfo23.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo22
            // 
            lblLayerInfo22.AutoSize = true;
            lblLayerInfo22.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo22.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo22.Location = new System.Drawing.Point(97, 60);
            lblLayerInfo22.Name = "lblLayerInfo22";
            lblLayerInfo22.Size = new System.Drawing.Size(66, 13);
            lblLayerInfo22.TabIndex = 102;
            lblLayerInfo22.Tag = "2";
            lblLayerInfo22.Text = "Layer Info 2";
            lblLayerInfo22.Click += new System.EventHandler(layerControl_Click);
            // 
            // lblLayerInfo21
            // 
            lblLayerInfo21.AutoSize = true;
            lblLayerInfo21.BackColor = System.Drawing.Color.Transparent;
            lblLayerInfo21.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLayerInfo21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLayerInfo21.Location = new System.Drawing.Point(97, 21);
            lblLayerInfo21.Name = "lblLayerInfo21";
            lblLayerInfo21.Size = new System.Drawing.Size(66, 13);
            lblLayerInfo21.TabIndex = 101;
            lblLayerInfo21.Tag = "1";
            lblLayerInfo21.Text = "Layer Info 2";
            lblLayerInfo21.Click += new System.EventHandler(layerControl_Click);
            // 
            // btnBackToDesigner
            // 
            btnBackToDesigner.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            btnBackToDesigner.BackColor = System.Drawing.Color.Transparent;
            btnBackToDesigner.BtnGlyph = null;
            btnBackToDesigner.BtnImage = null;
            btnBackToDesigner.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnBackToDesigner.Checked = false;
            btnBackToDesigner.CornerHighlightColor = System.Drawing.Color.Empty;
            btnBackToDesigner.Cursor = System.Windows.Forms.Cursors.Hand;
            btnBackToDesigner.DialogResult = System.Windows.Forms.DialogResult.None;
            btnBackToDesigner.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(185)))), ((int)(((byte)(88)))));
            btnBackToDesigner.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnBackToDesigner.ForeColor = System.Drawing.Color.White;
            btnBackToDesigner.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Far;
            btnBackToDesigner.GlyphOffsetX = 0;
            btnBackToDesigner.GlyphOffsetY = 0;
            btnBackToDesigner.HoverColor = System.Drawing.Color.Blue;
            btnBackToDesigner.LabelOffsetX = 0;
            btnBackToDesigner.LabelOffsetY = 0;
            btnBackToDesigner.Location = new System.Drawing.Point(854, 2);
            btnBackToDesigner.Name = "btnBackToDesigner";
            btnBackToDesigner.NumGlyphs = 1;
            btnBackToDesigner.PopupControl = null;
            btnBackToDesigner.PopupMenu = null;
            btnBackToDesigner.ShowCornerHighlight = false;
            btnBackToDesigner.SideTabCaption = "";
            btnBackToDesigner.Size = new System.Drawing.Size(156, 34);
            btnBackToDesigner.SplitPopupButton = false;
            btnBackToDesigner.SuppressPopupGlyph = false;
            btnBackToDesigner.TabDown = false;
            btnBackToDesigner.TabIndex = 70;
            btnBackToDesigner.Tag = "6";
            btnBackToDesigner.Text = "Back To Designer";
            btnBackToDesigner.ToggleOffText = "Off";
            btnBackToDesigner.ToggleOnText = "On";
            btnBackToDesigner.Type = Torriro.Common.Controls.WizButtonType.Trigger;
            btnBackToDesigner.Click += new System.EventHandler(btnBackToDesigner_Click);
            // 
            // pnlOptions
            // 
            pnlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            pnlOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            pnlOptions.Caption = "Options:";
            pnlOptions.Controls.Add(btnSave);
            pnlOptions.Controls.Add(btnExplodeAll);
            pnlOptions.Controls.Add(btnAutoJoinSegments);
            pnlOptions.Controls.Add(btnSendToCMC);
            pnlOptions.Controls.Add(btnDeleteElement);
            pnlOptions.Controls.Add(btnUndo);
            pnlOptions.Controls.Add(btnAddTapeMeasure);
            pnlOptions.Controls.Add(pnlBackground);
            pnlOptions.Controls.Add(pnlZoom);
            pnlOptions.Controls.Add(pnlLayer);
            pnlOptions.Location = new System.Drawing.Point(847, 73);
            pnlOptions.Margin = new System.Windows.Forms.Padding(2);
            pnlOptions.Name = "pnlOptions";
            pnlOptions.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            pnlOptions.PanelType = Torriro.Common.Controls.WizPanelType.Torriro;
            pnlOptions.Radius = 10;
            pnlOptions.Size = new System.Drawing.Size(171, 645);
            pnlOptions.TabIndex = 68;
            pnlOptions.HelpRequested += new System.Windows.Forms.HelpEventHandler(pnlOptions_HelpRequested);
            // 
            // btnSave
            // 
            btnSave.BackColor = System.Drawing.Color.Transparent;
            btnSave.BtnGlyph = (System.Drawing.Image)Torriro.Designer.Trace.Properties.Resources.btnSaveProject_BtnGlyph;
            btnSave.BtnImage = null;
            btnSave.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnSave.Checked = false;
            btnSave.CornerHighlightColor = System.Drawing.Color.Empty;
            btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            btnSave.FillColor = System.Drawing.Color.White;
            btnSave.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSave.ForeColor = System.Drawing.Color.White;
            btnSave.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Far;
            btnSave.GlyphOffsetX = 0;
            btnSave.GlyphOffsetY = 0;
            btnSave.HoverColor = System.Drawing.Color.Blue;
            btnSave.LabelOffsetX = 0;
            btnSave.LabelOffsetY = 0;
            btnSave.Location = new System.Drawing.Point(8, 63);
            btnSave.Name = "btnSave";
            btnSave.NumGlyphs = 1;
            btnSave.PopupControl = null;
            btnSave.PopupMenu = null;
            btnSave.ShowCornerHighlight = false;
            btnSave.SideTabCaption = "";
            btnSave.Size = new System.Drawing.Size(49, 34);
            btnSave.SplitPopupButton = false;
            btnSave.SuppressPopupGlyph = false;
            btnSave.TabDown = false;
            btnSave.TabIndex = 69;
            btnSave.ToggleOffText = "Off";
            btnSave.ToggleOnText = "On";
            btnSave.Type = Torriro.Common.Controls.WizButtonType.Trigger;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // btnExplodeAll
            // 
            btnExplodeAll.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            btnExplodeAll.BackColor = System.Drawing.Color.Transparent;
            btnExplodeAll.BtnGlyph = (System.Drawing.Image)resources.GetObject("btnExplodeAll.BtnGlyph");
            btnExplodeAll.BtnImage = null;
            btnExplodeAll.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnExplodeAll.Checked = false;
            btnExplodeAll.CornerHighlightColor = System.Drawing.Color.Empty;
            btnExplodeAll.Cursor = System.Windows.Forms.Cursors.Hand;
            btnExplodeAll.DialogResult = System.Windows.Forms.DialogResult.None;
            btnExplodeAll.FillColor = System.Drawing.Color.White;
            btnExplodeAll.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Far;
            btnExplodeAll.GlyphOffsetX = 0;
            btnExplodeAll.GlyphOffsetY = 0;
            btnExplodeAll.HoverColor = System.Drawing.Color.Blue;
            btnExplodeAll.LabelOffsetX = 0;
            btnExplodeAll.LabelOffsetY = 0;
            btnExplodeAll.Location = new System.Drawing.Point(61, 63);
            btnExplodeAll.Name = "btnExplodeAll";
            btnExplodeAll.NumGlyphs = 1;
            btnExplodeAll.PopupControl = null;
            btnExplodeAll.PopupMenu = null;
            btnExplodeAll.ShowCornerHighlight = false;
            btnExplodeAll.SideTabCaption = "";
            btnExplodeAll.Size = new System.Drawing.Size(49, 34);
            btnExplodeAll.SplitPopupButton = false;
            btnExplodeAll.SuppressPopupGlyph = false;
            btnExplodeAll.TabDown = false;
            btnExplodeAll.TabIndex = 68;
            btnExplodeAll.ToggleOffText = "Off";
            btnExplodeAll.ToggleOnText = "On";
            toolTip1.SetToolTip(btnExplodeAll, "Explode All");
            btnExplodeAll.Type = Torriro.Common.Controls.WizButtonType.Trigger;
            btnExplodeAll.Click += new System.EventHandler(explodeAllToolStripMenuItem_Click);
            // 
            // btnAutoJoinSegments
            // 
            btnAutoJoinSegments.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            btnAutoJoinSegments.BackColor = System.Drawing.Color.Transparent;
            btnAutoJoinSegments.BtnGlyph = (System.Drawing.Image)resources.GetObject("btnAutoJoinSegments.BtnGlyph");
            btnAutoJoinSegments.BtnImage = null;
            btnAutoJoinSegments.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnAutoJoinSegments.Checked = false;
            btnAutoJoinSegments.CornerHighlightColor = System.Drawing.Color.Empty;
            btnAutoJoinSegments.Cursor = System.Windows.Forms.Cursors.Hand;
            btnAutoJoinSegments.DialogResult = System.Windows.Forms.DialogResult.None;
            btnAutoJoinSegments.FillColor = System.Drawing.Color.White;
            btnAutoJoinSegments.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Far;
            btnAutoJoinSegments.GlyphOffsetX = 0;
            btnAutoJoinSegments.GlyphOffsetY = 0;
            btnAutoJoinSegments.HoverColor = System.Drawing.Color.Blue;
            btnAutoJoinSegments.LabelOffsetX = 0;
            btnAutoJoinSegments.LabelOffsetY = 0;
            btnAutoJoinSegments.Location = new System.Drawing.Point(114, 101);
            btnAutoJoinSegments.Name = "btnAutoJoinSegments";
            btnAutoJoinSegments.NumGlyphs = 1;
            btnAutoJoinSegments.PopupControl = null;
            btnAutoJoinSegments.PopupMenu = null;
            btnAutoJoinSegments.ShowCornerHighlight = false;
            btnAutoJoinSegments.SideTabCaption = "";
            btnAutoJoinSegments.Size = new System.Drawing.Size(49, 34);
            btnAutoJoinSegments.SplitPopupButton = false;
            btnAutoJoinSegments.SuppressPopupGlyph = false;
            btnAutoJoinSegments.TabDown = false;
            btnAutoJoinSegments.TabIndex = 67;
            btnAutoJoinSegments.ToggleOffText = "Off";
            btnAutoJoinSegments.ToggleOnText = "On";
            toolTip1.SetToolTip(btnAutoJoinSegments, "Auto join all segments");
            btnAutoJoinSegments.Type = Torriro.Common.Controls.WizButtonType.Trigger;
            btnAutoJoinSegments.Click += new System.EventHandler(autoJoinSegmentsToolStripMenuItem_Click);
            // 
            // btnSendToCMC
            // 
            btnSendToCMC.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            btnSendToCMC.BackColor = System.Drawing.Color.Transparent;
            btnSendToCMC.BtnGlyph = (System.Drawing.Image)resources.GetObject("btnSendToCMC.BtnGlyph");
            btnSendToCMC.BtnImage = null;
            btnSendToCMC.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            btnSendToCMC.Checked = false;
            btnSendToCMC.CornerHighlightColor = System.Drawing.Color.Empty;
            btnSendToCMC.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSendToCMC.DialogResult = System.Windows.Forms.DialogResult.None;
            btnSendToCMC.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(185)))), ((int)(((byte)(88)))));
            btnSendToCMC.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSendToCMC.ForeColor = System.Drawing.Color.White;
            btnSendToCMC.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Near;
            btnSendToCMC.GlyphOffsetX = 0;
            btnSendToCMC.GlyphOffsetY = 0;
            btnSendToCMC.HoverColor = System.Drawing.Color.Blue;
            btnSendToCMC.LabelOffsetX = -2;
            btnSendToCMC.LabelOffsetY = 0;
            btnSendToCMC.Location = new System.Drawing.Point(11, 23);
            btnSendToCMC.Name = "btnSendToCMC";
            btnSendToCMC.NumGlyphs = 1;
            btnSendToCMC.PopupControl = null;
            btnSendToCMC.PopupMenu = null;
            btnSendToCMC.ShowCornerHighlight = false;
            btnSendToCMC.SideTabCaption = "";
            btnSendToCMC.Size = new System.Drawing.Size(152, 34);
            btnSendToCMC.SplitPopupButton = false;
            btnSendToCMC.SuppressPopupGlyph = false;
            btnSendToCMC.TabDown = false;
            btnSendToCMC.TabIndex = 63;
            btnSendToCMC.Text = "Send To Cut";
            btnSendToCMC.ToggleOffText = "Off";
            btnSendToCMC.ToggleOnText = "On";
            btnSendToCMC.Type = Torriro.Common.Controls.WizButtonType.Trigger;
            btnSendToCMC.Click += new System.EventHandler(btnSendToCMC_Click);
            // 
            // btnDeleteElement
            // 
            btnDeleteElement.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            btnDeleteElement.BackColor = System.Drawing.Color.Transparent;
            btnDeleteElement.BtnGlyph = (System.Drawing.Image)resources.GetObject("btnDeleteElement.BtnGlyph");
            btnDeleteElement.BtnImage = null;
            btnDeleteElement.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnDeleteElement.Checked = false;
            btnDeleteElement.CornerHighlightColor = System.Drawing.Color.Empty;
            btnDeleteElement.Cursor = System.Windows.Forms.Cursors.Hand;
            btnDeleteElement.DialogResult = System.Windows.Forms.DialogResult.None;
            btnDeleteElement.FillColor = System.Drawing.Color.White;
            btnDeleteElement.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Far;
            btnDeleteElement.GlyphOffsetX = 0;
            btnDeleteElement.GlyphOffsetY = 0;
            btnDeleteElement.HoverColor = System.Drawing.Color.Blue;
            btnDeleteElement.LabelOffsetX = 0;
            btnDeleteElement.LabelOffsetY = 0;
            btnDeleteElement.Location = new System.Drawing.Point(8, 101);
            btnDeleteElement.Name = "btnDeleteElement";
            btnDeleteElement.NumGlyphs = 1;
            btnDeleteElement.PopupControl = null;
            btnDeleteElement.PopupMenu = null;
            btnDeleteElement.ShowCornerHighlight = false;
            btnDeleteElement.SideTabCaption = "";
            btnDeleteElement.Size = new System.Drawing.Size(49, 34);
            btnDeleteElement.SplitPopupButton = false;
            btnDeleteElement.SuppressPopupGlyph = false;
            btnDeleteElement.TabDown = false;
            btnDeleteElement.TabIndex = 9;
            btnDeleteElement.ToggleOffText = "Off";
            btnDeleteElement.ToggleOnText = "On";
            btnDeleteElement.Type = Torriro.Common.Controls.WizButtonType.Trigger;
            btnDeleteElement.Click += new System.EventHandler(btnDeleteElement_Click);
            // 
            // btnUndo
            // 
            btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            btnUndo.BackColor = System.Drawing.Color.Transparent;
            btnUndo.BtnGlyph = (System.Drawing.Image)resources.GetObject("btnUndo.BtnGlyph");
            btnUndo.BtnImage = null;
            btnUndo.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnUndo.Checked = false;
            btnUndo.CornerHighlightColor = System.Drawing.Color.Empty;
            btnUndo.Cursor = System.Windows.Forms.Cursors.Hand;
            btnUndo.DialogResult = System.Windows.Forms.DialogResult.None;
            btnUndo.FillColor = System.Drawing.Color.White;
            btnUndo.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Far;
            btnUndo.GlyphOffsetX = 0;
            btnUndo.GlyphOffsetY = 0;
            btnUndo.HoverColor = System.Drawing.Color.Blue;
            btnUndo.LabelOffsetX = 0;
            btnUndo.LabelOffsetY = 0;
            btnUndo.Location = new System.Drawing.Point(61, 101);
            btnUndo.Name = "btnUndo";
            btnUndo.NumGlyphs = 1;
            btnUndo.PopupControl = null;
            btnUndo.PopupMenu = null;
            btnUndo.ShowCornerHighlight = false;
            btnUndo.SideTabCaption = "";
            btnUndo.Size = new System.Drawing.Size(49, 34);
            btnUndo.SplitPopupButton = false;
            btnUndo.SuppressPopupGlyph = false;
            btnUndo.TabDown = false;
            btnUndo.TabIndex = 10;
            btnUndo.ToggleOffText = "Off";
            btnUndo.ToggleOnText = "On";
            btnUndo.Type = Torriro.Common.Controls.WizButtonType.Trigger;
            btnUndo.MouseDown += new System.Windows.Forms.MouseEventHandler(btnUndo_MouseDown);
            // 
            // btnAddTapeMeasure
            // 
            btnAddTapeMeasure.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            btnAddTapeMeasure.BackColor = System.Drawing.Color.Transparent;
            btnAddTapeMeasure.BtnGlyph = (System.Drawing.Image)resources.GetObject("btnAddTapeMeasure.BtnGlyph");
            btnAddTapeMeasure.BtnImage = null;
            btnAddTapeMeasure.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnAddTapeMeasure.Checked = false;
            btnAddTapeMeasure.CornerHighlightColor = System.Drawing.Color.Empty;
            btnAddTapeMeasure.Cursor = System.Windows.Forms.Cursors.Hand;
            btnAddTapeMeasure.DialogResult = System.Windows.Forms.DialogResult.None;
            btnAddTapeMeasure.FillColor = System.Drawing.Color.White;
            btnAddTapeMeasure.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Far;
            btnAddTapeMeasure.GlyphOffsetX = 0;
            btnAddTapeMeasure.GlyphOffsetY = 0;
            btnAddTapeMeasure.HoverColor = System.Drawing.Color.Blue;
            btnAddTapeMeasure.LabelOffsetX = 0;
            btnAddTapeMeasure.LabelOffsetY = 0;
            btnAddTapeMeasure.Location = new System.Drawing.Point(114, 63);
            btnAddTapeMeasure.Name = "btnAddTapeMeasure";
            btnAddTapeMeasure.NumGlyphs = 1;
            btnAddTapeMeasure.PopupControl = null;
            btnAddTapeMeasure.PopupMenu = null;
            btnAddTapeMeasure.ShowCornerHighlight = false;
            btnAddTapeMeasure.SideTabCaption = "";
            btnAddTapeMeasure.Size = new System.Drawing.Size(49, 34);
            btnAddTapeMeasure.SplitPopupButton = false;
            btnAddTapeMeasure.SuppressPopupGlyph = false;
            btnAddTapeMeasure.TabDown = false;
            btnAddTapeMeasure.TabIndex = 11;
            btnAddTapeMeasure.ToggleOffText = "Off";
            btnAddTapeMeasure.ToggleOnText = "On";
            btnAddTapeMeasure.Type = Torriro.Common.Controls.WizButtonType.Trigger;
            btnAddTapeMeasure.Click += new System.EventHandler(btnAddTapeMeasure_Click);
            // 
            // pnlBackground
            // 
            pnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            pnlBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            pnlBackground.Controls.Add(lblDesignBounds);
            pnlBackground.Controls.Add(btnDesignSizeSwap);
            pnlBackground.Controls.Add(edDesignHeight);
            pnlBackground.Controls.Add(lblHeight);
            pnlBackground.Controls.Add(edDesignWidth);
            pnlBackground.Controls.Add(lblWidth);
            pnlBackground.ForeColor = System.Drawing.Color.Black;
            pnlBackground.Location = new System.Drawing.Point(8, 336);
            pnlBackground.Name = "pnlBackground";
            pnlBackground.Size = new System.Drawing.Size(155, 134);
            pnlBackground.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Label;
            pnlBackground.TabIndex = 11;
            pnlBackground.TabStop = false;
            // 
            // lblDesignBounds
            // 
            lblDesignBounds.AutoSize = true;
            lblDesignBounds.Location = new System.Drawing.Point(0, 19);
            lblDesignBounds.Name = "lblDesignBounds";
            lblDesignBounds.Size = new System.Drawing.Size(95, 16);
            lblDesignBounds.TabIndex = 9;
            lblDesignBounds.Text = "Design Bounds:";
            // 
            // btnDesignSizeSwap
            // 
            btnDesignSizeSwap.BackColor = System.Drawing.Color.Transparent;
            btnDesignSizeSwap.BtnGlyph = (System.Drawing.Image)resources.GetObject("btnDesignSizeSwap.BtnGlyph");
            btnDesignSizeSwap.BtnImage = null;
            btnDesignSizeSwap.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            btnDesignSizeSwap.Checked = false;
            btnDesignSizeSwap.CornerHighlightColor = System.Drawing.Color.Empty;
            btnDesignSizeSwap.Cursor = System.Windows.Forms.Cursors.Hand;
            btnDesignSizeSwap.DialogResult = System.Windows.Forms.DialogResult.None;
            btnDesignSizeSwap.FillColor = System.Drawing.Color.White;
            btnDesignSizeSwap.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            btnDesignSizeSwap.GlyphOffsetX = 0;
            btnDesignSizeSwap.GlyphOffsetY = 0;
            btnDesignSizeSwap.HoverColor = System.Drawing.Color.Blue;
            btnDesignSizeSwap.LabelOffsetX = 0;
            btnDesignSizeSwap.LabelOffsetY = 0;
            btnDesignSizeSwap.Location = new System.Drawing.Point(52, 104);
            btnDesignSizeSwap.Name = "btnDesignSizeSwap";
            btnDesignSizeSwap.NumGlyphs = 1;
            btnDesignSizeSwap.PopupControl = null;
            btnDesignSizeSwap.PopupMenu = null;
            btnDesignSizeSwap.ShowCornerHighlight = false;
            btnDesignSizeSwap.SideTabCaption = "";
            btnDesignSizeSwap.Size = new System.Drawing.Size(104, 22);
            btnDesignSizeSwap.SplitPopupButton = false;
            btnDesignSizeSwap.SuppressPopupGlyph = false;
            btnDesignSizeSwap.TabDown = false;
            btnDesignSizeSwap.TabIndex = 8;
            btnDesignSizeSwap.TabStop = true;
            btnDesignSizeSwap.Text = "Swap";
            btnDesignSizeSwap.ToggleOffText = "Off";
            btnDesignSizeSwap.ToggleOnText = "On";
            btnDesignSizeSwap.Type = Torriro.Common.Controls.WizButtonType.Inline;
            btnDesignSizeSwap.Click += new System.EventHandler(btnDesignSizeSwap_Click);
            // 
            // edDesignHeight
            // 
            edDesignHeight.AltIncrement = 1F;
            edDesignHeight.BackColor = System.Drawing.SystemColors.ActiveCaption;
            edDesignHeight.ButtonsOnly = false;
            edDesignHeight.ButtonsUseParentFont = false;
            edDesignHeight.ButtonWidth = 18;
            edDesignHeight.CtrlIncrement = 1F;
            edDesignHeight.ImeMode = System.Windows.Forms.ImeMode.Off;
            edDesignHeight.Increment = 0.0625F;
            edDesignHeight.IntegerOnly = false;
            edDesignHeight.Location = new System.Drawing.Point(52, 75);
            edDesignHeight.MaximumValue = 9999F;
            edDesignHeight.MinimumValue = 0F;
            edDesignHeight.Name = "edDesignHeight";
            edDesignHeight.ReadOnly = false;
            edDesignHeight.SelectionLength = 0;
            edDesignHeight.Size = new System.Drawing.Size(103, 23);
            edDesignHeight.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Tile;
            edDesignHeight.TabIndex = 7;
            edDesignHeight.Value = 1F;
            edDesignHeight.ValueString = "1";
            edDesignHeight.ValueChanged += new System.EventHandler(DesignSize_ValueChanged);
            // 
            // lblHeight
            // 
            lblHeight.AutoSize = true;
            lblHeight.Location = new System.Drawing.Point(0, 77);
            lblHeight.Name = "lblHeight";
            lblHeight.Size = new System.Drawing.Size(48, 16);
            lblHeight.TabIndex = 6;
            lblHeight.Text = "Height:";
            // 
            // edDesignWidth
            // 
            edDesignWidth.AltIncrement = 1F;
            edDesignWidth.BackColor = System.Drawing.SystemColors.ActiveCaption;
            edDesignWidth.ButtonsOnly = false;
            edDesignWidth.ButtonsUseParentFont = false;
            edDesignWidth.ButtonWidth = 18;
            edDesignWidth.CtrlIncrement = 1F;
            edDesignWidth.ImeMode = System.Windows.Forms.ImeMode.Off;
            edDesignWidth.Increment = 0.0625F;
            edDesignWidth.IntegerOnly = false;
            edDesignWidth.Location = new System.Drawing.Point(52, 46);
            edDesignWidth.MaximumValue = 9999F;
            edDesignWidth.MinimumValue = 0F;
            edDesignWidth.Name = "edDesignWidth";
            edDesignWidth.ReadOnly = false;
            edDesignWidth.SelectionLength = 0;
            edDesignWidth.Size = new System.Drawing.Size(103, 23);
            edDesignWidth.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Tile;
            edDesignWidth.TabIndex = 5;
            edDesignWidth.Value = 1F;
            edDesignWidth.ValueString = "1";
            edDesignWidth.ValueChanged += new System.EventHandler(DesignSize_ValueChanged);
            // 
            // lblWidth
            // 
            lblWidth.AutoSize = true;
            lblWidth.Location = new System.Drawing.Point(0, 48);
            lblWidth.Name = "lblWidth";
            lblWidth.Size = new System.Drawing.Size(45, 16);
            lblWidth.TabIndex = 4;
            lblWidth.Text = "Width:";
            // 
            // pnlZoom
            // 
            pnlZoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            pnlZoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            pnlZoom.Controls.Add(btnZoomRect);
            pnlZoom.Controls.Add(btnZoonIn);
            pnlZoom.Controls.Add(btnZoonOut);
            pnlZoom.Controls.Add(btnZoomHome);
            pnlZoom.Controls.Add(traceZoomView);
            pnlZoom.ForeColor = System.Drawing.Color.Black;
            pnlZoom.Location = new System.Drawing.Point(8, 469);
            pnlZoom.Name = "pnlZoom";
            pnlZoom.Size = new System.Drawing.Size(155, 170);
            pnlZoom.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Label;
            pnlZoom.TabIndex = 45;
            pnlZoom.TabStop = false;
            // 
            // btnZoomRect
            // 
            btnZoomRect.BackColor = System.Drawing.Color.Transparent;
            btnZoomRect.BtnGlyph = (System.Drawing.Image)resources.GetObject("btnZoomRect.BtnGlyph");
            btnZoomRect.BtnImage = null;
            btnZoomRect.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnZoomRect.Checked = false;
            btnZoomRect.CornerHighlightColor = System.Drawing.Color.Empty;
            btnZoomRect.Cursor = System.Windows.Forms.Cursors.Hand;
            btnZoomRect.DialogResult = System.Windows.Forms.DialogResult.None;
            btnZoomRect.FillColor = System.Drawing.Color.White;
            btnZoomRect.ForeColor = System.Drawing.SystemColors.ControlText;
            btnZoomRect.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Far;
            btnZoomRect.GlyphOffsetX = 0;
            btnZoomRect.GlyphOffsetY = 0;
            btnZoomRect.HoverColor = System.Drawing.Color.Blue;
            btnZoomRect.LabelOffsetX = 0;
            btnZoomRect.LabelOffsetY = 0;
            btnZoomRect.Location = new System.Drawing.Point(0, 16);
            btnZoomRect.Name = "btnZoomRect";
            btnZoomRect.NumGlyphs = 1;
            btnZoomRect.PopupControl = null;
            btnZoomRect.PopupMenu = null;
            btnZoomRect.ShowCornerHighlight = false;
            btnZoomRect.SideTabCaption = "";
            btnZoomRect.Size = new System.Drawing.Size(36, 24);
            btnZoomRect.SplitPopupButton = false;
            btnZoomRect.SuppressPopupGlyph = false;
            btnZoomRect.TabDown = false;
            btnZoomRect.TabIndex = 53;
            btnZoomRect.ToggleOffText = "Off";
            btnZoomRect.ToggleOnText = "On";
            btnZoomRect.Type = Torriro.Common.Controls.WizButtonType.Trigger;
            btnZoomRect.Click += new System.EventHandler(btnZoomRect_Click);
            // 
            // btnZoonIn
            // 
            btnZoonIn.BackColor = System.Drawing.Color.Transparent;
            btnZoonIn.BtnGlyph = (System.Drawing.Image)resources.GetObject("btnZoonIn.BtnGlyph");
            btnZoonIn.BtnImage = null;
            btnZoonIn.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnZoonIn.Checked = false;
            btnZoonIn.CornerHighlightColor = System.Drawing.Color.Empty;
            btnZoonIn.Cursor = System.Windows.Forms.Cursors.Hand;
            btnZoonIn.DialogResult = System.Windows.Forms.DialogResult.None;
            btnZoonIn.FillColor = System.Drawing.Color.White;
            btnZoonIn.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Far;
            btnZoonIn.GlyphOffsetX = 0;
            btnZoonIn.GlyphOffsetY = 0;
            btnZoonIn.HoverColor = System.Drawing.Color.Blue;
            btnZoonIn.LabelOffsetX = 0;
            btnZoonIn.LabelOffsetY = 0;
            btnZoonIn.Location = new System.Drawing.Point(40, 16);
            btnZoonIn.Name = "btnZoonIn";
            btnZoonIn.NumGlyphs = 1;
            btnZoonIn.PopupControl = null;
            btnZoonIn.PopupMenu = null;
            btnZoonIn.ShowCornerHighlight = false;
            btnZoonIn.SideTabCaption = "";
            btnZoonIn.Size = new System.Drawing.Size(36, 24);
            btnZoonIn.SplitPopupButton = false;
            btnZoonIn.SuppressPopupGlyph = false;
            btnZoonIn.TabDown = false;
            btnZoonIn.TabIndex = 50;
            btnZoonIn.ToggleOffText = "Off";
            btnZoonIn.ToggleOnText = "On";
            btnZoonIn.Type = Torriro.Common.Controls.WizButtonType.Trigger;
            btnZoonIn.MouseDown += new System.Windows.Forms.MouseEventHandler(btnZoonIn_MouseDown);
            // 
            // btnZoonOut
            // 
            btnZoonOut.BackColor = System.Drawing.Color.Transparent;
            btnZoonOut.BtnGlyph = (System.Drawing.Image)resources.GetObject("btnZoonOut.BtnGlyph");
            btnZoonOut.BtnImage = null;
            btnZoonOut.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnZoonOut.Checked = false;
            btnZoonOut.CornerHighlightColor = System.Drawing.Color.Empty;
            btnZoonOut.Cursor = System.Windows.Forms.Cursors.Hand;
            btnZoonOut.DialogResult = System.Windows.Forms.DialogResult.None;
            btnZoonOut.FillColor = System.Drawing.Color.White;
            btnZoonOut.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Far;
            btnZoonOut.GlyphOffsetX = 0;
            btnZoonOut.GlyphOffsetY = 0;
            btnZoonOut.HoverColor = System.Drawing.Color.Blue;
            btnZoonOut.LabelOffsetX = 0;
            btnZoonOut.LabelOffsetY = 0;
            btnZoonOut.Location = new System.Drawing.Point(80, 16);
            btnZoonOut.Name = "btnZoonOut";
            btnZoonOut.NumGlyphs = 1;
            btnZoonOut.PopupControl = null;
            btnZoonOut.PopupMenu = null;
            btnZoonOut.ShowCornerHighlight = false;
            btnZoonOut.SideTabCaption = "";
            btnZoonOut.Size = new System.Drawing.Size(36, 24);
            btnZoonOut.SplitPopupButton = false;
            btnZoonOut.SuppressPopupGlyph = false;
            btnZoonOut.TabDown = false;
            btnZoonOut.TabIndex = 51;
            btnZoonOut.ToggleOffText = "Off";
            btnZoonOut.ToggleOnText = "On";
            btnZoonOut.Type = Torriro.Common.Controls.WizButtonType.Trigger;
            btnZoonOut.MouseDown += new System.Windows.Forms.MouseEventHandler(btnZoonOut_MouseDown);
            // 
            // btnZoomHome
            // 
            btnZoomHome.BackColor = System.Drawing.Color.Transparent;
            btnZoomHome.BtnGlyph = (System.Drawing.Image)resources.GetObject("btnZoomHome.BtnGlyph");
            btnZoomHome.BtnImage = null;
            btnZoomHome.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnZoomHome.Checked = false;
            btnZoomHome.CornerHighlightColor = System.Drawing.Color.Empty;
            btnZoomHome.Cursor = System.Windows.Forms.Cursors.Hand;
            btnZoomHome.DialogResult = System.Windows.Forms.DialogResult.None;
            btnZoomHome.FillColor = System.Drawing.Color.White;
            btnZoomHome.ForeColor = System.Drawing.SystemColors.ControlText;
            btnZoomHome.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Far;
            btnZoomHome.GlyphOffsetX = 0;
            btnZoomHome.GlyphOffsetY = 0;
            btnZoomHome.HoverColor = System.Drawing.Color.Blue;
            btnZoomHome.LabelOffsetX = 0;
            btnZoomHome.LabelOffsetY = 0;
            btnZoomHome.Location = new System.Drawing.Point(120, 16);
            btnZoomHome.Name = "btnZoomHome";
            btnZoomHome.NumGlyphs = 1;
            btnZoomHome.PopupControl = null;
            btnZoomHome.PopupMenu = null;
            btnZoomHome.ShowCornerHighlight = false;
            btnZoomHome.SideTabCaption = "";
            btnZoomHome.Size = new System.Drawing.Size(36, 24);
            btnZoomHome.SplitPopupButton = false;
            btnZoomHome.SuppressPopupGlyph = false;
            btnZoomHome.TabDown = false;
            btnZoomHome.TabIndex = 52;
            btnZoomHome.ToggleOffText = "Off";
            btnZoomHome.ToggleOnText = "On";
            btnZoomHome.Type = Torriro.Common.Controls.WizButtonType.Trigger;
            btnZoomHome.Click += new System.EventHandler(btnZoomHome_Click);
            // 
            // traceZoomView
            // 
            traceZoomView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            traceZoomView.BackColor = System.Drawing.SystemColors.ButtonShadow;
            traceZoomView.Editor = null;
            traceZoomView.Location = new System.Drawing.Point(0, 46);
            traceZoomView.Name = "traceZoomView";
            traceZoomView.Size = new System.Drawing.Size(155, 123);
            traceZoomView.TabIndex = 48;
            traceZoomView.Text = "projectZoomView1";
            // 
            // pnlLayer
            // 
            pnlLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            pnlLayer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            pnlLayer.Controls.Add(toggleShowTangents);
            pnlLayer.Controls.Add(toggleDynamicOutsides);
            pnlLayer.Controls.Add(toggleViewFront);
            pnlLayer.ForeColor = System.Drawing.Color.Black;
            pnlLayer.Location = new System.Drawing.Point(8, 142);
            pnlLayer.Name = "pnlLayer";
            pnlLayer.Size = new System.Drawing.Size(155, 156);
            pnlLayer.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Label;
            pnlLayer.TabIndex = 1;
            pnlLayer.TabStop = false;
            // 
            // toggleShowTangents
            // 
            toggleShowTangents.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            toggleShowTangents.BackColor = System.Drawing.Color.Transparent;
            toggleShowTangents.BtnGlyph = (System.Drawing.Image)resources.GetObject("toggleShowTangents.BtnGlyph");
            toggleShowTangents.BtnImage = null;
            toggleShowTangents.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            toggleShowTangents.Checked = false;
            toggleShowTangents.CornerHighlightColor = System.Drawing.Color.Empty;
            toggleShowTangents.Cursor = System.Windows.Forms.Cursors.Hand;
            toggleShowTangents.DialogResult = System.Windows.Forms.DialogResult.None;
            toggleShowTangents.FillColor = System.Drawing.Color.White;
            toggleShowTangents.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Near;
            toggleShowTangents.GlyphOffsetX = 0;
            toggleShowTangents.GlyphOffsetY = 0;
            toggleShowTangents.HoverColor = System.Drawing.Color.Blue;
            toggleShowTangents.LabelOffsetX = 0;
            toggleShowTangents.LabelOffsetY = 0;
            toggleShowTangents.Location = new System.Drawing.Point(6, 92);
            toggleShowTangents.Name = "toggleShowTangents";
            toggleShowTangents.NumGlyphs = 1;
            toggleShowTangents.PopupControl = null;
            toggleShowTangents.PopupMenu = null;
            toggleShowTangents.ShowCornerHighlight = false;
            toggleShowTangents.SideTabCaption = "";
            toggleShowTangents.Size = new System.Drawing.Size(143, 25);
            toggleShowTangents.SplitPopupButton = false;
            toggleShowTangents.SuppressPopupGlyph = false;
            toggleShowTangents.TabDown = false;
            toggleShowTangents.TabIndex = 70;
            toggleShowTangents.ToggleOffText = "Off";
            toggleShowTangents.ToggleOnText = "On";
            toggleShowTangents.Type = Torriro.Common.Controls.WizButtonType.CheckBox;
            toggleShowTangents.Click += new System.EventHandler(toggleShowTangents_Click);
            // 
            // toggleDynamicOutsides
            // 
            toggleDynamicOutsides.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            toggleDynamicOutsides.BackColor = System.Drawing.Color.Transparent;
            toggleDynamicOutsides.BtnGlyph = (System.Drawing.Image)resources.GetObject("toggleDynamicOutsides.BtnGlyph");
            toggleDynamicOutsides.BtnImage = null;
            toggleDynamicOutsides.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            toggleDynamicOutsides.Checked = false;
            toggleDynamicOutsides.CornerHighlightColor = System.Drawing.Color.Empty;
            toggleDynamicOutsides.Cursor = System.Windows.Forms.Cursors.Hand;
            toggleDynamicOutsides.DialogResult = System.Windows.Forms.DialogResult.None;
            toggleDynamicOutsides.FillColor = System.Drawing.Color.White;
            toggleDynamicOutsides.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Near;
            toggleDynamicOutsides.GlyphOffsetX = 0;
            toggleDynamicOutsides.GlyphOffsetY = 0;
            toggleDynamicOutsides.HoverColor = System.Drawing.Color.Blue;
            toggleDynamicOutsides.LabelOffsetX = 0;
            toggleDynamicOutsides.LabelOffsetY = 0;
            toggleDynamicOutsides.Location = new System.Drawing.Point(6, 53);
            toggleDynamicOutsides.Name = "toggleDynamicOutsides";
            toggleDynamicOutsides.NumGlyphs = 2;
            toggleDynamicOutsides.PopupControl = null;
            toggleDynamicOutsides.PopupMenu = null;
            toggleDynamicOutsides.ShowCornerHighlight = false;
            toggleDynamicOutsides.SideTabCaption = "";
            toggleDynamicOutsides.Size = new System.Drawing.Size(143, 25);
            toggleDynamicOutsides.SplitPopupButton = false;
            toggleDynamicOutsides.SuppressPopupGlyph = false;
            toggleDynamicOutsides.TabDown = false;
            toggleDynamicOutsides.TabIndex = 15;
            toggleDynamicOutsides.ToggleOffText = "Off";
            toggleDynamicOutsides.ToggleOnText = "On";
            toggleDynamicOutsides.Type = Torriro.Common.Controls.WizButtonType.CheckBox;
            toggleDynamicOutsides.Click += new System.EventHandler(toggleDynamicOutsides_Click);
            // 
            // toggleViewFront
            // 
            toggleViewFront.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            toggleViewFront.BackColor = System.Drawing.Color.Transparent;
            toggleViewFront.BtnGlyph = (System.Drawing.Image)resources.GetObject("toggleViewFront.BtnGlyph");
            toggleViewFront.BtnImage = null;
            toggleViewFront.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            toggleViewFront.Checked = true;
            toggleViewFront.CornerHighlightColor = System.Drawing.Color.Empty;
            toggleViewFront.Cursor = System.Windows.Forms.Cursors.Default;
            toggleViewFront.DialogResult = System.Windows.Forms.DialogResult.None;
            toggleViewFront.FillColor = System.Drawing.Color.White;
            toggleViewFront.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Near;
            toggleViewFront.GlyphOffsetX = 0;
            toggleViewFront.GlyphOffsetY = 0;
            toggleViewFront.HoverColor = System.Drawing.Color.Blue;
            toggleViewFront.LabelOffsetX = 0;
            toggleViewFront.LabelOffsetY = 0;
            toggleViewFront.Location = new System.Drawing.Point(6, 22);
            toggleViewFront.Name = "toggleViewFront";
            toggleViewFront.NumGlyphs = 1;
            toggleViewFront.PopupControl = null;
            toggleViewFront.PopupMenu = null;
            toggleViewFront.ShowCornerHighlight = false;
            toggleViewFront.SideTabCaption = "";
            toggleViewFront.Size = new System.Drawing.Size(143, 25);
            toggleViewFront.SplitPopupButton = false;
            toggleViewFront.SuppressPopupGlyph = false;
            toggleViewFront.TabDown = true;
            toggleViewFront.TabIndex = 13;
            toggleViewFront.ToggleOffText = "Off";
            toggleViewFront.ToggleOnText = "On";
            toggleViewFront.Type = Torriro.Common.Controls.WizButtonType.CheckBox;
            toggleViewFront.Click += new System.EventHandler(toggleViewFront_Click);
            // 
            // menuMain
            // 
            menuMain.BackColor = System.Drawing.Color.Transparent;
            menuMain.Dock = System.Windows.Forms.DockStyle.None;
            menuMain.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { fileToolStripMenuItem, letterMatToolStripMenuItem, editToolStripMenuItem, viewToolStripMenuItem, helpToolStripMenuItem });
            menuMain.Location = new System.Drawing.Point(115, 4);
            menuMain.Name = "menuMain";
            menuMain.Size = new System.Drawing.Size(266, 24);
            menuMain.TabIndex = 69;
            menuMain.Text = "wizMainMenu1";
            menuMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(menuMain_ItemClicked);
            menuMain.HelpRequested += new System.Windows.Forms.HelpEventHandler(menuMain_HelpRequested);
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { loadToolStripMenuItem, toolStripMenuItem2, saveToolStripMenuItem, saveAsToolStripMenuItem, toolStripSeparator3, clearAllToolStripMenuItem, clearDesignToolStripMenuItem, clearImageToolStripMenuItem, toolStripSeparator4, sendToCMCToolStripMenuItem, toolStripSeparator7, exitToolStripMenuItem });
            fileToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            fileToolStripMenuItem.Text = "File";
            // 
            // loadToolStripMenuItem
            // 
            loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            loadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            loadToolStripMenuItem.Text = "Open";
            loadToolStripMenuItem.Click += new System.EventHandler(loadToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
            // 
            // saveToolStripMenuItem
            // 
            saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            saveToolStripMenuItem.Text = "&Save";
            saveToolStripMenuItem.Click += new System.EventHandler(saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            saveAsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            saveAsToolStripMenuItem.Text = "Save &As";
            saveAsToolStripMenuItem.Click += new System.EventHandler(saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // clearAllToolStripMenuItem
            // 
            clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            clearAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            clearAllToolStripMenuItem.Text = "Clear All";
            clearAllToolStripMenuItem.Click += new System.EventHandler(clearAllToolStripMenuItem_Click);
            // 
            // clearDesignToolStripMenuItem
            // 
            clearDesignToolStripMenuItem.Name = "clearDesignToolStripMenuItem";
            clearDesignToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            clearDesignToolStripMenuItem.Text = "Clear Design";
            clearDesignToolStripMenuItem.Click += new System.EventHandler(clearDesignToolStripMenuItem_Click);
            // 
            // clearImageToolStripMenuItem
            // 
            clearImageToolStripMenuItem.Name = "clearImageToolStripMenuItem";
            clearImageToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            clearImageToolStripMenuItem.Text = "Clear Image";
            clearImageToolStripMenuItem.Click += new System.EventHandler(clearImageToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(149, 6);
            // 
            // sendToCMCToolStripMenuItem
            // 
            sendToCMCToolStripMenuItem.Name = "sendToCMCToolStripMenuItem";
            sendToCMCToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            sendToCMCToolStripMenuItem.Text = "Send To CMC";
            sendToCMCToolStripMenuItem.Click += new System.EventHandler(btnSendToCMC_Click);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(149, 6);
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            exitToolStripMenuItem.Text = "Exit";
            exitToolStripMenuItem.Click += new System.EventHandler(exitToolStripMenuItem_Click);
            // 
            // letterMatToolStripMenuItem
            // 
            letterMatToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { loadLetterMatFileToolStripMenuItem, clearCurrentLMXToolStripMenuItem, addLettersToDesignToolStripMenuItem, saveLMXFileToolStripMenuItem, setLMXPropertiesToolStripMenuItem, setOrnamentBaselineToolStripMenuItem, setHorizontalBaselineToolStripMenuItem, creatorModeToolStripMenuItem });
            letterMatToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            letterMatToolStripMenuItem.Name = "letterMatToolStripMenuItem";
            letterMatToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            letterMatToolStripMenuItem.Text = "LetterMat";
            // 
            // loadLetterMatFileToolStripMenuItem
            // 
            loadLetterMatFileToolStripMenuItem.Name = "loadLetterMatFileToolStripMenuItem";
            loadLetterMatFileToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            loadLetterMatFileToolStripMenuItem.Text = "Load LetterMat File";
            loadLetterMatFileToolStripMenuItem.Click += new System.EventHandler(loadLetterMatFileToolStripMenuItem_Click);
            // 
            // clearCurrentLMXToolStripMenuItem
            // 
            clearCurrentLMXToolStripMenuItem.Name = "clearCurrentLMXToolStripMenuItem";
            clearCurrentLMXToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            clearCurrentLMXToolStripMenuItem.Text = "Clear Current LMX";
            clearCurrentLMXToolStripMenuItem.Click += new System.EventHandler(clearCurrentLMXToolStripMenuItem_Click);
            // 
            // addLettersToDesignToolStripMenuItem
            // 
            addLettersToDesignToolStripMenuItem.Name = "addLettersToDesignToolStripMenuItem";
            addLettersToDesignToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            addLettersToDesignToolStripMenuItem.Text = "Set Design To Font Letters";
            addLettersToDesignToolStripMenuItem.Click += new System.EventHandler(addLettersToDesignToolStripMenuItem_Click);
            // 
            // saveLMXFileToolStripMenuItem
            // 
            saveLMXFileToolStripMenuItem.Name = "saveLMXFileToolStripMenuItem";
            saveLMXFileToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            saveLMXFileToolStripMenuItem.Text = "Save LMX File";
            saveLMXFileToolStripMenuItem.Click += new System.EventHandler(saveLMXFileToolStripMenuItem_Click);
            // 
            // setLMXPropertiesToolStripMenuItem
            // 
            setLMXPropertiesToolStripMenuItem.Name = "setLMXPropertiesToolStripMenuItem";
            setLMXPropertiesToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            setLMXPropertiesToolStripMenuItem.Text = "Set LMX Properties";
            setLMXPropertiesToolStripMenuItem.Click += new System.EventHandler(setLMXPropertiesToolStripMenuItem_Click);
            // 
            // setOrnamentBaselineToolStripMenuItem
            // 
            setOrnamentBaselineToolStripMenuItem.Name = "setOrnamentBaselineToolStripMenuItem";
            setOrnamentBaselineToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            setOrnamentBaselineToolStripMenuItem.Text = "Set Ornament Baseline";
            setOrnamentBaselineToolStripMenuItem.Click += new System.EventHandler(setOrnamentBaselineToolStripMenuItem_Click);
            // 
            // setHorizontalBaselineToolStripMenuItem
            // 
            setHorizontalBaselineToolStripMenuItem.Name = "setHorizontalBaselineToolStripMenuItem";
            setHorizontalBaselineToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            setHorizontalBaselineToolStripMenuItem.Text = "Set Horizontal Baseline";
            setHorizontalBaselineToolStripMenuItem.Click += new System.EventHandler(setHorizontalBaselineToolStripMenuItem_Click);
            // 
            // creatorModeToolStripMenuItem
            // 
            creatorModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { standardModeToolStripMenuItem, cutArtModeToolStripMenuItem, letterMatModeToolStripMenuItem, ornamentModeToolStripMenuItem, cornerOrnamentModeToolStripMenuItem });
            creatorModeToolStripMenuItem.Name = "creatorModeToolStripMenuItem";
            creatorModeToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            creatorModeToolStripMenuItem.Text = "Creator Mode";
            // 
            // standardModeToolStripMenuItem
            // 
            standardModeToolStripMenuItem.Name = "standardModeToolStripMenuItem";
            standardModeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            standardModeToolStripMenuItem.Tag = "0";
            standardModeToolStripMenuItem.Text = "Standard";
            standardModeToolStripMenuItem.Click += new System.EventHandler(setCreatorMode_Click);
            // 
            // cutArtModeToolStripMenuItem
            // 
            cutArtModeToolStripMenuItem.Name = "cutArtModeToolStripMenuItem";
            cutArtModeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            cutArtModeToolStripMenuItem.Tag = "1";
            cutArtModeToolStripMenuItem.Text = "CutArt";
            cutArtModeToolStripMenuItem.Click += new System.EventHandler(setCreatorMode_Click);
            // 
            // letterMatModeToolStripMenuItem
            // 
            letterMatModeToolStripMenuItem.Name = "letterMatModeToolStripMenuItem";
            letterMatModeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            letterMatModeToolStripMenuItem.Tag = "2";
            letterMatModeToolStripMenuItem.Text = "LetterMat";
            letterMatModeToolStripMenuItem.Click += new System.EventHandler(setCreatorMode_Click);
            // 
            // ornamentModeToolStripMenuItem
            // 
            ornamentModeToolStripMenuItem.Name = "ornamentModeToolStripMenuItem";
            ornamentModeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            ornamentModeToolStripMenuItem.Tag = "3";
            ornamentModeToolStripMenuItem.Text = "Side Ornament";
            ornamentModeToolStripMenuItem.Click += new System.EventHandler(setCreatorMode_Click);
            // 
            // cornerOrnamentModeToolStripMenuItem
            // 
            cornerOrnamentModeToolStripMenuItem.Name = "cornerOrnamentModeToolStripMenuItem";
            cornerOrnamentModeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            cornerOrnamentModeToolStripMenuItem.Tag = "4";
            cornerOrnamentModeToolStripMenuItem.Text = "Corner Ornament";
            cornerOrnamentModeToolStripMenuItem.Click += new System.EventHandler(setCreatorMode_Click);
            // 
            // editToolStripMenuItem
            // 
            editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { convertArcsToSplinesToolStripMenuItem, breakAllIntersectionsToolStripMenuItem, tangifyAllCircuitsToolStripMenuItem, autoJoinSegmentsToolStripMenuItem, explodeAllToolStripMenuItem, flipDesignToolStripMenuItem, toolStripSeparator8, addTapeMeasureToolStripMenuItem, changeMarginsToolStripMenuItem, toolStripSeparator6, cutToolStripMenuItem, copyToolStripMenuItem, pasteToolStripMenuItem, toolStripSeparator1, selectAllToolStripMenuItem, selectNoneToolStripMenuItem, toolStripSeparator5, undoToolStripMenuItem, redoToolStripMenuItem });
            editToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            editToolStripMenuItem.Name = "editToolStripMenuItem";
            editToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            editToolStripMenuItem.Text = "Edit";
            // 
            // convertArcsToSplinesToolStripMenuItem
            // 
            convertArcsToSplinesToolStripMenuItem.Name = "convertArcsToSplinesToolStripMenuItem";
            convertArcsToSplinesToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            convertArcsToSplinesToolStripMenuItem.Text = "Convert Arcs To Splines";
            convertArcsToSplinesToolStripMenuItem.Click += new System.EventHandler(convertArcsToSplinesToolStripMenuItem_Click);
            // 
            // breakAllIntersectionsToolStripMenuItem
            // 
            breakAllIntersectionsToolStripMenuItem.Name = "breakAllIntersectionsToolStripMenuItem";
            breakAllIntersectionsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            breakAllIntersectionsToolStripMenuItem.Text = "Break All Intersections";
            breakAllIntersectionsToolStripMenuItem.Click += new System.EventHandler(breakAllIntersectionsToolStripMenuItem_Click);
            // 
            // tangifyAllCircuitsToolStripMenuItem
            // 
            tangifyAllCircuitsToolStripMenuItem.Name = "tangifyAllCircuitsToolStripMenuItem";
            tangifyAllCircuitsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            tangifyAllCircuitsToolStripMenuItem.Text = "Tangify All Circuits";
            tangifyAllCircuitsToolStripMenuItem.Click += new System.EventHandler(tangifyAllCircuitsToolStripMenuItem_Click);
            // 
            // autoJoinSegmentsToolStripMenuItem
            // 
            autoJoinSegmentsToolStripMenuItem.Name = "autoJoinSegmentsToolStripMenuItem";
            autoJoinSegmentsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            autoJoinSegmentsToolStripMenuItem.Text = "Auto Join Segments";
            autoJoinSegmentsToolStripMenuItem.Click += new System.EventHandler(autoJoinSegmentsToolStripMenuItem_Click);
            // 
            // explodeAllToolStripMenuItem
            // 
            explodeAllToolStripMenuItem.Name = "explodeAllToolStripMenuItem";
            explodeAllToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            explodeAllToolStripMenuItem.Text = "Explode All";
            explodeAllToolStripMenuItem.Click += new System.EventHandler(explodeAllToolStripMenuItem_Click);
            // 
            // flipDesignToolStripMenuItem
            // 
            flipDesignToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { verticalToolStripMenuItem, horizontalToolStripMenuItem });
            flipDesignToolStripMenuItem.Name = "flipDesignToolStripMenuItem";
            flipDesignToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            flipDesignToolStripMenuItem.Text = "Flip Design";
            // 
            // verticalToolStripMenuItem
            // 
            verticalToolStripMenuItem.Name = "verticalToolStripMenuItem";
            verticalToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            verticalToolStripMenuItem.Text = "Vertical";
            verticalToolStripMenuItem.Click += new System.EventHandler(verticalToolStripMenuItem_Click);
            // 
            // horizontalToolStripMenuItem
            // 
            horizontalToolStripMenuItem.Name = "horizontalToolStripMenuItem";
            horizontalToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            horizontalToolStripMenuItem.Text = "Horizontal";
            horizontalToolStripMenuItem.Click += new System.EventHandler(horizontalToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(208, 6);
            // 
            // addTapeMeasureToolStripMenuItem
            // 
            addTapeMeasureToolStripMenuItem.Name = "addTapeMeasureToolStripMenuItem";
            addTapeMeasureToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            addTapeMeasureToolStripMenuItem.Text = "Add Tape Measure";
            addTapeMeasureToolStripMenuItem.Click += new System.EventHandler(btnAddTapeMeasure_Click);
            // 
            // changeMarginsToolStripMenuItem
            // 
            changeMarginsToolStripMenuItem.Name = "changeMarginsToolStripMenuItem";
            changeMarginsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            changeMarginsToolStripMenuItem.Text = "Change Margin Size";
            changeMarginsToolStripMenuItem.Click += new System.EventHandler(changeMarginsToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(208, 6);
            // 
            // cutToolStripMenuItem
            // 
            cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
            cutToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            cutToolStripMenuItem.Text = "Cut";
            cutToolStripMenuItem.Click += new System.EventHandler(cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            copyToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            copyToolStripMenuItem.Text = "Copy";
            copyToolStripMenuItem.Click += new System.EventHandler(copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            pasteToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            pasteToolStripMenuItem.Text = "Paste";
            pasteToolStripMenuItem.Click += new System.EventHandler(pasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(208, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            selectAllToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            selectAllToolStripMenuItem.Text = "Select All";
            selectAllToolStripMenuItem.Click += new System.EventHandler(selectAllToolStripMenuItem_Click);
            // 
            // selectNoneToolStripMenuItem
            // 
            selectNoneToolStripMenuItem.Name = "selectNoneToolStripMenuItem";
            selectNoneToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            selectNoneToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            selectNoneToolStripMenuItem.Text = "Select None";
            selectNoneToolStripMenuItem.Click += new System.EventHandler(selectNoneToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(208, 6);
            // 
            // undoToolStripMenuItem
            // 
            undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control)));
            undoToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            undoToolStripMenuItem.Text = "Undo";
            undoToolStripMenuItem.Click += new System.EventHandler(undoToolStripMenuItem_Click);
            // 
            // redoToolStripMenuItem
            // 
            redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            redoToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            redoToolStripMenuItem.Text = "Redo";
            redoToolStripMenuItem.Click += new System.EventHandler(redoToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { continuousDrawingToolStripMenuItem, autoAlignCircuitsToolStripMenuItem, toolStripSeparator2, showControlPointsToolStripMenuItem, showStartPointsToolStripMenuItem, showCutOrderNumbersToolStripMenuItem, showRulersToolStripMenuItem });
            viewToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            viewToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            viewToolStripMenuItem.Text = "Options";
            // 
            // continuousDrawingToolStripMenuItem
            // 
            continuousDrawingToolStripMenuItem.Name = "continuousDrawingToolStripMenuItem";
            continuousDrawingToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            continuousDrawingToolStripMenuItem.Text = "Continuous Drawing";
            continuousDrawingToolStripMenuItem.Click += new System.EventHandler(continuousDrawingToolStripMenuItem_Click);
            // 
            // autoAlignCircuitsToolStripMenuItem
            // 
            autoAlignCircuitsToolStripMenuItem.Name = "autoAlignCircuitsToolStripMenuItem";
            autoAlignCircuitsToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            autoAlignCircuitsToolStripMenuItem.Text = "Auto Align Circuits";
            autoAlignCircuitsToolStripMenuItem.Click += new System.EventHandler(autoAlignCircuitsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(218, 6);
            // 
            // showControlPointsToolStripMenuItem
            // 
            showControlPointsToolStripMenuItem.Name = "showControlPointsToolStripMenuItem";
            showControlPointsToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            showControlPointsToolStripMenuItem.Text = "Show Control Points";
            showControlPointsToolStripMenuItem.Click += new System.EventHandler(showControlPointsToolStripMenuItem_Click);
            // 
            // showStartPointsToolStripMenuItem
            // 
            showStartPointsToolStripMenuItem.Name = "showStartPointsToolStripMenuItem";
            showStartPointsToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            showStartPointsToolStripMenuItem.Text = "Show Start Points";
            showStartPointsToolStripMenuItem.Click += new System.EventHandler(showStartPointsToolStripMenuItem_Click);
            // 
            // showCutOrderNumbersToolStripMenuItem
            // 
            showCutOrderNumbersToolStripMenuItem.Name = "showCutOrderNumbersToolStripMenuItem";
            showCutOrderNumbersToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            showCutOrderNumbersToolStripMenuItem.Text = "Show Cut Order Numbers";
            showCutOrderNumbersToolStripMenuItem.Click += new System.EventHandler(showCutOrderNumbersToolStripMenuItem_Click);
            // 
            // showRulersToolStripMenuItem
            // 
            showRulersToolStripMenuItem.Name = "showRulersToolStripMenuItem";
            showRulersToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            showRulersToolStripMenuItem.Text = "Show Rulers";
            showRulersToolStripMenuItem.Click += new System.EventHandler(showRulersToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { manualToolStripMenuItem, frameshopHelpToolStripMenuItem, torriroKnowledgeBaseToolStripMenuItem, torriroWebToolStripMenuItem });
            helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            helpToolStripMenuItem.Text = "Help";
            // 
            // manualToolStripMenuItem
            // 
            manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            manualToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            manualToolStripMenuItem.Text = "Manual";
            manualToolStripMenuItem.Click += new System.EventHandler(manualToolStripMenuItem_Click);
            // 
            // frameshopHelpToolStripMenuItem
            // 
            frameshopHelpToolStripMenuItem.Name = "frameshopHelpToolStripMenuItem";
            frameshopHelpToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            frameshopHelpToolStripMenuItem.Text = "&FrameShop Online Help";
            frameshopHelpToolStripMenuItem.Click += new System.EventHandler(frameshopHelpToolStripMenuItem_Click);
            // 
            // torriroKnowledgeBaseToolStripMenuItem
            // 
            torriroKnowledgeBaseToolStripMenuItem.Name = "torriroKnowledgeBaseToolStripMenuItem";
            torriroKnowledgeBaseToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            torriroKnowledgeBaseToolStripMenuItem.Text = "Vendor Knowledge Base";
            torriroKnowledgeBaseToolStripMenuItem.Click += new System.EventHandler(torriroKnowledgeBaseToolStripMenuItem_Click);
            // 
            // torriroWebToolStripMenuItem
            // 
            torriroWebToolStripMenuItem.Name = "torriroWebToolStripMenuItem";
            torriroWebToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            torriroWebToolStripMenuItem.Text = "www.vendor.example";
            torriroWebToolStripMenuItem.Click += new System.EventHandler(torriroWebToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(220, 6);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(210, 6);
            // 
            // btnNav5
            // 
            btnNav5.BackColor = System.Drawing.Color.Transparent;
            btnNav5.BtnGlyph = null;
            btnNav5.BtnImage = null;
            btnNav5.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            btnNav5.Checked = false;
            btnNav5.CornerHighlightColor = System.Drawing.Color.Empty;
            btnNav5.Cursor = System.Windows.Forms.Cursors.Hand;
            btnNav5.DialogResult = System.Windows.Forms.DialogResult.None;
            btnNav5.FillColor = System.Drawing.Color.White;
            btnNav5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnNav5.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            btnNav5.GlyphOffsetX = 0;
            btnNav5.GlyphOffsetY = 0;
            btnNav5.HoverColor = System.Drawing.Color.LightSteelBlue;
            btnNav5.LabelOffsetX = 0;
            btnNav5.LabelOffsetY = 0;
            btnNav5.Location = new System.Drawing.Point(595, 34);
            btnNav5.Name = "btnNav5";
            btnNav5.NumGlyphs = 1;
            btnNav5.PopupControl = null;
            btnNav5.PopupMenu = null;
            btnNav5.ShowCornerHighlight = false;
            btnNav5.SideTabCaption = "";
            btnNav5.Size = new System.Drawing.Size(143, 23);
            btnNav5.SplitPopupButton = false;
            btnNav5.SuppressPopupGlyph = false;
            btnNav5.TabDown = false;
            btnNav5.TabIndex = 71;
            btnNav5.Text = "LetterMat";
            btnNav5.ToggleOffText = "Off";
            btnNav5.ToggleOnText = "On";
            btnNav5.Type = Torriro.Common.Controls.WizButtonType.Tab;
            btnNav5.Click += new System.EventHandler(btnNav_Click);
            // 
            // btnNav4
            // 
            btnNav4.BackColor = System.Drawing.Color.Transparent;
            btnNav4.BtnGlyph = null;
            btnNav4.BtnImage = null;
            btnNav4.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            btnNav4.Checked = false;
            btnNav4.CornerHighlightColor = System.Drawing.Color.Empty;
            btnNav4.Cursor = System.Windows.Forms.Cursors.Hand;
            btnNav4.DialogResult = System.Windows.Forms.DialogResult.None;
            btnNav4.FillColor = System.Drawing.Color.White;
            btnNav4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnNav4.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            btnNav4.GlyphOffsetX = 0;
            btnNav4.GlyphOffsetY = 0;
            btnNav4.HoverColor = System.Drawing.Color.LightSteelBlue;
            btnNav4.LabelOffsetX = 0;
            btnNav4.LabelOffsetY = 0;
            btnNav4.Location = new System.Drawing.Point(450, 34);
            btnNav4.Name = "btnNav4";
            btnNav4.NumGlyphs = 1;
            btnNav4.PopupControl = null;
            btnNav4.PopupMenu = null;
            btnNav4.ShowCornerHighlight = false;
            btnNav4.SideTabCaption = "";
            btnNav4.Size = new System.Drawing.Size(143, 23);
            btnNav4.SplitPopupButton = false;
            btnNav4.SuppressPopupGlyph = false;
            btnNav4.TabDown = false;
            btnNav4.TabIndex = 72;
            btnNav4.Text = "Vectorize";
            btnNav4.ToggleOffText = "Off";
            btnNav4.ToggleOnText = "On";
            btnNav4.Type = Torriro.Common.Controls.WizButtonType.Tab;
            btnNav4.Click += new System.EventHandler(btnNav_Click);
            // 
            // pnlMode
            // 
            pnlMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            pnlMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            pnlMode.Caption = "";
            pnlMode.Controls.Add(btnBackToDesigner);
            pnlMode.Controls.Add(lblModeDetails);
            pnlMode.Controls.Add(lblMode);
            pnlMode.ForeColor = System.Drawing.Color.Black;
            pnlMode.Location = new System.Drawing.Point(1, 34);
            pnlMode.Margin = new System.Windows.Forms.Padding(2);
            pnlMode.Name = "pnlMode";
            pnlMode.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            pnlMode.PanelType = Torriro.Common.Controls.WizPanelType.Image;
            pnlMode.Radius = 130;
            pnlMode.Size = new System.Drawing.Size(1022, 37);
            pnlMode.TabIndex = 77;
            // 
            // lblModeDetails
            // 
            lblModeDetails.AutoSize = true;
            lblModeDetails.BackColor = System.Drawing.Color.Transparent;
            lblModeDetails.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblModeDetails.ForeColor = System.Drawing.Color.White;
            lblModeDetails.Location = new System.Drawing.Point(130, 11);
            lblModeDetails.Name = "lblModeDetails";
            lblModeDetails.Size = new System.Drawing.Size(461, 16);
            lblModeDetails.TabIndex = 73;
            lblModeDetails.Text = "The current design will be saved as a new cutart when returing to the Designer";
            // 
            // lblMode
            // 
            lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            lblMode.AutoSize = true;
            lblMode.BackColor = System.Drawing.Color.Transparent;
            lblMode.Cursor = System.Windows.Forms.Cursors.Hand;
            lblMode.Disabled = false;
            lblMode.DisabledColor = System.Drawing.Color.Gray;
            lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMode.ForeColor = System.Drawing.Color.White;
            lblMode.HoverColor = System.Drawing.Color.RoyalBlue;
            lblMode.Location = new System.Drawing.Point(7, 8);
            lblMode.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            lblMode.MinimumSize = new System.Drawing.Size(100, 20);
            lblMode.Name = "lblMode";
            lblMode.NormalColor = System.Drawing.Color.White;
            lblMode.Size = new System.Drawing.Size(110, 20);
            lblMode.TabIndex = 72;
            lblMode.Text = "CutArt Mode";
            // 
            // lblDesignName
            // 
            lblDesignName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            lblDesignName.BackColor = System.Drawing.Color.Transparent;
            lblDesignName.ForeColor = System.Drawing.Color.LemonChiffon;
            lblDesignName.Location = new System.Drawing.Point(429, 8);
            lblDesignName.Name = "lblDesignName";
            lblDesignName.Size = new System.Drawing.Size(447, 17);
            lblDesignName.TabIndex = 78;
            lblDesignName.Text = "(not saved)";
            lblDesignName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmPathTrace
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            ClientSize = new System.Drawing.Size(1024, 748);
            Controls.Add(lblDesignName);
            Controls.Add(btnNav4);
            Controls.Add(btnNav5);
            Controls.Add(btnNav3);
            Controls.Add(btnNav2);
            Controls.Add(btnNav1);
            Controls.Add(pnlMain);
            Controls.Add(pnlOptions);
            Controls.Add(menuMain);
            Controls.Add(pnlMode);
            HelpButton = true;
            MainMenuStrip = menuMain;
            MaximizeBox = true;
            MinimizeBox = true;
            MinimumSize = new System.Drawing.Size(400, 100);
            Name = "frmPathTrace";
            Text = "Trace";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmPathTrace_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmPathTrace_FormClosed);
            Load += new System.EventHandler(frmPathTrace_Load);
            HelpRequested += new System.Windows.Forms.HelpEventHandler(frmPathTrace_HelpRequested);
            Resize += new System.EventHandler(frmPathTrace_Resize);
            Controls.SetChildIndex(pnlMode, 0);
            Controls.SetChildIndex(menuMain, 0);
            Controls.SetChildIndex(pnlOptions, 0);
            Controls.SetChildIndex(pnlMain, 0);
            Controls.SetChildIndex(btnNav1, 0);
            Controls.SetChildIndex(btnNav2, 0);
            Controls.SetChildIndex(btnNav3, 0);
            Controls.SetChildIndex(btnNav5, 0);
            Controls.SetChildIndex(btnNav4, 0);
            Controls.SetChildIndex(btnSysClose, 0);
            Controls.SetChildIndex(btnSysMin, 0);
            Controls.SetChildIndex(btnSysMax, 0);
            Controls.SetChildIndex(btnSysHelp, 0);
            Controls.SetChildIndex(lblDesignName, 0);
            pnlMain.ResumeLayout(false);
            pnlTraceViewer.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            pnlLayers.ResumeLayout(false);
            pnlLayerControls.ResumeLayout(false);
            pnlLayerControls.PerformLayout();
            pnlOptions.ResumeLayout(false);
            pnlBackground.ResumeLayout(false);
            pnlBackground.PerformLayout();
            pnlZoom.ResumeLayout(false);
            pnlLayer.ResumeLayout(false);
            menuMain.ResumeLayout(false);
            menuMain.PerformLayout();
            pnlMode.ResumeLayout(false);
            pnlMode.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
