/*
 * Lists each asset in the given list as a row with a file name and a quantity spinner, then on OK
 * expands that same list in place with copies. The constructor builds the designer controls, sets
 * the localized captions, then adds one row per asset into the scrolling pnlList. The spinners are
 * kept in numControls in list order, and btnOk_Click reads them by index. Both buttons set
 * DialogResult before closing, so a caller using ShowDialog can tell OK from Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Torriro.Common;
using System.Drawing;
using System.IO;

namespace Torriro.CutEngine.UI
{
    /// <summary>
    /// Dialog that asks for a quantity per chosen design and, on OK, appends extra copies to the
    /// same list it was given, so the caller sees the result in its own list.
    /// </summary>
    public class frmSelectionQuantity : frmWizBaseForm
    {
        private WizPanel pnlMain;
        private IContainer components;
        private WizButton btnCancel;
        private WizButton btnOk;
        private AssetList selectedFiles;
        private Panel pnlList;
        private Label lblQuantity;
        private Label lblDesignNames;
        /// <summary>
        /// Holds one spinner per asset, in the same order as selectedFiles; only setControls adds
        /// to it.
        /// </summary>
        private List<WizUpDown2> numControls = new List<WizUpDown2>();
        /// <summary>
        /// Top of the next row inside pnlList; it starts at 8 and grows by 25 per row, so the third
        /// row sits at 58.
        /// </summary>
        private int rowY = 8;

        public frmSelectionQuantity(AssetList selectedFiles)
        {
            // Must run first, because LoadCaptions and setControls read lblDesignNames,
            // lblQuantity and pnlList, which are created here.
            InitializeComponent();
            this.selectedFiles = selectedFiles;
            LoadCaptions();
            setControls();

        }

        private void LoadCaptions()
        {
            Text = Localization.GetLocaleString(30100);
            lblDesignNames.Text = Localization.GetLocaleString(16575);
            lblQuantity.Text = Localization.GetLocaleString(1930);
            btnOk.Text = Localization.GetLocaleString(Localization.iOK);
            btnCancel.Text = Localization.GetLocaleString(Localization.iCancel);

        }

        /// <summary>
        /// Builds one label and one spinner per file, 25 pixels apart, in list order;
        /// numControls[i] must stay paired with selectedFiles[i] for btnOk_Click to read the right
        /// quantity.
        /// </summary>
        public void setControls()
        {
            int index = 0;
            foreach (AssetRec file in selectedFiles)
            {
                Label fileName = new Label();
                WizUpDown2 qtyControl = new WizUpDown2();
                fileName.Name = "lbl" + index.ToString();
                qtyControl.Name = "nud" + index.ToString();
                fileName.Tag = index;
                fileName.AutoSize = false;
                // The name column spans from the Designs header to the Quantity header, so a long
                // name is cut off before the spinner; with the designer positions this is 363 - 8
                // = 355 pixels.
                fileName.Width = lblQuantity.Left - lblDesignNames.Left;
                fileName.Text = Path.GetFileName(file.FilePath);
                fileName.Location = new Point(lblDesignNames.Left, rowY);
                // A quantity of 1 adds nothing, so the minimum keeps at least the original entry
                // and the maximum caps one file at 998 extra copies.
                qtyControl.MinimumValue = 1;
                qtyControl.MaximumValue = 999;
                qtyControl.Size = new Size(85, qtyControl.Size.Height);
                qtyControl.Increment = 1;
                qtyControl.CtrlIncrement = 5;
                qtyControl.AltIncrement = 10;
                // Takes index before incrementing it, so the spinners tab in row order and share
                // their number with the lbl/nud names set above.
                qtyControl.TabIndex = index++;
                qtyControl.IntegerOnly = true;
                qtyControl.Location = new Point(lblQuantity.Left, rowY);
                pnlList.Controls.Add(fileName);
                pnlList.Controls.Add(qtyControl);
                numControls.Add(qtyControl);
                rowY += 25;


            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Count is captured before the loop because copies are appended to selectedFiles;
            // reading Count each pass would walk into the new copies, which have no matching
            // spinner.
            int count = selectedFiles.Count;
            for (int i = 0; i < count; i++)
            {
                // Starts at 1 because the original entry already counts as one copy: a value of 3
                // appends 2 copies.
                for (int j = 1; j < numControls[i].Value; j++)
                {
                    AssetRec fileAR = new AssetRec();
                    // Each copy is a new AssetRec updated from entry i, so every copy is built
                    // from the original entry rather than from an earlier copy.
                    fileAR.UpdateFromAsset(selectedFiles[i]);
                    selectedFiles.Add(fileAR);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves selectedFiles untouched, because only btnOk_Click appends to it.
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectionQuantity));
            this.pnlMain = new Torriro.Common.Controls.WizPanel();
            this.pnlList = new System.Windows.Forms.Panel();
            this.btnCancel = new Torriro.Common.Controls.WizButton();
            this.btnOk = new Torriro.Common.Controls.WizButton();
            this.lblDesignNames = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSysClose
            // 
            this.btnSysClose.Location = new System.Drawing.Point(439, 6);
            // 
            // btnSysMin
            // 
            this.btnSysMin.Location = new System.Drawing.Point(410, 39);
            // 
            // btnSysMax
            // 
            this.btnSysMax.Location = new System.Drawing.Point(405, 39);
            // 
            // btnSysHelp
            // 
            this.btnSysHelp.Location = new System.Drawing.Point(345, 39);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlMain.Caption = "";
            this.pnlMain.Controls.Add(this.pnlList);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.btnOk);
            this.pnlMain.Controls.Add(this.lblDesignNames);
            this.pnlMain.Controls.Add(this.lblQuantity);
            this.pnlMain.Location = new System.Drawing.Point(4, 35);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(5, 19, 5, 5);
            this.pnlMain.PanelType = Torriro.Common.Controls.WizPanelType.DashBoard;
            this.pnlMain.Radius = 10;
            this.pnlMain.Size = new System.Drawing.Size(491, 281);
            this.pnlMain.TabIndex = 11;
            // 
            // pnlList
            // 
            this.pnlList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlList.AutoScroll = true;
            this.pnlList.Location = new System.Drawing.Point(3, 22);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(485, 199);
            this.pnlList.TabIndex = 16;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BtnGlyph = null;
            this.btnCancel.BtnImage = null;
            this.btnCancel.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Checked = false;
            this.btnCancel.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FillColor = System.Drawing.Color.White;
            this.btnCancel.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnCancel.GlyphOffsetX = 0;
            this.btnCancel.GlyphOffsetY = 0;
            this.btnCancel.HoverColor = System.Drawing.Color.Blue;
            this.btnCancel.LabelOffsetX = 0;
            this.btnCancel.LabelOffsetY = 0;
            this.btnCancel.Location = new System.Drawing.Point(267, 237);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NumGlyphs = 1;
            this.btnCancel.PopupControl = null;
            this.btnCancel.PopupMenu = null;
            this.btnCancel.ShowCornerHighlight = false;
            this.btnCancel.SideTabCaption = "";
            this.btnCancel.Size = new System.Drawing.Size(113, 32);
            this.btnCancel.SplitPopupButton = false;
            this.btnCancel.SuppressPopupGlyph = false;
            this.btnCancel.TabDown = false;
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ToggleOffText = "Off";
            this.btnCancel.ToggleOnText = "On";
            this.btnCancel.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BtnGlyph = null;
            this.btnOk.BtnImage = null;
            this.btnOk.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.Checked = false;
            this.btnOk.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(185)))), ((int)(((byte)(88)))));
            this.btnOk.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnOk.GlyphOffsetX = 0;
            this.btnOk.GlyphOffsetY = 0;
            this.btnOk.HoverColor = System.Drawing.Color.Blue;
            this.btnOk.LabelOffsetX = 0;
            this.btnOk.LabelOffsetY = 0;
            this.btnOk.Location = new System.Drawing.Point(111, 237);
            this.btnOk.Name = "btnOk";
            this.btnOk.NumGlyphs = 1;
            this.btnOk.PopupControl = null;
            this.btnOk.PopupMenu = null;
            this.btnOk.ShowCornerHighlight = false;
            this.btnOk.SideTabCaption = "";
            this.btnOk.Size = new System.Drawing.Size(150, 32);
            this.btnOk.SplitPopupButton = false;
            this.btnOk.SuppressPopupGlyph = false;
            this.btnOk.TabDown = false;
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "OK";
            this.btnOk.ToggleOffText = "Off";
            this.btnOk.ToggleOnText = "On";
            this.btnOk.Type = Torriro.Common.Controls.WizButtonType.Standard;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblDesignNames
            // 
            this.lblDesignNames.AutoSize = true;
            this.lblDesignNames.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
            this.lblDesignNames.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDesignNames.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblDesignNames.Location = new System.Drawing.Point(8, 2);
            this.lblDesignNames.Name = "lblDesignNames";
            this.lblDesignNames.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDesignNames.Size = new System.Drawing.Size(54, 14);
            this.lblDesignNames.TabIndex = 1;
            this.lblDesignNames.Text = "Designs";
            this.lblDesignNames.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblQuantity
            // 
            this.lblQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))), ((int)(((byte)(44)))));
            this.lblQuantity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblQuantity.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblQuantity.Location = new System.Drawing.Point(363, 2);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblQuantity.Size = new System.Drawing.Size(61, 14);
            this.lblQuantity.TabIndex = 0;
            this.lblQuantity.Text = "Quantity";
            this.lblQuantity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmSelectionQuantity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(500, 320);
            this.Controls.Add(this.pnlMain);
            this.IsResizable = false;
            this.IsShort = true;
            this.Name = "frmSelectionQuantity";
            this.Padding = new System.Windows.Forms.Padding(2, 33, 2, 2);
            this.Text = "frmSelectionQuantity";
            this.UseStatus = false;
            this.Controls.SetChildIndex(this.btnSysClose, 0);
            this.Controls.SetChildIndex(this.btnSysMin, 0);
            this.Controls.SetChildIndex(this.btnSysMax, 0);
            this.Controls.SetChildIndex(this.btnSysHelp, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
