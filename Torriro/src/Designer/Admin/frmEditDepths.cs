/*
 * A dialog for editing the custom depth list as raw text. Building the form creates the controls,
 * replaces the button captions with localized strings, then fills the multiline box from the
 * depths file. OK writes the box back to that file and closes with an OK result; Cancel closes
 * without writing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Torriro.Common.Core;
using Torriro.Common.Controls;
using Torriro.Common.UI;


namespace Torriro.Designer.Admin
{
    /// <summary>
    /// Editor for the custom depth list kept in Configs\Depths.DAT; text is loaded and saved
    /// verbatim, with no parsing of the "depth,label" lines.
    /// </summary>
    public class frmEditDepths : frmWizBaseForm
    {
        /// <summary>
        /// Never assigned by InitializeComponent here, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;
        private Label lblWarning;
        private WizButton btnCancel;
        private WizButton btnOK;
        private TextBox edDepths;

        public frmEditDepths()
        {
            InitializeComponent();
            LoadCaptions();
            // Must run after InitializeComponent, since edDepths is created there.
            LoadDepths();
        }

        private void LoadCaptions()
        {
            // These localized captions replace the "OK" and "Cancel" texts set in
            // InitializeComponent, so this must run after it.
            btnOK.Text = Localization.GetLocaleString(Localization.iOK);
            btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);
        }

        private void SaveDepths()
        {
            // Overwrites the whole file with the textbox contents; an empty box saves an empty
            // file.
            File.WriteAllText(Localization.GetWizPath() + "\\Configs\\Depths.DAT", edDepths.Text);
        }

        private void LoadDepths()
        {
            // Built the same way as in SaveDepths; both paths must match, or edits are saved
            // somewhere other than where they are read.
            var path = Localization.GetWizPath() + "\\Configs\\Depths.DAT";
            // A missing file leaves the box empty rather than failing.
            edDepths.Text = string.Empty;
            if (File.Exists(path))
            {
                edDepths.Text = File.ReadAllText(path);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saving happens before closing, so a write exception leaves the dialog open.
            SaveDepths();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The file is not written on this path, so any edits in the box are dropped.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex call at the end moves that control to index 0, so edDepths, moved
        /// last, ends up in front of all the others.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(frmEditDepths));
            lblWarning = new System.Windows.Forms.Label();
            btnCancel = new Common.Controls.WizButton();
            btnOK = new Common.Controls.WizButton();
            edDepths = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // btnSysClose
            // 
            btnSysClose.Location = new System.Drawing.Point(663, 6);
            // 
            // btnSysMin
            // 
            btnSysMin.Location = new System.Drawing.Point(1054, 6);
            // 
            // btnSysMax
            // 
            btnSysMax.Location = new System.Drawing.Point(1049, 6);
            // 
            // btnSysHelp
            // 
            btnSysHelp.Location = new System.Drawing.Point(989, 6);
            // 
            // lblWarning
            // 
            lblWarning.AutoSize = true;
            lblWarning.BackColor = System.Drawing.Color.Transparent;
            lblWarning.Location = new System.Drawing.Point(21, 45);
            lblWarning.Name = "lblWarning";
            lblWarning.Size = new System.Drawing.Size(412, 16);
            lblWarning.TabIndex = 9;
            lblWarning.Text = "Please enter values in the format, one item pair per line:  depth,label  ";
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.Color.Transparent;
            btnCancel.BtnGlyph = null;
            btnCancel.BtnImage = null;
            btnCancel.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnCancel.Checked = false;
            btnCancel.CornerHighlightColor = System.Drawing.Color.Empty;
            btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            btnCancel.FillColor = System.Drawing.Color.White;
            btnCancel.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleLeft;
            btnCancel.GlyphOffsetX = 0;
            btnCancel.GlyphOffsetY = 0;
            btnCancel.HoverColor = System.Drawing.Color.Blue;
            btnCancel.LabelOffsetX = 0;
            btnCancel.LabelOffsetY = 0;
            btnCancel.Location = new System.Drawing.Point(368, 290);
            btnCancel.Name = "btnCancel";
            btnCancel.NumGlyphs = 1;
            btnCancel.PopupControl = null;
            btnCancel.PopupMenu = null;
            btnCancel.ShowCornerHighlight = false;
            btnCancel.SideTabCaption = "";
            btnCancel.Size = new System.Drawing.Size(118, 26);
            btnCancel.SplitPopupButton = false;
            btnCancel.SuppressPopupGlyph = false;
            btnCancel.TabDown = false;
            btnCancel.TabIndex = 11;
            btnCancel.Text = "Cancel";
            btnCancel.ToggleOffText = "Off";
            btnCancel.ToggleOnText = "On";
            btnCancel.Type = Torriro.Common.Controls.WizButtonType.Caption;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // btnOK
            // 
            btnOK.BackColor = System.Drawing.Color.Transparent;
            btnOK.BtnGlyph = null;
            btnOK.BtnImage = null;
            btnOK.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            btnOK.Checked = false;
            btnOK.CornerHighlightColor = System.Drawing.Color.Empty;
            btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            btnOK.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(185)))), ((int)(((byte)(88)))));
            btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnOK.ForeColor = System.Drawing.Color.White;
            btnOK.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.MiddleLeft;
            btnOK.GlyphOffsetX = 0;
            btnOK.GlyphOffsetY = 0;
            btnOK.HoverColor = System.Drawing.Color.Blue;
            btnOK.LabelOffsetX = 0;
            btnOK.LabelOffsetY = 0;
            btnOK.Location = new System.Drawing.Point(238, 290);
            btnOK.Name = "btnOK";
            btnOK.NumGlyphs = 1;
            btnOK.PopupControl = null;
            btnOK.PopupMenu = null;
            btnOK.ShowCornerHighlight = false;
            btnOK.SideTabCaption = "";
            btnOK.Size = new System.Drawing.Size(118, 26);
            btnOK.SplitPopupButton = false;
            btnOK.SuppressPopupGlyph = false;
            btnOK.TabDown = false;
            btnOK.TabIndex = 10;
            btnOK.Text = "OK";
            btnOK.ToggleOffText = "Off";
            btnOK.ToggleOnText = "On";
            btnOK.Type = Torriro.Common.Controls.WizButtonType.Caption;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // edDepths
            // 
            edDepths.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            edDepths.Location = new System.Drawing.Point(24, 64);
            edDepths.Multiline = true;
            edDepths.Name = "edDepths";
            edDepths.Size = new System.Drawing.Size(675, 208);
            edDepths.TabIndex = 12;
            // 
            // frmEditDepths
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            BackgroundType = Torriro.Common.UI.IFSBaseFormBackground.None;
            ClientSize = new System.Drawing.Size(724, 335);
            Controls.Add(edDepths);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(lblWarning);
            IsShort = true;
            Name = "frmEditDepths";
            Padding = new System.Windows.Forms.Padding(9, 37, 9, 9);
            Text = "Custom Depth Setup";
            UseStatus = false;
            Controls.SetChildIndex(btnSysHelp, 0);
            Controls.SetChildIndex(btnSysClose, 0);
            Controls.SetChildIndex(btnSysMin, 0);
            Controls.SetChildIndex(btnSysMax, 0);
            Controls.SetChildIndex(lblWarning, 0);
            Controls.SetChildIndex(btnOK, 0);
            Controls.SetChildIndex(btnCancel, 0);
            Controls.SetChildIndex(edDepths, 0);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
