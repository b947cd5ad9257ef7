namespace Torriro.CM
{
    partial class frmSKUEdit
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSKUEdit));
            this.pnlSKUEdit = new Torriro.Common.Controls.WizPanel();
            this.wizButton2 = new Torriro.Common.Controls.WizButton();
            this.wizButton1 = new Torriro.Common.Controls.WizButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSKU = new System.Windows.Forms.TextBox();
            this.pnlSKUEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSKUEdit
            // 
            this.pnlSKUEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSKUEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlSKUEdit.Caption = "Add New SKU";
            this.pnlSKUEdit.Controls.Add(this.wizButton2);
            this.pnlSKUEdit.Controls.Add(this.wizButton1);
            this.pnlSKUEdit.Controls.Add(this.label1);
            this.pnlSKUEdit.Controls.Add(this.txtSKU);
            this.pnlSKUEdit.Location = new System.Drawing.Point(11, 39);
            this.pnlSKUEdit.Margin = new System.Windows.Forms.Padding(2);
            this.pnlSKUEdit.Name = "pnlSKUEdit";
            this.pnlSKUEdit.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlSKUEdit.PanelType = Torriro.Common.Controls.WizPanelType.Standard;
            this.pnlSKUEdit.Radius = 10;
            this.pnlSKUEdit.Size = new System.Drawing.Size(259, 104);
            this.pnlSKUEdit.TabIndex = 8;
            // 
            // wizButton2
            // 
            this.wizButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wizButton2.BackColor = System.Drawing.Color.Transparent;
            this.wizButton2.BtnGlyph = null;
            this.wizButton2.BtnImage = null;
            this.wizButton2.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton2.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.wizButton2.HoverColor = System.Drawing.Color.Blue;
            this.wizButton2.LabelOffsetX = 0;
            this.wizButton2.LabelOffsetY = 0;
            this.wizButton2.Location = new System.Drawing.Point(136, 73);
            this.wizButton2.Name = "wizButton2";
            this.wizButton2.NumGlyphs = 1;
            this.wizButton2.PopupControl = null;
            this.wizButton2.PopupMenu = null;
            this.wizButton2.SideTabCaption = "";
            this.wizButton2.Size = new System.Drawing.Size(113, 23);
            this.wizButton2.TabDown = false;
            this.wizButton2.TabIndex = 3;
            this.wizButton2.Text = "Cancel";
            this.wizButton2.ToggleOffText = "Off";
            this.wizButton2.ToggleOnText = "On";
            this.wizButton2.Type = Torriro.Common.Controls.WizButtonType.Normal;
            this.wizButton2.Click += new System.EventHandler(this.wizButton2_Click);
            // 
            // wizButton1
            // 
            this.wizButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.wizButton1.BackColor = System.Drawing.Color.Transparent;
            this.wizButton1.BtnGlyph = null;
            this.wizButton1.BtnImage = null;
            this.wizButton1.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.wizButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.wizButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.wizButton1.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.wizButton1.HoverColor = System.Drawing.Color.Blue;
            this.wizButton1.LabelOffsetX = 0;
            this.wizButton1.LabelOffsetY = 0;
            this.wizButton1.Location = new System.Drawing.Point(10, 73);
            this.wizButton1.Name = "wizButton1";
            this.wizButton1.NumGlyphs = 1;
            this.wizButton1.PopupControl = null;
            this.wizButton1.PopupMenu = null;
            this.wizButton1.SideTabCaption = "";
            this.wizButton1.Size = new System.Drawing.Size(113, 23);
            this.wizButton1.TabDown = false;
            this.wizButton1.TabIndex = 2;
            this.wizButton1.Text = "Save";
            this.wizButton1.ToggleOffText = "Off";
            this.wizButton1.ToggleOnText = "On";
            this.wizButton1.Type = Torriro.Common.Controls.WizButtonType.Normal;
            this.wizButton1.Click += new System.EventHandler(this.wizButton1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "SKU:";
            // 
            // txtSKU
            // 
            this.txtSKU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSKU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSKU.Location = new System.Drawing.Point(10, 42);
            this.txtSKU.Name = "txtSKU";
            this.txtSKU.Size = new System.Drawing.Size(239, 23);
            this.txtSKU.TabIndex = 0;
            this.txtSKU.TextChanged += new System.EventHandler(this.txtSKU_TextChanged);
            this.txtSKU.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSKU_KeyDown);
            // 
            // frmSKUEdit
            // 
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(281, 154);
            this.Controls.Add(this.pnlSKUEdit);
            this.IsResizable = false;
            this.IsShort = true;
            this.Name = "frmSKUEdit";
            this.Padding = new System.Windows.Forms.Padding(9, 37, 9, 9);
            this.Text = "SKU";
            this.UseStatus = false;
            this.Controls.SetChildIndex(this.pnlSKUEdit, 0);
            this.pnlSKUEdit.ResumeLayout(false);
            this.pnlSKUEdit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Torriro.Common.Controls.WizPanel pnlSKUEdit;
        private Torriro.Common.Controls.WizButton wizButton2;
        private Torriro.Common.Controls.WizButton wizButton1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSKU;
    }
}
