/*
 * Shows a small fixed-size dialog with a localized message and two buttons, letting the user
 * continue or abort an operation. The message text is chosen from the tool type passed to the
 * constructor. The caller reads the choice through DialogResult, which is OK for Continue or
 * Ctrl+S and Cancel for Abort or Escape.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Designer.UI;

namespace Torriro.Designer.CutPreview
{
    public class frmBladeChange : PushToCutForm
    {
        private System.ComponentModel.IContainer components = null;
        private WizButton btnAbort;
        private WizButton btnContinue;
        private Label lblMessage;

        public frmBladeChange(Torriro.Common.Project.DesignEngine.ToolType toolType)
        {
            InitializeComponent();

            //Load Captions into controls
            LoadCaptions();

            // Must run after LoadCaptions, which writes the default message string 3012;
            // SetMessage then replaces it for specific tool types, so reversing the order would
            // lose the tool-specific text.
            this.SetMessage(toolType);

            // Localize messages
            btnContinue.Text = Common.Core.Localization.GetLocaleString(3026);
            btnAbort.Text = Common.Core.Localization.GetLocaleString(3028);
        }


        private void LoadCaptions()
        {
            btnAbort.Text = Common.Core.Localization.GetLocaleString(3028);
            btnContinue.Text = Common.Core.Localization.GetLocaleString(3026);

            lblMessage.Text = Common.Core.Localization.GetLocaleString(3012);

            this.Text = Common.Core.Localization.GetLocaleString(17387);
        }

        /// <summary>
        /// Five tool types get their own string. C65, ToolFrame1, ReversedToolFrame1 and any
        /// unlisted value leave the label as it is. GLV sets string 3012, the same one LoadCaptions
        /// sets as the default.
        /// </summary>
        private void SetMessage(Torriro.Common.Project.DesignEngine.ToolType toolType)
        {
            switch (toolType)
            {

                case Torriro.Common.Project.DesignEngine.ToolType.ReversedToolFrame2:
                    lblMessage.Text = Common.Core.Localization.GetLocaleString(3058);
                    break;
                case Torriro.Common.Project.DesignEngine.ToolType.ToolFrame2:
                    lblMessage.Text = Common.Core.Localization.GetLocaleString(3085);
                    break;
                case Torriro.Common.Project.DesignEngine.ToolType.SolidCutter:
                    lblMessage.Text = Common.Core.Localization.GetLocaleString(3086);
                    break;
                case Torriro.Common.Project.DesignEngine.ToolType.Unspecified:
                    lblMessage.Text = Common.Core.Localization.GetLocaleString(3082);
                    break;
                case Torriro.Common.Project.DesignEngine.ToolType.GLV:
                    lblMessage.Text = Common.Core.Localization.GetLocaleString(3012);
                    break;
                case Torriro.Common.Project.DesignEngine.ToolType.C65:
                case Torriro.Common.Project.DesignEngine.ToolType.ToolFrame1:
                case Torriro.Common.Project.DesignEngine.ToolType.ReversedToolFrame1:
                    break;
            }
        }
        
        #region Events
        
        private void btnContinue_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets the code that called ShowDialog read OK as
            // the outcome.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void frmBladeChange_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S behaves like clicking Continue and Escape like clicking Abort; other keys are
            // ignored.
            if (e.Control && e.KeyCode == Keys.S)
            {
                btnContinue_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnAbort_Click(sender, e);
            }
        }

        #endregion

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
        /// The literal captions set here are replaced by the localized strings from LoadCaptions.
        /// Each SetChildIndex(..., 0) call brings a control to the front in turn, so lblMessage
        /// ends up frontmost. btnSysClose, btnSysMin and btnSysMax are not created in this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBladeChange));
            this.btnAbort = new WizButton();
            this.btnContinue = new WizButton();
            this.lblMessage = new Label();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new Point(490, 6);
            // 
            // btnAbort
            // 
            this.btnAbort.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.btnAbort.BackColor = Color.Transparent;
            this.btnAbort.BtnGlyph = null;
            this.btnAbort.BtnImage = null;
            this.btnAbort.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnAbort.CornerHighlightColor = Color.Empty;
            this.btnAbort.Cursor = Cursors.Hand;
            this.btnAbort.DialogResult = DialogResult.None;
            this.btnAbort.FillColor = Color.White;
            this.btnAbort.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnAbort.GlyphOffsetX = 0;
            this.btnAbort.GlyphOffsetY = 0;
            this.btnAbort.HoverColor = Color.Blue;
            this.btnAbort.LabelOffsetX = 0;
            this.btnAbort.LabelOffsetY = 0;
            this.btnAbort.Location = new Point(282, 170);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.NumGlyphs = 1;
            this.btnAbort.PopupControl = null;
            this.btnAbort.PopupMenu = null;
            this.btnAbort.ShowCornerHighlight = false;
            this.btnAbort.SideTabCaption = "";
            this.btnAbort.Size = new Size(135, 28);
            this.btnAbort.SplitPopupButton = false;
            this.btnAbort.SuppressPopupGlyph = false;
            this.btnAbort.TabDown = false;
            this.btnAbort.TabIndex = 21;
            this.btnAbort.Text = "Abort";
            this.btnAbort.ToggleOffText = "Off";
            this.btnAbort.ToggleOnText = "On";
            this.btnAbort.Type = WizButtonType.Rounded;
            this.btnAbort.Click += new EventHandler(this.btnAbort_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.btnContinue.BackColor = Color.Transparent;
            this.btnContinue.BtnGlyph = null;
            this.btnContinue.BtnImage = null;
            this.btnContinue.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnContinue.CornerHighlightColor = Color.Empty;
            this.btnContinue.Cursor = Cursors.Hand;
            this.btnContinue.DialogResult = DialogResult.None;
            this.btnContinue.FillColor = Color.FromArgb(75, 185, 88);
            this.btnContinue.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnContinue.ForeColor = Color.White;
            this.btnContinue.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnContinue.GlyphOffsetX = 0;
            this.btnContinue.GlyphOffsetY = 0;
            this.btnContinue.HoverColor = Color.Blue;
            this.btnContinue.LabelOffsetX = 0;
            this.btnContinue.LabelOffsetY = 0;
            this.btnContinue.Location = new Point(133, 170);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.NumGlyphs = 1;
            this.btnContinue.PopupControl = null;
            this.btnContinue.PopupMenu = null;
            this.btnContinue.ShowCornerHighlight = false;
            this.btnContinue.SideTabCaption = "";
            this.btnContinue.Size = new Size(135, 28);
            this.btnContinue.SplitPopupButton = false;
            this.btnContinue.SuppressPopupGlyph = false;
            this.btnContinue.TabDown = false;
            this.btnContinue.TabIndex = 20;
            this.btnContinue.Text = "Continue";
            this.btnContinue.ToggleOffText = "Off";
            this.btnContinue.ToggleOnText = "On";
            this.btnContinue.Type = WizButtonType.Rounded;
            this.btnContinue.Click += new EventHandler(this.btnContinue_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblMessage.BackColor = Color.Transparent;
            this.lblMessage.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new Point(12, 52);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(527, 100);
            this.lblMessage.TabIndex = 22;
            this.lblMessage.Text = "Cutting paused for 45º blade change";
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmBladeChange
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(213, 210, 206);
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundType = Torriro.Common.UI.IFSBaseFormBackground.Default;
            this.ClientSize = new Size(551, 215);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.btnContinue);
            this.IsResizable = false;
            this.IsShort = true;
            this.Name = "frmBladeChange";
            this.Padding = new Padding(9, 37, 9, 9);
            this.Text = "Change Blade";
            this.UseStatus = false;
            this.KeyDown += new KeyEventHandler(this.frmBladeChange_KeyDown);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.btnContinue, 0);
            this.Controls.SetChildIndex(this.btnAbort, 0);
            this.Controls.SetChildIndex(this.lblMessage, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
