namespace Torriro.CM
{
    partial class ucProductImage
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnLoadTexture = new Torriro.Common.Controls.WizButton();
            this.lblNoThumb = new System.Windows.Forms.Label();
            this.btnClearTexture = new Torriro.Common.Controls.WizButton();
            this.pbThumb = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbThumb)).BeginInit();
            this.SuspendLayout();
            // 
            // btnLoadTexture
            // 
            this.btnLoadTexture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadTexture.BackColor = System.Drawing.Color.Transparent;
            this.btnLoadTexture.BtnGlyph = null;
            this.btnLoadTexture.BtnImage = null;
            this.btnLoadTexture.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLoadTexture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoadTexture.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLoadTexture.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnLoadTexture.HoverColor = System.Drawing.Color.Blue;
            this.btnLoadTexture.LabelOffsetX = 0;
            this.btnLoadTexture.LabelOffsetY = 0;
            this.btnLoadTexture.Location = new System.Drawing.Point(0, 169);
            this.btnLoadTexture.Name = "btnLoadTexture";
            this.btnLoadTexture.NumGlyphs = 1;
            this.btnLoadTexture.PopupControl = null;
            this.btnLoadTexture.PopupMenu = null;
            this.btnLoadTexture.SideTabCaption = "";
            this.btnLoadTexture.Size = new System.Drawing.Size(110, 23);
            this.btnLoadTexture.TabDown = false;
            this.btnLoadTexture.TabIndex = 3;
            this.btnLoadTexture.Text = "Load Texture";
            this.btnLoadTexture.ToggleOffText = "Off";
            this.btnLoadTexture.ToggleOnText = "On";
            this.btnLoadTexture.Type = Torriro.Common.Controls.WizButtonType.Normal;
            this.btnLoadTexture.Click += new System.EventHandler(this.btnLoadTexture_Click);
            // 
            // lblNoThumb
            // 
            this.lblNoThumb.AutoSize = true;
            this.lblNoThumb.Location = new System.Drawing.Point(-3, 3);
            this.lblNoThumb.Name = "lblNoThumb";
            this.lblNoThumb.Size = new System.Drawing.Size(142, 16);
            this.lblNoThumb.TabIndex = 1;
            this.lblNoThumb.Text = "No Thumbnail Available";
            // 
            // btnClearTexture
            // 
            this.btnClearTexture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearTexture.BackColor = System.Drawing.Color.Transparent;
            this.btnClearTexture.BtnGlyph = null;
            this.btnClearTexture.BtnImage = null;
            this.btnClearTexture.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClearTexture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearTexture.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClearTexture.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnClearTexture.HoverColor = System.Drawing.Color.Blue;
            this.btnClearTexture.LabelOffsetX = 0;
            this.btnClearTexture.LabelOffsetY = 0;
            this.btnClearTexture.Location = new System.Drawing.Point(116, 169);
            this.btnClearTexture.Name = "btnClearTexture";
            this.btnClearTexture.NumGlyphs = 1;
            this.btnClearTexture.PopupControl = null;
            this.btnClearTexture.PopupMenu = null;
            this.btnClearTexture.SideTabCaption = "";
            this.btnClearTexture.Size = new System.Drawing.Size(95, 23);
            this.btnClearTexture.TabDown = false;
            this.btnClearTexture.TabIndex = 2;
            this.btnClearTexture.Text = "Clear Texture";
            this.btnClearTexture.ToggleOffText = "Off";
            this.btnClearTexture.ToggleOnText = "On";
            this.btnClearTexture.Type = Torriro.Common.Controls.WizButtonType.Normal;
            this.btnClearTexture.Click += new System.EventHandler(this.btnClearTexture_Click);
            // 
            // pbThumb
            // 
            this.pbThumb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbThumb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbThumb.Location = new System.Drawing.Point(0, 0);
            this.pbThumb.Name = "pbThumb";
            this.pbThumb.Size = new System.Drawing.Size(211, 166);
            this.pbThumb.TabIndex = 1;
            this.pbThumb.TabStop = false;
            // 
            // ucProductImage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.Controls.Add(this.btnLoadTexture);
            this.Controls.Add(this.lblNoThumb);
            this.Controls.Add(this.btnClearTexture);
            this.Controls.Add(this.pbThumb);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucProductImage";
            this.Size = new System.Drawing.Size(211, 192);
            ((System.ComponentModel.ISupportInitialize)(this.pbThumb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNoThumb;
        private System.Windows.Forms.PictureBox pbThumb;
        private Common.Controls.WizButton btnClearTexture;
        private Common.Controls.WizButton btnLoadTexture;
    }
}
