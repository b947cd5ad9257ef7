namespace Torriro.Designer.CutPreview
{
    partial class frmConfigs
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigs));
            this.menuStrip1 = new Common.Controls.WizMainMenu();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConfigsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadConfigsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetConfigsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetUsingLocalDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFactoryConfigsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.editFactoryConfigsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMain = new Common.Controls.WizPanel();
            this.gbToolConfigs = new Common.Controls.WizGroupBox();
            this.lblDepthOffset = new System.Windows.Forms.Label();
            this.lblFlexStackAdj = new System.Windows.Forms.Label();
            this.edFlexStackAdj = new Common.Controls.WizUpDown2();
            this.btnCCAT = new Common.Controls.WizButton();
            this.edPlungeCount = new Common.Controls.WizUpDown2();
            this.lblPlungeCount = new System.Windows.Forms.Label();
            this.lblDepthBias = new System.Windows.Forms.Label();
            this.edVerticalHome = new Common.Controls.WizUpDown2();
            this.lblVerticalHome = new System.Windows.Forms.Label();
            this.edHorizontalHome = new Common.Controls.WizUpDown2();
            this.lblHorizontalHome = new System.Windows.Forms.Label();
            this.pbTool = new System.Windows.Forms.PictureBox();
            this.edFlexDepthOffset = new Common.Controls.WizUpDown2();
            this.edDepthBias = new Common.Controls.WizUpDown2();
            this.btnCancel = new Common.Controls.WizButton();
            this.btnOk = new Common.Controls.WizButton();
            this.gbUserConfigs = new Common.Controls.WizGroupBox();
            this.gbFactoryConfigs = new Common.Controls.WizGroupBox();
            this.btnDiag = new Common.Controls.WizButton();
            this.wtFactoryConfigs = new Common.Controls.WizTab();
            this.tpFactoryToolValues = new System.Windows.Forms.TabPage();
            this.edFactoryEdgeBias = new Common.Controls.WizUpDown2();
            this.lblFactoryEdgeBias = new System.Windows.Forms.Label();
            this.edFactoryRotation = new Common.Controls.WizUpDown2();
            this.lblFactoryRotation = new System.Windows.Forms.Label();
            this.edFactoryHeadAdjustment = new Common.Controls.WizUpDown2();
            this.lblFactoryHeadAdjustment = new System.Windows.Forms.Label();
            this.edFactoryOvercut = new Common.Controls.WizUpDown2();
            this.lblFactoryOvercut = new System.Windows.Forms.Label();
            this.edFactoryBackup = new Common.Controls.WizUpDown2();
            this.lblFactoryBackup = new System.Windows.Forms.Label();
            this.tpFactoryDebossPenValues = new System.Windows.Forms.TabPage();
            this.edFactoryOvershoot = new Common.Controls.WizUpDown2();
            this.lblFactoryOvershoot = new System.Windows.Forms.Label();
            this.edFactoryOpeningAdjustment = new Common.Controls.WizUpDown2();
            this.lblFactoryOpeningAdjustment = new System.Windows.Forms.Label();
            this.edFactoryYAdjustment = new Common.Controls.WizUpDown2();
            this.lblFactoryYAdjustment = new System.Windows.Forms.Label();
            this.edFactoryXAdjustment = new Common.Controls.WizUpDown2();
            this.lblFactoryXAdjustment = new System.Windows.Forms.Label();
            this.edFactoryStepsPerUnit = new Common.Controls.WizUpDown2();
            this.lblFactoryStepsPerUnit = new System.Windows.Forms.Label();
            this.wtUserConfigs = new Common.Controls.WizTab();
            this.tpDebossPenValues = new System.Windows.Forms.TabPage();
            this.pbOvershoot = new System.Windows.Forms.PictureBox();
            this.btnInstallPen = new Common.Controls.WizButton();
            this.cbUnplunge = new Common.Controls.WizCheckBox(this.components);
            this.edOvershoot = new Common.Controls.WizUpDown2();
            this.lblOvershoot = new System.Windows.Forms.Label();
            this.edCornerPause = new Common.Controls.WizUpDown2();
            this.lblCornerPause = new System.Windows.Forms.Label();
            this.edDepthSetting = new Common.Controls.WizUpDown2();
            this.lblDepthSetting = new System.Windows.Forms.Label();
            this.edDBOpeningAdjustment = new Common.Controls.WizUpDown2();
            this.lblDBOpeningAdjustment = new System.Windows.Forms.Label();
            this.edVerticalAdjustment = new Common.Controls.WizUpDown2();
            this.lblVerticalAdjustment = new System.Windows.Forms.Label();
            this.edHorizontalAdjustment = new Common.Controls.WizUpDown2();
            this.lblHorizontalAdjustment = new System.Windows.Forms.Label();
            this.cbDebossCartridge = new Common.Controls.WizComboBox(this.components);
            this.lblCartridge = new System.Windows.Forms.Label();
            this.tpToolValues = new System.Windows.Forms.TabPage();
            this.pbInteriorOvercut = new System.Windows.Forms.PictureBox();
            this.pbInteriorBackup = new System.Windows.Forms.PictureBox();
            this.pbExteriorOvercut = new System.Windows.Forms.PictureBox();
            this.pbExteriorBackup = new System.Windows.Forms.PictureBox();
            this.edInsideOvalRotation = new Common.Controls.WizUpDown2();
            this.lblInsideOvalRotation = new System.Windows.Forms.Label();
            this.edOutsideOvalRotation = new Common.Controls.WizUpDown2();
            this.lblOutsideOvalRotation = new System.Windows.Forms.Label();
            this.lblInsideRotation = new System.Windows.Forms.Label();
            this.edOutsideRotation = new Common.Controls.WizUpDown2();
            this.lblOutsideRotation = new System.Windows.Forms.Label();
            this.edVGrooveWidth = new Common.Controls.WizUpDown2();
            this.lblVGrooveWidth = new System.Windows.Forms.Label();
            this.edOpeningAdjustment = new Common.Controls.WizUpDown2();
            this.lblOpeningAdjustment = new System.Windows.Forms.Label();
            this.edInteriorOvercut = new Common.Controls.WizUpDown2();
            this.lblInteriorOvercut = new System.Windows.Forms.Label();
            this.edInteriorBackup = new Common.Controls.WizUpDown2();
            this.lblInteriorBackup = new System.Windows.Forms.Label();
            this.edExteriorOvercut = new Common.Controls.WizUpDown2();
            this.lblExteriorOvercut = new System.Windows.Forms.Label();
            this.edExteriorBackup = new Common.Controls.WizUpDown2();
            this.lblExteriorBackup = new System.Windows.Forms.Label();
            this.cbBevelType = new Common.Controls.WizComboBox(this.components);
            this.lblCurrentBevelType = new System.Windows.Forms.Label();
            this.edInsideRotation = new Common.Controls.WizUpDown2();
            this.tpCreaseValues = new System.Windows.Forms.TabPage();
            this.pbOvercut = new System.Windows.Forms.PictureBox();
            this.pbBackup = new System.Windows.Forms.PictureBox();
            this.edCreaseRotation = new Common.Controls.WizUpDown2();
            this.lblCreaseRotation = new System.Windows.Forms.Label();
            this.edCreaseDepth = new Common.Controls.WizUpDown2();
            this.lblCreaseDepthBias = new System.Windows.Forms.Label();
            this.edCreaseOpAdj = new Common.Controls.WizUpDown2();
            this.lblCreaseOpAdj = new System.Windows.Forms.Label();
            this.edCreaseOvercut = new Common.Controls.WizUpDown2();
            this.lblCreaseOvercut = new System.Windows.Forms.Label();
            this.edCreaseBackup = new Common.Controls.WizUpDown2();
            this.lblCreaseBackup = new System.Windows.Forms.Label();
            this.cbCreaseCartridge = new Common.Controls.WizComboBox(this.components);
            this.lblCreaseCartridge = new System.Windows.Forms.Label();
            this.pbAdjust = new System.Windows.Forms.PictureBox();
            this.lblViewFromFrontSide = new System.Windows.Forms.Label();
            this.btnNavNinety = new Common.Controls.WizButton();
            this.btnNavIntricate = new Common.Controls.WizButton();
            this.btnNavDeep = new Common.Controls.WizButton();
            this.btnNavNormal = new Common.Controls.WizButton();
            this.btnNavPen = new Common.Controls.WizButton();
            this.btnNavDeboss = new Common.Controls.WizButton();
            this.gbTroubleshooting = new Common.Controls.WizGroupBox();
            this.gbAdjustVGRotation = new System.Windows.Forms.GroupBox();
            this.rbAdjustRotationBoth = new System.Windows.Forms.RadioButton();
            this.rbAdjustRotationInside = new System.Windows.Forms.RadioButton();
            this.lblAdjustVGRotation = new System.Windows.Forms.Label();
            this.rbAdjustRotationOutside = new System.Windows.Forms.RadioButton();
            this.lblTSInfo = new System.Windows.Forms.Label();
            this.lblActualOpeningWidth = new System.Windows.Forms.Label();
            this.edActualOpeningWidth = new Common.Controls.WizUpDown2();
            this.lblActualOpeningHeight = new System.Windows.Forms.Label();
            this.edActualOpeningHeight = new Common.Controls.WizUpDown2();
            this.lblActualBottomBorder = new System.Windows.Forms.Label();
            this.edActualBottomBorder = new Common.Controls.WizUpDown2();
            this.lblActualRightBorder = new System.Windows.Forms.Label();
            this.edActualRightBorder = new Common.Controls.WizUpDown2();
            this.btnCalcOpeningAdj = new Common.Controls.WizButton();
            this.btnCalcHomeAdj = new Common.Controls.WizButton();
            this.btnIncRotCourse = new Common.Controls.WizButton();
            this.btnIncRotFine = new Common.Controls.WizButton();
            this.btnDecRotFine = new Common.Controls.WizButton();
            this.btnDecRotCourse = new Common.Controls.WizButton();
            this.pbOpeningAdjustment = new System.Windows.Forms.PictureBox();
            this.pbHomeAdjustment = new System.Windows.Forms.PictureBox();
            this.pbIncRotation = new System.Windows.Forms.PictureBox();
            this.pbDecRotation = new System.Windows.Forms.PictureBox();
            this.btnTroubleshooting = new Common.Controls.WizButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.lblConfigFileName = new System.Windows.Forms.Label();
            this.btnNavVinyl = new Common.Controls.WizButton();
            this.btnNavCrease = new Common.Controls.WizButton();
            this.btnOverride = new Common.Controls.WizButton();
            this.btnNav45Front = new Common.Controls.WizButton();
            this.menuStrip1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.gbToolConfigs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTool)).BeginInit();
            this.gbUserConfigs.SuspendLayout();
            this.gbFactoryConfigs.SuspendLayout();
            this.wtFactoryConfigs.SuspendLayout();
            this.tpFactoryToolValues.SuspendLayout();
            this.tpFactoryDebossPenValues.SuspendLayout();
            this.wtUserConfigs.SuspendLayout();
            this.tpDebossPenValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOvershoot)).BeginInit();
            this.tpToolValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInteriorOvercut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInteriorBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExteriorOvercut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExteriorBackup)).BeginInit();
            this.tpCreaseValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOvercut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdjust)).BeginInit();
            this.gbTroubleshooting.SuspendLayout();
            this.gbAdjustVGRotation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOpeningAdjustment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHomeAdjustment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIncRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDecRotation)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(934, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new System.Drawing.Point(907, 6);
            // 
            // btnSysMax
            // 
            this.btnSysMax.Location = new System.Drawing.Point(902, 6);
            // 
            // btnSysHelp
            // 
            this.btnSysHelp.Location = new System.Drawing.Point(907, 6);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(248, 4);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(61, 24);
            this.menuStrip1.TabIndex = 18;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveConfigsToolStripMenuItem,
            this.loadConfigsToolStripMenuItem,
            this.resetConfigsToolStripMenuItem,
            this.loadFactoryConfigsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.editFactoryConfigsToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.fileToolStripMenuItem.Margin = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // saveConfigsToolStripMenuItem
            // 
            this.saveConfigsToolStripMenuItem.Name = "saveConfigsToolStripMenuItem";
            this.saveConfigsToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.saveConfigsToolStripMenuItem.Text = "&Save Configs";
            this.saveConfigsToolStripMenuItem.Click += new System.EventHandler(this.saveConfigsToolStripMenuItem_Click);
            // 
            // loadConfigsToolStripMenuItem
            // 
            this.loadConfigsToolStripMenuItem.Name = "loadConfigsToolStripMenuItem";
            this.loadConfigsToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.loadConfigsToolStripMenuItem.Text = "&Load Configs";
            this.loadConfigsToolStripMenuItem.Click += new System.EventHandler(this.loadConfigsToolStripMenuItem_Click);
            // 
            // resetConfigsToolStripMenuItem
            // 
            this.resetConfigsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetUsingLocalDataToolStripMenuItem});
            this.resetConfigsToolStripMenuItem.Name = "resetConfigsToolStripMenuItem";
            this.resetConfigsToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.resetConfigsToolStripMenuItem.Text = "&Reset Configs";
            this.resetConfigsToolStripMenuItem.Visible = false;
            // 
            // resetUsingLocalDataToolStripMenuItem
            // 
            this.resetUsingLocalDataToolStripMenuItem.Name = "resetUsingLocalDataToolStripMenuItem";
            this.resetUsingLocalDataToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.resetUsingLocalDataToolStripMenuItem.Text = "Reset Local";
            this.resetUsingLocalDataToolStripMenuItem.Click += new System.EventHandler(this.resetConfigsToolStripMenuItem_Click);
            // 
            // loadFactoryConfigsToolStripMenuItem
            // 
            this.loadFactoryConfigsToolStripMenuItem.Name = "loadFactoryConfigsToolStripMenuItem";
            this.loadFactoryConfigsToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.loadFactoryConfigsToolStripMenuItem.Text = "Reset From Torriro Cloud";
            this.loadFactoryConfigsToolStripMenuItem.Click += new System.EventHandler(this.resetFromCloud_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(204, 6);
            // 
            // editFactoryConfigsToolStripMenuItem
            // 
            this.editFactoryConfigsToolStripMenuItem.Name = "editFactoryConfigsToolStripMenuItem";
            this.editFactoryConfigsToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.editFactoryConfigsToolStripMenuItem.Text = "&Edit Factory Configs";
            this.editFactoryConfigsToolStripMenuItem.Click += new System.EventHandler(this.editFactoryConfigsToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.closeToolStripMenuItem.Text = "&Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlMain.Caption = "";
            this.pnlMain.Controls.Add(this.gbToolConfigs);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.btnOk);
            this.pnlMain.Controls.Add(this.gbUserConfigs);
            this.pnlMain.ForeColor = System.Drawing.Color.Black;
            this.pnlMain.Location = new System.Drawing.Point(4, 39);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlMain.PanelType = Common.Controls.WizPanelType.Standard;
            this.pnlMain.Radius = 10;
            this.pnlMain.Size = new System.Drawing.Size(987, 644);
            this.pnlMain.TabIndex = 19;
            // 
            // gbToolConfigs
            // 
            this.gbToolConfigs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbToolConfigs.Controls.Add(this.lblDepthOffset);
            this.gbToolConfigs.Controls.Add(this.lblFlexStackAdj);
            this.gbToolConfigs.Controls.Add(this.edFlexStackAdj);
            this.gbToolConfigs.Controls.Add(this.btnCCAT);
            this.gbToolConfigs.Controls.Add(this.edPlungeCount);
            this.gbToolConfigs.Controls.Add(this.lblPlungeCount);
            this.gbToolConfigs.Controls.Add(this.lblDepthBias);
            this.gbToolConfigs.Controls.Add(this.edVerticalHome);
            this.gbToolConfigs.Controls.Add(this.lblVerticalHome);
            this.gbToolConfigs.Controls.Add(this.edHorizontalHome);
            this.gbToolConfigs.Controls.Add(this.lblHorizontalHome);
            this.gbToolConfigs.Controls.Add(this.pbTool);
            this.gbToolConfigs.Controls.Add(this.edFlexDepthOffset);
            this.gbToolConfigs.Controls.Add(this.edDepthBias);
            this.gbToolConfigs.ForeColor = System.Drawing.Color.Black;
            this.gbToolConfigs.Location = new System.Drawing.Point(7, 24);
            this.gbToolConfigs.Name = "gbToolConfigs";
            this.gbToolConfigs.Size = new System.Drawing.Size(235, 353);
            this.gbToolConfigs.Style = Common.Controls.WizGroupBox.WizGroupBoxStyle.Standard;
            this.gbToolConfigs.TabIndex = 26;
            this.gbToolConfigs.TabStop = false;
            this.gbToolConfigs.Text = "Tool Configs";
            // 
            // lblDepthOffset
            // 
            this.lblDepthOffset.AutoSize = true;
            this.lblDepthOffset.Location = new System.Drawing.Point(2, 76);
            this.lblDepthOffset.Name = "lblDepthOffset";
            this.lblDepthOffset.Size = new System.Drawing.Size(83, 16);
            this.lblDepthOffset.TabIndex = 47;
            this.lblDepthOffset.Text = "Depth Offset:";
            this.lblDepthOffset.Visible = false;
            // 
            // lblFlexStackAdj
            // 
            this.lblFlexStackAdj.AutoSize = true;
            this.lblFlexStackAdj.Location = new System.Drawing.Point(2, 130);
            this.lblFlexStackAdj.Name = "lblFlexStackAdj";
            this.lblFlexStackAdj.Size = new System.Drawing.Size(134, 16);
            this.lblFlexStackAdj.TabIndex = 45;
            this.lblFlexStackAdj.Text = "Stack Rotation Adjust:";
            this.lblFlexStackAdj.Visible = false;
            // 
            // edFlexStackAdj
            // 
            this.edFlexStackAdj.AllowFractions = false;
            this.edFlexStackAdj.AltIncrement = 0.01F;
            this.edFlexStackAdj.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edFlexStackAdj.ButtonsOnly = false;
            this.edFlexStackAdj.ButtonsUseParentFont = false;
            this.edFlexStackAdj.ButtonWidth = 18;
            this.edFlexStackAdj.CtrlIncrement = 1F;
            this.edFlexStackAdj.Increment = 1F;
            this.edFlexStackAdj.IntegerOnly = true;
            this.edFlexStackAdj.Location = new System.Drawing.Point(139, 128);
            this.edFlexStackAdj.Margin = new System.Windows.Forms.Padding(4);
            this.edFlexStackAdj.MaximumValue = 0F;
            this.edFlexStackAdj.MinimumValue = 0F;
            this.edFlexStackAdj.Name = "edFlexStackAdj";
            this.edFlexStackAdj.ReadOnly = false;
            this.edFlexStackAdj.SelectionLength = 0;
            this.edFlexStackAdj.Size = new System.Drawing.Size(92, 23);
            this.edFlexStackAdj.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edFlexStackAdj.TabIndex = 49;
            this.edFlexStackAdj.Tag = "10";
            this.edFlexStackAdj.Value = 0F;
            this.edFlexStackAdj.ValueString = "0";
            this.edFlexStackAdj.Visible = false;
            this.edFlexStackAdj.ValueChanged += new System.EventHandler(this.FactoryValueChanged);
            this.edFlexStackAdj.Enter += new System.EventHandler(this.ConfigToolFieldValue_Enter);
            // 
            // btnCCAT
            // 
            this.btnCCAT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCCAT.BackColor = System.Drawing.Color.Transparent;
            this.btnCCAT.BtnGlyph = null;
            this.btnCCAT.BtnImage = null;
            this.btnCCAT.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCCAT.Checked = false;
            this.btnCCAT.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCCAT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCCAT.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCCAT.FillColor = System.Drawing.Color.White;
            this.btnCCAT.GlyphAlignment = Common.Controls.WizGlyphAlignment.Left;
            this.btnCCAT.GlyphOffsetX = 0;
            this.btnCCAT.GlyphOffsetY = 0;
            this.btnCCAT.HoverColor = System.Drawing.Color.Blue;
            this.btnCCAT.LabelOffsetX = 0;
            this.btnCCAT.LabelOffsetY = 0;
            this.btnCCAT.Location = new System.Drawing.Point(27, 209);
            this.btnCCAT.Name = "btnCCAT";
            this.btnCCAT.NumGlyphs = 1;
            this.btnCCAT.PopupControl = null;
            this.btnCCAT.PopupMenu = null;
            this.btnCCAT.ShowCornerHighlight = false;
            this.btnCCAT.SideTabCaption = "";
            this.btnCCAT.Size = new System.Drawing.Size(181, 22);
            this.btnCCAT.SplitPopupButton = false;
            this.btnCCAT.SuppressPopupGlyph = false;
            this.btnCCAT.TabDown = false;
            this.btnCCAT.TabIndex = 42;
            this.btnCCAT.Text = "Circle/Oval Rotation";
            this.btnCCAT.ToggleOffText = "Off";
            this.btnCCAT.ToggleOnText = "On";
            this.btnCCAT.Type = Common.Controls.WizButtonType.Toggle;
            this.btnCCAT.Click += new System.EventHandler(this.btnCCAT_Click);
            // 
            // edPlungeCount
            // 
            this.edPlungeCount.AllowFractions = false;
            this.edPlungeCount.AltIncrement = 0.01F;
            this.edPlungeCount.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edPlungeCount.ButtonsOnly = false;
            this.edPlungeCount.ButtonsUseParentFont = false;
            this.edPlungeCount.ButtonWidth = 18;
            this.edPlungeCount.CtrlIncrement = 1F;
            this.edPlungeCount.Increment = 1F;
            this.edPlungeCount.IntegerOnly = true;
            this.edPlungeCount.Location = new System.Drawing.Point(139, 101);
            this.edPlungeCount.Margin = new System.Windows.Forms.Padding(4);
            this.edPlungeCount.MaximumValue = 0F;
            this.edPlungeCount.MinimumValue = 0F;
            this.edPlungeCount.Name = "edPlungeCount";
            this.edPlungeCount.ReadOnly = false;
            this.edPlungeCount.SelectionLength = 0;
            this.edPlungeCount.Size = new System.Drawing.Size(92, 23);
            this.edPlungeCount.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edPlungeCount.TabIndex = 41;
            this.edPlungeCount.Tag = "9";
            this.edPlungeCount.Value = 0F;
            this.edPlungeCount.ValueString = "0";
            this.edPlungeCount.ValueChanged += new System.EventHandler(this.FactoryValueChanged);
            this.edPlungeCount.Enter += new System.EventHandler(this.ConfigToolFieldValue_Enter);
            // 
            // lblPlungeCount
            // 
            this.lblPlungeCount.AutoSize = true;
            this.lblPlungeCount.Location = new System.Drawing.Point(3, 103);
            this.lblPlungeCount.Name = "lblPlungeCount";
            this.lblPlungeCount.Size = new System.Drawing.Size(82, 16);
            this.lblPlungeCount.TabIndex = 40;
            this.lblPlungeCount.Text = "Plunge Count";
            // 
            // lblDepthBias
            // 
            this.lblDepthBias.AutoSize = true;
            this.lblDepthBias.Location = new System.Drawing.Point(2, 76);
            this.lblDepthBias.Name = "lblDepthBias";
            this.lblDepthBias.Size = new System.Drawing.Size(67, 16);
            this.lblDepthBias.TabIndex = 38;
            this.lblDepthBias.Text = "Depth Bias";
            // 
            // edVerticalHome
            // 
            this.edVerticalHome.AllowFractions = false;
            this.edVerticalHome.AltIncrement = 0.01F;
            this.edVerticalHome.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edVerticalHome.ButtonsOnly = false;
            this.edVerticalHome.ButtonsUseParentFont = false;
            this.edVerticalHome.ButtonWidth = 18;
            this.edVerticalHome.CtrlIncrement = 0.25F;
            this.edVerticalHome.Increment = 0.0625F;
            this.edVerticalHome.IntegerOnly = false;
            this.edVerticalHome.Location = new System.Drawing.Point(139, 47);
            this.edVerticalHome.Margin = new System.Windows.Forms.Padding(4);
            this.edVerticalHome.MaximumValue = 0F;
            this.edVerticalHome.MinimumValue = 0F;
            this.edVerticalHome.Name = "edVerticalHome";
            this.edVerticalHome.ReadOnly = false;
            this.edVerticalHome.SelectionLength = 0;
            this.edVerticalHome.Size = new System.Drawing.Size(92, 23);
            this.edVerticalHome.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edVerticalHome.TabIndex = 37;
            this.edVerticalHome.Tag = "7";
            this.edVerticalHome.Value = 0F;
            this.edVerticalHome.ValueString = "0";
            this.edVerticalHome.ValueChanged += new System.EventHandler(this.FactoryValueChanged);
            this.edVerticalHome.Enter += new System.EventHandler(this.ConfigToolFieldValue_Enter);
            // 
            // lblVerticalHome
            // 
            this.lblVerticalHome.AutoSize = true;
            this.lblVerticalHome.Location = new System.Drawing.Point(2, 49);
            this.lblVerticalHome.Name = "lblVerticalHome";
            this.lblVerticalHome.Size = new System.Drawing.Size(87, 16);
            this.lblVerticalHome.TabIndex = 36;
            this.lblVerticalHome.Text = "Vertical Home";
            // 
            // edHorizontalHome
            // 
            this.edHorizontalHome.AllowFractions = false;
            this.edHorizontalHome.AltIncrement = 0.01F;
            this.edHorizontalHome.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edHorizontalHome.ButtonsOnly = false;
            this.edHorizontalHome.ButtonsUseParentFont = false;
            this.edHorizontalHome.ButtonWidth = 18;
            this.edHorizontalHome.CtrlIncrement = 0.25F;
            this.edHorizontalHome.Increment = 0.0625F;
            this.edHorizontalHome.IntegerOnly = false;
            this.edHorizontalHome.Location = new System.Drawing.Point(139, 20);
            this.edHorizontalHome.Margin = new System.Windows.Forms.Padding(4);
            this.edHorizontalHome.MaximumValue = 0F;
            this.edHorizontalHome.MinimumValue = 0F;
            this.edHorizontalHome.Name = "edHorizontalHome";
            this.edHorizontalHome.ReadOnly = false;
            this.edHorizontalHome.SelectionLength = 1;
            this.edHorizontalHome.Size = new System.Drawing.Size(92, 23);
            this.edHorizontalHome.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edHorizontalHome.TabIndex = 35;
            this.edHorizontalHome.Tag = "6";
            this.edHorizontalHome.Value = 0F;
            this.edHorizontalHome.ValueString = "0";
            this.edHorizontalHome.ValueChanged += new System.EventHandler(this.FactoryValueChanged);
            this.edHorizontalHome.Enter += new System.EventHandler(this.ConfigToolFieldValue_Enter);
            // 
            // lblHorizontalHome
            // 
            this.lblHorizontalHome.AutoSize = true;
            this.lblHorizontalHome.Location = new System.Drawing.Point(2, 22);
            this.lblHorizontalHome.Name = "lblHorizontalHome";
            this.lblHorizontalHome.Size = new System.Drawing.Size(101, 16);
            this.lblHorizontalHome.TabIndex = 34;
            this.lblHorizontalHome.Text = "Horizontal Home";
            // 
            // pbTool
            // 
            this.pbTool.Location = new System.Drawing.Point(18, 253);
            this.pbTool.Name = "pbTool";
            this.pbTool.Size = new System.Drawing.Size(100, 100);
            this.pbTool.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbTool.TabIndex = 2;
            this.pbTool.TabStop = false;
            // 
            // edFlexDepthOffset
            // 
            this.edFlexDepthOffset.AllowFractions = false;
            this.edFlexDepthOffset.AltIncrement = 0.001F;
            this.edFlexDepthOffset.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edFlexDepthOffset.ButtonsOnly = false;
            this.edFlexDepthOffset.ButtonsUseParentFont = false;
            this.edFlexDepthOffset.ButtonWidth = 18;
            this.edFlexDepthOffset.CtrlIncrement = 0.01F;
            this.edFlexDepthOffset.Increment = 0.005F;
            this.edFlexDepthOffset.IntegerOnly = false;
            this.edFlexDepthOffset.Location = new System.Drawing.Point(139, 74);
            this.edFlexDepthOffset.Margin = new System.Windows.Forms.Padding(4);
            this.edFlexDepthOffset.MaximumValue = 6F;
            this.edFlexDepthOffset.MinimumValue = -6F;
            this.edFlexDepthOffset.Name = "edFlexDepthOffset";
            this.edFlexDepthOffset.ReadOnly = false;
            this.edFlexDepthOffset.SelectionLength = 0;
            this.edFlexDepthOffset.Size = new System.Drawing.Size(92, 23);
            this.edFlexDepthOffset.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edFlexDepthOffset.TabIndex = 38;
            this.edFlexDepthOffset.Tag = "11";
            this.edFlexDepthOffset.Value = 6F;
            this.edFlexDepthOffset.ValueString = "6";
            this.edFlexDepthOffset.Visible = false;
            this.edFlexDepthOffset.ValueChanged += new System.EventHandler(this.FactoryValueChanged);
            this.edFlexDepthOffset.Enter += new System.EventHandler(this.ConfigToolFieldValue_Enter);
            // 
            // edDepthBias
            // 
            this.edDepthBias.AllowFractions = false;
            this.edDepthBias.AltIncrement = 0.01F;
            this.edDepthBias.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edDepthBias.ButtonsOnly = false;
            this.edDepthBias.ButtonsUseParentFont = false;
            this.edDepthBias.ButtonWidth = 18;
            this.edDepthBias.CtrlIncrement = 1F;
            this.edDepthBias.Increment = 1F;
            this.edDepthBias.IntegerOnly = true;
            this.edDepthBias.Location = new System.Drawing.Point(139, 74);
            this.edDepthBias.Margin = new System.Windows.Forms.Padding(4);
            this.edDepthBias.MaximumValue = 0F;
            this.edDepthBias.MinimumValue = 0F;
            this.edDepthBias.Name = "edDepthBias";
            this.edDepthBias.ReadOnly = false;
            this.edDepthBias.SelectionLength = 0;
            this.edDepthBias.Size = new System.Drawing.Size(92, 23);
            this.edDepthBias.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edDepthBias.TabIndex = 39;
            this.edDepthBias.Tag = "8";
            this.edDepthBias.Value = 0F;
            this.edDepthBias.ValueString = "0";
            this.edDepthBias.ValueChanged += new System.EventHandler(this.FactoryValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BtnGlyph = null;
            this.btnCancel.BtnImage = null;
            this.btnCancel.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Checked = false;
            this.btnCancel.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FillColor = System.Drawing.Color.White;
            this.btnCancel.GlyphAlignment = Common.Controls.WizGlyphAlignment.Left;
            this.btnCancel.GlyphOffsetX = 0;
            this.btnCancel.GlyphOffsetY = 0;
            this.btnCancel.HoverColor = System.Drawing.Color.Blue;
            this.btnCancel.LabelOffsetX = 0;
            this.btnCancel.LabelOffsetY = 0;
            this.btnCancel.Location = new System.Drawing.Point(510, 390);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NumGlyphs = 1;
            this.btnCancel.PopupControl = null;
            this.btnCancel.PopupMenu = null;
            this.btnCancel.ShowCornerHighlight = false;
            this.btnCancel.SideTabCaption = "";
            this.btnCancel.Size = new System.Drawing.Size(136, 28);
            this.btnCancel.SplitPopupButton = false;
            this.btnCancel.SuppressPopupGlyph = false;
            this.btnCancel.TabDown = false;
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToggleOffText = "Off";
            this.btnCancel.ToggleOnText = "On";
            this.btnCancel.Type = Common.Controls.WizButtonType.Toggle;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BtnGlyph = null;
            this.btnOk.BtnImage = null;
            this.btnOk.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.Checked = false;
            this.btnOk.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(185)))), ((int)(((byte)(88)))));
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.GlyphAlignment = Common.Controls.WizGlyphAlignment.Left;
            this.btnOk.GlyphOffsetX = 0;
            this.btnOk.GlyphOffsetY = 0;
            this.btnOk.HoverColor = System.Drawing.Color.Blue;
            this.btnOk.LabelOffsetX = 0;
            this.btnOk.LabelOffsetY = 0;
            this.btnOk.Location = new System.Drawing.Point(342, 390);
            this.btnOk.Name = "btnOk";
            this.btnOk.NumGlyphs = 1;
            this.btnOk.PopupControl = null;
            this.btnOk.PopupMenu = null;
            this.btnOk.ShowCornerHighlight = false;
            this.btnOk.SideTabCaption = "";
            this.btnOk.Size = new System.Drawing.Size(136, 28);
            this.btnOk.SplitPopupButton = false;
            this.btnOk.SuppressPopupGlyph = false;
            this.btnOk.TabDown = false;
            this.btnOk.TabIndex = 30;
            this.btnOk.Text = "OK";
            this.btnOk.ToggleOffText = "Off";
            this.btnOk.ToggleOnText = "On";
            this.btnOk.Type = Common.Controls.WizButtonType.Toggle;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gbUserConfigs
            // 
            this.gbUserConfigs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbUserConfigs.Controls.Add(this.gbFactoryConfigs);
            this.gbUserConfigs.Controls.Add(this.wtUserConfigs);
            this.gbUserConfigs.Controls.Add(this.pbAdjust);
            this.gbUserConfigs.Controls.Add(this.lblViewFromFrontSide);
            this.gbUserConfigs.ForeColor = System.Drawing.Color.Black;
            this.gbUserConfigs.Location = new System.Drawing.Point(251, 24);
            this.gbUserConfigs.Name = "gbUserConfigs";
            this.gbUserConfigs.Size = new System.Drawing.Size(728, 353);
            this.gbUserConfigs.Style = Common.Controls.WizGroupBox.WizGroupBoxStyle.Standard;
            this.gbUserConfigs.TabIndex = 27;
            this.gbUserConfigs.TabStop = false;
            this.gbUserConfigs.Text = "User Configs";
            // 
            // gbFactoryConfigs
            // 
            this.gbFactoryConfigs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbFactoryConfigs.Controls.Add(this.btnDiag);
            this.gbFactoryConfigs.Controls.Add(this.wtFactoryConfigs);
            this.gbFactoryConfigs.Controls.Add(this.edFactoryStepsPerUnit);
            this.gbFactoryConfigs.Controls.Add(this.lblFactoryStepsPerUnit);
            this.gbFactoryConfigs.ForeColor = System.Drawing.Color.Black;
            this.gbFactoryConfigs.Location = new System.Drawing.Point(489, 0);
            this.gbFactoryConfigs.Name = "gbFactoryConfigs";
            this.gbFactoryConfigs.Size = new System.Drawing.Size(235, 353);
            this.gbFactoryConfigs.Style = Common.Controls.WizGroupBox.WizGroupBoxStyle.Standard;
            this.gbFactoryConfigs.TabIndex = 28;
            this.gbFactoryConfigs.TabStop = false;
            this.gbFactoryConfigs.Text = "Factory Configs";
            this.gbFactoryConfigs.Visible = false;
            // 
            // btnDiag
            // 
            this.btnDiag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDiag.BackColor = System.Drawing.Color.Transparent;
            this.btnDiag.BtnGlyph = null;
            this.btnDiag.BtnImage = null;
            this.btnDiag.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDiag.Checked = false;
            this.btnDiag.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDiag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDiag.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDiag.FillColor = System.Drawing.Color.White;
            this.btnDiag.GlyphAlignment = Common.Controls.WizGlyphAlignment.Left;
            this.btnDiag.GlyphOffsetX = 0;
            this.btnDiag.GlyphOffsetY = 0;
            this.btnDiag.HoverColor = System.Drawing.Color.Blue;
            this.btnDiag.LabelOffsetX = 0;
            this.btnDiag.LabelOffsetY = 0;
            this.btnDiag.Location = new System.Drawing.Point(28, 322);
            this.btnDiag.Name = "btnDiag";
            this.btnDiag.NumGlyphs = 1;
            this.btnDiag.PopupControl = null;
            this.btnDiag.PopupMenu = null;
            this.btnDiag.ShowCornerHighlight = false;
            this.btnDiag.SideTabCaption = "";
            this.btnDiag.Size = new System.Drawing.Size(181, 24);
            this.btnDiag.SplitPopupButton = false;
            this.btnDiag.SuppressPopupGlyph = false;
            this.btnDiag.TabDown = false;
            this.btnDiag.TabIndex = 43;
            this.btnDiag.Text = "Diagnostic Controls";
            this.btnDiag.ToggleOffText = "Off";
            this.btnDiag.ToggleOnText = "On";
            this.btnDiag.Type = Common.Controls.WizButtonType.Toggle;
            this.btnDiag.Click += new System.EventHandler(this.btnDiag_Click);
            // 
            // wtFactoryConfigs
            // 
            this.wtFactoryConfigs.Controls.Add(this.tpFactoryToolValues);
            this.wtFactoryConfigs.Controls.Add(this.tpFactoryDebossPenValues);
            this.wtFactoryConfigs.Location = new System.Drawing.Point(2, 44);
            this.wtFactoryConfigs.Name = "wtFactoryConfigs";
            this.wtFactoryConfigs.Padding = new System.Drawing.Point(10, 4);
            this.wtFactoryConfigs.SelectedIndex = 0;
            this.wtFactoryConfigs.ShowTabHeaders = false;
            this.wtFactoryConfigs.Size = new System.Drawing.Size(231, 188);
            this.wtFactoryConfigs.TabIndex = 36;
            this.wtFactoryConfigs.Type = Common.Controls.WizTabType.Standard;
            // 
            // tpFactoryToolValues
            // 
            this.tpFactoryToolValues.Controls.Add(this.edFactoryEdgeBias);
            this.tpFactoryToolValues.Controls.Add(this.lblFactoryEdgeBias);
            this.tpFactoryToolValues.Controls.Add(this.edFactoryRotation);
            this.tpFactoryToolValues.Controls.Add(this.lblFactoryRotation);
            this.tpFactoryToolValues.Controls.Add(this.edFactoryHeadAdjustment);
            this.tpFactoryToolValues.Controls.Add(this.lblFactoryHeadAdjustment);
            this.tpFactoryToolValues.Controls.Add(this.edFactoryOvercut);
            this.tpFactoryToolValues.Controls.Add(this.lblFactoryOvercut);
            this.tpFactoryToolValues.Controls.Add(this.edFactoryBackup);
            this.tpFactoryToolValues.Controls.Add(this.lblFactoryBackup);
            this.tpFactoryToolValues.Location = new System.Drawing.Point(0, 0);
            this.tpFactoryToolValues.Name = "tpFactoryToolValues";
            this.tpFactoryToolValues.Padding = new System.Windows.Forms.Padding(3);
            this.tpFactoryToolValues.Size = new System.Drawing.Size(231, 188);
            this.tpFactoryToolValues.TabIndex = 0;
            this.tpFactoryToolValues.Text = "tabPage1";
            // 
            // edFactoryEdgeBias
            // 
            this.edFactoryEdgeBias.AllowFractions = false;
            this.edFactoryEdgeBias.AltIncrement = 0.01F;
            this.edFactoryEdgeBias.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edFactoryEdgeBias.ButtonsOnly = false;
            this.edFactoryEdgeBias.ButtonsUseParentFont = false;
            this.edFactoryEdgeBias.ButtonWidth = 18;
            this.edFactoryEdgeBias.CtrlIncrement = 0.25F;
            this.edFactoryEdgeBias.Increment = 0.0625F;
            this.edFactoryEdgeBias.IntegerOnly = false;
            this.edFactoryEdgeBias.Location = new System.Drawing.Point(130, 111);
            this.edFactoryEdgeBias.Margin = new System.Windows.Forms.Padding(4);
            this.edFactoryEdgeBias.MaximumValue = 0F;
            this.edFactoryEdgeBias.MinimumValue = 0F;
            this.edFactoryEdgeBias.Name = "edFactoryEdgeBias";
            this.edFactoryEdgeBias.ReadOnly = false;
            this.edFactoryEdgeBias.SelectionLength = 0;
            this.edFactoryEdgeBias.Size = new System.Drawing.Size(92, 23);
            this.edFactoryEdgeBias.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edFactoryEdgeBias.TabIndex = 53;
            this.edFactoryEdgeBias.Tag = "12";
            this.edFactoryEdgeBias.Value = 0F;
            this.edFactoryEdgeBias.ValueString = "0";
            this.edFactoryEdgeBias.ValueChanged += new System.EventHandler(this.FactoryValueChanged);
            this.edFactoryEdgeBias.Enter += new System.EventHandler(this.ConfigToolFieldValue_Enter);
            // 
            // lblFactoryEdgeBias
            // 
            this.lblFactoryEdgeBias.AutoSize = true;
            this.lblFactoryEdgeBias.Location = new System.Drawing.Point(8, 113);
            this.lblFactoryEdgeBias.Name = "lblFactoryEdgeBias";
            this.lblFactoryEdgeBias.Size = new System.Drawing.Size(62, 16);
            this.lblFactoryEdgeBias.TabIndex = 52;
            this.lblFactoryEdgeBias.Text = "Edge Bias";
            // 
            // edFactoryRotation
            // 
            this.edFactoryRotation.AllowFractions = false;
            this.edFactoryRotation.AltIncrement = 0.01F;
            this.edFactoryRotation.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edFactoryRotation.ButtonsOnly = false;
            this.edFactoryRotation.ButtonsUseParentFont = false;
            this.edFactoryRotation.ButtonWidth = 18;
            this.edFactoryRotation.CtrlIncrement = 1F;
            this.edFactoryRotation.Increment = 1F;
            this.edFactoryRotation.IntegerOnly = true;
            this.edFactoryRotation.Location = new System.Drawing.Point(130, 84);
            this.edFactoryRotation.Margin = new System.Windows.Forms.Padding(4);
            this.edFactoryRotation.MaximumValue = 0F;
            this.edFactoryRotation.MinimumValue = 0F;
            this.edFactoryRotation.Name = "edFactoryRotation";
            this.edFactoryRotation.ReadOnly = false;
            this.edFactoryRotation.SelectionLength = 0;
            this.edFactoryRotation.Size = new System.Drawing.Size(92, 23);
            this.edFactoryRotation.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edFactoryRotation.TabIndex = 51;
            this.edFactoryRotation.Tag = "5";
            this.edFactoryRotation.Value = 0F;
            this.edFactoryRotation.ValueString = "0";
            this.edFactoryRotation.ValueChanged += new System.EventHandler(this.FactoryValueChanged);
            this.edFactoryRotation.Enter += new System.EventHandler(this.ConfigToolFieldValue_Enter);
            // 
            // lblFactoryRotation
            // 
            this.lblFactoryRotation.AutoSize = true;
            this.lblFactoryRotation.Location = new System.Drawing.Point(8, 86);
            this.lblFactoryRotation.Name = "lblFactoryRotation";
            this.lblFactoryRotation.Size = new System.Drawing.Size(54, 16);
            this.lblFactoryRotation.TabIndex = 50;
            this.lblFactoryRotation.Text = "Rotation";
            // 
            // edFactoryHeadAdjustment
            // 
            this.edFactoryHeadAdjustment.AllowFractions = false;
            this.edFactoryHeadAdjustment.AltIncrement = 0.01F;
            this.edFactoryHeadAdjustment.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edFactoryHeadAdjustment.ButtonsOnly = false;
            this.edFactoryHeadAdjustment.ButtonsUseParentFont = false;
            this.edFactoryHeadAdjustment.ButtonWidth = 18;
            this.edFactoryHeadAdjustment.CtrlIncrement = 0.25F;
            this.edFactoryHeadAdjustment.Increment = 0.0625F;
            this.edFactoryHeadAdjustment.IntegerOnly = false;
            this.edFactoryHeadAdjustment.Location = new System.Drawing.Point(130, 57);
            this.edFactoryHeadAdjustment.Margin = new System.Windows.Forms.Padding(4);
            this.edFactoryHeadAdjustment.MaximumValue = 0F;
            this.edFactoryHeadAdjustment.MinimumValue = 0F;
            this.edFactoryHeadAdjustment.Name = "edFactoryHeadAdjustment";
            this.edFactoryHeadAdjustment.ReadOnly = false;
            this.edFactoryHeadAdjustment.SelectionLength = 0;
            this.edFactoryHeadAdjustment.Size = new System.Drawing.Size(92, 23);
            this.edFactoryHeadAdjustment.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edFactoryHeadAdjustment.TabIndex = 49;
            this.edFactoryHeadAdjustment.Tag = "4";
            this.edFactoryHeadAdjustment.Value = 0F;
            this.edFactoryHeadAdjustment.ValueString = "0";
            this.edFactoryHeadAdjustment.ValueChanged += new System.EventHandler(this.FactoryValueChanged);
            this.edFactoryHeadAdjustment.Enter += new System.EventHandler(this.ConfigToolFieldValue_Enter);
            // 
            // lblFactoryHeadAdjustment
            // 
            this.lblFactoryHeadAdjustment.AutoSize = true;
            this.lblFactoryHeadAdjustment.Location = new System.Drawing.Point(8, 59);
            this.lblFactoryHeadAdjustment.Name = "lblFactoryHeadAdjustment";
            this.lblFactoryHeadAdjustment.Size = new System.Drawing.Size(105, 16);
            this.lblFactoryHeadAdjustment.TabIndex = 48;
            this.lblFactoryHeadAdjustment.Text = "Head Adjustment";
            // 
            // edFactoryOvercut
            // 
            this.edFactoryOvercut.AllowFractions = false;
            this.edFactoryOvercut.AltIncrement = 0.01F;
            this.edFactoryOvercut.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edFactoryOvercut.ButtonsOnly = false;
            this.edFactoryOvercut.ButtonsUseParentFont = false;
            this.edFactoryOvercut.ButtonWidth = 18;
            this.edFactoryOvercut.CtrlIncrement = 0.25F;
            this.edFactoryOvercut.Increment = 0.0625F;
            this.edFactoryOvercut.IntegerOnly = false;
            this.edFactoryOvercut.Location = new System.Drawing.Point(130, 30);
            this.edFactoryOvercut.Margin = new System.Windows.Forms.Padding(4);
            this.edFactoryOvercut.MaximumValue = 0F;
            this.edFactoryOvercut.MinimumValue = 0F;
            this.edFactoryOvercut.Name = "edFactoryOvercut";
            this.edFactoryOvercut.ReadOnly = false;
            this.edFactoryOvercut.SelectionLength = 0;
            this.edFactoryOvercut.Size = new System.Drawing.Size(92, 23);
            this.edFactoryOvercut.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edFactoryOvercut.TabIndex = 47;
            this.edFactoryOvercut.Tag = "3";
            this.edFactoryOvercut.Value = 0F;
            this.edFactoryOvercut.ValueString = "0";
            this.edFactoryOvercut.ValueChanged += new System.EventHandler(this.FactoryValueChanged);
            this.edFactoryOvercut.Enter += new System.EventHandler(this.ConfigToolFieldValue_Enter);
            // 
            // lblFactoryOvercut
            // 
            this.lblFactoryOvercut.AutoSize = true;
            this.lblFactoryOvercut.Location = new System.Drawing.Point(8, 32);
            this.lblFactoryOvercut.Name = "lblFactoryOvercut";
            this.lblFactoryOvercut.Size = new System.Drawing.Size(51, 16);
            this.lblFactoryOvercut.TabIndex = 46;
            this.lblFactoryOvercut.Text = "Overcut";
            // 
            // edFactoryBackup
            // 
            this.edFactoryBackup.AllowFractions = false;
            this.edFactoryBackup.AltIncrement = 0.01F;
            this.edFactoryBackup.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edFactoryBackup.ButtonsOnly = false;
            this.edFactoryBackup.ButtonsUseParentFont = false;
            this.edFactoryBackup.ButtonWidth = 18;
            this.edFactoryBackup.CtrlIncrement = 0.25F;
            this.edFactoryBackup.Increment = 0.0625F;
            this.edFactoryBackup.IntegerOnly = false;
            this.edFactoryBackup.Location = new System.Drawing.Point(130, 3);
            this.edFactoryBackup.Margin = new System.Windows.Forms.Padding(4);
            this.edFactoryBackup.MaximumValue = 0F;
            this.edFactoryBackup.MinimumValue = 0F;
            this.edFactoryBackup.Name = "edFactoryBackup";
            this.edFactoryBackup.ReadOnly = false;
            this.edFactoryBackup.SelectionLength = 1;
            this.edFactoryBackup.Size = new System.Drawing.Size(92, 23);
            this.edFactoryBackup.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edFactoryBackup.TabIndex = 45;
            this.edFactoryBackup.Tag = "2";
            this.edFactoryBackup.Value = 0F;
            this.edFactoryBackup.ValueString = "0";
            this.edFactoryBackup.ValueChanged += new System.EventHandler(this.FactoryValueChanged);
            this.edFactoryBackup.Enter += new System.EventHandler(this.ConfigToolFieldValue_Enter);
            // 
            // lblFactoryBackup
            // 
            this.lblFactoryBackup.AutoSize = true;
            this.lblFactoryBackup.Location = new System.Drawing.Point(8, 5);
            this.lblFactoryBackup.Name = "lblFactoryBackup";
            this.lblFactoryBackup.Size = new System.Drawing.Size(47, 16);
            this.lblFactoryBackup.TabIndex = 44;
            this.lblFactoryBackup.Text = "Backup";
            // 
            // tpFactoryDebossPenValues
            // 
            this.tpFactoryDebossPenValues.Controls.Add(this.edFactoryOvershoot);
            this.tpFactoryDebossPenValues.Controls.Add(this.lblFactoryOvershoot);
            this.tpFactoryDebossPenValues.Controls.Add(this.edFactoryOpeningAdjustment);
            this.tpFactoryDebossPenValues.Controls.Add(this.lblFactoryOpeningAdjustment);
            this.tpFactoryDebossPenValues.Controls.Add(this.edFactoryYAdjustment);
            this.tpFactoryDebossPenValues.Controls.Add(this.lblFactoryYAdjustment);
            this.tpFactoryDebossPenValues.Controls.Add(this.edFactoryXAdjustment);
            this.tpFactoryDebossPenValues.Controls.Add(this.lblFactoryXAdjustment);
            this.tpFactoryDebossPenValues.Location = new System.Drawing.Point(0, 0);
            this.tpFactoryDebossPenValues.Name = "tpFactoryDebossPenValues";
            this.tpFactoryDebossPenValues.Padding = new System.Windows.Forms.Padding(3);
            this.tpFactoryDebossPenValues.Size = new System.Drawing.Size(231, 188);
            this.tpFactoryDebossPenValues.TabIndex = 1;
            this.tpFactoryDebossPenValues.Text = "tabPage2";
            // 
            // edFactoryOvershoot
            // 
            this.edFactoryOvershoot.AllowFractions = false;
            this.edFactoryOvershoot.AltIncrement = 0.01F;
            this.edFactoryOvershoot.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edFactoryOvershoot.ButtonsOnly = false;
            this.edFactoryOvershoot.ButtonsUseParentFont = false;
            this.edFactoryOvershoot.ButtonWidth = 18;
            this.edFactoryOvershoot.CtrlIncrement = 1F;
            this.edFactoryOvershoot.Increment = 1F;
            this.edFactoryOvershoot.IntegerOnly = true;
            this.edFactoryOvershoot.Location = new System.Drawing.Point(130, 84);
            this.edFactoryOvershoot.Margin = new System.Windows.Forms.Padding(4);
            this.edFactoryOvershoot.MaximumValue = 0F;
            this.edFactoryOvershoot.MinimumValue = 0F;
            this.edFactoryOvershoot.Name = "edFactoryOvershoot";
            this.edFactoryOvershoot.ReadOnly = false;
            this.edFactoryOvershoot.SelectionLength = 0;
            this.edFactoryOvershoot.Size = new System.Drawing.Size(92, 23);
            this.edFactoryOvershoot.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edFactoryOvershoot.TabIndex = 43;
            this.edFactoryOvershoot.Tag = "5";
            this.edFactoryOvershoot.Value = 0F;
            this.edFactoryOvershoot.ValueString = "0";
            this.edFactoryOvershoot.ValueChanged += new System.EventHandler(this.FactoryValueChanged);
            // 
            // lblFactoryOvershoot
            // 
            this.lblFactoryOvershoot.AutoSize = true;
            this.lblFactoryOvershoot.Location = new System.Drawing.Point(8, 86);
            this.lblFactoryOvershoot.Name = "lblFactoryOvershoot";
            this.lblFactoryOvershoot.Size = new System.Drawing.Size(65, 16);
            this.lblFactoryOvershoot.TabIndex = 42;
            this.lblFactoryOvershoot.Text = "Overshoot";
            // 
            // edFactoryOpeningAdjustment
            // 
            this.edFactoryOpeningAdjustment.AllowFractions = false;
            this.edFactoryOpeningAdjustment.AltIncrement = 0.01F;
            this.edFactoryOpeningAdjustment.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edFactoryOpeningAdjustment.ButtonsOnly = false;
            this.edFactoryOpeningAdjustment.ButtonsUseParentFont = false;
            this.edFactoryOpeningAdjustment.ButtonWidth = 18;
            this.edFactoryOpeningAdjustment.CtrlIncrement = 0.25F;
            this.edFactoryOpeningAdjustment.Increment = 0.0625F;
            this.edFactoryOpeningAdjustment.IntegerOnly = false;
            this.edFactoryOpeningAdjustment.Location = new System.Drawing.Point(130, 57);
            this.edFactoryOpeningAdjustment.Margin = new System.Windows.Forms.Padding(4);
            this.edFactoryOpeningAdjustment.MaximumValue = 0F;
            this.edFactoryOpeningAdjustment.MinimumValue = 0F;
            this.edFactoryOpeningAdjustment.Name = "edFactoryOpeningAdjustment";
            this.edFactoryOpeningAdjustment.ReadOnly = false;
            this.edFactoryOpeningAdjustment.SelectionLength = 0;
            this.edFactoryOpeningAdjustment.Size = new System.Drawing.Size(92, 23);
            this.edFactoryOpeningAdjustment.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edFactoryOpeningAdjustment.TabIndex = 41;
            this.edFactoryOpeningAdjustment.Tag = "4";
            this.edFactoryOpeningAdjustment.Value = 0F;
            this.edFactoryOpeningAdjustment.ValueString = "0";
            this.edFactoryOpeningAdjustment.ValueChanged += new System.EventHandler(this.FactoryValueChanged);
            // 
            // lblFactoryOpeningAdjustment
            // 
            this.lblFactoryOpeningAdjustment.AutoSize = true;
            this.lblFactoryOpeningAdjustment.Location = new System.Drawing.Point(8, 59);
            this.lblFactoryOpeningAdjustment.Name = "lblFactoryOpeningAdjustment";
            this.lblFactoryOpeningAdjustment.Size = new System.Drawing.Size(77, 16);
            this.lblFactoryOpeningAdjustment.TabIndex = 40;
            this.lblFactoryOpeningAdjustment.Text = "Opening Adj";
            // 
            // edFactoryYAdjustment
            // 
            this.edFactoryYAdjustment.AllowFractions = false;
            this.edFactoryYAdjustment.AltIncrement = 0.01F;
            this.edFactoryYAdjustment.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edFactoryYAdjustment.ButtonsOnly = false;
            this.edFactoryYAdjustment.ButtonsUseParentFont = false;
            this.edFactoryYAdjustment.ButtonWidth = 18;
            this.edFactoryYAdjustment.CtrlIncrement = 0.25F;
            this.edFactoryYAdjustment.Increment = 0.0625F;
            this.edFactoryYAdjustment.IntegerOnly = false;
            this.edFactoryYAdjustment.Location = new System.Drawing.Point(130, 30);
            this.edFactoryYAdjustment.Margin = new System.Windows.Forms.Padding(4);
            this.edFactoryYAdjustment.MaximumValue = 0F;
            this.edFactoryYAdjustment.MinimumValue = 0F;
            this.edFactoryYAdjustment.Name = "edFactoryYAdjustment";
            this.edFactoryYAdjustment.ReadOnly = false;
            this.edFactoryYAdjustment.SelectionLength = 0;
            this.edFactoryYAdjustment.Size = new System.Drawing.Size(92, 23);
            this.edFactoryYAdjustment.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edFactoryYAdjustment.TabIndex = 39;
            this.edFactoryYAdjustment.Tag = "3";
            this.edFactoryYAdjustment.Value = 0F;
            this.edFactoryYAdjustment.ValueString = "0";
            this.edFactoryYAdjustment.ValueChanged += new System.EventHandler(this.FactoryValueChanged);
            // 
            // lblFactoryYAdjustment
            // 
            this.lblFactoryYAdjustment.AutoSize = true;
            this.lblFactoryYAdjustment.Location = new System.Drawing.Point(8, 32);
            this.lblFactoryYAdjustment.Name = "lblFactoryYAdjustment";
            this.lblFactoryYAdjustment.Size = new System.Drawing.Size(83, 16);
            this.lblFactoryYAdjustment.TabIndex = 38;
            this.lblFactoryYAdjustment.Text = "Y Adjustment";
            // 
            // edFactoryXAdjustment
            // 
            this.edFactoryXAdjustment.AllowFractions = false;
            this.edFactoryXAdjustment.AltIncrement = 0.01F;
            this.edFactoryXAdjustment.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edFactoryXAdjustment.ButtonsOnly = false;
            this.edFactoryXAdjustment.ButtonsUseParentFont = false;
            this.edFactoryXAdjustment.ButtonWidth = 18;
            this.edFactoryXAdjustment.CtrlIncrement = 0.25F;
            this.edFactoryXAdjustment.Increment = 0.0625F;
            this.edFactoryXAdjustment.IntegerOnly = false;
            this.edFactoryXAdjustment.Location = new System.Drawing.Point(130, 3);
            this.edFactoryXAdjustment.Margin = new System.Windows.Forms.Padding(4);
            this.edFactoryXAdjustment.MaximumValue = 0F;
            this.edFactoryXAdjustment.MinimumValue = 0F;
            this.edFactoryXAdjustment.Name = "edFactoryXAdjustment";
            this.edFactoryXAdjustment.ReadOnly = false;
            this.edFactoryXAdjustment.SelectionLength = 1;
            this.edFactoryXAdjustment.Size = new System.Drawing.Size(92, 23);
            this.edFactoryXAdjustment.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edFactoryXAdjustment.TabIndex = 37;
            this.edFactoryXAdjustment.Tag = "2";
            this.edFactoryXAdjustment.Value = 0F;
            this.edFactoryXAdjustment.ValueString = "0";
            this.edFactoryXAdjustment.ValueChanged += new System.EventHandler(this.FactoryValueChanged);
            // 
            // lblFactoryXAdjustment
            // 
            this.lblFactoryXAdjustment.AutoSize = true;
            this.lblFactoryXAdjustment.Location = new System.Drawing.Point(8, 5);
            this.lblFactoryXAdjustment.Name = "lblFactoryXAdjustment";
            this.lblFactoryXAdjustment.Size = new System.Drawing.Size(84, 16);
            this.lblFactoryXAdjustment.TabIndex = 36;
            this.lblFactoryXAdjustment.Text = "X Adjustment";
            // 
            // edFactoryStepsPerUnit
            // 
            this.edFactoryStepsPerUnit.AllowFractions = false;
            this.edFactoryStepsPerUnit.AltIncrement = 0.01F;
            this.edFactoryStepsPerUnit.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edFactoryStepsPerUnit.ButtonsOnly = false;
            this.edFactoryStepsPerUnit.ButtonsUseParentFont = false;
            this.edFactoryStepsPerUnit.ButtonWidth = 18;
            this.edFactoryStepsPerUnit.CtrlIncrement = 0.25F;
            this.edFactoryStepsPerUnit.Increment = 0.0625F;
            this.edFactoryStepsPerUnit.IntegerOnly = false;
            this.edFactoryStepsPerUnit.Location = new System.Drawing.Point(132, 20);
            this.edFactoryStepsPerUnit.Margin = new System.Windows.Forms.Padding(4);
            this.edFactoryStepsPerUnit.MaximumValue = 0F;
            this.edFactoryStepsPerUnit.MinimumValue = 0F;
            this.edFactoryStepsPerUnit.Name = "edFactoryStepsPerUnit";
            this.edFactoryStepsPerUnit.ReadOnly = true;
            this.edFactoryStepsPerUnit.SelectionLength = 0;
            this.edFactoryStepsPerUnit.Size = new System.Drawing.Size(92, 23);
            this.edFactoryStepsPerUnit.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edFactoryStepsPerUnit.TabIndex = 27;
            this.edFactoryStepsPerUnit.Tag = "1";
            this.edFactoryStepsPerUnit.Value = 0F;
            this.edFactoryStepsPerUnit.ValueString = "0";
            this.edFactoryStepsPerUnit.Enter += new System.EventHandler(this.ConfigToolFieldValue_Enter);
            // 
            // lblFactoryStepsPerUnit
            // 
            this.lblFactoryStepsPerUnit.AutoSize = true;
            this.lblFactoryStepsPerUnit.Location = new System.Drawing.Point(10, 22);
            this.lblFactoryStepsPerUnit.Name = "lblFactoryStepsPerUnit";
            this.lblFactoryStepsPerUnit.Size = new System.Drawing.Size(88, 16);
            this.lblFactoryStepsPerUnit.TabIndex = 26;
            this.lblFactoryStepsPerUnit.Text = "Steps Per Unit";
            // 
            // wtUserConfigs
            // 
            this.wtUserConfigs.Controls.Add(this.tpDebossPenValues);
            this.wtUserConfigs.Controls.Add(this.tpToolValues);
            this.wtUserConfigs.Controls.Add(this.tpCreaseValues);
            this.wtUserConfigs.Location = new System.Drawing.Point(6, 22);
            this.wtUserConfigs.Name = "wtUserConfigs";
            this.wtUserConfigs.Padding = new System.Drawing.Point(10, 4);
            this.wtUserConfigs.SelectedIndex = 0;
            this.wtUserConfigs.ShowTabHeaders = false;
            this.wtUserConfigs.Size = new System.Drawing.Size(271, 328);
            this.wtUserConfigs.TabIndex = 31;
            this.wtUserConfigs.Type = Common.Controls.WizTabType.Standard;
            // 
            // tpDebossPenValues
            // 
            this.tpDebossPenValues.Controls.Add(this.pbOvershoot);
            this.tpDebossPenValues.Controls.Add(this.btnInstallPen);
            this.tpDebossPenValues.Controls.Add(this.cbUnplunge);
            this.tpDebossPenValues.Controls.Add(this.edOvershoot);
            this.tpDebossPenValues.Controls.Add(this.lblOvershoot);
            this.tpDebossPenValues.Controls.Add(this.edCornerPause);
            this.tpDebossPenValues.Controls.Add(this.lblCornerPause);
            this.tpDebossPenValues.Controls.Add(this.edDepthSetting);
            this.tpDebossPenValues.Controls.Add(this.lblDepthSetting);
            this.tpDebossPenValues.Controls.Add(this.edDBOpeningAdjustment);
            this.tpDebossPenValues.Controls.Add(this.lblDBOpeningAdjustment);
            this.tpDebossPenValues.Controls.Add(this.edVerticalAdjustment);
            this.tpDebossPenValues.Controls.Add(this.lblVerticalAdjustment);
            this.tpDebossPenValues.Controls.Add(this.edHorizontalAdjustment);
            this.tpDebossPenValues.Controls.Add(this.lblHorizontalAdjustment);
            this.tpDebossPenValues.Controls.Add(this.cbDebossCartridge);
            this.tpDebossPenValues.Controls.Add(this.lblCartridge);
            this.tpDebossPenValues.Location = new System.Drawing.Point(0, 0);
            this.tpDebossPenValues.Name = "tpDebossPenValues";
            this.tpDebossPenValues.Padding = new System.Windows.Forms.Padding(3);
            this.tpDebossPenValues.Size = new System.Drawing.Size(271, 328);
            this.tpDebossPenValues.TabIndex = 1;
            this.tpDebossPenValues.Text = "tabPage2";
            // 
            // pbOvershoot
            // 
            this.pbOvershoot.Image = global::Torriro.Designer.CutPreview.Properties.Resources.Overshoot;
            this.pbOvershoot.Location = new System.Drawing.Point(145, 194);
            this.pbOvershoot.Name = "pbOvershoot";
            this.pbOvershoot.Size = new System.Drawing.Size(20, 20);
            this.pbOvershoot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbOvershoot.TabIndex = 36;
            this.pbOvershoot.TabStop = false;
            // 
            // btnInstallPen
            // 
            this.btnInstallPen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInstallPen.BackColor = System.Drawing.Color.Transparent;
            this.btnInstallPen.BtnGlyph = null;
            this.btnInstallPen.BtnImage = null;
            this.btnInstallPen.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnInstallPen.Checked = false;
            this.btnInstallPen.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnInstallPen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstallPen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnInstallPen.FillColor = System.Drawing.Color.White;
            this.btnInstallPen.GlyphAlignment = Common.Controls.WizGlyphAlignment.Left;
            this.btnInstallPen.GlyphOffsetX = 0;
            this.btnInstallPen.GlyphOffsetY = 0;
            this.btnInstallPen.HoverColor = System.Drawing.Color.Blue;
            this.btnInstallPen.LabelOffsetX = 0;
            this.btnInstallPen.LabelOffsetY = 0;
            this.btnInstallPen.Location = new System.Drawing.Point(70, 268);
            this.btnInstallPen.Name = "btnInstallPen";
            this.btnInstallPen.NumGlyphs = 1;
            this.btnInstallPen.PopupControl = null;
            this.btnInstallPen.PopupMenu = null;
            this.btnInstallPen.ShowCornerHighlight = false;
            this.btnInstallPen.SideTabCaption = "";
            this.btnInstallPen.Size = new System.Drawing.Size(130, 23);
            this.btnInstallPen.SplitPopupButton = false;
            this.btnInstallPen.SuppressPopupGlyph = false;
            this.btnInstallPen.TabDown = false;
            this.btnInstallPen.TabIndex = 30;
            this.btnInstallPen.Text = "Install Pen";
            this.btnInstallPen.ToggleOffText = "Off";
            this.btnInstallPen.ToggleOnText = "On";
            this.btnInstallPen.Type = Common.Controls.WizButtonType.Toggle;
            this.btnInstallPen.Click += new System.EventHandler(this.btnInstallPen_Click);
            // 
            // cbUnplunge
            // 
            this.cbUnplunge.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbUnplunge.Location = new System.Drawing.Point(7, 221);
            this.cbUnplunge.Name = "cbUnplunge";
            this.cbUnplunge.Size = new System.Drawing.Size(179, 20);
            this.cbUnplunge.TabIndex = 28;
            this.cbUnplunge.Tag = "7";
            this.cbUnplunge.Text = "Unplunge";
            this.cbUnplunge.UseVisualStyleBackColor = true;
            this.cbUnplunge.CheckedChanged += new System.EventHandler(this.ConfigValueChanged);
            // 
            // edOvershoot
            // 
            this.edOvershoot.AllowFractions = false;
            this.edOvershoot.AltIncrement = 0.01F;
            this.edOvershoot.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edOvershoot.ButtonsOnly = false;
            this.edOvershoot.ButtonsUseParentFont = false;
            this.edOvershoot.ButtonWidth = 18;
            this.edOvershoot.CtrlIncrement = 0.25F;
            this.edOvershoot.Increment = 0.0625F;
            this.edOvershoot.IntegerOnly = false;
            this.edOvershoot.Location = new System.Drawing.Point(172, 192);
            this.edOvershoot.Margin = new System.Windows.Forms.Padding(4);
            this.edOvershoot.MaximumValue = 0F;
            this.edOvershoot.MinimumValue = 0F;
            this.edOvershoot.Name = "edOvershoot";
            this.edOvershoot.ReadOnly = false;
            this.edOvershoot.SelectionLength = 0;
            this.edOvershoot.Size = new System.Drawing.Size(92, 23);
            this.edOvershoot.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edOvershoot.TabIndex = 27;
            this.edOvershoot.Tag = "6";
            this.edOvershoot.Value = 0F;
            this.edOvershoot.ValueString = "0";
            this.edOvershoot.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edOvershoot.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblOvershoot
            // 
            this.lblOvershoot.AutoSize = true;
            this.lblOvershoot.Location = new System.Drawing.Point(7, 194);
            this.lblOvershoot.Name = "lblOvershoot";
            this.lblOvershoot.Size = new System.Drawing.Size(65, 16);
            this.lblOvershoot.TabIndex = 26;
            this.lblOvershoot.Text = "Overshoot";
            // 
            // edCornerPause
            // 
            this.edCornerPause.AllowFractions = false;
            this.edCornerPause.AltIncrement = 0.01F;
            this.edCornerPause.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edCornerPause.ButtonsOnly = false;
            this.edCornerPause.ButtonsUseParentFont = false;
            this.edCornerPause.ButtonWidth = 18;
            this.edCornerPause.CtrlIncrement = 1F;
            this.edCornerPause.Increment = 1F;
            this.edCornerPause.IntegerOnly = true;
            this.edCornerPause.Location = new System.Drawing.Point(172, 165);
            this.edCornerPause.Margin = new System.Windows.Forms.Padding(4);
            this.edCornerPause.MaximumValue = 0F;
            this.edCornerPause.MinimumValue = 0F;
            this.edCornerPause.Name = "edCornerPause";
            this.edCornerPause.ReadOnly = false;
            this.edCornerPause.SelectionLength = 0;
            this.edCornerPause.Size = new System.Drawing.Size(92, 23);
            this.edCornerPause.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edCornerPause.TabIndex = 25;
            this.edCornerPause.Tag = "5";
            this.edCornerPause.Value = 0F;
            this.edCornerPause.ValueString = "0";
            this.edCornerPause.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edCornerPause.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblCornerPause
            // 
            this.lblCornerPause.AutoSize = true;
            this.lblCornerPause.Location = new System.Drawing.Point(7, 167);
            this.lblCornerPause.Name = "lblCornerPause";
            this.lblCornerPause.Size = new System.Drawing.Size(84, 16);
            this.lblCornerPause.TabIndex = 24;
            this.lblCornerPause.Text = "Corner Pause";
            // 
            // edDepthSetting
            // 
            this.edDepthSetting.AllowFractions = false;
            this.edDepthSetting.AltIncrement = 0.01F;
            this.edDepthSetting.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edDepthSetting.ButtonsOnly = false;
            this.edDepthSetting.ButtonsUseParentFont = false;
            this.edDepthSetting.ButtonWidth = 18;
            this.edDepthSetting.CtrlIncrement = 1F;
            this.edDepthSetting.Increment = 1F;
            this.edDepthSetting.IntegerOnly = true;
            this.edDepthSetting.Location = new System.Drawing.Point(172, 138);
            this.edDepthSetting.Margin = new System.Windows.Forms.Padding(4);
            this.edDepthSetting.MaximumValue = 0F;
            this.edDepthSetting.MinimumValue = 0F;
            this.edDepthSetting.Name = "edDepthSetting";
            this.edDepthSetting.ReadOnly = false;
            this.edDepthSetting.SelectionLength = 0;
            this.edDepthSetting.Size = new System.Drawing.Size(92, 23);
            this.edDepthSetting.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edDepthSetting.TabIndex = 23;
            this.edDepthSetting.Tag = "4";
            this.edDepthSetting.Value = 0F;
            this.edDepthSetting.ValueString = "0";
            this.edDepthSetting.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edDepthSetting.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblDepthSetting
            // 
            this.lblDepthSetting.AutoSize = true;
            this.lblDepthSetting.Location = new System.Drawing.Point(8, 140);
            this.lblDepthSetting.Name = "lblDepthSetting";
            this.lblDepthSetting.Size = new System.Drawing.Size(84, 16);
            this.lblDepthSetting.TabIndex = 22;
            this.lblDepthSetting.Text = "Depth Setting";
            // 
            // edDBOpeningAdjustment
            // 
            this.edDBOpeningAdjustment.AllowFractions = false;
            this.edDBOpeningAdjustment.AltIncrement = 0.01F;
            this.edDBOpeningAdjustment.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edDBOpeningAdjustment.ButtonsOnly = false;
            this.edDBOpeningAdjustment.ButtonsUseParentFont = false;
            this.edDBOpeningAdjustment.ButtonWidth = 18;
            this.edDBOpeningAdjustment.CtrlIncrement = 0.25F;
            this.edDBOpeningAdjustment.Increment = 0.0625F;
            this.edDBOpeningAdjustment.IntegerOnly = false;
            this.edDBOpeningAdjustment.Location = new System.Drawing.Point(172, 111);
            this.edDBOpeningAdjustment.Margin = new System.Windows.Forms.Padding(4);
            this.edDBOpeningAdjustment.MaximumValue = 0F;
            this.edDBOpeningAdjustment.MinimumValue = 0F;
            this.edDBOpeningAdjustment.Name = "edDBOpeningAdjustment";
            this.edDBOpeningAdjustment.ReadOnly = false;
            this.edDBOpeningAdjustment.SelectionLength = 0;
            this.edDBOpeningAdjustment.Size = new System.Drawing.Size(92, 23);
            this.edDBOpeningAdjustment.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edDBOpeningAdjustment.TabIndex = 21;
            this.edDBOpeningAdjustment.Tag = "3";
            this.edDBOpeningAdjustment.Value = 0F;
            this.edDBOpeningAdjustment.ValueString = "0";
            this.edDBOpeningAdjustment.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edDBOpeningAdjustment.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblDBOpeningAdjustment
            // 
            this.lblDBOpeningAdjustment.AutoSize = true;
            this.lblDBOpeningAdjustment.Location = new System.Drawing.Point(7, 113);
            this.lblDBOpeningAdjustment.Name = "lblDBOpeningAdjustment";
            this.lblDBOpeningAdjustment.Size = new System.Drawing.Size(123, 16);
            this.lblDBOpeningAdjustment.TabIndex = 20;
            this.lblDBOpeningAdjustment.Text = "Opening Adjustment";
            // 
            // edVerticalAdjustment
            // 
            this.edVerticalAdjustment.AllowFractions = false;
            this.edVerticalAdjustment.AltIncrement = 0.01F;
            this.edVerticalAdjustment.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edVerticalAdjustment.ButtonsOnly = false;
            this.edVerticalAdjustment.ButtonsUseParentFont = false;
            this.edVerticalAdjustment.ButtonWidth = 18;
            this.edVerticalAdjustment.CtrlIncrement = 0.25F;
            this.edVerticalAdjustment.Increment = 0.0625F;
            this.edVerticalAdjustment.IntegerOnly = false;
            this.edVerticalAdjustment.Location = new System.Drawing.Point(172, 84);
            this.edVerticalAdjustment.Margin = new System.Windows.Forms.Padding(4);
            this.edVerticalAdjustment.MaximumValue = 0F;
            this.edVerticalAdjustment.MinimumValue = 0F;
            this.edVerticalAdjustment.Name = "edVerticalAdjustment";
            this.edVerticalAdjustment.ReadOnly = false;
            this.edVerticalAdjustment.SelectionLength = 0;
            this.edVerticalAdjustment.Size = new System.Drawing.Size(92, 23);
            this.edVerticalAdjustment.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edVerticalAdjustment.TabIndex = 19;
            this.edVerticalAdjustment.Tag = "2";
            this.edVerticalAdjustment.Value = 0F;
            this.edVerticalAdjustment.ValueString = "0";
            this.edVerticalAdjustment.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edVerticalAdjustment.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblVerticalAdjustment
            // 
            this.lblVerticalAdjustment.AutoSize = true;
            this.lblVerticalAdjustment.Location = new System.Drawing.Point(7, 86);
            this.lblVerticalAdjustment.Name = "lblVerticalAdjustment";
            this.lblVerticalAdjustment.Size = new System.Drawing.Size(119, 16);
            this.lblVerticalAdjustment.TabIndex = 18;
            this.lblVerticalAdjustment.Text = "Vertical Adjustment";
            // 
            // edHorizontalAdjustment
            // 
            this.edHorizontalAdjustment.AllowFractions = false;
            this.edHorizontalAdjustment.AltIncrement = 0.01F;
            this.edHorizontalAdjustment.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edHorizontalAdjustment.ButtonsOnly = false;
            this.edHorizontalAdjustment.ButtonsUseParentFont = false;
            this.edHorizontalAdjustment.ButtonWidth = 18;
            this.edHorizontalAdjustment.CtrlIncrement = 0.25F;
            this.edHorizontalAdjustment.Increment = 0.0625F;
            this.edHorizontalAdjustment.IntegerOnly = false;
            this.edHorizontalAdjustment.Location = new System.Drawing.Point(172, 57);
            this.edHorizontalAdjustment.Margin = new System.Windows.Forms.Padding(4);
            this.edHorizontalAdjustment.MaximumValue = 0F;
            this.edHorizontalAdjustment.MinimumValue = 0F;
            this.edHorizontalAdjustment.Name = "edHorizontalAdjustment";
            this.edHorizontalAdjustment.ReadOnly = false;
            this.edHorizontalAdjustment.SelectionLength = 0;
            this.edHorizontalAdjustment.Size = new System.Drawing.Size(92, 23);
            this.edHorizontalAdjustment.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edHorizontalAdjustment.TabIndex = 17;
            this.edHorizontalAdjustment.Tag = "1";
            this.edHorizontalAdjustment.Value = 0F;
            this.edHorizontalAdjustment.ValueString = "0";
            this.edHorizontalAdjustment.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edHorizontalAdjustment.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblHorizontalAdjustment
            // 
            this.lblHorizontalAdjustment.AutoSize = true;
            this.lblHorizontalAdjustment.Location = new System.Drawing.Point(7, 59);
            this.lblHorizontalAdjustment.Name = "lblHorizontalAdjustment";
            this.lblHorizontalAdjustment.Size = new System.Drawing.Size(133, 16);
            this.lblHorizontalAdjustment.TabIndex = 16;
            this.lblHorizontalAdjustment.Text = "Horizontal Adjustment";
            // 
            // cbDebossCartridge
            // 
            this.cbDebossCartridge.BackColor = System.Drawing.Color.LemonChiffon;
            this.cbDebossCartridge.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDebossCartridge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDebossCartridge.FormattingEnabled = true;
            this.cbDebossCartridge.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbDebossCartridge.Location = new System.Drawing.Point(6, 22);
            this.cbDebossCartridge.Name = "cbDebossCartridge";
            this.cbDebossCartridge.Size = new System.Drawing.Size(259, 24);
            this.cbDebossCartridge.TabIndex = 15;
            this.cbDebossCartridge.SelectedIndexChanged += new System.EventHandler(this.cbCartridge_SelectedIndexChanged);
            // 
            // lblCartridge
            // 
            this.lblCartridge.AutoSize = true;
            this.lblCartridge.Location = new System.Drawing.Point(3, 3);
            this.lblCartridge.Name = "lblCartridge";
            this.lblCartridge.Size = new System.Drawing.Size(60, 16);
            this.lblCartridge.TabIndex = 14;
            this.lblCartridge.Text = "Cartridge";
            // 
            // tpToolValues
            // 
            this.tpToolValues.Controls.Add(this.pbInteriorOvercut);
            this.tpToolValues.Controls.Add(this.pbInteriorBackup);
            this.tpToolValues.Controls.Add(this.pbExteriorOvercut);
            this.tpToolValues.Controls.Add(this.pbExteriorBackup);
            this.tpToolValues.Controls.Add(this.edInsideOvalRotation);
            this.tpToolValues.Controls.Add(this.lblInsideOvalRotation);
            this.tpToolValues.Controls.Add(this.edOutsideOvalRotation);
            this.tpToolValues.Controls.Add(this.lblOutsideOvalRotation);
            this.tpToolValues.Controls.Add(this.lblInsideRotation);
            this.tpToolValues.Controls.Add(this.edOutsideRotation);
            this.tpToolValues.Controls.Add(this.lblOutsideRotation);
            this.tpToolValues.Controls.Add(this.edVGrooveWidth);
            this.tpToolValues.Controls.Add(this.lblVGrooveWidth);
            this.tpToolValues.Controls.Add(this.edOpeningAdjustment);
            this.tpToolValues.Controls.Add(this.lblOpeningAdjustment);
            this.tpToolValues.Controls.Add(this.edInteriorOvercut);
            this.tpToolValues.Controls.Add(this.lblInteriorOvercut);
            this.tpToolValues.Controls.Add(this.edInteriorBackup);
            this.tpToolValues.Controls.Add(this.lblInteriorBackup);
            this.tpToolValues.Controls.Add(this.edExteriorOvercut);
            this.tpToolValues.Controls.Add(this.lblExteriorOvercut);
            this.tpToolValues.Controls.Add(this.edExteriorBackup);
            this.tpToolValues.Controls.Add(this.lblExteriorBackup);
            this.tpToolValues.Controls.Add(this.cbBevelType);
            this.tpToolValues.Controls.Add(this.lblCurrentBevelType);
            this.tpToolValues.Controls.Add(this.edInsideRotation);
            this.tpToolValues.Location = new System.Drawing.Point(0, 0);
            this.tpToolValues.Name = "tpToolValues";
            this.tpToolValues.Padding = new System.Windows.Forms.Padding(3);
            this.tpToolValues.Size = new System.Drawing.Size(271, 328);
            this.tpToolValues.TabIndex = 0;
            this.tpToolValues.Text = "tabPage1";
            // 
            // pbInteriorOvercut
            // 
            this.pbInteriorOvercut.Image = global::Torriro.Designer.CutPreview.Properties.Resources.InteriorOvercut;
            this.pbInteriorOvercut.Location = new System.Drawing.Point(145, 140);
            this.pbInteriorOvercut.Name = "pbInteriorOvercut";
            this.pbInteriorOvercut.Size = new System.Drawing.Size(20, 20);
            this.pbInteriorOvercut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbInteriorOvercut.TabIndex = 35;
            this.pbInteriorOvercut.TabStop = false;
            // 
            // pbInteriorBackup
            // 
            this.pbInteriorBackup.Image = global::Torriro.Designer.CutPreview.Properties.Resources.InteriorBackup;
            this.pbInteriorBackup.Location = new System.Drawing.Point(145, 113);
            this.pbInteriorBackup.Name = "pbInteriorBackup";
            this.pbInteriorBackup.Size = new System.Drawing.Size(20, 20);
            this.pbInteriorBackup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbInteriorBackup.TabIndex = 34;
            this.pbInteriorBackup.TabStop = false;
            // 
            // pbExteriorOvercut
            // 
            this.pbExteriorOvercut.Image = global::Torriro.Designer.CutPreview.Properties.Resources.ExteriorOvercut;
            this.pbExteriorOvercut.Location = new System.Drawing.Point(145, 86);
            this.pbExteriorOvercut.Name = "pbExteriorOvercut";
            this.pbExteriorOvercut.Size = new System.Drawing.Size(20, 20);
            this.pbExteriorOvercut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbExteriorOvercut.TabIndex = 33;
            this.pbExteriorOvercut.TabStop = false;
            // 
            // pbExteriorBackup
            // 
            this.pbExteriorBackup.Image = global::Torriro.Designer.CutPreview.Properties.Resources.ExteriorBackup;
            this.pbExteriorBackup.Location = new System.Drawing.Point(145, 59);
            this.pbExteriorBackup.Name = "pbExteriorBackup";
            this.pbExteriorBackup.Size = new System.Drawing.Size(20, 20);
            this.pbExteriorBackup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbExteriorBackup.TabIndex = 32;
            this.pbExteriorBackup.TabStop = false;
            // 
            // edInsideOvalRotation
            // 
            this.edInsideOvalRotation.AllowFractions = false;
            this.edInsideOvalRotation.AltIncrement = 0.01F;
            this.edInsideOvalRotation.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edInsideOvalRotation.ButtonsOnly = false;
            this.edInsideOvalRotation.ButtonsUseParentFont = false;
            this.edInsideOvalRotation.ButtonWidth = 18;
            this.edInsideOvalRotation.CtrlIncrement = 1F;
            this.edInsideOvalRotation.Increment = 1F;
            this.edInsideOvalRotation.IntegerOnly = true;
            this.edInsideOvalRotation.Location = new System.Drawing.Point(172, 300);
            this.edInsideOvalRotation.Margin = new System.Windows.Forms.Padding(4);
            this.edInsideOvalRotation.MaximumValue = 0F;
            this.edInsideOvalRotation.MinimumValue = 0F;
            this.edInsideOvalRotation.Name = "edInsideOvalRotation";
            this.edInsideOvalRotation.ReadOnly = false;
            this.edInsideOvalRotation.SelectionLength = 0;
            this.edInsideOvalRotation.Size = new System.Drawing.Size(92, 23);
            this.edInsideOvalRotation.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edInsideOvalRotation.TabIndex = 21;
            this.edInsideOvalRotation.Tag = "10";
            this.edInsideOvalRotation.Value = 0F;
            this.edInsideOvalRotation.ValueString = "0";
            this.edInsideOvalRotation.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edInsideOvalRotation.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblInsideOvalRotation
            // 
            this.lblInsideOvalRotation.AutoSize = true;
            this.lblInsideOvalRotation.Location = new System.Drawing.Point(7, 302);
            this.lblInsideOvalRotation.Name = "lblInsideOvalRotation";
            this.lblInsideOvalRotation.Size = new System.Drawing.Size(121, 16);
            this.lblInsideOvalRotation.TabIndex = 20;
            this.lblInsideOvalRotation.Text = "Inside Oval Rotation";
            // 
            // edOutsideOvalRotation
            // 
            this.edOutsideOvalRotation.AllowFractions = false;
            this.edOutsideOvalRotation.AltIncrement = 0.01F;
            this.edOutsideOvalRotation.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edOutsideOvalRotation.ButtonsOnly = false;
            this.edOutsideOvalRotation.ButtonsUseParentFont = false;
            this.edOutsideOvalRotation.ButtonWidth = 18;
            this.edOutsideOvalRotation.CtrlIncrement = 1F;
            this.edOutsideOvalRotation.Increment = 1F;
            this.edOutsideOvalRotation.IntegerOnly = true;
            this.edOutsideOvalRotation.Location = new System.Drawing.Point(172, 273);
            this.edOutsideOvalRotation.Margin = new System.Windows.Forms.Padding(4);
            this.edOutsideOvalRotation.MaximumValue = 0F;
            this.edOutsideOvalRotation.MinimumValue = 0F;
            this.edOutsideOvalRotation.Name = "edOutsideOvalRotation";
            this.edOutsideOvalRotation.ReadOnly = false;
            this.edOutsideOvalRotation.SelectionLength = 0;
            this.edOutsideOvalRotation.Size = new System.Drawing.Size(92, 23);
            this.edOutsideOvalRotation.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edOutsideOvalRotation.TabIndex = 19;
            this.edOutsideOvalRotation.Tag = "9";
            this.edOutsideOvalRotation.Value = 0F;
            this.edOutsideOvalRotation.ValueString = "0";
            this.edOutsideOvalRotation.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edOutsideOvalRotation.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblOutsideOvalRotation
            // 
            this.lblOutsideOvalRotation.AutoSize = true;
            this.lblOutsideOvalRotation.Location = new System.Drawing.Point(7, 275);
            this.lblOutsideOvalRotation.Name = "lblOutsideOvalRotation";
            this.lblOutsideOvalRotation.Size = new System.Drawing.Size(130, 16);
            this.lblOutsideOvalRotation.TabIndex = 18;
            this.lblOutsideOvalRotation.Text = "Outside Oval Rotation";
            // 
            // lblInsideRotation
            // 
            this.lblInsideRotation.AutoSize = true;
            this.lblInsideRotation.Location = new System.Drawing.Point(7, 248);
            this.lblInsideRotation.Name = "lblInsideRotation";
            this.lblInsideRotation.Size = new System.Drawing.Size(92, 16);
            this.lblInsideRotation.TabIndex = 16;
            this.lblInsideRotation.Text = "Inside Rotation";
            // 
            // edOutsideRotation
            // 
            this.edOutsideRotation.AllowFractions = false;
            this.edOutsideRotation.AltIncrement = 0.01F;
            this.edOutsideRotation.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edOutsideRotation.ButtonsOnly = false;
            this.edOutsideRotation.ButtonsUseParentFont = false;
            this.edOutsideRotation.ButtonWidth = 18;
            this.edOutsideRotation.CtrlIncrement = 1F;
            this.edOutsideRotation.Increment = 1F;
            this.edOutsideRotation.IntegerOnly = true;
            this.edOutsideRotation.Location = new System.Drawing.Point(172, 219);
            this.edOutsideRotation.Margin = new System.Windows.Forms.Padding(4);
            this.edOutsideRotation.MaximumValue = 0F;
            this.edOutsideRotation.MinimumValue = 0F;
            this.edOutsideRotation.Name = "edOutsideRotation";
            this.edOutsideRotation.ReadOnly = false;
            this.edOutsideRotation.SelectionLength = 0;
            this.edOutsideRotation.Size = new System.Drawing.Size(92, 23);
            this.edOutsideRotation.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edOutsideRotation.TabIndex = 15;
            this.edOutsideRotation.Tag = "7";
            this.edOutsideRotation.Value = 0F;
            this.edOutsideRotation.ValueString = "0";
            this.edOutsideRotation.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edOutsideRotation.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblOutsideRotation
            // 
            this.lblOutsideRotation.AutoSize = true;
            this.lblOutsideRotation.Location = new System.Drawing.Point(7, 221);
            this.lblOutsideRotation.Name = "lblOutsideRotation";
            this.lblOutsideRotation.Size = new System.Drawing.Size(101, 16);
            this.lblOutsideRotation.TabIndex = 14;
            this.lblOutsideRotation.Text = "Outside Rotation";
            // 
            // edVGrooveWidth
            // 
            this.edVGrooveWidth.AllowFractions = false;
            this.edVGrooveWidth.AltIncrement = 0.01F;
            this.edVGrooveWidth.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edVGrooveWidth.ButtonsOnly = false;
            this.edVGrooveWidth.ButtonsUseParentFont = false;
            this.edVGrooveWidth.ButtonWidth = 18;
            this.edVGrooveWidth.CtrlIncrement = 0.25F;
            this.edVGrooveWidth.Increment = 0.0625F;
            this.edVGrooveWidth.IntegerOnly = false;
            this.edVGrooveWidth.Location = new System.Drawing.Point(172, 192);
            this.edVGrooveWidth.Margin = new System.Windows.Forms.Padding(4);
            this.edVGrooveWidth.MaximumValue = 0F;
            this.edVGrooveWidth.MinimumValue = 0F;
            this.edVGrooveWidth.Name = "edVGrooveWidth";
            this.edVGrooveWidth.ReadOnly = false;
            this.edVGrooveWidth.SelectionLength = 0;
            this.edVGrooveWidth.Size = new System.Drawing.Size(92, 23);
            this.edVGrooveWidth.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edVGrooveWidth.TabIndex = 13;
            this.edVGrooveWidth.Tag = "6";
            this.edVGrooveWidth.Value = 0F;
            this.edVGrooveWidth.ValueString = "0";
            this.edVGrooveWidth.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edVGrooveWidth.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblVGrooveWidth
            // 
            this.lblVGrooveWidth.AutoSize = true;
            this.lblVGrooveWidth.Location = new System.Drawing.Point(7, 194);
            this.lblVGrooveWidth.Name = "lblVGrooveWidth";
            this.lblVGrooveWidth.Size = new System.Drawing.Size(92, 16);
            this.lblVGrooveWidth.TabIndex = 12;
            this.lblVGrooveWidth.Text = "VGroove Width";
            // 
            // edOpeningAdjustment
            // 
            this.edOpeningAdjustment.AllowFractions = false;
            this.edOpeningAdjustment.AltIncrement = 0.01F;
            this.edOpeningAdjustment.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edOpeningAdjustment.ButtonsOnly = false;
            this.edOpeningAdjustment.ButtonsUseParentFont = false;
            this.edOpeningAdjustment.ButtonWidth = 18;
            this.edOpeningAdjustment.CtrlIncrement = 0.25F;
            this.edOpeningAdjustment.Increment = 0.0625F;
            this.edOpeningAdjustment.IntegerOnly = false;
            this.edOpeningAdjustment.Location = new System.Drawing.Point(172, 165);
            this.edOpeningAdjustment.Margin = new System.Windows.Forms.Padding(4);
            this.edOpeningAdjustment.MaximumValue = 0F;
            this.edOpeningAdjustment.MinimumValue = 0F;
            this.edOpeningAdjustment.Name = "edOpeningAdjustment";
            this.edOpeningAdjustment.ReadOnly = false;
            this.edOpeningAdjustment.SelectionLength = 0;
            this.edOpeningAdjustment.Size = new System.Drawing.Size(92, 23);
            this.edOpeningAdjustment.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edOpeningAdjustment.TabIndex = 11;
            this.edOpeningAdjustment.Tag = "5";
            this.edOpeningAdjustment.Value = 0F;
            this.edOpeningAdjustment.ValueString = "0";
            this.edOpeningAdjustment.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edOpeningAdjustment.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblOpeningAdjustment
            // 
            this.lblOpeningAdjustment.AutoSize = true;
            this.lblOpeningAdjustment.Location = new System.Drawing.Point(7, 167);
            this.lblOpeningAdjustment.Name = "lblOpeningAdjustment";
            this.lblOpeningAdjustment.Size = new System.Drawing.Size(123, 16);
            this.lblOpeningAdjustment.TabIndex = 10;
            this.lblOpeningAdjustment.Text = "Opening Adjustment";
            // 
            // edInteriorOvercut
            // 
            this.edInteriorOvercut.AllowFractions = false;
            this.edInteriorOvercut.AltIncrement = 0.01F;
            this.edInteriorOvercut.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edInteriorOvercut.ButtonsOnly = false;
            this.edInteriorOvercut.ButtonsUseParentFont = false;
            this.edInteriorOvercut.ButtonWidth = 18;
            this.edInteriorOvercut.CtrlIncrement = 0.25F;
            this.edInteriorOvercut.Increment = 0.0625F;
            this.edInteriorOvercut.IntegerOnly = false;
            this.edInteriorOvercut.Location = new System.Drawing.Point(172, 138);
            this.edInteriorOvercut.Margin = new System.Windows.Forms.Padding(4);
            this.edInteriorOvercut.MaximumValue = 0F;
            this.edInteriorOvercut.MinimumValue = 0F;
            this.edInteriorOvercut.Name = "edInteriorOvercut";
            this.edInteriorOvercut.ReadOnly = false;
            this.edInteriorOvercut.SelectionLength = 0;
            this.edInteriorOvercut.Size = new System.Drawing.Size(92, 23);
            this.edInteriorOvercut.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edInteriorOvercut.TabIndex = 9;
            this.edInteriorOvercut.Tag = "4";
            this.edInteriorOvercut.Value = 0F;
            this.edInteriorOvercut.ValueString = "0";
            this.edInteriorOvercut.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edInteriorOvercut.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblInteriorOvercut
            // 
            this.lblInteriorOvercut.AutoSize = true;
            this.lblInteriorOvercut.Location = new System.Drawing.Point(8, 140);
            this.lblInteriorOvercut.Name = "lblInteriorOvercut";
            this.lblInteriorOvercut.Size = new System.Drawing.Size(97, 16);
            this.lblInteriorOvercut.TabIndex = 8;
            this.lblInteriorOvercut.Text = "Interior Overcut";
            // 
            // edInteriorBackup
            // 
            this.edInteriorBackup.AllowFractions = false;
            this.edInteriorBackup.AltIncrement = 0.01F;
            this.edInteriorBackup.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edInteriorBackup.ButtonsOnly = false;
            this.edInteriorBackup.ButtonsUseParentFont = false;
            this.edInteriorBackup.ButtonWidth = 18;
            this.edInteriorBackup.CtrlIncrement = 0.25F;
            this.edInteriorBackup.Increment = 0.0625F;
            this.edInteriorBackup.IntegerOnly = false;
            this.edInteriorBackup.Location = new System.Drawing.Point(172, 111);
            this.edInteriorBackup.Margin = new System.Windows.Forms.Padding(4);
            this.edInteriorBackup.MaximumValue = 0F;
            this.edInteriorBackup.MinimumValue = 0F;
            this.edInteriorBackup.Name = "edInteriorBackup";
            this.edInteriorBackup.ReadOnly = false;
            this.edInteriorBackup.SelectionLength = 0;
            this.edInteriorBackup.Size = new System.Drawing.Size(92, 23);
            this.edInteriorBackup.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edInteriorBackup.TabIndex = 7;
            this.edInteriorBackup.Tag = "3";
            this.edInteriorBackup.Value = 0F;
            this.edInteriorBackup.ValueString = "0";
            this.edInteriorBackup.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edInteriorBackup.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblInteriorBackup
            // 
            this.lblInteriorBackup.AutoSize = true;
            this.lblInteriorBackup.Location = new System.Drawing.Point(7, 113);
            this.lblInteriorBackup.Name = "lblInteriorBackup";
            this.lblInteriorBackup.Size = new System.Drawing.Size(93, 16);
            this.lblInteriorBackup.TabIndex = 6;
            this.lblInteriorBackup.Text = "Interior Backup";
            // 
            // edExteriorOvercut
            // 
            this.edExteriorOvercut.AllowFractions = false;
            this.edExteriorOvercut.AltIncrement = 0.01F;
            this.edExteriorOvercut.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edExteriorOvercut.ButtonsOnly = false;
            this.edExteriorOvercut.ButtonsUseParentFont = false;
            this.edExteriorOvercut.ButtonWidth = 18;
            this.edExteriorOvercut.CtrlIncrement = 0.25F;
            this.edExteriorOvercut.Increment = 0.0625F;
            this.edExteriorOvercut.IntegerOnly = false;
            this.edExteriorOvercut.Location = new System.Drawing.Point(172, 84);
            this.edExteriorOvercut.Margin = new System.Windows.Forms.Padding(4);
            this.edExteriorOvercut.MaximumValue = 0F;
            this.edExteriorOvercut.MinimumValue = 0F;
            this.edExteriorOvercut.Name = "edExteriorOvercut";
            this.edExteriorOvercut.ReadOnly = false;
            this.edExteriorOvercut.SelectionLength = 0;
            this.edExteriorOvercut.Size = new System.Drawing.Size(92, 23);
            this.edExteriorOvercut.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edExteriorOvercut.TabIndex = 5;
            this.edExteriorOvercut.Tag = "2";
            this.edExteriorOvercut.Value = 0F;
            this.edExteriorOvercut.ValueString = "0";
            this.edExteriorOvercut.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edExteriorOvercut.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblExteriorOvercut
            // 
            this.lblExteriorOvercut.AutoSize = true;
            this.lblExteriorOvercut.Location = new System.Drawing.Point(7, 86);
            this.lblExteriorOvercut.Name = "lblExteriorOvercut";
            this.lblExteriorOvercut.Size = new System.Drawing.Size(99, 16);
            this.lblExteriorOvercut.TabIndex = 4;
            this.lblExteriorOvercut.Text = "Exterior Overcut";
            // 
            // edExteriorBackup
            // 
            this.edExteriorBackup.AllowFractions = false;
            this.edExteriorBackup.AltIncrement = 0.01F;
            this.edExteriorBackup.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edExteriorBackup.ButtonsOnly = false;
            this.edExteriorBackup.ButtonsUseParentFont = false;
            this.edExteriorBackup.ButtonWidth = 18;
            this.edExteriorBackup.CtrlIncrement = 0.25F;
            this.edExteriorBackup.Increment = 0.0625F;
            this.edExteriorBackup.IntegerOnly = false;
            this.edExteriorBackup.Location = new System.Drawing.Point(172, 57);
            this.edExteriorBackup.Margin = new System.Windows.Forms.Padding(4);
            this.edExteriorBackup.MaximumValue = 0F;
            this.edExteriorBackup.MinimumValue = 0F;
            this.edExteriorBackup.Name = "edExteriorBackup";
            this.edExteriorBackup.ReadOnly = false;
            this.edExteriorBackup.SelectionLength = 0;
            this.edExteriorBackup.Size = new System.Drawing.Size(92, 23);
            this.edExteriorBackup.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edExteriorBackup.TabIndex = 3;
            this.edExteriorBackup.Tag = "1";
            this.edExteriorBackup.Value = 0F;
            this.edExteriorBackup.ValueString = "0";
            this.edExteriorBackup.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edExteriorBackup.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblExteriorBackup
            // 
            this.lblExteriorBackup.AutoSize = true;
            this.lblExteriorBackup.Location = new System.Drawing.Point(7, 59);
            this.lblExteriorBackup.Name = "lblExteriorBackup";
            this.lblExteriorBackup.Size = new System.Drawing.Size(95, 16);
            this.lblExteriorBackup.TabIndex = 2;
            this.lblExteriorBackup.Text = "Exterior Backup";
            // 
            // cbBevelType
            // 
            this.cbBevelType.BackColor = System.Drawing.Color.LemonChiffon;
            this.cbBevelType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbBevelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBevelType.FormattingEnabled = true;
            this.cbBevelType.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbBevelType.Location = new System.Drawing.Point(6, 22);
            this.cbBevelType.Name = "cbBevelType";
            this.cbBevelType.Size = new System.Drawing.Size(259, 24);
            this.cbBevelType.TabIndex = 1;
            this.cbBevelType.SelectedIndexChanged += new System.EventHandler(this.cbBevelType_SelectedIndexChanged);
            // 
            // lblCurrentBevelType
            // 
            this.lblCurrentBevelType.AutoSize = true;
            this.lblCurrentBevelType.Location = new System.Drawing.Point(3, 3);
            this.lblCurrentBevelType.Name = "lblCurrentBevelType";
            this.lblCurrentBevelType.Size = new System.Drawing.Size(116, 16);
            this.lblCurrentBevelType.TabIndex = 0;
            this.lblCurrentBevelType.Text = "Current Bevel Type";
            // 
            // edInsideRotation
            // 
            this.edInsideRotation.AllowFractions = false;
            this.edInsideRotation.AltIncrement = 0.01F;
            this.edInsideRotation.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edInsideRotation.ButtonsOnly = false;
            this.edInsideRotation.ButtonsUseParentFont = false;
            this.edInsideRotation.ButtonWidth = 18;
            this.edInsideRotation.CtrlIncrement = 1F;
            this.edInsideRotation.Increment = 1F;
            this.edInsideRotation.IntegerOnly = true;
            this.edInsideRotation.Location = new System.Drawing.Point(172, 246);
            this.edInsideRotation.Margin = new System.Windows.Forms.Padding(4);
            this.edInsideRotation.MaximumValue = 0F;
            this.edInsideRotation.MinimumValue = 0F;
            this.edInsideRotation.Name = "edInsideRotation";
            this.edInsideRotation.ReadOnly = false;
            this.edInsideRotation.SelectionLength = 0;
            this.edInsideRotation.Size = new System.Drawing.Size(92, 23);
            this.edInsideRotation.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edInsideRotation.TabIndex = 17;
            this.edInsideRotation.Tag = "8";
            this.edInsideRotation.Value = 0F;
            this.edInsideRotation.ValueString = "0";
            this.edInsideRotation.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edInsideRotation.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // tpCreaseValues
            // 
            this.tpCreaseValues.Controls.Add(this.pbOvercut);
            this.tpCreaseValues.Controls.Add(this.pbBackup);
            this.tpCreaseValues.Controls.Add(this.edCreaseRotation);
            this.tpCreaseValues.Controls.Add(this.lblCreaseRotation);
            this.tpCreaseValues.Controls.Add(this.edCreaseDepth);
            this.tpCreaseValues.Controls.Add(this.lblCreaseDepthBias);
            this.tpCreaseValues.Controls.Add(this.edCreaseOpAdj);
            this.tpCreaseValues.Controls.Add(this.lblCreaseOpAdj);
            this.tpCreaseValues.Controls.Add(this.edCreaseOvercut);
            this.tpCreaseValues.Controls.Add(this.lblCreaseOvercut);
            this.tpCreaseValues.Controls.Add(this.edCreaseBackup);
            this.tpCreaseValues.Controls.Add(this.lblCreaseBackup);
            this.tpCreaseValues.Controls.Add(this.cbCreaseCartridge);
            this.tpCreaseValues.Controls.Add(this.lblCreaseCartridge);
            this.tpCreaseValues.Location = new System.Drawing.Point(0, 0);
            this.tpCreaseValues.Name = "tpCreaseValues";
            this.tpCreaseValues.Padding = new System.Windows.Forms.Padding(3);
            this.tpCreaseValues.Size = new System.Drawing.Size(271, 328);
            this.tpCreaseValues.TabIndex = 2;
            this.tpCreaseValues.Text = "tabPage3";
            // 
            // pbOvercut
            // 
            this.pbOvercut.Image = global::Torriro.Designer.CutPreview.Properties.Resources.ExteriorOvercut;
            this.pbOvercut.Location = new System.Drawing.Point(145, 86);
            this.pbOvercut.Name = "pbOvercut";
            this.pbOvercut.Size = new System.Drawing.Size(20, 20);
            this.pbOvercut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbOvercut.TabIndex = 34;
            this.pbOvercut.TabStop = false;
            // 
            // pbBackup
            // 
            this.pbBackup.Image = global::Torriro.Designer.CutPreview.Properties.Resources.ExteriorBackup;
            this.pbBackup.Location = new System.Drawing.Point(145, 59);
            this.pbBackup.Name = "pbBackup";
            this.pbBackup.Size = new System.Drawing.Size(20, 20);
            this.pbBackup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbBackup.TabIndex = 33;
            this.pbBackup.TabStop = false;
            // 
            // edCreaseRotation
            // 
            this.edCreaseRotation.AllowFractions = false;
            this.edCreaseRotation.AltIncrement = 0.01F;
            this.edCreaseRotation.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edCreaseRotation.ButtonsOnly = false;
            this.edCreaseRotation.ButtonsUseParentFont = false;
            this.edCreaseRotation.ButtonWidth = 18;
            this.edCreaseRotation.CtrlIncrement = 1F;
            this.edCreaseRotation.Increment = 1F;
            this.edCreaseRotation.IntegerOnly = true;
            this.edCreaseRotation.Location = new System.Drawing.Point(172, 165);
            this.edCreaseRotation.Margin = new System.Windows.Forms.Padding(4);
            this.edCreaseRotation.MaximumValue = 0F;
            this.edCreaseRotation.MinimumValue = 0F;
            this.edCreaseRotation.Name = "edCreaseRotation";
            this.edCreaseRotation.ReadOnly = false;
            this.edCreaseRotation.SelectionLength = 0;
            this.edCreaseRotation.Size = new System.Drawing.Size(92, 23);
            this.edCreaseRotation.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edCreaseRotation.TabIndex = 25;
            this.edCreaseRotation.Tag = "5";
            this.edCreaseRotation.Value = 0F;
            this.edCreaseRotation.ValueString = "0";
            this.edCreaseRotation.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edCreaseRotation.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblCreaseRotation
            // 
            this.lblCreaseRotation.AutoSize = true;
            this.lblCreaseRotation.Location = new System.Drawing.Point(7, 167);
            this.lblCreaseRotation.Name = "lblCreaseRotation";
            this.lblCreaseRotation.Size = new System.Drawing.Size(54, 16);
            this.lblCreaseRotation.TabIndex = 24;
            this.lblCreaseRotation.Text = "Rotation";
            // 
            // edCreaseDepth
            // 
            this.edCreaseDepth.AllowFractions = false;
            this.edCreaseDepth.AltIncrement = 0.01F;
            this.edCreaseDepth.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edCreaseDepth.ButtonsOnly = false;
            this.edCreaseDepth.ButtonsUseParentFont = false;
            this.edCreaseDepth.ButtonWidth = 18;
            this.edCreaseDepth.CtrlIncrement = 1F;
            this.edCreaseDepth.Increment = 1F;
            this.edCreaseDepth.IntegerOnly = true;
            this.edCreaseDepth.Location = new System.Drawing.Point(172, 138);
            this.edCreaseDepth.Margin = new System.Windows.Forms.Padding(4);
            this.edCreaseDepth.MaximumValue = 0F;
            this.edCreaseDepth.MinimumValue = 0F;
            this.edCreaseDepth.Name = "edCreaseDepth";
            this.edCreaseDepth.ReadOnly = false;
            this.edCreaseDepth.SelectionLength = 0;
            this.edCreaseDepth.Size = new System.Drawing.Size(92, 23);
            this.edCreaseDepth.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edCreaseDepth.TabIndex = 23;
            this.edCreaseDepth.Tag = "4";
            this.edCreaseDepth.Value = 0F;
            this.edCreaseDepth.ValueString = "0";
            this.edCreaseDepth.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edCreaseDepth.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblCreaseDepthBias
            // 
            this.lblCreaseDepthBias.AutoSize = true;
            this.lblCreaseDepthBias.Location = new System.Drawing.Point(8, 140);
            this.lblCreaseDepthBias.Name = "lblCreaseDepthBias";
            this.lblCreaseDepthBias.Size = new System.Drawing.Size(67, 16);
            this.lblCreaseDepthBias.TabIndex = 22;
            this.lblCreaseDepthBias.Text = "Depth Bias";
            // 
            // edCreaseOpAdj
            // 
            this.edCreaseOpAdj.AllowFractions = false;
            this.edCreaseOpAdj.AltIncrement = 0.01F;
            this.edCreaseOpAdj.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edCreaseOpAdj.ButtonsOnly = false;
            this.edCreaseOpAdj.ButtonsUseParentFont = false;
            this.edCreaseOpAdj.ButtonWidth = 18;
            this.edCreaseOpAdj.CtrlIncrement = 0.25F;
            this.edCreaseOpAdj.Increment = 0.0625F;
            this.edCreaseOpAdj.IntegerOnly = false;
            this.edCreaseOpAdj.Location = new System.Drawing.Point(172, 111);
            this.edCreaseOpAdj.Margin = new System.Windows.Forms.Padding(4);
            this.edCreaseOpAdj.MaximumValue = 0F;
            this.edCreaseOpAdj.MinimumValue = 0F;
            this.edCreaseOpAdj.Name = "edCreaseOpAdj";
            this.edCreaseOpAdj.ReadOnly = false;
            this.edCreaseOpAdj.SelectionLength = 0;
            this.edCreaseOpAdj.Size = new System.Drawing.Size(92, 23);
            this.edCreaseOpAdj.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edCreaseOpAdj.TabIndex = 21;
            this.edCreaseOpAdj.Tag = "3";
            this.edCreaseOpAdj.Value = 0F;
            this.edCreaseOpAdj.ValueString = "0";
            this.edCreaseOpAdj.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edCreaseOpAdj.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblCreaseOpAdj
            // 
            this.lblCreaseOpAdj.AutoSize = true;
            this.lblCreaseOpAdj.Location = new System.Drawing.Point(7, 113);
            this.lblCreaseOpAdj.Name = "lblCreaseOpAdj";
            this.lblCreaseOpAdj.Size = new System.Drawing.Size(123, 16);
            this.lblCreaseOpAdj.TabIndex = 20;
            this.lblCreaseOpAdj.Text = "Opening Adjustment";
            // 
            // edCreaseOvercut
            // 
            this.edCreaseOvercut.AllowFractions = false;
            this.edCreaseOvercut.AltIncrement = 0.01F;
            this.edCreaseOvercut.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edCreaseOvercut.ButtonsOnly = false;
            this.edCreaseOvercut.ButtonsUseParentFont = false;
            this.edCreaseOvercut.ButtonWidth = 18;
            this.edCreaseOvercut.CtrlIncrement = 0.25F;
            this.edCreaseOvercut.Increment = 0.0625F;
            this.edCreaseOvercut.IntegerOnly = false;
            this.edCreaseOvercut.Location = new System.Drawing.Point(172, 84);
            this.edCreaseOvercut.Margin = new System.Windows.Forms.Padding(4);
            this.edCreaseOvercut.MaximumValue = 0F;
            this.edCreaseOvercut.MinimumValue = 0F;
            this.edCreaseOvercut.Name = "edCreaseOvercut";
            this.edCreaseOvercut.ReadOnly = false;
            this.edCreaseOvercut.SelectionLength = 0;
            this.edCreaseOvercut.Size = new System.Drawing.Size(92, 23);
            this.edCreaseOvercut.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edCreaseOvercut.TabIndex = 19;
            this.edCreaseOvercut.Tag = "2";
            this.edCreaseOvercut.Value = 0F;
            this.edCreaseOvercut.ValueString = "0";
            this.edCreaseOvercut.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edCreaseOvercut.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblCreaseOvercut
            // 
            this.lblCreaseOvercut.AutoSize = true;
            this.lblCreaseOvercut.Location = new System.Drawing.Point(7, 86);
            this.lblCreaseOvercut.Name = "lblCreaseOvercut";
            this.lblCreaseOvercut.Size = new System.Drawing.Size(51, 16);
            this.lblCreaseOvercut.TabIndex = 18;
            this.lblCreaseOvercut.Text = "Overcut";
            // 
            // edCreaseBackup
            // 
            this.edCreaseBackup.AllowFractions = false;
            this.edCreaseBackup.AltIncrement = 0.01F;
            this.edCreaseBackup.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edCreaseBackup.ButtonsOnly = false;
            this.edCreaseBackup.ButtonsUseParentFont = false;
            this.edCreaseBackup.ButtonWidth = 18;
            this.edCreaseBackup.CtrlIncrement = 0.25F;
            this.edCreaseBackup.Increment = 0.0625F;
            this.edCreaseBackup.IntegerOnly = false;
            this.edCreaseBackup.Location = new System.Drawing.Point(172, 57);
            this.edCreaseBackup.Margin = new System.Windows.Forms.Padding(4);
            this.edCreaseBackup.MaximumValue = 0F;
            this.edCreaseBackup.MinimumValue = 0F;
            this.edCreaseBackup.Name = "edCreaseBackup";
            this.edCreaseBackup.ReadOnly = false;
            this.edCreaseBackup.SelectionLength = 0;
            this.edCreaseBackup.Size = new System.Drawing.Size(92, 23);
            this.edCreaseBackup.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edCreaseBackup.TabIndex = 17;
            this.edCreaseBackup.Tag = "1";
            this.edCreaseBackup.Value = 0F;
            this.edCreaseBackup.ValueString = "0";
            this.edCreaseBackup.ValueChanged += new System.EventHandler(this.ConfigValueChanged);
            this.edCreaseBackup.Enter += new System.EventHandler(this.ConfigFieldValue_Enter);
            // 
            // lblCreaseBackup
            // 
            this.lblCreaseBackup.AutoSize = true;
            this.lblCreaseBackup.Location = new System.Drawing.Point(7, 59);
            this.lblCreaseBackup.Name = "lblCreaseBackup";
            this.lblCreaseBackup.Size = new System.Drawing.Size(47, 16);
            this.lblCreaseBackup.TabIndex = 16;
            this.lblCreaseBackup.Text = "Backup";
            // 
            // cbCreaseCartridge
            // 
            this.cbCreaseCartridge.BackColor = System.Drawing.SystemColors.Window;
            this.cbCreaseCartridge.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCreaseCartridge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCreaseCartridge.FormattingEnabled = true;
            this.cbCreaseCartridge.HighlightColor = System.Drawing.Color.LemonChiffon;
            this.cbCreaseCartridge.Location = new System.Drawing.Point(6, 22);
            this.cbCreaseCartridge.Name = "cbCreaseCartridge";
            this.cbCreaseCartridge.Size = new System.Drawing.Size(259, 24);
            this.cbCreaseCartridge.TabIndex = 15;
            this.cbCreaseCartridge.SelectedIndexChanged += new System.EventHandler(this.cbCrease_SelectedIndexChanged);
            // 
            // lblCreaseCartridge
            // 
            this.lblCreaseCartridge.AutoSize = true;
            this.lblCreaseCartridge.Location = new System.Drawing.Point(3, 3);
            this.lblCreaseCartridge.Name = "lblCreaseCartridge";
            this.lblCreaseCartridge.Size = new System.Drawing.Size(60, 16);
            this.lblCreaseCartridge.TabIndex = 14;
            this.lblCreaseCartridge.Text = "Cartridge";
            // 
            // pbAdjust
            // 
            this.pbAdjust.Location = new System.Drawing.Point(360, 22);
            this.pbAdjust.Name = "pbAdjust";
            this.pbAdjust.Size = new System.Drawing.Size(301, 301);
            this.pbAdjust.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAdjust.TabIndex = 29;
            this.pbAdjust.TabStop = false;
            this.pbAdjust.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbAdjust_MouseDown);
            this.pbAdjust.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbAdjust_MouseMove);
            // 
            // lblViewFromFrontSide
            // 
            this.lblViewFromFrontSide.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewFromFrontSide.Location = new System.Drawing.Point(357, 327);
            this.lblViewFromFrontSide.Name = "lblViewFromFrontSide";
            this.lblViewFromFrontSide.Size = new System.Drawing.Size(301, 19);
            this.lblViewFromFrontSide.TabIndex = 30;
            this.lblViewFromFrontSide.Text = "Viewed Fron Front Side";
            this.lblViewFromFrontSide.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnNavNinety
            // 
            this.btnNavNinety.BackColor = System.Drawing.Color.Transparent;
            this.btnNavNinety.BtnGlyph = global::Torriro.Designer.CutPreview.Properties.Resources.Configs90_small;
            this.btnNavNinety.BtnImage = null;
            this.btnNavNinety.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNavNinety.Checked = false;
            this.btnNavNinety.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNavNinety.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavNinety.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNavNinety.FillColor = System.Drawing.Color.White;
            this.btnNavNinety.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNavNinety.GlyphAlignment = Common.Controls.WizGlyphAlignment.Right;
            this.btnNavNinety.GlyphOffsetX = 0;
            this.btnNavNinety.GlyphOffsetY = 0;
            this.btnNavNinety.HoverColor = System.Drawing.Color.LightSteelBlue;
            this.btnNavNinety.LabelOffsetX = 0;
            this.btnNavNinety.LabelOffsetY = 0;
            this.btnNavNinety.Location = new System.Drawing.Point(445, 34);
            this.btnNavNinety.Name = "btnNavNinety";
            this.btnNavNinety.NumGlyphs = 1;
            this.btnNavNinety.PopupControl = null;
            this.btnNavNinety.PopupMenu = null;
            this.btnNavNinety.ShowCornerHighlight = false;
            this.btnNavNinety.SideTabCaption = "";
            this.btnNavNinety.Size = new System.Drawing.Size(104, 23);
            this.btnNavNinety.SplitPopupButton = false;
            this.btnNavNinety.SuppressPopupGlyph = false;
            this.btnNavNinety.TabDown = false;
            this.btnNavNinety.TabIndex = 23;
            this.btnNavNinety.Tag = "5";
            this.btnNavNinety.Text = "90";
            this.btnNavNinety.ToggleOffText = "Off";
            this.btnNavNinety.ToggleOnText = "On";
            this.btnNavNinety.Type = Common.Controls.WizButtonType.Radio;
            this.btnNavNinety.Click += new System.EventHandler(this.btnNav_Click);
            // 
            // btnNavIntricate
            // 
            this.btnNavIntricate.BackColor = System.Drawing.Color.Transparent;
            this.btnNavIntricate.BtnGlyph = global::Torriro.Designer.CutPreview.Properties.Resources.Configs52_small;
            this.btnNavIntricate.BtnImage = null;
            this.btnNavIntricate.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNavIntricate.Checked = false;
            this.btnNavIntricate.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNavIntricate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavIntricate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNavIntricate.FillColor = System.Drawing.Color.White;
            this.btnNavIntricate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNavIntricate.GlyphAlignment = Common.Controls.WizGlyphAlignment.Right;
            this.btnNavIntricate.GlyphOffsetX = 0;
            this.btnNavIntricate.GlyphOffsetY = 0;
            this.btnNavIntricate.HoverColor = System.Drawing.Color.RoyalBlue;
            this.btnNavIntricate.LabelOffsetX = 0;
            this.btnNavIntricate.LabelOffsetY = 0;
            this.btnNavIntricate.Location = new System.Drawing.Point(339, 34);
            this.btnNavIntricate.Name = "btnNavIntricate";
            this.btnNavIntricate.NumGlyphs = 1;
            this.btnNavIntricate.PopupControl = null;
            this.btnNavIntricate.PopupMenu = null;
            this.btnNavIntricate.ShowCornerHighlight = false;
            this.btnNavIntricate.SideTabCaption = "";
            this.btnNavIntricate.Size = new System.Drawing.Size(104, 23);
            this.btnNavIntricate.SplitPopupButton = false;
            this.btnNavIntricate.SuppressPopupGlyph = false;
            this.btnNavIntricate.TabDown = false;
            this.btnNavIntricate.TabIndex = 22;
            this.btnNavIntricate.Tag = "4";
            this.btnNavIntricate.Text = "52";
            this.btnNavIntricate.ToggleOffText = "Off";
            this.btnNavIntricate.ToggleOnText = "On";
            this.btnNavIntricate.Type = Common.Controls.WizButtonType.Radio;
            this.btnNavIntricate.Click += new System.EventHandler(this.btnNav_Click);
            // 
            // btnNavDeep
            // 
            this.btnNavDeep.BackColor = System.Drawing.Color.Transparent;
            this.btnNavDeep.BtnGlyph = global::Torriro.Designer.CutPreview.Properties.Resources.Configs45Plus_small;
            this.btnNavDeep.BtnImage = null;
            this.btnNavDeep.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNavDeep.Checked = false;
            this.btnNavDeep.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNavDeep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavDeep.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNavDeep.FillColor = System.Drawing.Color.White;
            this.btnNavDeep.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNavDeep.GlyphAlignment = Common.Controls.WizGlyphAlignment.Right;
            this.btnNavDeep.GlyphOffsetX = 0;
            this.btnNavDeep.GlyphOffsetY = 0;
            this.btnNavDeep.HoverColor = System.Drawing.Color.CornflowerBlue;
            this.btnNavDeep.LabelOffsetX = 0;
            this.btnNavDeep.LabelOffsetY = 0;
            this.btnNavDeep.Location = new System.Drawing.Point(127, 34);
            this.btnNavDeep.Name = "btnNavDeep";
            this.btnNavDeep.NumGlyphs = 1;
            this.btnNavDeep.PopupControl = null;
            this.btnNavDeep.PopupMenu = null;
            this.btnNavDeep.ShowCornerHighlight = false;
            this.btnNavDeep.SideTabCaption = "";
            this.btnNavDeep.Size = new System.Drawing.Size(104, 23);
            this.btnNavDeep.SplitPopupButton = false;
            this.btnNavDeep.SuppressPopupGlyph = false;
            this.btnNavDeep.TabDown = false;
            this.btnNavDeep.TabIndex = 21;
            this.btnNavDeep.Tag = "2";
            this.btnNavDeep.Text = "45+";
            this.btnNavDeep.ToggleOffText = "Off";
            this.btnNavDeep.ToggleOnText = "On";
            this.btnNavDeep.Type = Common.Controls.WizButtonType.Radio;
            this.btnNavDeep.Click += new System.EventHandler(this.btnNav_Click);
            // 
            // btnNavNormal
            // 
            this.btnNavNormal.BackColor = System.Drawing.Color.Transparent;
            this.btnNavNormal.BtnGlyph = global::Torriro.Designer.CutPreview.Properties.Resources.Configs45_small;
            this.btnNavNormal.BtnImage = null;
            this.btnNavNormal.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNavNormal.Checked = true;
            this.btnNavNormal.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNavNormal.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnNavNormal.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNavNormal.FillColor = System.Drawing.Color.White;
            this.btnNavNormal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNavNormal.GlyphAlignment = Common.Controls.WizGlyphAlignment.Right;
            this.btnNavNormal.GlyphOffsetX = 0;
            this.btnNavNormal.GlyphOffsetY = 0;
            this.btnNavNormal.HoverColor = System.Drawing.Color.RoyalBlue;
            this.btnNavNormal.LabelOffsetX = 0;
            this.btnNavNormal.LabelOffsetY = 0;
            this.btnNavNormal.Location = new System.Drawing.Point(21, 34);
            this.btnNavNormal.Name = "btnNavNormal";
            this.btnNavNormal.NumGlyphs = 1;
            this.btnNavNormal.PopupControl = null;
            this.btnNavNormal.PopupMenu = null;
            this.btnNavNormal.ShowCornerHighlight = false;
            this.btnNavNormal.SideTabCaption = "";
            this.btnNavNormal.Size = new System.Drawing.Size(104, 23);
            this.btnNavNormal.SplitPopupButton = false;
            this.btnNavNormal.SuppressPopupGlyph = false;
            this.btnNavNormal.TabDown = true;
            this.btnNavNormal.TabIndex = 20;
            this.btnNavNormal.Tag = "1";
            this.btnNavNormal.Text = "45";
            this.btnNavNormal.ToggleOffText = "Off";
            this.btnNavNormal.ToggleOnText = "On";
            this.btnNavNormal.Type = Common.Controls.WizButtonType.Radio;
            this.btnNavNormal.Click += new System.EventHandler(this.btnNav_Click);
            // 
            // btnNavPen
            // 
            this.btnNavPen.BackColor = System.Drawing.Color.Transparent;
            this.btnNavPen.BtnGlyph = global::Torriro.Designer.CutPreview.Properties.Resources.ConfigsPen_small;
            this.btnNavPen.BtnImage = null;
            this.btnNavPen.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNavPen.Checked = false;
            this.btnNavPen.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNavPen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavPen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNavPen.FillColor = System.Drawing.Color.White;
            this.btnNavPen.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNavPen.GlyphAlignment = Common.Controls.WizGlyphAlignment.Right;
            this.btnNavPen.GlyphOffsetX = 0;
            this.btnNavPen.GlyphOffsetY = 0;
            this.btnNavPen.HoverColor = System.Drawing.Color.LightSteelBlue;
            this.btnNavPen.LabelOffsetX = 0;
            this.btnNavPen.LabelOffsetY = 0;
            this.btnNavPen.Location = new System.Drawing.Point(657, 34);
            this.btnNavPen.Name = "btnNavPen";
            this.btnNavPen.NumGlyphs = 1;
            this.btnNavPen.PopupControl = null;
            this.btnNavPen.PopupMenu = null;
            this.btnNavPen.ShowCornerHighlight = false;
            this.btnNavPen.SideTabCaption = "";
            this.btnNavPen.Size = new System.Drawing.Size(104, 23);
            this.btnNavPen.SplitPopupButton = false;
            this.btnNavPen.SuppressPopupGlyph = false;
            this.btnNavPen.TabDown = false;
            this.btnNavPen.TabIndex = 25;
            this.btnNavPen.Tag = "7";
            this.btnNavPen.Text = "Pen";
            this.btnNavPen.ToggleOffText = "Off";
            this.btnNavPen.ToggleOnText = "On";
            this.btnNavPen.Type = Common.Controls.WizButtonType.Radio;
            this.btnNavPen.Click += new System.EventHandler(this.btnNav_Click);
            // 
            // btnNavDeboss
            // 
            this.btnNavDeboss.BackColor = System.Drawing.Color.Transparent;
            this.btnNavDeboss.BtnGlyph = global::Torriro.Designer.CutPreview.Properties.Resources.ConfigsDeboss_small;
            this.btnNavDeboss.BtnImage = null;
            this.btnNavDeboss.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNavDeboss.Checked = false;
            this.btnNavDeboss.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNavDeboss.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavDeboss.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNavDeboss.FillColor = System.Drawing.Color.White;
            this.btnNavDeboss.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNavDeboss.GlyphAlignment = Common.Controls.WizGlyphAlignment.Right;
            this.btnNavDeboss.GlyphOffsetX = 0;
            this.btnNavDeboss.GlyphOffsetY = 0;
            this.btnNavDeboss.HoverColor = System.Drawing.Color.RoyalBlue;
            this.btnNavDeboss.LabelOffsetX = 0;
            this.btnNavDeboss.LabelOffsetY = 0;
            this.btnNavDeboss.Location = new System.Drawing.Point(551, 34);
            this.btnNavDeboss.Name = "btnNavDeboss";
            this.btnNavDeboss.NumGlyphs = 1;
            this.btnNavDeboss.PopupControl = null;
            this.btnNavDeboss.PopupMenu = null;
            this.btnNavDeboss.ShowCornerHighlight = false;
            this.btnNavDeboss.SideTabCaption = "";
            this.btnNavDeboss.Size = new System.Drawing.Size(104, 23);
            this.btnNavDeboss.SplitPopupButton = false;
            this.btnNavDeboss.SuppressPopupGlyph = false;
            this.btnNavDeboss.TabDown = false;
            this.btnNavDeboss.TabIndex = 24;
            this.btnNavDeboss.Tag = "6";
            this.btnNavDeboss.Text = "Deboss";
            this.btnNavDeboss.ToggleOffText = "Off";
            this.btnNavDeboss.ToggleOnText = "On";
            this.btnNavDeboss.Type = Common.Controls.WizButtonType.Radio;
            this.btnNavDeboss.Click += new System.EventHandler(this.btnNav_Click);
            // 
            // gbTroubleshooting
            // 
            this.gbTroubleshooting.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.gbTroubleshooting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbTroubleshooting.Controls.Add(this.gbAdjustVGRotation);
            this.gbTroubleshooting.Controls.Add(this.lblTSInfo);
            this.gbTroubleshooting.Controls.Add(this.lblActualOpeningWidth);
            this.gbTroubleshooting.Controls.Add(this.edActualOpeningWidth);
            this.gbTroubleshooting.Controls.Add(this.lblActualOpeningHeight);
            this.gbTroubleshooting.Controls.Add(this.edActualOpeningHeight);
            this.gbTroubleshooting.Controls.Add(this.lblActualBottomBorder);
            this.gbTroubleshooting.Controls.Add(this.edActualBottomBorder);
            this.gbTroubleshooting.Controls.Add(this.lblActualRightBorder);
            this.gbTroubleshooting.Controls.Add(this.edActualRightBorder);
            this.gbTroubleshooting.Controls.Add(this.btnCalcOpeningAdj);
            this.gbTroubleshooting.Controls.Add(this.btnCalcHomeAdj);
            this.gbTroubleshooting.Controls.Add(this.btnIncRotCourse);
            this.gbTroubleshooting.Controls.Add(this.btnIncRotFine);
            this.gbTroubleshooting.Controls.Add(this.btnDecRotFine);
            this.gbTroubleshooting.Controls.Add(this.btnDecRotCourse);
            this.gbTroubleshooting.Controls.Add(this.pbOpeningAdjustment);
            this.gbTroubleshooting.Controls.Add(this.pbHomeAdjustment);
            this.gbTroubleshooting.Controls.Add(this.pbIncRotation);
            this.gbTroubleshooting.Controls.Add(this.pbDecRotation);
            this.gbTroubleshooting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbTroubleshooting.ForeColor = System.Drawing.Color.Black;
            this.gbTroubleshooting.Location = new System.Drawing.Point(11, 463);
            this.gbTroubleshooting.Name = "gbTroubleshooting";
            this.gbTroubleshooting.Size = new System.Drawing.Size(968, 217);
            this.gbTroubleshooting.Style = Common.Controls.WizGroupBox.WizGroupBoxStyle.Standard;
            this.gbTroubleshooting.TabIndex = 28;
            this.gbTroubleshooting.TabStop = false;
            this.gbTroubleshooting.Text = "Troubleshooting";
            this.gbTroubleshooting.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.gbTroubleshooting_HelpRequested);
            // 
            // gbAdjustVGRotation
            // 
            this.gbAdjustVGRotation.Controls.Add(this.rbAdjustRotationBoth);
            this.gbAdjustVGRotation.Controls.Add(this.rbAdjustRotationInside);
            this.gbAdjustVGRotation.Controls.Add(this.lblAdjustVGRotation);
            this.gbAdjustVGRotation.Controls.Add(this.rbAdjustRotationOutside);
            this.gbAdjustVGRotation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbAdjustVGRotation.Location = new System.Drawing.Point(218, 46);
            this.gbAdjustVGRotation.Name = "gbAdjustVGRotation";
            this.gbAdjustVGRotation.Size = new System.Drawing.Size(73, 148);
            this.gbAdjustVGRotation.TabIndex = 65;
            this.gbAdjustVGRotation.TabStop = false;
            // 
            // rbAdjustRotationBoth
            // 
            this.rbAdjustRotationBoth.AutoSize = true;
            this.rbAdjustRotationBoth.Checked = true;
            this.rbAdjustRotationBoth.Location = new System.Drawing.Point(4, 84);
            this.rbAdjustRotationBoth.Name = "rbAdjustRotationBoth";
            this.rbAdjustRotationBoth.Size = new System.Drawing.Size(50, 20);
            this.rbAdjustRotationBoth.TabIndex = 68;
            this.rbAdjustRotationBoth.TabStop = true;
            this.rbAdjustRotationBoth.Text = "Both";
            this.rbAdjustRotationBoth.UseVisualStyleBackColor = true;
            // 
            // rbAdjustRotationInside
            // 
            this.rbAdjustRotationInside.AutoSize = true;
            this.rbAdjustRotationInside.Location = new System.Drawing.Point(4, 64);
            this.rbAdjustRotationInside.Name = "rbAdjustRotationInside";
            this.rbAdjustRotationInside.Size = new System.Drawing.Size(59, 20);
            this.rbAdjustRotationInside.TabIndex = 67;
            this.rbAdjustRotationInside.Text = "Inside";
            this.rbAdjustRotationInside.UseVisualStyleBackColor = true;
            // 
            // lblAdjustVGRotation
            // 
            this.lblAdjustVGRotation.Location = new System.Drawing.Point(4, 8);
            this.lblAdjustVGRotation.Name = "lblAdjustVGRotation";
            this.lblAdjustVGRotation.Size = new System.Drawing.Size(66, 35);
            this.lblAdjustVGRotation.TabIndex = 66;
            this.lblAdjustVGRotation.Text = "Adjust VG Rotation";
            // 
            // rbAdjustRotationOutside
            // 
            this.rbAdjustRotationOutside.AutoSize = true;
            this.rbAdjustRotationOutside.Location = new System.Drawing.Point(4, 44);
            this.rbAdjustRotationOutside.Name = "rbAdjustRotationOutside";
            this.rbAdjustRotationOutside.Size = new System.Drawing.Size(68, 20);
            this.rbAdjustRotationOutside.TabIndex = 65;
            this.rbAdjustRotationOutside.Text = "Outside";
            this.rbAdjustRotationOutside.UseVisualStyleBackColor = true;
            // 
            // lblTSInfo
            // 
            this.lblTSInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblTSInfo.Location = new System.Drawing.Point(91, 199);
            this.lblTSInfo.Name = "lblTSInfo";
            this.lblTSInfo.Size = new System.Drawing.Size(787, 17);
            this.lblTSInfo.TabIndex = 58;
            this.lblTSInfo.Text = "Click a button above to make simple calibration changes using the current design a" +
    "s a sample";
            this.lblTSInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblActualOpeningWidth
            // 
            this.lblActualOpeningWidth.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblActualOpeningWidth.AutoSize = true;
            this.lblActualOpeningWidth.BackColor = System.Drawing.Color.Gray;
            this.lblActualOpeningWidth.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblActualOpeningWidth.Location = new System.Drawing.Point(790, 154);
            this.lblActualOpeningWidth.Name = "lblActualOpeningWidth";
            this.lblActualOpeningWidth.Size = new System.Drawing.Size(79, 16);
            this.lblActualOpeningWidth.TabIndex = 57;
            this.lblActualOpeningWidth.Text = "Actual Width";
            // 
            // edActualOpeningWidth
            // 
            this.edActualOpeningWidth.AllowFractions = false;
            this.edActualOpeningWidth.AltIncrement = 0.01F;
            this.edActualOpeningWidth.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.edActualOpeningWidth.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edActualOpeningWidth.ButtonsOnly = false;
            this.edActualOpeningWidth.ButtonsUseParentFont = false;
            this.edActualOpeningWidth.ButtonWidth = 18;
            this.edActualOpeningWidth.CtrlIncrement = 0.25F;
            this.edActualOpeningWidth.Increment = 0.0625F;
            this.edActualOpeningWidth.IntegerOnly = false;
            this.edActualOpeningWidth.Location = new System.Drawing.Point(793, 171);
            this.edActualOpeningWidth.Margin = new System.Windows.Forms.Padding(4);
            this.edActualOpeningWidth.MaximumValue = 0F;
            this.edActualOpeningWidth.MinimumValue = 0F;
            this.edActualOpeningWidth.Name = "edActualOpeningWidth";
            this.edActualOpeningWidth.ReadOnly = false;
            this.edActualOpeningWidth.SelectionLength = 0;
            this.edActualOpeningWidth.Size = new System.Drawing.Size(93, 23);
            this.edActualOpeningWidth.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edActualOpeningWidth.TabIndex = 56;
            this.edActualOpeningWidth.Value = 0F;
            this.edActualOpeningWidth.ValueString = "0";
            // 
            // lblActualOpeningHeight
            // 
            this.lblActualOpeningHeight.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblActualOpeningHeight.AutoSize = true;
            this.lblActualOpeningHeight.BackColor = System.Drawing.Color.Gray;
            this.lblActualOpeningHeight.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblActualOpeningHeight.Location = new System.Drawing.Point(747, 84);
            this.lblActualOpeningHeight.Name = "lblActualOpeningHeight";
            this.lblActualOpeningHeight.Size = new System.Drawing.Size(82, 16);
            this.lblActualOpeningHeight.TabIndex = 55;
            this.lblActualOpeningHeight.Text = "Actual Height";
            // 
            // edActualOpeningHeight
            // 
            this.edActualOpeningHeight.AllowFractions = false;
            this.edActualOpeningHeight.AltIncrement = 0.01F;
            this.edActualOpeningHeight.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.edActualOpeningHeight.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edActualOpeningHeight.ButtonsOnly = false;
            this.edActualOpeningHeight.ButtonsUseParentFont = false;
            this.edActualOpeningHeight.ButtonWidth = 18;
            this.edActualOpeningHeight.CtrlIncrement = 0.25F;
            this.edActualOpeningHeight.Increment = 0.0625F;
            this.edActualOpeningHeight.IntegerOnly = false;
            this.edActualOpeningHeight.Location = new System.Drawing.Point(750, 101);
            this.edActualOpeningHeight.Margin = new System.Windows.Forms.Padding(4);
            this.edActualOpeningHeight.MaximumValue = 0F;
            this.edActualOpeningHeight.MinimumValue = 0F;
            this.edActualOpeningHeight.Name = "edActualOpeningHeight";
            this.edActualOpeningHeight.ReadOnly = false;
            this.edActualOpeningHeight.SelectionLength = 0;
            this.edActualOpeningHeight.Size = new System.Drawing.Size(93, 23);
            this.edActualOpeningHeight.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edActualOpeningHeight.TabIndex = 54;
            this.edActualOpeningHeight.Value = 0F;
            this.edActualOpeningHeight.ValueString = "0";
            // 
            // lblActualBottomBorder
            // 
            this.lblActualBottomBorder.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblActualBottomBorder.AutoSize = true;
            this.lblActualBottomBorder.BackColor = System.Drawing.Color.Gray;
            this.lblActualBottomBorder.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblActualBottomBorder.Location = new System.Drawing.Point(524, 135);
            this.lblActualBottomBorder.Name = "lblActualBottomBorder";
            this.lblActualBottomBorder.Size = new System.Drawing.Size(93, 16);
            this.lblActualBottomBorder.TabIndex = 53;
            this.lblActualBottomBorder.Text = "Act Btm Border";
            // 
            // edActualBottomBorder
            // 
            this.edActualBottomBorder.AllowFractions = false;
            this.edActualBottomBorder.AltIncrement = 0.01F;
            this.edActualBottomBorder.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.edActualBottomBorder.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edActualBottomBorder.ButtonsOnly = false;
            this.edActualBottomBorder.ButtonsUseParentFont = false;
            this.edActualBottomBorder.ButtonWidth = 18;
            this.edActualBottomBorder.CtrlIncrement = 0.25F;
            this.edActualBottomBorder.Increment = 0.0625F;
            this.edActualBottomBorder.IntegerOnly = false;
            this.edActualBottomBorder.Location = new System.Drawing.Point(527, 152);
            this.edActualBottomBorder.Margin = new System.Windows.Forms.Padding(4);
            this.edActualBottomBorder.MaximumValue = 0F;
            this.edActualBottomBorder.MinimumValue = 0F;
            this.edActualBottomBorder.Name = "edActualBottomBorder";
            this.edActualBottomBorder.ReadOnly = false;
            this.edActualBottomBorder.SelectionLength = 0;
            this.edActualBottomBorder.Size = new System.Drawing.Size(93, 23);
            this.edActualBottomBorder.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edActualBottomBorder.TabIndex = 52;
            this.edActualBottomBorder.Value = 0F;
            this.edActualBottomBorder.ValueString = "0";
            // 
            // lblActualRightBorder
            // 
            this.lblActualRightBorder.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblActualRightBorder.AutoSize = true;
            this.lblActualRightBorder.BackColor = System.Drawing.Color.Gray;
            this.lblActualRightBorder.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblActualRightBorder.Location = new System.Drawing.Point(571, 75);
            this.lblActualRightBorder.Name = "lblActualRightBorder";
            this.lblActualRightBorder.Size = new System.Drawing.Size(100, 16);
            this.lblActualRightBorder.TabIndex = 51;
            this.lblActualRightBorder.Text = "Act Right Border";
            // 
            // edActualRightBorder
            // 
            this.edActualRightBorder.AllowFractions = false;
            this.edActualRightBorder.AltIncrement = 0.01F;
            this.edActualRightBorder.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.edActualRightBorder.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edActualRightBorder.ButtonsOnly = false;
            this.edActualRightBorder.ButtonsUseParentFont = false;
            this.edActualRightBorder.ButtonWidth = 18;
            this.edActualRightBorder.CtrlIncrement = 0.25F;
            this.edActualRightBorder.Increment = 0.0625F;
            this.edActualRightBorder.IntegerOnly = false;
            this.edActualRightBorder.Location = new System.Drawing.Point(574, 92);
            this.edActualRightBorder.Margin = new System.Windows.Forms.Padding(4);
            this.edActualRightBorder.MaximumValue = 0F;
            this.edActualRightBorder.MinimumValue = 0F;
            this.edActualRightBorder.Name = "edActualRightBorder";
            this.edActualRightBorder.ReadOnly = false;
            this.edActualRightBorder.SelectionLength = 1;
            this.edActualRightBorder.Size = new System.Drawing.Size(93, 23);
            this.edActualRightBorder.Style = Common.Controls.WizUpDown2.WizUpDown2Style.Input;
            this.edActualRightBorder.TabIndex = 36;
            this.edActualRightBorder.Value = 0F;
            this.edActualRightBorder.ValueString = "0";
            // 
            // btnCalcOpeningAdj
            // 
            this.btnCalcOpeningAdj.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCalcOpeningAdj.BackColor = System.Drawing.Color.Transparent;
            this.btnCalcOpeningAdj.BtnGlyph = null;
            this.btnCalcOpeningAdj.BtnImage = null;
            this.btnCalcOpeningAdj.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCalcOpeningAdj.Checked = false;
            this.btnCalcOpeningAdj.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCalcOpeningAdj.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalcOpeningAdj.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCalcOpeningAdj.FillColor = System.Drawing.Color.White;
            this.btnCalcOpeningAdj.GlyphAlignment = Common.Controls.WizGlyphAlignment.Left;
            this.btnCalcOpeningAdj.GlyphOffsetX = 0;
            this.btnCalcOpeningAdj.GlyphOffsetY = 0;
            this.btnCalcOpeningAdj.HoverColor = System.Drawing.Color.Blue;
            this.btnCalcOpeningAdj.LabelOffsetX = 0;
            this.btnCalcOpeningAdj.LabelOffsetY = 0;
            this.btnCalcOpeningAdj.Location = new System.Drawing.Point(747, 20);
            this.btnCalcOpeningAdj.Name = "btnCalcOpeningAdj";
            this.btnCalcOpeningAdj.NumGlyphs = 1;
            this.btnCalcOpeningAdj.PopupControl = null;
            this.btnCalcOpeningAdj.PopupMenu = null;
            this.btnCalcOpeningAdj.ShowCornerHighlight = false;
            this.btnCalcOpeningAdj.SideTabCaption = "";
            this.btnCalcOpeningAdj.Size = new System.Drawing.Size(151, 24);
            this.btnCalcOpeningAdj.SplitPopupButton = false;
            this.btnCalcOpeningAdj.SuppressPopupGlyph = false;
            this.btnCalcOpeningAdj.TabDown = false;
            this.btnCalcOpeningAdj.TabIndex = 35;
            this.btnCalcOpeningAdj.Text = "Calc Opening Adjust";
            this.btnCalcOpeningAdj.ToggleOffText = "Off";
            this.btnCalcOpeningAdj.ToggleOnText = "On";
            this.btnCalcOpeningAdj.Type = Common.Controls.WizButtonType.Toggle;
            this.btnCalcOpeningAdj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCalcOpeningAdj_MouseDown);
            // 
            // btnCalcHomeAdj
            // 
            this.btnCalcHomeAdj.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCalcHomeAdj.BackColor = System.Drawing.Color.Transparent;
            this.btnCalcHomeAdj.BtnGlyph = null;
            this.btnCalcHomeAdj.BtnImage = null;
            this.btnCalcHomeAdj.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCalcHomeAdj.Checked = false;
            this.btnCalcHomeAdj.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCalcHomeAdj.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalcHomeAdj.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCalcHomeAdj.FillColor = System.Drawing.Color.White;
            this.btnCalcHomeAdj.GlyphAlignment = Common.Controls.WizGlyphAlignment.Left;
            this.btnCalcHomeAdj.GlyphOffsetX = 0;
            this.btnCalcHomeAdj.GlyphOffsetY = 0;
            this.btnCalcHomeAdj.HoverColor = System.Drawing.Color.Blue;
            this.btnCalcHomeAdj.LabelOffsetX = 0;
            this.btnCalcHomeAdj.LabelOffsetY = 0;
            this.btnCalcHomeAdj.Location = new System.Drawing.Point(520, 20);
            this.btnCalcHomeAdj.Name = "btnCalcHomeAdj";
            this.btnCalcHomeAdj.NumGlyphs = 1;
            this.btnCalcHomeAdj.PopupControl = null;
            this.btnCalcHomeAdj.PopupMenu = null;
            this.btnCalcHomeAdj.ShowCornerHighlight = false;
            this.btnCalcHomeAdj.SideTabCaption = "";
            this.btnCalcHomeAdj.Size = new System.Drawing.Size(151, 24);
            this.btnCalcHomeAdj.SplitPopupButton = false;
            this.btnCalcHomeAdj.SuppressPopupGlyph = false;
            this.btnCalcHomeAdj.TabDown = false;
            this.btnCalcHomeAdj.TabIndex = 34;
            this.btnCalcHomeAdj.Text = "Calc Home Adjustments";
            this.btnCalcHomeAdj.ToggleOffText = "Off";
            this.btnCalcHomeAdj.ToggleOnText = "On";
            this.btnCalcHomeAdj.Type = Common.Controls.WizButtonType.Toggle;
            this.btnCalcHomeAdj.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnCalcHomeAdj_MouseDown);
            // 
            // btnIncRotCourse
            // 
            this.btnIncRotCourse.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnIncRotCourse.BackColor = System.Drawing.Color.Transparent;
            this.btnIncRotCourse.BtnGlyph = null;
            this.btnIncRotCourse.BtnImage = null;
            this.btnIncRotCourse.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIncRotCourse.Checked = false;
            this.btnIncRotCourse.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnIncRotCourse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIncRotCourse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIncRotCourse.FillColor = System.Drawing.Color.White;
            this.btnIncRotCourse.GlyphAlignment = Common.Controls.WizGlyphAlignment.Left;
            this.btnIncRotCourse.GlyphOffsetX = 0;
            this.btnIncRotCourse.GlyphOffsetY = 0;
            this.btnIncRotCourse.HoverColor = System.Drawing.Color.Blue;
            this.btnIncRotCourse.LabelOffsetX = 0;
            this.btnIncRotCourse.LabelOffsetY = 0;
            this.btnIncRotCourse.Location = new System.Drawing.Point(399, 20);
            this.btnIncRotCourse.Name = "btnIncRotCourse";
            this.btnIncRotCourse.NumGlyphs = 1;
            this.btnIncRotCourse.PopupControl = null;
            this.btnIncRotCourse.PopupMenu = null;
            this.btnIncRotCourse.ShowCornerHighlight = false;
            this.btnIncRotCourse.SideTabCaption = "";
            this.btnIncRotCourse.Size = new System.Drawing.Size(45, 24);
            this.btnIncRotCourse.SplitPopupButton = false;
            this.btnIncRotCourse.SuppressPopupGlyph = false;
            this.btnIncRotCourse.TabDown = false;
            this.btnIncRotCourse.TabIndex = 33;
            this.btnIncRotCourse.Tag = "4";
            this.btnIncRotCourse.Text = ">>";
            this.btnIncRotCourse.ToggleOffText = "Off";
            this.btnIncRotCourse.ToggleOnText = "On";
            this.btnIncRotCourse.Type = Common.Controls.WizButtonType.Toggle;
            this.btnIncRotCourse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRotation_MouseDown);
            // 
            // btnIncRotFine
            // 
            this.btnIncRotFine.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnIncRotFine.BackColor = System.Drawing.Color.Transparent;
            this.btnIncRotFine.BtnGlyph = null;
            this.btnIncRotFine.BtnImage = null;
            this.btnIncRotFine.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIncRotFine.Checked = false;
            this.btnIncRotFine.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnIncRotFine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIncRotFine.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIncRotFine.FillColor = System.Drawing.Color.White;
            this.btnIncRotFine.GlyphAlignment = Common.Controls.WizGlyphAlignment.Left;
            this.btnIncRotFine.GlyphOffsetX = 0;
            this.btnIncRotFine.GlyphOffsetY = 0;
            this.btnIncRotFine.HoverColor = System.Drawing.Color.Blue;
            this.btnIncRotFine.LabelOffsetX = 0;
            this.btnIncRotFine.LabelOffsetY = 0;
            this.btnIncRotFine.Location = new System.Drawing.Point(293, 20);
            this.btnIncRotFine.Name = "btnIncRotFine";
            this.btnIncRotFine.NumGlyphs = 1;
            this.btnIncRotFine.PopupControl = null;
            this.btnIncRotFine.PopupMenu = null;
            this.btnIncRotFine.ShowCornerHighlight = false;
            this.btnIncRotFine.SideTabCaption = "";
            this.btnIncRotFine.Size = new System.Drawing.Size(100, 24);
            this.btnIncRotFine.SplitPopupButton = false;
            this.btnIncRotFine.SuppressPopupGlyph = false;
            this.btnIncRotFine.TabDown = false;
            this.btnIncRotFine.TabIndex = 32;
            this.btnIncRotFine.Tag = "3";
            this.btnIncRotFine.Text = "Less Bump >";
            this.btnIncRotFine.ToggleOffText = "Off";
            this.btnIncRotFine.ToggleOnText = "On";
            this.btnIncRotFine.Type = Common.Controls.WizButtonType.Toggle;
            this.btnIncRotFine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRotation_MouseDown);
            // 
            // btnDecRotFine
            // 
            this.btnDecRotFine.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDecRotFine.BackColor = System.Drawing.Color.Transparent;
            this.btnDecRotFine.BtnGlyph = null;
            this.btnDecRotFine.BtnImage = null;
            this.btnDecRotFine.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDecRotFine.Checked = false;
            this.btnDecRotFine.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDecRotFine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDecRotFine.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDecRotFine.FillColor = System.Drawing.Color.White;
            this.btnDecRotFine.GlyphAlignment = Common.Controls.WizGlyphAlignment.Left;
            this.btnDecRotFine.GlyphOffsetX = 0;
            this.btnDecRotFine.GlyphOffsetY = 0;
            this.btnDecRotFine.HoverColor = System.Drawing.Color.Blue;
            this.btnDecRotFine.LabelOffsetX = 0;
            this.btnDecRotFine.LabelOffsetY = 0;
            this.btnDecRotFine.Location = new System.Drawing.Point(117, 20);
            this.btnDecRotFine.Name = "btnDecRotFine";
            this.btnDecRotFine.NumGlyphs = 1;
            this.btnDecRotFine.PopupControl = null;
            this.btnDecRotFine.PopupMenu = null;
            this.btnDecRotFine.ShowCornerHighlight = false;
            this.btnDecRotFine.SideTabCaption = "";
            this.btnDecRotFine.Size = new System.Drawing.Size(100, 24);
            this.btnDecRotFine.SplitPopupButton = false;
            this.btnDecRotFine.SuppressPopupGlyph = false;
            this.btnDecRotFine.TabDown = false;
            this.btnDecRotFine.TabIndex = 31;
            this.btnDecRotFine.Tag = "2";
            this.btnDecRotFine.Text = "< Less Feather";
            this.btnDecRotFine.ToggleOffText = "Off";
            this.btnDecRotFine.ToggleOnText = "On";
            this.btnDecRotFine.Type = Common.Controls.WizButtonType.Toggle;
            this.btnDecRotFine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRotation_MouseDown);
            // 
            // btnDecRotCourse
            // 
            this.btnDecRotCourse.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDecRotCourse.BackColor = System.Drawing.Color.Transparent;
            this.btnDecRotCourse.BtnGlyph = null;
            this.btnDecRotCourse.BtnImage = null;
            this.btnDecRotCourse.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDecRotCourse.Checked = false;
            this.btnDecRotCourse.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDecRotCourse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDecRotCourse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDecRotCourse.FillColor = System.Drawing.Color.White;
            this.btnDecRotCourse.GlyphAlignment = Common.Controls.WizGlyphAlignment.Left;
            this.btnDecRotCourse.GlyphOffsetX = 0;
            this.btnDecRotCourse.GlyphOffsetY = 0;
            this.btnDecRotCourse.HoverColor = System.Drawing.Color.Blue;
            this.btnDecRotCourse.LabelOffsetX = 0;
            this.btnDecRotCourse.LabelOffsetY = 0;
            this.btnDecRotCourse.Location = new System.Drawing.Point(66, 20);
            this.btnDecRotCourse.Name = "btnDecRotCourse";
            this.btnDecRotCourse.NumGlyphs = 1;
            this.btnDecRotCourse.PopupControl = null;
            this.btnDecRotCourse.PopupMenu = null;
            this.btnDecRotCourse.ShowCornerHighlight = false;
            this.btnDecRotCourse.SideTabCaption = "";
            this.btnDecRotCourse.Size = new System.Drawing.Size(45, 24);
            this.btnDecRotCourse.SplitPopupButton = false;
            this.btnDecRotCourse.SuppressPopupGlyph = false;
            this.btnDecRotCourse.TabDown = false;
            this.btnDecRotCourse.TabIndex = 30;
            this.btnDecRotCourse.Tag = "1";
            this.btnDecRotCourse.Text = "<<";
            this.btnDecRotCourse.ToggleOffText = "Off";
            this.btnDecRotCourse.ToggleOnText = "On";
            this.btnDecRotCourse.Type = Common.Controls.WizButtonType.Toggle;
            this.btnDecRotCourse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRotation_MouseDown);
            // 
            // pbOpeningAdjustment
            // 
            this.pbOpeningAdjustment.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pbOpeningAdjustment.Location = new System.Drawing.Point(747, 46);
            this.pbOpeningAdjustment.Name = "pbOpeningAdjustment";
            this.pbOpeningAdjustment.Size = new System.Drawing.Size(150, 150);
            this.pbOpeningAdjustment.TabIndex = 4;
            this.pbOpeningAdjustment.TabStop = false;
            // 
            // pbHomeAdjustment
            // 
            this.pbHomeAdjustment.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pbHomeAdjustment.Location = new System.Drawing.Point(520, 46);
            this.pbHomeAdjustment.Name = "pbHomeAdjustment";
            this.pbHomeAdjustment.Size = new System.Drawing.Size(150, 150);
            this.pbHomeAdjustment.TabIndex = 3;
            this.pbHomeAdjustment.TabStop = false;
            // 
            // pbIncRotation
            // 
            this.pbIncRotation.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pbIncRotation.Location = new System.Drawing.Point(293, 46);
            this.pbIncRotation.Name = "pbIncRotation";
            this.pbIncRotation.Size = new System.Drawing.Size(150, 150);
            this.pbIncRotation.TabIndex = 2;
            this.pbIncRotation.TabStop = false;
            // 
            // pbDecRotation
            // 
            this.pbDecRotation.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pbDecRotation.Location = new System.Drawing.Point(66, 46);
            this.pbDecRotation.Name = "pbDecRotation";
            this.pbDecRotation.Size = new System.Drawing.Size(150, 150);
            this.pbDecRotation.TabIndex = 1;
            this.pbDecRotation.TabStop = false;
            // 
            // btnTroubleshooting
            // 
            this.btnTroubleshooting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTroubleshooting.BackColor = System.Drawing.Color.Transparent;
            this.btnTroubleshooting.BtnGlyph = null;
            this.btnTroubleshooting.BtnImage = null;
            this.btnTroubleshooting.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTroubleshooting.Checked = false;
            this.btnTroubleshooting.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnTroubleshooting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTroubleshooting.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTroubleshooting.FillColor = System.Drawing.Color.White;
            this.btnTroubleshooting.GlyphAlignment = Common.Controls.WizGlyphAlignment.Left;
            this.btnTroubleshooting.GlyphOffsetX = 0;
            this.btnTroubleshooting.GlyphOffsetY = 0;
            this.btnTroubleshooting.HoverColor = System.Drawing.Color.Blue;
            this.btnTroubleshooting.LabelOffsetX = 0;
            this.btnTroubleshooting.LabelOffsetY = 0;
            this.btnTroubleshooting.Location = new System.Drawing.Point(720, 6);
            this.btnTroubleshooting.Name = "btnTroubleshooting";
            this.btnTroubleshooting.NumGlyphs = 1;
            this.btnTroubleshooting.PopupControl = null;
            this.btnTroubleshooting.PopupMenu = null;
            this.btnTroubleshooting.ShowCornerHighlight = false;
            this.btnTroubleshooting.SideTabCaption = "";
            this.btnTroubleshooting.Size = new System.Drawing.Size(181, 21);
            this.btnTroubleshooting.SplitPopupButton = false;
            this.btnTroubleshooting.SuppressPopupGlyph = false;
            this.btnTroubleshooting.TabDown = false;
            this.btnTroubleshooting.TabIndex = 29;
            this.btnTroubleshooting.Text = "Troubleshooting";
            this.btnTroubleshooting.ToggleOffText = "Off";
            this.btnTroubleshooting.ToggleOnText = "On";
            this.btnTroubleshooting.Type = Common.Controls.WizButtonType.Toggle;
            this.btnTroubleshooting.Click += new System.EventHandler(this.btnTroubleshooting_Click);
            this.btnTroubleshooting.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.btnTroubleshooting_HelpRequested);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            this.openFileDialog.Filter = "Torriro Cutting Configurations (*.CFG)|*.CFG|All Files (*.*)|*.*";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "cfg";
            this.saveFileDialog.Filter = "Torriro Cutting Configurations (*.CFG)|*.CFG|All Files (*.*)|*.*";
            // 
            // lblConfigFileName
            // 
            this.lblConfigFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblConfigFileName.AutoSize = true;
            this.lblConfigFileName.BackColor = System.Drawing.Color.Transparent;
            this.lblConfigFileName.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblConfigFileName.Location = new System.Drawing.Point(8, 688);
            this.lblConfigFileName.Name = "lblConfigFileName";
            this.lblConfigFileName.Size = new System.Drawing.Size(43, 16);
            this.lblConfigFileName.TabIndex = 32;
            this.lblConfigFileName.Text = "         ";
            this.lblConfigFileName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnNavVinyl
            // 
            this.btnNavVinyl.BackColor = System.Drawing.Color.Transparent;
            this.btnNavVinyl.BtnGlyph = global::Torriro.Designer.CutPreview.Properties.Resources.ConfigsVinyl_small;
            this.btnNavVinyl.BtnImage = null;
            this.btnNavVinyl.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNavVinyl.Checked = false;
            this.btnNavVinyl.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNavVinyl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavVinyl.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNavVinyl.FillColor = System.Drawing.Color.White;
            this.btnNavVinyl.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNavVinyl.GlyphAlignment = Common.Controls.WizGlyphAlignment.Right;
            this.btnNavVinyl.GlyphOffsetX = 0;
            this.btnNavVinyl.GlyphOffsetY = 0;
            this.btnNavVinyl.HoverColor = System.Drawing.Color.LightSteelBlue;
            this.btnNavVinyl.LabelOffsetX = 0;
            this.btnNavVinyl.LabelOffsetY = 0;
            this.btnNavVinyl.Location = new System.Drawing.Point(763, 34);
            this.btnNavVinyl.Name = "btnNavVinyl";
            this.btnNavVinyl.NumGlyphs = 1;
            this.btnNavVinyl.PopupControl = null;
            this.btnNavVinyl.PopupMenu = null;
            this.btnNavVinyl.ShowCornerHighlight = false;
            this.btnNavVinyl.SideTabCaption = "";
            this.btnNavVinyl.Size = new System.Drawing.Size(104, 23);
            this.btnNavVinyl.SplitPopupButton = false;
            this.btnNavVinyl.SuppressPopupGlyph = false;
            this.btnNavVinyl.TabDown = false;
            this.btnNavVinyl.TabIndex = 26;
            this.btnNavVinyl.Tag = "8";
            this.btnNavVinyl.Text = "Vinyl";
            this.btnNavVinyl.ToggleOffText = "Off";
            this.btnNavVinyl.ToggleOnText = "On";
            this.btnNavVinyl.Type = Common.Controls.WizButtonType.Radio;
            this.btnNavVinyl.Click += new System.EventHandler(this.btnNav_Click);
            // 
            // btnNavCrease
            // 
            this.btnNavCrease.BackColor = System.Drawing.Color.Transparent;
            this.btnNavCrease.BtnGlyph = global::Torriro.Designer.CutPreview.Properties.Resources.ConfigsSpur_small;
            this.btnNavCrease.BtnImage = null;
            this.btnNavCrease.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNavCrease.Checked = false;
            this.btnNavCrease.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNavCrease.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNavCrease.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNavCrease.FillColor = System.Drawing.Color.White;
            this.btnNavCrease.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNavCrease.GlyphAlignment = Common.Controls.WizGlyphAlignment.Right;
            this.btnNavCrease.GlyphOffsetX = 0;
            this.btnNavCrease.GlyphOffsetY = 0;
            this.btnNavCrease.HoverColor = System.Drawing.Color.LightSteelBlue;
            this.btnNavCrease.LabelOffsetX = 0;
            this.btnNavCrease.LabelOffsetY = 0;
            this.btnNavCrease.Location = new System.Drawing.Point(869, 34);
            this.btnNavCrease.Name = "btnNavCrease";
            this.btnNavCrease.NumGlyphs = 1;
            this.btnNavCrease.PopupControl = null;
            this.btnNavCrease.PopupMenu = null;
            this.btnNavCrease.ShowCornerHighlight = false;
            this.btnNavCrease.SideTabCaption = "";
            this.btnNavCrease.Size = new System.Drawing.Size(104, 23);
            this.btnNavCrease.SplitPopupButton = false;
            this.btnNavCrease.SuppressPopupGlyph = false;
            this.btnNavCrease.TabDown = false;
            this.btnNavCrease.TabIndex = 27;
            this.btnNavCrease.Tag = "9";
            this.btnNavCrease.Text = "Crease";
            this.btnNavCrease.ToggleOffText = "Off";
            this.btnNavCrease.ToggleOnText = "On";
            this.btnNavCrease.Type = Common.Controls.WizButtonType.Radio;
            this.btnNavCrease.Click += new System.EventHandler(this.btnNav_Click);
            // 
            // btnOverride
            // 
            this.btnOverride.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOverride.BackColor = System.Drawing.Color.Transparent;
            this.btnOverride.BtnGlyph = null;
            this.btnOverride.BtnImage = null;
            this.btnOverride.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOverride.Checked = false;
            this.btnOverride.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOverride.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOverride.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOverride.FillColor = System.Drawing.Color.White;
            this.btnOverride.GlyphAlignment = Common.Controls.WizGlyphAlignment.Left;
            this.btnOverride.GlyphOffsetX = 0;
            this.btnOverride.GlyphOffsetY = 0;
            this.btnOverride.HoverColor = System.Drawing.Color.Blue;
            this.btnOverride.LabelOffsetX = 0;
            this.btnOverride.LabelOffsetY = 0;
            this.btnOverride.Location = new System.Drawing.Point(627, 6);
            this.btnOverride.Name = "btnOverride";
            this.btnOverride.NumGlyphs = 1;
            this.btnOverride.PopupControl = null;
            this.btnOverride.PopupMenu = null;
            this.btnOverride.ShowCornerHighlight = false;
            this.btnOverride.SideTabCaption = "";
            this.btnOverride.Size = new System.Drawing.Size(87, 21);
            this.btnOverride.SplitPopupButton = false;
            this.btnOverride.SuppressPopupGlyph = false;
            this.btnOverride.TabDown = false;
            this.btnOverride.TabIndex = 39;
            this.btnOverride.Text = "Override";
            this.btnOverride.ToggleOffText = "Off";
            this.btnOverride.ToggleOnText = "On";
            this.btnOverride.Type = Common.Controls.WizButtonType.Toggle;
            this.btnOverride.Click += new System.EventHandler(this.btnOverride_Click);
            // 
            // btnNav45Front
            // 
            this.btnNav45Front.BackColor = System.Drawing.Color.Transparent;
            this.btnNav45Front.BtnGlyph = global::Torriro.Designer.CutPreview.Properties.Resources.Configs45F_small;
            this.btnNav45Front.BtnImage = null;
            this.btnNav45Front.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNav45Front.Checked = false;
            this.btnNav45Front.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnNav45Front.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNav45Front.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNav45Front.FillColor = System.Drawing.Color.White;
            this.btnNav45Front.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNav45Front.GlyphAlignment = Common.Controls.WizGlyphAlignment.Right;
            this.btnNav45Front.GlyphOffsetX = 0;
            this.btnNav45Front.GlyphOffsetY = 0;
            this.btnNav45Front.HoverColor = System.Drawing.Color.LightSteelBlue;
            this.btnNav45Front.LabelOffsetX = 0;
            this.btnNav45Front.LabelOffsetY = 0;
            this.btnNav45Front.Location = new System.Drawing.Point(233, 34);
            this.btnNav45Front.Name = "btnNav45Front";
            this.btnNav45Front.NumGlyphs = 1;
            this.btnNav45Front.PopupControl = null;
            this.btnNav45Front.PopupMenu = null;
            this.btnNav45Front.ShowCornerHighlight = false;
            this.btnNav45Front.SideTabCaption = "";
            this.btnNav45Front.Size = new System.Drawing.Size(104, 23);
            this.btnNav45Front.SplitPopupButton = false;
            this.btnNav45Front.SuppressPopupGlyph = false;
            this.btnNav45Front.TabDown = false;
            this.btnNav45Front.TabIndex = 40;
            this.btnNav45Front.Tag = "3";
            this.btnNav45Front.Text = "45 Front";
            this.btnNav45Front.ToggleOffText = "Off";
            this.btnNav45Front.ToggleOnText = "On";
            this.btnNav45Front.Type = Common.Controls.WizButtonType.Radio;
            this.btnNav45Front.Click += new System.EventHandler(this.btnNav_Click);
            // 
            // frmConfigs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(995, 712);
            this.Controls.Add(this.btnNav45Front);
            this.Controls.Add(this.btnOverride);
            this.Controls.Add(this.btnNavCrease);
            this.Controls.Add(this.btnNavVinyl);
            this.Controls.Add(this.gbTroubleshooting);
            this.Controls.Add(this.btnNavPen);
            this.Controls.Add(this.lblConfigFileName);
            this.Controls.Add(this.btnNavDeboss);
            this.Controls.Add(this.btnNavNinety);
            this.Controls.Add(this.btnNavIntricate);
            this.Controls.Add(this.btnNavDeep);
            this.Controls.Add(this.btnNavNormal);
            this.Controls.Add(this.btnTroubleshooting);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.pnlMain);
            this.HelpButton = true;
            this.IsResizable = false;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(400, 100);
            this.Name = "frmConfigs";
            this.Tag = "1";
            this.Text = "Cutting Configurations";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmConfigs_FormClosed);
            this.Shown += new System.EventHandler(this.frmConfigs_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmConfigs_HelpRequested);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.Controls.SetChildIndex(this.menuStrip1, 0);
            this.Controls.SetChildIndex(this.btnTroubleshooting, 0);
            this.Controls.SetChildIndex(this.btnNavNormal, 0);
            this.Controls.SetChildIndex(this.btnNavDeep, 0);
            this.Controls.SetChildIndex(this.btnNavIntricate, 0);
            this.Controls.SetChildIndex(this.btnNavNinety, 0);
            this.Controls.SetChildIndex(this.btnNavDeboss, 0);
            this.Controls.SetChildIndex(this.lblConfigFileName, 0);
            this.Controls.SetChildIndex(this.btnNavPen, 0);
            this.Controls.SetChildIndex(this.gbTroubleshooting, 0);
            this.Controls.SetChildIndex(this.btnNavVinyl, 0);
            this.Controls.SetChildIndex(this.btnNavCrease, 0);
            this.Controls.SetChildIndex(this.btnOverride, 0);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.btnNav45Front, 0);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.gbToolConfigs.ResumeLayout(false);
            this.gbToolConfigs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTool)).EndInit();
            this.gbUserConfigs.ResumeLayout(false);
            this.gbFactoryConfigs.ResumeLayout(false);
            this.gbFactoryConfigs.PerformLayout();
            this.wtFactoryConfigs.ResumeLayout(false);
            this.tpFactoryToolValues.ResumeLayout(false);
            this.tpFactoryToolValues.PerformLayout();
            this.tpFactoryDebossPenValues.ResumeLayout(false);
            this.tpFactoryDebossPenValues.PerformLayout();
            this.wtUserConfigs.ResumeLayout(false);
            this.tpDebossPenValues.ResumeLayout(false);
            this.tpDebossPenValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOvershoot)).EndInit();
            this.tpToolValues.ResumeLayout(false);
            this.tpToolValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInteriorOvercut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInteriorBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExteriorOvercut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExteriorBackup)).EndInit();
            this.tpCreaseValues.ResumeLayout(false);
            this.tpCreaseValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOvercut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdjust)).EndInit();
            this.gbTroubleshooting.ResumeLayout(false);
            this.gbTroubleshooting.PerformLayout();
            this.gbAdjustVGRotation.ResumeLayout(false);
            this.gbAdjustVGRotation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOpeningAdjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHomeAdjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIncRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDecRotation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
