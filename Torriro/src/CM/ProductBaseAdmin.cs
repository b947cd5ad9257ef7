/*
 * Provides the shared editing form for product admin screens: a record list of cached product
 * items plus detail controls for vendor, description, location, family, style types, SKUs and an
 * image. Derived screens switch off the vendor or material flags to hide parts of the form and
 * reshape the list columns. Rows are built by GetRecordListDataItemArray so that their cells match
 * those columns. Edits in the detail controls reach OnRecordChanged through ValuesChanged unless a
 * load is in progress. Filtering rebuilds the list from the cache, and SaveProduct persists a
 * record, refreshes its row, re-sorts and reselects it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Business;
using Torriro.Common.Admin;
using Torriro.Common.Products;

namespace Torriro.CM
{
	/// <summary>
	///  Base class for product (admin) Controls
	/// </summary>
	public class ProductBaseAdmin : ListBaseAdmin
	{
		#region Label Declarations
		private System.Windows.Forms.Label lblPricing;
		private System.Windows.Forms.Label lblSizes;
		private System.Windows.Forms.Label lblThumbOrSub;
		protected System.Windows.Forms.Label lblCosts;
		public System.Windows.Forms.Label lblVendor;
		protected System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.Label lblStyles;
		protected System.Windows.Forms.Label lblFamily;
		#endregion

		#region Panel Declarations
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		#endregion

		#region CombpBox Declarations
		protected System.Windows.Forms.CheckBox chkDiscontinued;
		protected System.Windows.Forms.CheckBox chkUnavail;
		protected ucProductImage ucProductImage1;
		protected System.Windows.Forms.ComboBox cbVendor;
		protected ucSKUList ucSKUList1;
		protected WizTextBox txtDescription;
		protected WizTextBox txtLocation;
		protected System.Windows.Forms.ComboBox cbFamily;
		protected System.Windows.Forms.CheckedListBox lbTypes;
		protected System.Windows.Forms.Label lblDescription;
		#endregion



		/// <summary>
		/// Both default to true, matching the four columns added in the constructor; derived
		/// screens change them through the properties below.
		/// </summary>
		private bool isAVendorBasedProduct = true;
		private bool isAMaterialBasedProduct = true;
		private string skuSearchStr = string.Empty;

		public ProductBaseAdmin()
			: base()
		{
			InitializeComponent();

			// Column order must match the vendor-based cell order in GetRecordListDataItemArray:
			// SKU, vendor, date, width.
			lvRecords.AddColumn(Localization.GetLocaleString(7094), 75);//SKU
			lvRecords.AddColumn(Localization.GetLocaleString(7093), 100);//Vendor
			lvRecords.AddColumn(Localization.GetLocaleString(15480), 90, StringAlignment.Far);//Date Updated
			lvRecords.AddColumn(Localization.GetLocaleString(1154), 75);// Width

			this.SearchFilterChanged += new EventHandler(Search_FilterChanged);
			// Search vendor filter gets a leading catch-all entry, then the subscribed,
			// non-deleted vendors.
			this.FillVendorCombo(cbSearchVendor, Localization.GetLocaleString(15132));//[All Vendors]
		}

		protected override void LoadCaptions()
		{
			base.LoadCaptions();
			lvRecords.Columns[0].Text = Localization.GetLocaleString(7094);//SKU
			// Once the vendor column is removed, the date column moves from index 2 to index 1, so
			// captions are assigned by position according to the flag.
			if (this.isAVendorBasedProduct)
			{
				lvRecords.Columns[1].Text = Localization.GetLocaleString(7093);//Vendor
				lvRecords.Columns[2].Text = Localization.GetLocaleString(15480);//Date Updated
			}
			else
			{
				lvRecords.Columns[1].Text = Localization.GetLocaleString(15480);//Date Updated
			}
			lblPricing.Text = Localization.GetLocaleString(7018) + ":";//Pricing
			lblSizes.Text = Localization.GetLocaleString(519) + ":";//Sizes
			lblThumbOrSub.Text = Localization.GetLocaleString(16786) + ":";//Thumbnail
			lblCosts.Text = Localization.GetLocaleString(17899) + ":";//Available Costs
			lblVendor.Text = Localization.GetLocaleString(7093) + ":";//Vendor
			lblDescription.Text = Localization.GetLocaleString(17900) + ":";//Description
			lblLocation.Text = Localization.GetLocaleString(1546) + ":";//Location
			lblStyles.Text = Localization.GetLocaleString(17901) + ":"; // Styles:
			lblFamily.Text = Localization.GetLocaleString(1404) + ":";//Family
			chkDiscontinued.Text = Localization.GetLocaleString(17902);
			chkUnavail.Text = Localization.GetLocaleString(17903);
		}

		protected void SetupThumbNailOrSubProducts(ThumbNailOrSubProducts option)
		{
			// Image control is shown only for Thumbnail; SubProducts and Neither change just the
			// label, and Neither blanks it.
			ucProductImage1.Visible = option == ThumbNailOrSubProducts.Thumbnail;
			switch (option)
			{
				case ThumbNailOrSubProducts.Neither:
					lblThumbOrSub.Text = string.Empty;
					break;
				case ThumbNailOrSubProducts.SubProducts:
					lblThumbOrSub.Text = Localization.GetLocaleString(17895);//Subproducts
					break;
				case ThumbNailOrSubProducts.Thumbnail:
					lblThumbOrSub.Text = Localization.GetLocaleString(17896);//Thumbnail
					break;
			}
		}

		protected bool IsAVendorBasedProduct
		{
			get
			{
				return isAVendorBasedProduct;
			}
			set
			{
				// Setting false also removes the vendor column at index 1 and widens SKU to 175 to
				// fill the gap; setting true re-shows the vendor controls but adds no column back.
				this.isAVendorBasedProduct = value;
				lblVendor.Visible = value;
				cbVendor.Visible = value;
				ucSKUList1.NoVendorSKU = !value;
				chkDiscontinued.Visible = value;
				if (!value)
				{
					lvRecords.Columns.RemoveAt(1);
					lvRecords.Columns[0].Width = 175;
					HideVendorSelect();
				}
			}
		}

		protected bool IsAMaterialBasedProduct
		{
			get
			{
				return isAMaterialBasedProduct;
			}
			set
			{
				this.isAMaterialBasedProduct = value;
				lbTypes.Visible = value;
				lblSizes.Visible = value;
				lblStyles.Visible = value;
			}
		}

		protected WizRecordListItem GetNewRecordListItem(ProductCacheItem cacheItem, TProductRec product)
		{
			// Cells follow the current vendor flag, so new rows line up with the columns the
			// setter left.
			return new WizRecordListItem(GetRecordListDataItemArray(cacheItem, isAVendorBasedProduct), product, cacheItem);
		}

		/// <summary>
		/// Vendor rows carry four cells (SKU, vendor, date, width); non-vendor rows carry two (SKU,
		/// date).
		/// </summary>
		protected WizRecordListDataItem[] GetRecordListDataItemArray(ProductCacheItem cacheItem, bool isVendor)
		{
			if (isVendor)
			{
				return new WizRecordListDataItem[]{
					new WizRecordListDataItem(cacheItem.Sku), 
					new WizRecordListDataItem(cacheItem.VendorName), 
					new WizRecordListDataItem(cacheItem.RecentUsageDate), 
					new WizRecordListDataItem(cacheItem.Width)};
			}
			else
			{
				return new WizRecordListDataItem[]{
					new WizRecordListDataItem(cacheItem.Sku), 
					new WizRecordListDataItem(cacheItem.RecentUsageDate)};
			}
		}

		protected bool SaveProduct(TProductRec product, TProductList productList)
		{
			// Newness is read before SaveProduct runs, so it reflects the record as passed in;
			// only new records are appended to productList.
			bool isNew = !product.HasValidID;

			bool saved = product.SaveProduct();
			if (saved)
			{
				if (isNew)
				{
					productList.Add(product);
				}

				// A list row must be selected here; its cache item and cells are refreshed from
				// the saved product.
				UpdateRecordListItem(lvRecords.Items[lvRecords.SelectedIndices[0]], product);

				WizRecordListItem item = lvRecords.Items[lvRecords.SelectedIndices[0]];

				// With no sort column set, sorting falls back to column 0 descending, so Sort
				// always has a defined order.
				if (lvRecords.Columns.SortIndex == -1)
				{
					lvRecords.Columns.SortDirection = SortDirection.Descending;
					lvRecords.Columns.SortIndex = 0;
				}

				lvRecords.Sort();

				// Sorting can move the saved row, so every row is checked and the matching one is
				// selected and scrolled into view.
				for (int i = 0; i < lvRecords.Items.Count; i++)
				{
					if (item.Equals(lvRecords.Items[i]))
					{
						lvRecords.SelectedIndex = i;
						lvRecords.EnsureVisible(i);
					}
				}
				
				lvRecords.Invalidate();
			}

			return saved;
		}

		private void UpdateRecordListItem(WizRecordListItem item, TProductRec product)
		{
			// Cache item is updated in place, and then the row's cells are rebuilt from it.
			ProductCacheItem cacheItem = item.CacheItem as ProductCacheItem;
			cacheItem.UpdateFromProduct(product);
			item.DataItem = this.GetRecordListDataItemArray(cacheItem, isAVendorBasedProduct);
		}

		protected void FillVendorCombo(ComboBox vendorCombo, string unselectedName)
		{
			if (vendorCombo == null)
			{
				return;
			}

			vendorCombo.Items.Clear();

			// A null or empty unselectedName adds no placeholder, so index 0 is then the first
			// vendor.
			if (!string.IsNullOrEmpty(unselectedName))
			{
				vendorCombo.Items.Add(unselectedName);
			}

			foreach (TVendorRec vendor in ProductGlobals.Vendors)
			{
				if (!vendor.IsDeleted && vendor.IsSubscribed)
				{
					vendorCombo.Items.Add(vendor);
				}
			}
		}

		/// <summary>
		/// Clear out structures associated with products
		/// </summary>
		public override void ClearControls()
		{
			ucSKUList1.ClearControls();
			// Items are only unchecked, not removed, so the type list stays filled for the next
			// record; -1 leaves the combos with no selection.
			for (int x = 0; x < lbTypes.Items.Count; x++)
			{
				lbTypes.SetItemCheckState(x, CheckState.Unchecked);
			}
			cbVendor.SelectedIndex = -1;
			cbFamily.SelectedIndex = -1;
			txtDescription.Text = string.Empty;
			txtLocation.Text = string.Empty;
		}

		#region search filter region
		private void Search_FilterChanged(object sender, EventArgs e)
		{
			// With no list loaded there is nothing to filter.
			if (recordList == null)
			{
				return;
			}

			List<WizRecordListItem> foundRecordListItemArray = new List<WizRecordListItem>();
			foreach (ProductCacheItem cacheItem in recordList.Cache)
			{
				// Case-insensitive substring match on SKU, skipped when the text is empty; for
				// example, the text "ab" keeps the SKU "XAB1".
				if (SearchByText != string.Empty && !cacheItem.Sku.ToLower().Contains(SearchByText.ToLower()))
				{
					continue;
				}
				// Vendor filter compares the company name against the cached vendor name.
				if (SelectedVendor != null && cacheItem.VendorName != SelectedVendor.CompanyName)
				{
					continue;
				}
				// Filtered rows carry only the cache item, with no product record attached.
				foundRecordListItemArray.Add(GetNewRecordListItem(cacheItem, null));
			}
			ClearControls();
			FillList(foundRecordListItemArray);
		}
		#endregion

		#region styles types

		protected void FillStyleTypes(System.Collections.ArrayList styleTypes)
		{
			lbTypes.Items.Clear();
			foreach (MasterType type in styleTypes)
			{
				lbTypes.Items.Add(type);
			}
		}

		protected void LoadStyleTypes(TProductRec product)
		{
			MasterType type = null;
			for (int x = 0; x < lbTypes.Items.Count; x++)
			{
				type = lbTypes.Items[x] as MasterType;
				if (type != null)
				{
					// Check state mirrors whether the product already has that category; items
					// that are not MasterType are left untouched.
					lbTypes.SetItemChecked(x, product.HasCategory(type));
				}
			}
		}

		protected void UpdateStyleTypes(TProductRec product)
		{
			// Every existing category is first marked for deletion, and each checked type then
			// clears that mark or adds a new category. For example, with categories A and B,
			// checking B and C leaves A pending deletion, keeps B and adds C.
			foreach (TProductCategoryRec cat in product.Categories)
			{
				cat.deletePending = true;
			}

			foreach (int x in lbTypes.CheckedIndices)
			{
				TProductCategoryRec cat = product.GetCategoryFromType(lbTypes.Items[x] as MasterType);
				if (cat == null)
				{
					cat = new TProductCategoryRec();
					cat.categoryType = lbTypes.Items[x] as MasterType;
					product.Categories.Add(cat);
				}
				else
				{
					cat.deletePending = false;
				}
			}
		}
		#endregion

		protected void FindProduct(string skuSearchStr)
		{
			if (string.IsNullOrEmpty(skuSearchStr))
			{
				return;
			}

			this.skuSearchStr = skuSearchStr;

			// Finally restores the default cursor even if the body throws.
			Cursor = Cursors.WaitCursor;

			try
			{
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		public virtual void CalculateSubProductCost()
		{
			// Base version always throws, so only a derived override returns normally.
			throw new NotImplementedException("CalculateSubProductCost is not implemented by derived class.");
		}

		private void ValuesChanged(object sender, EventArgs e)
		{
			// Changes while IsLoading is set are ignored, so filling the controls from a record
			// does not mark it changed.
			if (IsLoading)
			{
				return;
			}
			OnRecordChanged();
		}

		/// <summary>
		/// Matches by ID, not by reference, and returns the first TRMSBaseRec item with an equal
		/// ID, or -1 when there is none.
		/// </summary>
		public int FindRecordIndex(ComboBox list, TRMSBaseRec rec)
		{
			TRMSBaseRec curRec = null;
			for (int i = 0; i < list.Items.Count; i++)
			{
				curRec = list.Items[i] as TRMSBaseRec;
				if (curRec != null)
				{
					if (rec.ID == curRec.ID)
					{
						return i;
					}
				}
			}
			return -1;
		}

		public void MarkRecordAsChanged()
		{
			// Lets outside code raise the same change notification that the detail controls
			// trigger.
			OnRecordChanged();
		}

		protected enum ThumbNailOrSubProducts
		{
			Thumbnail,
			SubProducts,
			Neither
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal; base disposal runs in
			// both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			lblPricing = new Label();
			lblSizes = new Label();
			lblThumbOrSub = new Label();
			lblCosts = new Label();
			cbVendor = new ComboBox();
			lblVendor = new Label();
			lblDescription = new Label();
			txtDescription = new WizTextBox();
			txtLocation = new WizTextBox();
			cbFamily = new ComboBox();
			lblLocation = new Label();
			lbTypes = new CheckedListBox();
			lblStyles = new Label();
			lblFamily = new Label();
			panel3 = new Panel();
			panel2 = new Panel();
			chkDiscontinued = new CheckBox();
			chkUnavail = new CheckBox();
			ucSKUList1 = new ucSKUList();
			ucProductImage1 = new ucProductImage();
			SuspendLayout();
			// 
			// lblPricing
			// 
			lblPricing.AutoSize = true;
			lblPricing.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblPricing.Location = new Point(768, 337);
			lblPricing.Name = "lblPricing";
			lblPricing.Size = new Size(51, 16);
			lblPricing.TabIndex = 243;
			lblPricing.Text = "Pricing:";
			lblPricing.Visible = false;
			// 
			// lblSizes
			// 
			lblSizes.AutoSize = true;
			lblSizes.BackColor = Color.Transparent;
			lblSizes.Location = new Point(309, 177);
			lblSizes.Name = "lblSizes";
			lblSizes.Size = new Size(43, 16);
			lblSizes.TabIndex = 242;
			lblSizes.Text = "Sizes:";
			// 
			// lblThumbOrSub
			// 
			lblThumbOrSub.AutoSize = true;
			lblThumbOrSub.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblThumbOrSub.Location = new Point(309, 336);
			lblThumbOrSub.Name = "lblThumbOrSub";
			lblThumbOrSub.Size = new Size(73, 16);
			lblThumbOrSub.TabIndex = 240;
			lblThumbOrSub.Text = "Thumbnail:";
			// 
			// lblCosts
			// 
			lblCosts.AutoSize = true;
			lblCosts.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblCosts.Location = new Point(539, 337);
			lblCosts.Name = "lblCosts";
			lblCosts.Size = new Size(99, 16);
			lblCosts.TabIndex = 239;
			lblCosts.Text = "Available Costs:";
			// 
			// cbVendor
			// 
			cbVendor.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			cbVendor.AutoCompleteSource = AutoCompleteSource.ListItems;
			cbVendor.DropDownStyle = ComboBoxStyle.DropDownList;
			cbVendor.FormattingEnabled = true;
			cbVendor.Location = new Point(680, 44);
			cbVendor.Name = "cbVendor";
			cbVendor.Size = new Size(222, 24);
			cbVendor.TabIndex = 236;
			cbVendor.SelectedIndexChanged += new EventHandler(ValuesChanged);
			// 
			// lblVendor
			// 
			lblVendor.AutoSize = true;
			lblVendor.BackColor = Color.Transparent;
			lblVendor.Location = new Point(582, 47);
			lblVendor.Name = "lblVendor";
			lblVendor.Size = new Size(54, 16);
			lblVendor.TabIndex = 237;
			lblVendor.Text = "Vendor:";
			// 
			// lblDescription
			// 
			lblDescription.AutoSize = true;
			lblDescription.BackColor = Color.Transparent;
			lblDescription.Location = new Point(582, 83);
			lblDescription.Name = "lblDescription";
			lblDescription.Size = new Size(84, 16);
			lblDescription.TabIndex = 225;
			lblDescription.Text = "Description*:";
			// 
			// txtDescription
			// 
			txtDescription.AllowNonIndexedText = false;
			txtDescription.BorderStyle = BorderStyle.FixedSingle;
			txtDescription.CueText = null;
			txtDescription.DataStorage = null;
			txtDescription.HighlightColor = Color.LemonChiffon;
			txtDescription.Location = new Point(680, 80);
			txtDescription.Name = "txtDescription";
			txtDescription.SelectedIndex = -1;
			txtDescription.Size = new Size(222, 23);
			txtDescription.TabIndex = 202;
			txtDescription.TextChanged += new EventHandler(ValuesChanged);
			// 
			// txtLocation
			// 
			txtLocation.AllowNonIndexedText = false;
			txtLocation.BorderStyle = BorderStyle.FixedSingle;
			txtLocation.CueText = null;
			txtLocation.DataStorage = null;
			txtLocation.HighlightColor = Color.LemonChiffon;
			txtLocation.Location = new Point(680, 109);
			txtLocation.Name = "txtLocation";
			txtLocation.SelectedIndex = -1;
			txtLocation.Size = new Size(222, 23);
			txtLocation.TabIndex = 204;
			txtLocation.TextChanged += new EventHandler(ValuesChanged);
			// 
			// cbFamily
			// 
			cbFamily.DropDownStyle = ComboBoxStyle.DropDownList;
			cbFamily.FormattingEnabled = true;
			cbFamily.Location = new Point(680, 138);
			cbFamily.Name = "cbFamily";
			cbFamily.Size = new Size(222, 24);
			cbFamily.TabIndex = 229;
			cbFamily.SelectedIndexChanged += new EventHandler(ValuesChanged);
			// 
			// lblLocation
			// 
			lblLocation.AutoSize = true;
			lblLocation.BackColor = Color.Transparent;
			lblLocation.Location = new Point(582, 111);
			lblLocation.Name = "lblLocation";
			lblLocation.Size = new Size(60, 16);
			lblLocation.TabIndex = 226;
			lblLocation.Text = "Location:";
			// 
			// lbTypes
			// 
			lbTypes.CheckOnClick = true;
			lbTypes.FormattingEnabled = true;
			lbTypes.Location = new Point(771, 198);
			lbTypes.Name = "lbTypes";
			lbTypes.Size = new Size(131, 112);
			lbTypes.TabIndex = 214;
			// 
			// lblStyles
			// 
			lblStyles.AutoSize = true;
			lblStyles.BackColor = Color.Transparent;
			lblStyles.Location = new Point(768, 177);
			lblStyles.Name = "lblStyles";
			lblStyles.Size = new Size(47, 16);
			lblStyles.TabIndex = 227;
			lblStyles.Text = "Styles:";
			// 
			// lblFamily
			// 
			lblFamily.AutoSize = true;
			lblFamily.BackColor = Color.Transparent;
			lblFamily.Location = new Point(582, 141);
			lblFamily.Name = "lblFamily";
			lblFamily.Size = new Size(50, 16);
			lblFamily.TabIndex = 230;
			lblFamily.Text = "Family:";
			// 
			// panel3
			// 
			panel3.BackColor = Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164)))));
			panel3.Location = new Point(313, 345);
			panel3.Name = "panel3";
			panel3.Size = new Size(589, 1);
			panel3.TabIndex = 238;
			// 
			// panel2
			// 
			panel2.BackColor = Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164)))));
			panel2.Location = new Point(313, 185);
			panel2.Name = "panel2";
			panel2.Size = new Size(589, 1);
			panel2.TabIndex = 241;
			// 
			// chkDiscontinued
			// 
			chkDiscontinued.AutoSize = true;
			chkDiscontinued.BackColor = Color.Transparent;
			chkDiscontinued.Location = new Point(698, 11);
			chkDiscontinued.Name = "chkDiscontinued";
			chkDiscontinued.Size = new Size(99, 20);
			chkDiscontinued.TabIndex = 250;
			chkDiscontinued.Text = "Discontinued";
			chkDiscontinued.UseVisualStyleBackColor = false;
			chkDiscontinued.CheckedChanged += new EventHandler(ValuesChanged);
			// 
			// chkUnavail
			// 
			chkUnavail.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			chkUnavail.AutoSize = true;
			chkUnavail.BackColor = Color.Transparent;
			chkUnavail.Location = new Point(814, 11);
			chkUnavail.Name = "chkUnavail";
			chkUnavail.Size = new Size(92, 20);
			chkUnavail.TabIndex = 249;
			chkUnavail.Text = "Unavailable";
			chkUnavail.UseVisualStyleBackColor = false;
			chkUnavail.CheckedChanged += new EventHandler(ValuesChanged);
			// 
			// ucSKUList1
			// 
			ucSKUList1.BackColor = Color.Transparent;
			ucSKUList1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ucSKUList1.Location = new Point(306, 41);
			ucSKUList1.Margin = new Padding(3, 4, 3, 4);
			ucSKUList1.Name = "ucSKUList1";
			ucSKUList1.NoVendorSKU = false;
			ucSKUList1.Size = new Size(251, 137);
			ucSKUList1.TabIndex = 235;
			ucSKUList1.SKUChanged += new EventHandler(ValuesChanged);
			// 
			// ucProductImage1
			// 
			ucProductImage1.BackColor = Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(210)))), ((int)(((byte)(206)))));
			ucProductImage1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ucProductImage1.Location = new Point(312, 360);
			ucProductImage1.Margin = new Padding(3, 4, 3, 4);
			ucProductImage1.Name = "ucProductImage1";
			ucProductImage1.Size = new Size(207, 192);
			ucProductImage1.TabIndex = 248;
			ucProductImage1.ImageChanged += new EventHandler(ValuesChanged);
			// 
			// ProductBaseAdmin
			// 
			Controls.Add(chkDiscontinued);
			Controls.Add(chkUnavail);
			Controls.Add(lblPricing);
			Controls.Add(lblSizes);
			Controls.Add(lblThumbOrSub);
			Controls.Add(lblCosts);
			Controls.Add(cbVendor);
			Controls.Add(lblVendor);
			Controls.Add(ucSKUList1);
			Controls.Add(lblDescription);
			Controls.Add(txtDescription);
			Controls.Add(txtLocation);
			Controls.Add(cbFamily);
			Controls.Add(lblLocation);
			Controls.Add(lbTypes);
			Controls.Add(lblStyles);
			Controls.Add(lblFamily);
			Controls.Add(panel3);
			Controls.Add(panel2);
			Controls.Add(ucProductImage1);
			Name = "ProductBaseAdmin";
			Controls.SetChildIndex(pnlFilter, 0);
			Controls.SetChildIndex(ucProductImage1, 0);
			Controls.SetChildIndex(panel2, 0);
			Controls.SetChildIndex(panel3, 0);
			Controls.SetChildIndex(lblFamily, 0);
			Controls.SetChildIndex(lblStyles, 0);
			Controls.SetChildIndex(lbTypes, 0);
			Controls.SetChildIndex(lblLocation, 0);
			Controls.SetChildIndex(cbFamily, 0);
			Controls.SetChildIndex(txtLocation, 0);
			Controls.SetChildIndex(txtDescription, 0);
			Controls.SetChildIndex(lblDescription, 0);
			Controls.SetChildIndex(ucSKUList1, 0);
			Controls.SetChildIndex(lblVendor, 0);
			Controls.SetChildIndex(cbVendor, 0);
			Controls.SetChildIndex(lblCosts, 0);
			Controls.SetChildIndex(lblThumbOrSub, 0);
			Controls.SetChildIndex(lblSizes, 0);
			Controls.SetChildIndex(lblPricing, 0);
			Controls.SetChildIndex(chkUnavail, 0);
			Controls.SetChildIndex(chkDiscontinued, 0);
			Controls.SetChildIndex(lblRecName, 0);
			Controls.SetChildIndex(lvRecords, 0);
			Controls.SetChildIndex(lblRequiredFieldMsg, 0);
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
