using Torriro.Common.Controls;

namespace Torriro.Designer.CutPreview
{
    partial class frmPenSetup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WizPanel pnlInstructions;
        private System.Windows.Forms.Label lblInstructions;
        private WizButton btnOK;
        private WizButton btnDrawAgain;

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

        private System.Windows.Forms.Panel pnlPenSpeed;
        private System.Windows.Forms.PictureBox pbPen;
        private System.Windows.Forms.Label lblPen;
        private WizUpDown2 edPenPercentage;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPenSetup));
            this.pnlInstructions = new WizPanel();
            this.pnlPenSpeed = new System.Windows.Forms.Panel();
            this.pbPen = new System.Windows.Forms.PictureBox();
            this.lblPen = new System.Windows.Forms.Label();
            this.edPenPercentage = new Torriro.Common.Controls.WizUpDown2();
            this.btnDrawAgain = new WizButton();
            this.btnOK = new WizButton();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.pnlInstructions.SuspendLayout();
            this.pnlPenSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPen)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(365, 6);
            // 
            // pnlInstructions
            // 
            this.pnlInstructions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlInstructions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlInstructions.Caption = "Instructions";
            this.pnlInstructions.Controls.Add(this.pnlPenSpeed);
            this.pnlInstructions.Controls.Add(this.btnDrawAgain);
            this.pnlInstructions.Controls.Add(this.btnOK);
            this.pnlInstructions.Controls.Add(this.lblInstructions);
            this.pnlInstructions.Location = new System.Drawing.Point(4, 35);
            this.pnlInstructions.Margin = new System.Windows.Forms.Padding(2);
            this.pnlInstructions.Name = "pnlInstructions";
            this.pnlInstructions.PanelType = WizPanelType.Light;
            this.pnlInstructions.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlInstructions.Radius = 10;
            this.pnlInstructions.Size = new System.Drawing.Size(418, 306);
            this.pnlInstructions.TabIndex = 9;
            // 
            // pnlPenSpeed
            // 
            this.pnlPenSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlPenSpeed.Controls.Add(this.pbPen);
            this.pnlPenSpeed.Controls.Add(this.lblPen);
            this.pnlPenSpeed.Controls.Add(this.edPenPercentage);
            this.pnlPenSpeed.Location = new System.Drawing.Point(25, 195);
            this.pnlPenSpeed.Name = "pnlPenSpeed";
            this.pnlPenSpeed.Size = new System.Drawing.Size(151, 62);
            this.pnlPenSpeed.TabIndex = 4;
            this.pnlPenSpeed.Visible = false;
            // 
            // pbPen
            // 
            this.pbPen.Image = global::Torriro.Designer.CutPreview.Properties.Resources.ConfigsPen_small;
            this.pbPen.Location = new System.Drawing.Point(97, 29);
            this.pbPen.Name = "pbPen";
            this.pbPen.Size = new System.Drawing.Size(20, 20);
            this.pbPen.TabIndex = 43;
            this.pbPen.TabStop = false;
            // 
            // lblPen
            // 
            this.lblPen.AutoSize = true;
            this.lblPen.Location = new System.Drawing.Point(2, 6);
            this.lblPen.Name = "lblPen";
            this.lblPen.Size = new System.Drawing.Size(90, 16);
            this.lblPen.TabIndex = 41;
            this.lblPen.Text = "Pen Speed %:";
            // 
            // edPenPercentage
            // 
            this.edPenPercentage.AltIncrement = 0.01F;
            this.edPenPercentage.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edPenPercentage.ButtonsUseParentFont = false;
            this.edPenPercentage.ButtonWidth = 18;
            this.edPenPercentage.CtrlIncrement = 1F;
            this.edPenPercentage.Increment = 1F;
            this.edPenPercentage.IntegerOnly = true;
            this.edPenPercentage.Location = new System.Drawing.Point(5, 26);
            this.edPenPercentage.Margin = new System.Windows.Forms.Padding(4);
            this.edPenPercentage.MaximumValue = 100F;
            this.edPenPercentage.MinimumValue = 1F;
            this.edPenPercentage.Name = "edPenPercentage";
            this.edPenPercentage.ReadOnly = false;
            this.edPenPercentage.SelectionLength = 0;
            this.edPenPercentage.Size = new System.Drawing.Size(84, 23);
            this.edPenPercentage.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.X06;
            this.edPenPercentage.TabIndex = 42;
            this.edPenPercentage.Value = 1F;
            this.edPenPercentage.ValueString = "1";           
            // 
            // btnDrawAgain
            // 
            this.btnDrawAgain.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDrawAgain.BackColor = System.Drawing.Color.Transparent;
            this.btnDrawAgain.BtnGlyph = null;
            this.btnDrawAgain.BtnImage = null;
            this.btnDrawAgain.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDrawAgain.Checked = false;
            this.btnDrawAgain.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnDrawAgain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDrawAgain.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDrawAgain.FillColor = System.Drawing.Color.White;
            this.btnDrawAgain.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnDrawAgain.GlyphOffsetX = 0;
            this.btnDrawAgain.GlyphOffsetY = 0;
            this.btnDrawAgain.HoverColor = System.Drawing.Color.Blue;
            this.btnDrawAgain.LabelOffsetX = 0;
            this.btnDrawAgain.LabelOffsetY = 0;
            this.btnDrawAgain.Location = new System.Drawing.Point(216, 263);
            this.btnDrawAgain.Name = "btnDrawAgain";
            this.btnDrawAgain.NumGlyphs = 1;
            this.btnDrawAgain.PopupControl = null;
            this.btnDrawAgain.PopupMenu = null;
            this.btnDrawAgain.ShowCornerHighlight = false;
            this.btnDrawAgain.SideTabCaption = "";
            this.btnDrawAgain.Size = new System.Drawing.Size(127, 28);
            this.btnDrawAgain.SplitPopupButton = false;
            this.btnDrawAgain.SuppressPopupGlyph = false;
            this.btnDrawAgain.TabDown = false;
            this.btnDrawAgain.TabIndex = 3;
            this.btnDrawAgain.Text = "Draw Again";
            this.btnDrawAgain.ToggleOffText = "Off";
            this.btnDrawAgain.ToggleOnText = "On";
            this.btnDrawAgain.Type = WizButtonType.Active;
            this.btnDrawAgain.Visible = false;
            this.btnDrawAgain.Click += new System.EventHandler(this.btnDrawAgain_Click);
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
            this.btnOK.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnOK.GlyphOffsetX = 0;
            this.btnOK.GlyphOffsetY = 0;
            this.btnOK.HoverColor = System.Drawing.Color.Blue;
            this.btnOK.LabelOffsetX = 0;
            this.btnOK.LabelOffsetY = 0;
            this.btnOK.Location = new System.Drawing.Point(75, 263);
            this.btnOK.Name = "btnOK";
            this.btnOK.NumGlyphs = 1;
            this.btnOK.PopupControl = null;
            this.btnOK.PopupMenu = null;
            this.btnOK.ShowCornerHighlight = false;
            this.btnOK.SideTabCaption = "";
            this.btnOK.Size = new System.Drawing.Size(127, 28);
            this.btnOK.SplitPopupButton = false;
            this.btnOK.SuppressPopupGlyph = false;
            this.btnOK.TabDown = false;
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.ToggleOffText = "Off";
            this.btnOK.ToggleOnText = "On";
            this.btnOK.Type = WizButtonType.Active;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblInstructions
            // 
            this.lblInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstructions.Location = new System.Drawing.Point(10, 26);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(399, 166);
            this.lblInstructions.TabIndex = 1;
            this.lblInstructions.Text = "label1";
            // 
            // frmPenSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(426, 345);
            this.Controls.Add(this.pnlInstructions);
            this.IsResizable = false;
            this.IsShort = true;
            this.Name = "frmPenSetup";
            this.Padding = new System.Windows.Forms.Padding(9, 37, 9, 9);
            this.ShowInTaskbar = false;
            this.Text = "frmPenSetup";
            this.UseMenuBar = false;
            this.UseStatus = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPenSetup_FormClosing);
            this.Load += new System.EventHandler(this.frmPenSetup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPenSetup_KeyDown);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.pnlInstructions, 0);
            this.pnlInstructions.ResumeLayout(false);
            this.pnlPenSpeed.ResumeLayout(false);
            this.pnlPenSpeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
