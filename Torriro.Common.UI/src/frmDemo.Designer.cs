using System.ComponentModel;
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Common.Core;

namespace Torriro.Common.UI
{
    partial class frmDemo
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Init Components

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDemo));
            this.lblThankYou = new System.Windows.Forms.Label();
            this.btnProductKey = new WizButton();
            this.btnOK = new WizButton();
            this.wizPanel1 = new WizPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.wizPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(659, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new System.Drawing.Point(630, 39);
            // 
            // btnSysMax
            // 
            this.btnSysMax.Location = new System.Drawing.Point(625, 39);
            // 
            // lblThankYou
            // 
            this.lblThankYou.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblThankYou.BackColor = System.Drawing.Color.Transparent;
            this.lblThankYou.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThankYou.ForeColor = System.Drawing.Color.Black;
            this.lblThankYou.Location = new System.Drawing.Point(131, 87);
            this.lblThankYou.Name = "lblThankYou";
            this.lblThankYou.Size = new System.Drawing.Size(448, 90);
            this.lblThankYou.TabIndex = 10;
            this.lblThankYou.Text = "Thank you for your interest in the new Torriro FrameShop™ software.";
            this.lblThankYou.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.btnProductKey.Location = new System.Drawing.Point(362, 404);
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
            this.btnProductKey.TabIndex = 13;
            this.btnProductKey.Text = "Install Product Key";
            this.btnProductKey.ToggleOffText = "Off";
            this.btnProductKey.ToggleOnText = "On";
            this.btnProductKey.Type = Torriro.Common.Controls.WizButtonType.Action;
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
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(75, 185, 88);
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnOK.GlyphOffsetX = 0;
            this.btnOK.GlyphOffsetY = 0;
            this.btnOK.HoverColor = System.Drawing.Color.Blue;
            this.btnOK.LabelOffsetX = 0;
            this.btnOK.LabelOffsetY = 0;
            this.btnOK.Location = new System.Drawing.Point(185, 404);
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
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.ToggleOffText = "Off";
            this.btnOK.ToggleOnText = "On";
            this.btnOK.Type = Torriro.Common.Controls.WizButtonType.Action;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // wizPanel1
            // 
            this.wizPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wizPanel1.BackColor = System.Drawing.Color.White;
            this.wizPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizPanel1.BackgroundImage")));
            this.wizPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.wizPanel1.Caption = "";
            this.wizPanel1.Controls.Add(this.pictureBox1);
            this.wizPanel1.Controls.Add(this.lblThankYou);
            this.wizPanel1.Controls.Add(this.btnProductKey);
            this.wizPanel1.Controls.Add(this.btnOK);
            this.wizPanel1.Location = new System.Drawing.Point(4, 35);
            this.wizPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel1.Name = "wizPanel1";
            this.wizPanel1.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel1.PanelType = Torriro.Common.Controls.WizPanelType.PanelStandard;
            this.wizPanel1.Radius = 10;
            this.wizPanel1.Size = new System.Drawing.Size(711, 449);
            this.wizPanel1.TabIndex = 14;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(150, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(410, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // frmDemo
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundType = IFSBaseFormBackground.Image;
            this.ClientSize = new System.Drawing.Size(720, 489);
            this.Controls.Add(this.wizPanel1);
            this.IsResizable = false;
            this.Name = "frmDemo";
            this.Padding = new System.Windows.Forms.Padding(2, 33, 2, 2);
            this.Text = "Demo";
            this.UseStatus = false;
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.wizPanel1, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.wizPanel1.ResumeLayout(false);
            this.wizPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Label lblThankYou;
        private WizButton btnProductKey;
        private WizButton btnOK;
        private WizProductCode clientProduct;
        private IContainer components;
        private WizPanel wizPanel1;
        private PictureBox pictureBox1;
    }
}
