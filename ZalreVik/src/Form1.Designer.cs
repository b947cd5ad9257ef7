using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System;

namespace ZalreVik
{
    partial class Form1
    {
        private enum ProgressState
        {
            Pending,
            InProgress,
            Complete,
            Warning,
            Error
        }
        private enum InstallerState
        {
            Start,
            Admin,
            Drivers,
            ClientUpdate,
            Progress,
            Finished,
        }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.lblInstallerVersion = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblContactUs = new System.Windows.Forms.Label();
            this.lblReleaseNotes = new System.Windows.Forms.Label();
            this.lblAdvanced = new System.Windows.Forms.Label();
            this.lblPhoneNum = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.btnReleaseNotes = new System.Windows.Forms.Panel();
            this.btnAdvanced = new System.Windows.Forms.Panel();
            this.pnlStart = new System.Windows.Forms.Panel();
            this.lblFSVersion = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblFSVersionCaption = new System.Windows.Forms.Label();
            this.lblFSCaption = new System.Windows.Forms.Label();
            this.lblPathCaption = new System.Windows.Forms.Label();
            this.btnInstallClient = new System.Windows.Forms.Button();
            this.lblStartMsg = new System.Windows.Forms.Label();
            this.pnlAdmin = new System.Windows.Forms.Panel();
            this.btnAdminDriver = new System.Windows.Forms.Button();
            this.btnAdminClient = new System.Windows.Forms.Button();
            this.tmrWorking = new System.Windows.Forms.Timer(this.components);
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.btnProgressCancel = new System.Windows.Forms.Button();
            this.lblProgressCaption = new System.Windows.Forms.Label();
            this.btnProgressNext = new System.Windows.Forms.Button();
            this.lblProgressMsg = new System.Windows.Forms.Label();
            this.pnlFinished = new System.Windows.Forms.Panel();
            this.lblCompleteDriversMsg = new System.Windows.Forms.Label();
            this.btnInstallDriverDone = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.lblFinishedMsg = new System.Windows.Forms.Label();
            this.pnlDrivers = new System.Windows.Forms.Panel();
            this.btnDriversBack = new System.Windows.Forms.Button();
            this.lblInstallECU = new System.Windows.Forms.Label();
            this.btnInstallDriverpak = new System.Windows.Forms.Button();
            this.btnInstallECU = new System.Windows.Forms.Button();
            this.lblInstallDriverpak = new System.Windows.Forms.Label();
            this.pnlStart.SuspendLayout();
            this.pnlAdmin.SuspendLayout();
            this.pnlProgress.SuspendLayout();
            this.pnlFinished.SuspendLayout();
            this.pnlDrivers.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInstallerVersion
            // 
            this.lblInstallerVersion.AutoSize = true;
            this.lblInstallerVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblInstallerVersion.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblInstallerVersion.ForeColor = System.Drawing.Color.White;
            this.lblInstallerVersion.Location = new System.Drawing.Point(73, 121);
            this.lblInstallerVersion.Name = "lblInstallerVersion";
            this.lblInstallerVersion.Size = new System.Drawing.Size(68, 16);
            this.lblInstallerVersion.TabIndex = 1;
            this.lblInstallerVersion.Text = "4.0.4.1234";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Black;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(734, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(27, 19);
            this.btnClose.TabIndex = 2;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblContactUs
            // 
            this.lblContactUs.AutoSize = true;
            this.lblContactUs.BackColor = System.Drawing.Color.Transparent;
            this.lblContactUs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblContactUs.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F);
            this.lblContactUs.ForeColor = System.Drawing.Color.White;
            this.lblContactUs.Location = new System.Drawing.Point(18, 425);
            this.lblContactUs.Name = "lblContactUs";
            this.lblContactUs.Size = new System.Drawing.Size(192, 31);
            this.lblContactUs.TabIndex = 7;
            this.lblContactUs.Tag = "OSWALD";
            this.lblContactUs.Text = "CONTACT US";
            this.lblContactUs.Click += new System.EventHandler(this.lblContactUs_Click);
            this.lblContactUs.MouseEnter += new System.EventHandler(this.lblContact_MouseEnter);
            this.lblContactUs.MouseLeave += new System.EventHandler(this.lblContact_MouseLeave);
            // 
            // lblReleaseNotes
            // 
            this.lblReleaseNotes.BackColor = System.Drawing.Color.Transparent;
            this.lblReleaseNotes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReleaseNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblReleaseNotes.ForeColor = System.Drawing.Color.White;
            this.lblReleaseNotes.Location = new System.Drawing.Point(313, 481);
            this.lblReleaseNotes.Name = "lblReleaseNotes";
            this.lblReleaseNotes.Size = new System.Drawing.Size(128, 21);
            this.lblReleaseNotes.TabIndex = 8;
            this.lblReleaseNotes.Tag = "OSWALD";
            this.lblReleaseNotes.Text = "RELEASE NOTES";
            this.lblReleaseNotes.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblReleaseNotes.Click += new System.EventHandler(this.btnReleaseNotes_Click);
            this.lblReleaseNotes.MouseEnter += new System.EventHandler(this.btnReleaseNotes_MouseEnter);
            this.lblReleaseNotes.MouseLeave += new System.EventHandler(this.btnReleaseNotes_MouseLeave);
            // 
            // lblAdvanced
            // 
            this.lblAdvanced.BackColor = System.Drawing.Color.Transparent;
            this.lblAdvanced.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblAdvanced.ForeColor = System.Drawing.Color.White;
            this.lblAdvanced.Location = new System.Drawing.Point(458, 481);
            this.lblAdvanced.Name = "lblAdvanced";
            this.lblAdvanced.Size = new System.Drawing.Size(128, 21);
            this.lblAdvanced.TabIndex = 9;
            this.lblAdvanced.Tag = "OSWALD";
            this.lblAdvanced.Text = "ADVANCED";
            this.lblAdvanced.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            this.lblAdvanced.MouseEnter += new System.EventHandler(this.btnInstallDriver_MouseEnter);
            this.lblAdvanced.MouseLeave += new System.EventHandler(this.btnInstallDriver_MouseLeave);
            // 
            // lblPhoneNum
            // 
            this.lblPhoneNum.AutoSize = true;
            this.lblPhoneNum.BackColor = System.Drawing.Color.Transparent;
            this.lblPhoneNum.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPhoneNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblPhoneNum.ForeColor = System.Drawing.Color.White;
            this.lblPhoneNum.Location = new System.Drawing.Point(21, 459);
            this.lblPhoneNum.Name = "lblPhoneNum";
            this.lblPhoneNum.Size = new System.Drawing.Size(119, 20);
            this.lblPhoneNum.TabIndex = 10;
            this.lblPhoneNum.Tag = "LATO";
            this.lblPhoneNum.Text = "555.555.0100";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblEmail.ForeColor = System.Drawing.Color.White;
            this.lblEmail.Location = new System.Drawing.Point(21, 478);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(201, 20);
            this.lblEmail.TabIndex = 11;
            this.lblEmail.Tag = "LATO";
            this.lblEmail.Text = "info@contoso.example";
            this.lblEmail.Click += new System.EventHandler(this.lblContactUs_Click);
            this.lblEmail.MouseEnter += new System.EventHandler(this.lblContact_MouseEnter);
            this.lblEmail.MouseLeave += new System.EventHandler(this.lblContact_MouseLeave);
            // 
            // btnReleaseNotes
            // 
            this.btnReleaseNotes.BackColor = System.Drawing.Color.Transparent;
            this.btnReleaseNotes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReleaseNotes.BackgroundImage")));
            this.btnReleaseNotes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnReleaseNotes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReleaseNotes.Location = new System.Drawing.Point(347, 425);
            this.btnReleaseNotes.Name = "btnReleaseNotes";
            this.btnReleaseNotes.Size = new System.Drawing.Size(57, 55);
            this.btnReleaseNotes.TabIndex = 16;
            this.btnReleaseNotes.Click += new System.EventHandler(this.btnReleaseNotes_Click);
            this.btnReleaseNotes.MouseEnter += new System.EventHandler(this.btnReleaseNotes_MouseEnter);
            this.btnReleaseNotes.MouseLeave += new System.EventHandler(this.btnReleaseNotes_MouseLeave);
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.BackColor = System.Drawing.Color.Transparent;
            this.btnAdvanced.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdvanced.BackgroundImage")));
            this.btnAdvanced.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAdvanced.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdvanced.Location = new System.Drawing.Point(493, 425);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(57, 55);
            this.btnAdvanced.TabIndex = 17;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            this.btnAdvanced.MouseEnter += new System.EventHandler(this.btnInstallDriver_MouseEnter);
            this.btnAdvanced.MouseLeave += new System.EventHandler(this.btnInstallDriver_MouseLeave);
            // 
            // pnlStart
            // 
            this.pnlStart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStart.Controls.Add(this.lblFSVersion);
            this.pnlStart.Controls.Add(this.lblPath);
            this.pnlStart.Controls.Add(this.lblFSVersionCaption);
            this.pnlStart.Controls.Add(this.lblFSCaption);
            this.pnlStart.Controls.Add(this.lblPathCaption);
            this.pnlStart.Controls.Add(this.btnInstallClient);
            this.pnlStart.Controls.Add(this.lblStartMsg);
            this.pnlStart.Location = new System.Drawing.Point(3, 183);
            this.pnlStart.Name = "pnlStart";
            this.pnlStart.Size = new System.Drawing.Size(756, 219);
            this.pnlStart.TabIndex = 18;
            // 
            // lblFSVersion
            // 
            this.lblFSVersion.AutoSize = true;
            this.lblFSVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblFSVersion.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFSVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblFSVersion.ForeColor = System.Drawing.Color.DimGray;
            this.lblFSVersion.Location = new System.Drawing.Point(120, 74);
            this.lblFSVersion.Name = "lblFSVersion";
            this.lblFSVersion.Size = new System.Drawing.Size(72, 16);
            this.lblFSVersion.TabIndex = 34;
            this.lblFSVersion.Tag = "LATO";
            this.lblFSVersion.Text = "4.0.3.12345";
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.BackColor = System.Drawing.Color.Transparent;
            this.lblPath.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblPath.ForeColor = System.Drawing.Color.DimGray;
            this.lblPath.Location = new System.Drawing.Point(120, 54);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(249, 16);
            this.lblPath.TabIndex = 33;
            this.lblPath.Tag = "LATO";
            this.lblPath.Text = "C:\\Program Files (x86)\\Contoso\\Enterprise";
            // 
            // lblFSVersionCaption
            // 
            this.lblFSVersionCaption.AutoSize = true;
            this.lblFSVersionCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblFSVersionCaption.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFSVersionCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblFSVersionCaption.ForeColor = System.Drawing.Color.DimGray;
            this.lblFSVersionCaption.Location = new System.Drawing.Point(31, 74);
            this.lblFSVersionCaption.Name = "lblFSVersionCaption";
            this.lblFSVersionCaption.Size = new System.Drawing.Size(64, 16);
            this.lblFSVersionCaption.TabIndex = 28;
            this.lblFSVersionCaption.Tag = "LATO";
            this.lblFSVersionCaption.Text = "Version:";
            // 
            // lblFSCaption
            // 
            this.lblFSCaption.AutoSize = true;
            this.lblFSCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblFSCaption.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFSCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblFSCaption.ForeColor = System.Drawing.Color.DimGray;
            this.lblFSCaption.Location = new System.Drawing.Point(16, 21);
            this.lblFSCaption.Name = "lblFSCaption";
            this.lblFSCaption.Size = new System.Drawing.Size(225, 25);
            this.lblFSCaption.TabIndex = 26;
            this.lblFSCaption.Tag = "OSWALD";
            this.lblFSCaption.Text = "FRAMESHOP CLIENT";
            // 
            // lblPathCaption
            // 
            this.lblPathCaption.AutoSize = true;
            this.lblPathCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblPathCaption.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPathCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblPathCaption.ForeColor = System.Drawing.Color.DimGray;
            this.lblPathCaption.Location = new System.Drawing.Point(31, 54);
            this.lblPathCaption.Name = "lblPathCaption";
            this.lblPathCaption.Size = new System.Drawing.Size(42, 16);
            this.lblPathCaption.TabIndex = 29;
            this.lblPathCaption.Tag = "LATO";
            this.lblPathCaption.Text = "Path:";
            // 
            // btnInstallClient
            // 
            this.btnInstallClient.BackColor = System.Drawing.Color.Silver;
            this.btnInstallClient.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstallClient.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnInstallClient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInstallClient.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.btnInstallClient.ForeColor = System.Drawing.Color.White;
            this.btnInstallClient.Location = new System.Drawing.Point(455, 29);
            this.btnInstallClient.Name = "btnInstallClient";
            this.btnInstallClient.Size = new System.Drawing.Size(274, 51);
            this.btnInstallClient.TabIndex = 36;
            this.btnInstallClient.Text = "Install FrameShop";
            this.btnInstallClient.UseVisualStyleBackColor = false;
            this.btnInstallClient.Click += new System.EventHandler(this.btnStartNext_Click);
            // 
            // lblStartMsg
            // 
            this.lblStartMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblStartMsg.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblStartMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblStartMsg.ForeColor = System.Drawing.Color.DimGray;
            this.lblStartMsg.Location = new System.Drawing.Point(452, 98);
            this.lblStartMsg.Name = "lblStartMsg";
            this.lblStartMsg.Size = new System.Drawing.Size(277, 72);
            this.lblStartMsg.TabIndex = 37;
            this.lblStartMsg.Tag = "LATO";
            this.lblStartMsg.Text = "Newer version of FrameShop is available, click the Install button to continue.";
            // 
            // pnlAdmin
            // 
            this.pnlAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAdmin.Controls.Add(this.btnAdminDriver);
            this.pnlAdmin.Controls.Add(this.btnAdminClient);
            this.pnlAdmin.Location = new System.Drawing.Point(433, 183);
            this.pnlAdmin.Name = "pnlAdmin";
            this.pnlAdmin.Size = new System.Drawing.Size(326, 219);
            this.pnlAdmin.TabIndex = 20;
            // 
            // btnAdminDriver
            // 
            this.btnAdminDriver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdminDriver.BackColor = System.Drawing.Color.Silver;
            this.btnAdminDriver.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdminDriver.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnAdminDriver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdminDriver.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.btnAdminDriver.ForeColor = System.Drawing.Color.White;
            this.btnAdminDriver.Location = new System.Drawing.Point(61, 159);
            this.btnAdminDriver.Name = "btnAdminDriver";
            this.btnAdminDriver.Size = new System.Drawing.Size(238, 41);
            this.btnAdminDriver.TabIndex = 27;
            this.btnAdminDriver.Text = "Install CMC Driver";
            this.btnAdminDriver.UseVisualStyleBackColor = false;
            this.btnAdminDriver.Click += new System.EventHandler(this.btnAdminDriver_Click);
            // 
            // btnAdminClient
            // 
            this.btnAdminClient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdminClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(145)))), ((int)(((byte)(88)))));
            this.btnAdminClient.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdminClient.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnAdminClient.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdminClient.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.btnAdminClient.ForeColor = System.Drawing.Color.White;
            this.btnAdminClient.Location = new System.Drawing.Point(61, 22);
            this.btnAdminClient.Name = "btnAdminClient";
            this.btnAdminClient.Size = new System.Drawing.Size(238, 41);
            this.btnAdminClient.TabIndex = 26;
            this.btnAdminClient.Text = "Install Client";
            this.btnAdminClient.UseVisualStyleBackColor = false;
            this.btnAdminClient.Click += new System.EventHandler(this.btnAdminClient_Click);
            // 
            // pnlProgress
            // 
            this.pnlProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProgress.Controls.Add(this.btnProgressCancel);
            this.pnlProgress.Controls.Add(this.lblProgressCaption);
            this.pnlProgress.Controls.Add(this.btnProgressNext);
            this.pnlProgress.Controls.Add(this.lblProgressMsg);
            this.pnlProgress.Location = new System.Drawing.Point(3, 183);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(756, 219);
            this.pnlProgress.TabIndex = 23;
            // 
            // btnProgressCancel
            // 
            this.btnProgressCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnProgressCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProgressCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnProgressCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProgressCancel.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.btnProgressCancel.ForeColor = System.Drawing.Color.Black;
            this.btnProgressCancel.Location = new System.Drawing.Point(325, 13);
            this.btnProgressCancel.Name = "btnProgressCancel";
            this.btnProgressCancel.Size = new System.Drawing.Size(156, 41);
            this.btnProgressCancel.TabIndex = 30;
            this.btnProgressCancel.Text = "Cancel";
            this.btnProgressCancel.UseVisualStyleBackColor = false;
            this.btnProgressCancel.Click += new System.EventHandler(this.btnProgressCancel_Click);
            // 
            // lblProgressCaption
            // 
            this.lblProgressCaption.AutoSize = true;
            this.lblProgressCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblProgressCaption.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProgressCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F);
            this.lblProgressCaption.ForeColor = System.Drawing.Color.DimGray;
            this.lblProgressCaption.Location = new System.Drawing.Point(14, 10);
            this.lblProgressCaption.Name = "lblProgressCaption";
            this.lblProgressCaption.Size = new System.Drawing.Size(170, 37);
            this.lblProgressCaption.TabIndex = 16;
            this.lblProgressCaption.Tag = "LATO";
            this.lblProgressCaption.Text = "Installation";
            // 
            // btnProgressNext
            // 
            this.btnProgressNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(145)))), ((int)(((byte)(88)))));
            this.btnProgressNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProgressNext.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnProgressNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProgressNext.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.btnProgressNext.ForeColor = System.Drawing.Color.White;
            this.btnProgressNext.Location = new System.Drawing.Point(491, 13);
            this.btnProgressNext.Name = "btnProgressNext";
            this.btnProgressNext.Size = new System.Drawing.Size(238, 41);
            this.btnProgressNext.TabIndex = 14;
            this.btnProgressNext.Text = "Start";
            this.btnProgressNext.UseVisualStyleBackColor = false;
            this.btnProgressNext.Click += new System.EventHandler(this.btnProgressNext_Click);
            // 
            // lblProgressMsg
            // 
            this.lblProgressMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblProgressMsg.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblProgressMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblProgressMsg.ForeColor = System.Drawing.Color.DimGray;
            this.lblProgressMsg.Location = new System.Drawing.Point(30, 91);
            this.lblProgressMsg.Name = "lblProgressMsg";
            this.lblProgressMsg.Size = new System.Drawing.Size(358, 109);
            this.lblProgressMsg.TabIndex = 29;
            this.lblProgressMsg.Tag = "LATO";
            this.lblProgressMsg.Text = "The FrameShop installation is ready to begin. \r\nPlease click Continue to start th" +
    "e installation.";
            // 
            // pnlFinished
            // 
            this.pnlFinished.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFinished.Controls.Add(this.lblCompleteDriversMsg);
            this.pnlFinished.Controls.Add(this.btnInstallDriverDone);
            this.pnlFinished.Controls.Add(this.btnFinish);
            this.pnlFinished.Controls.Add(this.lblFinishedMsg);
            this.pnlFinished.Location = new System.Drawing.Point(3, 183);
            this.pnlFinished.Name = "pnlFinished";
            this.pnlFinished.Size = new System.Drawing.Size(756, 219);
            this.pnlFinished.TabIndex = 24;
            // 
            // lblCompleteDriversMsg
            // 
            this.lblCompleteDriversMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblCompleteDriversMsg.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCompleteDriversMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblCompleteDriversMsg.ForeColor = System.Drawing.Color.DimGray;
            this.lblCompleteDriversMsg.Location = new System.Drawing.Point(41, 70);
            this.lblCompleteDriversMsg.Name = "lblCompleteDriversMsg";
            this.lblCompleteDriversMsg.Size = new System.Drawing.Size(405, 130);
            this.lblCompleteDriversMsg.TabIndex = 40;
            this.lblCompleteDriversMsg.Tag = "LATO";
            this.lblCompleteDriversMsg.Text = "If this workstation is connected to a Contoso CMC, please install the CMC drivers" +
    " now.\nOtherwise click Exit to finish the installation. The application will lau" +
    "nch upon exit.";
            // 
            // btnInstallDriverDone
            // 
            this.btnInstallDriverDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInstallDriverDone.BackColor = System.Drawing.Color.Silver;
            this.btnInstallDriverDone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstallDriverDone.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnInstallDriverDone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInstallDriverDone.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.btnInstallDriverDone.ForeColor = System.Drawing.Color.White;
            this.btnInstallDriverDone.Location = new System.Drawing.Point(491, 159);
            this.btnInstallDriverDone.Name = "btnInstallDriverDone";
            this.btnInstallDriverDone.Size = new System.Drawing.Size(238, 41);
            this.btnInstallDriverDone.TabIndex = 39;
            this.btnInstallDriverDone.Text = "Install CMC Driver";
            this.btnInstallDriverDone.UseVisualStyleBackColor = false;
            this.btnInstallDriverDone.Click += new System.EventHandler(this.btnAdminDriver_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(145)))), ((int)(((byte)(88)))));
            this.btnFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFinish.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFinish.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.btnFinish.ForeColor = System.Drawing.Color.White;
            this.btnFinish.Location = new System.Drawing.Point(491, 108);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(238, 41);
            this.btnFinish.TabIndex = 14;
            this.btnFinish.Text = "Exit";
            this.btnFinish.UseVisualStyleBackColor = false;
            this.btnFinish.Click += new System.EventHandler(this.btnProgressQuit_Click);
            // 
            // lblFinishedMsg
            // 
            this.lblFinishedMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblFinishedMsg.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFinishedMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.lblFinishedMsg.ForeColor = System.Drawing.Color.DimGray;
            this.lblFinishedMsg.Location = new System.Drawing.Point(16, 21);
            this.lblFinishedMsg.Name = "lblFinishedMsg";
            this.lblFinishedMsg.Size = new System.Drawing.Size(713, 73);
            this.lblFinishedMsg.TabIndex = 30;
            this.lblFinishedMsg.Tag = "LATO";
            this.lblFinishedMsg.Text = "Thank you for installing Contoso\'s FrameShop software. ";
            // 
            // pnlDrivers
            // 
            this.pnlDrivers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDrivers.Controls.Add(this.btnDriversBack);
            this.pnlDrivers.Controls.Add(this.lblInstallECU);
            this.pnlDrivers.Controls.Add(this.btnInstallDriverpak);
            this.pnlDrivers.Controls.Add(this.btnInstallECU);
            this.pnlDrivers.Controls.Add(this.lblInstallDriverpak);
            this.pnlDrivers.Location = new System.Drawing.Point(3, 183);
            this.pnlDrivers.Name = "pnlDrivers";
            this.pnlDrivers.Size = new System.Drawing.Size(756, 219);
            this.pnlDrivers.TabIndex = 26;
            // 
            // btnDriversBack
            // 
            this.btnDriversBack.BackColor = System.Drawing.Color.Silver;
            this.btnDriversBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDriversBack.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDriversBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDriversBack.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.btnDriversBack.ForeColor = System.Drawing.Color.Black;
            this.btnDriversBack.Location = new System.Drawing.Point(491, 159);
            this.btnDriversBack.Name = "btnDriversBack";
            this.btnDriversBack.Size = new System.Drawing.Size(238, 41);
            this.btnDriversBack.TabIndex = 40;
            this.btnDriversBack.Text = "<<  Back";
            this.btnDriversBack.UseVisualStyleBackColor = false;
            this.btnDriversBack.Click += new System.EventHandler(this.btnDriversBack_Click);
            // 
            // lblInstallECU
            // 
            this.lblInstallECU.BackColor = System.Drawing.Color.Transparent;
            this.lblInstallECU.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInstallECU.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblInstallECU.ForeColor = System.Drawing.Color.DimGray;
            this.lblInstallECU.Location = new System.Drawing.Point(61, 80);
            this.lblInstallECU.Name = "lblInstallECU";
            this.lblInstallECU.Size = new System.Drawing.Size(277, 72);
            this.lblInstallECU.TabIndex = 39;
            this.lblInstallECU.Tag = "LATO";
            this.lblInstallECU.Text = "Drivers for the ECU2 and ECU3 controller units connected to Contoso 9000, 9000z, a" +
    "nd 8000 CMCs.";
            // 
            // btnInstallDriverpak
            // 
            this.btnInstallDriverpak.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(145)))), ((int)(((byte)(88)))));
            this.btnInstallDriverpak.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstallDriverpak.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnInstallDriverpak.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInstallDriverpak.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.btnInstallDriverpak.ForeColor = System.Drawing.Color.White;
            this.btnInstallDriverpak.Location = new System.Drawing.Point(419, 19);
            this.btnInstallDriverpak.Name = "btnInstallDriverpak";
            this.btnInstallDriverpak.Size = new System.Drawing.Size(274, 41);
            this.btnInstallDriverpak.TabIndex = 38;
            this.btnInstallDriverpak.Text = "Install Driver Pack";
            this.btnInstallDriverpak.UseVisualStyleBackColor = false;
            this.btnInstallDriverpak.Click += new System.EventHandler(this.btnInstallDriverpak_Click);
            // 
            // btnInstallECU
            // 
            this.btnInstallECU.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(145)))), ((int)(((byte)(88)))));
            this.btnInstallECU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInstallECU.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnInstallECU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInstallECU.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.btnInstallECU.ForeColor = System.Drawing.Color.White;
            this.btnInstallECU.Location = new System.Drawing.Point(64, 19);
            this.btnInstallECU.Name = "btnInstallECU";
            this.btnInstallECU.Size = new System.Drawing.Size(274, 41);
            this.btnInstallECU.TabIndex = 36;
            this.btnInstallECU.Text = "Install ECU";
            this.btnInstallECU.UseVisualStyleBackColor = false;
            this.btnInstallECU.Click += new System.EventHandler(this.btnInstallECU_Click);
            // 
            // lblInstallDriverpak
            // 
            this.lblInstallDriverpak.BackColor = System.Drawing.Color.Transparent;
            this.lblInstallDriverpak.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInstallDriverpak.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblInstallDriverpak.ForeColor = System.Drawing.Color.DimGray;
            this.lblInstallDriverpak.Location = new System.Drawing.Point(416, 78);
            this.lblInstallDriverpak.Name = "lblInstallDriverpak";
            this.lblInstallDriverpak.Size = new System.Drawing.Size(277, 72);
            this.lblInstallDriverpak.TabIndex = 37;
            this.lblInstallDriverpak.Tag = "LATO";
            this.lblInstallDriverpak.Text = "Drivers for the Driver Pack controller connected to Contoso 8000 CMCs.";
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(762, 516);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblPhoneNum);
            this.Controls.Add(this.lblAdvanced);
            this.Controls.Add(this.lblReleaseNotes);
            this.Controls.Add(this.lblContactUs);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnReleaseNotes);
            this.Controls.Add(this.btnAdvanced);
            this.Controls.Add(this.lblInstallerVersion);
            this.Controls.Add(this.pnlFinished);
            this.Controls.Add(this.pnlProgress);
            this.Controls.Add(this.pnlAdmin);
            this.Controls.Add(this.pnlDrivers);
            this.Controls.Add(this.pnlStart);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.pnlStart.ResumeLayout(false);
            this.pnlStart.PerformLayout();
            this.pnlAdmin.ResumeLayout(false);
            this.pnlProgress.ResumeLayout(false);
            this.pnlProgress.PerformLayout();
            this.pnlFinished.ResumeLayout(false);
            this.pnlDrivers.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lblInstallerVersion;
        private Button btnClose;
        private Label lblContactUs;
        private Label lblReleaseNotes;
        private Label lblAdvanced;
        private Label lblPhoneNum;
        private Label lblEmail;
        private Panel btnReleaseNotes;
        private Panel btnAdvanced;
        private Panel pnlStart;
        private Panel pnlAdmin;
        private Button btnAdminClient;
        private Button btnAdminDriver;
        private Timer tmrWorking;
        private Panel pnlProgress;
        private Label lblProgressCaption;
        private Button btnProgressNext;
        private Panel pnlFinished;
        private Button btnFinish;
        private Label lblFinishedMsg;
        private Label lblFSVersion;
        private Label lblPath;
        private Label lblFSVersionCaption;
        private Label lblFSCaption;
        private Label lblPathCaption;
        private Button btnInstallClient;
        private Label lblProgressMsg;
        private Button btnProgressCancel;
        private Label lblStartMsg;
        private Button btnInstallDriverDone;
        private Label lblCompleteDriversMsg;
        private Panel pnlDrivers;
        private Button btnInstallECU;
        private Label lblInstallDriverpak;
        private Label lblInstallECU;
        private Button btnInstallDriverpak;
        private Button btnDriversBack;
    }
}
