namespace Torriro.Designer.CutPreview
{
    partial class frmCutPreview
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCutPreview));
            this.pnlMain = new Torriro.Common.Controls.WizPanel();
            this.pnlPlaceLong = new System.Windows.Forms.Panel();
            this.lblSizeNeeded = new System.Windows.Forms.Label();
            this.lblSizeNeededLabel = new System.Windows.Forms.Label();
            this.lblCurrentMatLong = new System.Windows.Forms.Label();
            this.lblPlaceTheLong = new System.Windows.Forms.Label();
            this.lblMatFaceLong = new System.Windows.Forms.Label();
            this.lblStackParkedMsg = new System.Windows.Forms.Label();
            this.pnlSizeShort = new System.Windows.Forms.Panel();
            this.lblSizeNeededShort = new System.Windows.Forms.Label();
            this.lblSizeNeededShortLabel = new System.Windows.Forms.Label();
            this.lblStackParkedMsgShort = new System.Windows.Forms.Label();
            this.btnCut = new Torriro.Common.Controls.WizButton();
            this.pnlStatusContainer = new Torriro.Common.Controls.WizPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtYPosition = new Torriro.Common.Controls.WizTextBox();
            this.txtXPosition = new Torriro.Common.Controls.WizTextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.edDepth = new Torriro.Common.Controls.WizUpDown2();
            this.lblThickness = new System.Windows.Forms.Label();
            this.msCurLayer = new Torriro.Common.Controls.WizMatSample();
            this.cmsQuickDepth = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDesignLayers = new System.Windows.Forms.Label();
            this.lblDesignSize = new System.Windows.Forms.Label();
            this.lblCurrentLayer = new System.Windows.Forms.Label();
            this.edCurrentLayer = new Torriro.Common.Controls.WizUpDown2();
            this.pnlAbortContainer = new Torriro.Common.Controls.WizPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pbAbortPending = new System.Windows.Forms.ProgressBar();
            this.btnAbortPending = new Torriro.Common.Controls.WizButton();
            this.lblAbortPending = new System.Windows.Forms.Label();
            this.wizPanel1 = new Torriro.Common.Controls.WizPanel();
            this.sheetViewer = new Torriro.CutEngine.UI.NestViewer();
            this.pnlPlaceShort = new System.Windows.Forms.Panel();
            this.lblMatFace = new System.Windows.Forms.Label();
            this.lblCurrentMat = new System.Windows.Forms.Label();
            this.lblPlaceThe = new System.Windows.Forms.Label();
            this.lblMat = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.toggleShowCurrentLayerOnly = new Torriro.Common.Controls.WizButton();
            this.toggleShowPlungeOrder = new Torriro.Common.Controls.WizButton();
            this.toggleShowMoves = new Torriro.Common.Controls.WizButton();
            this.toggleContinuousLayer = new Torriro.Common.Controls.WizButton();
            this.toggleStackedMats = new Torriro.Common.Controls.WizButton();
            this.btnZoomHome = new Torriro.Common.Controls.WizButton();
            this.btnZoonOut = new Torriro.Common.Controls.WizButton();
            this.btnZoonIn = new Torriro.Common.Controls.WizButton();
            this.pbCutProgress = new System.Windows.Forms.ProgressBar();
            this.btnNesting = new Torriro.Common.Controls.WizButton();
            this.btnTrace = new Torriro.Common.Controls.WizButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toggleCutOutside = new Torriro.Common.Controls.WizButton();
            this.toggleRotate90 = new Torriro.Common.Controls.WizButton();
            this.toggleCutFront = new Torriro.Common.Controls.WizButton();
            this.togglePreviousCuts = new Torriro.Common.Controls.WizButton();
            this.pnlOptions = new Torriro.Common.Controls.WizPanel();
            this.btnPower = new Torriro.Common.Controls.WizButton();
            this.btnReset = new Torriro.Common.Controls.WizButton();
            this.btnCutSpeed = new Torriro.Common.Controls.WizButton();
            this.btnLicense = new Torriro.Common.Controls.WizButton();
            this.btnBladeDepth = new Torriro.Common.Controls.WizButton();
            this.btnConfigs = new Torriro.Common.Controls.WizButton();
            this.pnlMDToggles = new Torriro.Common.Controls.WizGroupBox();
            this.gbSeperator2 = new Torriro.Common.Controls.WizGroupBox();
            this.btnClearPreviousCuts = new Torriro.Common.Controls.WizButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAdvanced = new Torriro.Common.Controls.WizButton();
            this.gbSeperator = new Torriro.Common.Controls.WizGroupBox();
            this.cbOutsideCut = new Torriro.Common.Controls.WizComboBox(this.components);
            this.toggleOutside90 = new Torriro.Common.Controls.WizButton();
            this.pnlZoom = new Torriro.Common.Controls.WizGroupBox();
            this.btnZoomRect = new Torriro.Common.Controls.WizButton();
            this.projectZoomView = new Torriro.Common.Project.RenderEngine.ProjectZoomView();
            this.lblThickness6 = new System.Windows.Forms.Label();
            this.lblThickness5 = new System.Windows.Forms.Label();
            this.lblThickness4 = new System.Windows.Forms.Label();
            this.lblThickness3 = new System.Windows.Forms.Label();
            this.lblThickness2 = new System.Windows.Forms.Label();
            this.lblThickness1 = new System.Windows.Forms.Label();
            this.lblLayer6 = new System.Windows.Forms.Label();
            this.lblLayer5 = new System.Windows.Forms.Label();
            this.lblLayer4 = new System.Windows.Forms.Label();
            this.lblLayer3 = new System.Windows.Forms.Label();
            this.lblLayer2 = new System.Windows.Forms.Label();
            this.lblLayer1 = new System.Windows.Forms.Label();
            this.msLayer6 = new Torriro.Common.Controls.WizMatSample();
            this.msLayer5 = new Torriro.Common.Controls.WizMatSample();
            this.msLayer4 = new Torriro.Common.Controls.WizMatSample();
            this.msLayer3 = new Torriro.Common.Controls.WizMatSample();
            this.msLayer2 = new Torriro.Common.Controls.WizMatSample();
            this.msLayer1 = new Torriro.Common.Controls.WizMatSample();
            this.lblSKU6 = new System.Windows.Forms.Label();
            this.lblSKU5 = new System.Windows.Forms.Label();
            this.lblSKU4 = new System.Windows.Forms.Label();
            this.lblSKU3 = new System.Windows.Forms.Label();
            this.lblSKU2 = new System.Windows.Forms.Label();
            this.lblSKU1 = new System.Windows.Forms.Label();
            this.lblSheetCount = new System.Windows.Forms.Label();
            this.edSpacing = new Torriro.Common.Controls.WizUpDown2();
            this.lblSpacing = new System.Windows.Forms.Label();
            this.btnSwap = new Torriro.Common.Controls.WizButton();
            this.edBoardHeight = new Torriro.Common.Controls.WizUpDown2();
            this.edBoardWidth = new Torriro.Common.Controls.WizUpDown2();
            this.lblOutsideHeight = new System.Windows.Forms.Label();
            this.lblOutsideWidth = new System.Windows.Forms.Label();
            this.edNumMats = new Torriro.Common.Controls.WizUpDown2();
            this.lblNumberOfMats = new System.Windows.Forms.Label();
            this.gbPosition = new Torriro.Common.Controls.WizGroupBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.cbAutoOffset = new System.Windows.Forms.CheckBox();
            this.edYOrigin = new Torriro.Common.Controls.WizUpDown2();
            this.btnOriginLeft = new Torriro.Common.Controls.WizButton();
            this.btnOriginDown = new Torriro.Common.Controls.WizButton();
            this.btnOriginUp = new Torriro.Common.Controls.WizButton();
            this.edXOrigin = new Torriro.Common.Controls.WizUpDown2();
            this.btnOriginRight = new Torriro.Common.Controls.WizButton();
            this.lblYOrigin = new System.Windows.Forms.Label();
            this.lblXOrigin = new System.Windows.Forms.Label();
            this.btnOriginZero = new Torriro.Common.Controls.WizButton();
            this.pnlLayerControls = new System.Windows.Forms.Panel();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.pnlBoxLayer = new System.Windows.Forms.Panel();
            this.edThickness2 = new Torriro.Common.Controls.WizUpDown2();
            this.edThickness1 = new Torriro.Common.Controls.WizUpDown2();
            this.edThickness3 = new Torriro.Common.Controls.WizUpDown2();
            this.edThickness4 = new Torriro.Common.Controls.WizUpDown2();
            this.edThickness5 = new Torriro.Common.Controls.WizUpDown2();
            this.edThickness6 = new Torriro.Common.Controls.WizUpDown2();
            this.pnlLayers = new Torriro.Common.Controls.WizPanel();
            this.tabSetup = new Torriro.Common.Controls.WizTab();
            this.tabPageSetup = new System.Windows.Forms.TabPage();
            this.btnSheetSizes = new Torriro.Common.Controls.WizButton();
            this.edSheetCount = new Torriro.Common.Controls.WizUpDown2();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.tabPageQueue = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label4 = new System.Windows.Forms.Label();
            this.queueListProjects = new Torriro.CutEngine.UI.KineticAssetListControl();
            this.queueListRecent = new Torriro.CutEngine.UI.KineticAssetListControl();
            this.label5 = new System.Windows.Forms.Label();
            this.menuMain = new Torriro.Common.Controls.WizMainMenu();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutOutsideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotate90DegreesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutFromFrontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutFrontUsageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFrontSwitch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFrontNever = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFrontAlways = new System.Windows.Forms.ToolStripMenuItem();
            this.stackedMatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.continuousLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.showMovesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showPlungeOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideOtherLayersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hidePreviousCutsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.clampBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frameshopHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.torriroKnowledgeBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.torriroWebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblConfig = new System.Windows.Forms.Label();
            this.timerAbortPending = new System.Windows.Forms.Timer(this.components);
            this.lblCMCState = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlPlaceLong.SuspendLayout();
            this.pnlSizeShort.SuspendLayout();
            this.pnlStatusContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.cmsQuickDepth.SuspendLayout();
            this.pnlAbortContainer.SuspendLayout();
            this.panel3.SuspendLayout();
            this.wizPanel1.SuspendLayout();
            this.pnlPlaceShort.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.pnlMDToggles.SuspendLayout();
            this.gbSeperator2.SuspendLayout();
            this.pnlZoom.SuspendLayout();
            this.gbPosition.SuspendLayout();
            this.pnlLayerControls.SuspendLayout();
            this.pnlLayers.SuspendLayout();
            this.tabSetup.SuspendLayout();
            this.tabPageSetup.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.tabPageQueue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.menuMain.SuspendLayout();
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
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlMain.Caption = "Design Description";
            this.pnlMain.Controls.Add(this.pnlPlaceLong);
            this.pnlMain.Controls.Add(this.pnlSizeShort);
            this.pnlMain.Controls.Add(this.btnCut);
            this.pnlMain.Controls.Add(this.pnlStatusContainer);
            this.pnlMain.Controls.Add(this.edDepth);
            this.pnlMain.Controls.Add(this.lblThickness);
            this.pnlMain.Controls.Add(this.msCurLayer);
            this.pnlMain.Controls.Add(this.lblDesignLayers);
            this.pnlMain.Controls.Add(this.lblDesignSize);
            this.pnlMain.Controls.Add(this.lblCurrentLayer);
            this.pnlMain.Controls.Add(this.edCurrentLayer);
            this.pnlMain.Controls.Add(this.pnlAbortContainer);
            this.pnlMain.Controls.Add(this.wizPanel1);
            this.pnlMain.Controls.Add(this.pnlPlaceShort);
            this.pnlMain.ForeColor = System.Drawing.Color.Black;
            this.pnlMain.Location = new System.Drawing.Point(215, 36);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlMain.PanelType = Torriro.Common.Controls.WizPanelType.Normal;
            this.pnlMain.Radius = 10;
            this.pnlMain.Size = new System.Drawing.Size(628, 771);
            this.pnlMain.TabIndex = 9;
            // 
            // pnlPlaceLong
            // 
            this.pnlPlaceLong.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlPlaceLong.Controls.Add(this.lblSizeNeeded);
            this.pnlPlaceLong.Controls.Add(this.lblSizeNeededLabel);
            this.pnlPlaceLong.Controls.Add(this.lblCurrentMatLong);
            this.pnlPlaceLong.Controls.Add(this.lblPlaceTheLong);
            this.pnlPlaceLong.Controls.Add(this.lblMatFaceLong);
            this.pnlPlaceLong.Controls.Add(this.lblStackParkedMsg);
            this.pnlPlaceLong.Location = new System.Drawing.Point(32, 21);
            this.pnlPlaceLong.Name = "pnlPlaceLong";
            this.pnlPlaceLong.Size = new System.Drawing.Size(438, 66);
            this.pnlPlaceLong.TabIndex = 136;
            this.pnlPlaceLong.Visible = false;
            // 
            // lblSizeNeeded
            // 
            this.lblSizeNeeded.AutoSize = true;
            this.lblSizeNeeded.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSizeNeeded.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(75)))), ((int)(((byte)(182)))));
            this.lblSizeNeeded.Location = new System.Drawing.Point(232, 36);
            this.lblSizeNeeded.Name = "lblSizeNeeded";
            this.lblSizeNeeded.Size = new System.Drawing.Size(150, 21);
            this.lblSizeNeeded.TabIndex = 49;
            this.lblSizeNeeded.Text = "22.0625 x 33 13/16";
            // 
            // lblSizeNeededLabel
            // 
            this.lblSizeNeededLabel.AutoSize = true;
            this.lblSizeNeededLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSizeNeededLabel.Location = new System.Drawing.Point(56, 36);
            this.lblSizeNeededLabel.Name = "lblSizeNeededLabel";
            this.lblSizeNeededLabel.Size = new System.Drawing.Size(171, 21);
            this.lblSizeNeededLabel.TabIndex = 48;
            this.lblSizeNeededLabel.Text = "Minimum Size Needed:";
            // 
            // lblCurrentMatLong
            // 
            this.lblCurrentMatLong.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCurrentMatLong.AutoSize = true;
            this.lblCurrentMatLong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.lblCurrentMatLong.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentMatLong.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(75)))), ((int)(((byte)(182)))));
            this.lblCurrentMatLong.Location = new System.Drawing.Point(148, 1);
            this.lblCurrentMatLong.Name = "lblCurrentMatLong";
            this.lblCurrentMatLong.Size = new System.Drawing.Size(132, 30);
            this.lblCurrentMatLong.TabIndex = 43;
            this.lblCurrentMatLong.Text = "Bottom Mat";
            // 
            // lblPlaceTheLong
            // 
            this.lblPlaceTheLong.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPlaceTheLong.AutoSize = true;
            this.lblPlaceTheLong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.lblPlaceTheLong.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlaceTheLong.Location = new System.Drawing.Point(48, 1);
            this.lblPlaceTheLong.Name = "lblPlaceTheLong";
            this.lblPlaceTheLong.Size = new System.Drawing.Size(102, 30);
            this.lblPlaceTheLong.TabIndex = 42;
            this.lblPlaceTheLong.Text = "Place The";
            this.lblPlaceTheLong.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMatFaceLong
            // 
            this.lblMatFaceLong.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMatFaceLong.AutoSize = true;
            this.lblMatFaceLong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.lblMatFaceLong.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMatFaceLong.Location = new System.Drawing.Point(276, 1);
            this.lblMatFaceLong.Name = "lblMatFaceLong";
            this.lblMatFaceLong.Size = new System.Drawing.Size(114, 30);
            this.lblMatFaceLong.TabIndex = 47;
            this.lblMatFaceLong.Text = "Face Down";
            // 
            // lblStackParkedMsg
            // 
            this.lblStackParkedMsg.AutoSize = true;
            this.lblStackParkedMsg.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStackParkedMsg.Location = new System.Drawing.Point(3, 36);
            this.lblStackParkedMsg.Name = "lblStackParkedMsg";
            this.lblStackParkedMsg.Size = new System.Drawing.Size(430, 20);
            this.lblStackParkedMsg.TabIndex = 50;
            this.lblStackParkedMsg.Text = "Adhere the next mat layer in place while clams remain engaged";
            this.lblStackParkedMsg.Visible = false;
            // 
            // pnlSizeShort
            // 
            this.pnlSizeShort.Controls.Add(this.lblSizeNeededShort);
            this.pnlSizeShort.Controls.Add(this.lblSizeNeededShortLabel);
            this.pnlSizeShort.Controls.Add(this.lblStackParkedMsgShort);
            this.pnlSizeShort.Location = new System.Drawing.Point(469, 21);
            this.pnlSizeShort.Name = "pnlSizeShort";
            this.pnlSizeShort.Size = new System.Drawing.Size(138, 66);
            this.pnlSizeShort.TabIndex = 136;
            this.pnlSizeShort.Visible = false;
            // 
            // lblSizeNeededShort
            // 
            this.lblSizeNeededShort.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSizeNeededShort.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSizeNeededShort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(75)))), ((int)(((byte)(182)))));
            this.lblSizeNeededShort.Location = new System.Drawing.Point(-7, 20);
            this.lblSizeNeededShort.Name = "lblSizeNeededShort";
            this.lblSizeNeededShort.Size = new System.Drawing.Size(150, 41);
            this.lblSizeNeededShort.TabIndex = 53;
            this.lblSizeNeededShort.Text = "88 13/16 X\r\n88 15/16";
            this.lblSizeNeededShort.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSizeNeededShortLabel
            // 
            this.lblSizeNeededShortLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSizeNeededShortLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSizeNeededShortLabel.Location = new System.Drawing.Point(-6, 3);
            this.lblSizeNeededShortLabel.Name = "lblSizeNeededShortLabel";
            this.lblSizeNeededShortLabel.Size = new System.Drawing.Size(150, 58);
            this.lblSizeNeededShortLabel.TabIndex = 52;
            this.lblSizeNeededShortLabel.Text = "Minimum Size Needed:";
            this.lblSizeNeededShortLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblStackParkedMsgShort
            // 
            this.lblStackParkedMsgShort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStackParkedMsgShort.Location = new System.Drawing.Point(0, 3);
            this.lblStackParkedMsgShort.Name = "lblStackParkedMsgShort";
            this.lblStackParkedMsgShort.Size = new System.Drawing.Size(138, 63);
            this.lblStackParkedMsgShort.TabIndex = 54;
            this.lblStackParkedMsgShort.Text = "Adhere the next mat layer in place while clams remain engaged";
            this.lblStackParkedMsgShort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStackParkedMsgShort.Visible = false;
            // 
            // btnCut
            // 
            this.btnCut.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCut.BackColor = System.Drawing.Color.Transparent;
            this.btnCut.BtnGlyph = null;
            this.btnCut.BtnImage = null;
            this.btnCut.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCut.Checked = false;
            this.btnCut.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCut.FillColor = System.Drawing.Color.White;
            this.btnCut.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCut.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelLeft;
            this.btnCut.GlyphOffsetX = 0;
            this.btnCut.GlyphOffsetY = 0;
            this.btnCut.HoverColor = System.Drawing.Color.Blue;
            this.btnCut.LabelOffsetX = 0;
            this.btnCut.LabelOffsetY = 0;
            this.btnCut.Location = new System.Drawing.Point(476, 32);
            this.btnCut.Name = "btnCut";
            this.btnCut.NumGlyphs = 1;
            this.btnCut.PopupControl = null;
            this.btnCut.PopupMenu = null;
            this.btnCut.ShowCornerHighlight = false;
            this.btnCut.SideTabCaption = "";
            this.btnCut.Size = new System.Drawing.Size(145, 44);
            this.btnCut.SplitPopupButton = false;
            this.btnCut.SuppressPopupGlyph = false;
            this.btnCut.TabDown = false;
            this.btnCut.TabIndex = 34;
            this.btnCut.Text = "Cut";
            this.btnCut.ToggleOffText = "Off";
            this.btnCut.ToggleOnText = "On";
            this.btnCut.Type = Torriro.Common.Controls.WizButtonType.PushLeft;
            this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // pnlStatusContainer
            // 
            this.pnlStatusContainer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlStatusContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.pnlStatusContainer.Caption = "";
            this.pnlStatusContainer.Controls.Add(this.panel1);
            this.pnlStatusContainer.ForeColor = System.Drawing.Color.Black;
            this.pnlStatusContainer.Location = new System.Drawing.Point(8, 727);
            this.pnlStatusContainer.Margin = new System.Windows.Forms.Padding(2);
            this.pnlStatusContainer.Name = "pnlStatusContainer";
            this.pnlStatusContainer.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlStatusContainer.PanelType = Torriro.Common.Controls.WizPanelType.GlassyGrey;
            this.pnlStatusContainer.Radius = 10;
            this.pnlStatusContainer.Size = new System.Drawing.Size(612, 37);
            this.pnlStatusContainer.TabIndex = 117;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(184)))), ((int)(((byte)(181)))));
            this.panel1.Controls.Add(this.txtYPosition);
            this.panel1.Controls.Add(this.txtXPosition);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(610, 35);
            this.panel1.TabIndex = 1;
            // 
            // txtYPosition
            // 
            this.txtYPosition.AllowNonIndexedText = false;
            this.txtYPosition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtYPosition.BackColor = System.Drawing.SystemColors.Control;
            this.txtYPosition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtYPosition.CueText = null;
            this.txtYPosition.DataStorage = null;
            this.txtYPosition.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtYPosition.Location = new System.Drawing.Point(539, 10);
            this.txtYPosition.Name = "txtYPosition";
            this.txtYPosition.ReadOnly = true;
            this.txtYPosition.SelectedIndex = -1;
            this.txtYPosition.Size = new System.Drawing.Size(65, 16);
            this.txtYPosition.TabIndex = 38;
            // 
            // txtXPosition
            // 
            this.txtXPosition.AllowNonIndexedText = false;
            this.txtXPosition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtXPosition.BackColor = System.Drawing.SystemColors.Control;
            this.txtXPosition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtXPosition.CueText = null;
            this.txtXPosition.DataStorage = null;
            this.txtXPosition.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtXPosition.Location = new System.Drawing.Point(471, 10);
            this.txtXPosition.Name = "txtXPosition";
            this.txtXPosition.ReadOnly = true;
            this.txtXPosition.SelectedIndex = -1;
            this.txtXPosition.Size = new System.Drawing.Size(65, 16);
            this.txtXPosition.TabIndex = 37;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(3, 10);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(43, 16);
            this.lblStatus.TabIndex = 44;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // edDepth
            // 
            this.edDepth.AltIncrement = 1F;
            this.edDepth.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edDepth.ButtonsOnly = false;
            this.edDepth.ButtonsUseParentFont = true;
            this.edDepth.ButtonWidth = 24;
            this.edDepth.CtrlIncrement = 5F;
            this.edDepth.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edDepth.Increment = 1F;
            this.edDepth.IntegerOnly = true;
            this.edDepth.Location = new System.Drawing.Point(106, 46);
            this.edDepth.Margin = new System.Windows.Forms.Padding(4);
            this.edDepth.MaximumValue = 32F;
            this.edDepth.MinimumValue = 0F;
            this.edDepth.Name = "edDepth";
            this.edDepth.ReadOnly = false;
            this.edDepth.SelectionLength = 0;
            this.edDepth.Size = new System.Drawing.Size(96, 30);
            this.edDepth.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edDepth.TabIndex = 132;
            this.edDepth.Value = 10F;
            this.edDepth.ValueString = "10";
            this.edDepth.ValueChanged += new System.EventHandler(this.edDepth_ValueChanged);
            // 
            // lblThickness
            // 
            this.lblThickness.AutoSize = true;
            this.lblThickness.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.lblThickness.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThickness.Location = new System.Drawing.Point(103, 24);
            this.lblThickness.Name = "lblThickness";
            this.lblThickness.Size = new System.Drawing.Size(52, 18);
            this.lblThickness.TabIndex = 133;
            this.lblThickness.Text = "Depth:";
            this.lblThickness.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // msCurLayer
            // 
            this.msCurLayer.BackColor = System.Drawing.Color.Transparent;
            this.msCurLayer.ContextMenuStrip = this.cmsQuickDepth;
            this.msCurLayer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msCurLayer.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msCurLayer.Location = new System.Drawing.Point(219, 24);
            this.msCurLayer.Name = "msCurLayer";
            this.msCurLayer.Size = new System.Drawing.Size(81, 57);
            this.msCurLayer.SKU = "";
            this.msCurLayer.SwatchColor = System.Drawing.Color.White;
            this.msCurLayer.SwatchTexture = null;
            this.msCurLayer.TabIndex = 131;
            this.msCurLayer.Click += new System.EventHandler(this.msCurLayer_Click);
            // 
            // cmsQuickDepth
            // 
            this.cmsQuickDepth.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.cmsQuickDepth.Name = "cmsSKU";
            this.cmsQuickDepth.Size = new System.Drawing.Size(152, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem1.Text = "Depth Settings";
            // 
            // lblDesignLayers
            // 
            this.lblDesignLayers.AutoSize = true;
            this.lblDesignLayers.BackColor = System.Drawing.Color.Transparent;
            this.lblDesignLayers.ForeColor = System.Drawing.Color.White;
            this.lblDesignLayers.Location = new System.Drawing.Point(414, 0);
            this.lblDesignLayers.Name = "lblDesignLayers";
            this.lblDesignLayers.Size = new System.Drawing.Size(55, 16);
            this.lblDesignLayers.TabIndex = 115;
            this.lblDesignLayers.Text = "3 Layers";
            this.lblDesignLayers.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblDesignLayers.Visible = false;
            // 
            // lblDesignSize
            // 
            this.lblDesignSize.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblDesignSize.BackColor = System.Drawing.Color.Transparent;
            this.lblDesignSize.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesignSize.ForeColor = System.Drawing.Color.White;
            this.lblDesignSize.Location = new System.Drawing.Point(480, 1);
            this.lblDesignSize.Name = "lblDesignSize";
            this.lblDesignSize.Size = new System.Drawing.Size(144, 16);
            this.lblDesignSize.TabIndex = 109;
            this.lblDesignSize.Text = "26.0625 x 22.0625";
            this.lblDesignSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCurrentLayer
            // 
            this.lblCurrentLayer.AutoSize = true;
            this.lblCurrentLayer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.lblCurrentLayer.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentLayer.Location = new System.Drawing.Point(5, 24);
            this.lblCurrentLayer.Name = "lblCurrentLayer";
            this.lblCurrentLayer.Size = new System.Drawing.Size(49, 18);
            this.lblCurrentLayer.TabIndex = 32;
            this.lblCurrentLayer.Text = "Layer:";
            // 
            // edCurrentLayer
            // 
            this.edCurrentLayer.AltIncrement = 0.01F;
            this.edCurrentLayer.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edCurrentLayer.ButtonsOnly = false;
            this.edCurrentLayer.ButtonsUseParentFont = true;
            this.edCurrentLayer.ButtonWidth = 24;
            this.edCurrentLayer.CtrlIncrement = 1F;
            this.edCurrentLayer.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edCurrentLayer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.edCurrentLayer.Increment = 1F;
            this.edCurrentLayer.IntegerOnly = true;
            this.edCurrentLayer.Location = new System.Drawing.Point(8, 46);
            this.edCurrentLayer.Margin = new System.Windows.Forms.Padding(4);
            this.edCurrentLayer.MaximumValue = 0F;
            this.edCurrentLayer.MinimumValue = 0F;
            this.edCurrentLayer.Name = "edCurrentLayer";
            this.edCurrentLayer.ReadOnly = false;
            this.edCurrentLayer.SelectionLength = 1;
            this.edCurrentLayer.Size = new System.Drawing.Size(88, 30);
            this.edCurrentLayer.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edCurrentLayer.TabIndex = 33;
            this.edCurrentLayer.Value = 0F;
            this.edCurrentLayer.ValueString = "0";
            this.edCurrentLayer.ValueChanged += new System.EventHandler(this.edCurrentLayer_ValueChanged);
            // 
            // pnlAbortContainer
            // 
            this.pnlAbortContainer.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlAbortContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.pnlAbortContainer.Caption = "";
            this.pnlAbortContainer.Controls.Add(this.panel3);
            this.pnlAbortContainer.ForeColor = System.Drawing.Color.Black;
            this.pnlAbortContainer.Location = new System.Drawing.Point(8, 728);
            this.pnlAbortContainer.Margin = new System.Windows.Forms.Padding(2);
            this.pnlAbortContainer.Name = "pnlAbortContainer";
            this.pnlAbortContainer.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlAbortContainer.PanelType = Torriro.Common.Controls.WizPanelType.GlassyGrey;
            this.pnlAbortContainer.Radius = 10;
            this.pnlAbortContainer.Size = new System.Drawing.Size(612, 37);
            this.pnlAbortContainer.TabIndex = 122;
            this.pnlAbortContainer.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(184)))), ((int)(((byte)(181)))));
            this.panel3.Controls.Add(this.pbAbortPending);
            this.panel3.Controls.Add(this.btnAbortPending);
            this.panel3.Controls.Add(this.lblAbortPending);
            this.panel3.Location = new System.Drawing.Point(1, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(610, 35);
            this.panel3.TabIndex = 1;
            // 
            // pbAbortPending
            // 
            this.pbAbortPending.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.pbAbortPending.Location = new System.Drawing.Point(286, 7);
            this.pbAbortPending.Name = "pbAbortPending";
            this.pbAbortPending.Size = new System.Drawing.Size(175, 19);
            this.pbAbortPending.TabIndex = 39;
            // 
            // btnAbortPending
            // 
            this.btnAbortPending.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnAbortPending.BackColor = System.Drawing.Color.Transparent;
            this.btnAbortPending.BtnGlyph = null;
            this.btnAbortPending.BtnImage = null;
            this.btnAbortPending.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAbortPending.Checked = false;
            this.btnAbortPending.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnAbortPending.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAbortPending.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAbortPending.FillColor = System.Drawing.Color.White;
            this.btnAbortPending.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelLeft;
            this.btnAbortPending.GlyphOffsetX = 0;
            this.btnAbortPending.GlyphOffsetY = 0;
            this.btnAbortPending.HoverColor = System.Drawing.Color.Blue;
            this.btnAbortPending.LabelOffsetX = 0;
            this.btnAbortPending.LabelOffsetY = 0;
            this.btnAbortPending.Location = new System.Drawing.Point(467, 6);
            this.btnAbortPending.Name = "btnAbortPending";
            this.btnAbortPending.NumGlyphs = 1;
            this.btnAbortPending.PopupControl = null;
            this.btnAbortPending.PopupMenu = null;
            this.btnAbortPending.ShowCornerHighlight = false;
            this.btnAbortPending.SideTabCaption = "";
            this.btnAbortPending.Size = new System.Drawing.Size(140, 22);
            this.btnAbortPending.SplitPopupButton = false;
            this.btnAbortPending.SuppressPopupGlyph = false;
            this.btnAbortPending.TabDown = false;
            this.btnAbortPending.TabIndex = 38;
            this.btnAbortPending.Text = "Abort";
            this.btnAbortPending.ToggleOffText = "Off";
            this.btnAbortPending.ToggleOnText = "On";
            this.btnAbortPending.Type = Torriro.Common.Controls.WizButtonType.PushLeft;
            this.btnAbortPending.Click += new System.EventHandler(this.btnAbortPending_Click);
            // 
            // lblAbortPending
            // 
            this.lblAbortPending.AutoSize = true;
            this.lblAbortPending.BackColor = System.Drawing.Color.Transparent;
            this.lblAbortPending.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAbortPending.ForeColor = System.Drawing.Color.Red;
            this.lblAbortPending.Location = new System.Drawing.Point(7, 8);
            this.lblAbortPending.Name = "lblAbortPending";
            this.lblAbortPending.Size = new System.Drawing.Size(141, 19);
            this.lblAbortPending.TabIndex = 37;
            this.lblAbortPending.Text = "Abort Pending...";
            // 
            // wizPanel1
            // 
            this.wizPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.wizPanel1.Caption = "";
            this.wizPanel1.Controls.Add(this.sheetViewer);
            this.wizPanel1.ForeColor = System.Drawing.Color.Black;
            this.wizPanel1.Location = new System.Drawing.Point(8, 90);
            this.wizPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel1.Name = "wizPanel1";
            this.wizPanel1.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel1.PanelType = Torriro.Common.Controls.WizPanelType.GlassyGrey;
            this.wizPanel1.Radius = 10;
            this.wizPanel1.Size = new System.Drawing.Size(612, 637);
            this.wizPanel1.TabIndex = 116;
            // 
            // sheetViewer
            // 
            this.sheetViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sheetViewer.AutoScroll = true;
            this.sheetViewer.AutoScrollMinSize = new System.Drawing.Size(610, 547);
            this.sheetViewer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(184)))), ((int)(((byte)(181)))));
            this.sheetViewer.DisplayMargin = 20;
            this.sheetViewer.DragMode = Torriro.Common.Project.RenderEngine.DesignEditor.DragSelectionMode.Objects;
            this.sheetViewer.EnableGrid = false;
            this.sheetViewer.Location = new System.Drawing.Point(1, 1);
            this.sheetViewer.Name = "sheetViewer";
            this.sheetViewer.ShowCurrentLayerOnly = false;
            this.sheetViewer.ShowMoves = false;
            this.sheetViewer.ShowPreviousCuts = false;
            this.sheetViewer.ShowRuler = true;
            this.sheetViewer.ShowUncuttableRegion = true;
            this.sheetViewer.Size = new System.Drawing.Size(610, 635);
            this.sheetViewer.Style = Torriro.Common.Project.RenderEngine.WizViewerStyle.Normal;
            this.sheetViewer.TabIndex = 32;
            this.sheetViewer.UseScrollPosition = true;
            this.sheetViewer.WaypointIndex = -1;
            this.sheetViewer.Zone = null;
            this.sheetViewer.ZoomFactor = 1F;
            this.sheetViewer.SelectedLayerMoved += new System.EventHandler(this.sheetViewer_SelectedLayerMoved);
            this.sheetViewer.SelectedLayerChanged += new System.EventHandler(this.sheetViewer_SelectedLayerChanged);
            this.sheetViewer.ObjectHover += new Torriro.Common.Project.RenderEngine.ObjectHoverEventHandler(this.sheetViewer_ObjectHover);
            this.sheetViewer.CurrentSheetChanged += new System.EventHandler(this.sheetViewer_CurrentSheetChanged);
            this.sheetViewer.ZoomChanged += new System.EventHandler(this.wvPreview_ZoomChanged);
            this.sheetViewer.ConfigHintClicked += new System.EventHandler(this.sheetViewer_ConfigHintClicked);
            this.sheetViewer.LayerPasted += new System.EventHandler(this.sheetViewer_Pasted);
            this.sheetViewer.ContextMenuItemSelected += new Torriro.Common.Project.RenderEngine.MenuFunctionEventHandler(this.sheetViewer_ContextMenuItemSelected);
            this.sheetViewer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sheetViewer_MouseDown);
            this.sheetViewer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.wvPreview_MouseMove);
            this.sheetViewer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sheetViewer_MouseUp);
            // 
            // pnlPlaceShort
            // 
            this.pnlPlaceShort.Controls.Add(this.lblMatFace);
            this.pnlPlaceShort.Controls.Add(this.lblCurrentMat);
            this.pnlPlaceShort.Controls.Add(this.lblPlaceThe);
            this.pnlPlaceShort.Controls.Add(this.lblMat);
            this.pnlPlaceShort.Location = new System.Drawing.Point(306, 21);
            this.pnlPlaceShort.Name = "pnlPlaceShort";
            this.pnlPlaceShort.Size = new System.Drawing.Size(164, 66);
            this.pnlPlaceShort.TabIndex = 135;
            // 
            // lblMatFace
            // 
            this.lblMatFace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMatFace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.lblMatFace.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMatFace.Location = new System.Drawing.Point(11, 40);
            this.lblMatFace.Name = "lblMatFace";
            this.lblMatFace.Size = new System.Drawing.Size(142, 20);
            this.lblMatFace.TabIndex = 134;
            this.lblMatFace.Text = "Face Down";
            this.lblMatFace.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCurrentMat
            // 
            this.lblCurrentMat.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCurrentMat.AutoSize = true;
            this.lblCurrentMat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.lblCurrentMat.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentMat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(75)))), ((int)(((byte)(182)))));
            this.lblCurrentMat.Location = new System.Drawing.Point(29, 19);
            this.lblCurrentMat.Name = "lblCurrentMat";
            this.lblCurrentMat.Size = new System.Drawing.Size(69, 19);
            this.lblCurrentMat.TabIndex = 43;
            this.lblCurrentMat.Text = "Bottom";
            // 
            // lblPlaceThe
            // 
            this.lblPlaceThe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlaceThe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.lblPlaceThe.Location = new System.Drawing.Point(3, 3);
            this.lblPlaceThe.Name = "lblPlaceThe";
            this.lblPlaceThe.Size = new System.Drawing.Size(158, 13);
            this.lblPlaceThe.TabIndex = 42;
            this.lblPlaceThe.Text = "Place The";
            this.lblPlaceThe.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMat
            // 
            this.lblMat.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMat.AutoSize = true;
            this.lblMat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.lblMat.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(75)))), ((int)(((byte)(182)))));
            this.lblMat.Location = new System.Drawing.Point(98, 19);
            this.lblMat.Name = "lblMat";
            this.lblMat.Size = new System.Drawing.Size(40, 19);
            this.lblMat.TabIndex = 47;
            this.lblMat.Text = "Mat";
            // 
            // lblWarning
            // 
            this.lblWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWarning.AutoSize = true;
            this.lblWarning.BackColor = System.Drawing.Color.Transparent;
            this.lblWarning.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.ForeColor = System.Drawing.Color.White;
            this.lblWarning.Location = new System.Drawing.Point(5, 813);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(67, 19);
            this.lblWarning.TabIndex = 36;
            this.lblWarning.Text = "DODGE";
            // 
            // toggleShowCurrentLayerOnly
            // 
            this.toggleShowCurrentLayerOnly.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.toggleShowCurrentLayerOnly.BackColor = System.Drawing.Color.Transparent;
            this.toggleShowCurrentLayerOnly.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleShowCurrentLayerOnly.BtnGlyph")));
            this.toggleShowCurrentLayerOnly.BtnImage = null;
            this.toggleShowCurrentLayerOnly.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleShowCurrentLayerOnly.Checked = false;
            this.toggleShowCurrentLayerOnly.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleShowCurrentLayerOnly.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleShowCurrentLayerOnly.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleShowCurrentLayerOnly.FillColor = System.Drawing.Color.White;
            this.toggleShowCurrentLayerOnly.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.ImageLeft;
            this.toggleShowCurrentLayerOnly.GlyphOffsetX = 0;
            this.toggleShowCurrentLayerOnly.GlyphOffsetY = 0;
            this.toggleShowCurrentLayerOnly.HoverColor = System.Drawing.Color.Blue;
            this.toggleShowCurrentLayerOnly.LabelOffsetX = 0;
            this.toggleShowCurrentLayerOnly.LabelOffsetY = 0;
            this.toggleShowCurrentLayerOnly.Location = new System.Drawing.Point(6, 100);
            this.toggleShowCurrentLayerOnly.Name = "toggleShowCurrentLayerOnly";
            this.toggleShowCurrentLayerOnly.NumGlyphs = 1;
            this.toggleShowCurrentLayerOnly.PopupControl = null;
            this.toggleShowCurrentLayerOnly.PopupMenu = null;
            this.toggleShowCurrentLayerOnly.ShowCornerHighlight = false;
            this.toggleShowCurrentLayerOnly.SideTabCaption = "";
            this.toggleShowCurrentLayerOnly.Size = new System.Drawing.Size(143, 25);
            this.toggleShowCurrentLayerOnly.SplitPopupButton = false;
            this.toggleShowCurrentLayerOnly.SuppressPopupGlyph = false;
            this.toggleShowCurrentLayerOnly.TabDown = false;
            this.toggleShowCurrentLayerOnly.TabIndex = 53;
            this.toggleShowCurrentLayerOnly.ToggleOffText = "Off";
            this.toggleShowCurrentLayerOnly.ToggleOnText = "On";
            this.toggleShowCurrentLayerOnly.Type = Torriro.Common.Controls.WizButtonType.PushRight;
            this.toggleShowCurrentLayerOnly.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toggleShowCurrentLayerOnly_MouseDown);
            // 
            // toggleShowPlungeOrder
            // 
            this.toggleShowPlungeOrder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.toggleShowPlungeOrder.BackColor = System.Drawing.Color.Transparent;
            this.toggleShowPlungeOrder.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleShowPlungeOrder.BtnGlyph")));
            this.toggleShowPlungeOrder.BtnImage = null;
            this.toggleShowPlungeOrder.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleShowPlungeOrder.Checked = false;
            this.toggleShowPlungeOrder.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleShowPlungeOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleShowPlungeOrder.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleShowPlungeOrder.FillColor = System.Drawing.Color.White;
            this.toggleShowPlungeOrder.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.ImageLeft;
            this.toggleShowPlungeOrder.GlyphOffsetX = 0;
            this.toggleShowPlungeOrder.GlyphOffsetY = 0;
            this.toggleShowPlungeOrder.HoverColor = System.Drawing.Color.Blue;
            this.toggleShowPlungeOrder.LabelOffsetX = 0;
            this.toggleShowPlungeOrder.LabelOffsetY = 0;
            this.toggleShowPlungeOrder.Location = new System.Drawing.Point(6, 69);
            this.toggleShowPlungeOrder.Name = "toggleShowPlungeOrder";
            this.toggleShowPlungeOrder.NumGlyphs = 1;
            this.toggleShowPlungeOrder.PopupControl = null;
            this.toggleShowPlungeOrder.PopupMenu = null;
            this.toggleShowPlungeOrder.ShowCornerHighlight = false;
            this.toggleShowPlungeOrder.SideTabCaption = "";
            this.toggleShowPlungeOrder.Size = new System.Drawing.Size(143, 25);
            this.toggleShowPlungeOrder.SplitPopupButton = false;
            this.toggleShowPlungeOrder.SuppressPopupGlyph = false;
            this.toggleShowPlungeOrder.TabDown = false;
            this.toggleShowPlungeOrder.TabIndex = 48;
            this.toggleShowPlungeOrder.ToggleOffText = "Off";
            this.toggleShowPlungeOrder.ToggleOnText = "On";
            this.toolTip.SetToolTip(this.toggleShowPlungeOrder, "Plunge count");
            this.toggleShowPlungeOrder.Type = Torriro.Common.Controls.WizButtonType.PushRight;
            this.toggleShowPlungeOrder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toggleShowPlungeOrder_MouseDown);
            // 
            // toggleShowMoves
            // 
            this.toggleShowMoves.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.toggleShowMoves.BackColor = System.Drawing.Color.Transparent;
            this.toggleShowMoves.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleShowMoves.BtnGlyph")));
            this.toggleShowMoves.BtnImage = null;
            this.toggleShowMoves.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleShowMoves.Checked = false;
            this.toggleShowMoves.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleShowMoves.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleShowMoves.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleShowMoves.FillColor = System.Drawing.Color.White;
            this.toggleShowMoves.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.ImageLeft;
            this.toggleShowMoves.GlyphOffsetX = 0;
            this.toggleShowMoves.GlyphOffsetY = 0;
            this.toggleShowMoves.HoverColor = System.Drawing.Color.Blue;
            this.toggleShowMoves.LabelOffsetX = 0;
            this.toggleShowMoves.LabelOffsetY = 0;
            this.toggleShowMoves.Location = new System.Drawing.Point(6, 38);
            this.toggleShowMoves.Name = "toggleShowMoves";
            this.toggleShowMoves.NumGlyphs = 1;
            this.toggleShowMoves.PopupControl = null;
            this.toggleShowMoves.PopupMenu = null;
            this.toggleShowMoves.ShowCornerHighlight = false;
            this.toggleShowMoves.SideTabCaption = "";
            this.toggleShowMoves.Size = new System.Drawing.Size(143, 25);
            this.toggleShowMoves.SplitPopupButton = false;
            this.toggleShowMoves.SuppressPopupGlyph = false;
            this.toggleShowMoves.TabDown = false;
            this.toggleShowMoves.TabIndex = 50;
            this.toggleShowMoves.ToggleOffText = "Off";
            this.toggleShowMoves.ToggleOnText = "On";
            this.toolTip.SetToolTip(this.toggleShowMoves, "Show head travel on cut preview");
            this.toggleShowMoves.Type = Torriro.Common.Controls.WizButtonType.PushRight;
            this.toggleShowMoves.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toggleShowMoves_MouseDown);
            // 
            // toggleContinuousLayer
            // 
            this.toggleContinuousLayer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.toggleContinuousLayer.BackColor = System.Drawing.Color.Transparent;
            this.toggleContinuousLayer.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleContinuousLayer.BtnGlyph")));
            this.toggleContinuousLayer.BtnImage = null;
            this.toggleContinuousLayer.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleContinuousLayer.Checked = false;
            this.toggleContinuousLayer.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleContinuousLayer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleContinuousLayer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleContinuousLayer.FillColor = System.Drawing.Color.White;
            this.toggleContinuousLayer.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.ImageLeft;
            this.toggleContinuousLayer.GlyphOffsetX = 0;
            this.toggleContinuousLayer.GlyphOffsetY = 0;
            this.toggleContinuousLayer.HoverColor = System.Drawing.Color.Blue;
            this.toggleContinuousLayer.LabelOffsetX = 0;
            this.toggleContinuousLayer.LabelOffsetY = 0;
            this.toggleContinuousLayer.Location = new System.Drawing.Point(6, 259);
            this.toggleContinuousLayer.Name = "toggleContinuousLayer";
            this.toggleContinuousLayer.NumGlyphs = 1;
            this.toggleContinuousLayer.PopupControl = null;
            this.toggleContinuousLayer.PopupMenu = null;
            this.toggleContinuousLayer.ShowCornerHighlight = false;
            this.toggleContinuousLayer.SideTabCaption = "";
            this.toggleContinuousLayer.Size = new System.Drawing.Size(143, 25);
            this.toggleContinuousLayer.SplitPopupButton = false;
            this.toggleContinuousLayer.SuppressPopupGlyph = false;
            this.toggleContinuousLayer.TabDown = false;
            this.toggleContinuousLayer.TabIndex = 51;
            this.toggleContinuousLayer.ToggleOffText = "Off";
            this.toggleContinuousLayer.ToggleOnText = "On";
            this.toolTip.SetToolTip(this.toggleContinuousLayer, "Cut continuously on the same layer");
            this.toggleContinuousLayer.Type = Torriro.Common.Controls.WizButtonType.PushRight;
            this.toggleContinuousLayer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toggleContinuousLayer_MouseDown);
            // 
            // toggleStackedMats
            // 
            this.toggleStackedMats.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.toggleStackedMats.BackColor = System.Drawing.Color.Transparent;
            this.toggleStackedMats.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleStackedMats.BtnGlyph")));
            this.toggleStackedMats.BtnImage = null;
            this.toggleStackedMats.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleStackedMats.Checked = false;
            this.toggleStackedMats.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleStackedMats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleStackedMats.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleStackedMats.FillColor = System.Drawing.Color.White;
            this.toggleStackedMats.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.ImageLeft;
            this.toggleStackedMats.GlyphOffsetX = 0;
            this.toggleStackedMats.GlyphOffsetY = 0;
            this.toggleStackedMats.HoverColor = System.Drawing.Color.Blue;
            this.toggleStackedMats.LabelOffsetX = 0;
            this.toggleStackedMats.LabelOffsetY = 0;
            this.toggleStackedMats.Location = new System.Drawing.Point(6, 228);
            this.toggleStackedMats.Name = "toggleStackedMats";
            this.toggleStackedMats.NumGlyphs = 1;
            this.toggleStackedMats.PopupControl = null;
            this.toggleStackedMats.PopupMenu = null;
            this.toggleStackedMats.ShowCornerHighlight = false;
            this.toggleStackedMats.SideTabCaption = "";
            this.toggleStackedMats.Size = new System.Drawing.Size(143, 25);
            this.toggleStackedMats.SplitPopupButton = false;
            this.toggleStackedMats.SuppressPopupGlyph = false;
            this.toggleStackedMats.TabDown = false;
            this.toggleStackedMats.TabIndex = 52;
            this.toggleStackedMats.ToggleOffText = "Off";
            this.toggleStackedMats.ToggleOnText = "On";
            this.toolTip.SetToolTip(this.toggleStackedMats, "Stack mats while cutting");
            this.toggleStackedMats.Type = Torriro.Common.Controls.WizButtonType.PushRight;
            this.toggleStackedMats.EnabledChanged += new System.EventHandler(this.StackedMats_EnabledChanged);
            this.toggleStackedMats.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toggleStackedMats_MouseDown);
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
            this.btnZoomHome.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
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
            this.btnZoomHome.TabIndex = 41;
            this.btnZoomHome.ToggleOffText = "Off";
            this.btnZoomHome.ToggleOnText = "On";
            this.btnZoomHome.Type = Torriro.Common.Controls.WizButtonType.PushLeft;
            this.btnZoomHome.Click += new System.EventHandler(this.btnZoomHome_Click);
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
            this.btnZoonOut.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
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
            this.btnZoonOut.TabIndex = 40;
            this.btnZoonOut.ToggleOffText = "Off";
            this.btnZoonOut.ToggleOnText = "On";
            this.btnZoonOut.Type = Torriro.Common.Controls.WizButtonType.PushLeft;
            this.btnZoonOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoonOut_MouseDown);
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
            this.btnZoonIn.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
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
            this.btnZoonIn.TabIndex = 39;
            this.btnZoonIn.ToggleOffText = "Off";
            this.btnZoonIn.ToggleOnText = "On";
            this.btnZoonIn.Type = Torriro.Common.Controls.WizButtonType.PushLeft;
            this.btnZoonIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoonIn_MouseDown);
            // 
            // pbCutProgress
            // 
            this.pbCutProgress.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.pbCutProgress.Location = new System.Drawing.Point(587, 814);
            this.pbCutProgress.Name = "pbCutProgress";
            this.pbCutProgress.Size = new System.Drawing.Size(429, 18);
            this.pbCutProgress.TabIndex = 45;
            // 
            // btnNesting
            // 
            this.btnNesting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNesting.BackColor = System.Drawing.Color.Transparent;
            this.btnNesting.BtnGlyph = null;
            this.btnNesting.BtnImage = null;
            this.btnNesting.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNesting.Checked = false;
            this.btnNesting.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNesting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNesting.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNesting.FillColor = System.Drawing.Color.White;
            this.btnNesting.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelLeft;
            this.btnNesting.GlyphOffsetX = 0;
            this.btnNesting.GlyphOffsetY = 0;
            this.btnNesting.HoverColor = System.Drawing.Color.Blue;
            this.btnNesting.LabelOffsetX = 0;
            this.btnNesting.LabelOffsetY = 0;
            this.btnNesting.Location = new System.Drawing.Point(88, 99);
            this.btnNesting.Name = "btnNesting";
            this.btnNesting.NumGlyphs = 1;
            this.btnNesting.PopupControl = null;
            this.btnNesting.PopupMenu = null;
            this.btnNesting.ShowCornerHighlight = false;
            this.btnNesting.SideTabCaption = "";
            this.btnNesting.Size = new System.Drawing.Size(75, 34);
            this.btnNesting.SplitPopupButton = false;
            this.btnNesting.SuppressPopupGlyph = false;
            this.btnNesting.TabDown = false;
            this.btnNesting.TabIndex = 46;
            this.btnNesting.Text = "Nesting";
            this.btnNesting.ToggleOffText = "Off";
            this.btnNesting.ToggleOnText = "On";
            this.btnNesting.Type = Torriro.Common.Controls.WizButtonType.PushLeft;
            this.btnNesting.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.btnNesting_HelpRequested);
            this.btnNesting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNesting_MouseDown);
            // 
            // btnTrace
            // 
            this.btnTrace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTrace.BackColor = System.Drawing.Color.Transparent;
            this.btnTrace.BtnGlyph = null;
            this.btnTrace.BtnImage = null;
            this.btnTrace.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTrace.Checked = false;
            this.btnTrace.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnTrace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTrace.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTrace.FillColor = System.Drawing.Color.White;
            this.btnTrace.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelLeft;
            this.btnTrace.GlyphOffsetX = 0;
            this.btnTrace.GlyphOffsetY = 0;
            this.btnTrace.HoverColor = System.Drawing.Color.Blue;
            this.btnTrace.LabelOffsetX = 0;
            this.btnTrace.LabelOffsetY = 0;
            this.btnTrace.Location = new System.Drawing.Point(8, 99);
            this.btnTrace.Name = "btnTrace";
            this.btnTrace.NumGlyphs = 1;
            this.btnTrace.PopupControl = null;
            this.btnTrace.PopupMenu = null;
            this.btnTrace.ShowCornerHighlight = false;
            this.btnTrace.SideTabCaption = "";
            this.btnTrace.Size = new System.Drawing.Size(76, 34);
            this.btnTrace.SplitPopupButton = false;
            this.btnTrace.SuppressPopupGlyph = false;
            this.btnTrace.TabDown = false;
            this.btnTrace.TabIndex = 47;
            this.btnTrace.Text = "Trace";
            this.btnTrace.ToggleOffText = "Off";
            this.btnTrace.ToggleOnText = "On";
            this.btnTrace.Type = Torriro.Common.Controls.WizButtonType.PushLeft;
            this.btnTrace.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.btnPathTrace_HelpRequested);
            this.btnTrace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPathTrace_MouseDown);
            // 
            // toggleCutOutside
            // 
            this.toggleCutOutside.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.toggleCutOutside.BackColor = System.Drawing.Color.Transparent;
            this.toggleCutOutside.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleCutOutside.BtnGlyph")));
            this.toggleCutOutside.BtnImage = null;
            this.toggleCutOutside.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleCutOutside.Checked = false;
            this.toggleCutOutside.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleCutOutside.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleCutOutside.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleCutOutside.FillColor = System.Drawing.Color.White;
            this.toggleCutOutside.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.ImageLeft;
            this.toggleCutOutside.GlyphOffsetX = 0;
            this.toggleCutOutside.GlyphOffsetY = 0;
            this.toggleCutOutside.HoverColor = System.Drawing.Color.Blue;
            this.toggleCutOutside.LabelOffsetX = 0;
            this.toggleCutOutside.LabelOffsetY = 0;
            this.toggleCutOutside.Location = new System.Drawing.Point(6, 38);
            this.toggleCutOutside.Name = "toggleCutOutside";
            this.toggleCutOutside.NumGlyphs = 1;
            this.toggleCutOutside.PopupControl = null;
            this.toggleCutOutside.PopupMenu = null;
            this.toggleCutOutside.ShowCornerHighlight = false;
            this.toggleCutOutside.SideTabCaption = "";
            this.toggleCutOutside.Size = new System.Drawing.Size(143, 25);
            this.toggleCutOutside.SplitPopupButton = false;
            this.toggleCutOutside.SuppressPopupGlyph = false;
            this.toggleCutOutside.TabDown = false;
            this.toggleCutOutside.TabIndex = 14;
            this.toggleCutOutside.ToggleOffText = "Off";
            this.toggleCutOutside.ToggleOnText = "On";
            this.toolTip.SetToolTip(this.toggleCutOutside, "Cut outside");
            this.toggleCutOutside.Type = Torriro.Common.Controls.WizButtonType.PushRight;
            this.toggleCutOutside.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toggleCutOutside_MouseDown);
            // 
            // toggleRotate90
            // 
            this.toggleRotate90.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.toggleRotate90.BackColor = System.Drawing.Color.Transparent;
            this.toggleRotate90.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleRotate90.BtnGlyph")));
            this.toggleRotate90.BtnImage = null;
            this.toggleRotate90.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.toggleRotate90.Checked = false;
            this.toggleRotate90.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleRotate90.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleRotate90.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleRotate90.Enabled = false;
            this.toggleRotate90.FillColor = System.Drawing.Color.White;
            this.toggleRotate90.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.ImageLeft;
            this.toggleRotate90.GlyphOffsetX = -2;
            this.toggleRotate90.GlyphOffsetY = 0;
            this.toggleRotate90.HoverColor = System.Drawing.Color.Blue;
            this.toggleRotate90.LabelOffsetX = 0;
            this.toggleRotate90.LabelOffsetY = 0;
            this.toggleRotate90.Location = new System.Drawing.Point(6, 166);
            this.toggleRotate90.Name = "toggleRotate90";
            this.toggleRotate90.NumGlyphs = 1;
            this.toggleRotate90.PopupControl = null;
            this.toggleRotate90.PopupMenu = null;
            this.toggleRotate90.ShowCornerHighlight = false;
            this.toggleRotate90.SideTabCaption = "";
            this.toggleRotate90.Size = new System.Drawing.Size(143, 25);
            this.toggleRotate90.SplitPopupButton = false;
            this.toggleRotate90.SuppressPopupGlyph = false;
            this.toggleRotate90.TabDown = false;
            this.toggleRotate90.TabIndex = 13;
            this.toggleRotate90.Text = "Rotate Selection";
            this.toggleRotate90.ToggleOffText = "Off";
            this.toggleRotate90.ToggleOnText = "On";
            this.toolTip.SetToolTip(this.toggleRotate90, "Rotate design 90 degrees");
            this.toggleRotate90.Type = Torriro.Common.Controls.WizButtonType.CheckRight;
            this.toggleRotate90.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toggleRotate90_MouseDown);
            // 
            // toggleCutFront
            // 
            this.toggleCutFront.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.toggleCutFront.BackColor = System.Drawing.Color.Transparent;
            this.toggleCutFront.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleCutFront.BtnGlyph")));
            this.toggleCutFront.BtnImage = null;
            this.toggleCutFront.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleCutFront.Checked = false;
            this.toggleCutFront.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleCutFront.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleCutFront.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleCutFront.FillColor = System.Drawing.Color.White;
            this.toggleCutFront.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.ImageLeft;
            this.toggleCutFront.GlyphOffsetX = 0;
            this.toggleCutFront.GlyphOffsetY = 0;
            this.toggleCutFront.HoverColor = System.Drawing.Color.Blue;
            this.toggleCutFront.LabelOffsetX = 0;
            this.toggleCutFront.LabelOffsetY = 0;
            this.toggleCutFront.Location = new System.Drawing.Point(6, 197);
            this.toggleCutFront.Name = "toggleCutFront";
            this.toggleCutFront.NumGlyphs = 1;
            this.toggleCutFront.PopupControl = null;
            this.toggleCutFront.PopupMenu = null;
            this.toggleCutFront.ShowCornerHighlight = false;
            this.toggleCutFront.SideTabCaption = "";
            this.toggleCutFront.Size = new System.Drawing.Size(143, 25);
            this.toggleCutFront.SplitPopupButton = false;
            this.toggleCutFront.SuppressPopupGlyph = false;
            this.toggleCutFront.TabDown = false;
            this.toggleCutFront.TabIndex = 12;
            this.toggleCutFront.ToggleOffText = "Off";
            this.toggleCutFront.ToggleOnText = "On";
            this.toolTip.SetToolTip(this.toggleCutFront, "Force cut from front of mat");
            this.toggleCutFront.Type = Torriro.Common.Controls.WizButtonType.PushRight;
            this.toggleCutFront.EnabledChanged += new System.EventHandler(this.CutFront_EnabledChanged);
            this.toggleCutFront.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toggleCutFront_MouseDown);
            // 
            // togglePreviousCuts
            // 
            this.togglePreviousCuts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.togglePreviousCuts.BackColor = System.Drawing.Color.Transparent;
            this.togglePreviousCuts.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("togglePreviousCuts.BtnGlyph")));
            this.togglePreviousCuts.BtnImage = null;
            this.togglePreviousCuts.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.togglePreviousCuts.Checked = false;
            this.togglePreviousCuts.CornerHighlightColor = System.Drawing.Color.Empty;
            this.togglePreviousCuts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.togglePreviousCuts.DialogResult = System.Windows.Forms.DialogResult.None;
            this.togglePreviousCuts.FillColor = System.Drawing.Color.White;
            this.togglePreviousCuts.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.ImageLeft;
            this.togglePreviousCuts.GlyphOffsetX = 0;
            this.togglePreviousCuts.GlyphOffsetY = 0;
            this.togglePreviousCuts.HoverColor = System.Drawing.Color.Blue;
            this.togglePreviousCuts.LabelOffsetX = 0;
            this.togglePreviousCuts.LabelOffsetY = 0;
            this.togglePreviousCuts.Location = new System.Drawing.Point(6, 131);
            this.togglePreviousCuts.Name = "togglePreviousCuts";
            this.togglePreviousCuts.NumGlyphs = 1;
            this.togglePreviousCuts.PopupControl = null;
            this.togglePreviousCuts.PopupMenu = null;
            this.togglePreviousCuts.ShowCornerHighlight = false;
            this.togglePreviousCuts.SideTabCaption = "";
            this.togglePreviousCuts.Size = new System.Drawing.Size(143, 25);
            this.togglePreviousCuts.SplitPopupButton = false;
            this.togglePreviousCuts.SuppressPopupGlyph = false;
            this.togglePreviousCuts.TabDown = false;
            this.togglePreviousCuts.TabIndex = 74;
            this.togglePreviousCuts.ToggleOffText = "Off";
            this.togglePreviousCuts.ToggleOnText = "On";
            this.toolTip.SetToolTip(this.togglePreviousCuts, "Show Previous Cuts");
            this.togglePreviousCuts.Type = Torriro.Common.Controls.WizButtonType.PushRight;
            this.togglePreviousCuts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.togglePreviousCuts_MouseDown);
            // 
            // pnlOptions
            // 
            this.pnlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlOptions.Caption = "Options:";
            this.pnlOptions.Controls.Add(this.btnTrace);
            this.pnlOptions.Controls.Add(this.btnPower);
            this.pnlOptions.Controls.Add(this.btnNesting);
            this.pnlOptions.Controls.Add(this.btnReset);
            this.pnlOptions.Controls.Add(this.btnCutSpeed);
            this.pnlOptions.Controls.Add(this.btnLicense);
            this.pnlOptions.Controls.Add(this.btnBladeDepth);
            this.pnlOptions.Controls.Add(this.btnConfigs);
            this.pnlOptions.Controls.Add(this.pnlMDToggles);
            this.pnlOptions.Controls.Add(this.pnlZoom);
            this.pnlOptions.ForeColor = System.Drawing.Color.Black;
            this.pnlOptions.Location = new System.Drawing.Point(847, 36);
            this.pnlOptions.Margin = new System.Windows.Forms.Padding(2);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlOptions.PanelType = Torriro.Common.Controls.WizPanelType.Normal;
            this.pnlOptions.Radius = 10;
            this.pnlOptions.Size = new System.Drawing.Size(171, 771);
            this.pnlOptions.TabIndex = 57;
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
            this.btnPower.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
            this.btnPower.GlyphOffsetX = 0;
            this.btnPower.GlyphOffsetY = 0;
            this.btnPower.HoverColor = System.Drawing.Color.Blue;
            this.btnPower.LabelOffsetX = 4;
            this.btnPower.LabelOffsetY = 0;
            this.btnPower.Location = new System.Drawing.Point(8, 23);
            this.btnPower.Name = "btnPower";
            this.btnPower.NumGlyphs = 1;
            this.btnPower.PopupControl = null;
            this.btnPower.PopupMenu = null;
            this.btnPower.ShowCornerHighlight = false;
            this.btnPower.SideTabCaption = "";
            this.btnPower.Size = new System.Drawing.Size(49, 34);
            this.btnPower.SplitPopupButton = false;
            this.btnPower.SuppressPopupGlyph = false;
            this.btnPower.TabDown = false;
            this.btnPower.TabIndex = 12;
            this.btnPower.ToggleOffText = "Off";
            this.btnPower.ToggleOnText = "On";
            this.btnPower.Type = Torriro.Common.Controls.WizButtonType.PushLeft;
            this.btnPower.Click += new System.EventHandler(this.btnPower_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.BackColor = System.Drawing.Color.Transparent;
            this.btnReset.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnReset.BtnGlyph")));
            this.btnReset.BtnImage = null;
            this.btnReset.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReset.Checked = false;
            this.btnReset.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReset.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnReset.FillColor = System.Drawing.Color.White;
            this.btnReset.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
            this.btnReset.GlyphOffsetX = 0;
            this.btnReset.GlyphOffsetY = 0;
            this.btnReset.HoverColor = System.Drawing.Color.Blue;
            this.btnReset.LabelOffsetX = 4;
            this.btnReset.LabelOffsetY = 0;
            this.btnReset.Location = new System.Drawing.Point(61, 23);
            this.btnReset.Name = "btnReset";
            this.btnReset.NumGlyphs = 1;
            this.btnReset.PopupControl = null;
            this.btnReset.PopupMenu = null;
            this.btnReset.ShowCornerHighlight = false;
            this.btnReset.SideTabCaption = "";
            this.btnReset.Size = new System.Drawing.Size(49, 34);
            this.btnReset.SplitPopupButton = false;
            this.btnReset.SuppressPopupGlyph = false;
            this.btnReset.TabDown = false;
            this.btnReset.TabIndex = 14;
            this.btnReset.ToggleOffText = "Off";
            this.btnReset.ToggleOnText = "On";
            this.btnReset.Type = Torriro.Common.Controls.WizButtonType.PushLeft;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnCutSpeed
            // 
            this.btnCutSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCutSpeed.BackColor = System.Drawing.Color.Transparent;
            this.btnCutSpeed.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnCutSpeed.BtnGlyph")));
            this.btnCutSpeed.BtnImage = null;
            this.btnCutSpeed.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCutSpeed.Checked = false;
            this.btnCutSpeed.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCutSpeed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCutSpeed.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCutSpeed.FillColor = System.Drawing.Color.White;
            this.btnCutSpeed.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
            this.btnCutSpeed.GlyphOffsetX = 0;
            this.btnCutSpeed.GlyphOffsetY = 0;
            this.btnCutSpeed.HoverColor = System.Drawing.Color.Blue;
            this.btnCutSpeed.LabelOffsetX = 0;
            this.btnCutSpeed.LabelOffsetY = 0;
            this.btnCutSpeed.Location = new System.Drawing.Point(61, 61);
            this.btnCutSpeed.Name = "btnCutSpeed";
            this.btnCutSpeed.NumGlyphs = 1;
            this.btnCutSpeed.PopupControl = null;
            this.btnCutSpeed.PopupMenu = null;
            this.btnCutSpeed.ShowCornerHighlight = false;
            this.btnCutSpeed.SideTabCaption = "";
            this.btnCutSpeed.Size = new System.Drawing.Size(49, 34);
            this.btnCutSpeed.SplitPopupButton = false;
            this.btnCutSpeed.SuppressPopupGlyph = false;
            this.btnCutSpeed.TabDown = false;
            this.btnCutSpeed.TabIndex = 9;
            this.btnCutSpeed.ToggleOffText = "Off";
            this.btnCutSpeed.ToggleOnText = "On";
            this.btnCutSpeed.Type = Torriro.Common.Controls.WizButtonType.PushLeft;
            this.btnCutSpeed.Click += new System.EventHandler(this.btnCutSpeed_Click);
            // 
            // btnLicense
            // 
            this.btnLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLicense.BackColor = System.Drawing.Color.Transparent;
            this.btnLicense.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnLicense.BtnGlyph")));
            this.btnLicense.BtnImage = null;
            this.btnLicense.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLicense.Checked = false;
            this.btnLicense.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnLicense.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLicense.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLicense.FillColor = System.Drawing.Color.White;
            this.btnLicense.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
            this.btnLicense.GlyphOffsetX = 0;
            this.btnLicense.GlyphOffsetY = 0;
            this.btnLicense.HoverColor = System.Drawing.Color.Blue;
            this.btnLicense.LabelOffsetX = 0;
            this.btnLicense.LabelOffsetY = 0;
            this.btnLicense.Location = new System.Drawing.Point(114, 23);
            this.btnLicense.Name = "btnLicense";
            this.btnLicense.NumGlyphs = 1;
            this.btnLicense.PopupControl = null;
            this.btnLicense.PopupMenu = null;
            this.btnLicense.ShowCornerHighlight = false;
            this.btnLicense.SideTabCaption = "";
            this.btnLicense.Size = new System.Drawing.Size(49, 34);
            this.btnLicense.SplitPopupButton = false;
            this.btnLicense.SuppressPopupGlyph = false;
            this.btnLicense.TabDown = false;
            this.btnLicense.TabIndex = 13;
            this.btnLicense.ToggleOffText = "Off";
            this.btnLicense.ToggleOnText = "On";
            this.btnLicense.Type = Torriro.Common.Controls.WizButtonType.PushLeft;
            this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click);
            // 
            // btnBladeDepth
            // 
            this.btnBladeDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBladeDepth.BackColor = System.Drawing.Color.Transparent;
            this.btnBladeDepth.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnBladeDepth.BtnGlyph")));
            this.btnBladeDepth.BtnImage = null;
            this.btnBladeDepth.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBladeDepth.Checked = false;
            this.btnBladeDepth.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnBladeDepth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBladeDepth.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBladeDepth.FillColor = System.Drawing.Color.White;
            this.btnBladeDepth.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
            this.btnBladeDepth.GlyphOffsetX = 0;
            this.btnBladeDepth.GlyphOffsetY = 0;
            this.btnBladeDepth.HoverColor = System.Drawing.Color.Blue;
            this.btnBladeDepth.LabelOffsetX = 0;
            this.btnBladeDepth.LabelOffsetY = 0;
            this.btnBladeDepth.Location = new System.Drawing.Point(8, 61);
            this.btnBladeDepth.Name = "btnBladeDepth";
            this.btnBladeDepth.NumGlyphs = 1;
            this.btnBladeDepth.PopupControl = null;
            this.btnBladeDepth.PopupMenu = null;
            this.btnBladeDepth.ShowCornerHighlight = false;
            this.btnBladeDepth.SideTabCaption = "";
            this.btnBladeDepth.Size = new System.Drawing.Size(49, 34);
            this.btnBladeDepth.SplitPopupButton = false;
            this.btnBladeDepth.SuppressPopupGlyph = false;
            this.btnBladeDepth.TabDown = false;
            this.btnBladeDepth.TabIndex = 10;
            this.btnBladeDepth.ToggleOffText = "Off";
            this.btnBladeDepth.ToggleOnText = "On";
            this.btnBladeDepth.Type = Torriro.Common.Controls.WizButtonType.PushStay;
            this.btnBladeDepth.Click += new System.EventHandler(this.btnBladeDepth_Click);
            // 
            // btnConfigs
            // 
            this.btnConfigs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfigs.BackColor = System.Drawing.Color.Transparent;
            this.btnConfigs.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnConfigs.BtnGlyph")));
            this.btnConfigs.BtnImage = null;
            this.btnConfigs.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfigs.Checked = false;
            this.btnConfigs.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnConfigs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfigs.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConfigs.FillColor = System.Drawing.Color.White;
            this.btnConfigs.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
            this.btnConfigs.GlyphOffsetX = 0;
            this.btnConfigs.GlyphOffsetY = 0;
            this.btnConfigs.HoverColor = System.Drawing.Color.Blue;
            this.btnConfigs.LabelOffsetX = 0;
            this.btnConfigs.LabelOffsetY = 0;
            this.btnConfigs.Location = new System.Drawing.Point(114, 61);
            this.btnConfigs.Name = "btnConfigs";
            this.btnConfigs.NumGlyphs = 1;
            this.btnConfigs.PopupControl = null;
            this.btnConfigs.PopupMenu = null;
            this.btnConfigs.ShowCornerHighlight = false;
            this.btnConfigs.SideTabCaption = "";
            this.btnConfigs.Size = new System.Drawing.Size(49, 34);
            this.btnConfigs.SplitPopupButton = false;
            this.btnConfigs.SuppressPopupGlyph = false;
            this.btnConfigs.TabDown = false;
            this.btnConfigs.TabIndex = 11;
            this.btnConfigs.ToggleOffText = "Off";
            this.btnConfigs.ToggleOnText = "On";
            this.btnConfigs.Type = Torriro.Common.Controls.WizButtonType.PushLeft;
            this.btnConfigs.Click += new System.EventHandler(this.btnConfigs_Click);
            // 
            // pnlMDToggles
            // 
            this.pnlMDToggles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMDToggles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlMDToggles.Controls.Add(this.gbSeperator2);
            this.pnlMDToggles.Controls.Add(this.label2);
            this.pnlMDToggles.Controls.Add(this.label1);
            this.pnlMDToggles.Controls.Add(this.toggleRotate90);
            this.pnlMDToggles.Controls.Add(this.toggleCutFront);
            this.pnlMDToggles.Controls.Add(this.toggleContinuousLayer);
            this.pnlMDToggles.Controls.Add(this.toggleStackedMats);
            this.pnlMDToggles.Controls.Add(this.toggleCutOutside);
            this.pnlMDToggles.Controls.Add(this.btnAdvanced);
            this.pnlMDToggles.Controls.Add(this.gbSeperator);
            this.pnlMDToggles.Controls.Add(this.cbOutsideCut);
            this.pnlMDToggles.Controls.Add(this.toggleOutside90);
            this.pnlMDToggles.ForeColor = System.Drawing.Color.Black;
            this.pnlMDToggles.Location = new System.Drawing.Point(8, 138);
            this.pnlMDToggles.Name = "pnlMDToggles";
            this.pnlMDToggles.Size = new System.Drawing.Size(155, 450);
            this.pnlMDToggles.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Normal;
            this.pnlMDToggles.TabIndex = 1;
            this.pnlMDToggles.TabStop = false;
            // 
            // gbSeperator2
            // 
            this.gbSeperator2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbSeperator2.Controls.Add(this.btnClearPreviousCuts);
            this.gbSeperator2.Controls.Add(this.toggleShowCurrentLayerOnly);
            this.gbSeperator2.Controls.Add(this.togglePreviousCuts);
            this.gbSeperator2.Controls.Add(this.label3);
            this.gbSeperator2.Controls.Add(this.toggleShowMoves);
            this.gbSeperator2.Controls.Add(this.toggleShowPlungeOrder);
            this.gbSeperator2.ForeColor = System.Drawing.Color.Black;
            this.gbSeperator2.Location = new System.Drawing.Point(0, 290);
            this.gbSeperator2.Name = "gbSeperator2";
            this.gbSeperator2.Size = new System.Drawing.Size(157, 206);
            this.gbSeperator2.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Normal;
            this.gbSeperator2.TabIndex = 58;
            this.gbSeperator2.TabStop = false;
            // 
            // btnClearPreviousCuts
            // 
            this.btnClearPreviousCuts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearPreviousCuts.BackColor = System.Drawing.Color.Transparent;
            this.btnClearPreviousCuts.BtnGlyph = null;
            this.btnClearPreviousCuts.BtnImage = null;
            this.btnClearPreviousCuts.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClearPreviousCuts.Checked = false;
            this.btnClearPreviousCuts.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnClearPreviousCuts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearPreviousCuts.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearPreviousCuts.FillColor = System.Drawing.Color.White;
            this.btnClearPreviousCuts.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearPreviousCuts.ForeColor = System.Drawing.Color.Black;
            this.btnClearPreviousCuts.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
            this.btnClearPreviousCuts.GlyphOffsetX = 0;
            this.btnClearPreviousCuts.GlyphOffsetY = 0;
            this.btnClearPreviousCuts.HoverColor = System.Drawing.Color.Blue;
            this.btnClearPreviousCuts.LabelOffsetX = -1;
            this.btnClearPreviousCuts.LabelOffsetY = 0;
            this.btnClearPreviousCuts.Location = new System.Drawing.Point(6, 162);
            this.btnClearPreviousCuts.Name = "btnClearPreviousCuts";
            this.btnClearPreviousCuts.NumGlyphs = 1;
            this.btnClearPreviousCuts.PopupControl = null;
            this.btnClearPreviousCuts.PopupMenu = null;
            this.btnClearPreviousCuts.ShowCornerHighlight = false;
            this.btnClearPreviousCuts.SideTabCaption = "";
            this.btnClearPreviousCuts.Size = new System.Drawing.Size(143, 25);
            this.btnClearPreviousCuts.SplitPopupButton = false;
            this.btnClearPreviousCuts.SuppressPopupGlyph = false;
            this.btnClearPreviousCuts.TabDown = false;
            this.btnClearPreviousCuts.TabIndex = 75;
            this.btnClearPreviousCuts.Text = "Clear Cut History";
            this.btnClearPreviousCuts.ToggleOffText = "Off";
            this.btnClearPreviousCuts.ToggleOnText = "On";
            this.btnClearPreviousCuts.Type = Torriro.Common.Controls.WizButtonType.PushStay;
            this.btnClearPreviousCuts.Click += new System.EventHandler(this.btnClearPreviousCuts_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 16);
            this.label3.TabIndex = 59;
            this.label3.Text = "Display Options:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 147);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 16);
            this.label2.TabIndex = 56;
            this.label2.Text = "Additional Options:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 16);
            this.label1.TabIndex = 55;
            this.label1.Text = "Outside Cut:";
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdvanced.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvanced.BtnGlyph = null;
            this.btnAdvanced.BtnImage = null;
            this.btnAdvanced.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdvanced.Checked = false;
            this.btnAdvanced.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnAdvanced.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvanced.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdvanced.FillColor = System.Drawing.Color.White;
            this.btnAdvanced.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelLeft;
            this.btnAdvanced.GlyphOffsetX = 0;
            this.btnAdvanced.GlyphOffsetY = 0;
            this.btnAdvanced.HoverColor = System.Drawing.Color.Blue;
            this.btnAdvanced.LabelOffsetX = 0;
            this.btnAdvanced.LabelOffsetY = 0;
            this.btnAdvanced.Location = new System.Drawing.Point(6, 99);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.NumGlyphs = 1;
            this.btnAdvanced.PopupControl = null;
            this.btnAdvanced.PopupMenu = null;
            this.btnAdvanced.ShowCornerHighlight = false;
            this.btnAdvanced.SideTabCaption = "";
            this.btnAdvanced.Size = new System.Drawing.Size(143, 25);
            this.btnAdvanced.SplitPopupButton = false;
            this.btnAdvanced.SuppressPopupGlyph = false;
            this.btnAdvanced.TabDown = false;
            this.btnAdvanced.TabIndex = 48;
            this.btnAdvanced.Text = "Set Advanced Options";
            this.btnAdvanced.ToggleOffText = "Off";
            this.btnAdvanced.ToggleOnText = "On";
            this.btnAdvanced.Type = Torriro.Common.Controls.WizButtonType.PushLeft;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // gbSeperator
            // 
            this.gbSeperator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbSeperator.ForeColor = System.Drawing.Color.Black;
            this.gbSeperator.Location = new System.Drawing.Point(0, 128);
            this.gbSeperator.Name = "gbSeperator";
            this.gbSeperator.Size = new System.Drawing.Size(157, 9);
            this.gbSeperator.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Normal;
            this.gbSeperator.TabIndex = 57;
            this.gbSeperator.TabStop = false;
            // 
            // cbOutsideCut
            // 
            this.cbOutsideCut.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbOutsideCut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutsideCut.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOutsideCut.FormattingEnabled = true;
            this.cbOutsideCut.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbOutsideCut.Items.AddRange(new object[] {
            "Off",
            "Shared Edge",
            "Full",
            "As Designed"});
            this.cbOutsideCut.Location = new System.Drawing.Point(6, 69);
            this.cbOutsideCut.Name = "cbOutsideCut";
            this.cbOutsideCut.Size = new System.Drawing.Size(143, 24);
            this.cbOutsideCut.TabIndex = 54;
            this.cbOutsideCut.SelectedIndexChanged += new System.EventHandler(this.cbOutsideCut_SelectedIndexChanged);
            // 
            // toggleOutside90
            // 
            this.toggleOutside90.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.toggleOutside90.BackColor = System.Drawing.Color.Transparent;
            this.toggleOutside90.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleOutside90.BtnGlyph")));
            this.toggleOutside90.BtnImage = null;
            this.toggleOutside90.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleOutside90.Checked = false;
            this.toggleOutside90.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleOutside90.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleOutside90.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleOutside90.FillColor = System.Drawing.Color.White;
            this.toggleOutside90.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.ImageLeft;
            this.toggleOutside90.GlyphOffsetX = 0;
            this.toggleOutside90.GlyphOffsetY = 0;
            this.toggleOutside90.HoverColor = System.Drawing.Color.Blue;
            this.toggleOutside90.LabelOffsetX = 0;
            this.toggleOutside90.LabelOffsetY = 0;
            this.toggleOutside90.Location = new System.Drawing.Point(6, 69);
            this.toggleOutside90.Name = "toggleOutside90";
            this.toggleOutside90.NumGlyphs = 1;
            this.toggleOutside90.PopupControl = null;
            this.toggleOutside90.PopupMenu = null;
            this.toggleOutside90.ShowCornerHighlight = false;
            this.toggleOutside90.SideTabCaption = "";
            this.toggleOutside90.Size = new System.Drawing.Size(143, 25);
            this.toggleOutside90.SplitPopupButton = false;
            this.toggleOutside90.SuppressPopupGlyph = false;
            this.toggleOutside90.TabDown = false;
            this.toggleOutside90.TabIndex = 59;
            this.toggleOutside90.ToggleOffText = "Off";
            this.toggleOutside90.ToggleOnText = "On";
            this.toggleOutside90.Type = Torriro.Common.Controls.WizButtonType.PushRight;
            this.toggleOutside90.Visible = false;
            this.toggleOutside90.Click += new System.EventHandler(this.toggleOutside90_Click);
            // 
            // pnlZoom
            // 
            this.pnlZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlZoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlZoom.Controls.Add(this.btnZoomRect);
            this.pnlZoom.Controls.Add(this.btnZoonIn);
            this.pnlZoom.Controls.Add(this.btnZoonOut);
            this.pnlZoom.Controls.Add(this.btnZoomHome);
            this.pnlZoom.Controls.Add(this.projectZoomView);
            this.pnlZoom.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlZoom.ForeColor = System.Drawing.Color.Black;
            this.pnlZoom.Location = new System.Drawing.Point(8, 594);
            this.pnlZoom.Name = "pnlZoom";
            this.pnlZoom.Size = new System.Drawing.Size(155, 170);
            this.pnlZoom.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Normal;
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
            this.btnZoomRect.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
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
            this.btnZoomRect.TabIndex = 49;
            this.btnZoomRect.ToggleOffText = "Off";
            this.btnZoomRect.ToggleOnText = "On";
            this.btnZoomRect.Type = Torriro.Common.Controls.WizButtonType.PushLeft;
            this.btnZoomRect.Click += new System.EventHandler(this.btnZoomRect_Click);
            // 
            // projectZoomView
            // 
            this.projectZoomView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.projectZoomView.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.projectZoomView.Editor = this.sheetViewer;
            this.projectZoomView.Location = new System.Drawing.Point(0, 46);
            this.projectZoomView.Name = "projectZoomView";
            this.projectZoomView.Size = new System.Drawing.Size(155, 123);
            this.projectZoomView.TabIndex = 48;
            this.projectZoomView.Text = "projectZoomView1";
            this.projectZoomView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.projectZoomView_MouseDoubleClick);
            // 
            // lblThickness6
            // 
            this.lblThickness6.AutoSize = true;
            this.lblThickness6.BackColor = System.Drawing.Color.Transparent;
            this.lblThickness6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThickness6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThickness6.Location = new System.Drawing.Point(97, 216);
            this.lblThickness6.Name = "lblThickness6";
            this.lblThickness6.Size = new System.Drawing.Size(35, 13);
            this.lblThickness6.TabIndex = 106;
            this.lblThickness6.Tag = "6";
            this.lblThickness6.Text = "0.055";
            this.lblThickness6.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblThickness5
            // 
            this.lblThickness5.AutoSize = true;
            this.lblThickness5.BackColor = System.Drawing.Color.Transparent;
            this.lblThickness5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThickness5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThickness5.Location = new System.Drawing.Point(97, 177);
            this.lblThickness5.Name = "lblThickness5";
            this.lblThickness5.Size = new System.Drawing.Size(35, 13);
            this.lblThickness5.TabIndex = 105;
            this.lblThickness5.Tag = "5";
            this.lblThickness5.Text = "0.055";
            this.lblThickness5.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblThickness4
            // 
            this.lblThickness4.AutoSize = true;
            this.lblThickness4.BackColor = System.Drawing.Color.Transparent;
            this.lblThickness4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThickness4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThickness4.Location = new System.Drawing.Point(97, 138);
            this.lblThickness4.Name = "lblThickness4";
            this.lblThickness4.Size = new System.Drawing.Size(35, 13);
            this.lblThickness4.TabIndex = 104;
            this.lblThickness4.Tag = "4";
            this.lblThickness4.Text = "0.055";
            this.lblThickness4.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblThickness3
            // 
            this.lblThickness3.AutoSize = true;
            this.lblThickness3.BackColor = System.Drawing.Color.Transparent;
            this.lblThickness3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThickness3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThickness3.Location = new System.Drawing.Point(97, 99);
            this.lblThickness3.Name = "lblThickness3";
            this.lblThickness3.Size = new System.Drawing.Size(35, 13);
            this.lblThickness3.TabIndex = 103;
            this.lblThickness3.Tag = "3";
            this.lblThickness3.Text = "0.055";
            this.lblThickness3.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblThickness2
            // 
            this.lblThickness2.AutoSize = true;
            this.lblThickness2.BackColor = System.Drawing.Color.Transparent;
            this.lblThickness2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThickness2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThickness2.Location = new System.Drawing.Point(97, 60);
            this.lblThickness2.Name = "lblThickness2";
            this.lblThickness2.Size = new System.Drawing.Size(35, 13);
            this.lblThickness2.TabIndex = 102;
            this.lblThickness2.Tag = "2";
            this.lblThickness2.Text = "0.055";
            this.lblThickness2.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblThickness1
            // 
            this.lblThickness1.AutoSize = true;
            this.lblThickness1.BackColor = System.Drawing.Color.Transparent;
            this.lblThickness1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThickness1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThickness1.Location = new System.Drawing.Point(97, 21);
            this.lblThickness1.Name = "lblThickness1";
            this.lblThickness1.Size = new System.Drawing.Size(35, 13);
            this.lblThickness1.TabIndex = 101;
            this.lblThickness1.Tag = "1";
            this.lblThickness1.Text = "0.055";
            this.lblThickness1.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayer6
            // 
            this.lblLayer6.AutoSize = true;
            this.lblLayer6.BackColor = System.Drawing.Color.Transparent;
            this.lblLayer6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayer6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLayer6.Location = new System.Drawing.Point(6, 207);
            this.lblLayer6.Name = "lblLayer6";
            this.lblLayer6.Size = new System.Drawing.Size(14, 16);
            this.lblLayer6.TabIndex = 100;
            this.lblLayer6.Tag = "6";
            this.lblLayer6.Text = "6";
            this.lblLayer6.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayer5
            // 
            this.lblLayer5.AutoSize = true;
            this.lblLayer5.BackColor = System.Drawing.Color.Transparent;
            this.lblLayer5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayer5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLayer5.Location = new System.Drawing.Point(6, 168);
            this.lblLayer5.Name = "lblLayer5";
            this.lblLayer5.Size = new System.Drawing.Size(14, 16);
            this.lblLayer5.TabIndex = 99;
            this.lblLayer5.Tag = "5";
            this.lblLayer5.Text = "5";
            this.lblLayer5.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayer4
            // 
            this.lblLayer4.AutoSize = true;
            this.lblLayer4.BackColor = System.Drawing.Color.Transparent;
            this.lblLayer4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayer4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLayer4.Location = new System.Drawing.Point(6, 129);
            this.lblLayer4.Name = "lblLayer4";
            this.lblLayer4.Size = new System.Drawing.Size(14, 16);
            this.lblLayer4.TabIndex = 98;
            this.lblLayer4.Tag = "4";
            this.lblLayer4.Text = "4";
            this.lblLayer4.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayer3
            // 
            this.lblLayer3.AutoSize = true;
            this.lblLayer3.BackColor = System.Drawing.Color.Transparent;
            this.lblLayer3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayer3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLayer3.Location = new System.Drawing.Point(6, 90);
            this.lblLayer3.Name = "lblLayer3";
            this.lblLayer3.Size = new System.Drawing.Size(14, 16);
            this.lblLayer3.TabIndex = 97;
            this.lblLayer3.Tag = "3";
            this.lblLayer3.Text = "3";
            this.lblLayer3.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayer2
            // 
            this.lblLayer2.AutoSize = true;
            this.lblLayer2.BackColor = System.Drawing.Color.Transparent;
            this.lblLayer2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayer2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLayer2.Location = new System.Drawing.Point(6, 51);
            this.lblLayer2.Name = "lblLayer2";
            this.lblLayer2.Size = new System.Drawing.Size(14, 16);
            this.lblLayer2.TabIndex = 96;
            this.lblLayer2.Tag = "2";
            this.lblLayer2.Text = "2";
            this.lblLayer2.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblLayer1
            // 
            this.lblLayer1.AutoSize = true;
            this.lblLayer1.BackColor = System.Drawing.Color.Transparent;
            this.lblLayer1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLayer1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLayer1.Location = new System.Drawing.Point(6, 12);
            this.lblLayer1.Name = "lblLayer1";
            this.lblLayer1.Size = new System.Drawing.Size(14, 16);
            this.lblLayer1.TabIndex = 95;
            this.lblLayer1.Tag = "1";
            this.lblLayer1.Text = "1";
            this.lblLayer1.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // msLayer6
            // 
            this.msLayer6.BackColor = System.Drawing.Color.Transparent;
            this.msLayer6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msLayer6.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.msLayer6.Location = new System.Drawing.Point(31, 197);
            this.msLayer6.Name = "msLayer6";
            this.msLayer6.Size = new System.Drawing.Size(56, 39);
            this.msLayer6.SKU = "";
            this.msLayer6.SwatchColor = System.Drawing.Color.White;
            this.msLayer6.SwatchTexture = null;
            this.msLayer6.TabIndex = 94;
            this.msLayer6.Tag = "6";
            this.msLayer6.Text = "wizMatSample2";
            this.msLayer6.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // msLayer5
            // 
            this.msLayer5.BackColor = System.Drawing.Color.Transparent;
            this.msLayer5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msLayer5.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.msLayer5.Location = new System.Drawing.Point(31, 158);
            this.msLayer5.Name = "msLayer5";
            this.msLayer5.Size = new System.Drawing.Size(56, 39);
            this.msLayer5.SKU = "";
            this.msLayer5.SwatchColor = System.Drawing.Color.White;
            this.msLayer5.SwatchTexture = null;
            this.msLayer5.TabIndex = 93;
            this.msLayer5.Tag = "5";
            this.msLayer5.Text = "wizMatSample2";
            this.msLayer5.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // msLayer4
            // 
            this.msLayer4.BackColor = System.Drawing.Color.Transparent;
            this.msLayer4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msLayer4.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.msLayer4.Location = new System.Drawing.Point(31, 119);
            this.msLayer4.Name = "msLayer4";
            this.msLayer4.Size = new System.Drawing.Size(56, 39);
            this.msLayer4.SKU = "";
            this.msLayer4.SwatchColor = System.Drawing.Color.White;
            this.msLayer4.SwatchTexture = null;
            this.msLayer4.TabIndex = 92;
            this.msLayer4.Tag = "4";
            this.msLayer4.Text = "wizMatSample2";
            this.msLayer4.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // msLayer3
            // 
            this.msLayer3.BackColor = System.Drawing.Color.Transparent;
            this.msLayer3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msLayer3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.msLayer3.Location = new System.Drawing.Point(31, 80);
            this.msLayer3.Name = "msLayer3";
            this.msLayer3.Size = new System.Drawing.Size(56, 39);
            this.msLayer3.SKU = "";
            this.msLayer3.SwatchColor = System.Drawing.Color.White;
            this.msLayer3.SwatchTexture = null;
            this.msLayer3.TabIndex = 91;
            this.msLayer3.Tag = "3";
            this.msLayer3.Text = "wizMatSample2";
            this.msLayer3.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // msLayer2
            // 
            this.msLayer2.BackColor = System.Drawing.Color.Transparent;
            this.msLayer2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msLayer2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.msLayer2.Location = new System.Drawing.Point(31, 41);
            this.msLayer2.Name = "msLayer2";
            this.msLayer2.Size = new System.Drawing.Size(56, 39);
            this.msLayer2.SKU = "";
            this.msLayer2.SwatchColor = System.Drawing.Color.White;
            this.msLayer2.SwatchTexture = null;
            this.msLayer2.TabIndex = 90;
            this.msLayer2.Tag = "2";
            this.msLayer2.Text = "wizMatSample2";
            this.msLayer2.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // msLayer1
            // 
            this.msLayer1.BackColor = System.Drawing.Color.Transparent;
            this.msLayer1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msLayer1.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.msLayer1.Location = new System.Drawing.Point(31, 2);
            this.msLayer1.Name = "msLayer1";
            this.msLayer1.Size = new System.Drawing.Size(56, 39);
            this.msLayer1.SKU = "";
            this.msLayer1.SwatchColor = System.Drawing.Color.White;
            this.msLayer1.SwatchTexture = null;
            this.msLayer1.TabIndex = 89;
            this.msLayer1.Tag = "1";
            this.msLayer1.Text = "wizMatSample2";
            this.msLayer1.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblSKU6
            // 
            this.lblSKU6.AutoSize = true;
            this.lblSKU6.BackColor = System.Drawing.Color.Transparent;
            this.lblSKU6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSKU6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSKU6.Location = new System.Drawing.Point(97, 202);
            this.lblSKU6.Name = "lblSKU6";
            this.lblSKU6.Size = new System.Drawing.Size(59, 16);
            this.lblSKU6.TabIndex = 112;
            this.lblSKU6.Tag = "6";
            this.lblSKU6.Text = "SKU Text";
            this.lblSKU6.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblSKU5
            // 
            this.lblSKU5.AutoSize = true;
            this.lblSKU5.BackColor = System.Drawing.Color.Transparent;
            this.lblSKU5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSKU5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSKU5.Location = new System.Drawing.Point(97, 163);
            this.lblSKU5.Name = "lblSKU5";
            this.lblSKU5.Size = new System.Drawing.Size(59, 16);
            this.lblSKU5.TabIndex = 111;
            this.lblSKU5.Tag = "5";
            this.lblSKU5.Text = "SKU Text";
            this.lblSKU5.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblSKU4
            // 
            this.lblSKU4.AutoSize = true;
            this.lblSKU4.BackColor = System.Drawing.Color.Transparent;
            this.lblSKU4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSKU4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSKU4.Location = new System.Drawing.Point(97, 124);
            this.lblSKU4.Name = "lblSKU4";
            this.lblSKU4.Size = new System.Drawing.Size(59, 16);
            this.lblSKU4.TabIndex = 110;
            this.lblSKU4.Tag = "4";
            this.lblSKU4.Text = "SKU Text";
            this.lblSKU4.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblSKU3
            // 
            this.lblSKU3.AutoSize = true;
            this.lblSKU3.BackColor = System.Drawing.Color.Transparent;
            this.lblSKU3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSKU3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSKU3.Location = new System.Drawing.Point(97, 85);
            this.lblSKU3.Name = "lblSKU3";
            this.lblSKU3.Size = new System.Drawing.Size(59, 16);
            this.lblSKU3.TabIndex = 109;
            this.lblSKU3.Tag = "3";
            this.lblSKU3.Text = "SKU Text";
            this.lblSKU3.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblSKU2
            // 
            this.lblSKU2.AutoSize = true;
            this.lblSKU2.BackColor = System.Drawing.Color.Transparent;
            this.lblSKU2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSKU2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSKU2.Location = new System.Drawing.Point(97, 46);
            this.lblSKU2.Name = "lblSKU2";
            this.lblSKU2.Size = new System.Drawing.Size(59, 16);
            this.lblSKU2.TabIndex = 108;
            this.lblSKU2.Tag = "2";
            this.lblSKU2.Text = "SKU Text";
            this.lblSKU2.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblSKU1
            // 
            this.lblSKU1.AutoSize = true;
            this.lblSKU1.BackColor = System.Drawing.Color.Transparent;
            this.lblSKU1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSKU1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSKU1.Location = new System.Drawing.Point(97, 7);
            this.lblSKU1.Name = "lblSKU1";
            this.lblSKU1.Size = new System.Drawing.Size(59, 16);
            this.lblSKU1.TabIndex = 107;
            this.lblSKU1.Tag = "1";
            this.lblSKU1.Text = "SKU Text";
            this.lblSKU1.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // lblSheetCount
            // 
            this.lblSheetCount.AutoSize = true;
            this.lblSheetCount.Location = new System.Drawing.Point(1, 142);
            this.lblSheetCount.Name = "lblSheetCount";
            this.lblSheetCount.Size = new System.Drawing.Size(84, 16);
            this.lblSheetCount.TabIndex = 38;
            this.lblSheetCount.Text = "Total Sheets:";
            // 
            // edSpacing
            // 
            this.edSpacing.AltIncrement = 0.01F;
            this.edSpacing.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edSpacing.ButtonsOnly = false;
            this.edSpacing.ButtonsUseParentFont = false;
            this.edSpacing.ButtonWidth = 18;
            this.edSpacing.CtrlIncrement = 0.25F;
            this.edSpacing.Increment = 0.0625F;
            this.edSpacing.IntegerOnly = false;
            this.edSpacing.Location = new System.Drawing.Point(105, 110);
            this.edSpacing.Margin = new System.Windows.Forms.Padding(4);
            this.edSpacing.MaximumValue = 0F;
            this.edSpacing.MinimumValue = 0F;
            this.edSpacing.Name = "edSpacing";
            this.edSpacing.ReadOnly = false;
            this.edSpacing.SelectionLength = 0;
            this.edSpacing.Size = new System.Drawing.Size(89, 23);
            this.edSpacing.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edSpacing.TabIndex = 36;
            this.edSpacing.Value = 0F;
            this.edSpacing.ValueChgOnBtnRelease = true;
            this.edSpacing.ValueString = "0";
            this.edSpacing.ValueChanged += new System.EventHandler(this.edSpacing_ValueChanged);
            // 
            // lblSpacing
            // 
            this.lblSpacing.AutoSize = true;
            this.lblSpacing.Location = new System.Drawing.Point(1, 114);
            this.lblSpacing.Name = "lblSpacing";
            this.lblSpacing.Size = new System.Drawing.Size(57, 16);
            this.lblSpacing.TabIndex = 35;
            this.lblSpacing.Text = "Spacing:";
            // 
            // btnSwap
            // 
            this.btnSwap.BackColor = System.Drawing.Color.Transparent;
            this.btnSwap.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnSwap.BtnGlyph")));
            this.btnSwap.BtnImage = null;
            this.btnSwap.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSwap.Checked = false;
            this.btnSwap.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSwap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSwap.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSwap.FillColor = System.Drawing.Color.White;
            this.btnSwap.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelLeft;
            this.btnSwap.GlyphOffsetX = 0;
            this.btnSwap.GlyphOffsetY = 0;
            this.btnSwap.HoverColor = System.Drawing.Color.Blue;
            this.btnSwap.LabelOffsetX = 0;
            this.btnSwap.LabelOffsetY = 0;
            this.btnSwap.Location = new System.Drawing.Point(105, 81);
            this.btnSwap.Name = "btnSwap";
            this.btnSwap.NumGlyphs = 1;
            this.btnSwap.PopupControl = null;
            this.btnSwap.PopupMenu = null;
            this.btnSwap.ShowCornerHighlight = false;
            this.btnSwap.SideTabCaption = "";
            this.btnSwap.Size = new System.Drawing.Size(90, 22);
            this.btnSwap.SplitPopupButton = false;
            this.btnSwap.SuppressPopupGlyph = false;
            this.btnSwap.TabDown = false;
            this.btnSwap.TabIndex = 34;
            this.btnSwap.Text = "Swap";
            this.btnSwap.ToggleOffText = "Off";
            this.btnSwap.ToggleOnText = "On";
            this.btnSwap.Type = Torriro.Common.Controls.WizButtonType.PushStay;
            this.btnSwap.Click += new System.EventHandler(this.btnSwap_Click);
            // 
            // edBoardHeight
            // 
            this.edBoardHeight.AltIncrement = 0.01F;
            this.edBoardHeight.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edBoardHeight.ButtonsOnly = false;
            this.edBoardHeight.ButtonsUseParentFont = false;
            this.edBoardHeight.ButtonWidth = 18;
            this.edBoardHeight.CtrlIncrement = 0.0625F;
            this.edBoardHeight.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edBoardHeight.Increment = 0.0625F;
            this.edBoardHeight.IntegerOnly = false;
            this.edBoardHeight.Location = new System.Drawing.Point(105, 55);
            this.edBoardHeight.Margin = new System.Windows.Forms.Padding(4);
            this.edBoardHeight.MaximumValue = 9999F;
            this.edBoardHeight.MinimumValue = 0F;
            this.edBoardHeight.Name = "edBoardHeight";
            this.edBoardHeight.ReadOnly = false;
            this.edBoardHeight.SelectionLength = 0;
            this.edBoardHeight.Size = new System.Drawing.Size(89, 23);
            this.edBoardHeight.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edBoardHeight.TabIndex = 31;
            this.edBoardHeight.Tag = "2";
            this.edBoardHeight.Value = 0F;
            this.edBoardHeight.ValueChgOnBtnRelease = true;
            this.edBoardHeight.ValueString = "0";
            this.edBoardHeight.SpinButtonClick += new System.EventHandler(this.edBoardSize_ValueChanged);
            this.edBoardHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edBoardSize_KeyDown);
            this.edBoardHeight.Leave += new System.EventHandler(this.edBoardSize_ValueChanged);
            // 
            // edBoardWidth
            // 
            this.edBoardWidth.AltIncrement = 0.01F;
            this.edBoardWidth.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edBoardWidth.ButtonsOnly = false;
            this.edBoardWidth.ButtonsUseParentFont = false;
            this.edBoardWidth.ButtonWidth = 18;
            this.edBoardWidth.CtrlIncrement = 0.0625F;
            this.edBoardWidth.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edBoardWidth.Increment = 0.0625F;
            this.edBoardWidth.IntegerOnly = false;
            this.edBoardWidth.Location = new System.Drawing.Point(4, 55);
            this.edBoardWidth.Margin = new System.Windows.Forms.Padding(4);
            this.edBoardWidth.MaximumValue = 9999F;
            this.edBoardWidth.MinimumValue = 0F;
            this.edBoardWidth.Name = "edBoardWidth";
            this.edBoardWidth.ReadOnly = false;
            this.edBoardWidth.SelectionLength = 0;
            this.edBoardWidth.Size = new System.Drawing.Size(89, 23);
            this.edBoardWidth.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edBoardWidth.TabIndex = 30;
            this.edBoardWidth.Tag = "1";
            this.edBoardWidth.Value = 0F;
            this.edBoardWidth.ValueChgOnBtnRelease = true;
            this.edBoardWidth.ValueString = "0";
            this.edBoardWidth.SpinButtonClick += new System.EventHandler(this.edBoardSize_ValueChanged);
            this.edBoardWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edBoardSize_KeyDown);
            this.edBoardWidth.Leave += new System.EventHandler(this.edBoardSize_ValueChanged);
            // 
            // lblOutsideHeight
            // 
            this.lblOutsideHeight.AutoSize = true;
            this.lblOutsideHeight.Location = new System.Drawing.Point(102, 36);
            this.lblOutsideHeight.Name = "lblOutsideHeight";
            this.lblOutsideHeight.Size = new System.Drawing.Size(85, 16);
            this.lblOutsideHeight.TabIndex = 33;
            this.lblOutsideHeight.Text = "Sheet Height:";
            // 
            // lblOutsideWidth
            // 
            this.lblOutsideWidth.AutoSize = true;
            this.lblOutsideWidth.Location = new System.Drawing.Point(1, 36);
            this.lblOutsideWidth.Name = "lblOutsideWidth";
            this.lblOutsideWidth.Size = new System.Drawing.Size(82, 16);
            this.lblOutsideWidth.TabIndex = 32;
            this.lblOutsideWidth.Text = "Sheet Width:";
            // 
            // edNumMats
            // 
            this.edNumMats.AltIncrement = 0.01F;
            this.edNumMats.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edNumMats.ButtonsOnly = false;
            this.edNumMats.ButtonsUseParentFont = false;
            this.edNumMats.ButtonWidth = 18;
            this.edNumMats.CtrlIncrement = 1F;
            this.edNumMats.Increment = 1F;
            this.edNumMats.IntegerOnly = true;
            this.edNumMats.Location = new System.Drawing.Point(105, 5);
            this.edNumMats.Margin = new System.Windows.Forms.Padding(4);
            this.edNumMats.MaximumValue = 999F;
            this.edNumMats.MinimumValue = 1F;
            this.edNumMats.Name = "edNumMats";
            this.edNumMats.ReadOnly = false;
            this.edNumMats.SelectionLength = 1;
            this.edNumMats.Size = new System.Drawing.Size(89, 23);
            this.edNumMats.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edNumMats.TabIndex = 2;
            this.edNumMats.Value = 1F;
            this.edNumMats.ValueString = "1";
            this.edNumMats.ValueChanged += new System.EventHandler(this.edNumMats_ValueChanged);
            // 
            // lblNumberOfMats
            // 
            this.lblNumberOfMats.AutoSize = true;
            this.lblNumberOfMats.Location = new System.Drawing.Point(1, 7);
            this.lblNumberOfMats.Name = "lblNumberOfMats";
            this.lblNumberOfMats.Size = new System.Drawing.Size(67, 16);
            this.lblNumberOfMats.TabIndex = 1;
            this.lblNumberOfMats.Text = "# of Mats:";
            // 
            // gbPosition
            // 
            this.gbPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbPosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbPosition.Controls.Add(this.txtNotes);
            this.gbPosition.Controls.Add(this.lblInfo);
            this.gbPosition.ForeColor = System.Drawing.Color.Black;
            this.gbPosition.Location = new System.Drawing.Point(4, 167);
            this.gbPosition.Name = "gbPosition";
            this.gbPosition.Size = new System.Drawing.Size(190, 298);
            this.gbPosition.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Normal;
            this.gbPosition.TabIndex = 5;
            this.gbPosition.TabStop = false;
            // 
            // txtNotes
            // 
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNotes.Location = new System.Drawing.Point(0, 33);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ReadOnly = true;
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(190, 264);
            this.txtNotes.TabIndex = 2;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(-1, 14);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(94, 16);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "Additional Info:";
            // 
            // cbAutoOffset
            // 
            this.cbAutoOffset.AutoSize = true;
            this.cbAutoOffset.Location = new System.Drawing.Point(4, 53);
            this.cbAutoOffset.Name = "cbAutoOffset";
            this.cbAutoOffset.Size = new System.Drawing.Size(96, 20);
            this.cbAutoOffset.TabIndex = 73;
            this.cbAutoOffset.Text = "Auto Offset?";
            this.cbAutoOffset.UseVisualStyleBackColor = true;
            this.cbAutoOffset.CheckedChanged += new System.EventHandler(this.cbAutoOffset_CheckedChanged);
            // 
            // edYOrigin
            // 
            this.edYOrigin.AltIncrement = 0.01F;
            this.edYOrigin.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edYOrigin.ButtonsOnly = false;
            this.edYOrigin.ButtonsUseParentFont = false;
            this.edYOrigin.ButtonWidth = 18;
            this.edYOrigin.CtrlIncrement = 0.0625F;
            this.edYOrigin.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edYOrigin.Increment = 0.0625F;
            this.edYOrigin.IntegerOnly = false;
            this.edYOrigin.Location = new System.Drawing.Point(105, 23);
            this.edYOrigin.Margin = new System.Windows.Forms.Padding(4);
            this.edYOrigin.MaximumValue = 9999F;
            this.edYOrigin.MinimumValue = 0F;
            this.edYOrigin.Name = "edYOrigin";
            this.edYOrigin.ReadOnly = false;
            this.edYOrigin.SelectionLength = 0;
            this.edYOrigin.Size = new System.Drawing.Size(89, 23);
            this.edYOrigin.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edYOrigin.TabIndex = 35;
            this.edYOrigin.Tag = "2";
            this.edYOrigin.Value = 0F;
            this.edYOrigin.ValueChgOnBtnRelease = true;
            this.edYOrigin.ValueString = "0";
            this.edYOrigin.ValueChanged += new System.EventHandler(this.Origin_ValueChanged);
            this.edYOrigin.Enter += new System.EventHandler(this.Origin_EnterFocus);
            this.edYOrigin.Leave += new System.EventHandler(this.Origin_LeaveFocus);
            // 
            // btnOriginLeft
            // 
            this.btnOriginLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnOriginLeft.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnOriginLeft.BtnGlyph")));
            this.btnOriginLeft.BtnImage = null;
            this.btnOriginLeft.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOriginLeft.Checked = false;
            this.btnOriginLeft.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOriginLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOriginLeft.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOriginLeft.FillColor = System.Drawing.Color.White;
            this.btnOriginLeft.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOriginLeft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOriginLeft.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
            this.btnOriginLeft.GlyphOffsetX = 0;
            this.btnOriginLeft.GlyphOffsetY = 0;
            this.btnOriginLeft.HoverColor = System.Drawing.Color.Blue;
            this.btnOriginLeft.LabelOffsetX = 0;
            this.btnOriginLeft.LabelOffsetY = 0;
            this.btnOriginLeft.Location = new System.Drawing.Point(5, 105);
            this.btnOriginLeft.Name = "btnOriginLeft";
            this.btnOriginLeft.NumGlyphs = 1;
            this.btnOriginLeft.PopupControl = null;
            this.btnOriginLeft.PopupMenu = null;
            this.btnOriginLeft.ShowCornerHighlight = false;
            this.btnOriginLeft.SideTabCaption = "";
            this.btnOriginLeft.Size = new System.Drawing.Size(58, 35);
            this.btnOriginLeft.SplitPopupButton = false;
            this.btnOriginLeft.SuppressPopupGlyph = false;
            this.btnOriginLeft.TabDown = false;
            this.btnOriginLeft.TabIndex = 67;
            this.btnOriginLeft.ToggleOffText = "Off";
            this.btnOriginLeft.ToggleOnText = "On";
            this.btnOriginLeft.Type = Torriro.Common.Controls.WizButtonType.PushStay;
            this.btnOriginLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOriginLeft_MouseDown);
            // 
            // btnOriginDown
            // 
            this.btnOriginDown.BackColor = System.Drawing.Color.Transparent;
            this.btnOriginDown.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnOriginDown.BtnGlyph")));
            this.btnOriginDown.BtnImage = null;
            this.btnOriginDown.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOriginDown.Checked = false;
            this.btnOriginDown.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOriginDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOriginDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOriginDown.FillColor = System.Drawing.Color.White;
            this.btnOriginDown.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOriginDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOriginDown.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
            this.btnOriginDown.GlyphOffsetX = 0;
            this.btnOriginDown.GlyphOffsetY = 0;
            this.btnOriginDown.HoverColor = System.Drawing.Color.Blue;
            this.btnOriginDown.LabelOffsetX = 0;
            this.btnOriginDown.LabelOffsetY = 0;
            this.btnOriginDown.Location = new System.Drawing.Point(70, 127);
            this.btnOriginDown.Name = "btnOriginDown";
            this.btnOriginDown.NumGlyphs = 1;
            this.btnOriginDown.PopupControl = null;
            this.btnOriginDown.PopupMenu = null;
            this.btnOriginDown.ShowCornerHighlight = false;
            this.btnOriginDown.SideTabCaption = "";
            this.btnOriginDown.Size = new System.Drawing.Size(58, 35);
            this.btnOriginDown.SplitPopupButton = false;
            this.btnOriginDown.SuppressPopupGlyph = false;
            this.btnOriginDown.TabDown = false;
            this.btnOriginDown.TabIndex = 69;
            this.btnOriginDown.ToggleOffText = "Off";
            this.btnOriginDown.ToggleOnText = "On";
            this.btnOriginDown.Type = Torriro.Common.Controls.WizButtonType.PushStay;
            this.btnOriginDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOriginDown_MouseDown);
            // 
            // btnOriginUp
            // 
            this.btnOriginUp.AutoSize = true;
            this.btnOriginUp.BackColor = System.Drawing.Color.Transparent;
            this.btnOriginUp.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnOriginUp.BtnGlyph")));
            this.btnOriginUp.BtnImage = null;
            this.btnOriginUp.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOriginUp.Checked = false;
            this.btnOriginUp.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOriginUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOriginUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOriginUp.FillColor = System.Drawing.Color.White;
            this.btnOriginUp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOriginUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOriginUp.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
            this.btnOriginUp.GlyphOffsetX = 0;
            this.btnOriginUp.GlyphOffsetY = 0;
            this.btnOriginUp.HoverColor = System.Drawing.Color.Blue;
            this.btnOriginUp.LabelOffsetX = 0;
            this.btnOriginUp.LabelOffsetY = 0;
            this.btnOriginUp.Location = new System.Drawing.Point(70, 84);
            this.btnOriginUp.Name = "btnOriginUp";
            this.btnOriginUp.NumGlyphs = 1;
            this.btnOriginUp.PopupControl = null;
            this.btnOriginUp.PopupMenu = null;
            this.btnOriginUp.ShowCornerHighlight = false;
            this.btnOriginUp.SideTabCaption = "";
            this.btnOriginUp.Size = new System.Drawing.Size(58, 35);
            this.btnOriginUp.SplitPopupButton = false;
            this.btnOriginUp.SuppressPopupGlyph = false;
            this.btnOriginUp.TabDown = false;
            this.btnOriginUp.TabIndex = 66;
            this.btnOriginUp.ToggleOffText = "Off";
            this.btnOriginUp.ToggleOnText = "On";
            this.btnOriginUp.Type = Torriro.Common.Controls.WizButtonType.PushStay;
            this.btnOriginUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOriginUp_MouseDown);
            // 
            // edXOrigin
            // 
            this.edXOrigin.AltIncrement = 0.01F;
            this.edXOrigin.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edXOrigin.ButtonsOnly = false;
            this.edXOrigin.ButtonsUseParentFont = false;
            this.edXOrigin.ButtonWidth = 18;
            this.edXOrigin.CtrlIncrement = 0.0625F;
            this.edXOrigin.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edXOrigin.Increment = 0.0625F;
            this.edXOrigin.IntegerOnly = false;
            this.edXOrigin.Location = new System.Drawing.Point(4, 23);
            this.edXOrigin.Margin = new System.Windows.Forms.Padding(4);
            this.edXOrigin.MaximumValue = 9999F;
            this.edXOrigin.MinimumValue = 0F;
            this.edXOrigin.Name = "edXOrigin";
            this.edXOrigin.ReadOnly = false;
            this.edXOrigin.SelectionLength = 1;
            this.edXOrigin.Size = new System.Drawing.Size(87, 23);
            this.edXOrigin.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edXOrigin.TabIndex = 34;
            this.edXOrigin.Tag = "1";
            this.edXOrigin.Value = 0F;
            this.edXOrigin.ValueChgOnBtnRelease = true;
            this.edXOrigin.ValueString = "0";
            this.edXOrigin.ValueChanged += new System.EventHandler(this.Origin_ValueChanged);
            this.edXOrigin.Enter += new System.EventHandler(this.Origin_EnterFocus);
            this.edXOrigin.Leave += new System.EventHandler(this.Origin_LeaveFocus);
            // 
            // btnOriginRight
            // 
            this.btnOriginRight.BackColor = System.Drawing.Color.Transparent;
            this.btnOriginRight.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnOriginRight.BtnGlyph")));
            this.btnOriginRight.BtnImage = null;
            this.btnOriginRight.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOriginRight.Checked = false;
            this.btnOriginRight.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOriginRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOriginRight.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOriginRight.FillColor = System.Drawing.Color.White;
            this.btnOriginRight.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOriginRight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOriginRight.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
            this.btnOriginRight.GlyphOffsetX = 0;
            this.btnOriginRight.GlyphOffsetY = 0;
            this.btnOriginRight.HoverColor = System.Drawing.Color.Blue;
            this.btnOriginRight.LabelOffsetX = 0;
            this.btnOriginRight.LabelOffsetY = 0;
            this.btnOriginRight.Location = new System.Drawing.Point(136, 105);
            this.btnOriginRight.Name = "btnOriginRight";
            this.btnOriginRight.NumGlyphs = 1;
            this.btnOriginRight.PopupControl = null;
            this.btnOriginRight.PopupMenu = null;
            this.btnOriginRight.ShowCornerHighlight = false;
            this.btnOriginRight.SideTabCaption = "";
            this.btnOriginRight.Size = new System.Drawing.Size(58, 35);
            this.btnOriginRight.SplitPopupButton = false;
            this.btnOriginRight.SuppressPopupGlyph = false;
            this.btnOriginRight.TabDown = false;
            this.btnOriginRight.TabIndex = 68;
            this.btnOriginRight.ToggleOffText = "Off";
            this.btnOriginRight.ToggleOnText = "On";
            this.btnOriginRight.Type = Torriro.Common.Controls.WizButtonType.PushStay;
            this.btnOriginRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOriginRight_MouseDown);
            // 
            // lblYOrigin
            // 
            this.lblYOrigin.AutoSize = true;
            this.lblYOrigin.Location = new System.Drawing.Point(103, 4);
            this.lblYOrigin.Name = "lblYOrigin";
            this.lblYOrigin.Size = new System.Drawing.Size(57, 16);
            this.lblYOrigin.TabIndex = 37;
            this.lblYOrigin.Text = "Y Origin:";
            // 
            // lblXOrigin
            // 
            this.lblXOrigin.AutoSize = true;
            this.lblXOrigin.Location = new System.Drawing.Point(1, 4);
            this.lblXOrigin.Name = "lblXOrigin";
            this.lblXOrigin.Size = new System.Drawing.Size(58, 16);
            this.lblXOrigin.TabIndex = 36;
            this.lblXOrigin.Text = "X Origin:";
            // 
            // btnOriginZero
            // 
            this.btnOriginZero.BackColor = System.Drawing.Color.Transparent;
            this.btnOriginZero.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnOriginZero.BtnGlyph")));
            this.btnOriginZero.BtnImage = null;
            this.btnOriginZero.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOriginZero.Checked = false;
            this.btnOriginZero.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOriginZero.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOriginZero.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOriginZero.FillColor = System.Drawing.Color.White;
            this.btnOriginZero.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOriginZero.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOriginZero.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelRight;
            this.btnOriginZero.GlyphOffsetX = 0;
            this.btnOriginZero.GlyphOffsetY = 0;
            this.btnOriginZero.HoverColor = System.Drawing.Color.Blue;
            this.btnOriginZero.LabelOffsetX = 0;
            this.btnOriginZero.LabelOffsetY = 0;
            this.btnOriginZero.Location = new System.Drawing.Point(5, 149);
            this.btnOriginZero.Name = "btnOriginZero";
            this.btnOriginZero.NumGlyphs = 1;
            this.btnOriginZero.PopupControl = null;
            this.btnOriginZero.PopupMenu = null;
            this.btnOriginZero.ShowCornerHighlight = false;
            this.btnOriginZero.SideTabCaption = "";
            this.btnOriginZero.Size = new System.Drawing.Size(58, 35);
            this.btnOriginZero.SplitPopupButton = false;
            this.btnOriginZero.SuppressPopupGlyph = false;
            this.btnOriginZero.TabDown = false;
            this.btnOriginZero.TabIndex = 70;
            this.btnOriginZero.ToggleOffText = "Off";
            this.btnOriginZero.ToggleOnText = "On";
            this.btnOriginZero.Type = Torriro.Common.Controls.WizButtonType.PushStay;
            this.btnOriginZero.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOriginZero_MouseDown);
            // 
            // pnlLayerControls
            // 
            this.pnlLayerControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLayerControls.Controls.Add(this.vScrollBar1);
            this.pnlLayerControls.Controls.Add(this.pnlBoxLayer);
            this.pnlLayerControls.Controls.Add(this.lblSKU6);
            this.pnlLayerControls.Controls.Add(this.msLayer1);
            this.pnlLayerControls.Controls.Add(this.lblSKU5);
            this.pnlLayerControls.Controls.Add(this.msLayer2);
            this.pnlLayerControls.Controls.Add(this.lblSKU4);
            this.pnlLayerControls.Controls.Add(this.msLayer3);
            this.pnlLayerControls.Controls.Add(this.lblSKU3);
            this.pnlLayerControls.Controls.Add(this.msLayer4);
            this.pnlLayerControls.Controls.Add(this.lblSKU2);
            this.pnlLayerControls.Controls.Add(this.msLayer5);
            this.pnlLayerControls.Controls.Add(this.lblSKU1);
            this.pnlLayerControls.Controls.Add(this.msLayer6);
            this.pnlLayerControls.Controls.Add(this.lblLayer1);
            this.pnlLayerControls.Controls.Add(this.lblLayer2);
            this.pnlLayerControls.Controls.Add(this.lblLayer3);
            this.pnlLayerControls.Controls.Add(this.lblLayer4);
            this.pnlLayerControls.Controls.Add(this.lblLayer5);
            this.pnlLayerControls.Controls.Add(this.lblLayer6);
            this.pnlLayerControls.Controls.Add(this.lblThickness6);
            this.pnlLayerControls.Controls.Add(this.lblThickness5);
            this.pnlLayerControls.Controls.Add(this.lblThickness4);
            this.pnlLayerControls.Controls.Add(this.lblThickness3);
            this.pnlLayerControls.Controls.Add(this.lblThickness2);
            this.pnlLayerControls.Controls.Add(this.lblThickness1);
            this.pnlLayerControls.Controls.Add(this.edThickness2);
            this.pnlLayerControls.Controls.Add(this.edThickness1);
            this.pnlLayerControls.Controls.Add(this.edThickness3);
            this.pnlLayerControls.Controls.Add(this.edThickness4);
            this.pnlLayerControls.Controls.Add(this.edThickness5);
            this.pnlLayerControls.Controls.Add(this.edThickness6);
            this.pnlLayerControls.Location = new System.Drawing.Point(0, 22);
            this.pnlLayerControls.Name = "pnlLayerControls";
            this.pnlLayerControls.Size = new System.Drawing.Size(206, 250);
            this.pnlLayerControls.TabIndex = 0;
            this.pnlLayerControls.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlLayerControls_Paint);
            this.pnlLayerControls.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlLayerControls_MouseDown);
            this.pnlLayerControls.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlLayerControls_MouseMove);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar1.LargeChange = 2;
            this.vScrollBar1.Location = new System.Drawing.Point(186, 0);
            this.vScrollBar1.Maximum = 2;
            this.vScrollBar1.Minimum = 1;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 250);
            this.vScrollBar1.TabIndex = 143;
            this.vScrollBar1.Value = 1;
            this.vScrollBar1.Visible = false;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // pnlBoxLayer
            // 
            this.pnlBoxLayer.BackColor = System.Drawing.Color.White;
            this.pnlBoxLayer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBoxLayer.Location = new System.Drawing.Point(39, 5);
            this.pnlBoxLayer.Name = "pnlBoxLayer";
            this.pnlBoxLayer.Size = new System.Drawing.Size(40, 33);
            this.pnlBoxLayer.TabIndex = 50;
            this.pnlBoxLayer.Visible = false;
            this.pnlBoxLayer.Click += new System.EventHandler(this.layerControl_Click);
            // 
            // edThickness2
            // 
            this.edThickness2.AltIncrement = 0.001F;
            this.edThickness2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edThickness2.ButtonsOnly = false;
            this.edThickness2.ButtonsUseParentFont = false;
            this.edThickness2.ButtonWidth = 18;
            this.edThickness2.CtrlIncrement = 0.01F;
            this.edThickness2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edThickness2.Increment = 0.005F;
            this.edThickness2.IntegerOnly = false;
            this.edThickness2.Location = new System.Drawing.Point(100, 62);
            this.edThickness2.MaximumValue = 0.25F;
            this.edThickness2.MinimumValue = 0F;
            this.edThickness2.Name = "edThickness2";
            this.edThickness2.ReadOnly = false;
            this.edThickness2.SelectionLength = 0;
            this.edThickness2.Size = new System.Drawing.Size(75, 21);
            this.edThickness2.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edThickness2.TabIndex = 134;
            this.edThickness2.Tag = "2";
            this.edThickness2.Value = 0F;
            this.edThickness2.ValueChgOnBtnRelease = true;
            this.edThickness2.ValueString = "0";
            this.edThickness2.ValueChanged += new System.EventHandler(this.edThickness_ValueChanged);
            this.edThickness2.SpinButtonClick += new System.EventHandler(this.edThickness_SpinButtonClick);
            this.edThickness2.Enter += new System.EventHandler(this.layerControl_Click);
            // 
            // edThickness1
            // 
            this.edThickness1.AltIncrement = 0.001F;
            this.edThickness1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edThickness1.ButtonsOnly = false;
            this.edThickness1.ButtonsUseParentFont = false;
            this.edThickness1.ButtonWidth = 18;
            this.edThickness1.CtrlIncrement = 0.01F;
            this.edThickness1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edThickness1.Increment = 0.005F;
            this.edThickness1.IntegerOnly = false;
            this.edThickness1.Location = new System.Drawing.Point(100, 25);
            this.edThickness1.MaximumValue = 0.25F;
            this.edThickness1.MinimumValue = 0F;
            this.edThickness1.Name = "edThickness1";
            this.edThickness1.ReadOnly = false;
            this.edThickness1.SelectionLength = 0;
            this.edThickness1.Size = new System.Drawing.Size(75, 21);
            this.edThickness1.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edThickness1.TabIndex = 135;
            this.edThickness1.Tag = "1";
            this.edThickness1.Value = 0F;
            this.edThickness1.ValueChgOnBtnRelease = true;
            this.edThickness1.ValueString = "0";
            this.edThickness1.ValueChanged += new System.EventHandler(this.edThickness_ValueChanged);
            this.edThickness1.SpinButtonClick += new System.EventHandler(this.edThickness_SpinButtonClick);
            this.edThickness1.Enter += new System.EventHandler(this.layerControl_Click);
            // 
            // edThickness3
            // 
            this.edThickness3.AltIncrement = 0.001F;
            this.edThickness3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edThickness3.ButtonsOnly = false;
            this.edThickness3.ButtonsUseParentFont = false;
            this.edThickness3.ButtonWidth = 18;
            this.edThickness3.CtrlIncrement = 0.01F;
            this.edThickness3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edThickness3.Increment = 0.005F;
            this.edThickness3.IntegerOnly = false;
            this.edThickness3.Location = new System.Drawing.Point(100, 101);
            this.edThickness3.MaximumValue = 0.25F;
            this.edThickness3.MinimumValue = 0F;
            this.edThickness3.Name = "edThickness3";
            this.edThickness3.ReadOnly = false;
            this.edThickness3.SelectionLength = 0;
            this.edThickness3.Size = new System.Drawing.Size(75, 21);
            this.edThickness3.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edThickness3.TabIndex = 136;
            this.edThickness3.Tag = "3";
            this.edThickness3.Value = 0F;
            this.edThickness3.ValueChgOnBtnRelease = true;
            this.edThickness3.ValueString = "0";
            this.edThickness3.ValueChanged += new System.EventHandler(this.edThickness_ValueChanged);
            this.edThickness3.SpinButtonClick += new System.EventHandler(this.edThickness_SpinButtonClick);
            this.edThickness3.Enter += new System.EventHandler(this.layerControl_Click);
            // 
            // edThickness4
            // 
            this.edThickness4.AltIncrement = 0.001F;
            this.edThickness4.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edThickness4.ButtonsOnly = false;
            this.edThickness4.ButtonsUseParentFont = false;
            this.edThickness4.ButtonWidth = 18;
            this.edThickness4.CtrlIncrement = 0.01F;
            this.edThickness4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edThickness4.Increment = 0.005F;
            this.edThickness4.IntegerOnly = false;
            this.edThickness4.Location = new System.Drawing.Point(100, 140);
            this.edThickness4.MaximumValue = 0.25F;
            this.edThickness4.MinimumValue = 0F;
            this.edThickness4.Name = "edThickness4";
            this.edThickness4.ReadOnly = false;
            this.edThickness4.SelectionLength = 0;
            this.edThickness4.Size = new System.Drawing.Size(75, 21);
            this.edThickness4.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edThickness4.TabIndex = 137;
            this.edThickness4.Tag = "4";
            this.edThickness4.Value = 0F;
            this.edThickness4.ValueChgOnBtnRelease = true;
            this.edThickness4.ValueString = "0";
            this.edThickness4.ValueChanged += new System.EventHandler(this.edThickness_ValueChanged);
            this.edThickness4.SpinButtonClick += new System.EventHandler(this.edThickness_SpinButtonClick);
            this.edThickness4.Enter += new System.EventHandler(this.layerControl_Click);
            // 
            // edThickness5
            // 
            this.edThickness5.AltIncrement = 0.001F;
            this.edThickness5.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edThickness5.ButtonsOnly = false;
            this.edThickness5.ButtonsUseParentFont = false;
            this.edThickness5.ButtonWidth = 18;
            this.edThickness5.CtrlIncrement = 0.01F;
            this.edThickness5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edThickness5.Increment = 0.005F;
            this.edThickness5.IntegerOnly = false;
            this.edThickness5.Location = new System.Drawing.Point(100, 179);
            this.edThickness5.MaximumValue = 0.25F;
            this.edThickness5.MinimumValue = 0F;
            this.edThickness5.Name = "edThickness5";
            this.edThickness5.ReadOnly = false;
            this.edThickness5.SelectionLength = 0;
            this.edThickness5.Size = new System.Drawing.Size(75, 21);
            this.edThickness5.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edThickness5.TabIndex = 138;
            this.edThickness5.Tag = "5";
            this.edThickness5.Value = 0F;
            this.edThickness5.ValueChgOnBtnRelease = true;
            this.edThickness5.ValueString = "0";
            this.edThickness5.ValueChanged += new System.EventHandler(this.edThickness_ValueChanged);
            this.edThickness5.SpinButtonClick += new System.EventHandler(this.edThickness_SpinButtonClick);
            this.edThickness5.Enter += new System.EventHandler(this.layerControl_Click);
            // 
            // edThickness6
            // 
            this.edThickness6.AltIncrement = 0.001F;
            this.edThickness6.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edThickness6.ButtonsOnly = false;
            this.edThickness6.ButtonsUseParentFont = false;
            this.edThickness6.ButtonWidth = 18;
            this.edThickness6.CtrlIncrement = 0.01F;
            this.edThickness6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.edThickness6.Increment = 0.005F;
            this.edThickness6.IntegerOnly = false;
            this.edThickness6.Location = new System.Drawing.Point(100, 218);
            this.edThickness6.MaximumValue = 0.25F;
            this.edThickness6.MinimumValue = 0F;
            this.edThickness6.Name = "edThickness6";
            this.edThickness6.ReadOnly = false;
            this.edThickness6.SelectionLength = 0;
            this.edThickness6.Size = new System.Drawing.Size(75, 21);
            this.edThickness6.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edThickness6.TabIndex = 139;
            this.edThickness6.Tag = "6";
            this.edThickness6.Value = 0F;
            this.edThickness6.ValueChgOnBtnRelease = true;
            this.edThickness6.ValueString = "0";
            this.edThickness6.ValueChanged += new System.EventHandler(this.edThickness_ValueChanged);
            this.edThickness6.SpinButtonClick += new System.EventHandler(this.edThickness_SpinButtonClick);
            this.edThickness6.Enter += new System.EventHandler(this.layerControl_Click);
            // 
            // pnlLayers
            // 
            this.pnlLayers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlLayers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlLayers.Caption = "Layers:";
            this.pnlLayers.Controls.Add(this.pnlLayerControls);
            this.pnlLayers.ForeColor = System.Drawing.Color.Black;
            this.pnlLayers.Location = new System.Drawing.Point(5, 535);
            this.pnlLayers.Margin = new System.Windows.Forms.Padding(2);
            this.pnlLayers.Name = "pnlLayers";
            this.pnlLayers.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlLayers.PanelType = Torriro.Common.Controls.WizPanelType.Normal;
            this.pnlLayers.Radius = 10;
            this.pnlLayers.Size = new System.Drawing.Size(206, 272);
            this.pnlLayers.TabIndex = 60;
            // 
            // tabSetup
            // 
            this.tabSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabSetup.Controls.Add(this.tabPageSetup);
            this.tabSetup.Controls.Add(this.tabPageInfo);
            this.tabSetup.Controls.Add(this.tabPageQueue);
            this.tabSetup.Location = new System.Drawing.Point(5, 32);
            this.tabSetup.Name = "tabSetup";
            this.tabSetup.Padding = new System.Drawing.Point(8, 4);
            this.tabSetup.SelectedIndex = 0;
            this.tabSetup.ShowTabHeaders = true;
            this.tabSetup.Size = new System.Drawing.Size(207, 498);
            this.tabSetup.TabIndex = 117;
            this.tabSetup.Type = Torriro.Common.Controls.WizTabType.Normal;
            // 
            // tabPageSetup
            // 
            this.tabPageSetup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.tabPageSetup.Controls.Add(this.btnSheetSizes);
            this.tabPageSetup.Controls.Add(this.edSheetCount);
            this.tabPageSetup.Controls.Add(this.gbPosition);
            this.tabPageSetup.Controls.Add(this.lblNumberOfMats);
            this.tabPageSetup.Controls.Add(this.lblSpacing);
            this.tabPageSetup.Controls.Add(this.edBoardWidth);
            this.tabPageSetup.Controls.Add(this.edSpacing);
            this.tabPageSetup.Controls.Add(this.edBoardHeight);
            this.tabPageSetup.Controls.Add(this.btnSwap);
            this.tabPageSetup.Controls.Add(this.lblOutsideHeight);
            this.tabPageSetup.Controls.Add(this.edNumMats);
            this.tabPageSetup.Controls.Add(this.lblOutsideWidth);
            this.tabPageSetup.Controls.Add(this.lblSheetCount);
            this.tabPageSetup.Location = new System.Drawing.Point(4, 28);
            this.tabPageSetup.Name = "tabPageSetup";
            this.tabPageSetup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSetup.Size = new System.Drawing.Size(199, 466);
            this.tabPageSetup.TabIndex = 0;
            this.tabPageSetup.Text = "Setup";
            // 
            // btnSheetSizes
            // 
            this.btnSheetSizes.BackColor = System.Drawing.Color.Transparent;
            this.btnSheetSizes.BtnGlyph = null;
            this.btnSheetSizes.BtnImage = null;
            this.btnSheetSizes.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSheetSizes.Checked = false;
            this.btnSheetSizes.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSheetSizes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSheetSizes.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSheetSizes.FillColor = System.Drawing.Color.White;
            this.btnSheetSizes.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.LabelLeft;
            this.btnSheetSizes.GlyphOffsetX = 0;
            this.btnSheetSizes.GlyphOffsetY = 0;
            this.btnSheetSizes.HoverColor = System.Drawing.Color.Blue;
            this.btnSheetSizes.LabelOffsetX = 0;
            this.btnSheetSizes.LabelOffsetY = 0;
            this.btnSheetSizes.Location = new System.Drawing.Point(4, 81);
            this.btnSheetSizes.Name = "btnSheetSizes";
            this.btnSheetSizes.NumGlyphs = 1;
            this.btnSheetSizes.PopupControl = null;
            this.btnSheetSizes.PopupMenu = null;
            this.btnSheetSizes.ShowCornerHighlight = false;
            this.btnSheetSizes.SideTabCaption = "";
            this.btnSheetSizes.Size = new System.Drawing.Size(90, 22);
            this.btnSheetSizes.SplitPopupButton = false;
            this.btnSheetSizes.SuppressPopupGlyph = false;
            this.btnSheetSizes.TabDown = false;
            this.btnSheetSizes.TabIndex = 40;
            this.btnSheetSizes.Text = "Sizes List";
            this.btnSheetSizes.ToggleOffText = "Off";
            this.btnSheetSizes.ToggleOnText = "On";
            this.btnSheetSizes.Type = Torriro.Common.Controls.WizButtonType.PushStay;
            // 
            // edSheetCount
            // 
            this.edSheetCount.AltIncrement = 0.01F;
            this.edSheetCount.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edSheetCount.ButtonsOnly = false;
            this.edSheetCount.ButtonsUseParentFont = false;
            this.edSheetCount.ButtonWidth = 18;
            this.edSheetCount.CtrlIncrement = 5F;
            this.edSheetCount.Increment = 1F;
            this.edSheetCount.IntegerOnly = true;
            this.edSheetCount.Location = new System.Drawing.Point(105, 140);
            this.edSheetCount.Margin = new System.Windows.Forms.Padding(4);
            this.edSheetCount.MaximumValue = 99999F;
            this.edSheetCount.MinimumValue = 1F;
            this.edSheetCount.Name = "edSheetCount";
            this.edSheetCount.ReadOnly = false;
            this.edSheetCount.SelectionLength = 0;
            this.edSheetCount.Size = new System.Drawing.Size(89, 23);
            this.edSheetCount.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edSheetCount.TabIndex = 39;
            this.edSheetCount.Value = 1F;
            this.edSheetCount.ValueString = "1";
            this.edSheetCount.ValueChanged += new System.EventHandler(this.edSheetCount_ValueChanged);
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.tabPageInfo.Controls.Add(this.cbAutoOffset);
            this.tabPageInfo.Controls.Add(this.lblXOrigin);
            this.tabPageInfo.Controls.Add(this.edYOrigin);
            this.tabPageInfo.Controls.Add(this.btnOriginZero);
            this.tabPageInfo.Controls.Add(this.btnOriginLeft);
            this.tabPageInfo.Controls.Add(this.lblYOrigin);
            this.tabPageInfo.Controls.Add(this.btnOriginDown);
            this.tabPageInfo.Controls.Add(this.btnOriginRight);
            this.tabPageInfo.Controls.Add(this.btnOriginUp);
            this.tabPageInfo.Controls.Add(this.edXOrigin);
            this.tabPageInfo.Location = new System.Drawing.Point(4, 28);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Size = new System.Drawing.Size(199, 466);
            this.tabPageInfo.TabIndex = 2;
            this.tabPageInfo.Text = "Location";
            // 
            // tabPageQueue
            // 
            this.tabPageQueue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.tabPageQueue.Controls.Add(this.splitContainer1);
            this.tabPageQueue.Location = new System.Drawing.Point(4, 28);
            this.tabPageQueue.Name = "tabPageQueue";
            this.tabPageQueue.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQueue.Size = new System.Drawing.Size(199, 466);
            this.tabPageQueue.TabIndex = 1;
            this.tabPageQueue.Text = "Projects";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.queueListProjects);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.queueListRecent);
            this.splitContainer1.Panel2.Controls.Add(this.label5);
            this.splitContainer1.Size = new System.Drawing.Size(193, 460);
            this.splitContainer1.SplitterDistance = 228;
            this.splitContainer1.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 16);
            this.label4.TabIndex = 1;
            this.label4.Text = "Current:";
            // 
            // queueListProjects
            // 
            this.queueListProjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.queueListProjects.BackColor = System.Drawing.Color.White;
            this.queueListProjects.CondensedOutput = false;
            this.queueListProjects.FlatMode = true;
            this.queueListProjects.ItemHeight = 60;
            this.queueListProjects.ItemWidth = 180;
            this.queueListProjects.LayoutStyle = Torriro.Common.Controls.KineticListControl.KineticListLayout.VerticalScroll;
            this.queueListProjects.Location = new System.Drawing.Point(0, 19);
            this.queueListProjects.MaxVelocity = 15;
            this.queueListProjects.MultiSelect = false;
            this.queueListProjects.Name = "queueListProjects";
            this.queueListProjects.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.queueListProjects.Radius = 0;
            this.queueListProjects.Size = new System.Drawing.Size(193, 209);
            this.queueListProjects.TabIndex = 0;
            this.queueListProjects.ItemClicked += new System.EventHandler(this.kineticAssetListControl1_ItemClicked);
            this.queueListProjects.DoubleClick += new System.EventHandler(this.KAL_DoubleClick);
            // 
            // queueListRecent
            // 
            this.queueListRecent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.queueListRecent.BackColor = System.Drawing.Color.White;
            this.queueListRecent.CondensedOutput = false;
            this.queueListRecent.FlatMode = true;
            this.queueListRecent.ItemHeight = 60;
            this.queueListRecent.ItemWidth = 180;
            this.queueListRecent.LayoutStyle = Torriro.Common.Controls.KineticListControl.KineticListLayout.VerticalScroll;
            this.queueListRecent.Location = new System.Drawing.Point(0, 19);
            this.queueListRecent.MaxVelocity = 15;
            this.queueListRecent.MultiSelect = false;
            this.queueListRecent.Name = "queueListRecent";
            this.queueListRecent.Padding = new System.Windows.Forms.Padding(0, 16, 0, 0);
            this.queueListRecent.Radius = 0;
            this.queueListRecent.Size = new System.Drawing.Size(193, 207);
            this.queueListRecent.TabIndex = 1;
            this.queueListRecent.DoubleClick += new System.EventHandler(this.KAL_DoubleClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "Recent:";
            // 
            // menuMain
            // 
            this.menuMain.BackColor = System.Drawing.Color.Transparent;
            this.menuMain.Dock = System.Windows.Forms.DockStyle.None;
            this.menuMain.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuMain.Location = new System.Drawing.Point(200, 3);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(153, 24);
            this.menuMain.TabIndex = 119;
            this.menuMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveLayoutToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveLayoutToolStripMenuItem
            // 
            this.saveLayoutToolStripMenuItem.Name = "saveLayoutToolStripMenuItem";
            this.saveLayoutToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.saveLayoutToolStripMenuItem.Text = "Save Layout";
            this.saveLayoutToolStripMenuItem.Click += new System.EventHandler(this.saveLayoutToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutOutsideToolStripMenuItem,
            this.rotate90DegreesToolStripMenuItem,
            this.cutFromFrontToolStripMenuItem,
            this.cutFrontUsageToolStripMenuItem,
            this.stackedMatsToolStripMenuItem,
            this.continuousLayerToolStripMenuItem,
            this.toolStripMenuItem2,
            this.showMovesToolStripMenuItem,
            this.showPlungeOrderToolStripMenuItem,
            this.hideOtherLayersToolStripMenuItem,
            this.hidePreviousCutsToolStripMenuItem,
            this.toolStripSeparator1,
            this.clampBarToolStripMenuItem});
            this.optionsToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.optionsToolStripMenuItem.Text = "&Options";
            // 
            // cutOutsideToolStripMenuItem
            // 
            this.cutOutsideToolStripMenuItem.Name = "cutOutsideToolStripMenuItem";
            this.cutOutsideToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.cutOutsideToolStripMenuItem.Text = "Cut Outside";
            this.cutOutsideToolStripMenuItem.Click += new System.EventHandler(this.cutOutsideToolStripMenuItem_Click);
            // 
            // rotate90DegreesToolStripMenuItem
            // 
            this.rotate90DegreesToolStripMenuItem.Name = "rotate90DegreesToolStripMenuItem";
            this.rotate90DegreesToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.rotate90DegreesToolStripMenuItem.Text = "&Rotate 90 Degrees";
            this.rotate90DegreesToolStripMenuItem.Click += new System.EventHandler(this.rotate90DegreesToolStripMenuItem_Click);
            // 
            // cutFromFrontToolStripMenuItem
            // 
            this.cutFromFrontToolStripMenuItem.Name = "cutFromFrontToolStripMenuItem";
            this.cutFromFrontToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.cutFromFrontToolStripMenuItem.Text = "Cut From &Front";
            this.cutFromFrontToolStripMenuItem.Click += new System.EventHandler(this.cutFromFrontToolStripMenuItem_Click);
            this.cutFromFrontToolStripMenuItem.EnabledChanged += new System.EventHandler(this.CutFront_EnabledChanged);
            // 
            // cutFrontUsageToolStripMenuItem
            // 
            this.cutFrontUsageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFrontSwitch,
            this.mnuFrontNever,
            this.mnuFrontAlways});
            this.cutFrontUsageToolStripMenuItem.Name = "cutFrontUsageToolStripMenuItem";
            this.cutFrontUsageToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.cutFrontUsageToolStripMenuItem.Text = "Cut Front Tool";
            // 
            // mnuFrontSwitch
            // 
            this.mnuFrontSwitch.Checked = true;
            this.mnuFrontSwitch.CheckOnClick = true;
            this.mnuFrontSwitch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuFrontSwitch.Name = "mnuFrontSwitch";
            this.mnuFrontSwitch.Size = new System.Drawing.Size(304, 22);
            this.mnuFrontSwitch.Text = "Switch Between Front and Normal Tools";
            this.mnuFrontSwitch.CheckedChanged += new System.EventHandler(this.switchBetweenFrontAndNormalToolsToolStripMenuItem_CheckedChanged);
            // 
            // mnuFrontNever
            // 
            this.mnuFrontNever.CheckOnClick = true;
            this.mnuFrontNever.Name = "mnuFrontNever";
            this.mnuFrontNever.Size = new System.Drawing.Size(304, 22);
            this.mnuFrontNever.Text = "Always use Normal tool";
            this.mnuFrontNever.CheckedChanged += new System.EventHandler(this.switchBetweenFrontAndNormalToolsToolStripMenuItem_CheckedChanged);
            // 
            // mnuFrontAlways
            // 
            this.mnuFrontAlways.CheckOnClick = true;
            this.mnuFrontAlways.Name = "mnuFrontAlways";
            this.mnuFrontAlways.Size = new System.Drawing.Size(304, 22);
            this.mnuFrontAlways.Text = "Always use Front tool";
            this.mnuFrontAlways.Visible = false;
            this.mnuFrontAlways.CheckedChanged += new System.EventHandler(this.switchBetweenFrontAndNormalToolsToolStripMenuItem_CheckedChanged);
            // 
            // stackedMatsToolStripMenuItem
            // 
            this.stackedMatsToolStripMenuItem.Name = "stackedMatsToolStripMenuItem";
            this.stackedMatsToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.stackedMatsToolStripMenuItem.Text = "&Stacked Mats";
            this.stackedMatsToolStripMenuItem.Click += new System.EventHandler(this.stackedMatsToolStripMenuItem_Click);
            this.stackedMatsToolStripMenuItem.EnabledChanged += new System.EventHandler(this.StackedMats_EnabledChanged);
            // 
            // continuousLayerToolStripMenuItem
            // 
            this.continuousLayerToolStripMenuItem.Name = "continuousLayerToolStripMenuItem";
            this.continuousLayerToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.continuousLayerToolStripMenuItem.Text = "&Continuous Layer";
            this.continuousLayerToolStripMenuItem.Click += new System.EventHandler(this.continuousLayerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(184, 6);
            // 
            // showMovesToolStripMenuItem
            // 
            this.showMovesToolStripMenuItem.Name = "showMovesToolStripMenuItem";
            this.showMovesToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.showMovesToolStripMenuItem.Text = "Display &Moves";
            this.showMovesToolStripMenuItem.Click += new System.EventHandler(this.showMovesToolStripMenuItem_Click);
            // 
            // showPlungeOrderToolStripMenuItem
            // 
            this.showPlungeOrderToolStripMenuItem.Name = "showPlungeOrderToolStripMenuItem";
            this.showPlungeOrderToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.showPlungeOrderToolStripMenuItem.Text = "Show &Plunge Order";
            this.showPlungeOrderToolStripMenuItem.Click += new System.EventHandler(this.showPlungeOrderToolStripMenuItem_Click);
            // 
            // hideOtherLayersToolStripMenuItem
            // 
            this.hideOtherLayersToolStripMenuItem.Name = "hideOtherLayersToolStripMenuItem";
            this.hideOtherLayersToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.hideOtherLayersToolStripMenuItem.Text = "Hide Other Layers";
            this.hideOtherLayersToolStripMenuItem.Click += new System.EventHandler(this.hideOtherLayersToolStripMenuItem_Click);
            // 
            // hidePreviousCutsToolStripMenuItem
            // 
            this.hidePreviousCutsToolStripMenuItem.Name = "hidePreviousCutsToolStripMenuItem";
            this.hidePreviousCutsToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.hidePreviousCutsToolStripMenuItem.Text = "Show Previous Cuts";
            this.hidePreviousCutsToolStripMenuItem.Click += new System.EventHandler(this.hidePreviousCutsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(184, 6);
            // 
            // clampBarToolStripMenuItem
            // 
            this.clampBarToolStripMenuItem.CheckOnClick = true;
            this.clampBarToolStripMenuItem.Name = "clampBarToolStripMenuItem";
            this.clampBarToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.clampBarToolStripMenuItem.Text = "Clamp Bar";
            this.clampBarToolStripMenuItem.Visible = false;
            this.clampBarToolStripMenuItem.Click += new System.EventHandler(this.clampBarToolStripMenuItem_Click);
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
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.manualToolStripMenuItem.Text = "Manual";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
            // 
            // frameshopHelpToolStripMenuItem
            // 
            this.frameshopHelpToolStripMenuItem.Name = "frameshopHelpToolStripMenuItem";
            this.frameshopHelpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.frameshopHelpToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.frameshopHelpToolStripMenuItem.Tag = "";
            this.frameshopHelpToolStripMenuItem.Text = "&FrameShop Online Help";
            this.frameshopHelpToolStripMenuItem.Click += new System.EventHandler(this.frameshopHelpToolStripMenuItem_Click);
            // 
            // torriroKnowledgeBaseToolStripMenuItem
            // 
            this.torriroKnowledgeBaseToolStripMenuItem.Name = "torriroKnowledgeBaseToolStripMenuItem";
            this.torriroKnowledgeBaseToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.torriroKnowledgeBaseToolStripMenuItem.Text = "Torriro Knowledge Base";
            this.torriroKnowledgeBaseToolStripMenuItem.Click += new System.EventHandler(this.torriroKnowledgeBaseToolStripMenuItem_Click);
            // 
            // torriroWebToolStripMenuItem
            // 
            this.torriroWebToolStripMenuItem.Name = "torriroWebToolStripMenuItem";
            this.torriroWebToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.torriroWebToolStripMenuItem.Tag = "";
            this.torriroWebToolStripMenuItem.Text = "www.vendor.example";
            this.torriroWebToolStripMenuItem.Click += new System.EventHandler(this.torriroWebToolStripMenuItem_Click);
            // 
            // lblConfig
            // 
            this.lblConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.lblConfig.BackColor = System.Drawing.Color.Transparent;
            this.lblConfig.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfig.ForeColor = System.Drawing.Color.White;
            this.lblConfig.Location = new System.Drawing.Point(362, 815);
            this.lblConfig.Name = "lblConfig";
            this.lblConfig.Size = new System.Drawing.Size(223, 16);
            this.lblConfig.TabIndex = 120;
            this.lblConfig.Text = "Default";
            this.lblConfig.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // timerAbortPending
            // 
            this.timerAbortPending.Interval = 1000;
            this.timerAbortPending.Tick += new System.EventHandler(this.timerAbortPending_Tick);
            // 
            // lblCMCState
            // 
            this.lblCMCState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCMCState.BackColor = System.Drawing.Color.Transparent;
            this.lblCMCState.ForeColor = System.Drawing.Color.White;
            this.lblCMCState.Location = new System.Drawing.Point(680, 8);
            this.lblCMCState.Name = "lblCMCState";
            this.lblCMCState.Size = new System.Drawing.Size(156, 16);
            this.lblCMCState.TabIndex = 121;
            this.lblCMCState.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblCMCState.Visible = false;
            // 
            // frmCutPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1024, 839);
            this.Controls.Add(this.lblCMCState);
            this.Controls.Add(this.pnlOptions);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.menuMain);
            this.Controls.Add(this.tabSetup);
            this.Controls.Add(this.pnlLayers);
            this.Controls.Add(this.pbCutProgress);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.lblConfig);
            this.HelpButton = true;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(1024, 700);
            this.Name = "frmCutPreview";
            this.Padding = new System.Windows.Forms.Padding(9, 68, 9, 9);
            this.Text = "Cut Preview";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCutPreview_FormClosing);
            this.Load += new System.EventHandler(this.frmCutPreview_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmCutPreview_HelpRequested);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCutPreview_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmCutPreview_KeyUp);
            this.Resize += new System.EventHandler(this.frmCutPreview_Resize);
            this.Controls.SetChildIndex(this.lblConfig, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.Controls.SetChildIndex(this.pbCutProgress, 0);
            this.Controls.SetChildIndex(this.pnlLayers, 0);
            this.Controls.SetChildIndex(this.tabSetup, 0);
            this.Controls.SetChildIndex(this.menuMain, 0);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.lblWarning, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.pnlOptions, 0);
            this.Controls.SetChildIndex(this.lblCMCState, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlPlaceLong.ResumeLayout(false);
            this.pnlPlaceLong.PerformLayout();
            this.pnlSizeShort.ResumeLayout(false);
            this.pnlStatusContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.cmsQuickDepth.ResumeLayout(false);
            this.pnlAbortContainer.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.wizPanel1.ResumeLayout(false);
            this.pnlPlaceShort.ResumeLayout(false);
            this.pnlPlaceShort.PerformLayout();
            this.pnlOptions.ResumeLayout(false);
            this.pnlMDToggles.ResumeLayout(false);
            this.pnlMDToggles.PerformLayout();
            this.gbSeperator2.ResumeLayout(false);
            this.gbSeperator2.PerformLayout();
            this.pnlZoom.ResumeLayout(false);
            this.gbPosition.ResumeLayout(false);
            this.gbPosition.PerformLayout();
            this.pnlLayerControls.ResumeLayout(false);
            this.pnlLayerControls.PerformLayout();
            this.pnlLayers.ResumeLayout(false);
            this.tabSetup.ResumeLayout(false);
            this.tabPageSetup.ResumeLayout(false);
            this.tabPageSetup.PerformLayout();
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageInfo.PerformLayout();
            this.tabPageQueue.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
