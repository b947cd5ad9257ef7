/*
 * Shows a fixed-size, top-most prompt with a board picture and localized instruction text, then
 * waits for the user to continue or abort. Continue closes the form with DialogResult.OK and abort
 * closes it with DialogResult.Cancel, and the caller reads that result. The form keeps no other
 * state.
 */
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Designer.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Torriro.Designer.CutPreview
{
    public class frmAlignHead : PushToCutForm
    {
        private IContainer components;
        private PictureBox pbBoard;
        private Label lblMessage;
        private WizButton btnAbort;
        private WizButton btnContinue;
        
        public frmAlignHead()
        {
            // This must run first, because the localized captions below replace the designer
            // placeholder texts on the controls it creates.
            this.InitializeComponent();
            ((Control)this.btnAbort).Text = Localization.GetLocaleString(3028);
            ((Control)this.btnContinue).Text = Localization.GetLocaleString(3026);
            this.Text = Localization.GetLocaleString(1374);
            this.lblMessage.Text = Localization.GetLocaleString(1341);
            // This runs after InitializeComponent so that both the label and the picture it sits
            // over already exist and are positioned.
            UIUtil.MakeLabelTransparent(this.lblMessage, this.pbBoard);
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so the caller gets OK here and Cancel from
            // btnAbort_Click.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Escape aborts; every other key continues, including Enter and arrow keys, just as a
        /// click on the form, board picture or message does.
        /// </summary>
        private void frmAlignHead_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnAbort_Click(sender, e);
            }
            else
            {
                btnContinue_Click(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so this check is skipped and only the
            // base disposal runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAlignHead));
            this.pbBoard = new PictureBox();
            this.lblMessage = new Label();
            this.btnAbort = new WizButton();
            this.btnContinue = new WizButton();
            ((ISupportInitialize)(this.pbBoard)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSysClose
            //
            ((Control)this.btnSysClose).Location = new Point(451, 6);
            // 
            // btnSysMin
            //
            ((Control)this.btnSysMin).Location = new Point(836, 2);
            // 
            // btnSysMax
            //
            ((Control)this.btnSysMax).Location = new Point(831, 2);
            //
            // btnSysHelp
            //
            ((Control)this.btnSysHelp).Location = new Point(764, 6);
            // 
            // pbBoard
            // 
            this.pbBoard.BackColor = Color.Transparent;
            this.pbBoard.Image = (Image)resources.GetObject("pbBoard.Image");
            this.pbBoard.Location = new Point(27, 49);
            this.pbBoard.Name = "pbBoard";
            this.pbBoard.Size = new Size(450, 259);
            this.pbBoard.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbBoard.TabIndex = 9;
            this.pbBoard.TabStop = false;
            this.pbBoard.Click += new EventHandler(btnContinue_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = Color.White;
            this.lblMessage.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new Point(96, 94);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(348, 159);
            this.lblMessage.TabIndex = 23;
            this.lblMessage.Text = "Head alignment instructions here..";
            this.lblMessage.Click += new EventHandler(btnContinue_Click);
            // 
            // btnAbort
            // 
            ((Control)this.btnAbort).Anchor = ((AnchorStyles.Bottom));
            ((Control)this.btnAbort).BackColor = Color.Transparent;
            this.btnAbort.BtnGlyph = null;
            this.btnAbort.BtnImage = null;
            this.btnAbort.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnAbort.Checked = false;
            this.btnAbort.CornerHighlightColor = Color.Empty;
            ((Control)this.btnAbort).Cursor = Cursors.Hand;
            this.btnAbort.DialogResult = DialogResult.None;
            this.btnAbort.FillColor = Color.White;
            this.btnAbort.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnAbort.GlyphOffsetX = 0;
            this.btnAbort.GlyphOffsetY = 0;
            this.btnAbort.HoverColor = Color.Blue;
            this.btnAbort.LabelOffsetX = 0;
            this.btnAbort.LabelOffsetY = 0;
            ((Control)this.btnAbort).Location = new Point(263, 349);
            ((Control)this.btnAbort).Name = "btnAbort";
            this.btnAbort.NumGlyphs = 1;
            this.btnAbort.PopupControl = null;
            this.btnAbort.PopupMenu = null;
            this.btnAbort.ShowCornerHighlight = false;
            this.btnAbort.SideTabCaption = "";
            ((Control)this.btnAbort).Size = new Size(149, 28);
            this.btnAbort.SplitPopupButton = false;
            this.btnAbort.SuppressPopupGlyph = false;
            this.btnAbort.TabDown = false;
            ((Control)this.btnAbort).TabIndex = 25;
            ((Control)this.btnAbort).Text = "Abort";
            this.btnAbort.ToggleOffText = "Off";
            this.btnAbort.ToggleOnText = "On";
            this.btnAbort.Type = WizButtonType.Normal;
            this.btnAbort.Click += new EventHandler(btnAbort_Click);
            // 
            // btnContinue
            // 
            ((Control)this.btnContinue).Anchor = ((AnchorStyles.Bottom));
            ((Control)this.btnContinue).BackColor = Color.Transparent;
            this.btnContinue.BtnGlyph = null;
            this.btnContinue.BtnImage = null;
            this.btnContinue.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnContinue.Checked = false;
            this.btnContinue.CornerHighlightColor = Color.Empty;
            ((Control)this.btnContinue).Cursor = Cursors.Hand;
            this.btnContinue.DialogResult = DialogResult.None;
            this.btnContinue.FillColor = Color.FromArgb(75, 185, 88);
            ((Control)this.btnContinue).Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            ((Control)this.btnContinue).ForeColor = Color.White;
            this.btnContinue.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnContinue.GlyphOffsetX = 0;
            this.btnContinue.GlyphOffsetY = 0;
            this.btnContinue.HoverColor = Color.Blue;
            this.btnContinue.LabelOffsetX = 0;
            this.btnContinue.LabelOffsetY = 0;
            ((Control)this.btnContinue).Location = new Point(100, 349);
            ((Control)this.btnContinue).Name = "btnContinue";
            this.btnContinue.NumGlyphs = 1;
            this.btnContinue.PopupControl = null;
            this.btnContinue.PopupMenu = null;
            this.btnContinue.ShowCornerHighlight = false;
            this.btnContinue.SideTabCaption = "";
            ((Control)this.btnContinue).Size = new Size(149, 28);
            this.btnContinue.SplitPopupButton = false;
            this.btnContinue.SuppressPopupGlyph = false;
            this.btnContinue.TabDown = false;
            ((Control)this.btnContinue).TabIndex = 24;
            ((Control)this.btnContinue).Text = "Continue";
            this.btnContinue.ToggleOffText = "Off";
            this.btnContinue.ToggleOnText = "On";
            this.btnContinue.Type = WizButtonType.Normal;
            this.btnContinue.Click += new EventHandler(btnContinue_Click);
            // 
            // frmAlignHead
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(213, 210, 206);
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundType = Torriro.Common.UI.IFSBaseFormBackground.Image;
            this.ClientSize = new Size(512, 392);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pbBoard);
            this.IsResizable = false;
            this.IsShort = true;
            this.Name = "frmAlignHead";
            this.Padding = new Padding(2, 33, 2, 2);
            this.ShowInTaskbar = false;
            this.Text = "frmAlignHead";
            this.TopMost = true;
            this.UseStatus = false;
            this.Click += new EventHandler(btnContinue_Click);
            this.KeyDown += new KeyEventHandler(frmAlignHead_KeyDown);
            this.Controls.SetChildIndex((Control)this.btnSysHelp, 0);
            this.Controls.SetChildIndex((Control)this.pbBoard, 0);
            this.Controls.SetChildIndex((Control)this.btnSysClose, 0);
            this.Controls.SetChildIndex((Control)this.btnSysMin, 0);
            this.Controls.SetChildIndex((Control)this.btnSysMax, 0);
            this.Controls.SetChildIndex((Control)this.lblMessage, 0);
            this.Controls.SetChildIndex((Control)this.btnContinue, 0);
            this.Controls.SetChildIndex((Control)this.btnAbort, 0);
            ((ISupportInitialize)(this.pbBoard)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
