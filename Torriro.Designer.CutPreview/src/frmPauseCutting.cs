/*
 * Shows a pause dialog during cutting that closes with OK when the user continues and with Cancel
 * when they abort. A third button asks the spooler for a blade change. The designer code builds
 * the controls, and then the captions are replaced with localized strings. Return and Escape act
 * as shortcuts for continue and abort.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Torriro.Designer.UI;
using Torriro.CutEngine.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.Designer.CutPreview
{
    public class frmPauseCutting : PushToCutForm
    {
        private ToolType toolType;
        private CMCSpooler spooler;

        private IContainer components;
        private WizButton btnContinue;
        private WizButton btnBlade;
        private WizButton btnAbort;
        private Label lblMessage;

        public frmPauseCutting(ToolType toolType, CMCSpooler spooler)
        {
            // InitializeComponent must run first, because LoadCaptions writes to the buttons and
            // label that it creates and would hit null fields otherwise.
            InitializeComponent();
            LoadCaptions();
            this.toolType = toolType;
            this.spooler = spooler;
        }

        #region Commands

        private void LoadCaptions()
        {
            this.btnContinue.Text = Common.Core.Localization.GetLocaleString(3026);
            this.btnBlade.Text = Common.Core.Localization.GetLocaleString(17387);
            this.btnAbort.Text = Common.Core.Localization.GetLocaleString(3028);
            this.lblMessage.Text = Common.Core.Localization.GetLocaleString(3025);
            // The title is set in code, so it replaces the "frmPauseCutting" text that the
            // designer sets.
            this.Text = "Pause Cutting";
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Return maps to continue and Escape maps to abort; the form ignores every other key.
        /// </summary>
        private void frmPauseCutting_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnContinue_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnAbort_Click(sender, e);
            }
        }
        
        private void btnContinue_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnBlade_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only when BladeChange returns false. On true it stays
            // open, so the user can still continue or abort.
            if (this.spooler.BladeChange() == false)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Designer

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPauseCutting));
            this.btnContinue = new WizButton();
            this.btnBlade = new WizButton();
            this.btnAbort = new WizButton();
            this.lblMessage = new Label();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new Point(490, 6);
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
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
            this.btnContinue.Location = new Point(68, 169);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.NumGlyphs = 1;
            this.btnContinue.PopupControl = null;
            this.btnContinue.PopupMenu = null;
            this.btnContinue.ShowCornerHighlight = false;
            this.btnContinue.SideTabCaption = "";
            this.btnContinue.Size = new Size(129, 28);
            this.btnContinue.SplitPopupButton = false;
            this.btnContinue.SuppressPopupGlyph = false;
            this.btnContinue.TabDown = false;
            this.btnContinue.TabIndex = 17;
            this.btnContinue.Text = "Continue";
            this.btnContinue.ToggleOffText = "Off";
            this.btnContinue.ToggleOnText = "On";
            this.btnContinue.Type = WizButtonType.Standard;
            this.btnContinue.Click += new EventHandler(this.btnContinue_Click);
            // 
            // btnBlade
            // 
            this.btnBlade.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnBlade.BackColor = Color.Transparent;
            this.btnBlade.BtnGlyph = null;
            this.btnBlade.BtnImage = null;
            this.btnBlade.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnBlade.CornerHighlightColor = Color.Empty;
            this.btnBlade.Cursor = Cursors.Hand;
            this.btnBlade.DialogResult = DialogResult.None;
            this.btnBlade.FillColor = Color.White;
            this.btnBlade.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnBlade.GlyphOffsetX = 0;
            this.btnBlade.GlyphOffsetY = 0;
            this.btnBlade.HoverColor = Color.Blue;
            this.btnBlade.LabelOffsetX = 0;
            this.btnBlade.LabelOffsetY = 0;
            this.btnBlade.Location = new Point(211, 169);
            this.btnBlade.Name = "btnBlade";
            this.btnBlade.NumGlyphs = 1;
            this.btnBlade.PopupControl = null;
            this.btnBlade.PopupMenu = null;
            this.btnBlade.ShowCornerHighlight = false;
            this.btnBlade.SideTabCaption = "";
            this.btnBlade.Size = new Size(129, 28);
            this.btnBlade.SplitPopupButton = false;
            this.btnBlade.SuppressPopupGlyph = false;
            this.btnBlade.TabDown = false;
            this.btnBlade.TabIndex = 18;
            this.btnBlade.Text = "Change Blade";
            this.btnBlade.ToggleOffText = "Off";
            this.btnBlade.ToggleOnText = "On";
            this.btnBlade.Type = WizButtonType.Standard;
            this.btnBlade.Click += new EventHandler(this.btnBlade_Click);
            // 
            // btnAbort
            // 
            this.btnAbort.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnAbort.BackColor = Color.Transparent;
            this.btnAbort.BtnGlyph = null;
            this.btnAbort.BtnImage = null;
            this.btnAbort.CaptionAlignment = ContentAlignment.MiddleCenter;
            this.btnAbort.CornerHighlightColor = Color.Empty;
            this.btnAbort.Cursor = Cursors.Hand;
            this.btnAbort.DialogResult = DialogResult.None;
            this.btnAbort.FillColor = Color.White;
            this.btnAbort.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAbort.ForeColor = Color.Black;
            this.btnAbort.GlyphAlignment = WizGlyphAlignment.Left;
            this.btnAbort.GlyphOffsetX = 0;
            this.btnAbort.GlyphOffsetY = 0;
            this.btnAbort.HoverColor = Color.Blue;
            this.btnAbort.LabelOffsetX = 0;
            this.btnAbort.LabelOffsetY = 0;
            this.btnAbort.Location = new Point(354, 169);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.NumGlyphs = 1;
            this.btnAbort.PopupControl = null;
            this.btnAbort.PopupMenu = null;
            this.btnAbort.ShowCornerHighlight = false;
            this.btnAbort.SideTabCaption = "";
            this.btnAbort.Size = new Size(129, 28);
            this.btnAbort.SplitPopupButton = false;
            this.btnAbort.SuppressPopupGlyph = false;
            this.btnAbort.TabDown = false;
            this.btnAbort.TabIndex = 19;
            this.btnAbort.Text = "Abort";
            this.btnAbort.ToggleOffText = "Off";
            this.btnAbort.ToggleOnText = "On";
            this.btnAbort.Type = WizButtonType.Standard;
            this.btnAbort.Click += new EventHandler(this.btnAbort_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = Color.Transparent;
            this.lblMessage.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new Point(44, 52);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(463, 100);
            this.lblMessage.TabIndex = 20;
            this.lblMessage.Text = "You may continue cutting, change the blade or abort the cut.";
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmPauseCutting
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(213, 210, 206);
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundType = IFSBaseFormBackground.Default;
            this.ClientSize = new Size(551, 215);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.btnBlade);
            this.Controls.Add(this.btnContinue);
            this.IsResizable = false;
            this.IsShort = true;
            this.Name = "frmPauseCutting";
            this.Padding = new Padding(9, 37, 9, 9);
            this.Text = "frmPauseCutting";
            this.UseStatus = false;
            this.KeyDown += new KeyEventHandler(this.frmPauseCutting_KeyDown);
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.btnContinue, 0);
            this.Controls.SetChildIndex(this.btnBlade, 0);
            this.Controls.SetChildIndex(this.btnAbort, 0);
            this.Controls.SetChildIndex(this.lblMessage, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
