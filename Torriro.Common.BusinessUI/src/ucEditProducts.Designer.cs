using Torriro.Common.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Torriro.Common.BusinessUI
{
    public class ucEditProducts : ucBaseEdit
    {

        //UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        // Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
			this.lblFrameWidth = new System.Windows.Forms.Label();
			this.txtWidth = new System.Windows.Forms.TextBox();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.lblHeight = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtHeight = new System.Windows.Forms.TextBox();
			this.txtLocation = new System.Windows.Forms.TextBox();
			this.lblLocation = new System.Windows.Forms.Label();
			this.lblProductType = new System.Windows.Forms.Label();
			this.lbTypes = new System.Windows.Forms.CheckedListBox();
			this.txtSKU = new System.Windows.Forms.TextBox();
			this.lblSKU = new System.Windows.Forms.Label();
			this.btnEdit = new Torriro.Common.Controls.WizButton();
			this.txtUPC = new System.Windows.Forms.TextBox();
			this.lblUPC = new System.Windows.Forms.Label();
			this.gbThumbnail = new Torriro.Common.Controls.WizGroupBox();
			this.lblNoThumb = new System.Windows.Forms.Label();
			this.pbThumb = new System.Windows.Forms.PictureBox();
			this.lblThickness = new System.Windows.Forms.Label();
			this.txtThickness = new System.Windows.Forms.TextBox();
			this.gbThumbnail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbThumb)).BeginInit();
			this.SuspendLayout();
			//
			//lblFrameWidth
			//
			this.lblFrameWidth.AutoSize = true;
			this.lblFrameWidth.Location = new System.Drawing.Point(23, 120);
			this.lblFrameWidth.Name = "lblFrameWidth";
			this.lblFrameWidth.Size = new System.Drawing.Size(46, 16);
			this.lblFrameWidth.TabIndex = 75;
			this.lblFrameWidth.Text = "Width:";
			//
			//txtWidth
			//
			this.txtWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtWidth.Location = new System.Drawing.Point(109, 118);
			this.txtWidth.Name = "txtWidth";
			this.txtWidth.ReadOnly = true;
			this.txtWidth.Size = new System.Drawing.Size(83, 23);
			this.txtWidth.TabIndex = 76;
			//
			//txtDesc
			//
			this.txtDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDesc.Location = new System.Drawing.Point(109, 55);
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.ReadOnly = true;
			this.txtDesc.Size = new System.Drawing.Size(370, 23);
			this.txtDesc.TabIndex = 78;
			//
			//lblHeight
			//
			this.lblHeight.AutoSize = true;
			this.lblHeight.Location = new System.Drawing.Point(23, 149);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(49, 16);
			this.lblHeight.TabIndex = 69;
			this.lblHeight.Text = "Height:";
			//
			//lblDescription
			//
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(23, 58);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(76, 16);
			this.lblDescription.TabIndex = 77;
			this.lblDescription.Text = "Description:";
			//
			//txtHeight
			//
			this.txtHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtHeight.Location = new System.Drawing.Point(109, 147);
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.ReadOnly = true;
			this.txtHeight.Size = new System.Drawing.Size(83, 23);
			this.txtHeight.TabIndex = 70;
			//
			//txtLocation
			//
			this.txtLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocation.Location = new System.Drawing.Point(109, 84);
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.ReadOnly = true;
			this.txtLocation.Size = new System.Drawing.Size(161, 23);
			this.txtLocation.TabIndex = 74;
			//
			//lblLocation
			//
			this.lblLocation.AutoSize = true;
			this.lblLocation.Location = new System.Drawing.Point(23, 86);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(60, 16);
			this.lblLocation.TabIndex = 73;
			this.lblLocation.Text = "Location:";
			//
			//lblProductType
			//
			this.lblProductType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lblProductType.AutoSize = true;
			this.lblProductType.Location = new System.Drawing.Point(562, 6);
			this.lblProductType.Name = "lblProductType";
			this.lblProductType.Size = new System.Drawing.Size(88, 16);
			this.lblProductType.TabIndex = 71;
			this.lblProductType.Text = "Product Type:";
			//
			//lbTypes
			//
			this.lbTypes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lbTypes.Enabled = false;
			this.lbTypes.FormattingEnabled = true;
			this.lbTypes.Location = new System.Drawing.Point(565, 25);
			this.lbTypes.Name = "lbTypes";
			this.lbTypes.Size = new System.Drawing.Size(130, 130);
			this.lbTypes.TabIndex = 72;
			//
			//txtSKU
			//
			this.txtSKU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSKU.Location = new System.Drawing.Point(109, 26);
			this.txtSKU.Name = "txtSKU";
			this.txtSKU.ReadOnly = true;
			this.txtSKU.Size = new System.Drawing.Size(161, 23);
			this.txtSKU.TabIndex = 80;
			//
			//lblSKU
			//
			this.lblSKU.AutoSize = true;
			this.lblSKU.Location = new System.Drawing.Point(23, 29);
			this.lblSKU.Name = "lblSKU";
			this.lblSKU.Size = new System.Drawing.Size(36, 16);
			this.lblSKU.TabIndex = 79;
			this.lblSKU.Text = "SKU:";
			//
			//btnEdit
			//
			this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnEdit.BackColor = System.Drawing.Color.Transparent;
			this.btnEdit.BtnGlyph = null;
			this.btnEdit.BtnImage = null;
			this.btnEdit.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnEdit.Checked = false;
			this.btnEdit.CornerHighlightColor = System.Drawing.Color.Empty;
			this.btnEdit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEdit.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnEdit.FillColor = System.Drawing.Color.White;
			this.btnEdit.GlyphAlignment = WizGlyphAlignment.Right;
			this.btnEdit.GlyphOffsetX = 0;
			this.btnEdit.GlyphOffsetY = 0;
			this.btnEdit.HoverColor = System.Drawing.Color.Blue;
			this.btnEdit.LabelOffsetX = 0;
			this.btnEdit.LabelOffsetY = 0;
			this.btnEdit.Location = new System.Drawing.Point(540, 429);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.NumGlyphs = 1;
			this.btnEdit.PopupControl = null;
			this.btnEdit.PopupMenu = null;
			this.btnEdit.ShowCornerHighlight = false;
			this.btnEdit.SideTabCaption = "";
			this.btnEdit.Size = new System.Drawing.Size(155, 35);
			this.btnEdit.SplitPopupButton = false;
			this.btnEdit.SuppressPopupGlyph = false;
			this.btnEdit.TabDown = false;
			this.btnEdit.TabIndex = 81;
			this.btnEdit.Text = "Edit Product in Admin";
			this.btnEdit.ToggleOffText = "Off";
			this.btnEdit.ToggleOnText = "On";
			this.btnEdit.Type = WizButtonType.Normal;
			this.btnEdit.Click += new System.EventHandler(btnEdit_Click);
			//
			//txtUPC
			//
			this.txtUPC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtUPC.Location = new System.Drawing.Point(318, 26);
			this.txtUPC.Name = "txtUPC";
			this.txtUPC.ReadOnly = true;
			this.txtUPC.Size = new System.Drawing.Size(161, 23);
			this.txtUPC.TabIndex = 83;
			//
			//lblUPC
			//
			this.lblUPC.AutoSize = true;
			this.lblUPC.Location = new System.Drawing.Point(276, 30);
			this.lblUPC.Name = "lblUPC";
			this.lblUPC.Size = new System.Drawing.Size(36, 16);
			this.lblUPC.TabIndex = 82;
			this.lblUPC.Text = "UPC:";
			//
			//gbThumbnail
			//
			this.gbThumbnail.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.gbThumbnail.BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
			this.gbThumbnail.Controls.Add(this.lblNoThumb);
			this.gbThumbnail.Controls.Add(this.pbThumb);
			this.gbThumbnail.Location = new Point(26, 217);
			this.gbThumbnail.Name = "gbThumbnail";
			this.gbThumbnail.Size = new System.Drawing.Size(289, 250);
			this.gbThumbnail.Style = WizGroupBox.WizGroupBoxStyle.Default;
			this.gbThumbnail.TabIndex = 186;
			this.gbThumbnail.TabStop = false;
			this.gbThumbnail.Text = "Thumbnail:";
			//
			//lblNoThumb
			//
			this.lblNoThumb.AutoSize = true;
			this.lblNoThumb.Location = new System.Drawing.Point(62, 101);
			this.lblNoThumb.Name = "lblNoThumb";
			this.lblNoThumb.Size = new System.Drawing.Size(142, 16);
			this.lblNoThumb.TabIndex = 1;
			this.lblNoThumb.Text = "No Thumbnail Available";
			//
			//pbThumb
			//
			this.pbThumb.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.pbThumb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pbThumb.Location = new Point(0, 19);
			this.pbThumb.Name = "pbThumb";
			this.pbThumb.Size = new System.Drawing.Size(283, 228);
			this.pbThumb.TabIndex = 2;
			this.pbThumb.TabStop = false;
			//
			//lblThickness
			//
			this.lblThickness.AutoSize = true;
			this.lblThickness.Location = new System.Drawing.Point(23, 178);
			this.lblThickness.Name = "lblThickness";
			this.lblThickness.Size = new System.Drawing.Size(69, 16);
			this.lblThickness.TabIndex = 187;
			this.lblThickness.Text = "Thickness:";
			this.lblThickness.Visible = false;
			//
			//txtThickness
			//
			this.txtThickness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtThickness.Location = new System.Drawing.Point(109, 176);
			this.txtThickness.Name = "txtThickness";
			this.txtThickness.ReadOnly = true;
			this.txtThickness.Size = new System.Drawing.Size(83, 23);
			this.txtThickness.TabIndex = 188;
			this.txtThickness.Visible = false;
			//
			//ucEditProducts
			//
			this.BackColor = System.Drawing.Color.FromArgb(213, 210, 206);
			this.Controls.Add(this.lblThickness);
			this.Controls.Add(this.txtThickness);
			this.Controls.Add(this.gbThumbnail);
			this.Controls.Add(this.txtUPC);
			this.Controls.Add(this.lblUPC);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.txtSKU);
			this.Controls.Add(this.lblSKU);
			this.Controls.Add(this.lblFrameWidth);
			this.Controls.Add(this.txtWidth);
			this.Controls.Add(this.txtDesc);
			this.Controls.Add(this.lblHeight);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txtHeight);
			this.Controls.Add(this.txtLocation);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.lblProductType);
			this.Controls.Add(this.lbTypes);
			this.Name = "ucEditProducts";
			this.Size = new System.Drawing.Size(720, 497);
			this.Load += new System.EventHandler(this.ucEditProducts_Load);
			this.gbThumbnail.ResumeLayout(false);
			this.gbThumbnail.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbThumb)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
        }
        private WizGroupBox gbThumbnail;
        private Label lblNoThumb;
        private PictureBox pbThumb;

        private Torriro.Common.Products.ProductCacheComparer cacheSorter = new Torriro.Common.Products.ProductCacheComparer();

        private int selectedIndex = -1;

        private Torriro.Common.Products.ProductSortBy curSort;//defaults to sku = 0;
        private Torriro.Common.Products.TProductList productList;
        private Torriro.Common.Core.MasterType productType;

        public Torriro.Common.Core.MasterType ProductType
        {
            get { return productType; }
            set { productType = value; }
        }

        public ucEditProducts(string productName, Torriro.Common.Products.TProductList productList) : base()
        {
            RecName = productName;

            if (productList.Cache != null)
                Cache = productList.Cache.Clone();
            else
                Cache = null;

            CurRec = null;

            this.productList = productList;

            cacheSorter.UseGenInvenCategory = false;

            //This call is required by the Windows Form Designer.
            InitializeComponent();
            LoadCaptions();

            hasEditPermisison = true;

        }

        private void LoadCaptions()
        {
            lblFrameWidth.Text = Common.Core.Localization.GetLocaleString(11045) + ":";
            lblHeight.Text = Common.Core.Localization.GetLocaleString(1051) + ":";
            lblDescription.Text = Common.Core.Localization.GetLocaleString(7096) + ":";
            lblLocation.Text = Common.Core.Localization.GetLocaleString(1546) + ":";
            lblProductType.Text = Common.Core.Localization.GetLocaleString(7103) + ":";
            lblSKU.Text = Common.Core.Localization.GetLocaleString(7094) + ":";
            btnEdit.Text = Common.Core.Localization.GetLocaleString(18335);
            lblUPC.Text = Common.Core.Localization.GetLocaleString(7095) + ":";
            gbThumbnail.Text = Common.Core.Localization.GetLocaleString(16786) + ":";
            lblNoThumb.Text = Common.Core.Localization.GetLocaleString(16787);
        }

        private void ucEditProducts_Load(object sender, EventArgs e)
        {
            btnEdit.Visible = false;
        }

        private void FillProductTypes(System.Collections.ArrayList leafSubtypes)
        {
            lbTypes.Items.Clear();
            foreach (Torriro.Common.Core.MasterType subtype in leafSubtypes.ToArray())
            {
                lbTypes.Items.Add(subtype);
            }
        }

		#region Methods

        #region Setup/General Functions

        public override void LoadColumns(System.Windows.Forms.ListView AList)
        {
            System.Windows.Forms.ColumnHeader colSKU = new System.Windows.Forms.ColumnHeader();
            colSKU.Text = Common.Core.Localization.GetLocaleString(7094);
            colSKU.Width = 120;
            System.Windows.Forms.ColumnHeader colVendor = new System.Windows.Forms.ColumnHeader();
            colVendor.Text = Common.Core.Localization.GetLocaleString(7093);
            colVendor.Width = 145;
            System.Windows.Forms.ColumnHeader colDescription = new System.Windows.Forms.ColumnHeader();
            colDescription.Text = Common.Core.Localization.GetLocaleString(7096);
            colDescription.Width = 300;

            AList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				colSKU,
				colVendor,
				colDescription
			});

            if (productType == Common.Core.Types.Product.Moulding.instance)
            {
                System.Windows.Forms.ColumnHeader colWidth = new System.Windows.Forms.ColumnHeader();
                colWidth.Text = Common.Core.Localization.GetLocaleString(1154);
                colWidth.Width = 80;
                colWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                AList.Columns.Insert(1, colWidth);
            }
        }

        public override void LoadThumbnails(System.Windows.Forms.ListView AList)
        {
            if (Cache == null || Cache.Count == 0)
                return;

            System.Windows.Forms.ImageList oThumbNails = new System.Windows.Forms.ImageList();
            oThumbNails.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;

            var oImageRec = new Torriro.Common.Business.ImageRec();
            System.Drawing.Image oImage;

            if (productList is Torriro.Common.Products.TMatList)
            {
                foreach (Torriro.Common.Products.ProductCacheItem item in Cache)
                {
                    System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(16, 16);
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
                    {
                        if (item.ImageID != null)
                        {
                            oImageRec = Torriro.Common.Business.ImageRec.Load(item.ImageID.Value);
                            oImage = oImageRec?.GetImageData();
                            if (oImage != null)
                                g.DrawImage(oImage, new System.Drawing.Rectangle(0, 0, 15, 15));
                        }
                        else if (item.RGB != null)
                        {
                            g.DrawRectangle(System.Drawing.Pens.Black, 0, 0, 15, 15);
                            using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(item.RGB.Value))
                            {
                                g.FillRectangle(brush, 1, 1, 14, 14);
                            }
                        }
                        else
                        {
                            g.DrawRectangle(System.Drawing.Pens.DarkGray, 0, 0, 15, 15);
                            g.FillRectangle(System.Drawing.Brushes.White, 1, 1, 14, 14);
                        }
                    }
                    oThumbNails.Images.Add(bitmap);
                }
                AList.SmallImageList = oThumbNails;
            }
            else if (productList is Torriro.Common.Products.TFrameList)
            {
                foreach (Torriro.Common.Products.ProductCacheItem item in Cache)
                {
                    System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(16, 16);
                    if (item.ImageID != null)
                    {
                        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
                        {
                            oImageRec = Torriro.Common.Business.ImageRec.Load(item.ImageID.Value);
                            oImage = oImageRec?.GetImageData();
                            if (oImage != null)
                                g.DrawImage(oImage, new System.Drawing.Rectangle(0, 0, 15, 15));
                        }
                    }
                    oThumbNails.Images.Add(bitmap);
                }
                AList.SmallImageList = oThumbNails;
            }
		}

		/// <summary>
		/// Sorts the list by the clicked column and reloads it.
		/// </summary>
		public override void OnColumnClick(System.Windows.Forms.ColumnClickEventArgs e, Torriro.Common.Business.TRMSBaseRec category)
		{
			string strTag = parentForm.GetListView().Columns[e.Column].Text;
			if (strTag == Common.Core.Localization.GetLocaleString(7094))
				strTag = "Sku";
			else if (strTag == Common.Core.Localization.GetLocaleString(7093))
				strTag = "Vendor";
			else if (strTag == Common.Core.Localization.GetLocaleString(7096))
				strTag = "Description";
			else if (strTag == Common.Core.Localization.GetLocaleString(1154))
				strTag = "Width";
            Torriro.Common.Products.ProductSortBy index;
            switch (strTag) {
				case "Sku":
                    index = Torriro.Common.Products.ProductSortBy.SKU;
					break;
				case "Vendor":
                    index = Torriro.Common.Products.ProductSortBy.Vendor;
					break;
				case "Category":
                    index = Torriro.Common.Products.ProductSortBy.Category;
					break;
				case "Description":
                    index = Torriro.Common.Products.ProductSortBy.Description;
					break;
				case "Size":
                    index = Torriro.Common.Products.ProductSortBy.Size;
					break;
				case "Width":
                    index = Torriro.Common.Products.ProductSortBy.Width;
					break;
				default:
                    index = Torriro.Common.Products.ProductSortBy.SKU;
					break;
			}

            parentForm.GetSortByLabel().Text = "(" + Common.Core.Localization.GetLocaleString(15659) + " " + parentForm.GetListView().Columns[e.Column].Text + ")";
			DoSort((int)index);

            System.Windows.Forms.ListView lv = parentForm.GetListView();

			lv.BeginUpdate();
			LoadList(lv, parentForm.GetAutoComplete(), category);
			LoadThumbnails(lv);
			lv.EndUpdate();
			this.Cursor = System.Windows.Forms.Cursors.Default;

            CurRec = null;
		}

        public void AddListItems(System.Windows.Forms.ListView listView, System.Windows.Forms.AutoCompleteStringCollection searchCollection)
        {
            System.Windows.Forms.ListViewItem[] liItems = new System.Windows.Forms.ListViewItem[Cache.Count];

            Torriro.Common.Products.ProductCacheItem cacheItem;
			for (int i = 0; i < Cache.Count; i++) {
				cacheItem = Cache[i] as Torriro.Common.Products.ProductCacheItem;

				liItems[i] = BuildListItem(cacheItem, searchCollection);
				if (listView.SmallImageList != null)
					liItems[i].ImageIndex = i;
			}

			listView.Items.AddRange(liItems);
		}

        private System.Windows.Forms.ListViewItem BuildListItem(Torriro.Common.Products.ProductCacheItem cacheItem, System.Windows.Forms.AutoCompleteStringCollection searchCollection)
        {
            System.Windows.Forms.ListViewItem lviNew = new System.Windows.Forms.ListViewItem();
            lviNew.Tag = cacheItem;
            lviNew.Text = cacheItem.Sku;
            if (productType == Common.Core.Types.Product.Moulding.instance)
                lviNew.SubItems.Add(cacheItem.Width.ToString());
            String vendorName = cacheItem.VendorName;
            lviNew.SubItems.Add(vendorName);

            lviNew.SubItems.Add(cacheItem.Description);

            
            switch (curSort) {
                case Torriro.Common.Products.ProductSortBy.SKU:
                    searchCollection.Add(cacheItem.Sku);
                    break;
                case Torriro.Common.Products.ProductSortBy.Description:
                    searchCollection.Add(cacheItem.Description);
                    break;
                case Torriro.Common.Products.ProductSortBy.Width:
                    searchCollection.Add(cacheItem.Width.ToString());
                    break;
                case Torriro.Common.Products.ProductSortBy.Category:
                    searchCollection.Add(vendorName);
                    break;
                case Torriro.Common.Products.ProductSortBy.Vendor:
                    searchCollection.Add(vendorName);
                    break;
            }

			return lviNew;
		}

        public override Torriro.Common.Business.TRMSBaseRec GetRecord(int index)
        {
            if (index < 0 || index >= Cache.Count)
                return null;
            selectedIndex = index;
            return Torriro.Common.Products.ProductGlobals.GetProduct(Cache[index].ID);
        }

        /// <summary>
        /// Loads the list
        /// </summary>
        /// <param name="listView">The ListView to load</param>
        /// <param name="searchCollection">The AutoCompleteSearch terms</param>
        public override void LoadList(System.Windows.Forms.ListView listView, System.Windows.Forms.AutoCompleteStringCollection searchCollection)
        {
            LoadList(listView, searchCollection, null);
        }

        public override void LoadList(System.Windows.Forms.ListView listView, System.Windows.Forms.AutoCompleteStringCollection searchCollection, Torriro.Common.Business.TRMSBaseRec category)
        {
			System.Windows.Forms.Cursor curCursor = System.Windows.Forms.Cursors.Default;
			if (parentForm != null) {
				curCursor = parentForm.Cursor;
				parentForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (curSort == Torriro.Common.Products.ProductSortBy.None)
                {
                    curSort = Torriro.Common.Products.ProductSortBy.SKU;
					parentForm.GetSortByLabel().Text = Common.Core.Localization.GetLocaleString(17738);
                    DoSort((int)curSort);
                }
                else if (curSort == Torriro.Common.Products.ProductSortBy.SKU)
                {
					parentForm.GetSortByLabel().Text = Common.Core.Localization.GetLocaleString(17739);
				}
			}

			if (category != null) {
				DoCacheSort(curSort, false);
			}

			// first save the selection to restore it after the update
            System.Windows.Forms.ListViewItem selectedItem = (listView.SelectedIndices.Count > 0 ? listView.Items[listView.SelectedIndices[0]] : null);

			listView.BeginUpdate();
			if (parentForm != null)
				parentForm.EnableAutoComplete(false);

			base.LoadList(listView, searchCollection);

            if (Cache == null) {
                if (parentForm != null)
                    parentForm.EnableAutoComplete(true);
                listView.EndUpdate();
                if (parentForm != null)
                    parentForm.Cursor = curCursor;
                return;
            }
			
			AddListItems(listView, searchCollection);

			if (parentForm != null)
				parentForm.EnableAutoComplete(true);
			listView.EndUpdate();
			if (parentForm != null)
				parentForm.Cursor = curCursor;

            // restore the selection
            if (selectedItem != null)
            {
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    if (listView.Items[i].Text == selectedItem.Text)
                    {
                        listView.SelectedIndices.Add(i);
                        break;
                    }
                }
            }
		}

        public override void SetEditState(bool AValue)
        {
            txtSKU.ReadOnly = !AValue;
            txtDesc.ReadOnly = !AValue;
            txtHeight.ReadOnly = !AValue;
            txtLocation.ReadOnly = !AValue;
            txtWidth.ReadOnly = !AValue;
            lbTypes.Enabled = AValue;
        }

        public override void SetRecordInfo(Torriro.Common.Business.TRMSBaseRec record, bool setPreferred)
        {
            
            if(record == null)
            {
                return;
            }

            CurRec = record;
            var product = CurRec as Torriro.Common.Products.TProductRec;

			txtSKU.Text = product.PrimarySKU;
			txtUPC.Text = product.UPC;
			txtDesc.Text = product.Description;
			txtHeight.Text = product.Height.ToString();
			txtLocation.Text = product.Location;
			txtWidth.Text = product.Width.ToString();
            txtThickness.Text = product.Thickness.ToString();

            lblThickness.Visible = product.ProductCategory == Common.Core.Types.Product.Matboard.instance;
            txtThickness.Visible = product.ProductCategory == Common.Core.Types.Product.Matboard.instance;

            switch (product.ProductCategory.GuidString) {
                case "de6312ab-2aec-4ff5-be39-0fa769fd5649":
                    FillProductTypes(Common.Core.Types.Product.Matboard.MaterialType.GetLeafSubtypes());
                    break;

                case "d9f92f3a-97f1-46b4-bb6b-75120cf1f626":
                    FillProductTypes(Common.Core.Types.Product.Moulding.MaterialType.GetLeafSubtypes());
                    break;
            }

			for (int index = 0; index < lbTypes.Items.Count; index++) {
                Torriro.Common.Core.MasterType item = (Torriro.Common.Core.MasterType)lbTypes.Items[index];
				lbTypes.SetItemChecked(index, product.HasCategory(item));
			}

            System.Drawing.Image oImage = null;
            if (product != null) {
                if (product.ImageRec != null)
                    oImage = product.ImageRec.GetImageData();
            }

            if (oImage != null) {
                this.pbThumb.BackColor = Color.Transparent;
                this.pbThumb.BorderStyle = BorderStyle.None;
                this.pbThumb.BackgroundImage = oImage;
                this.lblNoThumb.Visible = false;
                this.pbThumb.Visible = true;
            } else {
                if (this.pbThumb.BackgroundImage != null) {
                    this.pbThumb.BackgroundImage.Dispose();
                    this.pbThumb.BackgroundImage = null;
                }
                this.pbThumb.BackColor = product.Rgb;
                this.pbThumb.BorderStyle = BorderStyle.FixedSingle;
                this.lblNoThumb.Visible = false;
                this.pbThumb.Visible = true;
            }

  
        }

        /// <summary>
        /// Writes the edited fields back into the product and stores it in the local database.
        /// </summary>
        public override SaveResult SaveRecord()
        {
            var product = CurRec as Torriro.Common.Products.TProductRec;
            if (product == null)
                return SaveResult.Success;

            product.PrimarySKU = txtSKU.Text;
            product.Description = txtDesc.Text;
            product.Location = txtLocation.Text;
            product.Width = Framework.ToFloat(txtWidth.Text);
            product.Height = Framework.ToFloat(txtHeight.Text);
            if (!Torriro.Common.Products.ProductGlobals.SaveLocalProduct(product))
                return SaveResult.DBError;
            ReloadCurrentProduct();
            return SaveResult.Success;
        }

        public override void DoSort(int nBy)
        {
            curSort = (Torriro.Common.Products.ProductSortBy)nBy;
			workerSortProducts_DoWork(this, null);
			workerSortProducts_WorkCompleted(this, null);
		}

		/// <summary>
		/// Worker that sorts the product cache.
		/// </summary>
		private void workerSortProducts_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			DoCacheSort(curSort);
		}

        private void workerSortProducts_WorkCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        private void DoCacheSort(Torriro.Common.Products.ProductSortBy newSort, bool directionFlip)
        {
            if ((cacheSorter.SortBy == newSort) & directionFlip)
            {
                if (cacheSorter.Direction == SortDirection.Ascending)
                {
                    cacheSorter.Direction = SortDirection.Descending;
                }
                else
                {
                    cacheSorter.Direction = SortDirection.Ascending;
                }
            }
            else
            {
                cacheSorter.SortBy = newSort;
                cacheSorter.Direction = SortDirection.Ascending;
            }
            Cache.Sort(cacheSorter);
        }

        private void DoCacheSort(Torriro.Common.Products.ProductSortBy newSort)
        {
            DoCacheSort(newSort, true);
        }

        public override int FindIdx(string ASearchTxt)
        {
            return FindIdx(ASearchTxt, null);
        }

        public override int FindIdx(string ASearchTxt, Torriro.Common.Business.TRMSBaseRec category)
        {
            Torriro.Common.Products.ProductCacheItem cacheItem = null;
            string searchText = "";
            string searchFor = ASearchTxt.ToUpper();
            int result = 0;

			for (int i = 0; i < Cache.Count; i++)
            {
                cacheItem = Cache[i] as Torriro.Common.Products.ProductCacheItem;
                switch (curSort) {
                    case Torriro.Common.Products.ProductSortBy.SKU:
                        searchText = cacheItem.Sku.ToUpper();
                        break;
                    case Torriro.Common.Products.ProductSortBy.Vendor:
                        searchText = cacheItem.VendorName.ToUpper();
                        break;
                    case Torriro.Common.Products.ProductSortBy.Description:
                        searchText = cacheItem.Description.ToUpper();
                        break;
                    case Torriro.Common.Products.ProductSortBy.Width:
                        searchText = cacheItem.Width.ToString();
                        break;
                }

                if ((searchText.StartsWith(searchFor)))
                {
                    {
                        return result;
                    }
                }
                result += 1;
            }
            return -1;
        }
		#endregion

        internal override void ViewingRecord()
        {
            ReloadCurrentProduct();
        }

        private void ReloadCurrentProduct()
        {
            // Update CurRec to contain the most recent data
            var product = CurRec as Torriro.Common.Products.TProductRec;
            if (product == null || !product.ID.HasValue) {
                return;
            }
            product = Torriro.Common.Products.ProductGlobals.GetProduct(CurRec.ID.Value);
            SetRecordInfo(product, false);
            
            // Update Cache (so the cached object is updated)
            if (selectedIndex > -1 && selectedIndex < Cache.Count)
            {
                var cachedProduct = Cache[selectedIndex] as Torriro.Common.Products.ProductCacheItem;
                cachedProduct.UpdateFromProduct(product);
            }
        }
		#endregion

  
        private void btnEdit_Click(object sender, EventArgs e)
        {

        }

        private System.Windows.Forms.Label lblFrameWidth;
        private System.Windows.Forms.TextBox txtWidth;

        private TextBox txtDesc;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblProductType;
        private System.Windows.Forms.CheckedListBox lbTypes;

        private System.Windows.Forms.TextBox txtSKU;
        private System.Windows.Forms.Label lblSKU;

        private WizButton btnEdit;

        private System.Windows.Forms.TextBox txtUPC;
        private System.Windows.Forms.Label lblUPC;
        private System.Windows.Forms.Label lblThickness;
        private System.Windows.Forms.TextBox txtThickness;
    }

}
