/*
 * Admin screen for frame products that lists the FramesFull cache, fills edit controls from the
 * selected record and writes them back on save. Init fills captions, the vendor combo and the
 * sorted record list, and shows cost fields by licence. LoadRecord picks the local or cloud copy
 * of a product by comparing UpdateDT, stores it on the list item, and LoadFrame copies it into the
 * controls. SaveRecord runs the other way: UpdateFrame copies the controls into the record,
 * UpdateCacheItem refreshes the list row, and SaveLocalProduct stores it. ClearControls, LoadFrame
 * and ValueChanged share the IsLoading flag, so filling controls from code never raises
 * OnRecordChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Torriro.Common;
using Torriro.Common.Admin;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using static Torriro.Common.Core.Types.Product.Moulding;
using static Torriro.Common.Core.Types.SKU;
using Torriro.Common.Products;
using Torriro.Common.UI;

namespace Torriro.CM
{
	public class ProductsFrames : ProductBaseAdmin
	{
		#region Private Properties
		/// <summary>
		/// Designer component container; Dispose releases it when disposing is true.
		/// </summary>
		private IContainer components;
		private WizUpDown2 updwnFrameWidth;
		private Label lblFrameWidth;
		private WizUpDown2 updwnRabbetHeight;
		private Label lblRabbetHeight;
		private WizPriceEdit2 txtCostUserDef;
		private Label lblUserDefinedCost;
		private Label lblLengthCost;
		private WizPriceEdit2 txtCostLength;
		private WizUpDown2 updwnRabbetWidth;
		private Label lblRabbetWidth;
		/// <summary>
		/// label6 takes its caption from locale string 7092, the same string Init passes to
		/// FillVendorCombo.
		/// </summary>
		private Label label6;
		private Label lblChopCost;
		private WizPriceEdit2 txtCostStraight;
		private Label lblStraightCutCost;
		private WizUpDown2 updwnBoxQty;
		private WizPriceEdit2 txtCostBox;
		private WizPriceEdit2 txtCostChop;
		private WizPriceEdit2 txtCostJoin;
		private Label lblBoxQty;
		private Label lblBoxCost;
		private Label lblJoinCost;
		#endregion
		#region Constructors
		public ProductsFrames()
		{
			InitializeComponent();

			screenPermission = Torriro.Common.Core.Types.Permission.EditProducts.instance;

			// The style type list gets only the leaf subtypes of MaterialType. LoadStyleTypes and
			// UpdateStyleTypes later read and write these entries for each frame.
			FillStyleTypes(MaterialType.GetLeafSubtypes());

			// The base class works on the FramesFull list. Deletes also touch the separate Frames
			// cache.
			recordList = ProductGlobals.FramesFull;
		}
		#endregion
		#region Base-abstract Overrides
		/// <summary>
		/// The base captions are set first, so the assignments below win for shared labels such as
		/// lblVendor. Each caption is a locale string with a colon added, and it replaces the
		/// designer text, including the asterisk in "Vendor*:".
		/// </summary>
		protected override void LoadCaptions()
		{
			base.LoadCaptions();

			lblVendor.Text = Localization.GetLocaleString(7093) + ":";
			lblStraightCutCost.Text = Localization.GetLocaleString(17933) + ":";
			lblJoinCost.Text = Localization.GetLocaleString(17934) + ":";
			lblBoxCost.Text = Localization.GetLocaleString(17935) + ":";
			lblLengthCost.Text = Localization.GetLocaleString(2070) + ":";
			lblChopCost.Text = Localization.GetLocaleString(17936) + ":";
			lblUserDefinedCost.Text = Localization.GetLocaleString(17937) + ":";
			lblBoxQty.Text = Localization.GetLocaleString(7098) + ":";
			lblFrameWidth.Text = Localization.GetLocaleString(17940) + ":";
			lblRabbetWidth.Text = Localization.GetLocaleString(17942) + ":";
			lblRabbetHeight.Text = Localization.GetLocaleString(17943) + ":";
			label6.Text = Localization.GetLocaleString(7092) + ":";
		}

		private void ProductsFrames_Load(object sender, EventArgs e)
		{
		}
		#endregion

		#region New Methods
		#region Init
		/// <summary>
		/// Four controls are required: vendor, primary SKU, description and frame width. Only the
		/// vendor pair passes the extra argument 1.
		/// </summary>
		public override void SetRequiredFields()
		{
			// The list is cleared first so required fields from another screen or an earlier call
			// are not kept.
			RequiredFieldHandler.requiredFields.Clear();

			RequiredFieldHandler.requiredFields.Add(new RequiredFieldPair(cbVendor, lblVendor, 1));
			RequiredFieldHandler.requiredFields.Add(new RequiredFieldPair(ucSKUList1.cbPrimarySKU, ucSKUList1.lblPrimarySKU));
			RequiredFieldHandler.requiredFields.Add(new RequiredFieldPair(txtDescription, lblDescription));
			RequiredFieldHandler.requiredFields.Add(new RequiredFieldPair(updwnFrameWidth, lblFrameWidth));

			// Marking runs once, after all four pairs are in the list.
			RequiredFieldHandler.MarkRequiredFields();
		}
		/// <summary>
		/// Captions are loaded first. Then the SKU and image controls, the vendor combo and the
		/// record list are filled. Cost visibility is set last.
		/// </summary>
		public override void Init()
		{
			LoadCaptions();

			SetupThumbNailOrSubProducts(ThumbNailOrSubProducts.Thumbnail);

			ucSKUList1.Init();

			ucProductImage1.Init();

			this.FillVendorCombo(this.cbVendor, Localization.GetLocaleString(7092));

			FillFrames();

			SetCostVisibles();
		}

		/// <summary>
		/// The property used depends on the control type. Check boxes, the types list and the
		/// family combo use Enabled, so the flag is inverted for them. Up-down and text fields use
		/// ReadOnly, and the price fields go through SetTxtCtrlReadOnly. cbVendor is not changed
		/// here; LoadFrame sets its Enabled state per record.
		/// </summary>
		public override void DisableControls(bool disable)
		{
			this.chkDiscontinued.Enabled = !disable;
			this.chkUnavail.Enabled = !disable;
			this.updwnFrameWidth.ReadOnly = disable;
			this.updwnRabbetHeight.ReadOnly = disable;
			this.updwnRabbetWidth.ReadOnly = disable;
			this.txtDescription.ReadOnly = disable;
			this.txtLocation.ReadOnly = disable;
			this.lbTypes.Enabled = !disable;
			this.txtCostUserDef.ReadOnly = disable;
			this.cbFamily.Enabled = !disable;
			SetTxtCtrlReadOnly(this.txtCostBox, disable);
			this.updwnBoxQty.ReadOnly = disable;
			SetTxtCtrlReadOnly(this.txtCostChop, disable);
			SetTxtCtrlReadOnly(this.txtCostJoin, disable);
			SetTxtCtrlReadOnly(this.txtCostLength, disable);
			SetTxtCtrlReadOnly(this.txtCostStraight, disable);
		}
		#endregion
		#region Load/Fill

		/// <summary>
		/// Rebuilds the list view from every entry in the FramesFull cache; a null cache is treated
		/// like an empty one.
		/// </summary>
		private void FillFrames()
		{
			ProductCacheItem selectedItem = null;

			// The current selection is captured before the list is rebuilt, so the same record can
			// be reselected afterwards.
			if (this.lvRecords.SelectedIndices.Count > 0 && this.lvRecords.SelectedItems[0] != null)
				selectedItem = this.lvRecords.SelectedItems[0].CacheItem as ProductCacheItem;

			List<WizRecordListItem> frames = new List<WizRecordListItem>();
			if (ProductGlobals.FramesFull.Cache != null)
			{
				foreach (ProductCacheItem ci in ProductGlobals.FramesFull.Cache)
				{
					frames.Add(GetNewRecordListItem(ci, null));
				}
			}

			this.lvRecords.Items.Clear();
			// On an empty cache the list is left cleared with nothing selected, and no index is
			// added.
			if (frames.Count == 0)
				return;

			this.lvRecords.AddItems(frames.ToArray());

			// The list is sorted before the index lookup below, so selIndex refers to the row's
			// sorted position.
			this.lvRecords.Sort();

			//Select the item in the list that was being edited before the grid was cleared
			int selIndex = (selectedItem == null) ? 0 : this.lvRecords.IndexOfCacheItem(selectedItem);
			this.lvRecords.SelectedIndices.Add(selIndex);
			this.lvRecords.EnsureVisible(selIndex);
		}
		private void SetCostVisibles()
		{
			// Cost fields are shown if either the Advanced Pricing or the Green Glass licence is
			// present. The false argument is passed to both checks alike.
			bool isVisible = LicenseVerification.IsLicensed(WizProductCode.AdvancedPricingModule, TimeoutCheckEvent.PopupDialogs, false) || LicenseVerification.IsLicensed(WizProductCode.GreenGlassModule, TimeoutCheckEvent.PopupDialogs, false);
			// All six price fields, their labels and the shared lblCosts heading follow the same
			// flag.
			this.txtCostBox.Visible = isVisible;
			this.txtCostChop.Visible = isVisible;
			this.txtCostJoin.Visible = isVisible;
			this.txtCostLength.Visible = isVisible;
			this.txtCostStraight.Visible = isVisible;
			this.txtCostUserDef.Visible = isVisible;
			this.lblCosts.Visible = isVisible;
			this.lblBoxCost.Visible = isVisible;
			this.lblChopCost.Visible = isVisible;
			this.lblJoinCost.Visible = isVisible;
			this.lblLengthCost.Visible = isVisible;
			this.lblStraightCutCost.Visible = isVisible;
			this.lblUserDefinedCost.Visible = isVisible;
		}
		#endregion
		#region Add/Remove/Save
		/// <summary>
		/// Creates an unsaved frame with a placeholder vendor SKU from locale string 17930 and
		/// Vendor as its primary SKU type. It is shown as the last row and loaded into the
		/// controls. Its ID is not yet valid, so SaveRecord adds it to FramesFull on the first
		/// save, and RemoveRecord takes its no-ID branch.
		/// </summary>
		public override bool AddRecord()
		{
			TFrameRec frame = new TFrameRec();
			frame.VendorSKU = Localization.GetLocaleString(17930);
			frame.PrimarySKUType = Torriro.Common.Core.Types.SKU.Vendor.instance;
			TVendorRec vendor = this.cbVendor.SelectedItem as TVendorRec;
			// With no vendor selected the new record gets Guid.Empty for both vendor and
			// manufacturer. The same vendor ID fills both fields.
			frame.vendorID = (vendor == null) ? Guid.Empty : vendor.ID.Value;
			frame.manufacturerID = (vendor == null) ? Guid.Empty : vendor.ID.Value;
			frame.vendorRec = vendor;

			ProductCacheItem cacheItem = new ProductCacheItem(frame);
			// The record is passed in here, so LoadRecord finds item.Record already set and goes
			// straight to LoadFrame without a store lookup.
			WizRecordListItem item = GetNewRecordListItem(cacheItem, frame);

			this.lvRecords.AddItem(item);
			// The new item is appended last, so the last index is selected. This relies on AddItem
			// not re-sorting the list.
			this.lvRecords.SelectedIndices.Add(this.lvRecords.Items.Count - 1);
			this.lvRecords.EnsureVisible(this.lvRecords.Items.Count - 1);

			LoadRecord(item);
			this.txtDescription.Focus();

			return true;
		}
		/// <summary>
		/// The record is fetched lazily. The stores are queried only while the list item has no
		/// Record, and the result is kept on the item for later loads. The cloud copy wins when
		/// there is no local product, or when the cloud UpdateDT is later than the local one. Equal
		/// UpdateDT values, or no cloud product, keep the local copy converted by
		/// ProductPocoToProductRec.
		/// </summary>
		protected override void LoadRecord(WizRecordListItem item)
		{
			if (item == null)
				throw new ArgumentNullException("item");

			if (item.Record == null)
			{
				ProductCacheItem cacheItem = item.CacheItem as ProductCacheItem;
				ProductPocoList list = new ProductPocoList();
				ProductPoco product = list.FindProduct(cacheItem.ID);
				TProductRec cloudProd = ProductGlobals.GetCloudProduct(cacheItem.ID);

				//check for are there any item in cloud product that have updatedt not updated
				//if updatedt for cloud product was not updated then take commonworks product
				//else take cloud product.
				if (product == null || (cloudProd != null && cloudProd.UpdateDT > product.UpdateDT))
				{
					// The local-only fields (user SKU, location, quantity on hand, minimum order
					// quantity) are copied onto the cloud record before it replaces the local one.
					// Without this, a newer cloud record would wipe stock levels kept only in the
					// local store.
					if (product != null)
						MergeProduct(product, cloudProd);

					item.Record = cloudProd;
					// The chosen cloud record is written back locally at once. A later load then
					// finds the local copy with the same UpdateDT and takes the else branch
					// instead of merging again.
					ProductGlobals.SaveLocalProduct(item.Record as TFrameRec);
				}
				else
				{
					item.Record = ProductGlobals.ProductPocoToProductRec(product);
				}
			}

			// The as cast gives null for a record that is not a TFrameRec, and LoadFrame then
			// returns without touching the controls.
			LoadFrame(item.Record as TFrameRec);
		}
		/// <summary>
		/// Returns true when the record is removed and false when the built-in identity check
		/// blocks the delete. A missing Record is loaded with ProductGlobals.GetProduct, not
		/// through the merge path of LoadRecord, because the ID and InsertByID checks below need
		/// it.
		/// </summary>
		protected override bool RemoveRecord(WizRecordListItem item)
		{
			if (item.Record == null)
			{
				ProductCacheItem cacheItem = item.CacheItem as ProductCacheItem;
				item.Record = ProductGlobals.GetProduct(cacheItem.ID);
			}

			TFrameRec frame = item.Record as TFrameRec;
			// A record without a valid ID was never saved locally, so only its list cache entry is
			// dropped. The store and SKU deletes below are skipped.
			if (!frame.HasValidID)
			{
				return ProductGlobals.FramesFull.Cache.Remove(item.CacheItem as ProductCacheItem);
			}
			// Items inserted under the built-in TORRIRO identity cannot be deleted. The message is
			// shown and false leaves the record in place.
			if (frame.InsertByID == Torriro.Common.Core.Types.TORRIRO.guid)
			{
				MessageBox.Show(Localization.GetLocaleString(2230), Localization.GetLocaleString(15367));
				return false;
			}

			// Each delete is guarded by a lookup, so a product missing from one store still gets
			// removed from the others.
			ProductPocoList list = new ProductPocoList();
			if (list.FindProduct(frame.ID.Value) != null)
				list.DeleteProduct(frame.ID.Value);

			SkuCache skuCache = new SkuCache();
			if (skuCache.FindSku(frame.ID.Value) != null)
				skuCache.DeleteSku(frame.ID.Value);

			// The record is removed from both FramesFull and Frames caches. Removing it from only
			// one would leave it visible in whichever list reads the other cache.
			DBCacheItem dbCacheItem = ProductGlobals.FramesFull.Cache.Find(ci => ci.ID == frame.ID);
			if (dbCacheItem != null)
				ProductGlobals.FramesFull.Cache.Remove(dbCacheItem);

			dbCacheItem = ProductGlobals.Frames.Cache.Find(ci => ci.ID == frame.ID);
			if (dbCacheItem != null)
				ProductGlobals.Frames.Cache.Remove(dbCacheItem);

			return true;
		}

		/// <summary>
		/// Order: controls into the record, record into the cache item, category, FramesFull add
		/// for a new record, list row data, then the store save and the ID copy.
		/// </summary>
		protected override bool SaveRecord(WizRecordListItem item)
		{
			if (item == null)
				throw new ArgumentNullException("item");

			TFrameRec frame = item.Record as TFrameRec;
			UpdateFrame(frame);

			ProductCacheItem cacheItem = item.CacheItem as ProductCacheItem;
			UpdateCacheItem(cacheItem, frame);
			// The category is set only when none exists yet, so an existing Frame/Fillet category
			// is not flipped by later edits.
			SetMaterialCategory(cacheItem, frame.IsFillet);

			// A new record is added to FramesFull only on its first save, while its ID is still
			// invalid. This check must stay before SaveLocalProduct, which may assign the ID, or
			// re-saves would add duplicates.
			if (!frame.HasValidID)
				ProductGlobals.FramesFull.Cache.Add(cacheItem);

			// The visible row data is rebuilt from the updated cache item before the store save,
			// so the list shows the edits even if saving returns false.
			item.DataItem = GetRecordListDataItemArray(cacheItem, true);
			bool saved = ProductGlobals.SaveLocalProduct(frame);
			// The cache item was made before the record had an ID; it takes the ID the save gave.
			cacheItem.ID = Framework.ToGuid(frame.ID);
			return saved;
		}
		#endregion
		#region DataBinding/Controls
		/// <summary>
		/// The base clears the shared controls, and this override resets only the frame-specific
		/// ones. Cost fields go to empty text, not the designer's "0.00".
		/// </summary>
		public override void ClearControls()
		{
			// IsLoading suppresses change notifications while fields are reset to zero and empty.
			this.IsLoading = true;
			base.ClearControls();
			this.chkUnavail.Checked = false;
			this.chkDiscontinued.Checked = false;
			this.updwnBoxQty.Value = 0;
			this.updwnFrameWidth.Value = 0;
			this.updwnRabbetHeight.Value = 0;
			this.updwnRabbetWidth.Value = 0;
			this.txtCostBox.Text = string.Empty;
			this.txtCostChop.Text = string.Empty;
			this.txtCostJoin.Text = string.Empty;
			this.txtCostLength.Text = string.Empty;
			this.txtCostStraight.Text = string.Empty;
			this.txtCostUserDef.Text = string.Empty;
			this.IsLoading = false;
		}
		private void LoadFrame(TFrameRec frame)
		{
			if (frame == null)
				return;

			// IsLoading stays true while controls are filled so ValueChanged does not raise
			// OnRecordChanged. The finally block resets it even if loading throws.
			IsLoading = true;
			try
			{
				lblRecName.Text = frame.PrimarySKU;

				this.updwnBoxQty.Value = frame.BoxQuantity;
				// Subscribed products, and users without edit permission, get read-only fields.
				// This repeats per record because it depends on each frame.
				SetTxtCtrlReadOnly(this.txtCostBox, frame.IsSubscribedProduct || !HasEditPermission);
				this.updwnBoxQty.ReadOnly = frame.IsSubscribedProduct || !HasEditPermission;
				SetTxtCtrlReadOnly(this.txtCostChop, frame.IsSubscribedProduct || !HasEditPermission);
				SetTxtCtrlReadOnly(this.txtCostJoin, frame.IsSubscribedProduct || !HasEditPermission);
				SetTxtCtrlReadOnly(this.txtCostLength, frame.IsSubscribedProduct || !HasEditPermission);
				SetTxtCtrlReadOnly(this.txtCostStraight, frame.IsSubscribedProduct || !HasEditPermission);
				// The vendor combo and the types list use Enabled, so the condition is inverted.
				// They are enabled only when the product is not subscribed and the user may edit.
				this.cbVendor.Enabled = !frame.IsSubscribedProduct && HasEditPermission;
				SetTxtCtrlReadOnly(this.txtDescription, frame.IsSubscribedProduct || !HasEditPermission);
				this.updwnFrameWidth.ReadOnly = frame.IsSubscribedProduct || !HasEditPermission;
				this.updwnRabbetWidth.ReadOnly = frame.IsSubscribedProduct || !HasEditPermission;
				this.updwnRabbetHeight.ReadOnly = frame.IsSubscribedProduct || !HasEditPermission;
				this.lbTypes.Enabled = !frame.IsSubscribedProduct && HasEditPermission;

				// The vendor selection is cleared to -1 when the frame has no vendor record;
				// otherwise FindRecordIndex locates its entry in the combo.
				this.cbVendor.SelectedIndex = (frame.vendorRec != null) ? FindRecordIndex(this.cbVendor, frame.vendorRec) : -1;
				this.txtDescription.Text = frame.Description;
				this.txtLocation.Text = frame.Location;
				this.updwnFrameWidth.Value = frame.Width;
				// The rabbet height control maps to frame.Height, and UpdateFrame writes it back
				// to the same field.
				this.updwnRabbetHeight.Value = frame.Height;
				this.updwnRabbetWidth.Value = frame.RabbetWidth;

				this.ucSKUList1.SetSKUSelection(frame, this.HasEditPermission);

				LoadStyleTypes(frame);

				this.ucProductImage1.LoadTexture(frame);
				this.chkDiscontinued.Checked = frame.Discontinued;
				this.chkUnavail.Checked = frame.Unavailable;
			}
			finally
			{
				IsLoading = false;
			}
		}
		/// <summary>
		/// Copies the control values into the frame. It returns false only for a null frame, and
		/// SaveRecord does not read the result.
		/// </summary>
		private bool UpdateFrame(TFrameRec frame)
		{
			if (frame == null)
				return false;

			TVendorRec vendor = this.cbVendor.SelectedItem as TVendorRec;
			// A selected vendor is dereferenced without a check; the vendor combo is registered as
			// a required field in SetRequiredFields.
			frame.vendorID = vendor.ID.Value;
			// As in AddRecord, the manufacturer is set to the selected vendor.
			frame.manufacturerID = vendor.ID.Value;
			frame.vendorRec = vendor;

			// Each save stamps the record with the current business space ID.
			frame.BusinessSpaceID = CommonGlobals.CurrentBusinessSpaceID;
			// The primary SKU comes from the combo's Text, so a typed value counts as well as a
			// list selection.
			frame.PrimarySKU = this.ucSKUList1.cbPrimarySKU.Text;
			frame.Description = this.txtDescription.Text;
			frame.Location = this.txtLocation.Text;
			frame.Discontinued = this.chkDiscontinued.Checked;
			frame.Unavailable = this.chkUnavail.Checked;
			// The up-down values are converted to float, and box quantity to int, to match the
			// record's field types.
			frame.Width = this.updwnFrameWidth.Value.ToFloat();
			frame.RabbetWidth = this.updwnRabbetWidth.Value.ToFloat();
			frame.Height = this.updwnRabbetHeight.Value.ToFloat();
			frame.BoxQuantity = this.updwnBoxQty.Value.ToInt();

			UpdateStyleTypes(frame);
			this.ucSKUList1.UpdateProductSKUs(frame);
			this.ucProductImage1.UpdateProductImage(frame);

			return true;
		}
		/// <summary>
		/// Writes into cloudProd in place; LoadRecord then stores and saves that same object.
		/// </summary>
		private void MergeProduct(ProductPoco product, TProductRec cloudProd)
		{
			cloudProd.UserDefinedSKU = product.UserDefSku;
			cloudProd.Location = product.Location;
			cloudProd.QuantityOnHand = product.QuantityOnHand;
			cloudProd.MinimumQty = product.MinimumOrderQty;
		}
		/// <summary>
		/// Refreshes the list-row fields of the cache item from the frame. Vendor and manufacturer
		/// names both come from vendorRec.CompanyName, so vendorRec must already be set;
		/// UpdateFrame sets it earlier in SaveRecord.
		/// </summary>
		private void UpdateCacheItem(ProductCacheItem cacheItem, TFrameRec frame)
		{
			cacheItem.Sku = frame.PrimarySKU;
			cacheItem.Description = frame.Description;
			cacheItem.VendorName = frame.vendorRec.CompanyName;
			cacheItem.ManufacturerName = frame.vendorRec.CompanyName;
			cacheItem.Width = frame.Width;
			cacheItem.ImageID = frame.imageID;
			cacheItem.Unavailable = frame.Unavailable;
			cacheItem.Discontinued = frame.Discontinued;
		}
		/// <summary>
		/// Example: a frame first saved with IsFillet true gets the Fillet category. If IsFillet is
		/// later cleared, the category stays Fillet because it is no longer null.
		/// </summary>
		private void SetMaterialCategory(ProductCacheItem cacheItem, bool isFillet)
		{
			if (cacheItem.MaterialCategory == null)
			{
				if (isFillet)
					cacheItem.MaterialCategory = Torriro.Common.Core.Types.Ticket.MaterialCategory.Moulding.Fillet.instance;
				else
					cacheItem.MaterialCategory = Torriro.Common.Core.Types.Ticket.MaterialCategory.Moulding.Frame.instance;
			}
		}

		private void btnSKUSearch_Click(object sender, System.EventArgs e)
		{
		}
		private void edSKUSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter in the search box runs the same handler as the search button.
			if (e.KeyData == Keys.Enter)
				btnSKUSearch_Click(sender, new EventArgs());
		}

		/// <summary>
		/// All editable controls share this handler. Changes made during programmatic loading are
		/// ignored.
		/// </summary>
		private void ValueChanged(object sender, EventArgs e)
		{
			if (this.IsLoading)
				return;

			OnRecordChanged();
		}

		/// <summary>
		/// F1 or a help request on the screen opens the help console with locale string 58005.
		/// </summary>
		private void ProductsFrames_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(58005));
		}
		#endregion
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is released only when disposing is true, and base disposal
			// runs in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();

				}
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtCostStraight = new Torriro.Common.Controls.WizPriceEdit2();
			this.txtCostJoin = new Torriro.Common.Controls.WizPriceEdit2();
			this.lblStraightCutCost = new System.Windows.Forms.Label();
			this.txtCostBox = new Torriro.Common.Controls.WizPriceEdit2();
			this.lblJoinCost = new System.Windows.Forms.Label();
			this.lblBoxCost = new System.Windows.Forms.Label();
			this.txtCostChop = new Torriro.Common.Controls.WizPriceEdit2();
			this.lblLengthCost = new System.Windows.Forms.Label();
			this.lblChopCost = new System.Windows.Forms.Label();
			this.txtCostLength = new Torriro.Common.Controls.WizPriceEdit2();
			this.lblUserDefinedCost = new System.Windows.Forms.Label();
			this.txtCostUserDef = new Torriro.Common.Controls.WizPriceEdit2();
			this.lblBoxQty = new System.Windows.Forms.Label();
			this.lblFrameWidth = new System.Windows.Forms.Label();
			this.updwnBoxQty = new Torriro.Common.Controls.WizUpDown2();
			this.updwnFrameWidth = new Torriro.Common.Controls.WizUpDown2();
			this.lblRabbetWidth = new System.Windows.Forms.Label();
			this.updwnRabbetWidth = new Torriro.Common.Controls.WizUpDown2();
			this.lblRabbetHeight = new System.Windows.Forms.Label();
			this.updwnRabbetHeight = new Torriro.Common.Controls.WizUpDown2();
			this.label6 = new System.Windows.Forms.Label();
			this.pnlFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblVendor
			// 
			this.lblVendor.Size = new System.Drawing.Size(62, 16);
			this.lblVendor.Text = "Vendor*:";
			// 
			// chkDiscontinued
			// 
			this.chkDiscontinued.TabStop = false;
			// 
			// chkUnavail
			// 
			this.chkUnavail.TabStop = false;
			// 
			// ucProductImage1
			// 
			this.ucProductImage1.TabIndex = 13;
			this.ucProductImage1.TabStop = false;
			// 
			// cbVendor
			// 
			this.cbVendor.Size = new System.Drawing.Size(222, 24);
			this.cbVendor.TabIndex = 1;
			// 
			// ucSKUList1
			// 
			this.ucSKUList1.TabIndex = 0;
			// 
			// txtDescription
			// 
			this.txtDescription.TabIndex = 2;
			// 
			// txtLocation
			// 
			this.txtLocation.TabIndex = 3;
			// 
			// cbFamily
			// 
			this.cbFamily.Size = new System.Drawing.Size(222, 24);
			this.cbFamily.TabIndex = 4;
			// 
			// lbTypes
			// 
			this.lbTypes.TabIndex = 12;
			this.lbTypes.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
			// 
			// cbSearchVendor
			// 
			this.cbSearchVendor.Size = new System.Drawing.Size(175, 24);
			// 
			// lvRecords
			// 
			this.lvRecords.TabStop = false;
			// 
			// txtCostStraight
			// 
			this.txtCostStraight.BackColor = System.Drawing.SystemColors.Control;
			this.txtCostStraight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCostStraight.FocusColor = System.Drawing.Color.LemonChiffon;
			this.txtCostStraight.Location = new System.Drawing.Point(647, 477);
			this.txtCostStraight.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCostStraight.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCostStraight.Name = "txtCostStraight";
			this.txtCostStraight.PriceFormat = "#,##0.00";
			this.txtCostStraight.ReadOnly = true;
			this.txtCostStraight.Size = new System.Drawing.Size(94, 23);
			this.txtCostStraight.TabIndex = 18;
			this.txtCostStraight.Text = "0.00";
			this.txtCostStraight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCostStraight.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// txtCostJoin
			// 
			this.txtCostJoin.BackColor = System.Drawing.SystemColors.Control;
			this.txtCostJoin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCostJoin.FocusColor = System.Drawing.Color.LemonChiffon;
			this.txtCostJoin.Location = new System.Drawing.Point(647, 390);
			this.txtCostJoin.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCostJoin.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCostJoin.Name = "txtCostJoin";
			this.txtCostJoin.PriceFormat = "#,##0.00";
			this.txtCostJoin.ReadOnly = true;
			this.txtCostJoin.Size = new System.Drawing.Size(94, 23);
			this.txtCostJoin.TabIndex = 15;
			this.txtCostJoin.Text = "0.00";
			this.txtCostJoin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCostJoin.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// lblStraightCutCost
			// 
			this.lblStraightCutCost.AutoSize = true;
			this.lblStraightCutCost.Location = new System.Drawing.Point(539, 479);
			this.lblStraightCutCost.Name = "lblStraightCutCost";
			this.lblStraightCutCost.Size = new System.Drawing.Size(82, 16);
			this.lblStraightCutCost.TabIndex = 10;
			this.lblStraightCutCost.Text = "Straight-Cut:";
			// 
			// txtCostBox
			// 
			this.txtCostBox.BackColor = System.Drawing.SystemColors.Control;
			this.txtCostBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCostBox.FocusColor = System.Drawing.Color.LemonChiffon;
			this.txtCostBox.Location = new System.Drawing.Point(647, 448);
			this.txtCostBox.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCostBox.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCostBox.Name = "txtCostBox";
			this.txtCostBox.PriceFormat = "#,##0.00";
			this.txtCostBox.ReadOnly = true;
			this.txtCostBox.Size = new System.Drawing.Size(94, 23);
			this.txtCostBox.TabIndex = 17;
			this.txtCostBox.Text = "0.00";
			this.txtCostBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCostBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// lblJoinCost
			// 
			this.lblJoinCost.AutoSize = true;
			this.lblJoinCost.Location = new System.Drawing.Point(539, 392);
			this.lblJoinCost.Name = "lblJoinCost";
			this.lblJoinCost.Size = new System.Drawing.Size(35, 16);
			this.lblJoinCost.TabIndex = 8;
			this.lblJoinCost.Text = "Join:";
			// 
			// lblBoxCost
			// 
			this.lblBoxCost.AutoSize = true;
			this.lblBoxCost.Location = new System.Drawing.Point(539, 450);
			this.lblBoxCost.Name = "lblBoxCost";
			this.lblBoxCost.Size = new System.Drawing.Size(33, 16);
			this.lblBoxCost.TabIndex = 7;
			this.lblBoxCost.Text = "Box:";
			// 
			// txtCostChop
			// 
			this.txtCostChop.BackColor = System.Drawing.SystemColors.Control;
			this.txtCostChop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCostChop.FocusColor = System.Drawing.Color.LemonChiffon;
			this.txtCostChop.Location = new System.Drawing.Point(647, 419);
			this.txtCostChop.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCostChop.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCostChop.Name = "txtCostChop";
			this.txtCostChop.PriceFormat = "#,##0.00";
			this.txtCostChop.ReadOnly = true;
			this.txtCostChop.Size = new System.Drawing.Size(94, 23);
			this.txtCostChop.TabIndex = 16;
			this.txtCostChop.Text = "0.00";
			this.txtCostChop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCostChop.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// lblLengthCost
			// 
			this.lblLengthCost.AutoSize = true;
			this.lblLengthCost.Location = new System.Drawing.Point(539, 363);
			this.lblLengthCost.Name = "lblLengthCost";
			this.lblLengthCost.Size = new System.Drawing.Size(51, 16);
			this.lblLengthCost.TabIndex = 11;
			this.lblLengthCost.Text = "Length:";
			// 
			// lblChopCost
			// 
			this.lblChopCost.AutoSize = true;
			this.lblChopCost.Location = new System.Drawing.Point(539, 421);
			this.lblChopCost.Name = "lblChopCost";
			this.lblChopCost.Size = new System.Drawing.Size(42, 16);
			this.lblChopCost.TabIndex = 9;
			this.lblChopCost.Text = "Chop:";
			// 
			// txtCostLength
			// 
			this.txtCostLength.BackColor = System.Drawing.SystemColors.Control;
			this.txtCostLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCostLength.FocusColor = System.Drawing.Color.LemonChiffon;
			this.txtCostLength.Location = new System.Drawing.Point(647, 361);
			this.txtCostLength.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCostLength.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCostLength.Name = "txtCostLength";
			this.txtCostLength.PriceFormat = "#,##0.00";
			this.txtCostLength.ReadOnly = true;
			this.txtCostLength.Size = new System.Drawing.Size(94, 23);
			this.txtCostLength.TabIndex = 14;
			this.txtCostLength.Text = "0.00";
			this.txtCostLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCostLength.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			// 
			// lblUserDefinedCost
			// 
			this.lblUserDefinedCost.AutoSize = true;
			this.lblUserDefinedCost.Location = new System.Drawing.Point(539, 508);
			this.lblUserDefinedCost.Name = "lblUserDefinedCost";
			this.lblUserDefinedCost.Size = new System.Drawing.Size(86, 16);
			this.lblUserDefinedCost.TabIndex = 12;
			this.lblUserDefinedCost.Text = "User Defined:";
			// 
			// txtCostUserDef
			// 
			this.txtCostUserDef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCostUserDef.FocusColor = System.Drawing.Color.LemonChiffon;
			this.txtCostUserDef.Location = new System.Drawing.Point(647, 506);
			this.txtCostUserDef.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCostUserDef.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.txtCostUserDef.Name = "txtCostUserDef";
			this.txtCostUserDef.PriceFormat = "#,##0.00";
			this.txtCostUserDef.Size = new System.Drawing.Size(94, 23);
			this.txtCostUserDef.TabIndex = 19;
			this.txtCostUserDef.Text = "0.00";
			this.txtCostUserDef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCostUserDef.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
			this.txtCostUserDef.ValueChanged += new System.EventHandler(this.ValueChanged);
			// 
			// lblBoxQty
			// 
			this.lblBoxQty.AutoSize = true;
			this.lblBoxQty.BackColor = System.Drawing.Color.Transparent;
			this.lblBoxQty.Location = new System.Drawing.Point(309, 287);
			this.lblBoxQty.Name = "lblBoxQty";
			this.lblBoxQty.Size = new System.Drawing.Size(56, 16);
			this.lblBoxQty.TabIndex = 6;
			this.lblBoxQty.Text = "Box Qty:";
			// 
			// lblFrameWidth
			// 
			this.lblFrameWidth.AutoSize = true;
			this.lblFrameWidth.BackColor = System.Drawing.Color.Transparent;
			this.lblFrameWidth.Location = new System.Drawing.Point(309, 200);
			this.lblFrameWidth.Name = "lblFrameWidth";
			this.lblFrameWidth.Size = new System.Drawing.Size(54, 16);
			this.lblFrameWidth.TabIndex = 10;
			this.lblFrameWidth.Text = "Width*:";
			// 
			// updwnBoxQty
			// 
			this.updwnBoxQty.AltIncrement = 0.01F;
			this.updwnBoxQty.BackColor = System.Drawing.SystemColors.Control;
			this.updwnBoxQty.ButtonsUseParentFont = false;
			this.updwnBoxQty.ButtonWidth = 18;
			this.updwnBoxQty.CtrlIncrement = 5F;
			this.updwnBoxQty.Increment = 1F;
			this.updwnBoxQty.IntegerOnly = false;
			this.updwnBoxQty.Location = new System.Drawing.Point(417, 285);
			this.updwnBoxQty.MaximumValue = 1000000F;
			this.updwnBoxQty.MinimumValue = 0F;
			this.updwnBoxQty.Name = "updwnBoxQty";
			this.updwnBoxQty.ReadOnly = true;
			this.updwnBoxQty.SelectionLength = 0;
			this.updwnBoxQty.Size = new System.Drawing.Size(94, 23);
			this.updwnBoxQty.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Horizontal;
			this.updwnBoxQty.TabIndex = 8;
			this.updwnBoxQty.Value = 0F;
			this.updwnBoxQty.ValueString = "0";
			this.updwnBoxQty.ValueChanged += new System.EventHandler(this.ValueChanged);
			// 
			// updwnFrameWidth
			// 
			this.updwnFrameWidth.AltIncrement = 0.01F;
			this.updwnFrameWidth.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.updwnFrameWidth.ButtonsUseParentFont = false;
			this.updwnFrameWidth.ButtonWidth = 18;
			this.updwnFrameWidth.CtrlIncrement = 0.25F;
			this.updwnFrameWidth.Increment = 0.0625F;
			this.updwnFrameWidth.IntegerOnly = false;
			this.updwnFrameWidth.Location = new System.Drawing.Point(417, 198);
			this.updwnFrameWidth.MaximumValue = 1000000F;
			this.updwnFrameWidth.MinimumValue = 0F;
			this.updwnFrameWidth.Name = "updwnFrameWidth";
			this.updwnFrameWidth.ReadOnly = false;
			this.updwnFrameWidth.SelectionLength = 0;
			this.updwnFrameWidth.Size = new System.Drawing.Size(94, 23);
			this.updwnFrameWidth.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Horizontal;
			this.updwnFrameWidth.TabIndex = 5;
			this.updwnFrameWidth.Value = 0F;
			this.updwnFrameWidth.ValueString = "0";
			this.updwnFrameWidth.ValueChanged += new System.EventHandler(this.ValueChanged);
			// 
			// lblRabbetWidth
			// 
			this.lblRabbetWidth.AutoSize = true;
			this.lblRabbetWidth.BackColor = System.Drawing.Color.Transparent;
			this.lblRabbetWidth.Location = new System.Drawing.Point(309, 229);
			this.lblRabbetWidth.Name = "lblRabbetWidth";
			this.lblRabbetWidth.Size = new System.Drawing.Size(90, 16);
			this.lblRabbetWidth.TabIndex = 11;
			this.lblRabbetWidth.Text = "Rabbet Width:";
			// 
			// updwnRabbetWidth
			// 
			this.updwnRabbetWidth.AltIncrement = 0.01F;
			this.updwnRabbetWidth.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.updwnRabbetWidth.ButtonsUseParentFont = false;
			this.updwnRabbetWidth.ButtonWidth = 18;
			this.updwnRabbetWidth.CtrlIncrement = 0.25F;
			this.updwnRabbetWidth.Increment = 0.0625F;
			this.updwnRabbetWidth.IntegerOnly = false;
			this.updwnRabbetWidth.Location = new System.Drawing.Point(417, 227);
			this.updwnRabbetWidth.MaximumValue = 1000000F;
			this.updwnRabbetWidth.MinimumValue = 0F;
			this.updwnRabbetWidth.Name = "updwnRabbetWidth";
			this.updwnRabbetWidth.ReadOnly = false;
			this.updwnRabbetWidth.SelectionLength = 0;
			this.updwnRabbetWidth.Size = new System.Drawing.Size(94, 23);
			this.updwnRabbetWidth.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Horizontal;
			this.updwnRabbetWidth.TabIndex = 6;
			this.updwnRabbetWidth.Value = 0F;
			this.updwnRabbetWidth.ValueString = "0";
			this.updwnRabbetWidth.ValueChanged += new System.EventHandler(this.ValueChanged);
			// 
			// lblRabbetHeight
			// 
			this.lblRabbetHeight.AutoSize = true;
			this.lblRabbetHeight.BackColor = System.Drawing.Color.Transparent;
			this.lblRabbetHeight.Location = new System.Drawing.Point(309, 258);
			this.lblRabbetHeight.Name = "lblRabbetHeight";
			this.lblRabbetHeight.Size = new System.Drawing.Size(93, 16);
			this.lblRabbetHeight.TabIndex = 15;
			this.lblRabbetHeight.Text = "Rabbet Height:";
			// 
			// updwnRabbetHeight
			// 
			this.updwnRabbetHeight.AltIncrement = 0.01F;
			this.updwnRabbetHeight.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.updwnRabbetHeight.ButtonsUseParentFont = false;
			this.updwnRabbetHeight.ButtonWidth = 18;
			this.updwnRabbetHeight.CtrlIncrement = 0.25F;
			this.updwnRabbetHeight.Increment = 0.0625F;
			this.updwnRabbetHeight.IntegerOnly = false;
			this.updwnRabbetHeight.Location = new System.Drawing.Point(417, 256);
			this.updwnRabbetHeight.MaximumValue = 1000000F;
			this.updwnRabbetHeight.MinimumValue = 0F;
			this.updwnRabbetHeight.Name = "updwnRabbetHeight";
			this.updwnRabbetHeight.ReadOnly = false;
			this.updwnRabbetHeight.SelectionLength = 0;
			this.updwnRabbetHeight.Size = new System.Drawing.Size(94, 23);
			this.updwnRabbetHeight.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Horizontal;
			this.updwnRabbetHeight.TabIndex = 7;
			this.updwnRabbetHeight.Value = 0F;
			this.updwnRabbetHeight.ValueString = "0";
			this.updwnRabbetHeight.ValueChanged += new System.EventHandler(this.ValueChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(93, 16);
			this.label6.TabIndex = 0;
			this.label6.Text = "Select Vendor:";
			// 
			// ProductsFrames
			// 
			this.Controls.Add(this.lblFrameWidth);
			this.Controls.Add(this.updwnFrameWidth);
			this.Controls.Add(this.txtCostStraight);
			this.Controls.Add(this.txtCostJoin);
			this.Controls.Add(this.lblStraightCutCost);
			this.Controls.Add(this.txtCostBox);
			this.Controls.Add(this.lblJoinCost);
			this.Controls.Add(this.lblBoxCost);
			this.Controls.Add(this.txtCostChop);
			this.Controls.Add(this.lblLengthCost);
			this.Controls.Add(this.lblChopCost);
			this.Controls.Add(this.lblRabbetWidth);
			this.Controls.Add(this.txtCostLength);
			this.Controls.Add(this.lblUserDefinedCost);
			this.Controls.Add(this.txtCostUserDef);
			this.Controls.Add(this.updwnRabbetWidth);
			this.Controls.Add(this.lblBoxQty);
			this.Controls.Add(this.updwnBoxQty);
			this.Controls.Add(this.lblRabbetHeight);
			this.Controls.Add(this.updwnRabbetHeight);
			this.Name = "ProductsFrames";
			this.Load += new System.EventHandler(this.ProductsFrames_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ProductsFrames_HelpRequested);
			this.Controls.SetChildIndex(this.lblCosts, 0);
			this.Controls.SetChildIndex(this.pnlFilter, 0);
			this.Controls.SetChildIndex(this.lblFamily, 0);
			this.Controls.SetChildIndex(this.lblLocation, 0);
			this.Controls.SetChildIndex(this.ucProductImage1, 0);
			this.Controls.SetChildIndex(this.lblDescription, 0);
			this.Controls.SetChildIndex(this.lbTypes, 0);
			this.Controls.SetChildIndex(this.cbFamily, 0);
			this.Controls.SetChildIndex(this.txtLocation, 0);
			this.Controls.SetChildIndex(this.txtDescription, 0);
			this.Controls.SetChildIndex(this.ucSKUList1, 0);
			this.Controls.SetChildIndex(this.lblVendor, 0);
			this.Controls.SetChildIndex(this.cbVendor, 0);
			this.Controls.SetChildIndex(this.updwnRabbetHeight, 0);
			this.Controls.SetChildIndex(this.lblRabbetHeight, 0);
			this.Controls.SetChildIndex(this.updwnBoxQty, 0);
			this.Controls.SetChildIndex(this.lblBoxQty, 0);
			this.Controls.SetChildIndex(this.updwnRabbetWidth, 0);
			this.Controls.SetChildIndex(this.txtCostUserDef, 0);
			this.Controls.SetChildIndex(this.lblUserDefinedCost, 0);
			this.Controls.SetChildIndex(this.txtCostLength, 0);
			this.Controls.SetChildIndex(this.lblRabbetWidth, 0);
			this.Controls.SetChildIndex(this.lblChopCost, 0);
			this.Controls.SetChildIndex(this.lblLengthCost, 0);
			this.Controls.SetChildIndex(this.txtCostChop, 0);
			this.Controls.SetChildIndex(this.lblBoxCost, 0);
			this.Controls.SetChildIndex(this.lblJoinCost, 0);
			this.Controls.SetChildIndex(this.txtCostBox, 0);
			this.Controls.SetChildIndex(this.lblStraightCutCost, 0);
			this.Controls.SetChildIndex(this.txtCostJoin, 0);
			this.Controls.SetChildIndex(this.txtCostStraight, 0);
			this.Controls.SetChildIndex(this.updwnFrameWidth, 0);
			this.Controls.SetChildIndex(this.lblFrameWidth, 0);
			this.Controls.SetChildIndex(this.lvRecords, 0);
			this.Controls.SetChildIndex(this.lblRequiredFieldMsg, 0);
			this.Controls.SetChildIndex(this.chkDiscontinued, 0);
			this.Controls.SetChildIndex(this.lblRecName, 0);
			this.Controls.SetChildIndex(this.chkUnavail, 0);
			this.pnlFilter.ResumeLayout(false);
			this.pnlFilter.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
