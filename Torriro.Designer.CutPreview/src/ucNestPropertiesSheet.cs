/*
 * Shows and edits the size and mat product of the nest viewer's current sheet in a WinForms panel.
 * InitPanel localizes captions, fills the editors and swatch from the viewer, and builds the
 * swatch's one-item menu; UpdatePanel only refreshes the values. The width and height editors, the
 * swap button and the preset sizes menu all send the size back through
 * nestViewer.SetCurrentSheetSize, and the apply-to-all checkbox sets the scope. They share the
 * inherited isLoading flag, which must be raised around any programmatic change to the editors so
 * that ValueChanged does not resize the sheet with a half-set pair. Picking a mat from the swatch
 * menu writes the product back with SetCurrentSheetProduct.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Products;

using Torriro.Designer.UI;
using Torriro.Designer.Business;
using Torriro.CutEngine.Business;
using Torriro.CutEngine.UI;

namespace Torriro.Designer.CutPreview
{
    public class ucNestPropertiesSheet : ucNestPropertiesBase
    {
        public ucNestPropertiesSheet()
        {
            InitializeComponent();
        }

        #region Event Handlers

        internal override void InitPanel(NestViewer nestViewer)
        {
            base.InitPanel(nestViewer);
            LoadCaptions();
            LoadSheetProperties();
            // The depth menu is built once here, while UpdatePanel only reloads the sheet values.
            LoadDepthMenu();
        }

        internal override void UpdatePanel()
        {
            LoadSheetProperties();
        }
        /// <summary>
        /// Replaces the designer's English texts with locale strings and adds a colon to both size
        /// labels; label1 keeps its designer text.
        /// </summary>
        private void LoadCaptions()
        {
            pnlSheetProperties.Caption = Localization.GetLocaleString(18155);
            lblSheetWidth.Text = Localization.GetLocaleString(17434) + ":";
            lblSheetHeight.Text = Localization.GetLocaleString(17433) + ":";
            btnSwap.Text = Localization.GetLocaleString(520);
            cbApplyToAllSheets.Text = Localization.GetLocaleString(1698);
        }

        private void LoadSheetProperties()
        {
            // The flag keeps the editors' ValueChanged from writing the loaded size straight back
            // to the sheet.
            isLoading = true;
            SizeF size = nestViewer.GetCurrentSheetSize();
            edSheetWidth.Value = size.Width;
            edSheetHeight.Value = size.Height;
            isLoading = false;

            TProductRec sheetProduct = nestViewer.GetCurrentSheetProduct();
            // A sheet with no product shows an empty SKU and, through GetLayerSwatch, a white
            // swatch.
            msCurLayer.SKU = (sheetProduct != null) ? sheetProduct.PrimarySKU : string.Empty;
            msCurLayer.SwatchTexture = GetLayerSwatch(sheetProduct);
            msCurLayer.Invalidate();

            // The presets menu is rebuilt on every load, so each update replaces the previous
            // menu.
            btnSheetSizes.PopupMenu = EditorUtil.BuildSizesMenu(new EventHandler(SheetSize_Changed), Torriro.Designer.Editor.SizeType.Sheet);
        }

        /// <summary>
        /// Both the load path and the mat picker call this, so the same product always gets the
        /// same swatch in both places.
        /// </summary>
        private Image GetLayerSwatch(TProductRec layerProduct)
        {
            if (layerProduct == null)
            {
                // With no product the swatch is plain white.
                return Imaging.BitmapFromColor(Color.White, 10);
            }

            Image imgSwatch = null;
            // A color with any opacity wins over the product image; a fully transparent color
            // falls back to the image.
            if (layerProduct.Rgb.A > 0)
            {
                imgSwatch = Imaging.BitmapFromColor(layerProduct.Rgb, 10);
            }
            else if (layerProduct.ImageRec != null)
            {
                imgSwatch = layerProduct.ImageRec.GetImageData();
            }
            // A checkerboard is shown when the product has neither an opaque color nor image data.
            if (imgSwatch == null)
            {
                imgSwatch = ColorUtil.GetCheckerBoard(4, Color.White);
            }
            return imgSwatch;
        }

        /// <summary>
        /// Both the width and the height editor's ValueChanged are wired to this handler in
        /// InitializeComponent.
        /// </summary>
        private void SheetSize_ValueChanged(object sender, EventArgs e)
        {
            // Set while the panel itself fills the editors, so only user edits reach the sheet.
            if (isLoading)
            {
                return;
            }

            // Both dimensions are always sent together, and the checkbox decides whether every
            // sheet gets them or only the current one.
            nestViewer.SetCurrentSheetSize(edSheetWidth.Value, edSheetHeight.Value, cbApplyToAllSheets.Checked);
        }

        private void btnSwap_Click(object sender, EventArgs e)
        {
            // Height is saved before the editors are overwritten; e.g. 20 by 30 becomes 30 by 20.
            float val = edSheetHeight.Value;
            // Without the flag the first assignment would fire ValueChanged and resize the sheet
            // to a square, since both editors would briefly hold the same value.
            isLoading = true;
            edSheetHeight.Value = edSheetWidth.Value;
            edSheetWidth.Value = val;
            // The size is sent by hand here, because the raised flag stops SheetSize_ValueChanged
            // from sending it.
            nestViewer.SetCurrentSheetSize(edSheetWidth.Value, edSheetHeight.Value, cbApplyToAllSheets.Checked);
            isLoading = false;
        }

        /// <summary>
        /// Handles every item of the presets menu built in LoadSheetProperties, with the clicked
        /// item as sender.
        /// </summary>
        private void SheetSize_Changed(object sender, EventArgs e)
        {
            // Preset captions are read as "<width>x<height>", split on the lowercase 'x'; the
            // first piece becomes the width and the second the height, e.g. "24x36" sets width 24
            // and height 36.
            String[] dims = (sender as ToolStripMenuItem).Text.Split("x".ToCharArray());
            // The flag stays set while both editors change, so the sheet is resized once, below,
            // with the finished pair instead of once per editor.
            isLoading = true;
            edSheetWidth.Value = Framework.ToFloat(dims[0]);
            edSheetHeight.Value = Framework.ToFloat(dims[1]);
            nestViewer.SetCurrentSheetSize(edSheetWidth.Value, edSheetHeight.Value, cbApplyToAllSheets.Checked);
            isLoading = false;
        }

        /// <summary>
        /// A left click on the swatch opens the same menu that the designer also attaches as its
        /// ContextMenuStrip, so a right click opens it too.
        /// </summary>
        private void msCurLayer_Click(object sender, EventArgs e)
        {
            // The menu opens just under the swatch; its position is converted to screen
            // coordinates through the panel's parent.
            Point pos = pnlSheetProperties.Parent.PointToScreen(new Point(msCurLayer.Left, msCurLayer.Bottom));
            cmsQuickDepth.Show(pos);
        }

        /// <summary>
        /// Clear removes toolStripMenuItem1, which InitializeComponent added, and leaves a single
        /// localized item that opens the mat picker.
        /// </summary>
        private void LoadDepthMenu()
        {
            cmsQuickDepth.Items.Clear();
            ToolStripMenuItem depthMenu = new ToolStripMenuItem(Localization.GetLocaleString(18904));
            depthMenu.Click += new EventHandler(depthMenuSku_Click);

            cmsQuickDepth.Items.Add(depthMenu);
        }


        /// <summary>
        /// Opens the product picker filtered by ProductGlobals.MatsOnly and applies the result to
        /// both the swatch and the current sheet.
        /// </summary>
        private void depthMenuSku_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // An untagged swatch passes -1 to the product picker.
                if (msCurLayer.Tag == null)
                {
                    // The value is stored as a boxed int, which the (int) cast in the next call
                    // relies on.
                    msCurLayer.Tag = -1;
                }

                TProductRec layerProduct = TicketProductUIHelper.AssignProduct(Localization.GetLocaleString(18927), ProductGlobals.MatsOnly, "", (int)msCurLayer.Tag);
                // When no mat is chosen, the swatch is reset and the sheet's product is cleared
                // with null.
                if (layerProduct == null)
                {
                    msCurLayer.SwatchColor = Color.White;
                    msCurLayer.SKU = string.Empty;

                    nestViewer.SetCurrentSheetProduct(layerProduct);

                   return;
                }

                // When a mat is chosen, the swatch image and SKU are updated before the sheet is
                // given the product.
                msCurLayer.SwatchTexture = GetLayerSwatch(layerProduct);
                msCurLayer.SKU = layerProduct.PrimarySKU;

                nestViewer.SetCurrentSheetProduct(layerProduct);
            }
            finally
            {
                // Runs on every path, including the early return and any exception, so the wait
                // cursor never sticks.
                Cursor = Cursors.Default;
            }
        }


        private void depthMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem selectedItem = sender as ToolStripMenuItem;
            if (selectedItem == null)
            {
                return;
            }

            // Text after the first colon becomes the SKU, trimmed; text without a colon is used
            // whole.
            int pos = selectedItem.Text.IndexOf(':');
            try
            {
                msCurLayer.SKU = (pos >= 0) ? selectedItem.Text.Substring(pos + 1).Trim() : selectedItem.Text;
            }
            catch 
            {
                ;
            }
        }
        #endregion Event Handlers


        #region Designer Code

        private System.ComponentModel.IContainer components;
        private Torriro.Common.Controls.WizPanel pnlSheetProperties;
        private Torriro.Common.Controls.WizCheckBox cbApplyToAllSheets;
        private Torriro.Common.Controls.WizUpDown2 edSheetWidth;
        private Torriro.Common.Controls.WizUpDown2 edSheetHeight;
        private Torriro.Common.Controls.WizButton btnSwap;
        private System.Windows.Forms.Label lblSheetHeight;
        private System.Windows.Forms.Label lblSheetWidth;
        private Torriro.Common.Controls.WizButton btnSheetSizes;
        /// <summary>
        /// Swatch showing the current sheet's SKU and mat; its Tag holds the int passed to the
        /// product picker.
        /// </summary>
        private Torriro.Common.Controls.WizMatSample msCurLayer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip cmsQuickDepth;
        /// <summary>
        /// InitializeComponent adds this item, and LoadDepthMenu removes it again when it clears
        /// the menu.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;

        /// <summary>
        /// components owns cmsQuickDepth and cbApplyToAllSheets because both are constructed with
        /// it, so disposing it here releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the panel. Both size editors accept 0 to 9999 with an Increment of 0.0625, and
        /// both share one ValueChanged handler. The apply-to-all checkbox starts checked, so sizes
        /// are sent with apply-to-all set until the user clears it. Designer texts such as "Sheet
        /// Width:" and the swatch SKU "TEST" are overwritten once InitPanel runs LoadCaptions and
        /// LoadSheetProperties.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucNestPropertiesSheet));
            this.pnlSheetProperties = new Torriro.Common.Controls.WizPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.msCurLayer = new Torriro.Common.Controls.WizMatSample();
            this.cmsQuickDepth = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSheetSizes = new Torriro.Common.Controls.WizButton();
            this.cbApplyToAllSheets = new Torriro.Common.Controls.WizCheckBox(this.components);
            this.edSheetWidth = new Torriro.Common.Controls.WizUpDown2();
            this.edSheetHeight = new Torriro.Common.Controls.WizUpDown2();
            this.btnSwap = new Torriro.Common.Controls.WizButton();
            this.lblSheetHeight = new System.Windows.Forms.Label();
            this.lblSheetWidth = new System.Windows.Forms.Label();
            this.pnlSheetProperties.SuspendLayout();
            this.cmsQuickDepth.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSheetProperties
            // 
            this.pnlSheetProperties.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
            this.pnlSheetProperties.Caption = "Sheet Properties";
            this.pnlSheetProperties.Controls.Add(this.label1);
            this.pnlSheetProperties.Controls.Add(this.msCurLayer);
            this.pnlSheetProperties.Controls.Add(this.btnSheetSizes);
            this.pnlSheetProperties.Controls.Add(this.cbApplyToAllSheets);
            this.pnlSheetProperties.Controls.Add(this.edSheetWidth);
            this.pnlSheetProperties.Controls.Add(this.edSheetHeight);
            this.pnlSheetProperties.Controls.Add(this.btnSwap);
            this.pnlSheetProperties.Controls.Add(this.lblSheetHeight);
            this.pnlSheetProperties.Controls.Add(this.lblSheetWidth);
            this.pnlSheetProperties.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.pnlSheetProperties.Location = new System.Drawing.Point(0, 0);
            this.pnlSheetProperties.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSheetProperties.Name = "pnlSheetProperties";
            this.pnlSheetProperties.Padding = new System.Windows.Forms.Padding(6, 23, 6, 6);
            this.pnlSheetProperties.PanelType = Torriro.Common.Controls.WizPanelType.eDottedGrey;
            this.pnlSheetProperties.Radius = 10;
            this.pnlSheetProperties.Size = new System.Drawing.Size(206, 341);
            this.pnlSheetProperties.TabIndex = 63;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 146);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 16);
            this.label1.TabIndex = 133;
            this.label1.Text = "SKU:";
            // 
            // msCurLayer
            // 
            this.msCurLayer.BackColor = System.Drawing.Color.Transparent;
            this.msCurLayer.ContextMenuStrip = this.cmsQuickDepth;
            this.msCurLayer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msCurLayer.Font = new System.Drawing.Font("Tahoma", 10F);
            this.msCurLayer.Location = new System.Drawing.Point(61, 146);
            this.msCurLayer.Name = "msCurLayer";
            this.msCurLayer.Size = new System.Drawing.Size(85, 60);
            this.msCurLayer.SKU = "TEST";
            this.msCurLayer.SwatchColor = System.Drawing.Color.Maroon;
            this.msCurLayer.SwatchTexture = null;
            this.msCurLayer.TabIndex = 132;
            this.msCurLayer.Click += new System.EventHandler(this.msCurLayer_Click);
            // 
            // cmsQuickDepth
            // 
            this.cmsQuickDepth.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.cmsQuickDepth.Name = "cmsSKU";
            this.cmsQuickDepth.Size = new System.Drawing.Size(152, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem1.Text = "Depth Settings";
            // 
            // btnSheetSizes
            // 
            this.btnSheetSizes.BackColor = System.Drawing.Color.Transparent;
            this.btnSheetSizes.BtnGlyph = null;
            this.btnSheetSizes.BtnImage = null;
            this.btnSheetSizes.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSheetSizes.Checked = false;
            this.btnSheetSizes.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSheetSizes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSheetSizes.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSheetSizes.FillColor = System.Drawing.Color.White;
            this.btnSheetSizes.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.eRight;
            this.btnSheetSizes.GlyphOffsetX = 0;
            this.btnSheetSizes.GlyphOffsetY = 0;
            this.btnSheetSizes.HoverColor = System.Drawing.Color.Blue;
            this.btnSheetSizes.LabelOffsetX = 0;
            this.btnSheetSizes.LabelOffsetY = 0;
            this.btnSheetSizes.Location = new System.Drawing.Point(7, 77);
            this.btnSheetSizes.Name = "btnSheetSizes";
            this.btnSheetSizes.NumGlyphs = 1;
            this.btnSheetSizes.PopupControl = null;
            this.btnSheetSizes.PopupMenu = null;
            this.btnSheetSizes.ShowCornerHighlight = false;
            this.btnSheetSizes.SideTabCaption = "";
            this.btnSheetSizes.Size = new System.Drawing.Size(90, 22);
            this.btnSheetSizes.SplitPopupButton = false;
            this.btnSheetSizes.SuppressPopupGlyph = false;
            this.btnSheetSizes.TabDown = false;
            this.btnSheetSizes.TabIndex = 41;
            this.btnSheetSizes.Text = "Sizes List";
            this.btnSheetSizes.ToggleOffText = "Off";
            this.btnSheetSizes.ToggleOnText = "On";
            this.btnSheetSizes.Type = Torriro.Common.Controls.WizButtonType.ePopup;
            // 
            // cbApplyToAllSheets
            // 
            this.cbApplyToAllSheets.AutoSize = true;
            this.cbApplyToAllSheets.Checked = true;
            this.cbApplyToAllSheets.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbApplyToAllSheets.Location = new System.Drawing.Point(7, 102);
            this.cbApplyToAllSheets.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbApplyToAllSheets.Name = "cbApplyToAllSheets";
            this.cbApplyToAllSheets.Size = new System.Drawing.Size(138, 20);
            this.cbApplyToAllSheets.TabIndex = 40;
            this.cbApplyToAllSheets.Text = "Apply To All Sheets";
            this.cbApplyToAllSheets.UseVisualStyleBackColor = true;
            // 
            // edSheetWidth
            // 
            this.edSheetWidth.AltIncrement = 0.01F;
            this.edSheetWidth.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edSheetWidth.ButtonsUseParentFont = false;
            this.edSheetWidth.ButtonWidth = 18;
            this.edSheetWidth.CtrlIncrement = 0.0625F;
            this.edSheetWidth.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.edSheetWidth.Increment = 0.0625F;
            this.edSheetWidth.IntegerOnly = false;
            this.edSheetWidth.Location = new System.Drawing.Point(7, 49);
            this.edSheetWidth.Margin = new System.Windows.Forms.Padding(5);
            this.edSheetWidth.MaximumValue = 9999F;
            this.edSheetWidth.MinimumValue = 0F;
            this.edSheetWidth.Name = "edSheetWidth";
            this.edSheetWidth.ReadOnly = false;
            this.edSheetWidth.SelectionLength = 0;
            this.edSheetWidth.Size = new System.Drawing.Size(87, 23);
            this.edSheetWidth.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.UpDown;
            this.edSheetWidth.TabIndex = 35;
            this.edSheetWidth.Tag = "1";
            this.edSheetWidth.Value = 0F;
            this.edSheetWidth.ValueChgOnBtnRelease = true;
            this.edSheetWidth.ValueString = "0";
            this.edSheetWidth.ValueChanged += new System.EventHandler(this.SheetSize_ValueChanged);
            // 
            // edSheetHeight
            // 
            this.edSheetHeight.AltIncrement = 0.01F;
            this.edSheetHeight.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edSheetHeight.ButtonsUseParentFont = false;
            this.edSheetHeight.ButtonWidth = 18;
            this.edSheetHeight.CtrlIncrement = 0.0625F;
            this.edSheetHeight.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.edSheetHeight.Increment = 0.0625F;
            this.edSheetHeight.IntegerOnly = false;
            this.edSheetHeight.Location = new System.Drawing.Point(108, 49);
            this.edSheetHeight.Margin = new System.Windows.Forms.Padding(5);
            this.edSheetHeight.MaximumValue = 9999F;
            this.edSheetHeight.MinimumValue = 0F;
            this.edSheetHeight.Name = "edSheetHeight";
            this.edSheetHeight.ReadOnly = false;
            this.edSheetHeight.SelectionLength = 0;
            this.edSheetHeight.Size = new System.Drawing.Size(87, 23);
            this.edSheetHeight.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.UpDown;
            this.edSheetHeight.TabIndex = 36;
            this.edSheetHeight.Tag = "2";
            this.edSheetHeight.Value = 0F;
            this.edSheetHeight.ValueChgOnBtnRelease = true;
            this.edSheetHeight.ValueString = "0";
            this.edSheetHeight.ValueChanged += new System.EventHandler(this.SheetSize_ValueChanged);
            // 
            // btnSwap
            // 
            this.btnSwap.BackColor = System.Drawing.Color.Transparent;
            this.btnSwap.BtnGlyph = ((System.Drawing.Image)(resources.GetObject("btnSwap.BtnGlyph")));
            this.btnSwap.BtnImage = null;
            this.btnSwap.CaptionAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSwap.Checked = false;
            this.btnSwap.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSwap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSwap.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSwap.FillColor = System.Drawing.Color.White;
            this.btnSwap.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.eRight;
            this.btnSwap.GlyphOffsetX = 0;
            this.btnSwap.GlyphOffsetY = 0;
            this.btnSwap.HoverColor = System.Drawing.Color.Blue;
            this.btnSwap.LabelOffsetX = 0;
            this.btnSwap.LabelOffsetY = 0;
            this.btnSwap.Location = new System.Drawing.Point(108, 77);
            this.btnSwap.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSwap.Name = "btnSwap";
            this.btnSwap.NumGlyphs = 1;
            this.btnSwap.PopupControl = null;
            this.btnSwap.PopupMenu = null;
            this.btnSwap.ShowCornerHighlight = false;
            this.btnSwap.SideTabCaption = "";
            this.btnSwap.Size = new System.Drawing.Size(87, 23);
            this.btnSwap.SplitPopupButton = false;
            this.btnSwap.SuppressPopupGlyph = false;
            this.btnSwap.TabDown = false;
            this.btnSwap.TabIndex = 39;
            this.btnSwap.Text = "Swap";
            this.btnSwap.ToggleOffText = "Off";
            this.btnSwap.ToggleOnText = "On";
            this.btnSwap.Type = Torriro.Common.Controls.WizButtonType.ePopup;
            this.btnSwap.Click += new System.EventHandler(this.btnSwap_Click);
            // 
            // lblSheetHeight
            // 
            this.lblSheetHeight.AutoSize = true;
            this.lblSheetHeight.Location = new System.Drawing.Point(105, 30);
            this.lblSheetHeight.Name = "lblSheetHeight";
            this.lblSheetHeight.Size = new System.Drawing.Size(86, 16);
            this.lblSheetHeight.TabIndex = 38;
            this.lblSheetHeight.Text = "Sheet Height:";
            // 
            // lblSheetWidth
            // 
            this.lblSheetWidth.AutoSize = true;
            this.lblSheetWidth.Location = new System.Drawing.Point(4, 30);
            this.lblSheetWidth.Name = "lblSheetWidth";
            this.lblSheetWidth.Size = new System.Drawing.Size(83, 16);
            this.lblSheetWidth.TabIndex = 37;
            this.lblSheetWidth.Text = "Sheet Width:";
            // 
            // ucNestPropertiesSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSheetProperties);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucNestPropertiesSheet";
            this.pnlSheetProperties.ResumeLayout(false);
            this.pnlSheetProperties.PerformLayout();
            this.cmsQuickDepth.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Designer Code

    }
}
