namespace Torriro.Designer.CutPreview
{
    partial class frmNesting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNesting));
            this.pnlMain = new Torriro.Common.Controls.WizPanel();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblNumLayers = new System.Windows.Forms.Label();
            this.lblXPos = new System.Windows.Forms.Label();
            this.lblYPos = new System.Windows.Forms.Label();
            this.sheetViewer = new Torriro.CutEngine.UI.NestViewer();
            this.pnlSheets = new Torriro.Common.Controls.WizPanel();
            this.pnlLayerControls = new System.Windows.Forms.Panel();
            this.lblCounter = new System.Windows.Forms.Label();
            this.vsbSheetScroll = new System.Windows.Forms.VScrollBar();
            this.pnlBoxLayer = new System.Windows.Forms.Panel();
            this.lblSKU6 = new System.Windows.Forms.Label();
            this.msLayer1 = new Torriro.Common.Controls.WizMatSample();
            this.lblSKU5 = new System.Windows.Forms.Label();
            this.msLayer2 = new Torriro.Common.Controls.WizMatSample();
            this.lblSKU4 = new System.Windows.Forms.Label();
            this.msLayer3 = new Torriro.Common.Controls.WizMatSample();
            this.lblSKU3 = new System.Windows.Forms.Label();
            this.msLayer4 = new Torriro.Common.Controls.WizMatSample();
            this.lblSKU2 = new System.Windows.Forms.Label();
            this.msLayer5 = new Torriro.Common.Controls.WizMatSample();
            this.lblSKU1 = new System.Windows.Forms.Label();
            this.msLayer6 = new Torriro.Common.Controls.WizMatSample();
            this.lblLayer1 = new System.Windows.Forms.Label();
            this.lblLayer2 = new System.Windows.Forms.Label();
            this.lblLayer3 = new System.Windows.Forms.Label();
            this.lblLayer4 = new System.Windows.Forms.Label();
            this.lblLayer5 = new System.Windows.Forms.Label();
            this.lblLayer6 = new System.Windows.Forms.Label();
            this.lblThickness6 = new System.Windows.Forms.Label();
            this.lblThickness5 = new System.Windows.Forms.Label();
            this.lblThickness4 = new System.Windows.Forms.Label();
            this.lblThickness3 = new System.Windows.Forms.Label();
            this.lblThickness2 = new System.Windows.Forms.Label();
            this.lblThickness1 = new System.Windows.Forms.Label();
            this.pnlOptions = new Torriro.Common.Controls.WizPanel();
            this.btnRotate = new Torriro.Common.Controls.WizButton();
            this.btnAlignT = new Torriro.Common.Controls.WizButton();
            this.btnAlignR = new Torriro.Common.Controls.WizButton();
            this.wgbZoom = new Torriro.Common.Controls.WizGroupBox();
            this.btnZoomRect = new Torriro.Common.Controls.WizButton();
            this.sheetZoomView = new Torriro.Common.Project.RenderEngine.ProjectZoomView();
            this.btnZoomHome = new Torriro.Common.Controls.WizButton();
            this.btnZoonIn = new Torriro.Common.Controls.WizButton();
            this.btnZoonOut = new Torriro.Common.Controls.WizButton();
            this.btnAlignL = new Torriro.Common.Controls.WizButton();
            this.btnAlignB = new Torriro.Common.Controls.WizButton();
            this.wgbCutOrder = new Torriro.Common.Controls.WizGroupBox();
            this.toggleCutOrderOverride = new Torriro.Common.Controls.WizButton();
            this.lbCutOrder = new System.Windows.Forms.ListBox();
            this.btnCutOrderReset = new Torriro.Common.Controls.WizButton();
            this.lblCutOrder = new System.Windows.Forms.Label();
            this.btnCutOrderMoveDown = new Torriro.Common.Controls.WizButton();
            this.btnCutOrderMoveUp = new Torriro.Common.Controls.WizButton();
            this.btnUndo = new Torriro.Common.Controls.WizButton();
            this.btnSendToCMC = new Torriro.Common.Controls.WizButton();
            this.btnAddDesign = new Torriro.Common.Controls.WizButton();
            this.btnDeleteSelectedLayers = new Torriro.Common.Controls.WizButton();
            this.menuMain = new Torriro.Common.Controls.WizMainMenu();
            this.layoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLayoutAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteLayoutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.newSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCurrentSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllSheetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.syncLayersAcrossSheetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.showCutOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoCutOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.designsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDesignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewDesignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectNoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.rotateSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.packDesignsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.msCutOptionsFlex = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.singleZoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dualZoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wizPanel1 = new Torriro.Common.Controls.WizPanel();
            this.lblDesignName = new Torriro.Common.Controls.WizCaptionLabel();
            this.frameshopHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.torriroKnowledgeBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.torriroWebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMain.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.pnlSheets.SuspendLayout();
            this.pnlLayerControls.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.wgbZoom.SuspendLayout();
            this.wgbCutOrder.SuspendLayout();
            this.menuMain.SuspendLayout();
            this.msCutOptionsFlex.SuspendLayout();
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
            this.pnlMain.Caption = "";
            this.pnlMain.Controls.Add(this.pnlStatus);
            this.pnlMain.Controls.Add(this.sheetViewer);
            this.pnlMain.Location = new System.Drawing.Point(215, 36);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlMain.PanelType = Torriro.Common.Controls.WizPanelType.RectangleTitle;
            this.pnlMain.Radius = 10;
            this.pnlMain.Size = new System.Drawing.Size(628, 682);
            this.pnlMain.TabIndex = 10;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlStatus.Controls.Add(this.lblStatus);
            this.pnlStatus.Controls.Add(this.lblNumLayers);
            this.pnlStatus.Controls.Add(this.lblXPos);
            this.pnlStatus.Controls.Add(this.lblYPos);
            this.pnlStatus.Location = new System.Drawing.Point(0, 662);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(627, 20);
            this.pnlStatus.TabIndex = 126;
            this.pnlStatus.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pnlStatus_HelpRequested);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(3, 2);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(42, 14);
            this.lblStatus.TabIndex = 63;
            this.lblStatus.Text = "Status";
            // 
            // lblNumLayers
            // 
            this.lblNumLayers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumLayers.AutoSize = true;
            this.lblNumLayers.BackColor = System.Drawing.Color.Transparent;
            this.lblNumLayers.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumLayers.ForeColor = System.Drawing.Color.Black;
            this.lblNumLayers.Location = new System.Drawing.Point(352, 2);
            this.lblNumLayers.Name = "lblNumLayers";
            this.lblNumLayers.Size = new System.Drawing.Size(50, 14);
            this.lblNumLayers.TabIndex = 66;
            this.lblNumLayers.Text = "# layers";
            // 
            // lblXPos
            // 
            this.lblXPos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblXPos.AutoSize = true;
            this.lblXPos.BackColor = System.Drawing.Color.Transparent;
            this.lblXPos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblXPos.ForeColor = System.Drawing.Color.Black;
            this.lblXPos.Location = new System.Drawing.Point(512, 2);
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
            this.lblYPos.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYPos.ForeColor = System.Drawing.Color.Black;
            this.lblYPos.Location = new System.Drawing.Point(567, 2);
            this.lblYPos.Name = "lblYPos";
            this.lblYPos.Size = new System.Drawing.Size(53, 14);
            this.lblYPos.TabIndex = 65;
            this.lblYPos.Text = "00.0000";
            // 
            // sheetViewer
            // 
            this.sheetViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sheetViewer.AutoScroll = true;
            this.sheetViewer.AutoScrollMinSize = new System.Drawing.Size(627, 644);
            this.sheetViewer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(184)))), ((int)(((byte)(181)))));
            this.sheetViewer.DragMode = Torriro.Common.Project.RenderEngine.DesignEditor.DragSelectionMode.Objects;
            this.sheetViewer.EnableGrid = false;
            this.sheetViewer.Location = new System.Drawing.Point(0, 18);
            this.sheetViewer.Name = "sheetViewer";
            this.sheetViewer.ShowCurrentLayerOnly = false;
            this.sheetViewer.ShowMoves = false;
            this.sheetViewer.ShowPreviousCuts = false;
            this.sheetViewer.ShowRuler = true;
            this.sheetViewer.ShowUncuttableRegion = true;
            this.sheetViewer.Size = new System.Drawing.Size(627, 644);
            this.sheetViewer.Style = Torriro.Common.Project.RenderEngine.WizViewerStyle.Normal;
            this.sheetViewer.TabIndex = 0;
            this.sheetViewer.UseScrollPosition = true;
            this.sheetViewer.WaypointIndex = -1;
            this.sheetViewer.Zone = null;
            this.sheetViewer.ZoomFactor = 1F;
            this.sheetViewer.SelectedLayerChanged += new System.EventHandler(this.sheetViewer_SelectedLayerChanged);
            this.sheetViewer.NumLayersChanged += new System.EventHandler(this.sheetViewer_NumLayersChanged);
            this.sheetViewer.ObjectHover += new Torriro.Common.Project.RenderEngine.ObjectHoverEventHandler(this.sheetViewer_ObjectHover);
            this.sheetViewer.CurrentSheetChanged += new System.EventHandler(this.sheetViewer_CurrentSheetChanged);
            this.sheetViewer.SheetSizeChanged += new System.EventHandler(this.sheetViewer_SheetSizeChanged);
            this.sheetViewer.ZoomChanged += new System.EventHandler(this.sheetViewer_ZoomChanged);
            this.sheetViewer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sheetViewer_MouseMove);
            // 
            // pnlSheets
            // 
            this.pnlSheets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlSheets.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlSheets.Caption = "Sheets";
            this.pnlSheets.Controls.Add(this.pnlLayerControls);
            this.pnlSheets.Location = new System.Drawing.Point(5, 381);
            this.pnlSheets.Margin = new System.Windows.Forms.Padding(2);
            this.pnlSheets.Name = "pnlSheets";
            this.pnlSheets.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlSheets.PanelType = Torriro.Common.Controls.WizPanelType.RectangleTitle;
            this.pnlSheets.Radius = 10;
            this.pnlSheets.Size = new System.Drawing.Size(206, 337);
            this.pnlSheets.TabIndex = 61;
            this.pnlSheets.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pnlSheets_HelpRequested);
            // 
            // pnlLayerControls
            // 
            this.pnlLayerControls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLayerControls.AutoScroll = true;
            this.pnlLayerControls.Controls.Add(this.lblCounter);
            this.pnlLayerControls.Controls.Add(this.vsbSheetScroll);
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
            this.pnlLayerControls.Location = new System.Drawing.Point(0, 22);
            this.pnlLayerControls.Name = "pnlLayerControls";
            this.pnlLayerControls.Size = new System.Drawing.Size(206, 315);
            this.pnlLayerControls.TabIndex = 0;
            this.pnlLayerControls.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlLayerControls_Paint);
            // 
            // lblCounter
            // 
            this.lblCounter.AutoSize = true;
            this.lblCounter.Location = new System.Drawing.Point(8, 253);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(41, 16);
            this.lblCounter.TabIndex = 114;
            this.lblCounter.Text = "label1";
            // 
            // vsbSheetScroll
            // 
            this.vsbSheetScroll.LargeChange = 1;
            this.vsbSheetScroll.Location = new System.Drawing.Point(188, -3);
            this.vsbSheetScroll.Maximum = 1;
            this.vsbSheetScroll.Minimum = 1;
            this.vsbSheetScroll.Name = "vsbSheetScroll";
            this.vsbSheetScroll.Size = new System.Drawing.Size(17, 239);
            this.vsbSheetScroll.TabIndex = 113;
            this.vsbSheetScroll.Value = 1;
            this.vsbSheetScroll.Visible = false;
            this.vsbSheetScroll.ValueChanged += new System.EventHandler(this.vsbSheetScroll_ValueChanged);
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
            this.lblSKU6.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.msLayer1.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.lblSKU5.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.msLayer2.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.lblSKU4.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.msLayer3.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.lblSKU3.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.msLayer4.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.lblSKU2.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.msLayer5.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.lblSKU1.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.msLayer6.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.lblLayer1.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.lblLayer2.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.lblLayer3.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.lblLayer4.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.lblLayer5.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.lblLayer6.Click += new System.EventHandler(this.LayerControl_Click);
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
            this.lblThickness6.Visible = false;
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
            this.lblThickness5.Visible = false;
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
            this.lblThickness4.Visible = false;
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
            this.lblThickness3.Visible = false;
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
            this.lblThickness2.Visible = false;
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
            this.lblThickness1.Visible = false;
            // 
            // pnlOptions
            // 
            this.pnlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlOptions.Caption = "Options";
            this.pnlOptions.Controls.Add(this.btnRotate);
            this.pnlOptions.Controls.Add(this.btnAlignT);
            this.pnlOptions.Controls.Add(this.btnAlignR);
            this.pnlOptions.Controls.Add(this.wgbZoom);
            this.pnlOptions.Controls.Add(this.btnAlignL);
            this.pnlOptions.Controls.Add(this.btnAlignB);
            this.pnlOptions.Controls.Add(this.wgbCutOrder);
            this.pnlOptions.Controls.Add(this.btnUndo);
            this.pnlOptions.Controls.Add(this.btnSendToCMC);
            this.pnlOptions.Controls.Add(this.btnAddDesign);
            this.pnlOptions.Controls.Add(this.btnDeleteSelectedLayers);
            this.pnlOptions.Location = new System.Drawing.Point(847, 36);
            this.pnlOptions.Margin = new System.Windows.Forms.Padding(2);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlOptions.PanelType = Torriro.Common.Controls.WizPanelType.RectangleTitle;
            this.pnlOptions.Radius = 10;
            this.pnlOptions.Size = new System.Drawing.Size(171, 682);
            this.pnlOptions.TabIndex = 64;
            this.pnlOptions.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pnlOptions_HelpRequested);
            // 
            // btnRotate
            // 
            this.btnRotate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRotate.BackColor = System.Drawing.Color.Transparent;
            this.btnRotate.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnRotate.BtnGlyph")));
            this.btnRotate.BtnImage = null;
            this.btnRotate.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRotate.Checked = false;
            this.btnRotate.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnRotate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRotate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRotate.Enabled = false;
            this.btnRotate.FillColor = System.Drawing.Color.White;
            this.btnRotate.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnRotate.GlyphOffsetX = 0;
            this.btnRotate.GlyphOffsetY = 0;
            this.btnRotate.HoverColor = System.Drawing.Color.Blue;
            this.btnRotate.LabelOffsetX = 4;
            this.btnRotate.LabelOffsetY = 0;
            this.btnRotate.Location = new System.Drawing.Point(114, 106);
            this.btnRotate.Name = "btnRotate";
            this.btnRotate.NumGlyphs = 1;
            this.btnRotate.PopupControl = null;
            this.btnRotate.PopupMenu = null;
            this.btnRotate.ShowCornerHighlight = false;
            this.btnRotate.SideTabCaption = "";
            this.btnRotate.Size = new System.Drawing.Size(49, 34);
            this.btnRotate.SplitPopupButton = false;
            this.btnRotate.SuppressPopupGlyph = false;
            this.btnRotate.TabDown = false;
            this.btnRotate.TabIndex = 18;
            this.btnRotate.ToggleOffText = "Off";
            this.btnRotate.ToggleOnText = "On";
            this.btnRotate.Type = Torriro.Common.Controls.WizButtonType.ToolButton;
            this.btnRotate.Click += new System.EventHandler(this.btnRotate_Click);
            // 
            // btnAlignT
            // 
            this.btnAlignT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAlignT.BackColor = System.Drawing.Color.Transparent;
            this.btnAlignT.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnAlignT.BtnGlyph")));
            this.btnAlignT.BtnImage = null;
            this.btnAlignT.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignT.Checked = false;
            this.btnAlignT.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnAlignT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignT.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAlignT.Enabled = false;
            this.btnAlignT.FillColor = System.Drawing.Color.White;
            this.btnAlignT.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnAlignT.GlyphOffsetX = 0;
            this.btnAlignT.GlyphOffsetY = 0;
            this.btnAlignT.HoverColor = System.Drawing.Color.Blue;
            this.btnAlignT.LabelOffsetX = 0;
            this.btnAlignT.LabelOffsetY = 0;
            this.btnAlignT.Location = new System.Drawing.Point(61, 106);
            this.btnAlignT.Name = "btnAlignT";
            this.btnAlignT.NumGlyphs = 1;
            this.btnAlignT.PopupControl = null;
            this.btnAlignT.PopupMenu = null;
            this.btnAlignT.ShowCornerHighlight = false;
            this.btnAlignT.SideTabCaption = "";
            this.btnAlignT.Size = new System.Drawing.Size(49, 34);
            this.btnAlignT.SplitPopupButton = false;
            this.btnAlignT.SuppressPopupGlyph = false;
            this.btnAlignT.TabDown = false;
            this.btnAlignT.TabIndex = 49;
            this.btnAlignT.Tag = "T";
            this.btnAlignT.ToggleOffText = "Off";
            this.btnAlignT.ToggleOnText = "On";
            this.btnAlignT.Type = Torriro.Common.Controls.WizButtonType.ImageButton;
            this.btnAlignT.Click += new System.EventHandler(this.AlignLayers_Click);
            // 
            // btnAlignR
            // 
            this.btnAlignR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAlignR.BackColor = System.Drawing.Color.Transparent;
            this.btnAlignR.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnAlignR.BtnGlyph")));
            this.btnAlignR.BtnImage = null;
            this.btnAlignR.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignR.Checked = false;
            this.btnAlignR.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnAlignR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignR.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAlignR.Enabled = false;
            this.btnAlignR.FillColor = System.Drawing.Color.White;
            this.btnAlignR.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnAlignR.GlyphOffsetX = 0;
            this.btnAlignR.GlyphOffsetY = 0;
            this.btnAlignR.HoverColor = System.Drawing.Color.Blue;
            this.btnAlignR.LabelOffsetX = 0;
            this.btnAlignR.LabelOffsetY = 0;
            this.btnAlignR.Location = new System.Drawing.Point(61, 68);
            this.btnAlignR.Name = "btnAlignR";
            this.btnAlignR.NumGlyphs = 1;
            this.btnAlignR.PopupControl = null;
            this.btnAlignR.PopupMenu = null;
            this.btnAlignR.ShowCornerHighlight = false;
            this.btnAlignR.SideTabCaption = "";
            this.btnAlignR.Size = new System.Drawing.Size(49, 34);
            this.btnAlignR.SplitPopupButton = false;
            this.btnAlignR.SuppressPopupGlyph = false;
            this.btnAlignR.TabDown = false;
            this.btnAlignR.TabIndex = 46;
            this.btnAlignR.Tag = "R";
            this.btnAlignR.ToggleOffText = "Off";
            this.btnAlignR.ToggleOnText = "On";
            this.btnAlignR.Type = Torriro.Common.Controls.WizButtonType.ImageButton;
            this.btnAlignR.Click += new System.EventHandler(this.AlignLayers_Click);
            // 
            // wgbZoom
            // 
            this.wgbZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.wgbZoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.wgbZoom.Controls.Add(this.btnZoomRect);
            this.wgbZoom.Controls.Add(this.sheetZoomView);
            this.wgbZoom.Controls.Add(this.btnZoomHome);
            this.wgbZoom.Controls.Add(this.btnZoonIn);
            this.wgbZoom.Controls.Add(this.btnZoonOut);
            this.wgbZoom.ForeColor = System.Drawing.Color.Black;
            this.wgbZoom.Location = new System.Drawing.Point(8, 497);
            this.wgbZoom.Name = "wgbZoom";
            this.wgbZoom.Size = new System.Drawing.Size(155, 177);
            this.wgbZoom.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.NoneToLines;
            this.wgbZoom.TabIndex = 22;
            this.wgbZoom.TabStop = false;
            this.wgbZoom.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.wgbZoom_HelpRequested);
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
            this.btnZoomRect.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnZoomRect.GlyphOffsetX = 0;
            this.btnZoomRect.GlyphOffsetY = 0;
            this.btnZoomRect.HoverColor = System.Drawing.Color.Blue;
            this.btnZoomRect.LabelOffsetX = 0;
            this.btnZoomRect.LabelOffsetY = 0;
            this.btnZoomRect.Location = new System.Drawing.Point(0, 22);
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
            this.btnZoomRect.TabIndex = 54;
            this.btnZoomRect.ToggleOffText = "Off";
            this.btnZoomRect.ToggleOnText = "On";
            this.btnZoomRect.Type = Torriro.Common.Controls.WizButtonType.ToolButton;
            this.btnZoomRect.Click += new System.EventHandler(this.btnZoomRect_Click);
            // 
            // sheetZoomView
            // 
            this.sheetZoomView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sheetZoomView.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.sheetZoomView.Editor = null;
            this.sheetZoomView.Location = new System.Drawing.Point(0, 52);
            this.sheetZoomView.Name = "sheetZoomView";
            this.sheetZoomView.Size = new System.Drawing.Size(155, 123);
            this.sheetZoomView.TabIndex = 53;
            this.sheetZoomView.Text = "projectZoomView1";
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
            this.btnZoomHome.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnZoomHome.GlyphOffsetX = 0;
            this.btnZoomHome.GlyphOffsetY = 0;
            this.btnZoomHome.HoverColor = System.Drawing.Color.Blue;
            this.btnZoomHome.LabelOffsetX = 0;
            this.btnZoomHome.LabelOffsetY = 0;
            this.btnZoomHome.Location = new System.Drawing.Point(120, 22);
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
            this.btnZoomHome.Type = Torriro.Common.Controls.WizButtonType.ToolButton;
            this.btnZoomHome.Click += new System.EventHandler(this.btnZoomHome_Click);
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
            this.btnZoonIn.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnZoonIn.GlyphOffsetX = 0;
            this.btnZoonIn.GlyphOffsetY = 0;
            this.btnZoonIn.HoverColor = System.Drawing.Color.Blue;
            this.btnZoonIn.LabelOffsetX = 0;
            this.btnZoonIn.LabelOffsetY = 0;
            this.btnZoonIn.Location = new System.Drawing.Point(40, 22);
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
            this.btnZoonIn.Type = Torriro.Common.Controls.WizButtonType.ToolButton;
            this.btnZoonIn.Click += new System.EventHandler(this.btnZoonIn_Click);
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
            this.btnZoonOut.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnZoonOut.GlyphOffsetX = 0;
            this.btnZoonOut.GlyphOffsetY = 0;
            this.btnZoonOut.HoverColor = System.Drawing.Color.Blue;
            this.btnZoonOut.LabelOffsetX = 0;
            this.btnZoonOut.LabelOffsetY = 0;
            this.btnZoonOut.Location = new System.Drawing.Point(80, 22);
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
            this.btnZoonOut.Type = Torriro.Common.Controls.WizButtonType.ToolButton;
            this.btnZoonOut.Click += new System.EventHandler(this.btnZoonOut_Click);
            // 
            // btnAlignL
            // 
            this.btnAlignL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAlignL.BackColor = System.Drawing.Color.Transparent;
            this.btnAlignL.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnAlignL.BtnGlyph")));
            this.btnAlignL.BtnImage = null;
            this.btnAlignL.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignL.Checked = false;
            this.btnAlignL.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnAlignL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignL.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAlignL.Enabled = false;
            this.btnAlignL.FillColor = System.Drawing.Color.White;
            this.btnAlignL.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnAlignL.GlyphOffsetX = 0;
            this.btnAlignL.GlyphOffsetY = 0;
            this.btnAlignL.HoverColor = System.Drawing.Color.Blue;
            this.btnAlignL.LabelOffsetX = 0;
            this.btnAlignL.LabelOffsetY = 0;
            this.btnAlignL.Location = new System.Drawing.Point(8, 68);
            this.btnAlignL.Name = "btnAlignL";
            this.btnAlignL.NumGlyphs = 1;
            this.btnAlignL.PopupControl = null;
            this.btnAlignL.PopupMenu = null;
            this.btnAlignL.ShowCornerHighlight = false;
            this.btnAlignL.SideTabCaption = "";
            this.btnAlignL.Size = new System.Drawing.Size(49, 34);
            this.btnAlignL.SplitPopupButton = false;
            this.btnAlignL.SuppressPopupGlyph = false;
            this.btnAlignL.TabDown = false;
            this.btnAlignL.TabIndex = 44;
            this.btnAlignL.Tag = "L";
            this.btnAlignL.ToggleOffText = "Off";
            this.btnAlignL.ToggleOnText = "On";
            this.btnAlignL.Type = Torriro.Common.Controls.WizButtonType.ImageButton;
            this.btnAlignL.Click += new System.EventHandler(this.AlignLayers_Click);
            // 
            // btnAlignB
            // 
            this.btnAlignB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAlignB.BackColor = System.Drawing.Color.Transparent;
            this.btnAlignB.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnAlignB.BtnGlyph")));
            this.btnAlignB.BtnImage = null;
            this.btnAlignB.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignB.Checked = false;
            this.btnAlignB.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnAlignB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignB.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAlignB.Enabled = false;
            this.btnAlignB.FillColor = System.Drawing.Color.White;
            this.btnAlignB.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnAlignB.GlyphOffsetX = 0;
            this.btnAlignB.GlyphOffsetY = 0;
            this.btnAlignB.HoverColor = System.Drawing.Color.Blue;
            this.btnAlignB.LabelOffsetX = 0;
            this.btnAlignB.LabelOffsetY = 0;
            this.btnAlignB.Location = new System.Drawing.Point(8, 106);
            this.btnAlignB.Name = "btnAlignB";
            this.btnAlignB.NumGlyphs = 1;
            this.btnAlignB.PopupControl = null;
            this.btnAlignB.PopupMenu = null;
            this.btnAlignB.ShowCornerHighlight = false;
            this.btnAlignB.SideTabCaption = "";
            this.btnAlignB.Size = new System.Drawing.Size(49, 34);
            this.btnAlignB.SplitPopupButton = false;
            this.btnAlignB.SuppressPopupGlyph = false;
            this.btnAlignB.TabDown = false;
            this.btnAlignB.TabIndex = 47;
            this.btnAlignB.Tag = "B";
            this.btnAlignB.ToggleOffText = "Off";
            this.btnAlignB.ToggleOnText = "On";
            this.btnAlignB.Type = Torriro.Common.Controls.WizButtonType.ImageButton;
            this.btnAlignB.Click += new System.EventHandler(this.AlignLayers_Click);
            // 
            // wgbCutOrder
            // 
            this.wgbCutOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.wgbCutOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.wgbCutOrder.Controls.Add(this.toggleCutOrderOverride);
            this.wgbCutOrder.Controls.Add(this.lbCutOrder);
            this.wgbCutOrder.Controls.Add(this.btnCutOrderReset);
            this.wgbCutOrder.Controls.Add(this.lblCutOrder);
            this.wgbCutOrder.Controls.Add(this.btnCutOrderMoveDown);
            this.wgbCutOrder.Controls.Add(this.btnCutOrderMoveUp);
            this.wgbCutOrder.ForeColor = System.Drawing.Color.Black;
            this.wgbCutOrder.Location = new System.Drawing.Point(8, 155);
            this.wgbCutOrder.Name = "wgbCutOrder";
            this.wgbCutOrder.Size = new System.Drawing.Size(155, 340);
            this.wgbCutOrder.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.NoneToLines;
            this.wgbCutOrder.TabIndex = 20;
            this.wgbCutOrder.TabStop = false;
            this.wgbCutOrder.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.wgbCutOrder_HelpRequested);
            // 
            // toggleCutOrderOverride
            // 
            this.toggleCutOrderOverride.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toggleCutOrderOverride.BackColor = System.Drawing.Color.Transparent;
            this.toggleCutOrderOverride.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleCutOrderOverride.BtnGlyph")));
            this.toggleCutOrderOverride.BtnImage = null;
            this.toggleCutOrderOverride.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleCutOrderOverride.Checked = false;
            this.toggleCutOrderOverride.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleCutOrderOverride.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleCutOrderOverride.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleCutOrderOverride.FillColor = System.Drawing.Color.White;
            this.toggleCutOrderOverride.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleLeft;
            this.toggleCutOrderOverride.GlyphOffsetX = 0;
            this.toggleCutOrderOverride.GlyphOffsetY = 0;
            this.toggleCutOrderOverride.HoverColor = System.Drawing.Color.Blue;
            this.toggleCutOrderOverride.LabelOffsetX = 0;
            this.toggleCutOrderOverride.LabelOffsetY = 0;
            this.toggleCutOrderOverride.Location = new System.Drawing.Point(0, 272);
            this.toggleCutOrderOverride.Name = "toggleCutOrderOverride";
            this.toggleCutOrderOverride.NumGlyphs = 2;
            this.toggleCutOrderOverride.PopupControl = null;
            this.toggleCutOrderOverride.PopupMenu = null;
            this.toggleCutOrderOverride.ShowCornerHighlight = false;
            this.toggleCutOrderOverride.SideTabCaption = "";
            this.toggleCutOrderOverride.Size = new System.Drawing.Size(156, 25);
            this.toggleCutOrderOverride.SplitPopupButton = false;
            this.toggleCutOrderOverride.SuppressPopupGlyph = false;
            this.toggleCutOrderOverride.TabDown = false;
            this.toggleCutOrderOverride.TabIndex = 77;
            this.toggleCutOrderOverride.ToggleOffText = "Auto";
            this.toggleCutOrderOverride.ToggleOnText = "Override";
            this.toggleCutOrderOverride.Type = Torriro.Common.Controls.WizButtonType.ToggleText;
            this.toggleCutOrderOverride.Click += new System.EventHandler(this.autoCutOrderToolStripMenuItem_Click);
            // 
            // lbCutOrder
            // 
            this.lbCutOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCutOrder.FormattingEnabled = true;
            this.lbCutOrder.ItemHeight = 16;
            this.lbCutOrder.Location = new System.Drawing.Point(0, 36);
            this.lbCutOrder.Name = "lbCutOrder";
            this.lbCutOrder.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbCutOrder.Size = new System.Drawing.Size(155, 228);
            this.lbCutOrder.TabIndex = 0;
            this.lbCutOrder.SelectedIndexChanged += new System.EventHandler(this.lbCutOrder_SelectedIndexChanged);
            // 
            // btnCutOrderReset
            // 
            this.btnCutOrderReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCutOrderReset.BackColor = System.Drawing.Color.Transparent;
            this.btnCutOrderReset.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnCutOrderReset.BtnGlyph")));
            this.btnCutOrderReset.BtnImage = null;
            this.btnCutOrderReset.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCutOrderReset.Checked = false;
            this.btnCutOrderReset.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCutOrderReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCutOrderReset.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCutOrderReset.FillColor = System.Drawing.Color.White;
            this.btnCutOrderReset.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCutOrderReset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCutOrderReset.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnCutOrderReset.GlyphOffsetX = 0;
            this.btnCutOrderReset.GlyphOffsetY = 0;
            this.btnCutOrderReset.HoverColor = System.Drawing.Color.Blue;
            this.btnCutOrderReset.LabelOffsetX = -1;
            this.btnCutOrderReset.LabelOffsetY = 0;
            this.btnCutOrderReset.Location = new System.Drawing.Point(106, 301);
            this.btnCutOrderReset.Name = "btnCutOrderReset";
            this.btnCutOrderReset.NumGlyphs = 1;
            this.btnCutOrderReset.PopupControl = null;
            this.btnCutOrderReset.PopupMenu = null;
            this.btnCutOrderReset.ShowCornerHighlight = false;
            this.btnCutOrderReset.SideTabCaption = "";
            this.btnCutOrderReset.Size = new System.Drawing.Size(49, 35);
            this.btnCutOrderReset.SplitPopupButton = false;
            this.btnCutOrderReset.SuppressPopupGlyph = false;
            this.btnCutOrderReset.TabDown = false;
            this.btnCutOrderReset.TabIndex = 75;
            this.btnCutOrderReset.ToggleOffText = "Off";
            this.btnCutOrderReset.ToggleOnText = "On";
            this.btnCutOrderReset.Type = Torriro.Common.Controls.WizButtonType.ImageButton;
            this.btnCutOrderReset.Click += new System.EventHandler(this.btnCutOrderReset_Click);
            // 
            // lblCutOrder
            // 
            this.lblCutOrder.AutoSize = true;
            this.lblCutOrder.Location = new System.Drawing.Point(0, 17);
            this.lblCutOrder.Name = "lblCutOrder";
            this.lblCutOrder.Size = new System.Drawing.Size(68, 16);
            this.lblCutOrder.TabIndex = 42;
            this.lblCutOrder.Text = "Cut Order:";
            // 
            // btnCutOrderMoveDown
            // 
            this.btnCutOrderMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnCutOrderMoveDown.BackColor = System.Drawing.Color.Transparent;
            this.btnCutOrderMoveDown.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnCutOrderMoveDown.BtnGlyph")));
            this.btnCutOrderMoveDown.BtnImage = null;
            this.btnCutOrderMoveDown.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCutOrderMoveDown.Checked = false;
            this.btnCutOrderMoveDown.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCutOrderMoveDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCutOrderMoveDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCutOrderMoveDown.Enabled = false;
            this.btnCutOrderMoveDown.FillColor = System.Drawing.Color.White;
            this.btnCutOrderMoveDown.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCutOrderMoveDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCutOrderMoveDown.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnCutOrderMoveDown.GlyphOffsetX = 0;
            this.btnCutOrderMoveDown.GlyphOffsetY = 0;
            this.btnCutOrderMoveDown.HoverColor = System.Drawing.Color.Blue;
            this.btnCutOrderMoveDown.LabelOffsetX = 0;
            this.btnCutOrderMoveDown.LabelOffsetY = 0;
            this.btnCutOrderMoveDown.Location = new System.Drawing.Point(53, 301);
            this.btnCutOrderMoveDown.Name = "btnCutOrderMoveDown";
            this.btnCutOrderMoveDown.NumGlyphs = 1;
            this.btnCutOrderMoveDown.PopupControl = null;
            this.btnCutOrderMoveDown.PopupMenu = null;
            this.btnCutOrderMoveDown.ShowCornerHighlight = false;
            this.btnCutOrderMoveDown.SideTabCaption = "";
            this.btnCutOrderMoveDown.Size = new System.Drawing.Size(49, 35);
            this.btnCutOrderMoveDown.SplitPopupButton = false;
            this.btnCutOrderMoveDown.SuppressPopupGlyph = false;
            this.btnCutOrderMoveDown.TabDown = false;
            this.btnCutOrderMoveDown.TabIndex = 70;
            this.btnCutOrderMoveDown.ToggleOffText = "Off";
            this.btnCutOrderMoveDown.ToggleOnText = "On";
            this.btnCutOrderMoveDown.Type = Torriro.Common.Controls.WizButtonType.ImageButton;
            this.btnCutOrderMoveDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCutOrderMoveDown_MouseDown);
            // 
            // btnCutOrderMoveUp
            // 
            this.btnCutOrderMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCutOrderMoveUp.AutoSize = true;
            this.btnCutOrderMoveUp.BackColor = System.Drawing.Color.Transparent;
            this.btnCutOrderMoveUp.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnCutOrderMoveUp.BtnGlyph")));
            this.btnCutOrderMoveUp.BtnImage = null;
            this.btnCutOrderMoveUp.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCutOrderMoveUp.Checked = false;
            this.btnCutOrderMoveUp.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCutOrderMoveUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCutOrderMoveUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCutOrderMoveUp.Enabled = false;
            this.btnCutOrderMoveUp.FillColor = System.Drawing.Color.White;
            this.btnCutOrderMoveUp.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCutOrderMoveUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCutOrderMoveUp.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnCutOrderMoveUp.GlyphOffsetX = 0;
            this.btnCutOrderMoveUp.GlyphOffsetY = 0;
            this.btnCutOrderMoveUp.HoverColor = System.Drawing.Color.Blue;
            this.btnCutOrderMoveUp.LabelOffsetX = 0;
            this.btnCutOrderMoveUp.LabelOffsetY = 0;
            this.btnCutOrderMoveUp.Location = new System.Drawing.Point(0, 301);
            this.btnCutOrderMoveUp.Name = "btnCutOrderMoveUp";
            this.btnCutOrderMoveUp.NumGlyphs = 1;
            this.btnCutOrderMoveUp.PopupControl = null;
            this.btnCutOrderMoveUp.PopupMenu = null;
            this.btnCutOrderMoveUp.ShowCornerHighlight = false;
            this.btnCutOrderMoveUp.SideTabCaption = "";
            this.btnCutOrderMoveUp.Size = new System.Drawing.Size(49, 35);
            this.btnCutOrderMoveUp.SplitPopupButton = false;
            this.btnCutOrderMoveUp.SuppressPopupGlyph = false;
            this.btnCutOrderMoveUp.TabDown = false;
            this.btnCutOrderMoveUp.TabIndex = 67;
            this.btnCutOrderMoveUp.ToggleOffText = "Off";
            this.btnCutOrderMoveUp.ToggleOnText = "On";
            this.btnCutOrderMoveUp.Type = Torriro.Common.Controls.WizButtonType.ImageButton;
            this.btnCutOrderMoveUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCutOrderMoveUp_MouseDown);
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
            this.btnUndo.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnUndo.GlyphOffsetX = 0;
            this.btnUndo.GlyphOffsetY = 0;
            this.btnUndo.HoverColor = System.Drawing.Color.Blue;
            this.btnUndo.LabelOffsetX = 0;
            this.btnUndo.LabelOffsetY = 0;
            this.btnUndo.Location = new System.Drawing.Point(114, 23);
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
            this.btnUndo.TabIndex = 19;
            this.btnUndo.ToggleOffText = "Off";
            this.btnUndo.ToggleOnText = "On";
            this.btnUndo.Type = Torriro.Common.Controls.WizButtonType.ToolButton;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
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
            this.btnSendToCMC.FillColor = System.Drawing.Color.White;
            this.btnSendToCMC.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnSendToCMC.GlyphOffsetX = 0;
            this.btnSendToCMC.GlyphOffsetY = 0;
            this.btnSendToCMC.HoverColor = System.Drawing.Color.Blue;
            this.btnSendToCMC.LabelOffsetX = 4;
            this.btnSendToCMC.LabelOffsetY = 0;
            this.btnSendToCMC.Location = new System.Drawing.Point(8, 23);
            this.btnSendToCMC.Name = "btnSendToCMC";
            this.btnSendToCMC.NumGlyphs = 1;
            this.btnSendToCMC.PopupControl = null;
            this.btnSendToCMC.PopupMenu = null;
            this.btnSendToCMC.ShowCornerHighlight = false;
            this.btnSendToCMC.SideTabCaption = "";
            this.btnSendToCMC.Size = new System.Drawing.Size(49, 34);
            this.btnSendToCMC.SplitPopupButton = false;
            this.btnSendToCMC.SuppressPopupGlyph = false;
            this.btnSendToCMC.TabDown = false;
            this.btnSendToCMC.TabIndex = 16;
            this.btnSendToCMC.ToggleOffText = "Off";
            this.btnSendToCMC.ToggleOnText = "On";
            this.btnSendToCMC.Type = Torriro.Common.Controls.WizButtonType.ToolButton;
            this.btnSendToCMC.Click += new System.EventHandler(this.btnSendToCMC_Click);
            // 
            // btnAddDesign
            // 
            this.btnAddDesign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddDesign.BackColor = System.Drawing.Color.Transparent;
            this.btnAddDesign.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnAddDesign.BtnGlyph")));
            this.btnAddDesign.BtnImage = null;
            this.btnAddDesign.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddDesign.Checked = false;
            this.btnAddDesign.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnAddDesign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddDesign.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddDesign.FillColor = System.Drawing.Color.White;
            this.btnAddDesign.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnAddDesign.GlyphOffsetX = 0;
            this.btnAddDesign.GlyphOffsetY = 0;
            this.btnAddDesign.HoverColor = System.Drawing.Color.Blue;
            this.btnAddDesign.LabelOffsetX = 4;
            this.btnAddDesign.LabelOffsetY = 0;
            this.btnAddDesign.Location = new System.Drawing.Point(61, 23);
            this.btnAddDesign.Name = "btnAddDesign";
            this.btnAddDesign.NumGlyphs = 1;
            this.btnAddDesign.PopupControl = null;
            this.btnAddDesign.PopupMenu = null;
            this.btnAddDesign.ShowCornerHighlight = false;
            this.btnAddDesign.SideTabCaption = "";
            this.btnAddDesign.Size = new System.Drawing.Size(49, 34);
            this.btnAddDesign.SplitPopupButton = false;
            this.btnAddDesign.SuppressPopupGlyph = false;
            this.btnAddDesign.TabDown = false;
            this.btnAddDesign.TabIndex = 17;
            this.btnAddDesign.ToggleOffText = "Off";
            this.btnAddDesign.ToggleOnText = "On";
            this.btnAddDesign.Type = Torriro.Common.Controls.WizButtonType.ToolButton;
            this.btnAddDesign.Click += new System.EventHandler(this.btnAddDesign_Click);
            // 
            // btnDeleteSelectedLayers
            // 
            this.btnDeleteSelectedLayers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteSelectedLayers.BackColor = System.Drawing.Color.Transparent;
            this.btnDeleteSelectedLayers.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnDeleteSelectedLayers.BtnGlyph")));
            this.btnDeleteSelectedLayers.BtnImage = null;
            this.btnDeleteSelectedLayers.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDeleteSelectedLayers.Checked = false;
            this.btnDeleteSelectedLayers.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDeleteSelectedLayers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteSelectedLayers.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDeleteSelectedLayers.Enabled = false;
            this.btnDeleteSelectedLayers.FillColor = System.Drawing.Color.White;
            this.btnDeleteSelectedLayers.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleRight;
            this.btnDeleteSelectedLayers.GlyphOffsetX = 0;
            this.btnDeleteSelectedLayers.GlyphOffsetY = 0;
            this.btnDeleteSelectedLayers.HoverColor = System.Drawing.Color.Blue;
            this.btnDeleteSelectedLayers.LabelOffsetX = 0;
            this.btnDeleteSelectedLayers.LabelOffsetY = 0;
            this.btnDeleteSelectedLayers.Location = new System.Drawing.Point(114, 68);
            this.btnDeleteSelectedLayers.Name = "btnDeleteSelectedLayers";
            this.btnDeleteSelectedLayers.NumGlyphs = 1;
            this.btnDeleteSelectedLayers.PopupControl = null;
            this.btnDeleteSelectedLayers.PopupMenu = null;
            this.btnDeleteSelectedLayers.ShowCornerHighlight = false;
            this.btnDeleteSelectedLayers.SideTabCaption = "";
            this.btnDeleteSelectedLayers.Size = new System.Drawing.Size(49, 34);
            this.btnDeleteSelectedLayers.SplitPopupButton = false;
            this.btnDeleteSelectedLayers.SuppressPopupGlyph = false;
            this.btnDeleteSelectedLayers.TabDown = false;
            this.btnDeleteSelectedLayers.TabIndex = 15;
            this.btnDeleteSelectedLayers.ToggleOffText = "Off";
            this.btnDeleteSelectedLayers.ToggleOnText = "On";
            this.btnDeleteSelectedLayers.Type = Torriro.Common.Controls.WizButtonType.ToolButton;
            this.btnDeleteSelectedLayers.Click += new System.EventHandler(this.btnDeleteSelectedLayers_Click);
            // 
            // menuMain
            // 
            this.menuMain.BackColor = System.Drawing.Color.Transparent;
            this.menuMain.Dock = System.Windows.Forms.DockStyle.None;
            this.menuMain.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.layoutToolStripMenuItem,
            this.designsToolStripMenuItem,
            this.editToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuMain.Location = new System.Drawing.Point(194, 3);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(331, 24);
            this.menuMain.TabIndex = 120;
            this.menuMain.Text = "menuStrip1";
            // 
            // layoutToolStripMenuItem
            // 
            this.layoutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newLayoutToolStripMenuItem,
            this.loadLayoutToolStripMenuItem,
            this.saveLayoutToolStripMenuItem,
            this.saveLayoutAsToolStripMenuItem,
            this.deleteLayoutToolStripMenuItem1,
            this.toolStripSeparator4,
            this.newSheetToolStripMenuItem,
            this.deleteCurrentSheetToolStripMenuItem,
            this.deleteAllSheetsToolStripMenuItem,
            this.toolStripSeparator5,
            this.syncLayersAcrossSheetsToolStripMenuItem,
            this.toolStripSeparator6,
            this.showCutOrderToolStripMenuItem,
            this.autoCutOrderToolStripMenuItem});
            this.layoutToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.layoutToolStripMenuItem.Name = "layoutToolStripMenuItem";
            this.layoutToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.layoutToolStripMenuItem.Text = "Layout";
            // 
            // newLayoutToolStripMenuItem
            // 
            this.newLayoutToolStripMenuItem.Name = "newLayoutToolStripMenuItem";
            this.newLayoutToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.newLayoutToolStripMenuItem.Text = "New";
            this.newLayoutToolStripMenuItem.Click += new System.EventHandler(this.newLayoutToolStripMenuItem_Click);
            // 
            // loadLayoutToolStripMenuItem
            // 
            this.loadLayoutToolStripMenuItem.Name = "loadLayoutToolStripMenuItem";
            this.loadLayoutToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.loadLayoutToolStripMenuItem.Text = "Load";
            this.loadLayoutToolStripMenuItem.Click += new System.EventHandler(this.loadLayoutToolStripMenuItem_Click);
            // 
            // saveLayoutToolStripMenuItem
            // 
            this.saveLayoutToolStripMenuItem.Name = "saveLayoutToolStripMenuItem";
            this.saveLayoutToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.saveLayoutToolStripMenuItem.Text = "Save";
            this.saveLayoutToolStripMenuItem.Click += new System.EventHandler(this.saveLayoutToolStripMenuItem_Click);
            // 
            // saveLayoutAsToolStripMenuItem
            // 
            this.saveLayoutAsToolStripMenuItem.Name = "saveLayoutAsToolStripMenuItem";
            this.saveLayoutAsToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.saveLayoutAsToolStripMenuItem.Text = Torriro.Common.Core.Localization.GetLocaleString(1610);
            this.saveLayoutAsToolStripMenuItem.Click += new System.EventHandler(this.saveLayoutAsToolStripMenuItem_Click);
            // 
            // deleteLayoutToolStripMenuItem1
            // 
            this.deleteLayoutToolStripMenuItem1.Name = "deleteLayoutToolStripMenuItem1";
            this.deleteLayoutToolStripMenuItem1.Size = new System.Drawing.Size(227, 22);
            this.deleteLayoutToolStripMenuItem1.Text = "Delete";
            this.deleteLayoutToolStripMenuItem1.Click += new System.EventHandler(this.deleteLayoutToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(224, 6);
            // 
            // newSheetToolStripMenuItem
            // 
            this.newSheetToolStripMenuItem.Name = "newSheetToolStripMenuItem";
            this.newSheetToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.newSheetToolStripMenuItem.Text = "&New Sheet";
            this.newSheetToolStripMenuItem.Click += new System.EventHandler(this.addSheetToolStripMenuItem_Click);
            // 
            // deleteCurrentSheetToolStripMenuItem
            // 
            this.deleteCurrentSheetToolStripMenuItem.Name = "deleteCurrentSheetToolStripMenuItem";
            this.deleteCurrentSheetToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.deleteCurrentSheetToolStripMenuItem.Text = "Delete this sheet";
            this.deleteCurrentSheetToolStripMenuItem.Click += new System.EventHandler(this.deleteCurrentSheetToolStripMenuItem_Click);
            // 
            // deleteAllSheetsToolStripMenuItem
            // 
            this.deleteAllSheetsToolStripMenuItem.Name = "deleteAllSheetsToolStripMenuItem";
            this.deleteAllSheetsToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.deleteAllSheetsToolStripMenuItem.Text = "Delete &all sheets";
            this.deleteAllSheetsToolStripMenuItem.Click += new System.EventHandler(this.deleteAllSheetsToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(224, 6);
            // 
            // syncLayersAcrossSheetsToolStripMenuItem
            // 
            this.syncLayersAcrossSheetsToolStripMenuItem.Name = "syncLayersAcrossSheetsToolStripMenuItem";
            this.syncLayersAcrossSheetsToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.syncLayersAcrossSheetsToolStripMenuItem.Text = "Sync Layers Across Sheets";
            this.syncLayersAcrossSheetsToolStripMenuItem.Click += new System.EventHandler(this.syncLayersAcrossSheetsToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(224, 6);
            // 
            // showCutOrderToolStripMenuItem
            // 
            this.showCutOrderToolStripMenuItem.Name = "showCutOrderToolStripMenuItem";
            this.showCutOrderToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.showCutOrderToolStripMenuItem.Text = "Show Cut Order";
            this.showCutOrderToolStripMenuItem.Click += new System.EventHandler(this.showCutOrderToolStripMenuItem_Click);
            // 
            // autoCutOrderToolStripMenuItem
            // 
            this.autoCutOrderToolStripMenuItem.Checked = true;
            this.autoCutOrderToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoCutOrderToolStripMenuItem.Name = "autoCutOrderToolStripMenuItem";
            this.autoCutOrderToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.autoCutOrderToolStripMenuItem.Text = "Auto Cut Order";
            this.autoCutOrderToolStripMenuItem.Click += new System.EventHandler(this.autoCutOrderToolStripMenuItem_Click);
            // 
            // designsToolStripMenuItem
            // 
            this.designsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDesignToolStripMenuItem,
            this.addNewDesignToolStripMenuItem});
            this.designsToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.designsToolStripMenuItem.Name = "designsToolStripMenuItem";
            this.designsToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.designsToolStripMenuItem.Text = "&Designs";
            // 
            // addDesignToolStripMenuItem
            // 
            this.addDesignToolStripMenuItem.Name = "addDesignToolStripMenuItem";
            this.addDesignToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.addDesignToolStripMenuItem.Tag = "";
            this.addDesignToolStripMenuItem.Text = "&Add";
            this.addDesignToolStripMenuItem.Click += new System.EventHandler(this.btnAddDesign_Click);
            // 
            // addNewDesignToolStripMenuItem
            // 
            this.addNewDesignToolStripMenuItem.Name = "addNewDesignToolStripMenuItem";
            this.addNewDesignToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.addNewDesignToolStripMenuItem.Text = "Add New";
            this.addNewDesignToolStripMenuItem.Click += new System.EventHandler(this.addNewDesignToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.selectNoneToolStripMenuItem,
            this.toolStripSeparator1,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator2,
            this.rotateSelectionToolStripMenuItem,
            this.toolStripSeparator3,
            this.undoToolStripMenuItem,
            this.packDesignsToolStripMenuItem});
            this.editToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.selectAllToolStripMenuItem.Text = "Select &All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // selectNoneToolStripMenuItem
            // 
            this.selectNoneToolStripMenuItem.Name = "selectNoneToolStripMenuItem";
            this.selectNoneToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.selectNoneToolStripMenuItem.Text = "Select &None";
            this.selectNoneToolStripMenuItem.Click += new System.EventHandler(this.selectNoneToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.cutToolStripMenuItem.Text = "Cu&t";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.copyToolStripMenuItem.Text = "&Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.pasteToolStripMenuItem.Text = "&Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.btnDeleteSelectedLayers_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(189, 6);
            // 
            // rotateSelectionToolStripMenuItem
            // 
            this.rotateSelectionToolStripMenuItem.Name = "rotateSelectionToolStripMenuItem";
            this.rotateSelectionToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.rotateSelectionToolStripMenuItem.Text = "&Rotate Selection";
            this.rotateSelectionToolStripMenuItem.Click += new System.EventHandler(this.btnRotate_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(189, 6);
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.undoToolStripMenuItem.Text = "&Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // packDesignsToolStripMenuItem
            // 
            this.packDesignsToolStripMenuItem.Name = "packDesignsToolStripMenuItem";
            this.packDesignsToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.packDesignsToolStripMenuItem.Text = "Pack Designs [BETA]";
            this.packDesignsToolStripMenuItem.Click += new System.EventHandler(this.packDesignsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualToolStripMenuItem,
            this.frameshopHelpToolStripMenuItem,
            this.torriroKnowledgeBaseToolStripMenuItem,
            this.torriroWebToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.manualToolStripMenuItem.Text = "&Manual";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
            // 
            // msCutOptionsFlex
            // 
            this.msCutOptionsFlex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.singleZoneToolStripMenuItem,
            this.dualZoneToolStripMenuItem});
            this.msCutOptionsFlex.Name = "msCutOptionsFlex";
            this.msCutOptionsFlex.Size = new System.Drawing.Size(137, 48);
            // 
            // singleZoneToolStripMenuItem
            // 
            this.singleZoneToolStripMenuItem.Name = "singleZoneToolStripMenuItem";
            this.singleZoneToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.singleZoneToolStripMenuItem.Text = "Single Zone";
            this.singleZoneToolStripMenuItem.Click += new System.EventHandler(this.singleZoneToolStripMenuItem_Click);
            // 
            // dualZoneToolStripMenuItem
            // 
            this.dualZoneToolStripMenuItem.Name = "dualZoneToolStripMenuItem";
            this.dualZoneToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.dualZoneToolStripMenuItem.Text = "Dual Zone";
            this.dualZoneToolStripMenuItem.Click += new System.EventHandler(this.dualZoneToolStripMenuItem_Click);
            // 
            // wizPanel1
            // 
            this.wizPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.wizPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.wizPanel1.Caption = "";
            this.wizPanel1.Location = new System.Drawing.Point(4, 36);
            this.wizPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel1.Name = "wizPanel1";
            this.wizPanel1.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel1.PanelType = Torriro.Common.Controls.WizPanelType.RectangleTitle;
            this.wizPanel1.Radius = 10;
            this.wizPanel1.Size = new System.Drawing.Size(207, 341);
            this.wizPanel1.TabIndex = 122;
            // 
            // lblDesignName
            // 
            this.lblDesignName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.lblDesignName.BackColor = System.Drawing.Color.Transparent;
            this.lblDesignName.ForeColor = System.Drawing.Color.LemonChiffon;
            this.lblDesignName.Location = new System.Drawing.Point(429, 9);
            this.lblDesignName.Name = "lblDesignName";
            this.lblDesignName.Size = new System.Drawing.Size(447, 17);
            this.lblDesignName.TabIndex = 123;
            this.lblDesignName.Text = "(not saved)";
            this.lblDesignName.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
            this.torriroKnowledgeBaseToolStripMenuItem.Text = "Torriro Knowledge Base";
            this.torriroKnowledgeBaseToolStripMenuItem.Click += new System.EventHandler(this.torriroKnowledgeBaseToolStripMenuItem_Click);
            // 
            // torriroWebToolStripMenuItem
            // 
            this.torriroWebToolStripMenuItem.Name = "torriroWebToolStripMenuItem";
            this.torriroWebToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.torriroWebToolStripMenuItem.Text = "www.vendor.example";
            this.torriroWebToolStripMenuItem.Click += new System.EventHandler(this.torriroWebToolStripMenuItem_Click);
            // 
            // frmNesting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1024, 748);
            this.Controls.Add(this.lblDesignName);
            this.Controls.Add(this.menuMain);
            this.Controls.Add(this.pnlOptions);
            this.Controls.Add(this.pnlSheets);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.wizPanel1);
            this.HelpButton = true;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.MinimumSize = new System.Drawing.Size(400, 100);
            this.Name = "frmNesting";
            this.Text = "Nesting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNesting_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmNesting_FormClosed);
            this.Load += new System.EventHandler(this.frmNesting_Load);
            this.Shown += new System.EventHandler(this.frmNesting_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmNesting_HelpRequested);
            this.Controls.SetChildIndex(this.wizPanel1, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.Controls.SetChildIndex(this.pnlSheets, 0);
            this.Controls.SetChildIndex(this.pnlOptions, 0);
            this.Controls.SetChildIndex(this.menuMain, 0);
            this.Controls.SetChildIndex(this.lblDesignName, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.pnlSheets.ResumeLayout(false);
            this.pnlLayerControls.ResumeLayout(false);
            this.pnlLayerControls.PerformLayout();
            this.pnlOptions.ResumeLayout(false);
            this.wgbZoom.ResumeLayout(false);
            this.wgbCutOrder.ResumeLayout(false);
            this.wgbCutOrder.PerformLayout();
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.msCutOptionsFlex.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
