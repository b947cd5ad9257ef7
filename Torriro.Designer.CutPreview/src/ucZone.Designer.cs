using Torriro.Common.Controls;

namespace Torriro.Designer.CutPreview
{
    partial class ucZone
    {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucZone));
            this.menustripPresets = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.plyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toggleRotate90 = new Torriro.Common.Controls.WizButton();
            this.pnlZone = new Torriro.Common.Controls.WizPanel();
            this.sheetViewer = new Torriro.CutEngine.UI.NestViewer();
            this.pnlPlaceLong = new System.Windows.Forms.Panel();
            this.lblSizeNeeded = new System.Windows.Forms.Label();
            this.lblSizeNeededLabel = new System.Windows.Forms.Label();
            this.lblCurrentMatLong = new System.Windows.Forms.Label();
            this.lblPlaceTheLong = new System.Windows.Forms.Label();
            this.lblMatFaceLong = new System.Windows.Forms.Label();
            this.pnlToggles = new Torriro.Common.Controls.WizPanel();
            this.btnCutSpeed = new Torriro.Common.Controls.WizButton();
            this.btnBladeDepth = new Torriro.Common.Controls.WizButton();
            this.btnConfigs = new Torriro.Common.Controls.WizButton();
            this.btnAdvanced = new Torriro.Common.Controls.WizButton();
            this.cbOutsideCut = new System.Windows.Forms.ComboBox();
            this.toggleStackedMats = new Torriro.Common.Controls.WizButton();
            this.toggleCutOutside = new Torriro.Common.Controls.WizButton();
            this.toggleCutFront = new Torriro.Common.Controls.WizButton();
            this.toggleContinuousLayer = new Torriro.Common.Controls.WizButton();
            this.cbRailDodge = new System.Windows.Forms.CheckBox();
            this.btnClearPreviousCuts = new Torriro.Common.Controls.WizButton();
            this.btnOriginUp = new Torriro.Common.Controls.WizButton();
            this.btnOriginZero = new Torriro.Common.Controls.WizButton();
            this.btnOriginRight = new Torriro.Common.Controls.WizButton();
            this.btnOriginLeft = new Torriro.Common.Controls.WizButton();
            this.btnOriginDown = new Torriro.Common.Controls.WizButton();
            this.wizPanel4 = new Torriro.Common.Controls.WizPanel();
            this.edThickness = new Torriro.Common.Controls.WizUpDown2();
            this.edCurrentLayer = new Torriro.Common.Controls.WizUpDown2();
            this.btnSizes = new Torriro.Common.Controls.WizButton();
            this.msCurLayer = new Torriro.Common.Controls.WizMatSample();
            this.edBoardWidth = new Torriro.Common.Controls.WizUpDown2();
            this.lblOutsideWidth = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblThickness = new System.Windows.Forms.Label();
            this.edBoardHeight = new Torriro.Common.Controls.WizUpDown2();
            this.lblOutsideHeight = new System.Windows.Forms.Label();
            this.btnSwap = new Torriro.Common.Controls.WizButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.wizButton10 = new Torriro.Common.Controls.WizButton();
            this.wizButton11 = new Torriro.Common.Controls.WizButton();
            this.wizButton12 = new Torriro.Common.Controls.WizButton();
            this.wizButton13 = new Torriro.Common.Controls.WizButton();
            this.wizButton14 = new Torriro.Common.Controls.WizButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblNumberOfMats = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblDesignName = new System.Windows.Forms.Label();
            this.lblSheetCount = new System.Windows.Forms.Label();
            this.edSheetCount = new Torriro.Common.Controls.WizUpDown2();
            this.edNumMats = new Torriro.Common.Controls.WizUpDown2();
            this.lblSpacing = new System.Windows.Forms.Label();
            this.lblDesignSize = new System.Windows.Forms.Label();
            this.edSpacing = new Torriro.Common.Controls.WizUpDown2();
            this.lblDesignLayers = new System.Windows.Forms.Label();
            this.edYOrigin = new Torriro.Common.Controls.WizUpDown2();
            this.lblXOrigin = new System.Windows.Forms.Label();
            this.lblYOrigin = new System.Windows.Forms.Label();
            this.edXOrigin = new Torriro.Common.Controls.WizUpDown2();
            this.pnlLayerControls = new System.Windows.Forms.Panel();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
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
            this.edThickness2 = new Torriro.Common.Controls.WizUpDown2();
            this.edThickness1 = new Torriro.Common.Controls.WizUpDown2();
            this.edThickness3 = new Torriro.Common.Controls.WizUpDown2();
            this.edThickness4 = new Torriro.Common.Controls.WizUpDown2();
            this.edThickness5 = new Torriro.Common.Controls.WizUpDown2();
            this.edThickness6 = new Torriro.Common.Controls.WizUpDown2();
            this.lblState = new System.Windows.Forms.Label();
            this.btnCut = new Torriro.Common.Controls.WizButton();
            this.wizPanel2 = new Torriro.Common.Controls.WizPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtYPosition = new Torriro.Common.Controls.WizTextBox();
            this.txtXPosition = new Torriro.Common.Controls.WizTextBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.pnlZoneBorder = new Torriro.Common.Controls.WizPanel();
            this.pnlOptions = new Torriro.Common.Controls.WizPanel();
            this.btnTrace = new Torriro.Common.Controls.WizButton();
            this.btnPower = new Torriro.Common.Controls.WizButton();
            this.btnNesting = new Torriro.Common.Controls.WizButton();
            this.btnReset = new Torriro.Common.Controls.WizButton();
            this.wizButton1 = new Torriro.Common.Controls.WizButton();
            this.btnLicense = new Torriro.Common.Controls.WizButton();
            this.wizButton2 = new Torriro.Common.Controls.WizButton();
            this.wizButton3 = new Torriro.Common.Controls.WizButton();
            this.pnlMDToggles = new Torriro.Common.Controls.WizGroupBox();
            this.gbSeperator2 = new Torriro.Common.Controls.WizGroupBox();
            this.wizButton4 = new Torriro.Common.Controls.WizButton();
            this.toggleShowCurrentLayerOnly = new Torriro.Common.Controls.WizButton();
            this.togglePreviousCuts = new Torriro.Common.Controls.WizButton();
            this.label3 = new System.Windows.Forms.Label();
            this.toggleShowMoves = new Torriro.Common.Controls.WizButton();
            this.toggleShowPlungeOrder = new Torriro.Common.Controls.WizButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.wizButton5 = new Torriro.Common.Controls.WizButton();
            this.wizButton6 = new Torriro.Common.Controls.WizButton();
            this.wizButton7 = new Torriro.Common.Controls.WizButton();
            this.wizButton8 = new Torriro.Common.Controls.WizButton();
            this.wizButton9 = new Torriro.Common.Controls.WizButton();
            this.wizButton15 = new Torriro.Common.Controls.WizButton();
            this.gbSeperator = new Torriro.Common.Controls.WizGroupBox();
            this.wizComboBox1 = new Torriro.Common.Controls.WizComboBox(this.components);
            this.toggleOutside90 = new Torriro.Common.Controls.WizButton();
            this.wizGroupBox1 = new Torriro.Common.Controls.WizGroupBox();
            this.wizButton16 = new Torriro.Common.Controls.WizButton();
            this.wizButton17 = new Torriro.Common.Controls.WizButton();
            this.wizButton18 = new Torriro.Common.Controls.WizButton();
            this.wizButton19 = new Torriro.Common.Controls.WizButton();
            this.projectZoomView1 = new Torriro.Common.Project.RenderEngine.ProjectZoomView();
            this.wizPanel3 = new Torriro.Common.Controls.WizPanel();
            this.wizPanel5 = new Torriro.Common.Controls.WizPanel();
            this.menustripPresets.SuspendLayout();
            this.pnlZone.SuspendLayout();
            this.sheetViewer.SuspendLayout();
            this.pnlPlaceLong.SuspendLayout();
            this.pnlToggles.SuspendLayout();
            this.wizPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlLayerControls.SuspendLayout();
            this.wizPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlZoneBorder.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.pnlMDToggles.SuspendLayout();
            this.gbSeperator2.SuspendLayout();
            this.wizGroupBox1.SuspendLayout();
            this.wizPanel3.SuspendLayout();
            this.wizPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // menustripPresets
            // 
            this.menustripPresets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plyToolStripMenuItem,
            this.plyToolStripMenuItem1});
            this.menustripPresets.Name = "menustripPresets";
            this.menustripPresets.Size = new System.Drawing.Size(100, 48);
            // 
            // plyToolStripMenuItem
            // 
            this.plyToolStripMenuItem.Name = "plyToolStripMenuItem";
            this.plyToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.plyToolStripMenuItem.Text = "4 Ply";
            // 
            // plyToolStripMenuItem1
            // 
            this.plyToolStripMenuItem1.Name = "plyToolStripMenuItem1";
            this.plyToolStripMenuItem1.Size = new System.Drawing.Size(99, 22);
            this.plyToolStripMenuItem1.Text = "8 Ply";
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 4000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // toggleRotate90
            // 
            this.toggleRotate90.BackColor = System.Drawing.Color.Transparent;
            this.toggleRotate90.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleRotate90.BtnGlyph")));
            this.toggleRotate90.BtnImage = null;
            this.toggleRotate90.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleRotate90.Checked = false;
            this.toggleRotate90.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleRotate90.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleRotate90.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleRotate90.Enabled = false;
            this.toggleRotate90.FillColor = System.Drawing.Color.White;
            this.toggleRotate90.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.toggleRotate90.GlyphOffsetX = -2;
            this.toggleRotate90.GlyphOffsetY = 0;
            this.toggleRotate90.HoverColor = System.Drawing.Color.Blue;
            this.toggleRotate90.LabelOffsetX = 4;
            this.toggleRotate90.LabelOffsetY = 0;
            this.toggleRotate90.Location = new System.Drawing.Point(138, 207);
            this.toggleRotate90.Name = "toggleRotate90";
            this.toggleRotate90.NumGlyphs = 1;
            this.toggleRotate90.PopupControl = null;
            this.toggleRotate90.PopupMenu = null;
            this.toggleRotate90.ShowCornerHighlight = false;
            this.toggleRotate90.SideTabCaption = "";
            this.toggleRotate90.Size = new System.Drawing.Size(58, 35);
            this.toggleRotate90.SplitPopupButton = false;
            this.toggleRotate90.SuppressPopupGlyph = false;
            this.toggleRotate90.TabDown = false;
            this.toggleRotate90.TabIndex = 61;
            this.toggleRotate90.ToggleOffText = "Off";
            this.toggleRotate90.ToggleOnText = "On";
            this.toolTip.SetToolTip(this.toggleRotate90, "Rotate design 90 degrees");
            this.toggleRotate90.Type = Torriro.Common.Controls.WizButtonType.Toggle1;
            // 
            // pnlZone
            // 
            this.pnlZone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlZone.Caption = "Left Zone:";
            this.pnlZone.Controls.Add(this.wizPanel4);
            this.pnlZone.Controls.Add(this.lblState);
            this.pnlZone.Controls.Add(this.btnCut);
            this.pnlZone.Controls.Add(this.wizPanel2);
            this.pnlZone.Controls.Add(this.pnlZoneBorder);
            this.pnlZone.Location = new System.Drawing.Point(212, 4);
            this.pnlZone.Margin = new System.Windows.Forms.Padding(2);
            this.pnlZone.Name = "pnlZone";
            this.pnlZone.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlZone.PanelType = Torriro.Common.Controls.WizPanelType.Container;
            this.pnlZone.Radius = 10;
            this.pnlZone.Size = new System.Drawing.Size(771, 907);
            this.pnlZone.TabIndex = 119;
            // 
            // sheetViewer
            // 
            this.sheetViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sheetViewer.AutoScroll = true;
            this.sheetViewer.AutoScrollMinSize = new System.Drawing.Size(300, 400);
            this.sheetViewer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(184)))), ((int)(((byte)(181)))));
            this.sheetViewer.Controls.Add(this.pnlPlaceLong);
            this.sheetViewer.Controls.Add(this.pnlToggles);
            this.sheetViewer.Controls.Add(this.btnClearPreviousCuts);
            this.sheetViewer.Controls.Add(this.btnOriginUp);
            this.sheetViewer.Controls.Add(this.btnOriginZero);
            this.sheetViewer.Controls.Add(this.btnOriginRight);
            this.sheetViewer.Controls.Add(this.btnOriginLeft);
            this.sheetViewer.Controls.Add(this.btnOriginDown);
            this.sheetViewer.DisplayMargin = 20;
            this.sheetViewer.DragMode = Torriro.Common.Project.RenderEngine.DesignEditor.DragSelectionMode.Standard;
            this.sheetViewer.EnableGrid = false;
            this.sheetViewer.Location = new System.Drawing.Point(2, 2);
            this.sheetViewer.Name = "sheetViewer";
            this.sheetViewer.ShowCurrentLayerOnly = false;
            this.sheetViewer.ShowMoves = false;
            this.sheetViewer.ShowPreviousCuts = false;
            this.sheetViewer.ShowRuler = true;
            this.sheetViewer.ShowUncuttableRegion = true;
            this.sheetViewer.Size = new System.Drawing.Size(753, 763);
            this.sheetViewer.Style = Torriro.Common.Project.RenderEngine.WizViewerStyle.Standard;
            this.sheetViewer.TabIndex = 33;
            this.sheetViewer.UseScrollPosition = true;
            this.sheetViewer.WaypointIndex = -1;
            this.sheetViewer.Zone = null;
            this.sheetViewer.ZoomFactor = 1F;
            this.sheetViewer.SelectedLayerMoved += new System.EventHandler(this.sheetViewer_SelectedLayerMoved);
            this.sheetViewer.SelectedLayerChanged += new System.EventHandler(this.sheetViewer_SelectedLayerChanged);
            // 
            // pnlPlaceLong
            // 
            this.pnlPlaceLong.Controls.Add(this.lblSizeNeeded);
            this.pnlPlaceLong.Controls.Add(this.lblSizeNeededLabel);
            this.pnlPlaceLong.Controls.Add(this.lblCurrentMatLong);
            this.pnlPlaceLong.Controls.Add(this.lblPlaceTheLong);
            this.pnlPlaceLong.Controls.Add(this.lblMatFaceLong);
            this.pnlPlaceLong.Location = new System.Drawing.Point(37, 15);
            this.pnlPlaceLong.Name = "pnlPlaceLong";
            this.pnlPlaceLong.Size = new System.Drawing.Size(438, 66);
            this.pnlPlaceLong.TabIndex = 141;
            this.pnlPlaceLong.Visible = false;
            // 
            // lblSizeNeeded
            // 
            this.lblSizeNeeded.AutoSize = true;
            this.lblSizeNeeded.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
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
            this.lblSizeNeededLabel.Font = new System.Drawing.Font("Segoe UI", 12F);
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
            this.lblCurrentMatLong.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Bold);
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
            this.lblPlaceTheLong.Font = new System.Drawing.Font("Segoe UI", 15.75F);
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
            this.lblMatFaceLong.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.lblMatFaceLong.Location = new System.Drawing.Point(276, 1);
            this.lblMatFaceLong.Name = "lblMatFaceLong";
            this.lblMatFaceLong.Size = new System.Drawing.Size(114, 30);
            this.lblMatFaceLong.TabIndex = 47;
            this.lblMatFaceLong.Text = "Face Down";
            // 
            // pnlToggles
            // 
            this.pnlToggles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlToggles.Caption = "";
            this.pnlToggles.Controls.Add(this.btnCutSpeed);
            this.pnlToggles.Controls.Add(this.btnBladeDepth);
            this.pnlToggles.Controls.Add(this.btnConfigs);
            this.pnlToggles.Controls.Add(this.btnAdvanced);
            this.pnlToggles.Controls.Add(this.cbOutsideCut);
            this.pnlToggles.Controls.Add(this.toggleStackedMats);
            this.pnlToggles.Controls.Add(this.toggleCutOutside);
            this.pnlToggles.Controls.Add(this.toggleCutFront);
            this.pnlToggles.Controls.Add(this.toggleContinuousLayer);
            this.pnlToggles.Controls.Add(this.cbRailDodge);
            this.pnlToggles.Location = new System.Drawing.Point(30, 135);
            this.pnlToggles.Margin = new System.Windows.Forms.Padding(2);
            this.pnlToggles.Name = "pnlToggles";
            this.pnlToggles.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlToggles.PanelType = Torriro.Common.Controls.WizPanelType.Floating;
            this.pnlToggles.Radius = 10;
            this.pnlToggles.Size = new System.Drawing.Size(212, 148);
            this.pnlToggles.TabIndex = 6;
            // 
            // btnCutSpeed
            // 
            this.btnCutSpeed.BackColor = System.Drawing.Color.Transparent;
            this.btnCutSpeed.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnCutSpeed.BtnGlyph")));
            this.btnCutSpeed.BtnImage = null;
            this.btnCutSpeed.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCutSpeed.Checked = false;
            this.btnCutSpeed.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCutSpeed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCutSpeed.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCutSpeed.FillColor = System.Drawing.Color.White;
            this.btnCutSpeed.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnCutSpeed.GlyphOffsetX = 0;
            this.btnCutSpeed.GlyphOffsetY = 0;
            this.btnCutSpeed.HoverColor = System.Drawing.Color.Blue;
            this.btnCutSpeed.LabelOffsetX = 0;
            this.btnCutSpeed.LabelOffsetY = 0;
            this.btnCutSpeed.Location = new System.Drawing.Point(75, 106);
            this.btnCutSpeed.Name = "btnCutSpeed";
            this.btnCutSpeed.NumGlyphs = 1;
            this.btnCutSpeed.PopupControl = null;
            this.btnCutSpeed.PopupMenu = null;
            this.btnCutSpeed.ShowCornerHighlight = false;
            this.btnCutSpeed.SideTabCaption = "";
            this.btnCutSpeed.Size = new System.Drawing.Size(63, 37);
            this.btnCutSpeed.SplitPopupButton = false;
            this.btnCutSpeed.SuppressPopupGlyph = false;
            this.btnCutSpeed.TabDown = false;
            this.btnCutSpeed.TabIndex = 141;
            this.btnCutSpeed.ToggleOffText = "Off";
            this.btnCutSpeed.ToggleOnText = "On";
            this.btnCutSpeed.Type = Torriro.Common.Controls.WizButtonType.Action;
            this.btnCutSpeed.Click += new System.EventHandler(this.btnCutSpeed_Click);
            // 
            // btnBladeDepth
            // 
            this.btnBladeDepth.BackColor = System.Drawing.Color.Transparent;
            this.btnBladeDepth.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnBladeDepth.BtnGlyph")));
            this.btnBladeDepth.BtnImage = null;
            this.btnBladeDepth.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBladeDepth.Checked = false;
            this.btnBladeDepth.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnBladeDepth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBladeDepth.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBladeDepth.FillColor = System.Drawing.Color.White;
            this.btnBladeDepth.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnBladeDepth.GlyphOffsetX = 0;
            this.btnBladeDepth.GlyphOffsetY = 0;
            this.btnBladeDepth.HoverColor = System.Drawing.Color.Blue;
            this.btnBladeDepth.LabelOffsetX = 0;
            this.btnBladeDepth.LabelOffsetY = 0;
            this.btnBladeDepth.Location = new System.Drawing.Point(7, 106);
            this.btnBladeDepth.Name = "btnBladeDepth";
            this.btnBladeDepth.NumGlyphs = 1;
            this.btnBladeDepth.PopupControl = null;
            this.btnBladeDepth.PopupMenu = null;
            this.btnBladeDepth.ShowCornerHighlight = false;
            this.btnBladeDepth.SideTabCaption = "";
            this.btnBladeDepth.Size = new System.Drawing.Size(63, 37);
            this.btnBladeDepth.SplitPopupButton = false;
            this.btnBladeDepth.SuppressPopupGlyph = false;
            this.btnBladeDepth.TabDown = false;
            this.btnBladeDepth.TabIndex = 142;
            this.btnBladeDepth.ToggleOffText = "Off";
            this.btnBladeDepth.ToggleOnText = "On";
            this.btnBladeDepth.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            this.btnBladeDepth.Click += new System.EventHandler(this.btnBladeDepth_Click);
            // 
            // btnConfigs
            // 
            this.btnConfigs.BackColor = System.Drawing.Color.Transparent;
            this.btnConfigs.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnConfigs.BtnGlyph")));
            this.btnConfigs.BtnImage = null;
            this.btnConfigs.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnConfigs.Checked = false;
            this.btnConfigs.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnConfigs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConfigs.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConfigs.FillColor = System.Drawing.Color.White;
            this.btnConfigs.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnConfigs.GlyphOffsetX = 0;
            this.btnConfigs.GlyphOffsetY = 0;
            this.btnConfigs.HoverColor = System.Drawing.Color.Blue;
            this.btnConfigs.LabelOffsetX = 0;
            this.btnConfigs.LabelOffsetY = 0;
            this.btnConfigs.Location = new System.Drawing.Point(143, 106);
            this.btnConfigs.Name = "btnConfigs";
            this.btnConfigs.NumGlyphs = 1;
            this.btnConfigs.PopupControl = null;
            this.btnConfigs.PopupMenu = null;
            this.btnConfigs.ShowCornerHighlight = false;
            this.btnConfigs.SideTabCaption = "";
            this.btnConfigs.Size = new System.Drawing.Size(63, 37);
            this.btnConfigs.SplitPopupButton = false;
            this.btnConfigs.SuppressPopupGlyph = false;
            this.btnConfigs.TabDown = false;
            this.btnConfigs.TabIndex = 143;
            this.btnConfigs.ToggleOffText = "Off";
            this.btnConfigs.ToggleOnText = "On";
            this.btnConfigs.Type = Torriro.Common.Controls.WizButtonType.Action;
            this.btnConfigs.Click += new System.EventHandler(this.btnConfigs_Click);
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
            this.btnAdvanced.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnAdvanced.GlyphOffsetX = 0;
            this.btnAdvanced.GlyphOffsetY = 0;
            this.btnAdvanced.HoverColor = System.Drawing.Color.Blue;
            this.btnAdvanced.LabelOffsetX = 0;
            this.btnAdvanced.LabelOffsetY = 0;
            this.btnAdvanced.Location = new System.Drawing.Point(7, 35);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.NumGlyphs = 1;
            this.btnAdvanced.PopupControl = null;
            this.btnAdvanced.PopupMenu = null;
            this.btnAdvanced.ShowCornerHighlight = false;
            this.btnAdvanced.SideTabCaption = "";
            this.btnAdvanced.Size = new System.Drawing.Size(95, 25);
            this.btnAdvanced.SplitPopupButton = false;
            this.btnAdvanced.SuppressPopupGlyph = false;
            this.btnAdvanced.TabDown = false;
            this.btnAdvanced.TabIndex = 59;
            this.btnAdvanced.Text = "Advanced";
            this.btnAdvanced.ToggleOffText = "Off";
            this.btnAdvanced.ToggleOnText = "On";
            this.btnAdvanced.Type = Torriro.Common.Controls.WizButtonType.Action;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // cbOutsideCut
            // 
            this.cbOutsideCut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutsideCut.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cbOutsideCut.FormattingEnabled = true;
            this.cbOutsideCut.Items.AddRange(new object[] {
            "Off",
            "Shared Edge",
            "Full",
            "As Designed"});
            this.cbOutsideCut.Location = new System.Drawing.Point(37, 5);
            this.cbOutsideCut.Name = "cbOutsideCut";
            this.cbOutsideCut.Size = new System.Drawing.Size(63, 22);
            this.cbOutsideCut.TabIndex = 60;
            this.cbOutsideCut.SelectedIndexChanged += new System.EventHandler(this.cbOutsideCut_SelectedIndexChanged);
            // 
            // toggleStackedMats
            // 
            this.toggleStackedMats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toggleStackedMats.BackColor = System.Drawing.Color.Transparent;
            this.toggleStackedMats.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleStackedMats.BtnGlyph")));
            this.toggleStackedMats.BtnImage = null;
            this.toggleStackedMats.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleStackedMats.Checked = false;
            this.toggleStackedMats.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleStackedMats.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleStackedMats.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleStackedMats.FillColor = System.Drawing.Color.White;
            this.toggleStackedMats.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.toggleStackedMats.GlyphOffsetX = 0;
            this.toggleStackedMats.GlyphOffsetY = 0;
            this.toggleStackedMats.HoverColor = System.Drawing.Color.Blue;
            this.toggleStackedMats.LabelOffsetX = 0;
            this.toggleStackedMats.LabelOffsetY = 0;
            this.toggleStackedMats.Location = new System.Drawing.Point(110, 67);
            this.toggleStackedMats.Name = "toggleStackedMats";
            this.toggleStackedMats.NumGlyphs = 1;
            this.toggleStackedMats.PopupControl = null;
            this.toggleStackedMats.PopupMenu = null;
            this.toggleStackedMats.ShowCornerHighlight = false;
            this.toggleStackedMats.SideTabCaption = "";
            this.toggleStackedMats.Size = new System.Drawing.Size(95, 25);
            this.toggleStackedMats.SplitPopupButton = false;
            this.toggleStackedMats.SuppressPopupGlyph = false;
            this.toggleStackedMats.TabDown = false;
            this.toggleStackedMats.TabIndex = 58;
            this.toggleStackedMats.ToggleOffText = "Off";
            this.toggleStackedMats.ToggleOnText = "On";
            this.toggleStackedMats.Type = Torriro.Common.Controls.WizButtonType.Toggle2;
            this.toggleStackedMats.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toggleStackedMats_MouseDown);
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
            this.toggleCutOutside.Location = new System.Drawing.Point(7, 4);
            this.toggleCutOutside.Name = "toggleCutOutside";
            this.toggleCutOutside.NumGlyphs = 1;
            this.toggleCutOutside.PopupControl = null;
            this.toggleCutOutside.PopupMenu = null;
            this.toggleCutOutside.ShowCornerHighlight = false;
            this.toggleCutOutside.SideTabCaption = "";
            this.toggleCutOutside.Size = new System.Drawing.Size(95, 25);
            this.toggleCutOutside.SplitPopupButton = false;
            this.toggleCutOutside.SuppressPopupGlyph = false;
            this.toggleCutOutside.TabDown = false;
            this.toggleCutOutside.TabIndex = 55;
            this.toggleCutOutside.ToggleOffText = "Off";
            this.toggleCutOutside.ToggleOnText = "On";
            this.toggleCutOutside.Type = Torriro.Common.Controls.WizButtonType.Toggle2;
            this.toggleCutOutside.Click += new System.EventHandler(this.toggleCutOutside_Click);
            // 
            // toggleCutFront
            // 
            this.toggleCutFront.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toggleCutFront.BackColor = System.Drawing.Color.Transparent;
            this.toggleCutFront.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleCutFront.BtnGlyph")));
            this.toggleCutFront.BtnImage = null;
            this.toggleCutFront.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleCutFront.Checked = false;
            this.toggleCutFront.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleCutFront.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleCutFront.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleCutFront.FillColor = System.Drawing.Color.White;
            this.toggleCutFront.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.toggleCutFront.GlyphOffsetX = 0;
            this.toggleCutFront.GlyphOffsetY = 0;
            this.toggleCutFront.HoverColor = System.Drawing.Color.Blue;
            this.toggleCutFront.LabelOffsetX = 0;
            this.toggleCutFront.LabelOffsetY = 0;
            this.toggleCutFront.Location = new System.Drawing.Point(110, 5);
            this.toggleCutFront.Name = "toggleCutFront";
            this.toggleCutFront.NumGlyphs = 1;
            this.toggleCutFront.PopupControl = null;
            this.toggleCutFront.PopupMenu = null;
            this.toggleCutFront.ShowCornerHighlight = false;
            this.toggleCutFront.SideTabCaption = "";
            this.toggleCutFront.Size = new System.Drawing.Size(95, 25);
            this.toggleCutFront.SplitPopupButton = false;
            this.toggleCutFront.SuppressPopupGlyph = false;
            this.toggleCutFront.TabDown = false;
            this.toggleCutFront.TabIndex = 53;
            this.toggleCutFront.ToggleOffText = "Off";
            this.toggleCutFront.ToggleOnText = "On";
            this.toggleCutFront.Type = Torriro.Common.Controls.WizButtonType.Toggle2;
            this.toggleCutFront.Click += new System.EventHandler(this.toggleCutFront_Click);
            // 
            // toggleContinuousLayer
            // 
            this.toggleContinuousLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toggleContinuousLayer.BackColor = System.Drawing.Color.Transparent;
            this.toggleContinuousLayer.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleContinuousLayer.BtnGlyph")));
            this.toggleContinuousLayer.BtnImage = null;
            this.toggleContinuousLayer.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleContinuousLayer.Checked = false;
            this.toggleContinuousLayer.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleContinuousLayer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleContinuousLayer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleContinuousLayer.FillColor = System.Drawing.Color.White;
            this.toggleContinuousLayer.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.toggleContinuousLayer.GlyphOffsetX = 0;
            this.toggleContinuousLayer.GlyphOffsetY = 0;
            this.toggleContinuousLayer.HoverColor = System.Drawing.Color.Blue;
            this.toggleContinuousLayer.LabelOffsetX = 0;
            this.toggleContinuousLayer.LabelOffsetY = 0;
            this.toggleContinuousLayer.Location = new System.Drawing.Point(110, 36);
            this.toggleContinuousLayer.Name = "toggleContinuousLayer";
            this.toggleContinuousLayer.NumGlyphs = 1;
            this.toggleContinuousLayer.PopupControl = null;
            this.toggleContinuousLayer.PopupMenu = null;
            this.toggleContinuousLayer.ShowCornerHighlight = false;
            this.toggleContinuousLayer.SideTabCaption = "";
            this.toggleContinuousLayer.Size = new System.Drawing.Size(95, 25);
            this.toggleContinuousLayer.SplitPopupButton = false;
            this.toggleContinuousLayer.SuppressPopupGlyph = false;
            this.toggleContinuousLayer.TabDown = false;
            this.toggleContinuousLayer.TabIndex = 56;
            this.toggleContinuousLayer.ToggleOffText = "Off";
            this.toggleContinuousLayer.ToggleOnText = "On";
            this.toggleContinuousLayer.Type = Torriro.Common.Controls.WizButtonType.Toggle2;
            this.toggleContinuousLayer.Click += new System.EventHandler(this.toggleContinuousLayer_Click);
            // 
            // cbRailDodge
            // 
            this.cbRailDodge.Location = new System.Drawing.Point(7, 64);
            this.cbRailDodge.Name = "cbRailDodge";
            this.cbRailDodge.Size = new System.Drawing.Size(93, 36);
            this.cbRailDodge.TabIndex = 73;
            this.cbRailDodge.Text = "Enable Rail Dodge?";
            this.cbRailDodge.UseVisualStyleBackColor = true;
            // 
            // btnClearPreviousCuts
            // 
            this.btnClearPreviousCuts.BackColor = System.Drawing.Color.Transparent;
            this.btnClearPreviousCuts.BtnGlyph = null;
            this.btnClearPreviousCuts.BtnImage = null;
            this.btnClearPreviousCuts.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClearPreviousCuts.Checked = false;
            this.btnClearPreviousCuts.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnClearPreviousCuts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearPreviousCuts.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearPreviousCuts.FillColor = System.Drawing.Color.White;
            this.btnClearPreviousCuts.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnClearPreviousCuts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnClearPreviousCuts.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnClearPreviousCuts.GlyphOffsetX = 0;
            this.btnClearPreviousCuts.GlyphOffsetY = 0;
            this.btnClearPreviousCuts.HoverColor = System.Drawing.Color.Blue;
            this.btnClearPreviousCuts.LabelOffsetX = -1;
            this.btnClearPreviousCuts.LabelOffsetY = 0;
            this.btnClearPreviousCuts.Location = new System.Drawing.Point(239, 322);
            this.btnClearPreviousCuts.Name = "btnClearPreviousCuts";
            this.btnClearPreviousCuts.NumGlyphs = 1;
            this.btnClearPreviousCuts.PopupControl = null;
            this.btnClearPreviousCuts.PopupMenu = null;
            this.btnClearPreviousCuts.ShowCornerHighlight = false;
            this.btnClearPreviousCuts.SideTabCaption = "";
            this.btnClearPreviousCuts.Size = new System.Drawing.Size(35, 35);
            this.btnClearPreviousCuts.SplitPopupButton = false;
            this.btnClearPreviousCuts.SuppressPopupGlyph = false;
            this.btnClearPreviousCuts.TabDown = false;
            this.btnClearPreviousCuts.TabIndex = 74;
            this.btnClearPreviousCuts.Text = "X";
            this.btnClearPreviousCuts.ToggleOffText = "Off";
            this.btnClearPreviousCuts.ToggleOnText = "On";
            this.btnClearPreviousCuts.Type = Torriro.Common.Controls.WizButtonType.Toggle;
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
            this.btnOriginUp.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnOriginUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOriginUp.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnOriginUp.GlyphOffsetX = 0;
            this.btnOriginUp.GlyphOffsetY = 0;
            this.btnOriginUp.HoverColor = System.Drawing.Color.Blue;
            this.btnOriginUp.LabelOffsetX = 0;
            this.btnOriginUp.LabelOffsetY = 0;
            this.btnOriginUp.Location = new System.Drawing.Point(157, 302);
            this.btnOriginUp.Name = "btnOriginUp";
            this.btnOriginUp.NumGlyphs = 1;
            this.btnOriginUp.PopupControl = null;
            this.btnOriginUp.PopupMenu = null;
            this.btnOriginUp.ShowCornerHighlight = false;
            this.btnOriginUp.SideTabCaption = "";
            this.btnOriginUp.Size = new System.Drawing.Size(35, 35);
            this.btnOriginUp.SplitPopupButton = false;
            this.btnOriginUp.SuppressPopupGlyph = false;
            this.btnOriginUp.TabDown = false;
            this.btnOriginUp.TabIndex = 66;
            this.btnOriginUp.ToggleOffText = "Off";
            this.btnOriginUp.ToggleOnText = "On";
            this.btnOriginUp.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            this.btnOriginUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOriginUp_MouseDown);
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
            this.btnOriginZero.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnOriginZero.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOriginZero.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnOriginZero.GlyphOffsetX = 0;
            this.btnOriginZero.GlyphOffsetY = 0;
            this.btnOriginZero.HoverColor = System.Drawing.Color.Blue;
            this.btnOriginZero.LabelOffsetX = 0;
            this.btnOriginZero.LabelOffsetY = 0;
            this.btnOriginZero.Location = new System.Drawing.Point(75, 322);
            this.btnOriginZero.Name = "btnOriginZero";
            this.btnOriginZero.NumGlyphs = 1;
            this.btnOriginZero.PopupControl = null;
            this.btnOriginZero.PopupMenu = null;
            this.btnOriginZero.ShowCornerHighlight = false;
            this.btnOriginZero.SideTabCaption = "";
            this.btnOriginZero.Size = new System.Drawing.Size(35, 35);
            this.btnOriginZero.SplitPopupButton = false;
            this.btnOriginZero.SuppressPopupGlyph = false;
            this.btnOriginZero.TabDown = false;
            this.btnOriginZero.TabIndex = 70;
            this.btnOriginZero.ToggleOffText = "Off";
            this.btnOriginZero.ToggleOnText = "On";
            this.btnOriginZero.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            this.btnOriginZero.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOriginZero_MouseDown);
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
            this.btnOriginRight.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnOriginRight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOriginRight.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnOriginRight.GlyphOffsetX = 0;
            this.btnOriginRight.GlyphOffsetY = 0;
            this.btnOriginRight.HoverColor = System.Drawing.Color.Blue;
            this.btnOriginRight.LabelOffsetX = 0;
            this.btnOriginRight.LabelOffsetY = 0;
            this.btnOriginRight.Location = new System.Drawing.Point(195, 322);
            this.btnOriginRight.Name = "btnOriginRight";
            this.btnOriginRight.NumGlyphs = 1;
            this.btnOriginRight.PopupControl = null;
            this.btnOriginRight.PopupMenu = null;
            this.btnOriginRight.ShowCornerHighlight = false;
            this.btnOriginRight.SideTabCaption = "";
            this.btnOriginRight.Size = new System.Drawing.Size(35, 35);
            this.btnOriginRight.SplitPopupButton = false;
            this.btnOriginRight.SuppressPopupGlyph = false;
            this.btnOriginRight.TabDown = false;
            this.btnOriginRight.TabIndex = 68;
            this.btnOriginRight.ToggleOffText = "Off";
            this.btnOriginRight.ToggleOnText = "On";
            this.btnOriginRight.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            this.btnOriginRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOriginRight_MouseDown);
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
            this.btnOriginLeft.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnOriginLeft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOriginLeft.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnOriginLeft.GlyphOffsetX = 0;
            this.btnOriginLeft.GlyphOffsetY = 0;
            this.btnOriginLeft.HoverColor = System.Drawing.Color.Blue;
            this.btnOriginLeft.LabelOffsetX = 0;
            this.btnOriginLeft.LabelOffsetY = 0;
            this.btnOriginLeft.Location = new System.Drawing.Point(119, 322);
            this.btnOriginLeft.Name = "btnOriginLeft";
            this.btnOriginLeft.NumGlyphs = 1;
            this.btnOriginLeft.PopupControl = null;
            this.btnOriginLeft.PopupMenu = null;
            this.btnOriginLeft.ShowCornerHighlight = false;
            this.btnOriginLeft.SideTabCaption = "";
            this.btnOriginLeft.Size = new System.Drawing.Size(35, 35);
            this.btnOriginLeft.SplitPopupButton = false;
            this.btnOriginLeft.SuppressPopupGlyph = false;
            this.btnOriginLeft.TabDown = false;
            this.btnOriginLeft.TabIndex = 67;
            this.btnOriginLeft.ToggleOffText = "Off";
            this.btnOriginLeft.ToggleOnText = "On";
            this.btnOriginLeft.Type = Torriro.Common.Controls.WizButtonType.Toggle;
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
            this.btnOriginDown.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.btnOriginDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOriginDown.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.btnOriginDown.GlyphOffsetX = 0;
            this.btnOriginDown.GlyphOffsetY = 0;
            this.btnOriginDown.HoverColor = System.Drawing.Color.Blue;
            this.btnOriginDown.LabelOffsetX = 0;
            this.btnOriginDown.LabelOffsetY = 0;
            this.btnOriginDown.Location = new System.Drawing.Point(157, 340);
            this.btnOriginDown.Name = "btnOriginDown";
            this.btnOriginDown.NumGlyphs = 1;
            this.btnOriginDown.PopupControl = null;
            this.btnOriginDown.PopupMenu = null;
            this.btnOriginDown.ShowCornerHighlight = false;
            this.btnOriginDown.SideTabCaption = "";
            this.btnOriginDown.Size = new System.Drawing.Size(35, 35);
            this.btnOriginDown.SplitPopupButton = false;
            this.btnOriginDown.SuppressPopupGlyph = false;
            this.btnOriginDown.TabDown = false;
            this.btnOriginDown.TabIndex = 69;
            this.btnOriginDown.ToggleOffText = "Off";
            this.btnOriginDown.ToggleOnText = "On";
            this.btnOriginDown.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            this.btnOriginDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnOriginDown_MouseDown);
            // 
            // wizPanel4
            // 
            this.wizPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wizPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.wizPanel4.Caption = "";
            this.wizPanel4.Controls.Add(this.edThickness);
            this.wizPanel4.Controls.Add(this.edCurrentLayer);
            this.wizPanel4.Controls.Add(this.btnSizes);
            this.wizPanel4.Controls.Add(this.msCurLayer);
            this.wizPanel4.Controls.Add(this.edBoardWidth);
            this.wizPanel4.Controls.Add(this.lblOutsideWidth);
            this.wizPanel4.Controls.Add(this.label5);
            this.wizPanel4.Controls.Add(this.lblThickness);
            this.wizPanel4.Controls.Add(this.edBoardHeight);
            this.wizPanel4.Controls.Add(this.lblOutsideHeight);
            this.wizPanel4.Controls.Add(this.btnSwap);
            this.wizPanel4.Location = new System.Drawing.Point(0, 19);
            this.wizPanel4.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel4.Name = "wizPanel4";
            this.wizPanel4.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel4.PanelType = Torriro.Common.Controls.WizPanelType.Floating;
            this.wizPanel4.Radius = 10;
            this.wizPanel4.Size = new System.Drawing.Size(612, 83);
            this.wizPanel4.TabIndex = 144;
            // 
            // edThickness
            // 
            this.edThickness.AltIncrement = 0.001F;
            this.edThickness.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edThickness.ButtonsOnly = false;
            this.edThickness.ButtonsUseParentFont = false;
            this.edThickness.ButtonWidth = 24;
            this.edThickness.CtrlIncrement = 0.01F;
            this.edThickness.Font = new System.Drawing.Font("Tahoma", 12F);
            this.edThickness.Increment = 0.005F;
            this.edThickness.IntegerOnly = false;
            this.edThickness.Location = new System.Drawing.Point(190, 31);
            this.edThickness.Margin = new System.Windows.Forms.Padding(4);
            this.edThickness.MaximumValue = 0.25F;
            this.edThickness.MinimumValue = 0.001F;
            this.edThickness.Name = "edThickness";
            this.edThickness.ReadOnly = false;
            this.edThickness.SelectionLength = 0;
            this.edThickness.Size = new System.Drawing.Size(112, 27);
            this.edThickness.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edThickness.TabIndex = 129;
            this.edThickness.Value = 0.0555F;
            this.edThickness.ValueString = "0.0555";
            this.edThickness.ValueChanged += new System.EventHandler(this.edThickness_ValueChanged);
            this.edThickness.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edThickness_KeyDown);
            this.edThickness.Leave += new System.EventHandler(this.edThickness_ValueChanged);
            // 
            // edCurrentLayer
            // 
            this.edCurrentLayer.AltIncrement = 0.01F;
            this.edCurrentLayer.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edCurrentLayer.ButtonsOnly = false;
            this.edCurrentLayer.ButtonsUseParentFont = false;
            this.edCurrentLayer.ButtonWidth = 24;
            this.edCurrentLayer.CtrlIncrement = 1F;
            this.edCurrentLayer.Font = new System.Drawing.Font("Tahoma", 12F);
            this.edCurrentLayer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.edCurrentLayer.Increment = 1F;
            this.edCurrentLayer.IntegerOnly = true;
            this.edCurrentLayer.Location = new System.Drawing.Point(9, 31);
            this.edCurrentLayer.Margin = new System.Windows.Forms.Padding(4);
            this.edCurrentLayer.MaximumValue = 0F;
            this.edCurrentLayer.MinimumValue = 0F;
            this.edCurrentLayer.Name = "edCurrentLayer";
            this.edCurrentLayer.ReadOnly = false;
            this.edCurrentLayer.SelectionLength = 0;
            this.edCurrentLayer.Size = new System.Drawing.Size(84, 27);
            this.edCurrentLayer.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edCurrentLayer.TabIndex = 134;
            this.edCurrentLayer.Value = 0F;
            this.edCurrentLayer.ValueString = "0";
            this.edCurrentLayer.ValueChanged += new System.EventHandler(this.edCurrentLayer_ValueChanged);
            // 
            // btnSizes
            // 
            this.btnSizes.BackColor = System.Drawing.Color.Transparent;
            this.btnSizes.BtnGlyph = null;
            this.btnSizes.BtnImage = null;
            this.btnSizes.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSizes.Checked = false;
            this.btnSizes.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSizes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSizes.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSizes.FillColor = System.Drawing.Color.White;
            this.btnSizes.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnSizes.GlyphOffsetX = 0;
            this.btnSizes.GlyphOffsetY = 0;
            this.btnSizes.HoverColor = System.Drawing.Color.Blue;
            this.btnSizes.LabelOffsetX = 0;
            this.btnSizes.LabelOffsetY = 0;
            this.btnSizes.Location = new System.Drawing.Point(430, 31);
            this.btnSizes.Name = "btnSizes";
            this.btnSizes.NumGlyphs = 1;
            this.btnSizes.PopupControl = null;
            this.btnSizes.PopupMenu = null;
            this.btnSizes.ShowCornerHighlight = false;
            this.btnSizes.SideTabCaption = "";
            this.btnSizes.Size = new System.Drawing.Size(23, 28);
            this.btnSizes.SplitPopupButton = false;
            this.btnSizes.SuppressPopupGlyph = false;
            this.btnSizes.TabDown = false;
            this.btnSizes.TabIndex = 57;
            this.btnSizes.ToggleOffText = "Off";
            this.btnSizes.ToggleOnText = "On";
            this.btnSizes.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            // 
            // msCurLayer
            // 
            this.msCurLayer.BackColor = System.Drawing.Color.Transparent;
            this.msCurLayer.ContextMenuStrip = this.menustripPresets;
            this.msCurLayer.Font = new System.Drawing.Font("Tahoma", 10F);
            this.msCurLayer.Location = new System.Drawing.Point(100, 10);
            this.msCurLayer.Name = "msCurLayer";
            this.msCurLayer.Size = new System.Drawing.Size(81, 57);
            this.msCurLayer.SKU = "TEST";
            this.msCurLayer.SwatchColor = System.Drawing.Color.White;
            this.msCurLayer.SwatchTexture = null;
            this.msCurLayer.TabIndex = 120;
            this.msCurLayer.Text = "wizMatSample1";
            // 
            // edBoardWidth
            // 
            this.edBoardWidth.AltIncrement = 0.01F;
            this.edBoardWidth.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edBoardWidth.ButtonsOnly = false;
            this.edBoardWidth.ButtonsUseParentFont = false;
            this.edBoardWidth.ButtonWidth = 24;
            this.edBoardWidth.CtrlIncrement = 0.25F;
            this.edBoardWidth.Font = new System.Drawing.Font("Tahoma", 12F);
            this.edBoardWidth.Increment = 0.0625F;
            this.edBoardWidth.IntegerOnly = false;
            this.edBoardWidth.Location = new System.Drawing.Point(317, 31);
            this.edBoardWidth.Margin = new System.Windows.Forms.Padding(4);
            this.edBoardWidth.MaximumValue = 9999F;
            this.edBoardWidth.MinimumValue = 0F;
            this.edBoardWidth.Name = "edBoardWidth";
            this.edBoardWidth.ReadOnly = false;
            this.edBoardWidth.SelectionLength = 0;
            this.edBoardWidth.Size = new System.Drawing.Size(112, 27);
            this.edBoardWidth.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edBoardWidth.TabIndex = 30;
            this.edBoardWidth.Tag = "1";
            this.edBoardWidth.Value = 88.8888F;
            this.edBoardWidth.ValueChgOnBtnRelease = true;
            this.edBoardWidth.ValueString = "88.8888";
            this.edBoardWidth.ValueChanged += new System.EventHandler(this.edBoardSize_ValueChanged);
            this.edBoardWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edBoardSize_KeyDown);
            this.edBoardWidth.Leave += new System.EventHandler(this.edBoardSize_ValueChanged);
            // 
            // lblOutsideWidth
            // 
            this.lblOutsideWidth.AutoSize = true;
            this.lblOutsideWidth.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblOutsideWidth.Location = new System.Drawing.Point(313, 9);
            this.lblOutsideWidth.Name = "lblOutsideWidth";
            this.lblOutsideWidth.Size = new System.Drawing.Size(100, 19);
            this.lblOutsideWidth.TabIndex = 32;
            this.lblOutsideWidth.Text = "Sheet Width:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.label5.Font = new System.Drawing.Font("Tahoma", 12F);
            this.label5.Location = new System.Drawing.Point(5, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 19);
            this.label5.TabIndex = 133;
            this.label5.Text = "Layer:";
            // 
            // lblThickness
            // 
            this.lblThickness.AutoSize = true;
            this.lblThickness.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.lblThickness.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblThickness.Location = new System.Drawing.Point(186, 9);
            this.lblThickness.Name = "lblThickness";
            this.lblThickness.Size = new System.Drawing.Size(84, 19);
            this.lblThickness.TabIndex = 130;
            this.lblThickness.Text = "Thickness:";
            this.lblThickness.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // edBoardHeight
            // 
            this.edBoardHeight.AltIncrement = 0.01F;
            this.edBoardHeight.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edBoardHeight.ButtonsOnly = false;
            this.edBoardHeight.ButtonsUseParentFont = false;
            this.edBoardHeight.ButtonWidth = 24;
            this.edBoardHeight.CtrlIncrement = 0.25F;
            this.edBoardHeight.Font = new System.Drawing.Font("Tahoma", 12F);
            this.edBoardHeight.Increment = 0.0625F;
            this.edBoardHeight.IntegerOnly = false;
            this.edBoardHeight.Location = new System.Drawing.Point(464, 31);
            this.edBoardHeight.Margin = new System.Windows.Forms.Padding(4);
            this.edBoardHeight.MaximumValue = 9999F;
            this.edBoardHeight.MinimumValue = 0F;
            this.edBoardHeight.Name = "edBoardHeight";
            this.edBoardHeight.ReadOnly = false;
            this.edBoardHeight.SelectionLength = 0;
            this.edBoardHeight.Size = new System.Drawing.Size(112, 27);
            this.edBoardHeight.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edBoardHeight.TabIndex = 31;
            this.edBoardHeight.Tag = "2";
            this.edBoardHeight.Value = 88.8888F;
            this.edBoardHeight.ValueChgOnBtnRelease = true;
            this.edBoardHeight.ValueString = "88.8888";
            this.edBoardHeight.ValueChanged += new System.EventHandler(this.edBoardSize_ValueChanged);
            this.edBoardHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edBoardSize_KeyDown);
            this.edBoardHeight.Leave += new System.EventHandler(this.edBoardSize_ValueChanged);
            // 
            // lblOutsideHeight
            // 
            this.lblOutsideHeight.AutoSize = true;
            this.lblOutsideHeight.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblOutsideHeight.Location = new System.Drawing.Point(461, 9);
            this.lblOutsideHeight.Name = "lblOutsideHeight";
            this.lblOutsideHeight.Size = new System.Drawing.Size(105, 19);
            this.lblOutsideHeight.TabIndex = 33;
            this.lblOutsideHeight.Text = "Sheet Height:";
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
            this.btnSwap.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnSwap.GlyphOffsetX = 0;
            this.btnSwap.GlyphOffsetY = 0;
            this.btnSwap.HoverColor = System.Drawing.Color.Blue;
            this.btnSwap.LabelOffsetX = 0;
            this.btnSwap.LabelOffsetY = 0;
            this.btnSwap.Location = new System.Drawing.Point(577, 31);
            this.btnSwap.Name = "btnSwap";
            this.btnSwap.NumGlyphs = 1;
            this.btnSwap.PopupControl = null;
            this.btnSwap.PopupMenu = null;
            this.btnSwap.ShowCornerHighlight = false;
            this.btnSwap.SideTabCaption = "";
            this.btnSwap.Size = new System.Drawing.Size(23, 28);
            this.btnSwap.SplitPopupButton = false;
            this.btnSwap.SuppressPopupGlyph = false;
            this.btnSwap.TabDown = false;
            this.btnSwap.TabIndex = 34;
            this.btnSwap.ToggleOffText = "Off";
            this.btnSwap.ToggleOnText = "On";
            this.btnSwap.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            this.btnSwap.Click += new System.EventHandler(this.btnSwap_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(130, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(66, 66);
            this.pictureBox1.TabIndex = 143;
            this.pictureBox1.TabStop = false;
            // 
            // wizButton10
            // 
            this.wizButton10.BackColor = System.Drawing.Color.Transparent;
            this.wizButton10.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton10.BtnGlyph")));
            this.wizButton10.BtnImage = null;
            this.wizButton10.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton10.Checked = false;
            this.wizButton10.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton10.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton10.FillColor = System.Drawing.Color.White;
            this.wizButton10.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.wizButton10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wizButton10.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.wizButton10.GlyphOffsetX = 0;
            this.wizButton10.GlyphOffsetY = 0;
            this.wizButton10.HoverColor = System.Drawing.Color.Blue;
            this.wizButton10.LabelOffsetX = 0;
            this.wizButton10.LabelOffsetY = 0;
            this.wizButton10.Location = new System.Drawing.Point(7, 207);
            this.wizButton10.Name = "wizButton10";
            this.wizButton10.NumGlyphs = 1;
            this.wizButton10.PopupControl = null;
            this.wizButton10.PopupMenu = null;
            this.wizButton10.ShowCornerHighlight = false;
            this.wizButton10.SideTabCaption = "";
            this.wizButton10.Size = new System.Drawing.Size(58, 35);
            this.wizButton10.SplitPopupButton = false;
            this.wizButton10.SuppressPopupGlyph = false;
            this.wizButton10.TabDown = false;
            this.wizButton10.TabIndex = 153;
            this.wizButton10.ToggleOffText = "Off";
            this.wizButton10.ToggleOnText = "On";
            this.wizButton10.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            // 
            // wizButton11
            // 
            this.wizButton11.BackColor = System.Drawing.Color.Transparent;
            this.wizButton11.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton11.BtnGlyph")));
            this.wizButton11.BtnImage = null;
            this.wizButton11.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton11.Checked = false;
            this.wizButton11.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton11.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton11.FillColor = System.Drawing.Color.White;
            this.wizButton11.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.wizButton11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wizButton11.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.wizButton11.GlyphOffsetX = 0;
            this.wizButton11.GlyphOffsetY = 0;
            this.wizButton11.HoverColor = System.Drawing.Color.Blue;
            this.wizButton11.LabelOffsetX = 0;
            this.wizButton11.LabelOffsetY = 0;
            this.wizButton11.Location = new System.Drawing.Point(7, 164);
            this.wizButton11.Name = "wizButton11";
            this.wizButton11.NumGlyphs = 1;
            this.wizButton11.PopupControl = null;
            this.wizButton11.PopupMenu = null;
            this.wizButton11.ShowCornerHighlight = false;
            this.wizButton11.SideTabCaption = "";
            this.wizButton11.Size = new System.Drawing.Size(58, 35);
            this.wizButton11.SplitPopupButton = false;
            this.wizButton11.SuppressPopupGlyph = false;
            this.wizButton11.TabDown = false;
            this.wizButton11.TabIndex = 150;
            this.wizButton11.ToggleOffText = "Off";
            this.wizButton11.ToggleOnText = "On";
            this.wizButton11.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            // 
            // wizButton12
            // 
            this.wizButton12.BackColor = System.Drawing.Color.Transparent;
            this.wizButton12.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton12.BtnGlyph")));
            this.wizButton12.BtnImage = null;
            this.wizButton12.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton12.Checked = false;
            this.wizButton12.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton12.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton12.FillColor = System.Drawing.Color.White;
            this.wizButton12.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.wizButton12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wizButton12.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.wizButton12.GlyphOffsetX = 0;
            this.wizButton12.GlyphOffsetY = 0;
            this.wizButton12.HoverColor = System.Drawing.Color.Blue;
            this.wizButton12.LabelOffsetX = 0;
            this.wizButton12.LabelOffsetY = 0;
            this.wizButton12.Location = new System.Drawing.Point(72, 207);
            this.wizButton12.Name = "wizButton12";
            this.wizButton12.NumGlyphs = 1;
            this.wizButton12.PopupControl = null;
            this.wizButton12.PopupMenu = null;
            this.wizButton12.ShowCornerHighlight = false;
            this.wizButton12.SideTabCaption = "";
            this.wizButton12.Size = new System.Drawing.Size(58, 35);
            this.wizButton12.SplitPopupButton = false;
            this.wizButton12.SuppressPopupGlyph = false;
            this.wizButton12.TabDown = false;
            this.wizButton12.TabIndex = 152;
            this.wizButton12.ToggleOffText = "Off";
            this.wizButton12.ToggleOnText = "On";
            this.wizButton12.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            // 
            // wizButton13
            // 
            this.wizButton13.BackColor = System.Drawing.Color.Transparent;
            this.wizButton13.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton13.BtnGlyph")));
            this.wizButton13.BtnImage = null;
            this.wizButton13.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton13.Checked = false;
            this.wizButton13.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton13.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton13.FillColor = System.Drawing.Color.White;
            this.wizButton13.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.wizButton13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wizButton13.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.wizButton13.GlyphOffsetX = 0;
            this.wizButton13.GlyphOffsetY = 0;
            this.wizButton13.HoverColor = System.Drawing.Color.Blue;
            this.wizButton13.LabelOffsetX = 0;
            this.wizButton13.LabelOffsetY = 0;
            this.wizButton13.Location = new System.Drawing.Point(138, 164);
            this.wizButton13.Name = "wizButton13";
            this.wizButton13.NumGlyphs = 1;
            this.wizButton13.PopupControl = null;
            this.wizButton13.PopupMenu = null;
            this.wizButton13.ShowCornerHighlight = false;
            this.wizButton13.SideTabCaption = "";
            this.wizButton13.Size = new System.Drawing.Size(58, 35);
            this.wizButton13.SplitPopupButton = false;
            this.wizButton13.SuppressPopupGlyph = false;
            this.wizButton13.TabDown = false;
            this.wizButton13.TabIndex = 151;
            this.wizButton13.ToggleOffText = "Off";
            this.wizButton13.ToggleOnText = "On";
            this.wizButton13.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            // 
            // wizButton14
            // 
            this.wizButton14.AutoSize = true;
            this.wizButton14.BackColor = System.Drawing.Color.Transparent;
            this.wizButton14.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton14.BtnGlyph")));
            this.wizButton14.BtnImage = null;
            this.wizButton14.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton14.Checked = false;
            this.wizButton14.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton14.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton14.FillColor = System.Drawing.Color.White;
            this.wizButton14.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.wizButton14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wizButton14.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.wizButton14.GlyphOffsetX = 0;
            this.wizButton14.GlyphOffsetY = 0;
            this.wizButton14.HoverColor = System.Drawing.Color.Blue;
            this.wizButton14.LabelOffsetX = 0;
            this.wizButton14.LabelOffsetY = 0;
            this.wizButton14.Location = new System.Drawing.Point(72, 164);
            this.wizButton14.Name = "wizButton14";
            this.wizButton14.NumGlyphs = 1;
            this.wizButton14.PopupControl = null;
            this.wizButton14.PopupMenu = null;
            this.wizButton14.ShowCornerHighlight = false;
            this.wizButton14.SideTabCaption = "";
            this.wizButton14.Size = new System.Drawing.Size(58, 35);
            this.wizButton14.SplitPopupButton = false;
            this.wizButton14.SuppressPopupGlyph = false;
            this.wizButton14.TabDown = false;
            this.wizButton14.TabIndex = 149;
            this.wizButton14.ToggleOffText = "Off";
            this.wizButton14.ToggleOnText = "On";
            this.wizButton14.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label1.Location = new System.Drawing.Point(5, 253);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 16);
            this.label1.TabIndex = 148;
            this.label1.Text = "Auto Tiling:";
            // 
            // txtNotes
            // 
            this.txtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.txtNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNotes.Location = new System.Drawing.Point(7, 375);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(189, 353);
            this.txtNotes.TabIndex = 2;
            // 
            // lblNumberOfMats
            // 
            this.lblNumberOfMats.AutoSize = true;
            this.lblNumberOfMats.Location = new System.Drawing.Point(4, 271);
            this.lblNumberOfMats.Name = "lblNumberOfMats";
            this.lblNumberOfMats.Size = new System.Drawing.Size(67, 16);
            this.lblNumberOfMats.TabIndex = 1;
            this.lblNumberOfMats.Text = "# of Mats:";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblInfo.Location = new System.Drawing.Point(3, 356);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(94, 16);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "Additional Info:";
            // 
            // lblDesignName
            // 
            this.lblDesignName.AutoEllipsis = true;
            this.lblDesignName.BackColor = System.Drawing.Color.Transparent;
            this.lblDesignName.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblDesignName.ForeColor = System.Drawing.Color.Black;
            this.lblDesignName.Location = new System.Drawing.Point(4, 21);
            this.lblDesignName.Name = "lblDesignName";
            this.lblDesignName.Size = new System.Drawing.Size(125, 39);
            this.lblDesignName.TabIndex = 145;
            this.lblDesignName.Tag = "";
            this.lblDesignName.Text = "DesignDescriptionand stuff";
            // 
            // lblSheetCount
            // 
            this.lblSheetCount.AutoSize = true;
            this.lblSheetCount.Location = new System.Drawing.Point(4, 329);
            this.lblSheetCount.Name = "lblSheetCount";
            this.lblSheetCount.Size = new System.Drawing.Size(84, 16);
            this.lblSheetCount.TabIndex = 38;
            this.lblSheetCount.Text = "Total Sheets:";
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
            this.edSheetCount.Location = new System.Drawing.Point(107, 327);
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
            this.edNumMats.Location = new System.Drawing.Point(107, 269);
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
            // lblSpacing
            // 
            this.lblSpacing.AutoSize = true;
            this.lblSpacing.Location = new System.Drawing.Point(4, 302);
            this.lblSpacing.Name = "lblSpacing";
            this.lblSpacing.Size = new System.Drawing.Size(57, 16);
            this.lblSpacing.TabIndex = 35;
            this.lblSpacing.Text = "Spacing:";
            // 
            // lblDesignSize
            // 
            this.lblDesignSize.AutoSize = true;
            this.lblDesignSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.lblDesignSize.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblDesignSize.ForeColor = System.Drawing.Color.Black;
            this.lblDesignSize.Location = new System.Drawing.Point(4, 63);
            this.lblDesignSize.Name = "lblDesignSize";
            this.lblDesignSize.Size = new System.Drawing.Size(63, 19);
            this.lblDesignSize.TabIndex = 146;
            this.lblDesignSize.Text = "16 x 20";
            this.lblDesignSize.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.edSpacing.Location = new System.Drawing.Point(107, 298);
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
            // lblDesignLayers
            // 
            this.lblDesignLayers.AutoSize = true;
            this.lblDesignLayers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.lblDesignLayers.ForeColor = System.Drawing.Color.Black;
            this.lblDesignLayers.Location = new System.Drawing.Point(5, 80);
            this.lblDesignLayers.Name = "lblDesignLayers";
            this.lblDesignLayers.Size = new System.Drawing.Size(80, 16);
            this.lblDesignLayers.TabIndex = 147;
            this.lblDesignLayers.Text = "Layer: 1 of 3";
            this.lblDesignLayers.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // edYOrigin
            // 
            this.edYOrigin.AltIncrement = 0.01F;
            this.edYOrigin.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edYOrigin.ButtonsOnly = false;
            this.edYOrigin.ButtonsUseParentFont = false;
            this.edYOrigin.ButtonWidth = 18;
            this.edYOrigin.CtrlIncrement = 0.25F;
            this.edYOrigin.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.edYOrigin.Increment = 0.0625F;
            this.edYOrigin.IntegerOnly = false;
            this.edYOrigin.Location = new System.Drawing.Point(107, 134);
            this.edYOrigin.Margin = new System.Windows.Forms.Padding(4);
            this.edYOrigin.MaximumValue = 9999F;
            this.edYOrigin.MinimumValue = 0F;
            this.edYOrigin.Name = "edYOrigin";
            this.edYOrigin.ReadOnly = false;
            this.edYOrigin.SelectionLength = 1;
            this.edYOrigin.Size = new System.Drawing.Size(89, 23);
            this.edYOrigin.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Normal;
            this.edYOrigin.TabIndex = 35;
            this.edYOrigin.Tag = "2";
            this.edYOrigin.Value = 0F;
            this.edYOrigin.ValueChgOnBtnRelease = true;
            this.edYOrigin.ValueString = "0";
            this.edYOrigin.ValueChanged += new System.EventHandler(this.Origin_ValueChanged);
            // 
            // lblXOrigin
            // 
            this.lblXOrigin.AutoSize = true;
            this.lblXOrigin.Location = new System.Drawing.Point(4, 115);
            this.lblXOrigin.Name = "lblXOrigin";
            this.lblXOrigin.Size = new System.Drawing.Size(58, 16);
            this.lblXOrigin.TabIndex = 36;
            this.lblXOrigin.Text = "X Origin:";
            // 
            // lblYOrigin
            // 
            this.lblYOrigin.AutoSize = true;
            this.lblYOrigin.Location = new System.Drawing.Point(105, 115);
            this.lblYOrigin.Name = "lblYOrigin";
            this.lblYOrigin.Size = new System.Drawing.Size(57, 16);
            this.lblYOrigin.TabIndex = 37;
            this.lblYOrigin.Text = "Y Origin:";
            // 
            // edXOrigin
            // 
            this.edXOrigin.AltIncrement = 0.01F;
            this.edXOrigin.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edXOrigin.ButtonsOnly = false;
            this.edXOrigin.ButtonsUseParentFont = false;
            this.edXOrigin.ButtonWidth = 18;
            this.edXOrigin.CtrlIncrement = 0.25F;
            this.edXOrigin.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.edXOrigin.Increment = 0.0625F;
            this.edXOrigin.IntegerOnly = false;
            this.edXOrigin.Location = new System.Drawing.Point(7, 134);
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
            this.pnlLayerControls.Location = new System.Drawing.Point(0, 20);
            this.pnlLayerControls.Name = "pnlLayerControls";
            this.pnlLayerControls.Size = new System.Drawing.Size(204, 145);
            this.pnlLayerControls.TabIndex = 0;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar1.LargeChange = 2;
            this.vScrollBar1.Location = new System.Drawing.Point(184, 0);
            this.vScrollBar1.Maximum = 2;
            this.vScrollBar1.Minimum = 1;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 145);
            this.vScrollBar1.TabIndex = 143;
            this.vScrollBar1.Value = 1;
            this.vScrollBar1.Visible = false;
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
            this.lblSKU6.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblSKU6.Location = new System.Drawing.Point(100, 202);
            this.lblSKU6.Name = "lblSKU6";
            this.lblSKU6.Size = new System.Drawing.Size(59, 16);
            this.lblSKU6.TabIndex = 112;
            this.lblSKU6.Tag = "6";
            this.lblSKU6.Text = "SKU Text";
            // 
            // msLayer1
            // 
            this.msLayer1.BackColor = System.Drawing.Color.Transparent;
            this.msLayer1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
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
            // 
            // lblSKU5
            // 
            this.lblSKU5.AutoSize = true;
            this.lblSKU5.BackColor = System.Drawing.Color.Transparent;
            this.lblSKU5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSKU5.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblSKU5.Location = new System.Drawing.Point(100, 163);
            this.lblSKU5.Name = "lblSKU5";
            this.lblSKU5.Size = new System.Drawing.Size(59, 16);
            this.lblSKU5.TabIndex = 111;
            this.lblSKU5.Tag = "5";
            this.lblSKU5.Text = "SKU Text";
            // 
            // msLayer2
            // 
            this.msLayer2.BackColor = System.Drawing.Color.Transparent;
            this.msLayer2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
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
            // 
            // lblSKU4
            // 
            this.lblSKU4.AutoSize = true;
            this.lblSKU4.BackColor = System.Drawing.Color.Transparent;
            this.lblSKU4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSKU4.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblSKU4.Location = new System.Drawing.Point(100, 124);
            this.lblSKU4.Name = "lblSKU4";
            this.lblSKU4.Size = new System.Drawing.Size(59, 16);
            this.lblSKU4.TabIndex = 110;
            this.lblSKU4.Tag = "4";
            this.lblSKU4.Text = "SKU Text";
            // 
            // msLayer3
            // 
            this.msLayer3.BackColor = System.Drawing.Color.Transparent;
            this.msLayer3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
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
            // 
            // lblSKU3
            // 
            this.lblSKU3.AutoSize = true;
            this.lblSKU3.BackColor = System.Drawing.Color.Transparent;
            this.lblSKU3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSKU3.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblSKU3.Location = new System.Drawing.Point(100, 85);
            this.lblSKU3.Name = "lblSKU3";
            this.lblSKU3.Size = new System.Drawing.Size(59, 16);
            this.lblSKU3.TabIndex = 109;
            this.lblSKU3.Tag = "3";
            this.lblSKU3.Text = "SKU Text";
            // 
            // msLayer4
            // 
            this.msLayer4.BackColor = System.Drawing.Color.Transparent;
            this.msLayer4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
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
            // 
            // lblSKU2
            // 
            this.lblSKU2.AutoSize = true;
            this.lblSKU2.BackColor = System.Drawing.Color.Transparent;
            this.lblSKU2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSKU2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblSKU2.Location = new System.Drawing.Point(100, 46);
            this.lblSKU2.Name = "lblSKU2";
            this.lblSKU2.Size = new System.Drawing.Size(59, 16);
            this.lblSKU2.TabIndex = 108;
            this.lblSKU2.Tag = "2";
            this.lblSKU2.Text = "SKU Text";
            // 
            // msLayer5
            // 
            this.msLayer5.BackColor = System.Drawing.Color.Transparent;
            this.msLayer5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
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
            // 
            // lblSKU1
            // 
            this.lblSKU1.AutoSize = true;
            this.lblSKU1.BackColor = System.Drawing.Color.Transparent;
            this.lblSKU1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSKU1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblSKU1.Location = new System.Drawing.Point(100, 7);
            this.lblSKU1.Name = "lblSKU1";
            this.lblSKU1.Size = new System.Drawing.Size(59, 16);
            this.lblSKU1.TabIndex = 107;
            this.lblSKU1.Tag = "1";
            this.lblSKU1.Text = "SKU Text";
            // 
            // msLayer6
            // 
            this.msLayer6.BackColor = System.Drawing.Color.Transparent;
            this.msLayer6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msLayer6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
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
            // 
            // lblThickness6
            // 
            this.lblThickness6.AutoSize = true;
            this.lblThickness6.BackColor = System.Drawing.Color.Transparent;
            this.lblThickness6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThickness6.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblThickness6.Location = new System.Drawing.Point(100, 216);
            this.lblThickness6.Name = "lblThickness6";
            this.lblThickness6.Size = new System.Drawing.Size(35, 13);
            this.lblThickness6.TabIndex = 106;
            this.lblThickness6.Tag = "6";
            this.lblThickness6.Text = "0.055";
            // 
            // lblThickness5
            // 
            this.lblThickness5.AutoSize = true;
            this.lblThickness5.BackColor = System.Drawing.Color.Transparent;
            this.lblThickness5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThickness5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblThickness5.Location = new System.Drawing.Point(100, 177);
            this.lblThickness5.Name = "lblThickness5";
            this.lblThickness5.Size = new System.Drawing.Size(35, 13);
            this.lblThickness5.TabIndex = 105;
            this.lblThickness5.Tag = "5";
            this.lblThickness5.Text = "0.055";
            // 
            // lblThickness4
            // 
            this.lblThickness4.AutoSize = true;
            this.lblThickness4.BackColor = System.Drawing.Color.Transparent;
            this.lblThickness4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThickness4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblThickness4.Location = new System.Drawing.Point(100, 138);
            this.lblThickness4.Name = "lblThickness4";
            this.lblThickness4.Size = new System.Drawing.Size(35, 13);
            this.lblThickness4.TabIndex = 104;
            this.lblThickness4.Tag = "4";
            this.lblThickness4.Text = "0.055";
            // 
            // lblThickness3
            // 
            this.lblThickness3.AutoSize = true;
            this.lblThickness3.BackColor = System.Drawing.Color.Transparent;
            this.lblThickness3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThickness3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblThickness3.Location = new System.Drawing.Point(100, 99);
            this.lblThickness3.Name = "lblThickness3";
            this.lblThickness3.Size = new System.Drawing.Size(35, 13);
            this.lblThickness3.TabIndex = 103;
            this.lblThickness3.Tag = "3";
            this.lblThickness3.Text = "0.055";
            // 
            // lblThickness2
            // 
            this.lblThickness2.AutoSize = true;
            this.lblThickness2.BackColor = System.Drawing.Color.Transparent;
            this.lblThickness2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThickness2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblThickness2.Location = new System.Drawing.Point(100, 60);
            this.lblThickness2.Name = "lblThickness2";
            this.lblThickness2.Size = new System.Drawing.Size(35, 13);
            this.lblThickness2.TabIndex = 102;
            this.lblThickness2.Tag = "2";
            this.lblThickness2.Text = "0.055";
            // 
            // lblThickness1
            // 
            this.lblThickness1.AutoSize = true;
            this.lblThickness1.BackColor = System.Drawing.Color.Transparent;
            this.lblThickness1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThickness1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblThickness1.Location = new System.Drawing.Point(100, 21);
            this.lblThickness1.Name = "lblThickness1";
            this.lblThickness1.Size = new System.Drawing.Size(35, 13);
            this.lblThickness1.TabIndex = 101;
            this.lblThickness1.Tag = "1";
            this.lblThickness1.Text = "0.055";
            // 
            // edThickness2
            // 
            this.edThickness2.AltIncrement = 0.001F;
            this.edThickness2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edThickness2.ButtonsOnly = false;
            this.edThickness2.ButtonsUseParentFont = false;
            this.edThickness2.ButtonWidth = 18;
            this.edThickness2.CtrlIncrement = 0.01F;
            this.edThickness2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.edThickness2.Increment = 0.005F;
            this.edThickness2.IntegerOnly = false;
            this.edThickness2.Location = new System.Drawing.Point(103, 62);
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
            // 
            // edThickness1
            // 
            this.edThickness1.AltIncrement = 0.001F;
            this.edThickness1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edThickness1.ButtonsOnly = false;
            this.edThickness1.ButtonsUseParentFont = false;
            this.edThickness1.ButtonWidth = 18;
            this.edThickness1.CtrlIncrement = 0.01F;
            this.edThickness1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.edThickness1.Increment = 0.005F;
            this.edThickness1.IntegerOnly = false;
            this.edThickness1.Location = new System.Drawing.Point(103, 25);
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
            // 
            // edThickness3
            // 
            this.edThickness3.AltIncrement = 0.001F;
            this.edThickness3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edThickness3.ButtonsOnly = false;
            this.edThickness3.ButtonsUseParentFont = false;
            this.edThickness3.ButtonWidth = 18;
            this.edThickness3.CtrlIncrement = 0.01F;
            this.edThickness3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.edThickness3.Increment = 0.005F;
            this.edThickness3.IntegerOnly = false;
            this.edThickness3.Location = new System.Drawing.Point(103, 101);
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
            // 
            // edThickness4
            // 
            this.edThickness4.AltIncrement = 0.001F;
            this.edThickness4.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edThickness4.ButtonsOnly = false;
            this.edThickness4.ButtonsUseParentFont = false;
            this.edThickness4.ButtonWidth = 18;
            this.edThickness4.CtrlIncrement = 0.01F;
            this.edThickness4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.edThickness4.Increment = 0.005F;
            this.edThickness4.IntegerOnly = false;
            this.edThickness4.Location = new System.Drawing.Point(103, 140);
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
            // 
            // edThickness5
            // 
            this.edThickness5.AltIncrement = 0.001F;
            this.edThickness5.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edThickness5.ButtonsOnly = false;
            this.edThickness5.ButtonsUseParentFont = false;
            this.edThickness5.ButtonWidth = 18;
            this.edThickness5.CtrlIncrement = 0.01F;
            this.edThickness5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.edThickness5.Increment = 0.005F;
            this.edThickness5.IntegerOnly = false;
            this.edThickness5.Location = new System.Drawing.Point(103, 179);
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
            // 
            // edThickness6
            // 
            this.edThickness6.AltIncrement = 0.001F;
            this.edThickness6.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edThickness6.ButtonsOnly = false;
            this.edThickness6.ButtonsUseParentFont = false;
            this.edThickness6.ButtonWidth = 18;
            this.edThickness6.CtrlIncrement = 0.01F;
            this.edThickness6.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.edThickness6.Increment = 0.005F;
            this.edThickness6.IntegerOnly = false;
            this.edThickness6.Location = new System.Drawing.Point(103, 218);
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
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.BackColor = System.Drawing.Color.Transparent;
            this.lblState.ForeColor = System.Drawing.Color.White;
            this.lblState.Location = new System.Drawing.Point(88, 0);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(45, 16);
            this.lblState.TabIndex = 126;
            this.lblState.Text = "(state)";
            // 
            // btnCut
            // 
            this.btnCut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCut.BackColor = System.Drawing.Color.Transparent;
            this.btnCut.BtnGlyph = null;
            this.btnCut.BtnImage = null;
            this.btnCut.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCut.Checked = false;
            this.btnCut.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCut.FillColor = System.Drawing.Color.LimeGreen;
            this.btnCut.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold);
            this.btnCut.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.btnCut.GlyphOffsetX = 0;
            this.btnCut.GlyphOffsetY = 0;
            this.btnCut.HoverColor = System.Drawing.Color.Blue;
            this.btnCut.LabelOffsetX = 0;
            this.btnCut.LabelOffsetY = 0;
            this.btnCut.Location = new System.Drawing.Point(616, 37);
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
            this.btnCut.Text = "Ready";
            this.btnCut.ToggleOffText = "Off";
            this.btnCut.ToggleOnText = "On";
            this.btnCut.Type = Torriro.Common.Controls.WizButtonType.Action;
            this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // wizPanel2
            // 
            this.wizPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wizPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.wizPanel2.Caption = "";
            this.wizPanel2.Controls.Add(this.panel1);
            this.wizPanel2.Location = new System.Drawing.Point(7, 870);
            this.wizPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel2.Name = "wizPanel2";
            this.wizPanel2.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel2.PanelType = Torriro.Common.Controls.WizPanelType.Floating;
            this.wizPanel2.Radius = 10;
            this.wizPanel2.Size = new System.Drawing.Size(757, 29);
            this.wizPanel2.TabIndex = 117;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(184)))), ((int)(((byte)(181)))));
            this.panel1.Controls.Add(this.txtYPosition);
            this.panel1.Controls.Add(this.txtXPosition);
            this.panel1.Controls.Add(this.lblWarning);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(755, 27);
            this.panel1.TabIndex = 1;
            // 
            // txtYPosition
            // 
            this.txtYPosition.AllowNonIndexedText = false;
            this.txtYPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtYPosition.BackColor = System.Drawing.SystemColors.Control;
            this.txtYPosition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtYPosition.CueText = null;
            this.txtYPosition.DataStorage = null;
            this.txtYPosition.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtYPosition.Location = new System.Drawing.Point(684, 6);
            this.txtYPosition.Name = "txtYPosition";
            this.txtYPosition.ReadOnly = true;
            this.txtYPosition.SelectedIndex = -1;
            this.txtYPosition.Size = new System.Drawing.Size(65, 16);
            this.txtYPosition.TabIndex = 38;
            // 
            // txtXPosition
            // 
            this.txtXPosition.AllowNonIndexedText = false;
            this.txtXPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtXPosition.BackColor = System.Drawing.SystemColors.Control;
            this.txtXPosition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtXPosition.CueText = null;
            this.txtXPosition.DataStorage = null;
            this.txtXPosition.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.txtXPosition.Location = new System.Drawing.Point(616, 6);
            this.txtXPosition.Name = "txtXPosition";
            this.txtXPosition.ReadOnly = true;
            this.txtXPosition.SelectedIndex = -1;
            this.txtXPosition.Size = new System.Drawing.Size(65, 16);
            this.txtXPosition.TabIndex = 37;
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.BackColor = System.Drawing.Color.Transparent;
            this.lblWarning.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblWarning.ForeColor = System.Drawing.Color.Blue;
            this.lblWarning.Location = new System.Drawing.Point(2, 4);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(67, 19);
            this.lblWarning.TabIndex = 36;
            this.lblWarning.Text = "DODGE";
            // 
            // pnlZoneBorder
            // 
            this.pnlZoneBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlZoneBorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.pnlZoneBorder.Caption = "";
            this.pnlZoneBorder.Controls.Add(this.sheetViewer);
            this.pnlZoneBorder.Location = new System.Drawing.Point(7, 100);
            this.pnlZoneBorder.Margin = new System.Windows.Forms.Padding(2);
            this.pnlZoneBorder.Name = "pnlZoneBorder";
            this.pnlZoneBorder.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlZoneBorder.PanelType = Torriro.Common.Controls.WizPanelType.Floating;
            this.pnlZoneBorder.Radius = 10;
            this.pnlZoneBorder.Size = new System.Drawing.Size(757, 767);
            this.pnlZoneBorder.TabIndex = 116;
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
            this.pnlOptions.Controls.Add(this.wizButton1);
            this.pnlOptions.Controls.Add(this.btnLicense);
            this.pnlOptions.Controls.Add(this.wizButton2);
            this.pnlOptions.Controls.Add(this.wizButton3);
            this.pnlOptions.Controls.Add(this.pnlMDToggles);
            this.pnlOptions.Controls.Add(this.wizGroupBox1);
            this.pnlOptions.ForeColor = System.Drawing.Color.Black;
            this.pnlOptions.Location = new System.Drawing.Point(987, 4);
            this.pnlOptions.Margin = new System.Windows.Forms.Padding(2);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlOptions.PanelType = Torriro.Common.Controls.WizPanelType.Container;
            this.pnlOptions.Radius = 10;
            this.pnlOptions.Size = new System.Drawing.Size(171, 907);
            this.pnlOptions.TabIndex = 120;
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
            this.btnTrace.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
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
            this.btnTrace.Type = Torriro.Common.Controls.WizButtonType.Action;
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
            this.btnPower.Type = Torriro.Common.Controls.WizButtonType.Action;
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
            this.btnNesting.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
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
            this.btnNesting.Type = Torriro.Common.Controls.WizButtonType.Action;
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
            this.btnReset.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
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
            this.btnReset.Type = Torriro.Common.Controls.WizButtonType.Action;
            // 
            // wizButton1
            // 
            this.wizButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wizButton1.BackColor = System.Drawing.Color.Transparent;
            this.wizButton1.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton1.BtnGlyph")));
            this.wizButton1.BtnImage = null;
            this.wizButton1.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton1.Checked = false;
            this.wizButton1.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton1.FillColor = System.Drawing.Color.White;
            this.wizButton1.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.wizButton1.GlyphOffsetX = 0;
            this.wizButton1.GlyphOffsetY = 0;
            this.wizButton1.HoverColor = System.Drawing.Color.Blue;
            this.wizButton1.LabelOffsetX = 0;
            this.wizButton1.LabelOffsetY = 0;
            this.wizButton1.Location = new System.Drawing.Point(61, 61);
            this.wizButton1.Name = "wizButton1";
            this.wizButton1.NumGlyphs = 1;
            this.wizButton1.PopupControl = null;
            this.wizButton1.PopupMenu = null;
            this.wizButton1.ShowCornerHighlight = false;
            this.wizButton1.SideTabCaption = "";
            this.wizButton1.Size = new System.Drawing.Size(49, 34);
            this.wizButton1.SplitPopupButton = false;
            this.wizButton1.SuppressPopupGlyph = false;
            this.wizButton1.TabDown = false;
            this.wizButton1.TabIndex = 9;
            this.wizButton1.ToggleOffText = "Off";
            this.wizButton1.ToggleOnText = "On";
            this.wizButton1.Type = Torriro.Common.Controls.WizButtonType.Action;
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
            this.btnLicense.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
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
            this.btnLicense.Type = Torriro.Common.Controls.WizButtonType.Action;
            // 
            // wizButton2
            // 
            this.wizButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wizButton2.BackColor = System.Drawing.Color.Transparent;
            this.wizButton2.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton2.BtnGlyph")));
            this.wizButton2.BtnImage = null;
            this.wizButton2.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton2.Checked = false;
            this.wizButton2.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton2.FillColor = System.Drawing.Color.White;
            this.wizButton2.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.wizButton2.GlyphOffsetX = 0;
            this.wizButton2.GlyphOffsetY = 0;
            this.wizButton2.HoverColor = System.Drawing.Color.Blue;
            this.wizButton2.LabelOffsetX = 0;
            this.wizButton2.LabelOffsetY = 0;
            this.wizButton2.Location = new System.Drawing.Point(8, 61);
            this.wizButton2.Name = "wizButton2";
            this.wizButton2.NumGlyphs = 1;
            this.wizButton2.PopupControl = null;
            this.wizButton2.PopupMenu = null;
            this.wizButton2.ShowCornerHighlight = false;
            this.wizButton2.SideTabCaption = "";
            this.wizButton2.Size = new System.Drawing.Size(49, 34);
            this.wizButton2.SplitPopupButton = false;
            this.wizButton2.SuppressPopupGlyph = false;
            this.wizButton2.TabDown = false;
            this.wizButton2.TabIndex = 10;
            this.wizButton2.ToggleOffText = "Off";
            this.wizButton2.ToggleOnText = "On";
            this.wizButton2.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            // 
            // wizButton3
            // 
            this.wizButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wizButton3.BackColor = System.Drawing.Color.Transparent;
            this.wizButton3.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton3.BtnGlyph")));
            this.wizButton3.BtnImage = null;
            this.wizButton3.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton3.Checked = false;
            this.wizButton3.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton3.FillColor = System.Drawing.Color.White;
            this.wizButton3.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.wizButton3.GlyphOffsetX = 0;
            this.wizButton3.GlyphOffsetY = 0;
            this.wizButton3.HoverColor = System.Drawing.Color.Blue;
            this.wizButton3.LabelOffsetX = 0;
            this.wizButton3.LabelOffsetY = 0;
            this.wizButton3.Location = new System.Drawing.Point(114, 61);
            this.wizButton3.Name = "wizButton3";
            this.wizButton3.NumGlyphs = 1;
            this.wizButton3.PopupControl = null;
            this.wizButton3.PopupMenu = null;
            this.wizButton3.ShowCornerHighlight = false;
            this.wizButton3.SideTabCaption = "";
            this.wizButton3.Size = new System.Drawing.Size(49, 34);
            this.wizButton3.SplitPopupButton = false;
            this.wizButton3.SuppressPopupGlyph = false;
            this.wizButton3.TabDown = false;
            this.wizButton3.TabIndex = 11;
            this.wizButton3.ToggleOffText = "Off";
            this.wizButton3.ToggleOnText = "On";
            this.wizButton3.Type = Torriro.Common.Controls.WizButtonType.Action;
            // 
            // pnlMDToggles
            // 
            this.pnlMDToggles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMDToggles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlMDToggles.Controls.Add(this.gbSeperator2);
            this.pnlMDToggles.Controls.Add(this.label2);
            this.pnlMDToggles.Controls.Add(this.label4);
            this.pnlMDToggles.Controls.Add(this.wizButton5);
            this.pnlMDToggles.Controls.Add(this.wizButton6);
            this.pnlMDToggles.Controls.Add(this.wizButton7);
            this.pnlMDToggles.Controls.Add(this.wizButton8);
            this.pnlMDToggles.Controls.Add(this.wizButton9);
            this.pnlMDToggles.Controls.Add(this.wizButton15);
            this.pnlMDToggles.Controls.Add(this.gbSeperator);
            this.pnlMDToggles.Controls.Add(this.wizComboBox1);
            this.pnlMDToggles.Controls.Add(this.toggleOutside90);
            this.pnlMDToggles.ForeColor = System.Drawing.Color.Black;
            this.pnlMDToggles.Location = new System.Drawing.Point(8, 138);
            this.pnlMDToggles.Name = "pnlMDToggles";
            this.pnlMDToggles.Size = new System.Drawing.Size(155, 586);
            this.pnlMDToggles.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Normal;
            this.pnlMDToggles.TabIndex = 1;
            this.pnlMDToggles.TabStop = false;
            // 
            // gbSeperator2
            // 
            this.gbSeperator2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbSeperator2.Controls.Add(this.wizButton4);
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
            // wizButton4
            // 
            this.wizButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wizButton4.BackColor = System.Drawing.Color.Transparent;
            this.wizButton4.BtnGlyph = null;
            this.wizButton4.BtnImage = null;
            this.wizButton4.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton4.Checked = false;
            this.wizButton4.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton4.FillColor = System.Drawing.Color.White;
            this.wizButton4.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.wizButton4.ForeColor = System.Drawing.Color.Black;
            this.wizButton4.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.wizButton4.GlyphOffsetX = 0;
            this.wizButton4.GlyphOffsetY = 0;
            this.wizButton4.HoverColor = System.Drawing.Color.Blue;
            this.wizButton4.LabelOffsetX = -1;
            this.wizButton4.LabelOffsetY = 0;
            this.wizButton4.Location = new System.Drawing.Point(6, 162);
            this.wizButton4.Name = "wizButton4";
            this.wizButton4.NumGlyphs = 1;
            this.wizButton4.PopupControl = null;
            this.wizButton4.PopupMenu = null;
            this.wizButton4.ShowCornerHighlight = false;
            this.wizButton4.SideTabCaption = "";
            this.wizButton4.Size = new System.Drawing.Size(143, 25);
            this.wizButton4.SplitPopupButton = false;
            this.wizButton4.SuppressPopupGlyph = false;
            this.wizButton4.TabDown = false;
            this.wizButton4.TabIndex = 75;
            this.wizButton4.Text = global::Torriro.Common.Core.Localization.GetLocaleString(17579);
            this.wizButton4.ToggleOffText = "Off";
            this.wizButton4.ToggleOnText = "On";
            this.wizButton4.Type = Torriro.Common.Controls.WizButtonType.Toggle;
            // 
            // toggleShowCurrentLayerOnly
            // 
            this.toggleShowCurrentLayerOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toggleShowCurrentLayerOnly.BackColor = System.Drawing.Color.Transparent;
            this.toggleShowCurrentLayerOnly.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleShowCurrentLayerOnly.BtnGlyph")));
            this.toggleShowCurrentLayerOnly.BtnImage = null;
            this.toggleShowCurrentLayerOnly.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleShowCurrentLayerOnly.Checked = false;
            this.toggleShowCurrentLayerOnly.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleShowCurrentLayerOnly.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleShowCurrentLayerOnly.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleShowCurrentLayerOnly.FillColor = System.Drawing.Color.White;
            this.toggleShowCurrentLayerOnly.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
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
            this.toggleShowCurrentLayerOnly.Type = Torriro.Common.Controls.WizButtonType.Toggle2;
            // 
            // togglePreviousCuts
            // 
            this.togglePreviousCuts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.togglePreviousCuts.BackColor = System.Drawing.Color.Transparent;
            this.togglePreviousCuts.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("togglePreviousCuts.BtnGlyph")));
            this.togglePreviousCuts.BtnImage = null;
            this.togglePreviousCuts.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.togglePreviousCuts.Checked = false;
            this.togglePreviousCuts.CornerHighlightColor = System.Drawing.Color.Empty;
            this.togglePreviousCuts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.togglePreviousCuts.DialogResult = System.Windows.Forms.DialogResult.None;
            this.togglePreviousCuts.FillColor = System.Drawing.Color.White;
            this.togglePreviousCuts.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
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
            this.togglePreviousCuts.Type = Torriro.Common.Controls.WizButtonType.Toggle2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label3.Location = new System.Drawing.Point(3, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 16);
            this.label3.TabIndex = 59;
            this.label3.Text = "Display Options:";
            // 
            // toggleShowMoves
            // 
            this.toggleShowMoves.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toggleShowMoves.BackColor = System.Drawing.Color.Transparent;
            this.toggleShowMoves.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleShowMoves.BtnGlyph")));
            this.toggleShowMoves.BtnImage = null;
            this.toggleShowMoves.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleShowMoves.Checked = false;
            this.toggleShowMoves.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleShowMoves.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleShowMoves.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleShowMoves.FillColor = System.Drawing.Color.White;
            this.toggleShowMoves.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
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
            this.toggleShowMoves.Type = Torriro.Common.Controls.WizButtonType.Toggle2;
            // 
            // toggleShowPlungeOrder
            // 
            this.toggleShowPlungeOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toggleShowPlungeOrder.BackColor = System.Drawing.Color.Transparent;
            this.toggleShowPlungeOrder.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("toggleShowPlungeOrder.BtnGlyph")));
            this.toggleShowPlungeOrder.BtnImage = null;
            this.toggleShowPlungeOrder.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toggleShowPlungeOrder.Checked = false;
            this.toggleShowPlungeOrder.CornerHighlightColor = System.Drawing.Color.Empty;
            this.toggleShowPlungeOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleShowPlungeOrder.DialogResult = System.Windows.Forms.DialogResult.None;
            this.toggleShowPlungeOrder.FillColor = System.Drawing.Color.White;
            this.toggleShowPlungeOrder.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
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
            this.toggleShowPlungeOrder.Type = Torriro.Common.Controls.WizButtonType.Toggle2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label2.Location = new System.Drawing.Point(3, 147);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 16);
            this.label2.TabIndex = 56;
            this.label2.Text = "Additional Options:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label4.Location = new System.Drawing.Point(3, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 16);
            this.label4.TabIndex = 55;
            this.label4.Text = "Outside Cut:";
            // 
            // wizButton5
            // 
            this.wizButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wizButton5.BackColor = System.Drawing.Color.Transparent;
            this.wizButton5.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton5.BtnGlyph")));
            this.wizButton5.BtnImage = null;
            this.wizButton5.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.wizButton5.Checked = false;
            this.wizButton5.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton5.Enabled = false;
            this.wizButton5.FillColor = System.Drawing.Color.White;
            this.wizButton5.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.wizButton5.GlyphOffsetX = -2;
            this.wizButton5.GlyphOffsetY = 0;
            this.wizButton5.HoverColor = System.Drawing.Color.Blue;
            this.wizButton5.LabelOffsetX = 0;
            this.wizButton5.LabelOffsetY = 0;
            this.wizButton5.Location = new System.Drawing.Point(6, 166);
            this.wizButton5.Name = "wizButton5";
            this.wizButton5.NumGlyphs = 1;
            this.wizButton5.PopupControl = null;
            this.wizButton5.PopupMenu = null;
            this.wizButton5.ShowCornerHighlight = false;
            this.wizButton5.SideTabCaption = "";
            this.wizButton5.Size = new System.Drawing.Size(143, 25);
            this.wizButton5.SplitPopupButton = false;
            this.wizButton5.SuppressPopupGlyph = false;
            this.wizButton5.TabDown = false;
            this.wizButton5.TabIndex = 13;
            this.wizButton5.Text = global::Torriro.Common.Core.Localization.GetLocaleString(1733);
            this.wizButton5.ToggleOffText = "Off";
            this.wizButton5.ToggleOnText = "On";
            this.toolTip.SetToolTip(this.wizButton5, "Rotate design 90 degrees");
            this.wizButton5.Type = Torriro.Common.Controls.WizButtonType.Toggle1;
            // 
            // wizButton6
            // 
            this.wizButton6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wizButton6.BackColor = System.Drawing.Color.Transparent;
            this.wizButton6.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton6.BtnGlyph")));
            this.wizButton6.BtnImage = null;
            this.wizButton6.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton6.Checked = false;
            this.wizButton6.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton6.FillColor = System.Drawing.Color.White;
            this.wizButton6.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.wizButton6.GlyphOffsetX = 0;
            this.wizButton6.GlyphOffsetY = 0;
            this.wizButton6.HoverColor = System.Drawing.Color.Blue;
            this.wizButton6.LabelOffsetX = 0;
            this.wizButton6.LabelOffsetY = 0;
            this.wizButton6.Location = new System.Drawing.Point(6, 197);
            this.wizButton6.Name = "wizButton6";
            this.wizButton6.NumGlyphs = 1;
            this.wizButton6.PopupControl = null;
            this.wizButton6.PopupMenu = null;
            this.wizButton6.ShowCornerHighlight = false;
            this.wizButton6.SideTabCaption = "";
            this.wizButton6.Size = new System.Drawing.Size(143, 25);
            this.wizButton6.SplitPopupButton = false;
            this.wizButton6.SuppressPopupGlyph = false;
            this.wizButton6.TabDown = false;
            this.wizButton6.TabIndex = 12;
            this.wizButton6.ToggleOffText = "Off";
            this.wizButton6.ToggleOnText = "On";
            this.toolTip.SetToolTip(this.wizButton6, "Force cut from front of mat");
            this.wizButton6.Type = Torriro.Common.Controls.WizButtonType.Toggle2;
            // 
            // wizButton7
            // 
            this.wizButton7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wizButton7.BackColor = System.Drawing.Color.Transparent;
            this.wizButton7.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton7.BtnGlyph")));
            this.wizButton7.BtnImage = null;
            this.wizButton7.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton7.Checked = false;
            this.wizButton7.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton7.FillColor = System.Drawing.Color.White;
            this.wizButton7.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.wizButton7.GlyphOffsetX = 0;
            this.wizButton7.GlyphOffsetY = 0;
            this.wizButton7.HoverColor = System.Drawing.Color.Blue;
            this.wizButton7.LabelOffsetX = 0;
            this.wizButton7.LabelOffsetY = 0;
            this.wizButton7.Location = new System.Drawing.Point(6, 259);
            this.wizButton7.Name = "wizButton7";
            this.wizButton7.NumGlyphs = 1;
            this.wizButton7.PopupControl = null;
            this.wizButton7.PopupMenu = null;
            this.wizButton7.ShowCornerHighlight = false;
            this.wizButton7.SideTabCaption = "";
            this.wizButton7.Size = new System.Drawing.Size(143, 25);
            this.wizButton7.SplitPopupButton = false;
            this.wizButton7.SuppressPopupGlyph = false;
            this.wizButton7.TabDown = false;
            this.wizButton7.TabIndex = 51;
            this.wizButton7.ToggleOffText = "Off";
            this.wizButton7.ToggleOnText = "On";
            this.toolTip.SetToolTip(this.wizButton7, "Cut continuously on the same layer");
            this.wizButton7.Type = Torriro.Common.Controls.WizButtonType.Toggle2;
            // 
            // wizButton8
            // 
            this.wizButton8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wizButton8.BackColor = System.Drawing.Color.Transparent;
            this.wizButton8.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton8.BtnGlyph")));
            this.wizButton8.BtnImage = null;
            this.wizButton8.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton8.Checked = false;
            this.wizButton8.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton8.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton8.FillColor = System.Drawing.Color.White;
            this.wizButton8.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.wizButton8.GlyphOffsetX = 0;
            this.wizButton8.GlyphOffsetY = 0;
            this.wizButton8.HoverColor = System.Drawing.Color.Blue;
            this.wizButton8.LabelOffsetX = 0;
            this.wizButton8.LabelOffsetY = 0;
            this.wizButton8.Location = new System.Drawing.Point(6, 228);
            this.wizButton8.Name = "wizButton8";
            this.wizButton8.NumGlyphs = 1;
            this.wizButton8.PopupControl = null;
            this.wizButton8.PopupMenu = null;
            this.wizButton8.ShowCornerHighlight = false;
            this.wizButton8.SideTabCaption = "";
            this.wizButton8.Size = new System.Drawing.Size(143, 25);
            this.wizButton8.SplitPopupButton = false;
            this.wizButton8.SuppressPopupGlyph = false;
            this.wizButton8.TabDown = false;
            this.wizButton8.TabIndex = 52;
            this.wizButton8.ToggleOffText = "Off";
            this.wizButton8.ToggleOnText = "On";
            this.toolTip.SetToolTip(this.wizButton8, "Stack mats while cutting");
            this.wizButton8.Type = Torriro.Common.Controls.WizButtonType.Toggle2;
            // 
            // wizButton9
            // 
            this.wizButton9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wizButton9.BackColor = System.Drawing.Color.Transparent;
            this.wizButton9.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton9.BtnGlyph")));
            this.wizButton9.BtnImage = null;
            this.wizButton9.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton9.Checked = false;
            this.wizButton9.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton9.FillColor = System.Drawing.Color.White;
            this.wizButton9.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.wizButton9.GlyphOffsetX = 0;
            this.wizButton9.GlyphOffsetY = 0;
            this.wizButton9.HoverColor = System.Drawing.Color.Blue;
            this.wizButton9.LabelOffsetX = 0;
            this.wizButton9.LabelOffsetY = 0;
            this.wizButton9.Location = new System.Drawing.Point(6, 38);
            this.wizButton9.Name = "wizButton9";
            this.wizButton9.NumGlyphs = 1;
            this.wizButton9.PopupControl = null;
            this.wizButton9.PopupMenu = null;
            this.wizButton9.ShowCornerHighlight = false;
            this.wizButton9.SideTabCaption = "";
            this.wizButton9.Size = new System.Drawing.Size(143, 25);
            this.wizButton9.SplitPopupButton = false;
            this.wizButton9.SuppressPopupGlyph = false;
            this.wizButton9.TabDown = false;
            this.wizButton9.TabIndex = 14;
            this.wizButton9.ToggleOffText = "Off";
            this.wizButton9.ToggleOnText = "On";
            this.toolTip.SetToolTip(this.wizButton9, "Cut outside");
            this.wizButton9.Type = Torriro.Common.Controls.WizButtonType.Toggle2;
            // 
            // wizButton15
            // 
            this.wizButton15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wizButton15.BackColor = System.Drawing.Color.Transparent;
            this.wizButton15.BtnGlyph = null;
            this.wizButton15.BtnImage = null;
            this.wizButton15.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton15.Checked = false;
            this.wizButton15.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton15.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton15.FillColor = System.Drawing.Color.White;
            this.wizButton15.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Center;
            this.wizButton15.GlyphOffsetX = 0;
            this.wizButton15.GlyphOffsetY = 0;
            this.wizButton15.HoverColor = System.Drawing.Color.Blue;
            this.wizButton15.LabelOffsetX = 0;
            this.wizButton15.LabelOffsetY = 0;
            this.wizButton15.Location = new System.Drawing.Point(6, 99);
            this.wizButton15.Name = "wizButton15";
            this.wizButton15.NumGlyphs = 1;
            this.wizButton15.PopupControl = null;
            this.wizButton15.PopupMenu = null;
            this.wizButton15.ShowCornerHighlight = false;
            this.wizButton15.SideTabCaption = "";
            this.wizButton15.Size = new System.Drawing.Size(143, 25);
            this.wizButton15.SplitPopupButton = false;
            this.wizButton15.SuppressPopupGlyph = false;
            this.wizButton15.TabDown = false;
            this.wizButton15.TabIndex = 48;
            this.wizButton15.Text = "Set Advanced Options";
            this.wizButton15.ToggleOffText = "Off";
            this.wizButton15.ToggleOnText = "On";
            this.wizButton15.Type = Torriro.Common.Controls.WizButtonType.Action;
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
            // wizComboBox1
            // 
            this.wizComboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.wizComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wizComboBox1.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.wizComboBox1.FormattingEnabled = true;
            this.wizComboBox1.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.wizComboBox1.Items.AddRange(new object[] {
            "Off",
            "Shared Edge",
            "Full",
            "As Designed"});
            this.wizComboBox1.Location = new System.Drawing.Point(6, 69);
            this.wizComboBox1.Name = "wizComboBox1";
            this.wizComboBox1.Size = new System.Drawing.Size(143, 24);
            this.wizComboBox1.TabIndex = 54;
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
            this.toggleOutside90.Type = Torriro.Common.Controls.WizButtonType.Toggle2;
            this.toggleOutside90.Visible = false;
            // 
            // wizGroupBox1
            // 
            this.wizGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wizGroupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.wizGroupBox1.Controls.Add(this.wizButton16);
            this.wizGroupBox1.Controls.Add(this.wizButton17);
            this.wizGroupBox1.Controls.Add(this.wizButton18);
            this.wizGroupBox1.Controls.Add(this.wizButton19);
            this.wizGroupBox1.Controls.Add(this.projectZoomView1);
            this.wizGroupBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.wizGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.wizGroupBox1.Location = new System.Drawing.Point(8, 730);
            this.wizGroupBox1.Name = "wizGroupBox1";
            this.wizGroupBox1.Size = new System.Drawing.Size(155, 170);
            this.wizGroupBox1.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Normal;
            this.wizGroupBox1.TabIndex = 45;
            this.wizGroupBox1.TabStop = false;
            // 
            // wizButton16
            // 
            this.wizButton16.BackColor = System.Drawing.Color.Transparent;
            this.wizButton16.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton16.BtnGlyph")));
            this.wizButton16.BtnImage = null;
            this.wizButton16.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton16.Checked = false;
            this.wizButton16.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton16.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton16.FillColor = System.Drawing.Color.White;
            this.wizButton16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wizButton16.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.wizButton16.GlyphOffsetX = 0;
            this.wizButton16.GlyphOffsetY = 0;
            this.wizButton16.HoverColor = System.Drawing.Color.Blue;
            this.wizButton16.LabelOffsetX = 0;
            this.wizButton16.LabelOffsetY = 0;
            this.wizButton16.Location = new System.Drawing.Point(0, 16);
            this.wizButton16.Name = "wizButton16";
            this.wizButton16.NumGlyphs = 1;
            this.wizButton16.PopupControl = null;
            this.wizButton16.PopupMenu = null;
            this.wizButton16.ShowCornerHighlight = false;
            this.wizButton16.SideTabCaption = "";
            this.wizButton16.Size = new System.Drawing.Size(36, 24);
            this.wizButton16.SplitPopupButton = false;
            this.wizButton16.SuppressPopupGlyph = false;
            this.wizButton16.TabDown = false;
            this.wizButton16.TabIndex = 49;
            this.wizButton16.ToggleOffText = "Off";
            this.wizButton16.ToggleOnText = "On";
            this.wizButton16.Type = Torriro.Common.Controls.WizButtonType.Action;
            // 
            // wizButton17
            // 
            this.wizButton17.BackColor = System.Drawing.Color.Transparent;
            this.wizButton17.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton17.BtnGlyph")));
            this.wizButton17.BtnImage = null;
            this.wizButton17.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton17.Checked = false;
            this.wizButton17.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton17.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton17.FillColor = System.Drawing.Color.White;
            this.wizButton17.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.wizButton17.GlyphOffsetX = 0;
            this.wizButton17.GlyphOffsetY = 0;
            this.wizButton17.HoverColor = System.Drawing.Color.Blue;
            this.wizButton17.LabelOffsetX = 0;
            this.wizButton17.LabelOffsetY = 0;
            this.wizButton17.Location = new System.Drawing.Point(40, 16);
            this.wizButton17.Name = "wizButton17";
            this.wizButton17.NumGlyphs = 1;
            this.wizButton17.PopupControl = null;
            this.wizButton17.PopupMenu = null;
            this.wizButton17.ShowCornerHighlight = false;
            this.wizButton17.SideTabCaption = "";
            this.wizButton17.Size = new System.Drawing.Size(36, 24);
            this.wizButton17.SplitPopupButton = false;
            this.wizButton17.SuppressPopupGlyph = false;
            this.wizButton17.TabDown = false;
            this.wizButton17.TabIndex = 39;
            this.wizButton17.ToggleOffText = "Off";
            this.wizButton17.ToggleOnText = "On";
            this.wizButton17.Type = Torriro.Common.Controls.WizButtonType.Action;
            // 
            // wizButton18
            // 
            this.wizButton18.BackColor = System.Drawing.Color.Transparent;
            this.wizButton18.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton18.BtnGlyph")));
            this.wizButton18.BtnImage = null;
            this.wizButton18.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton18.Checked = false;
            this.wizButton18.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton18.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton18.FillColor = System.Drawing.Color.White;
            this.wizButton18.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.wizButton18.GlyphOffsetX = 0;
            this.wizButton18.GlyphOffsetY = 0;
            this.wizButton18.HoverColor = System.Drawing.Color.Blue;
            this.wizButton18.LabelOffsetX = 0;
            this.wizButton18.LabelOffsetY = 0;
            this.wizButton18.Location = new System.Drawing.Point(80, 16);
            this.wizButton18.Name = "wizButton18";
            this.wizButton18.NumGlyphs = 1;
            this.wizButton18.PopupControl = null;
            this.wizButton18.PopupMenu = null;
            this.wizButton18.ShowCornerHighlight = false;
            this.wizButton18.SideTabCaption = "";
            this.wizButton18.Size = new System.Drawing.Size(36, 24);
            this.wizButton18.SplitPopupButton = false;
            this.wizButton18.SuppressPopupGlyph = false;
            this.wizButton18.TabDown = false;
            this.wizButton18.TabIndex = 40;
            this.wizButton18.ToggleOffText = "Off";
            this.wizButton18.ToggleOnText = "On";
            this.wizButton18.Type = Torriro.Common.Controls.WizButtonType.Action;
            // 
            // wizButton19
            // 
            this.wizButton19.BackColor = System.Drawing.Color.Transparent;
            this.wizButton19.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("wizButton19.BtnGlyph")));
            this.wizButton19.BtnImage = null;
            this.wizButton19.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton19.Checked = false;
            this.wizButton19.CornerHighlightColor = System.Drawing.Color.Empty;
            this.wizButton19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton19.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton19.FillColor = System.Drawing.Color.White;
            this.wizButton19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.wizButton19.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Right;
            this.wizButton19.GlyphOffsetX = 0;
            this.wizButton19.GlyphOffsetY = 0;
            this.wizButton19.HoverColor = System.Drawing.Color.Blue;
            this.wizButton19.LabelOffsetX = 0;
            this.wizButton19.LabelOffsetY = 0;
            this.wizButton19.Location = new System.Drawing.Point(120, 16);
            this.wizButton19.Name = "wizButton19";
            this.wizButton19.NumGlyphs = 1;
            this.wizButton19.PopupControl = null;
            this.wizButton19.PopupMenu = null;
            this.wizButton19.ShowCornerHighlight = false;
            this.wizButton19.SideTabCaption = "";
            this.wizButton19.Size = new System.Drawing.Size(36, 24);
            this.wizButton19.SplitPopupButton = false;
            this.wizButton19.SuppressPopupGlyph = false;
            this.wizButton19.TabDown = false;
            this.wizButton19.TabIndex = 41;
            this.wizButton19.ToggleOffText = "Off";
            this.wizButton19.ToggleOnText = "On";
            this.wizButton19.Type = Torriro.Common.Controls.WizButtonType.Action;
            // 
            // projectZoomView1
            // 
            this.projectZoomView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.projectZoomView1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.projectZoomView1.Editor = this.sheetViewer;
            this.projectZoomView1.Location = new System.Drawing.Point(0, 46);
            this.projectZoomView1.Name = "projectZoomView1";
            this.projectZoomView1.Size = new System.Drawing.Size(155, 123);
            this.projectZoomView1.TabIndex = 48;
            this.projectZoomView1.Text = "projectZoomView1";
            // 
            // wizPanel3
            // 
            this.wizPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.wizPanel3.Caption = "Project:";
            this.wizPanel3.Controls.Add(this.pictureBox1);
            this.wizPanel3.Controls.Add(this.edXOrigin);
            this.wizPanel3.Controls.Add(this.wizButton10);
            this.wizPanel3.Controls.Add(this.lblYOrigin);
            this.wizPanel3.Controls.Add(this.wizButton11);
            this.wizPanel3.Controls.Add(this.lblXOrigin);
            this.wizPanel3.Controls.Add(this.wizButton12);
            this.wizPanel3.Controls.Add(this.edYOrigin);
            this.wizPanel3.Controls.Add(this.wizButton13);
            this.wizPanel3.Controls.Add(this.lblDesignLayers);
            this.wizPanel3.Controls.Add(this.wizButton14);
            this.wizPanel3.Controls.Add(this.edSpacing);
            this.wizPanel3.Controls.Add(this.label1);
            this.wizPanel3.Controls.Add(this.lblDesignSize);
            this.wizPanel3.Controls.Add(this.txtNotes);
            this.wizPanel3.Controls.Add(this.lblSpacing);
            this.wizPanel3.Controls.Add(this.lblNumberOfMats);
            this.wizPanel3.Controls.Add(this.edNumMats);
            this.wizPanel3.Controls.Add(this.toggleRotate90);
            this.wizPanel3.Controls.Add(this.edSheetCount);
            this.wizPanel3.Controls.Add(this.lblInfo);
            this.wizPanel3.Controls.Add(this.lblSheetCount);
            this.wizPanel3.Controls.Add(this.lblDesignName);
            this.wizPanel3.Location = new System.Drawing.Point(4, 4);
            this.wizPanel3.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel3.Name = "wizPanel3";
            this.wizPanel3.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel3.PanelType = Torriro.Common.Controls.WizPanelType.Container;
            this.wizPanel3.Radius = 10;
            this.wizPanel3.Size = new System.Drawing.Size(204, 736);
            this.wizPanel3.TabIndex = 50;
            // 
            // wizPanel5
            // 
            this.wizPanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.wizPanel5.Caption = "";
            this.wizPanel5.Controls.Add(this.pnlLayerControls);
            this.wizPanel5.Location = new System.Drawing.Point(4, 744);
            this.wizPanel5.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel5.Name = "wizPanel5";
            this.wizPanel5.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel5.PanelType = Torriro.Common.Controls.WizPanelType.Container;
            this.wizPanel5.Radius = 10;
            this.wizPanel5.Size = new System.Drawing.Size(204, 167);
            this.wizPanel5.TabIndex = 145;
            // 
            // ucZone
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.wizPanel5);
            this.Controls.Add(this.wizPanel3);
            this.Controls.Add(this.pnlOptions);
            this.Controls.Add(this.pnlZone);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucZone";
            this.Size = new System.Drawing.Size(1162, 915);
            this.menustripPresets.ResumeLayout(false);
            this.pnlZone.ResumeLayout(false);
            this.pnlZone.PerformLayout();
            this.sheetViewer.ResumeLayout(false);
            this.sheetViewer.PerformLayout();
            this.pnlPlaceLong.ResumeLayout(false);
            this.pnlPlaceLong.PerformLayout();
            this.pnlToggles.ResumeLayout(false);
            this.wizPanel4.ResumeLayout(false);
            this.wizPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlLayerControls.ResumeLayout(false);
            this.pnlLayerControls.PerformLayout();
            this.wizPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlZoneBorder.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            this.pnlMDToggles.ResumeLayout(false);
            this.pnlMDToggles.PerformLayout();
            this.gbSeperator2.ResumeLayout(false);
            this.gbSeperator2.PerformLayout();
            this.wizGroupBox1.ResumeLayout(false);
            this.wizPanel3.ResumeLayout(false);
            this.wizPanel3.PerformLayout();
            this.wizPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Torriro.Common.Controls.WizPanel pnlZone;
        private WizMatSample msCurLayer;
        private System.Windows.Forms.Label lblDesignName;
        private System.Windows.Forms.Label lblOutsideWidth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblOutsideHeight;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label lblSheetCount;
        private WizUpDown2 edSheetCount;
        private System.Windows.Forms.Label lblNumberOfMats;
        private WizUpDown2 edNumMats;
        private System.Windows.Forms.Label lblSpacing;
        private System.Windows.Forms.Label lblDesignSize;
        private WizUpDown2 edSpacing;
        private System.Windows.Forms.Label lblDesignLayers;
        private WizUpDown2 edYOrigin;
        private System.Windows.Forms.Label lblXOrigin;
        private System.Windows.Forms.Label lblYOrigin;
        private WizUpDown2 edXOrigin;
        private WizButton btnCut;
        private System.Windows.Forms.Panel pnlLayerControls;
        private System.Windows.Forms.Label lblSKU6;
        private WizMatSample msLayer1;
        private System.Windows.Forms.Label lblSKU5;
        private WizMatSample msLayer2;
        private System.Windows.Forms.Label lblSKU4;
        private WizMatSample msLayer3;
        private System.Windows.Forms.Label lblSKU3;
        private WizMatSample msLayer4;
        private System.Windows.Forms.Label lblSKU2;
        private WizMatSample msLayer5;
        private System.Windows.Forms.Label lblSKU1;
        private WizMatSample msLayer6;
        private System.Windows.Forms.Label lblLayer1;
        private System.Windows.Forms.Label lblLayer2;
        private System.Windows.Forms.Label lblLayer3;
        private System.Windows.Forms.Label lblLayer4;
        private System.Windows.Forms.Label lblLayer5;
        private System.Windows.Forms.Label lblLayer6;
        private System.Windows.Forms.Label lblThickness1;
        private System.Windows.Forms.Label lblThickness4;
        private System.Windows.Forms.Label lblThickness3;
        private System.Windows.Forms.Label lblThickness2;
        private WizUpDown2 edThickness5;
        private WizUpDown2 edThickness6;
        private WizUpDown2 edThickness4;
        private WizUpDown2 edThickness3;
        private WizUpDown2 edThickness2;
        private WizUpDown2 edThickness1;
        private System.Windows.Forms.Label lblThickness6;
        private System.Windows.Forms.Label lblThickness5;
        private System.Windows.Forms.Label lblThickness;
        private System.Windows.Forms.ToolTip toolTip;
        private Torriro.Common.Controls.WizPanel pnlToggles;
        private WizUpDown2 edBoardHeight;
        private WizUpDown2 edBoardWidth;
        private System.Windows.Forms.Label lblState;
        private Torriro.Common.Controls.WizPanel pnlOptions;
        private Torriro.Common.Controls.WizGroupBox wizGroupBox1;
        private Torriro.Common.Controls.WizButton wizButton16;
        private Torriro.Common.Controls.WizButton wizButton17;
        private Torriro.Common.Controls.WizButton wizButton18;
        private Torriro.Common.Controls.WizButton wizButton19;
        private Torriro.Common.Controls.WizButton btnPower;
        private Torriro.Common.Controls.WizButton btnNesting;
        private Torriro.Common.Controls.WizButton btnTrace;
        private Torriro.Common.Controls.WizGroupBox pnlMDToggles;
        private Torriro.Common.Controls.WizGroupBox gbSeperator2;
        private Torriro.Common.Controls.WizGroupBox gbSeperator;
        private Torriro.Common.Controls.WizButton btnReset;
        private Torriro.Common.Controls.WizButton wizButton1;
        private Torriro.Common.Controls.WizButton btnLicense;
        private Torriro.Common.Controls.WizButton wizButton2;
        private Torriro.Common.Controls.WizButton wizButton3;
        private Torriro.Common.Controls.WizButton wizButton5;
        private Torriro.Common.Controls.WizButton wizButton6;
        private Torriro.Common.Controls.WizButton wizButton7;
        private Torriro.Common.Controls.WizButton wizButton8;
        private Torriro.Common.Controls.WizButton wizButton9;
        private Torriro.Common.Controls.WizButton wizButton15;
        private Torriro.Common.Controls.WizButton btnSwap;
        private Torriro.Common.Controls.WizPanel wizPanel2;
        private System.Windows.Forms.Panel panel1;
        private Torriro.Common.Controls.WizTextBox txtYPosition;
        private Torriro.Common.Controls.WizTextBox txtXPosition;
        private System.Windows.Forms.Label lblWarning;
        private Torriro.Common.Controls.WizPanel wizPanel4;
        private Torriro.Common.Controls.WizButton toggleOutside90;
        private Torriro.Common.Controls.WizButton btnAdvanced;
        private Torriro.Common.Controls.WizButton btnSizes;
        private WizComboBox wizComboBox1;
        private System.Windows.Forms.Label label4;
        private WizUpDown2 edCurrentLayer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private Torriro.Common.Controls.WizButton wizButton10;
        private Torriro.Common.Controls.WizButton wizButton11;
        private Torriro.Common.Controls.WizButton wizButton12;
        private Torriro.Common.Controls.WizButton wizButton13;
        private Torriro.Common.Controls.WizButton wizButton14;
        private WizUpDown2 edThickness;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlBoxLayer;
        private Torriro.Common.Controls.WizButton wizButton4;
        private Torriro.Common.Controls.WizPanel pnlZoneBorder;
        private Torriro.Common.Controls.WizPanel wizPanel3;
        private Torriro.Common.Controls.WizPanel wizPanel5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Torriro.CutEngine.UI.NestViewer sheetViewer;
        private Torriro.Common.Controls.WizButton btnOriginUp;
        private Torriro.Common.Controls.WizButton btnOriginZero;
        private Torriro.Common.Controls.WizButton btnOriginRight;
        private Torriro.Common.Controls.WizButton btnOriginLeft;
        private Torriro.Common.Controls.WizButton btnOriginDown;
        private System.Windows.Forms.ContextMenuStrip menustripPresets;
        private System.Windows.Forms.ToolStripMenuItem plyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plyToolStripMenuItem1;
        private Torriro.Common.Controls.WizButton btnClearPreviousCuts;
        private Torriro.Common.Controls.WizButton toggleRotate90;
        private Torriro.Common.Controls.WizButton toggleCutOutside;
        private Torriro.Common.Controls.WizButton toggleCutFront;
        private Torriro.Common.Controls.WizButton toggleContinuousLayer;
        private Torriro.Common.Controls.WizButton toggleStackedMats;
        private System.Windows.Forms.ComboBox cbOutsideCut;
        private System.Windows.Forms.CheckBox cbRailDodge;
        private Torriro.Common.Controls.WizButton toggleShowMoves;
        private Torriro.Common.Controls.WizButton toggleShowPlungeOrder;
        private Torriro.Common.Controls.WizButton togglePreviousCuts;
        private Torriro.Common.Controls.WizButton toggleShowCurrentLayerOnly;
        private System.Windows.Forms.Panel pnlPlaceLong;
        private System.Windows.Forms.Label lblCurrentMatLong;
        private System.Windows.Forms.Label lblPlaceTheLong;
        private System.Windows.Forms.Label lblMatFaceLong;
        private Torriro.Common.Controls.WizButton btnBladeDepth;
        private Torriro.Common.Controls.WizButton btnConfigs;
        private Torriro.Common.Controls.WizButton btnCutSpeed;
        private System.Windows.Forms.Label lblSizeNeeded;
        private System.Windows.Forms.Label lblSizeNeededLabel;
        private Torriro.Common.Project.RenderEngine.ProjectZoomView projectZoomView1;
    }
}
