/*
 * Shows a product list in a details-view ListView that can be filtered with a vendor picker. The
 * constructor stores the product list and master type, sets localized captions, then fills the
 * vendor picker. Selecting the picker's first entry raises the selection handler, which loads
 * every product of each non-deleted, subscribed vendor; picking a single vendor reloads only that
 * vendor's products. One helper builds every row, adding trailing cells that depend on whether the
 * master type is the frame or the mat type, and each row's Tag holds its product record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Products;

namespace Torriro.CM
{
	/// <summary>
	/// Summary description for frmProductList.
	/// </summary>
	public class frmProductList : Form
	{
		/// <summary>
		/// Holds the vendors shown in cbVendor in the same order, shifted by one because combo
		/// entry 0 is the all-products choice, so entry k maps to vendors[k - 1].
		/// </summary>
		private ArrayList vendors = new ArrayList();
		private TProductList products;
		private MasterType productType;
		private IContainer components;
		private ListView lvProducts;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private ColumnHeader colCost1;
		private ColumnHeader colCost2;
		private ColumnHeader colCost3;
		private ColumnHeader columnHeader9;
		private Label lblSelectVendor;
		private ComboBox cbVendor;
		private ColumnHeader columnHeader10;
		private ColumnHeader colCost4;
		private ColumnHeader columnHeader12;
		private ColumnHeader colCost5;

		/// <summary>
		/// Compared with the master type's GuidString to choose the frame or mat layout of a row's
		/// trailing cells.
		/// </summary>
		private const string ProductFrameGuid = "d9f92f3a-97f1-46b4-bb6b-75120cf1f626";
		private const string ProductMatGuid = "de6312ab-2aec-4ff5-be39-0fa769fd5649";

		public frmProductList(MasterType initProductType, TProductList initProductList)
		{
			InitializeComponent();

			// Both fields must be set before LoadVendorList, because setting its selected index
			// raises the selection handler, which reads products and productType.
			this.products = initProductList;
			this.productType = initProductType;

			InitListView();
			LoadCaptions();

			LoadVendorList();
		}

		private void LoadCaptions()
		{
			lblSelectVendor.Text = Localization.GetLocaleString(7092) + ":";

			lvProducts.Columns[0].Text = Localization.GetLocaleString(7093); // vendor
			lvProducts.Columns[1].Text = Localization.GetLocaleString(7094); // stock/sku
            lvProducts.Columns[2].Text = Localization.GetLocaleString(7095); // UPC
            lvProducts.Columns[3].Text = Localization.GetLocaleString(7096); // description
            lvProducts.Columns[4].Text = Localization.GetLocaleString(1154); // width
			lvProducts.Columns[5].Text = Localization.GetLocaleString(1051); // height
            lvProducts.Columns[6].Text = Localization.GetLocaleString(7097); // discontinued
            lvProducts.Columns[7].Text = Localization.GetLocaleString(7046) + "1"; // settings: cost 1
			lvProducts.Columns[8].Text = Localization.GetLocaleString(7046) + "2"; // settings: cost 2
            lvProducts.Columns[9].Text = Localization.GetLocaleString(7046) + "3"; // settings: cost 3
			lvProducts.Columns[10].Text = Localization.GetLocaleString(7046) + "4"; // settings: cost 4
            lvProducts.Columns[11].Text = Localization.GetLocaleString(7046) + "5"; // settings: cost 5

            // These headers sit at columns 7 to 11 in the designer order, so these lines replace
            // the captions just given to those columns; column 12 keeps its designer text.
            colCost1.Text = Localization.GetLocaleString(17857); // settings: cost 1
            colCost2.Text = Localization.GetLocaleString(17858); // settings: cost 2
            colCost3.Text = Localization.GetLocaleString(17859); // settings: cost 3
            colCost4.Text = Localization.GetLocaleString(17860); // settings: cost 4
            colCost5.Text = Localization.GetLocaleString(17861); // settings: cost 5

            this.Text = Localization.GetLocaleString(17862);
		}

		private void LoadVendorList()
		{
			cbVendor.Items.Clear();
			cbVendor.Items.Add(Localization.GetLocaleString(15132)); // all products

			vendors.Clear();
			foreach (TVendorRec searchVendor in ProductGlobals.Vendors)
			{
				if (!searchVendor.IsDeleted &&
					 searchVendor.IsSubscribed)
				{
					cbVendor.Items.Add(searchVendor.CompanyName);
					vendors.Add(searchVendor);
				}
			}

			// Moving from no selection to index 0 raises SelectedIndexChanged, which performs the
			// first load of the list.
			cbVendor.SelectedIndex = 0; // all
		}

		private void InitListView()
		{
            if (productType.GuidString == ProductFrameGuid)
                return;

            if (productType.GuidString == ProductMatGuid)
                return;
		}

		private void cbVendor_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index -1, meaning no selection, is handled like the all-products entry.
			if (cbVendor.SelectedIndex < 1) // all
			{
				LoadProductSKUsAllCategories();
				return;
			}

			// Example: combo index 2 reads vendors[1], the second vendor added by LoadVendorList.
			TVendorRec vendor = vendors[cbVendor.SelectedIndex - 1] as TVendorRec;
			LoadProductSKUs(vendor, true);
		}

		public void LoadProductSKUsAllCategories()
		{
			lvProducts.SuspendLayout();

			lvProducts.Items.Clear();

			// Let's create a merged list sorted by vendor so the user sees properly organized items
			ArrayList mergedList = GetMergedList();

			foreach (TProductRec product in mergedList)
			{
				ListViewItem item = GetListViewItem(product.GetVendorName(), product);
				lvProducts.Items.Add(item);
			}

			lvProducts.ResumeLayout();
		}

		/// <summary>
		/// Return an arraylist where the entries are grouped by vendor
		/// </summary>
		/// <returns></returns>
		public ArrayList GetMergedList()
		{
			// Products come out grouped in the order of ProductGlobals.Vendors, with each vendor's
			// products kept in their order within products. A product is left out if its vendor is
			// deleted, unsubscribed or missing from that list. Every product is compared with
			// every vendor.
			ArrayList mergedList = new ArrayList();

			foreach (TVendorRec searchVendor in ProductGlobals.Vendors)
			{
				if (((TRMSBaseRec)searchVendor).IsDeleted == false &&
					 searchVendor.IsSubscribed)
				{
					foreach (TProductRec searchProduct in products)
					{
						if (searchProduct.vendorID == searchVendor.ID)
						{
							mergedList.Add(searchProduct);
						}
					}
				}
			}

			return mergedList;
		}

		public void LoadProductSKUs(TVendorRec vendor, bool clearList)
		{
			// A null vendor leaves the list untouched and does not clear it.
			if (vendor == null)
				return;

			lvProducts.SuspendLayout();

			// Create a clean product list.
			if (clearList)
			{
				// When clearList is false, the new rows are appended after those already shown.
				lvProducts.Items.Clear();
			}

			// Build product list
			if (vendor.IsSubscribed)
			{
				// An unsubscribed vendor adds no rows, so with clearList true the list ends up
				// empty. Unlike GetMergedList, this method does not test IsDeleted.
				foreach (TProductRec product in products)
				{
					if (product.vendorID == vendor.ID.Value)
					{
						// Create the list item with the proper subitems/info
						ListViewItem item = GetListViewItem(vendor.CompanyName, product);
						lvProducts.Items.Add(item);
					}
				}
			}

			lvProducts.ResumeLayout();
		}

		/// <param name="vendorName"></param>
		/// <param name="product"></param>
		/// <returns></returns>
		private ListViewItem GetListViewItem(string vendorName, TProductRec product)
		{
			// Cells follow the column order: vendor, SKU, UPC, description, width, height, and a
			// discontinued marker that is empty for current products.
			ListViewItem item = new ListViewItem(vendorName);
			item.SubItems.Add(product.PrimarySKU);
            item.SubItems.Add(product.UPC);
            item.SubItems.Add(product.Description);
			item.SubItems.Add(product.Width.ToString());
			item.SubItems.Add(product.Height.ToString());
			item.SubItems.Add(product.Discontinued ? Localization.GetLocaleString(1156) : "");

			switch (productType.GuidString)
			{
				case ProductFrameGuid:
					// For frames, the five cost cells stay blank so the box quantity lands in the
					// thirteenth and last column. The product must be a TFrameRec here, or the
					// cast throws InvalidCastException.
					for (int i = 0; i < 5; i++) item.SubItems.Add("");
					item.SubItems.Add(((TFrameRec)product).BoxQuantity.ToString());
					break;

				case ProductMatGuid:
					// Mat rows get four blank cells and reach eleven cells; rows of any other type
					// stop at seven.
					item.SubItems.Add("");
					item.SubItems.Add("");
					item.SubItems.Add("");
					item.SubItems.Add("");
					break;
			}

			// Tag keeps the product record so that a row can be mapped back to its product.
			item.Tag = product;

			return item;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The null check lets Dispose run when no designer container was created; the base
			// call then disposes the form's child controls.
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lvProducts = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.colCost1 = new System.Windows.Forms.ColumnHeader();
            this.colCost2 = new System.Windows.Forms.ColumnHeader();
            this.colCost3 = new System.Windows.Forms.ColumnHeader();
            this.colCost4 = new System.Windows.Forms.ColumnHeader();
            this.colCost5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.lblSelectVendor = new System.Windows.Forms.Label();
            this.cbVendor = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lvProducts
            // 
            this.lvProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvProducts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader1,
            this.columnHeader10,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.colCost1,
            this.colCost2,
            this.colCost3,
            this.colCost4,
            this.colCost5,
            this.columnHeader12});
            this.lvProducts.Location = new System.Drawing.Point(12, 48);
            this.lvProducts.Name = "lvProducts";
            this.lvProducts.Size = new System.Drawing.Size(1018, 676);
            this.lvProducts.TabIndex = 0;
            this.lvProducts.UseCompatibleStateImageBehavior = false;
            this.lvProducts.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Vendor";
            this.columnHeader9.Width = 76;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "SKU";
            this.columnHeader1.Width = 86;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "UPC";
            this.columnHeader10.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 158;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Width";
            this.columnHeader3.Width = 64;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Height";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Disc.";
            this.columnHeader5.Width = 35;
            // 
            // colCost1
            // 
            this.colCost1.Text = "Cost 1";
            // 
            // colCost2
            // 
            this.colCost2.Text = "Cost 2";
            // 
            // colCost3
            // 
            this.colCost3.Text = "Cost 3";
            // 
            // colCost4
            // 
            this.colCost4.Text = "Cost 4";
            // 
            // colCost5
            // 
            this.colCost5.Text = "Cost 5";
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Box Qty";
            // 
            // lblSelectVendor
            // 
            this.lblSelectVendor.AutoSize = true;
            this.lblSelectVendor.Location = new System.Drawing.Point(7, 16);
            this.lblSelectVendor.Name = "lblSelectVendor";
            this.lblSelectVendor.Size = new System.Drawing.Size(77, 13);
            this.lblSelectVendor.TabIndex = 2;
            this.lblSelectVendor.Text = "Select Vendor:";
            // 
            // cbVendor
            // 
            this.cbVendor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbVendor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbVendor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbVendor.FormattingEnabled = true;
            this.cbVendor.Location = new System.Drawing.Point(90, 12);
            this.cbVendor.Name = "cbVendor";
            this.cbVendor.Size = new System.Drawing.Size(373, 21);
            this.cbVendor.TabIndex = 3;
            this.cbVendor.SelectedIndexChanged += new System.EventHandler(this.cbVendor_SelectedIndexChanged);
            // 
            // frmProductList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1042, 736);
            this.Controls.Add(this.lblSelectVendor);
            this.Controls.Add(this.cbVendor);
            this.Controls.Add(this.lvProducts);
            this.Name = "frmProductList";
            this.Text = "frmProductList";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
