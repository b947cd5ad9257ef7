using System.ComponentModel;
using System.Windows.Forms;
using Torriro.Common.Controls;

namespace Torriro.Common.UI
{
    partial class frmAbout : frmWizBaseForm
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.btnOK = new WizButton();
            this.wizPanel1 = new WizPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.wizPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(548, 6);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BtnGlyph = null;
            this.btnOK.BtnImage = null;
            this.btnOK.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.Checked = false;
            this.btnOK.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.FillColor = System.Drawing.Color.White;
            this.btnOK.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnOK.GlyphOffsetX = 0;
            this.btnOK.GlyphOffsetY = 0;
            this.btnOK.HoverColor = System.Drawing.Color.Blue;
            this.btnOK.LabelOffsetX = 0;
            this.btnOK.LabelOffsetY = 0;
            this.btnOK.Location = new System.Drawing.Point(219, 506);
            this.btnOK.Name = "wizButton1";
            this.btnOK.NumGlyphs = 1;
            this.btnOK.PopupControl = null;
            this.btnOK.PopupMenu = null;
            this.btnOK.ShowCornerHighlight = false;
            this.btnOK.SideTabCaption = "";
            this.btnOK.Size = new System.Drawing.Size(171, 31);
            this.btnOK.SplitPopupButton = false;
            this.btnOK.SuppressPopupGlyph = false;
            this.btnOK.TabDown = false;
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.ToggleOffText = "Off";
            this.btnOK.ToggleOnText = "On";
            this.btnOK.Type = Torriro.Common.Controls.WizButtonType.Action;
            this.btnOK.Click += new System.EventHandler(this.wizButton1_Click);
            // 
            // wizPanel1
            // 
            this.wizPanel1.BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
            this.wizPanel1.Caption = "Credits:";
            this.wizPanel1.Controls.Add(this.label2);
            this.wizPanel1.Controls.Add(this.pictureBox1);
            this.wizPanel1.Location = new System.Drawing.Point(4, 34);
            this.wizPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.wizPanel1.Name = "wizPanel1";
            this.wizPanel1.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.wizPanel1.PanelType = Torriro.Common.Controls.WizPanelType.Panel;
            this.wizPanel1.Radius = 10;
            this.wizPanel1.Size = new System.Drawing.Size(601, 519);
            this.wizPanel1.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(37, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(514, 306);
            this.label2.TabIndex = 11;
            this.label2.Text = resources.GetString("label2.Text");
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label2_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(71, 29);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(447, 112);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // frmAbout
            // 
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(609, 557);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.wizPanel1);
            this.IsResizable = false;
            this.IsShort = true;
            this.Name = "frmAbout";
            this.Padding = new System.Windows.Forms.Padding(9, 37, 9, 9);
            this.ShowInTaskbar = false;
            this.Text = "About Retail Management";
            this.UseStatus = false;
            this.Controls.SetChildIndex(this.wizPanel1, 0);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.wizPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private IContainer components;
        private WizButton btnOK;
        private WizPanel wizPanel1;
        private Label label2;
        private PictureBox pictureBox1;
    }
}
