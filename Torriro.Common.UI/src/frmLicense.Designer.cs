namespace Torriro.Common.UI
{
    partial class frmLicense
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLicense));
            this.wizPanel1 = new Torriro.Common.Controls.WizPanel();
            this.btnViewCornersLog = new Torriro.Common.Controls.WizButton();
            this.wizGroupBox1 = new Torriro.Common.Controls.WizGroupBox();
            this.lblServicePlanPlug = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPlan = new Torriro.Common.Controls.WizButton();
            this.lblServiceInfo = new System.Windows.Forms.Label();
            this.btnProductKey = new Torriro.Common.Controls.WizButton();
            this.btnOK = new Torriro.Common.Controls.WizButton();
            this.gbVisualize = new Torriro.Common.Controls.WizGroupBox();
            this.lblVizLicID = new System.Windows.Forms.Label();
            this.btnActivateViz = new Torriro.Common.Controls.WizButton();
            this.txtVizLicTO = new System.Windows.Forms.TextBox();
            this.lblVizTO = new System.Windows.Forms.Label();
            this.txtVizLicMode = new System.Windows.Forms.TextBox();
            this.lblVizLicMode = new System.Windows.Forms.Label();
            this.gbAdditional = new Torriro.Common.Controls.WizGroupBox();
            this.lblCreatorMode = new System.Windows.Forms.Label();
            this.gbCurrentDesign = new Torriro.Common.Controls.WizGroupBox();
            this.txtDesignCornerCount = new System.Windows.Forms.TextBox();
            this.lblDesignCornerCount = new System.Windows.Forms.Label();
            this.gbTotals = new Torriro.Common.Controls.WizGroupBox();
            this.edCornersWarn = new Torriro.Common.Controls.WizUpDown2();
            this.lblCornersWarn = new System.Windows.Forms.Label();
            this.txtCornersAvail = new System.Windows.Forms.TextBox();
            this.lblCornersAvail = new System.Windows.Forms.Label();
            this.txtTotalMatsCut = new System.Windows.Forms.TextBox();
            this.lblTotalMatsCut = new System.Windows.Forms.Label();
            this.txtTotalCornersUsed = new System.Windows.Forms.TextBox();
            this.lblTotalCornersUsed = new System.Windows.Forms.Label();
            this.gbDesign = new Torriro.Common.Controls.WizGroupBox();
            this.lblDesignLicID = new System.Windows.Forms.Label();
            this.btnActivateDesign = new Torriro.Common.Controls.WizButton();
            this.txtDesignLicTO = new System.Windows.Forms.TextBox();
            this.lblDesignTO = new System.Windows.Forms.Label();
            this.txtDesignLicMode = new System.Windows.Forms.TextBox();
            this.lblDesignLicMode = new System.Windows.Forms.Label();
            this.lblSystemIDCaption = new System.Windows.Forms.Label();
            this.lblCustomerIDCaption = new System.Windows.Forms.Label();
            this.lblCustomerID = new System.Windows.Forms.Label();
            this.lblSystemID = new System.Windows.Forms.Label();
            this.lblCMC = new System.Windows.Forms.Label();
            this.lblCMCCaption = new System.Windows.Forms.Label();
            this.wizPanel1.SuspendLayout();
            this.wizGroupBox1.SuspendLayout();
            this.gbVisualize.SuspendLayout();
            this.gbAdditional.SuspendLayout();
            this.gbCurrentDesign.SuspendLayout();
            this.gbTotals.SuspendLayout();
            this.gbDesign.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(779, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new System.Drawing.Point(1202, 27);
            // 
            // btnSysMax
            // 
            this.btnSysMax.Location = new System.Drawing.Point(1197, 27);
            // 
            // btnSysHelp
            // 
            this.btnSysHelp.Location = new System.Drawing.Point(752, 6);
            // 
            // wizPanel1
            // 
            this.wizPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.wizPanel1.Caption = "";
            this.wizPanel1.Controls.Add(this.btnViewCornersLog);
            this.wizPanel1.Controls.Add(this.wizGroupBox1);
            this.wizPanel1.Controls.Add(this.btnProductKey);
            this.wizPanel1.Controls.Add(this.btnOK);
            this.wizPanel1.Controls.Add(this.gbVisualize);
            this.wizPanel1.Controls.Add(this.gbAdditional);
            this.wizPanel1.Controls.Add(this.gbCurrentDesign);
            this.wizPanel1.Controls.Add(this.gbTotals);
            this.wizPanel1.Controls.Add(this.gbDesign);
            this.wizPanel1.Location = new System.Drawing.Point(4, 66);
            this.wizPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel1.Name = "wizPanel1";
            this.wizPanel1.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel1.PanelType = Torriro.Common.Controls.WizPanelType.Dialog;
            this.wizPanel1.Radius = 10;
            this.wizPanel1.Size = new System.Drawing.Size(832, 431);
            this.wizPanel1.TabIndex = 8;
            // 
            // btnViewCornersLog
            // 
            this.btnViewCornersLog.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnViewCornersLog.BackColor = System.Drawing.Color.Transparent;
            this.btnViewCornersLog.BtnGlyph = null;
            this.btnViewCornersLog.BtnImage = null;
            this.btnViewCornersLog.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnViewCornersLog.Checked = false;
            this.btnViewCornersLog.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnViewCornersLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewCornersLog.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnViewCornersLog.FillColor = System.Drawing.Color.White;
            this.btnViewCornersLog.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnViewCornersLog.GlyphOffsetX = 0;
            this.btnViewCornersLog.GlyphOffsetY = 0;
            this.btnViewCornersLog.HoverColor = System.Drawing.Color.Blue;
            this.btnViewCornersLog.LabelOffsetX = 0;
            this.btnViewCornersLog.LabelOffsetY = 0;
            this.btnViewCornersLog.Location = new System.Drawing.Point(66, 287);
            this.btnViewCornersLog.Name = "btnViewCornersLog";
            this.btnViewCornersLog.NumGlyphs = 1;
            this.btnViewCornersLog.PopupControl = null;
            this.btnViewCornersLog.PopupMenu = null;
            this.btnViewCornersLog.ShowCornerHighlight = false;
            this.btnViewCornersLog.SideTabCaption = "";
            this.btnViewCornersLog.Size = new System.Drawing.Size(138, 22);
            this.btnViewCornersLog.SplitPopupButton = false;
            this.btnViewCornersLog.SuppressPopupGlyph = false;
            this.btnViewCornersLog.TabDown = false;
            this.btnViewCornersLog.TabIndex = 49;
            this.btnViewCornersLog.Text = "View Corners Log";
            this.btnViewCornersLog.ToggleOffText = "Off";
            this.btnViewCornersLog.ToggleOnText = "On";
            this.btnViewCornersLog.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnViewCornersLog.Click += new System.EventHandler(this.btnViewCornersLog_Click);
            // 
            // wizGroupBox1
            // 
            this.wizGroupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.wizGroupBox1.Controls.Add(this.lblServicePlanPlug);
            this.wizGroupBox1.Controls.Add(this.panel1);
            this.wizGroupBox1.Controls.Add(this.btnPlan);
            this.wizGroupBox1.Controls.Add(this.lblServiceInfo);
            this.wizGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.wizGroupBox1.Location = new System.Drawing.Point(528, 7);
            this.wizGroupBox1.Name = "wizGroupBox1";
            this.wizGroupBox1.Size = new System.Drawing.Size(287, 113);
            this.wizGroupBox1.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Standard;
            this.wizGroupBox1.TabIndex = 48;
            this.wizGroupBox1.TabStop = false;
            this.wizGroupBox1.Text = "Service Plan Information:";
            // 
            // lblServicePlanPlug
            // 
            this.lblServicePlanPlug.AutoSize = true;
            this.lblServicePlanPlug.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServicePlanPlug.ForeColor = System.Drawing.Color.Black;
            this.lblServicePlanPlug.Location = new System.Drawing.Point(0, 46);
            this.lblServicePlanPlug.Name = "lblServicePlanPlug";
            this.lblServicePlanPlug.Size = new System.Drawing.Size(177, 19);
            this.lblServicePlanPlug.TabIndex = 14;
            this.lblServicePlanPlug.Text = "(service mode results)";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(0, 261);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(287, 1);
            this.panel1.TabIndex = 13;
            // 
            // btnPlan
            // 
            this.btnPlan.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPlan.BackColor = System.Drawing.Color.Transparent;
            this.btnPlan.BtnGlyph = null;
            this.btnPlan.BtnImage = null;
            this.btnPlan.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPlan.Checked = false;
            this.btnPlan.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnPlan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlan.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPlan.FillColor = System.Drawing.Color.White;
            this.btnPlan.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnPlan.GlyphOffsetX = 0;
            this.btnPlan.GlyphOffsetY = 0;
            this.btnPlan.HoverColor = System.Drawing.Color.Blue;
            this.btnPlan.LabelOffsetX = 0;
            this.btnPlan.LabelOffsetY = 0;
            this.btnPlan.Location = new System.Drawing.Point(4, 76);
            this.btnPlan.Name = "btnPlan";
            this.btnPlan.NumGlyphs = 1;
            this.btnPlan.PopupControl = null;
            this.btnPlan.PopupMenu = null;
            this.btnPlan.ShowCornerHighlight = false;
            this.btnPlan.SideTabCaption = "";
            this.btnPlan.Size = new System.Drawing.Size(138, 22);
            this.btnPlan.SplitPopupButton = false;
            this.btnPlan.SuppressPopupGlyph = false;
            this.btnPlan.TabDown = false;
            this.btnPlan.TabIndex = 11;
            this.btnPlan.Text = "Refresh";
            this.btnPlan.ToggleOffText = "Off";
            this.btnPlan.ToggleOnText = "On";
            this.btnPlan.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnPlan.Visible = false;
            this.btnPlan.Click += new System.EventHandler(this.btnPlan_Click);
            // 
            // lblServiceInfo
            // 
            this.lblServiceInfo.AutoSize = true;
            this.lblServiceInfo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServiceInfo.ForeColor = System.Drawing.Color.Black;
            this.lblServiceInfo.Location = new System.Drawing.Point(0, 20);
            this.lblServiceInfo.Name = "lblServiceInfo";
            this.lblServiceInfo.Size = new System.Drawing.Size(216, 22);
            this.lblServiceInfo.TabIndex = 10;
            this.lblServiceInfo.Text = "(service mode results)";
            // 
            // btnProductKey
            // 
            this.btnProductKey.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnProductKey.BackColor = System.Drawing.Color.Transparent;
            this.btnProductKey.BtnGlyph = null;
            this.btnProductKey.BtnImage = null;
            this.btnProductKey.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProductKey.Checked = false;
            this.btnProductKey.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnProductKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductKey.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnProductKey.FillColor = System.Drawing.Color.White;
            this.btnProductKey.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnProductKey.GlyphOffsetX = 0;
            this.btnProductKey.GlyphOffsetY = 0;
            this.btnProductKey.HoverColor = System.Drawing.Color.Blue;
            this.btnProductKey.LabelOffsetX = 0;
            this.btnProductKey.LabelOffsetY = 0;
            this.btnProductKey.Location = new System.Drawing.Point(423, 387);
            this.btnProductKey.Name = "btnProductKey";
            this.btnProductKey.NumGlyphs = 1;
            this.btnProductKey.PopupControl = null;
            this.btnProductKey.PopupMenu = null;
            this.btnProductKey.ShowCornerHighlight = false;
            this.btnProductKey.SideTabCaption = "";
            this.btnProductKey.Size = new System.Drawing.Size(163, 28);
            this.btnProductKey.SplitPopupButton = false;
            this.btnProductKey.SuppressPopupGlyph = false;
            this.btnProductKey.TabDown = false;
            this.btnProductKey.TabIndex = 47;
            this.btnProductKey.Text = "Install Product Key";
            this.btnProductKey.ToggleOffText = "Off";
            this.btnProductKey.ToggleOnText = "On";
            this.btnProductKey.Type = Torriro.Common.Controls.WizButtonType.Dialog;
            this.btnProductKey.Click += new System.EventHandler(this.btnProductKey_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BtnGlyph = null;
            this.btnOK.BtnImage = null;
            this.btnOK.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.Checked = false;
            this.btnOK.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(185)))), ((int)(((byte)(88)))));
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnOK.GlyphOffsetX = 0;
            this.btnOK.GlyphOffsetY = 0;
            this.btnOK.HoverColor = System.Drawing.Color.Blue;
            this.btnOK.LabelOffsetX = 0;
            this.btnOK.LabelOffsetY = 0;
            this.btnOK.Location = new System.Drawing.Point(246, 387);
            this.btnOK.Name = "btnOK";
            this.btnOK.NumGlyphs = 1;
            this.btnOK.PopupControl = null;
            this.btnOK.PopupMenu = null;
            this.btnOK.ShowCornerHighlight = false;
            this.btnOK.SideTabCaption = "";
            this.btnOK.Size = new System.Drawing.Size(163, 28);
            this.btnOK.SplitPopupButton = false;
            this.btnOK.SuppressPopupGlyph = false;
            this.btnOK.TabDown = false;
            this.btnOK.TabIndex = 46;
            this.btnOK.Text = "OK";
            this.btnOK.ToggleOffText = "Off";
            this.btnOK.ToggleOnText = "On";
            this.btnOK.Type = Torriro.Common.Controls.WizButtonType.Dialog;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbVisualize
            // 
            this.gbVisualize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbVisualize.Controls.Add(this.lblVizLicID);
            this.gbVisualize.Controls.Add(this.btnActivateViz);
            this.gbVisualize.Controls.Add(this.txtVizLicTO);
            this.gbVisualize.Controls.Add(this.lblVizTO);
            this.gbVisualize.Controls.Add(this.txtVizLicMode);
            this.gbVisualize.Controls.Add(this.lblVizLicMode);
            this.gbVisualize.ForeColor = System.Drawing.Color.Black;
            this.gbVisualize.Location = new System.Drawing.Point(268, 7);
            this.gbVisualize.Name = "gbVisualize";
            this.gbVisualize.Size = new System.Drawing.Size(254, 118);
            this.gbVisualize.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Standard;
            this.gbVisualize.TabIndex = 1;
            this.gbVisualize.TabStop = false;
            this.gbVisualize.Text = "Visualize:";
            // 
            // lblVizLicID
            // 
            this.lblVizLicID.AutoSize = true;
            this.lblVizLicID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVizLicID.Location = new System.Drawing.Point(146, 75);
            this.lblVizLicID.Name = "lblVizLicID";
            this.lblVizLicID.Size = new System.Drawing.Size(45, 13);
            this.lblVizLicID.TabIndex = 48;
            this.lblVizLicID.Text = "M12345";
            // 
            // btnActivateViz
            // 
            this.btnActivateViz.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnActivateViz.BackColor = System.Drawing.Color.Transparent;
            this.btnActivateViz.BtnGlyph = null;
            this.btnActivateViz.BtnImage = null;
            this.btnActivateViz.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnActivateViz.Checked = false;
            this.btnActivateViz.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnActivateViz.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActivateViz.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnActivateViz.FillColor = System.Drawing.Color.White;
            this.btnActivateViz.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnActivateViz.GlyphOffsetX = 0;
            this.btnActivateViz.GlyphOffsetY = 0;
            this.btnActivateViz.HoverColor = System.Drawing.Color.Blue;
            this.btnActivateViz.LabelOffsetX = 0;
            this.btnActivateViz.LabelOffsetY = 0;
            this.btnActivateViz.Location = new System.Drawing.Point(58, 97);
            this.btnActivateViz.Name = "btnActivateViz";
            this.btnActivateViz.NumGlyphs = 1;
            this.btnActivateViz.PopupControl = null;
            this.btnActivateViz.PopupMenu = null;
            this.btnActivateViz.ShowCornerHighlight = false;
            this.btnActivateViz.SideTabCaption = "";
            this.btnActivateViz.Size = new System.Drawing.Size(138, 22);
            this.btnActivateViz.SplitPopupButton = false;
            this.btnActivateViz.SuppressPopupGlyph = false;
            this.btnActivateViz.TabDown = false;
            this.btnActivateViz.TabIndex = 5;
            this.btnActivateViz.Text = "Activate License";
            this.btnActivateViz.ToggleOffText = "Off";
            this.btnActivateViz.ToggleOnText = "On";
            this.btnActivateViz.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnActivateViz.Click += new System.EventHandler(this.btnActivateViz_Click);
            // 
            // txtVizLicTO
            // 
            this.txtVizLicTO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVizLicTO.Location = new System.Drawing.Point(149, 49);
            this.txtVizLicTO.Name = "txtVizLicTO";
            this.txtVizLicTO.ReadOnly = true;
            this.txtVizLicTO.Size = new System.Drawing.Size(86, 23);
            this.txtVizLicTO.TabIndex = 12;
            this.txtVizLicTO.Text = "12/12/2011";
            // 
            // lblVizTO
            // 
            this.lblVizTO.AutoSize = true;
            this.lblVizTO.Location = new System.Drawing.Point(8, 52);
            this.lblVizTO.Name = "lblVizTO";
            this.lblVizTO.Size = new System.Drawing.Size(79, 16);
            this.lblVizTO.TabIndex = 11;
            this.lblVizTO.Text = "Timeout On:";
            // 
            // txtVizLicMode
            // 
            this.txtVizLicMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVizLicMode.Location = new System.Drawing.Point(149, 20);
            this.txtVizLicMode.Name = "txtVizLicMode";
            this.txtVizLicMode.ReadOnly = true;
            this.txtVizLicMode.Size = new System.Drawing.Size(86, 23);
            this.txtVizLicMode.TabIndex = 10;
            this.txtVizLicMode.Text = "Subscription";
            // 
            // lblVizLicMode
            // 
            this.lblVizLicMode.AutoSize = true;
            this.lblVizLicMode.Location = new System.Drawing.Point(8, 22);
            this.lblVizLicMode.Name = "lblVizLicMode";
            this.lblVizLicMode.Size = new System.Drawing.Size(89, 16);
            this.lblVizLicMode.TabIndex = 9;
            this.lblVizLicMode.Text = "License Mode:";
            // 
            // gbAdditional
            // 
            this.gbAdditional.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbAdditional.Controls.Add(this.lblCreatorMode);
            this.gbAdditional.ForeColor = System.Drawing.Color.Black;
            this.gbAdditional.Location = new System.Drawing.Point(528, 136);
            this.gbAdditional.Name = "gbAdditional";
            this.gbAdditional.Size = new System.Drawing.Size(287, 245);
            this.gbAdditional.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Standard;
            this.gbAdditional.TabIndex = 3;
            this.gbAdditional.TabStop = false;
            this.gbAdditional.Text = "Additional Licenses:";
            // 
            // lblCreatorMode
            // 
            this.lblCreatorMode.AutoSize = true;
            this.lblCreatorMode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreatorMode.ForeColor = System.Drawing.Color.Black;
            this.lblCreatorMode.Location = new System.Drawing.Point(0, 212);
            this.lblCreatorMode.Name = "lblCreatorMode";
            this.lblCreatorMode.Size = new System.Drawing.Size(179, 19);
            this.lblCreatorMode.TabIndex = 15;
            this.lblCreatorMode.Text = "Creator Mode Enabled";
            this.lblCreatorMode.Visible = false;
            // 
            // gbCurrentDesign
            // 
            this.gbCurrentDesign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbCurrentDesign.Controls.Add(this.txtDesignCornerCount);
            this.gbCurrentDesign.Controls.Add(this.lblDesignCornerCount);
            this.gbCurrentDesign.ForeColor = System.Drawing.Color.Black;
            this.gbCurrentDesign.Location = new System.Drawing.Point(279, 136);
            this.gbCurrentDesign.Name = "gbCurrentDesign";
            this.gbCurrentDesign.Size = new System.Drawing.Size(243, 80);
            this.gbCurrentDesign.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Standard;
            this.gbCurrentDesign.TabIndex = 4;
            this.gbCurrentDesign.TabStop = false;
            this.gbCurrentDesign.Text = "Current Design:";
            // 
            // txtDesignCornerCount
            // 
            this.txtDesignCornerCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDesignCornerCount.Location = new System.Drawing.Point(138, 23);
            this.txtDesignCornerCount.Name = "txtDesignCornerCount";
            this.txtDesignCornerCount.ReadOnly = true;
            this.txtDesignCornerCount.Size = new System.Drawing.Size(86, 23);
            this.txtDesignCornerCount.TabIndex = 6;
            this.txtDesignCornerCount.Text = "MMMMMM";
            // 
            // lblDesignCornerCount
            // 
            this.lblDesignCornerCount.AutoSize = true;
            this.lblDesignCornerCount.Location = new System.Drawing.Point(8, 25);
            this.lblDesignCornerCount.Name = "lblDesignCornerCount";
            this.lblDesignCornerCount.Size = new System.Drawing.Size(88, 16);
            this.lblDesignCornerCount.TabIndex = 5;
            this.lblDesignCornerCount.Text = "Corner Count:";
            // 
            // gbTotals
            // 
            this.gbTotals.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbTotals.Controls.Add(this.edCornersWarn);
            this.gbTotals.Controls.Add(this.lblCornersWarn);
            this.gbTotals.Controls.Add(this.txtCornersAvail);
            this.gbTotals.Controls.Add(this.lblCornersAvail);
            this.gbTotals.Controls.Add(this.txtTotalMatsCut);
            this.gbTotals.Controls.Add(this.lblTotalMatsCut);
            this.gbTotals.Controls.Add(this.txtTotalCornersUsed);
            this.gbTotals.Controls.Add(this.lblTotalCornersUsed);
            this.gbTotals.ForeColor = System.Drawing.Color.Black;
            this.gbTotals.Location = new System.Drawing.Point(8, 136);
            this.gbTotals.Name = "gbTotals";
            this.gbTotals.Size = new System.Drawing.Size(254, 145);
            this.gbTotals.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Standard;
            this.gbTotals.TabIndex = 2;
            this.gbTotals.TabStop = false;
            this.gbTotals.Text = "Totals:";
            // 
            // edCornersWarn
            // 
            this.edCornersWarn.AltIncrement = 10F;
            this.edCornersWarn.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edCornersWarn.ButtonsOnly = false;
            this.edCornersWarn.ButtonsUseParentFont = false;
            this.edCornersWarn.ButtonWidth = 18;
            this.edCornersWarn.CtrlIncrement = 5F;
            this.edCornersWarn.Increment = 1F;
            this.edCornersWarn.IntegerOnly = true;
            this.edCornersWarn.Location = new System.Drawing.Point(149, 110);
            this.edCornersWarn.MaximumValue = 0F;
            this.edCornersWarn.MinimumValue = 0F;
            this.edCornersWarn.Name = "edCornersWarn";
            this.edCornersWarn.ReadOnly = false;
            this.edCornersWarn.SelectionLength = 0;
            this.edCornersWarn.Size = new System.Drawing.Size(86, 23);
            this.edCornersWarn.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Standard;
            this.edCornersWarn.TabIndex = 48;
            this.edCornersWarn.Value = 0F;
            this.edCornersWarn.ValueString = "0";
            // 
            // lblCornersWarn
            // 
            this.lblCornersWarn.AutoSize = true;
            this.lblCornersWarn.Location = new System.Drawing.Point(8, 112);
            this.lblCornersWarn.Name = "lblCornersWarn";
            this.lblCornersWarn.Size = new System.Drawing.Size(92, 16);
            this.lblCornersWarn.TabIndex = 47;
            this.lblCornersWarn.Text = "Corners Warn:";
            // 
            // txtCornersAvail
            // 
            this.txtCornersAvail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCornersAvail.Location = new System.Drawing.Point(149, 81);
            this.txtCornersAvail.Name = "txtCornersAvail";
            this.txtCornersAvail.ReadOnly = true;
            this.txtCornersAvail.Size = new System.Drawing.Size(86, 23);
            this.txtCornersAvail.TabIndex = 46;
            this.txtCornersAvail.Text = "MMMMMM";
            // 
            // lblCornersAvail
            // 
            this.lblCornersAvail.AutoSize = true;
            this.lblCornersAvail.Location = new System.Drawing.Point(8, 83);
            this.lblCornersAvail.Name = "lblCornersAvail";
            this.lblCornersAvail.Size = new System.Drawing.Size(88, 16);
            this.lblCornersAvail.TabIndex = 45;
            this.lblCornersAvail.Text = "Corners Avail:";
            // 
            // txtTotalMatsCut
            // 
            this.txtTotalMatsCut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalMatsCut.Location = new System.Drawing.Point(149, 52);
            this.txtTotalMatsCut.Name = "txtTotalMatsCut";
            this.txtTotalMatsCut.ReadOnly = true;
            this.txtTotalMatsCut.Size = new System.Drawing.Size(86, 23);
            this.txtTotalMatsCut.TabIndex = 8;
            this.txtTotalMatsCut.Text = "MMMMMM";
            // 
            // lblTotalMatsCut
            // 
            this.lblTotalMatsCut.AutoSize = true;
            this.lblTotalMatsCut.Location = new System.Drawing.Point(8, 54);
            this.lblTotalMatsCut.Name = "lblTotalMatsCut";
            this.lblTotalMatsCut.Size = new System.Drawing.Size(62, 16);
            this.lblTotalMatsCut.TabIndex = 7;
            this.lblTotalMatsCut.Text = "Mats Cut:";
            // 
            // txtTotalCornersUsed
            // 
            this.txtTotalCornersUsed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalCornersUsed.Location = new System.Drawing.Point(149, 23);
            this.txtTotalCornersUsed.Name = "txtTotalCornersUsed";
            this.txtTotalCornersUsed.ReadOnly = true;
            this.txtTotalCornersUsed.Size = new System.Drawing.Size(86, 23);
            this.txtTotalCornersUsed.TabIndex = 6;
            this.txtTotalCornersUsed.Text = "MMMMMM";
            // 
            // lblTotalCornersUsed
            // 
            this.lblTotalCornersUsed.AutoSize = true;
            this.lblTotalCornersUsed.Location = new System.Drawing.Point(8, 25);
            this.lblTotalCornersUsed.Name = "lblTotalCornersUsed";
            this.lblTotalCornersUsed.Size = new System.Drawing.Size(89, 16);
            this.lblTotalCornersUsed.TabIndex = 5;
            this.lblTotalCornersUsed.Text = "Corners Used:";
            // 
            // gbDesign
            // 
            this.gbDesign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.gbDesign.Controls.Add(this.lblDesignLicID);
            this.gbDesign.Controls.Add(this.btnActivateDesign);
            this.gbDesign.Controls.Add(this.txtDesignLicTO);
            this.gbDesign.Controls.Add(this.lblDesignTO);
            this.gbDesign.Controls.Add(this.txtDesignLicMode);
            this.gbDesign.Controls.Add(this.lblDesignLicMode);
            this.gbDesign.ForeColor = System.Drawing.Color.Black;
            this.gbDesign.Location = new System.Drawing.Point(8, 7);
            this.gbDesign.Name = "gbDesign";
            this.gbDesign.Size = new System.Drawing.Size(254, 119);
            this.gbDesign.Style = Torriro.Common.Controls.WizGroupBox.WizGroupBoxStyle.Standard;
            this.gbDesign.TabIndex = 0;
            this.gbDesign.TabStop = false;
            this.gbDesign.Text = "Design:";
            // 
            // lblDesignLicID
            // 
            this.lblDesignLicID.AutoSize = true;
            this.lblDesignLicID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesignLicID.Location = new System.Drawing.Point(146, 75);
            this.lblDesignLicID.Name = "lblDesignLicID";
            this.lblDesignLicID.Size = new System.Drawing.Size(45, 13);
            this.lblDesignLicID.TabIndex = 4;
            this.lblDesignLicID.Text = "M12345";
            // 
            // btnActivateDesign
            // 
            this.btnActivateDesign.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnActivateDesign.BackColor = System.Drawing.Color.Transparent;
            this.btnActivateDesign.BtnGlyph = null;
            this.btnActivateDesign.BtnImage = null;
            this.btnActivateDesign.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnActivateDesign.Checked = false;
            this.btnActivateDesign.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnActivateDesign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActivateDesign.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnActivateDesign.FillColor = System.Drawing.Color.White;
            this.btnActivateDesign.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnActivateDesign.GlyphOffsetX = 0;
            this.btnActivateDesign.GlyphOffsetY = 0;
            this.btnActivateDesign.HoverColor = System.Drawing.Color.Blue;
            this.btnActivateDesign.LabelOffsetX = 0;
            this.btnActivateDesign.LabelOffsetY = 0;
            this.btnActivateDesign.Location = new System.Drawing.Point(58, 97);
            this.btnActivateDesign.Name = "btnActivateDesign";
            this.btnActivateDesign.NumGlyphs = 1;
            this.btnActivateDesign.PopupControl = null;
            this.btnActivateDesign.PopupMenu = null;
            this.btnActivateDesign.ShowCornerHighlight = false;
            this.btnActivateDesign.SideTabCaption = "";
            this.btnActivateDesign.Size = new System.Drawing.Size(138, 22);
            this.btnActivateDesign.SplitPopupButton = false;
            this.btnActivateDesign.SuppressPopupGlyph = false;
            this.btnActivateDesign.TabDown = false;
            this.btnActivateDesign.TabIndex = 5;
            this.btnActivateDesign.Text = "Activate License";
            this.btnActivateDesign.ToggleOffText = "Off";
            this.btnActivateDesign.ToggleOnText = "On";
            this.btnActivateDesign.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnActivateDesign.Click += new System.EventHandler(this.btnActivateDesign_Click);
            // 
            // txtDesignLicTO
            // 
            this.txtDesignLicTO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDesignLicTO.Location = new System.Drawing.Point(149, 49);
            this.txtDesignLicTO.Name = "txtDesignLicTO";
            this.txtDesignLicTO.ReadOnly = true;
            this.txtDesignLicTO.Size = new System.Drawing.Size(86, 23);
            this.txtDesignLicTO.TabIndex = 12;
            this.txtDesignLicTO.Text = "12/12/2011";
            // 
            // lblDesignTO
            // 
            this.lblDesignTO.AutoSize = true;
            this.lblDesignTO.Location = new System.Drawing.Point(8, 52);
            this.lblDesignTO.Name = "lblDesignTO";
            this.lblDesignTO.Size = new System.Drawing.Size(79, 16);
            this.lblDesignTO.TabIndex = 11;
            this.lblDesignTO.Text = "Timeout On:";
            // 
            // txtDesignLicMode
            // 
            this.txtDesignLicMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDesignLicMode.Location = new System.Drawing.Point(149, 20);
            this.txtDesignLicMode.Name = "txtDesignLicMode";
            this.txtDesignLicMode.ReadOnly = true;
            this.txtDesignLicMode.Size = new System.Drawing.Size(86, 23);
            this.txtDesignLicMode.TabIndex = 10;
            this.txtDesignLicMode.Text = "Subscription";
            // 
            // lblDesignLicMode
            // 
            this.lblDesignLicMode.AutoSize = true;
            this.lblDesignLicMode.Location = new System.Drawing.Point(8, 22);
            this.lblDesignLicMode.Name = "lblDesignLicMode";
            this.lblDesignLicMode.Size = new System.Drawing.Size(89, 16);
            this.lblDesignLicMode.TabIndex = 9;
            this.lblDesignLicMode.Text = "License Mode:";
            // 
            // lblSystemIDCaption
            // 
            this.lblSystemIDCaption.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSystemIDCaption.AutoSize = true;
            this.lblSystemIDCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblSystemIDCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSystemIDCaption.ForeColor = System.Drawing.Color.White;
            this.lblSystemIDCaption.Location = new System.Drawing.Point(367, 40);
            this.lblSystemIDCaption.Name = "lblSystemIDCaption";
            this.lblSystemIDCaption.Size = new System.Drawing.Size(70, 16);
            this.lblSystemIDCaption.TabIndex = 43;
            this.lblSystemIDCaption.Text = "System ID:";
            // 
            // lblCustomerIDCaption
            // 
            this.lblCustomerIDCaption.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblCustomerIDCaption.AutoSize = true;
            this.lblCustomerIDCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomerIDCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerIDCaption.ForeColor = System.Drawing.Color.White;
            this.lblCustomerIDCaption.Location = new System.Drawing.Point(170, 40);
            this.lblCustomerIDCaption.Name = "lblCustomerIDCaption";
            this.lblCustomerIDCaption.Size = new System.Drawing.Size(83, 16);
            this.lblCustomerIDCaption.TabIndex = 1;
            this.lblCustomerIDCaption.Text = "Customer ID:";
            // 
            // lblCustomerID
            // 
            this.lblCustomerID.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblCustomerID.AutoSize = true;
            this.lblCustomerID.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomerID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerID.ForeColor = System.Drawing.Color.White;
            this.lblCustomerID.Location = new System.Drawing.Point(261, 38);
            this.lblCustomerID.Name = "lblCustomerID";
            this.lblCustomerID.Size = new System.Drawing.Size(78, 19);
            this.lblCustomerID.TabIndex = 12;
            this.lblCustomerID.Text = "C00000";
            // 
            // lblSystemID
            // 
            this.lblSystemID.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSystemID.AutoSize = true;
            this.lblSystemID.BackColor = System.Drawing.Color.Transparent;
            this.lblSystemID.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSystemID.ForeColor = System.Drawing.Color.White;
            this.lblSystemID.Location = new System.Drawing.Point(444, 38);
            this.lblSystemID.Name = "lblSystemID";
            this.lblSystemID.Size = new System.Drawing.Size(69, 19);
            this.lblSystemID.TabIndex = 44;
            this.lblSystemID.Text = "S00000";
            // 
            // lblCMC
            // 
            this.lblCMC.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblCMC.AutoSize = true;
            this.lblCMC.BackColor = System.Drawing.Color.Transparent;
            this.lblCMC.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCMC.ForeColor = System.Drawing.Color.White;
            this.lblCMC.Location = new System.Drawing.Point(586, 38);
            this.lblCMC.Name = "lblCMC";
            this.lblCMC.Size = new System.Drawing.Size(85, 19);
            this.lblCMC.TabIndex = 46;
            this.lblCMC.Text = "CMC8000";
            // 
            // lblCMCCaption
            // 
            this.lblCMCCaption.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblCMCCaption.AutoSize = true;
            this.lblCMCCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCMCCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCMCCaption.ForeColor = System.Drawing.Color.White;
            this.lblCMCCaption.Location = new System.Drawing.Point(541, 40);
            this.lblCMCCaption.Name = "lblCMCCaption";
            this.lblCMCCaption.Size = new System.Drawing.Size(38, 16);
            this.lblCMCCaption.TabIndex = 45;
            this.lblCMCCaption.Text = "CMC:";
            // 
            // frmLicense
            // 
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(840, 501);
            this.Controls.Add(this.lblCMC);
            this.Controls.Add(this.lblCMCCaption);
            this.Controls.Add(this.lblSystemID);
            this.Controls.Add(this.lblCustomerIDCaption);
            this.Controls.Add(this.lblSystemIDCaption);
            this.Controls.Add(this.lblCustomerID);
            this.Controls.Add(this.wizPanel1);
            this.HelpButton = true;
            this.IsResizable = false;
            this.IsShort = true;
            this.Name = "frmLicense";
            this.Padding = new System.Windows.Forms.Padding(2, 58, 2, 2);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "License";
            this.UseStatus = false;
            this.UseSubTitleBar = true;
            this.Load += new System.EventHandler(this.frmLicense_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmLicense_HelpRequested);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.wizPanel1, 0);
            this.Controls.SetChildIndex(this.lblCustomerID, 0);
            this.Controls.SetChildIndex(this.lblSystemIDCaption, 0);
            this.Controls.SetChildIndex(this.lblCustomerIDCaption, 0);
            this.Controls.SetChildIndex(this.lblSystemID, 0);
            this.Controls.SetChildIndex(this.lblCMCCaption, 0);
            this.Controls.SetChildIndex(this.lblCMC, 0);
            this.wizPanel1.ResumeLayout(false);
            this.wizGroupBox1.ResumeLayout(false);
            this.wizGroupBox1.PerformLayout();
            this.gbVisualize.ResumeLayout(false);
            this.gbVisualize.PerformLayout();
            this.gbAdditional.ResumeLayout(false);
            this.gbAdditional.PerformLayout();
            this.gbCurrentDesign.ResumeLayout(false);
            this.gbCurrentDesign.PerformLayout();
            this.gbTotals.ResumeLayout(false);
            this.gbTotals.PerformLayout();
            this.gbDesign.ResumeLayout(false);
            this.gbDesign.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
