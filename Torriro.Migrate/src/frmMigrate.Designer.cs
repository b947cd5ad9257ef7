namespace Torriro.Migrate
{
    partial class frmMigrate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMigrate));
            this.lblDBServer = new System.Windows.Forms.Label();
            this.txtDBName = new System.Windows.Forms.TextBox();
            this.wizPanel1 = new Torriro.Common.Controls.WizPanel();
            this.lblImagesFinished = new System.Windows.Forms.Label();
            this.progImages = new System.Windows.Forms.ProgressBar();
            this.lblImages = new System.Windows.Forms.Label();
            this.lblVendorSubscriptionsFinished = new System.Windows.Forms.Label();
            this.progVendorSubscriptions = new System.Windows.Forms.ProgressBar();
            this.lblVendorSubscriptions = new System.Windows.Forms.Label();
            this.lblVendorsFinished = new System.Windows.Forms.Label();
            this.progVendors = new System.Windows.Forms.ProgressBar();
            this.lblVendors = new System.Windows.Forms.Label();
            this.pbFrameshopLogo = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNestsFinished = new System.Windows.Forms.Label();
            this.lblProjectsFinished = new System.Windows.Forms.Label();
            this.lblCutArtFinished = new System.Windows.Forms.Label();
            this.lblProductsFinished = new System.Windows.Forms.Label();
            this.lblCustomersFinished = new System.Windows.Forms.Label();
            this.progNests = new System.Windows.Forms.ProgressBar();
            this.progProjects = new System.Windows.Forms.ProgressBar();
            this.progCutArt = new System.Windows.Forms.ProgressBar();
            this.progProducts = new System.Windows.Forms.ProgressBar();
            this.progCustomers = new System.Windows.Forms.ProgressBar();
            this.lblSettingsFinished = new System.Windows.Forms.Label();
            this.lblNests = new System.Windows.Forms.Label();
            this.lblProjects = new System.Windows.Forms.Label();
            this.lblCutArt = new System.Windows.Forms.Label();
            this.lblProducts = new System.Windows.Forms.Label();
            this.lblCustomers = new System.Windows.Forms.Label();
            this.lblSettings = new System.Windows.Forms.Label();
            this.progSettings = new System.Windows.Forms.ProgressBar();
            this.btnMigrate = new Torriro.Common.Controls.WizButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.wizPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFrameshopLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(591, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new System.Drawing.Point(697, 39);
            // 
            // btnSysMax
            // 
            this.btnSysMax.Location = new System.Drawing.Point(692, 39);
            // 
            // btnSysHelp
            // 
            this.btnSysHelp.Location = new System.Drawing.Point(632, 39);
            // 
            // lblDBServer
            // 
            this.lblDBServer.AutoSize = true;
            this.lblDBServer.Location = new System.Drawing.Point(29, 250);
            this.lblDBServer.Name = "lblDBServer";
            this.lblDBServer.Size = new System.Drawing.Size(104, 16);
            this.lblDBServer.TabIndex = 16;
            this.lblDBServer.Text = "Database Found:";
            // 
            // txtDBName
            // 
            this.txtDBName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDBName.Location = new System.Drawing.Point(160, 248);
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.ReadOnly = true;
            this.txtDBName.Size = new System.Drawing.Size(379, 23);
            this.txtDBName.TabIndex = 17;
            // 
            // wizPanel1
            // 
            this.wizPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.wizPanel1.Caption = "";
            this.wizPanel1.Controls.Add(this.lblImagesFinished);
            this.wizPanel1.Controls.Add(this.progImages);
            this.wizPanel1.Controls.Add(this.lblImages);
            this.wizPanel1.Controls.Add(this.lblVendorSubscriptionsFinished);
            this.wizPanel1.Controls.Add(this.progVendorSubscriptions);
            this.wizPanel1.Controls.Add(this.lblVendorSubscriptions);
            this.wizPanel1.Controls.Add(this.lblVendorsFinished);
            this.wizPanel1.Controls.Add(this.progVendors);
            this.wizPanel1.Controls.Add(this.lblVendors);
            this.wizPanel1.Controls.Add(this.pbFrameshopLogo);
            this.wizPanel1.Controls.Add(this.label1);
            this.wizPanel1.Controls.Add(this.lblNestsFinished);
            this.wizPanel1.Controls.Add(this.lblProjectsFinished);
            this.wizPanel1.Controls.Add(this.lblCutArtFinished);
            this.wizPanel1.Controls.Add(this.lblProductsFinished);
            this.wizPanel1.Controls.Add(this.lblCustomersFinished);
            this.wizPanel1.Controls.Add(this.progNests);
            this.wizPanel1.Controls.Add(this.progProjects);
            this.wizPanel1.Controls.Add(this.progCutArt);
            this.wizPanel1.Controls.Add(this.progProducts);
            this.wizPanel1.Controls.Add(this.progCustomers);
            this.wizPanel1.Controls.Add(this.lblSettingsFinished);
            this.wizPanel1.Controls.Add(this.lblNests);
            this.wizPanel1.Controls.Add(this.lblProjects);
            this.wizPanel1.Controls.Add(this.lblCutArt);
            this.wizPanel1.Controls.Add(this.lblProducts);
            this.wizPanel1.Controls.Add(this.lblCustomers);
            this.wizPanel1.Controls.Add(this.lblSettings);
            this.wizPanel1.Controls.Add(this.progSettings);
            this.wizPanel1.Controls.Add(this.btnMigrate);
            this.wizPanel1.Controls.Add(this.txtDBName);
            this.wizPanel1.Controls.Add(this.lblDBServer);
            this.wizPanel1.Controls.Add(this.panel1);
            this.wizPanel1.Location = new System.Drawing.Point(4, 35);
            this.wizPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel1.Name = "wizPanel1";
            this.wizPanel1.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel1.PanelType = Torriro.Common.Controls.WizPanelType.Rounded;
            this.wizPanel1.Radius = 10;
            this.wizPanel1.Size = new System.Drawing.Size(644, 629);
            this.wizPanel1.TabIndex = 20;
            // 
            // lblImagesFinished
            // 
            this.lblImagesFinished.AutoSize = true;
            this.lblImagesFinished.Location = new System.Drawing.Point(545, 535);
            this.lblImagesFinished.Name = "lblImagesFinished";
            this.lblImagesFinished.Size = new System.Drawing.Size(76, 16);
            this.lblImagesFinished.TabIndex = 131;
            this.lblImagesFinished.Text = "finished text";
            this.lblImagesFinished.Visible = false;
            // 
            // progImages
            // 
            this.progImages.Location = new System.Drawing.Point(162, 531);
            this.progImages.Name = "progImages";
            this.progImages.Size = new System.Drawing.Size(378, 24);
            this.progImages.TabIndex = 130;
            // 
            // lblImages
            // 
            this.lblImages.AutoSize = true;
            this.lblImages.Location = new System.Drawing.Point(29, 535);
            this.lblImages.Name = "lblImages";
            this.lblImages.Size = new System.Drawing.Size(54, 16);
            this.lblImages.TabIndex = 129;
            this.lblImages.Text = "Images:";
            // 
            // lblVendorSubscriptionsFinished
            // 
            this.lblVendorSubscriptionsFinished.AutoSize = true;
            this.lblVendorSubscriptionsFinished.Location = new System.Drawing.Point(544, 505);
            this.lblVendorSubscriptionsFinished.Name = "lblVendorSubscriptionsFinished";
            this.lblVendorSubscriptionsFinished.Size = new System.Drawing.Size(76, 16);
            this.lblVendorSubscriptionsFinished.TabIndex = 128;
            this.lblVendorSubscriptionsFinished.Text = "finished text";
            this.lblVendorSubscriptionsFinished.Visible = false;
            // 
            // progVendorSubscriptions
            // 
            this.progVendorSubscriptions.Location = new System.Drawing.Point(161, 501);
            this.progVendorSubscriptions.Name = "progVendorSubscriptions";
            this.progVendorSubscriptions.Size = new System.Drawing.Size(378, 24);
            this.progVendorSubscriptions.TabIndex = 127;
            // 
            // lblVendorSubscriptions
            // 
            this.lblVendorSubscriptions.AutoSize = true;
            this.lblVendorSubscriptions.Location = new System.Drawing.Point(28, 505);
            this.lblVendorSubscriptions.Name = "lblVendorSubscriptions";
            this.lblVendorSubscriptions.Size = new System.Drawing.Size(133, 16);
            this.lblVendorSubscriptions.TabIndex = 126;
            this.lblVendorSubscriptions.Text = "Vendor Subscriptions:";
            // 
            // lblVendorsFinished
            // 
            this.lblVendorsFinished.AutoSize = true;
            this.lblVendorsFinished.Location = new System.Drawing.Point(546, 476);
            this.lblVendorsFinished.Name = "lblVendorsFinished";
            this.lblVendorsFinished.Size = new System.Drawing.Size(76, 16);
            this.lblVendorsFinished.TabIndex = 125;
            this.lblVendorsFinished.Text = "finished text";
            this.lblVendorsFinished.Visible = false;
            // 
            // progVendors
            // 
            this.progVendors.Location = new System.Drawing.Point(162, 472);
            this.progVendors.Name = "progVendors";
            this.progVendors.Size = new System.Drawing.Size(378, 24);
            this.progVendors.TabIndex = 124;
            // 
            // lblVendors
            // 
            this.lblVendors.AutoSize = true;
            this.lblVendors.Location = new System.Drawing.Point(30, 476);
            this.lblVendors.Name = "lblVendors";
            this.lblVendors.Size = new System.Drawing.Size(59, 16);
            this.lblVendors.TabIndex = 123;
            this.lblVendors.Text = "Vendors:";
            // 
            // pbFrameshopLogo
            // 
            this.pbFrameshopLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbFrameshopLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbFrameshopLogo.Image")));
            this.pbFrameshopLogo.Location = new System.Drawing.Point(70, 37);
            this.pbFrameshopLogo.Name = "pbFrameshopLogo";
            this.pbFrameshopLogo.Size = new System.Drawing.Size(504, 76);
            this.pbFrameshopLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbFrameshopLogo.TabIndex = 121;
            this.pbFrameshopLogo.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(32, 139);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(590, 106);
            this.label1.TabIndex = 40;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // lblNestsFinished
            // 
            this.lblNestsFinished.AutoSize = true;
            this.lblNestsFinished.Location = new System.Drawing.Point(545, 447);
            this.lblNestsFinished.Name = "lblNestsFinished";
            this.lblNestsFinished.Size = new System.Drawing.Size(76, 16);
            this.lblNestsFinished.TabIndex = 38;
            this.lblNestsFinished.Text = "finished text";
            this.lblNestsFinished.Visible = false;
            // 
            // lblProjectsFinished
            // 
            this.lblProjectsFinished.AutoSize = true;
            this.lblProjectsFinished.Location = new System.Drawing.Point(545, 418);
            this.lblProjectsFinished.Name = "lblProjectsFinished";
            this.lblProjectsFinished.Size = new System.Drawing.Size(76, 16);
            this.lblProjectsFinished.TabIndex = 37;
            this.lblProjectsFinished.Text = "finished text";
            this.lblProjectsFinished.Visible = false;
            // 
            // lblCutArtFinished
            // 
            this.lblCutArtFinished.AutoSize = true;
            this.lblCutArtFinished.Location = new System.Drawing.Point(545, 389);
            this.lblCutArtFinished.Name = "lblCutArtFinished";
            this.lblCutArtFinished.Size = new System.Drawing.Size(76, 16);
            this.lblCutArtFinished.TabIndex = 36;
            this.lblCutArtFinished.Text = "finished text";
            this.lblCutArtFinished.Visible = false;
            // 
            // lblProductsFinished
            // 
            this.lblProductsFinished.AutoSize = true;
            this.lblProductsFinished.Location = new System.Drawing.Point(545, 360);
            this.lblProductsFinished.Name = "lblProductsFinished";
            this.lblProductsFinished.Size = new System.Drawing.Size(76, 16);
            this.lblProductsFinished.TabIndex = 35;
            this.lblProductsFinished.Text = "finished text";
            this.lblProductsFinished.Visible = false;
            // 
            // lblCustomersFinished
            // 
            this.lblCustomersFinished.AutoSize = true;
            this.lblCustomersFinished.Location = new System.Drawing.Point(545, 331);
            this.lblCustomersFinished.Name = "lblCustomersFinished";
            this.lblCustomersFinished.Size = new System.Drawing.Size(76, 16);
            this.lblCustomersFinished.TabIndex = 34;
            this.lblCustomersFinished.Text = "finished text";
            this.lblCustomersFinished.Visible = false;
            // 
            // progNests
            // 
            this.progNests.Location = new System.Drawing.Point(161, 443);
            this.progNests.Name = "progNests";
            this.progNests.Size = new System.Drawing.Size(378, 24);
            this.progNests.TabIndex = 33;
            // 
            // progProjects
            // 
            this.progProjects.Location = new System.Drawing.Point(161, 414);
            this.progProjects.Name = "progProjects";
            this.progProjects.Size = new System.Drawing.Size(378, 24);
            this.progProjects.TabIndex = 32;
            // 
            // progCutArt
            // 
            this.progCutArt.Location = new System.Drawing.Point(161, 385);
            this.progCutArt.Name = "progCutArt";
            this.progCutArt.Size = new System.Drawing.Size(378, 24);
            this.progCutArt.TabIndex = 31;
            // 
            // progProducts
            // 
            this.progProducts.Location = new System.Drawing.Point(161, 356);
            this.progProducts.Name = "progProducts";
            this.progProducts.Size = new System.Drawing.Size(378, 24);
            this.progProducts.TabIndex = 30;
            // 
            // progCustomers
            // 
            this.progCustomers.Location = new System.Drawing.Point(161, 327);
            this.progCustomers.Name = "progCustomers";
            this.progCustomers.Size = new System.Drawing.Size(378, 24);
            this.progCustomers.TabIndex = 29;
            // 
            // lblSettingsFinished
            // 
            this.lblSettingsFinished.AutoSize = true;
            this.lblSettingsFinished.Location = new System.Drawing.Point(545, 302);
            this.lblSettingsFinished.Name = "lblSettingsFinished";
            this.lblSettingsFinished.Size = new System.Drawing.Size(76, 16);
            this.lblSettingsFinished.TabIndex = 28;
            this.lblSettingsFinished.Text = "finished text";
            this.lblSettingsFinished.Visible = false;
            // 
            // lblNests
            // 
            this.lblNests.AutoSize = true;
            this.lblNests.Location = new System.Drawing.Point(29, 447);
            this.lblNests.Name = "lblNests";
            this.lblNests.Size = new System.Drawing.Size(84, 16);
            this.lblNests.TabIndex = 27;
            this.lblNests.Text = "Nest Layouts:";
            // 
            // lblProjects
            // 
            this.lblProjects.AutoSize = true;
            this.lblProjects.Location = new System.Drawing.Point(29, 418);
            this.lblProjects.Name = "lblProjects";
            this.lblProjects.Size = new System.Drawing.Size(58, 16);
            this.lblProjects.TabIndex = 26;
            this.lblProjects.Text = "Projects:";
            // 
            // lblCutArt
            // 
            this.lblCutArt.AutoSize = true;
            this.lblCutArt.Location = new System.Drawing.Point(29, 389);
            this.lblCutArt.Name = "lblCutArt";
            this.lblCutArt.Size = new System.Drawing.Size(48, 16);
            this.lblCutArt.TabIndex = 25;
            this.lblCutArt.Text = "CutArt:";
            // 
            // lblProducts
            // 
            this.lblProducts.AutoSize = true;
            this.lblProducts.Location = new System.Drawing.Point(29, 360);
            this.lblProducts.Name = "lblProducts";
            this.lblProducts.Size = new System.Drawing.Size(61, 16);
            this.lblProducts.TabIndex = 24;
            this.lblProducts.Text = "Products:";
            // 
            // lblCustomers
            // 
            this.lblCustomers.AutoSize = true;
            this.lblCustomers.Location = new System.Drawing.Point(29, 331);
            this.lblCustomers.Name = "lblCustomers";
            this.lblCustomers.Size = new System.Drawing.Size(73, 16);
            this.lblCustomers.TabIndex = 23;
            this.lblCustomers.Text = "Customers:";
            // 
            // lblSettings
            // 
            this.lblSettings.AutoSize = true;
            this.lblSettings.Location = new System.Drawing.Point(29, 302);
            this.lblSettings.Name = "lblSettings";
            this.lblSettings.Size = new System.Drawing.Size(58, 16);
            this.lblSettings.TabIndex = 22;
            this.lblSettings.Text = "Settings:";
            // 
            // progSettings
            // 
            this.progSettings.Location = new System.Drawing.Point(161, 298);
            this.progSettings.Name = "progSettings";
            this.progSettings.Size = new System.Drawing.Size(378, 24);
            this.progSettings.TabIndex = 21;
            // 
            // btnMigrate
            // 
            this.btnMigrate.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnMigrate.BackColor = System.Drawing.Color.Transparent;
            this.btnMigrate.BtnGlyph = null;
            this.btnMigrate.BtnImage = null;
            this.btnMigrate.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMigrate.Checked = false;
            this.btnMigrate.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnMigrate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMigrate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMigrate.FillColor = System.Drawing.Color.White;
            this.btnMigrate.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnMigrate.GlyphOffsetX = 0;
            this.btnMigrate.GlyphOffsetY = 0;
            this.btnMigrate.HoverColor = System.Drawing.Color.Blue;
            this.btnMigrate.LabelOffsetX = 0;
            this.btnMigrate.LabelOffsetY = 0;
            this.btnMigrate.Location = new System.Drawing.Point(162, 572);
            this.btnMigrate.Name = "btnMigrate";
            this.btnMigrate.NumGlyphs = 1;
            this.btnMigrate.PopupControl = null;
            this.btnMigrate.PopupMenu = null;
            this.btnMigrate.ShowCornerHighlight = false;
            this.btnMigrate.SideTabCaption = "";
            this.btnMigrate.Size = new System.Drawing.Size(321, 35);
            this.btnMigrate.SplitPopupButton = false;
            this.btnMigrate.SuppressPopupGlyph = false;
            this.btnMigrate.TabDown = false;
            this.btnMigrate.TabIndex = 20;
            this.btnMigrate.Text = "Start Data Transfer to FrameShop 7";
            this.btnMigrate.ToggleOffText = "Off";
            this.btnMigrate.ToggleOnText = "On";
            this.btnMigrate.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnMigrate.Click += new System.EventHandler(this.btnMigrate_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(68)))), ((int)(((byte)(5)))));
            this.panel1.Location = new System.Drawing.Point(-182, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(824, 100);
            this.panel1.TabIndex = 122;
            // 
            // frmMigrate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundType = Torriro.Common.UI.IFSBaseFormBackground.Image;
            this.ClientSize = new System.Drawing.Size(652, 668);
            this.Controls.Add(this.wizPanel1);
            this.IsResizable = false;
            this.Name = "frmMigrate";
            this.Padding = new System.Windows.Forms.Padding(2, 33, 2, 2);
            this.Text = "Update to FrameShop 7";
            this.UseStatus = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Controls.SetChildIndex(this.wizPanel1, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.wizPanel1.ResumeLayout(false);
            this.wizPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFrameshopLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDBServer;
        private System.Windows.Forms.TextBox txtDBName;
        private Torriro.Common.Controls.WizPanel wizPanel1;
        private Torriro.Common.Controls.WizButton btnMigrate;
        private System.Windows.Forms.ProgressBar progSettings;
        private System.Windows.Forms.Label lblNests;
        private System.Windows.Forms.Label lblProjects;
        private System.Windows.Forms.Label lblCutArt;
        private System.Windows.Forms.Label lblProducts;
        private System.Windows.Forms.Label lblCustomers;
        private System.Windows.Forms.Label lblNestsFinished;
        private System.Windows.Forms.Label lblProjectsFinished;
        private System.Windows.Forms.Label lblCutArtFinished;
        private System.Windows.Forms.Label lblProductsFinished;
        private System.Windows.Forms.Label lblCustomersFinished;
        private System.Windows.Forms.ProgressBar progNests;
        private System.Windows.Forms.ProgressBar progProjects;
        private System.Windows.Forms.ProgressBar progCutArt;
        private System.Windows.Forms.ProgressBar progProducts;
        private System.Windows.Forms.ProgressBar progCustomers;
        private System.Windows.Forms.Label lblSettingsFinished;
        private System.Windows.Forms.Label lblSettings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pbFrameshopLogo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblVendorsFinished;
        private System.Windows.Forms.ProgressBar progVendors;
        private System.Windows.Forms.Label lblVendors;
        private System.Windows.Forms.Label lblVendorSubscriptionsFinished;
        private System.Windows.Forms.ProgressBar progVendorSubscriptions;
        private System.Windows.Forms.Label lblVendorSubscriptions;
        private System.Windows.Forms.Label lblImagesFinished;
        private System.Windows.Forms.ProgressBar progImages;
        private System.Windows.Forms.Label lblImages;
    }
}
