/*
 * Provides an admin screen for editing matboard products, built on ProductBaseAdmin. Init loads
 * captions and vendors, then FillMats lists every MatsFull entry except fillets. Selecting a row
 * goes through LoadRecord, which resolves the full record from the local store or the cloud and
 * pushes it into the controls through LoadMatRec. SaveRecord pulls the controls back through
 * UpdateMatRec, refreshes the row's cache item and saves it locally, while RemoveRecord clears the
 * record from the stores and caches. The shared IsLoading flag brackets every programmatic write
 * to the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Products;
using Torriro.Common.Controls;
using static Torriro.Common.Imaging;
using Torriro.Common.Admin;
using static Torriro.Common.Framework;
using static Torriro.Common.Core.Types;
using Torriro.Common.UI;
using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.CM
{
    /// <exclude />
    public class ProductsMats : ProductBaseAdmin
    {
        /// <summary>
        /// Container disposed in Dispose; the colour swatch pbColor is created with it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Fraction-style editor stepping by 0.0625, ranging from 0 to 1000000, whose value
        /// UpdateMatRec copies into Thickness.
        /// </summary>
        private WizUpDown2 updwnMatThickness;
        private Label lblThickness;
        private Label lblSheetCost;
        /// <summary>
        /// Starts read-only and is shown only when SetCostVisibles finds a licence; LoadMatRec
        /// resets its read-only state for each record.
        /// </summary>
        private WizPriceEdit txtCostSheet;
        private Label lblUserDefinedCost;
        private WizPriceEdit txtCostUserDef;
        private WizPriceEdit txtCostBox;
        private Label lblBoxCost;
        private Label lblMatHeight;
        /// <summary>
        /// Width and height are both registered as required fields in SetRequiredFields.
        /// </summary>
        private WizUpDown2 updwnMatHeight;
        private Label lblMatWidth;
        private WizUpDown2 updwnMatWidth;
        private Label lblSizes;
        /// <summary>
        /// One-pixel grey line drawn under the Sizes heading; panel3 does the same under Thumbnail
        /// and panel4 under Color.
        /// </summary>
        private Panel panel2;
        private Label lblThumbnail;
        private Panel panel3;
        private Label lblRGBBlue;
        private Label lblRGBRed;
        private Label lblRGBGreen;
        /// <summary>
        /// The three RGB editors accept whole numbers from 0 to 255, and their values make up the
        /// mat's Rgb.
        /// </summary>
        private WizUpDown2 edBlue;
        private WizUpDown2 edGreen;
        private WizUpDown2 edRed;
        private Panel panel4;
        private Label lblRGBColor;
        /// <summary>
        /// 81-pixel square swatch, redrawn from the RGB editors by LoadMatRec and ValueChanged.
        /// </summary>
        private WizPictureBox pbColor;
        /// <summary>
        /// When true, LoadMatRec makes the description, size and cost editors read-only whatever
        /// the product's own state.
        /// </summary>
        private bool isSubscribed;

        #region Constructor
        /// <exclude />
        public ProductsMats()
        {
            InitializeComponent();

            // Ties the screen to the EditProducts permission.
            screenPermission = Types.Permission.EditProducts.instance;

            // The record list gets its own cache rather than MatsFull, and RemoveRecord clears
            // deleted entries from it as well as from the global caches.
            recordList = new TProductList();
            recordList.Cache = new DBCache();

            // Only matboard products from the shared MatsFull cache go into this screen's record
            // list.
            foreach (ProductCacheItem item in ProductGlobals.MatsFull.Cache)
            {
                if (item.Category == Types.Product.Matboard.instance)
                {
                    recordList.Cache.Add(item);
                }
            }

            // The one-pixel grey separator panels are sent behind the section labels that overlap
            // them.
            panel2.SendToBack();
            panel3.SendToBack();
        }
        #endregion

        #region Overrides

        /// <exclude />
        protected override void LoadCaptions()
        {
            // Base captions are set first so the labels below replace them.
            base.LoadCaptions();

            // Each caption is a locale string looked up by ID with a colon appended, replacing the
            // designer's fixed texts at runtime.
            lblVendor.Text = Localization.GetLocaleString(7093) + ":";
            lblThickness.Text = Localization.GetLocaleString(1408) + ":";
            lblSheetCost.Text = Localization.GetLocaleString(1734) + ":";
            lblUserDefinedCost.Text = Localization.GetLocaleString(17937) + ":";
            lblBoxCost.Text = Localization.GetLocaleString(17935) + ":";
            lblMatHeight.Text = Localization.GetLocaleString(17951) + ":";
            lblMatWidth.Text = Localization.GetLocaleString(17952) + ":";
            lblSizes.Text = Localization.GetLocaleString(519) + ":";
            lblThumbnail.Text = Localization.GetLocaleString(16786) + ":";

            // Edit Color
            lblRGBColor.Text = Localization.GetLocaleString(1419) + ":";
            lblRGBRed.Text = Localization.GetLocaleString(1584) + ":";
            lblRGBGreen.Text = Localization.GetLocaleString(1585) + ":";
            lblRGBBlue.Text = Localization.GetLocaleString(1586) + ":";
        }

        /// <summary>
        /// Fills the category list from the leaf subtypes of the mat material type. IsLoading is
        /// raised while filling so that ValueChanged handlers do not treat the fill as a user edit.
        /// </summary>
        private void ProductsMats_Load(object sender, EventArgs e)
        {
            IsLoading = true;
            lbTypes.Items.Clear();
            foreach (Torriro.Common.Core.MasterType type in Types.Product.Matboard.MaterialType.GetLeafSubtypes())
            {
                // The MasterType objects themselves are stored, so LoadMatRec and UpdateMatRec can
                // cast the rows back to read or set categories.
                lbTypes.Items.Add(type);
            }

            // If the only leaf is the root type itself, named "MaterialType", there are no real
            // categories to offer, so the list is hidden, just as when it is empty.
            if (lbTypes.Items.Count == 0 || (lbTypes.Items.Count == 1 && ((MasterType)lbTypes.Items[0]).Name == "MaterialType"))
            {
                lbTypes.Visible = false;
            }
            IsLoading = false;
        }


        /// <exclude />
        public override void SetRequiredFields()
        {
            // Clearing first keeps repeated calls from registering the same pair twice.
            RequiredFieldHandler.requiredFields.Clear();
            RequiredFieldHandler.requiredFields.Add(new RequiredFieldPair(txtDescription, lblDescription));
            RequiredFieldHandler.requiredFields.Add(new RequiredFieldPair(updwnMatWidth, lblMatWidth));
            RequiredFieldHandler.requiredFields.Add(new RequiredFieldPair(updwnMatHeight, lblMatHeight));
            // The vendor combo is registered with an extra argument of 1, which the other required
            // fields do not use.
            RequiredFieldHandler.requiredFields.Add(new RequiredFieldPair(cbVendor, lblVendor, 1));

            // The message label is assigned before MarkRequiredFields runs, so the marking can use
            // it.
            RequiredFieldHandler.requiredFieldMsg = this.lblRequiredFieldMsg;
            RequiredFieldHandler.MarkRequiredFields();
        }

        /// <exclude />
        public override void Init()
        {
            // The vendor combo is filled before FillMats, since LoadMatRec looks the loaded
            // record's vendor up in that combo.
            LoadCaptions();
            SetupThumbNailOrSubProducts(ThumbNailOrSubProducts.Thumbnail);

            ucSKUList1.Init();
            ucProductImage1.Init();

            FillVendorCombo(cbVendor, Localization.GetLocaleString(7092));
            FillMats();

            // Cost visibility is decided after the rest of Init.
            SetCostVisibles();
        }

        /// <summary>
        /// Rebuilds the record list from MatsFull and reselects the row that was selected before
        /// the rebuild.
        /// </summary>
        private void FillMats()
        {
            // The current selection is remembered so it can be restored after the list is rebuilt.
            // With no prior selection, the first row is selected.
            ProductCacheItem selectedItem = null;
            if (lvRecords.SelectedIndices.Count > 0 && lvRecords.SelectedItems[0] != null)
            {
                selectedItem = lvRecords.SelectedItems[0].CacheItem as ProductCacheItem;
            }

            List<WizRecordListItem> listItems = new List<WizRecordListItem>();
            if (ProductGlobals.MatsFull.Cache != null)
            {
                foreach (ProductCacheItem item in ProductGlobals.MatsFull.Cache)
                {
                    // Fillets are kept in the same cache as mats but are left off this screen.
                    if (item.MaterialCategory != Types.Ticket.MaterialCategory.Moulding.Fillet.instance)
                        listItems.Add(GetNewRecordListItem(item, null));
                }
            }

            lvRecords.Items.Clear();
            // With no rows there is nothing to select, so the method returns before
            // SelectedIndices.Add is called with index 0.
            if (listItems.Count == 0) return;
            lvRecords.AddItems(listItems.ToArray());
            // Sorting comes before the index lookup because it moves rows; if the old selection
            // ends up at row 5 after sorting, row 5 is the one selected.
            lvRecords.Sort();

            // With no earlier selection the index is 0, the first row after sorting.
            int index = selectedItem != null ? lvRecords.IndexOfCacheItem(selectedItem) : 0;
            lvRecords.SelectedIndices.Add(index);
            lvRecords.EnsureVisible(index);
        }

        /// <exclude />
        public override void DisableControls(bool disable)
        {
            // The category list and family combo are disabled, while the text and size editors
            // only become read-only.
            lbTypes.Enabled = !disable;
            txtDescription.ReadOnly = disable;
            txtLocation.ReadOnly = disable;
            updwnMatWidth.ReadOnly = disable;
            updwnMatHeight.ReadOnly = disable;
            updwnMatThickness.ReadOnly = disable;
            cbFamily.Enabled = !disable;
        }
        /// <exclude />
        private void SetCostVisibles()
        {
            // The cost fields appear only if either the customer or the retail licence is held at
            // startup.
            bool use = LicenseVerification.IsLicensed(WizProductCode.CustomerManager, TimeoutCheckEvent.Startup, false) ||
                LicenseVerification.IsLicensed(WizProductCode.RetailManager, TimeoutCheckEvent.Startup, false);
            // All three cost editors and their four labels, together with the base class's
            // lblCosts heading, are shown or hidden as one group.
            txtCostBox.Visible = use;
            txtCostSheet.Visible = use;
            txtCostUserDef.Visible = use;
            lblCosts.Visible = use;
            lblBoxCost.Visible = use;
            lblSheetCost.Visible = use;
            lblUserDefinedCost.Visible = use;
        }

        /// <exclude />
        public override bool AddRecord()
        {
            // A new mat starts with a placeholder vendor SKU and takes its vendor from whatever is
            // currently selected in the vendor combo. If no vendor is selected, an empty Guid is
            // used. The new mat enters MatsFull only when it is first saved.
            TMatRec newRec = new TMatRec();

            // The placeholder vendor SKU is a locale string, so it follows the user's language.
            newRec.VendorSKU = Localization.GetLocaleString(17930);
            newRec.PrimarySKUType = Torriro.Common.Core.Types.SKU.Vendor.instance;

            TVendorRec vendor = cbVendor.SelectedItem as TVendorRec;
            newRec.vendorID = vendor == null ? Guid.Empty : vendor.ID.Value;
            // The manufacturer is set to the vendor as well, the same rule UpdateMatRec applies on
            // save.
            newRec.manufacturerID = vendor == null ? Guid.Empty : vendor.ID.Value;
            newRec.vendorRec = vendor;


            // The list item holds both the cache item and the record, so LoadRecord finds Record
            // already set and skips the lazy fetch.
            ProductCacheItem cacheItem = new ProductCacheItem(newRec);
            WizRecordListItem item = GetNewRecordListItem(cacheItem, newRec);
            lvRecords.AddItem(item);
            // The new row is appended at the end and not re-sorted, so it stays at the bottom
            // until the list is rebuilt.
            lvRecords.SelectedIndices.Add(lvRecords.Items.Count - 1);
            lvRecords.EnsureVisible(lvRecords.Items.Count - 1);
            // Fills the editors from the new record before focus moves to the description.
            LoadRecord(item);

            txtDescription.Focus();
            return true;
        }

        /// <exclude />
        protected override void LoadRecord(WizRecordListItem item)
        {
            // Records load lazily. A list item can hold only a cache entry until it is first
            // selected, and the full record is resolved here.
            if (item == null) throw new ArgumentNullException("item");
            if (item.Record == null)
            {
                ProductCacheItem cacheItem = item.CacheItem as ProductCacheItem;
                // The local store and the cloud are both queried by the cache item's ID.
                ProductPoco localRec = new ProductPocoList().FindProduct(cacheItem.ID);
                TProductRec cloudRec = ProductGlobals.GetCloudProduct(cacheItem.ID);

                // The local copy wins unless the cloud copy is strictly newer. If the timestamps
                // are equal, or there is no cloud copy, the local copy is used unchanged.
                if (localRec != null && (cloudRec == null || !(cloudRec.UpdateDT > localRec.UpdateDT)))
                {
                    item.Record = ProductGlobals.ProductPocoToProductRec(localRec);
                }
                else
                {
                    // When the cloud copy wins, the user-defined SKU and the location are taken
                    // from the local copy before the cloud copy replaces it. These two fields are
                    // therefore never lost to a cloud update. The merged result is then saved
                    // locally, so the next load takes the local branch.
                    if (localRec != null)
                    {
                        MergeProduct(localRec, cloudRec);
                    }

                    item.Record = cloudRec;
                    ProductGlobals.SaveLocalProduct(item.Record as TMatRec);
                }
            }
            // LoadMatRec returns without changes if the record is null or is not a TMatRec.
            LoadMatRec(item.Record as TMatRec);
        }

        /// <exclude />
        protected override bool SaveRecord(WizRecordListItem item)
        {
            if (item == null) throw new ArgumentNullException("item");
            // The record is expected to be set already, because a row is loaded through LoadRecord
            // before it can be edited.
            TMatRec record = item.Record as TMatRec;

            // Copies the controls into the record before the cache item is refreshed from it.
            UpdateMatRec(record);

            ProductCacheItem cacheItem = item.CacheItem as ProductCacheItem;
            // UpdateCacheItem reads vendorRec's company name, so the record must have a vendor
            // here; the vendor is one of the required fields.
            UpdateCacheItem(cacheItem, record);
            // This runs after UpdateCacheItem. It only fills in a missing category and never
            // overwrites one that is already set.
            SetMaterialCategory(cacheItem);

            // A record without a valid ID has never been saved, so its cache item is not yet in
            // MatsFull. It is added here, before the save, so the list and other screens can see
            // it. Already-saved records are updated in place and are not added again.
            if (!record.HasValidID)
            {
                ProductGlobals.MatsFull.Cache.Add(cacheItem);
            }

            // Rebuilding the row's data from the refreshed cache item makes the list show the
            // edited values.
            item.DataItem = GetRecordListDataItemArray(cacheItem, true);
            // The product is saved to the local store, the same store LoadRecord reads first.
            bool saved = ProductGlobals.SaveLocalProduct(record);
            // The cache item was made before the record had an ID; it takes the ID the save gave.
            cacheItem.ID = ToGuid(record.ID);
            return saved;
        }

        /// <exclude />
        protected override bool RemoveRecord(WizRecordListItem item)
        {
            // Deletion has three cases. A record that was never saved is only dropped from the
            // cache. A built-in record is refused with a message. Any other record is removed from
            // the local product store, the SKU cache and both mat caches.
            TMatRec mat;

            // The record may never have been loaded, because loading is lazy. It is fetched here
            // so that its ID and inserter can be checked.
            if (item.Record == null)
            {
                ProductCacheItem cacheItem = item.CacheItem as ProductCacheItem;
                // Unlike LoadRecord, this fetch does no local and cloud comparison; it only needs
                // the ID and InsertByID.
                item.Record = ProductGlobals.GetProduct(cacheItem.ID);
            }
            mat = item.Record as TMatRec;
            if (!mat.HasValidID)
            {
                ProductGlobals.MatsFull.Cache.Remove(item.CacheItem as ProductCacheItem);
                return true;
            }
            else if (mat.InsertByID == Types.TORRIRO.guid)
            {
                MessageBox.Show(Localization.GetLocaleString(2230), Localization.GetLocaleString(15367));
                return false;
            }
            else
            {

                ProductPocoList productList = new ProductPocoList();
                // Each store is checked before its delete, so a delete is only called for an entry
                // that is present.
                if (productList.FindProduct(mat.ID.Value) != null)
                {
                    productList.DeleteProduct(mat.ID.Value);
                }

                SkuCache skuCache = new SkuCache();
                if (skuCache.FindSku(mat.ID.Value) != null)
                {
                    skuCache.DeleteSku(mat.ID.Value);
                }


                // The same mat can sit in both MatsFull and Mats, and in this screen's own list.
                // All must be cleared, or the deleted mat would still show up wherever one is read.
                recordList.Cache.Remove(item.CacheItem as ProductCacheItem);
                // Entries are matched by ID, so they are found even if they are not the same
                // objects as item.CacheItem.
                DBCacheItem productCache = ProductGlobals.MatsFull.Cache.Find(ci => ci.ID == mat.ID);
                if (productCache != null)
                    ProductGlobals.MatsFull.Cache.Remove(productCache);

                //Remove from mats cache as well
                DBCacheItem matCache = ProductGlobals.Mats.Cache.Find(ci => ci.ID == mat.ID);
                if (matCache != null)
                    ProductGlobals.Mats.Cache.Remove(matCache);

                return true;
            }
        }
        /// <exclude />
        public override void ClearControls()
        {
            // ClearControls sets several values, and IsLoading keeps those assignments from
            // marking the record as changed.
            IsLoading = true;

            base.ClearControls();

            // Flags and sizes go back to defaults, and the cost fields are emptied.
            chkUnavail.Checked = false;
            chkDiscontinued.Checked = false;
            updwnMatWidth.Value = 0;
            updwnMatHeight.Value = 0;
            updwnMatThickness.Value = 0;
            txtCostSheet.Text = "";
            txtCostBox.Text = "";
            txtCostUserDef.Text = "";

            edRed.Value = 0;
            edGreen.Value = 0;
            edBlue.Value = 0;
            // The swatch is cleared after the RGB editors, so it ends empty even if their
            // ValueChanged handler redrew it black.
            pbColor.Image = null;

            IsLoading = false;
        }

        /// <summary>
        /// Pushes every editable field of the record into the controls and sets which ones may be
        /// edited.
        /// </summary>
        private void LoadMatRec(TMatRec matRec)
        {
            if (matRec == null) return;
            // IsLoading suppresses the change notifications that these assignments would fire. The
            // finally block makes sure the flag is reset even if a control throws.
            IsLoading = true;
            try
            {
                lblRecName.Text = matRec.PrimarySKU;
                // The vendor combo stays enabled for subscribed screens as long as the product
                // itself is not subscribed and the user may edit.
                cbVendor.Enabled = !matRec.IsSubscribedProduct && HasEditPermission;
                // Editing is locked for subscribed products, for subscribed screens and for users
                // without edit permission. The vendor combo and the category list check only the
                // product's own subscription and the edit permission.
                SetTxtCtrlReadOnly(txtDescription, matRec.IsSubscribedProduct || isSubscribed || !HasEditPermission);
                updwnMatWidth.ReadOnly = matRec.IsSubscribedProduct || isSubscribed || !HasEditPermission;
                updwnMatHeight.ReadOnly = matRec.IsSubscribedProduct || isSubscribed || !HasEditPermission;
                updwnMatThickness.ReadOnly = matRec.IsSubscribedProduct || isSubscribed || !HasEditPermission;
                lbTypes.Enabled = !matRec.IsSubscribedProduct && HasEditPermission;
                SetTxtCtrlReadOnly(txtCostSheet, matRec.IsSubscribedProduct || isSubscribed || !HasEditPermission);
                SetTxtCtrlReadOnly(txtCostBox, matRec.IsSubscribedProduct || isSubscribed || !HasEditPermission);

                // An index of -1 clears the combo when the record has no vendor.
                cbVendor.SelectedIndex = matRec.vendorRec != null ? FindRecordIndex(cbVendor, matRec.vendorRec) : -1;

                txtDescription.Text = matRec.Description;
                txtLocation.Text = matRec.Location;
                updwnMatWidth.Value = matRec.Width;
                updwnMatHeight.Value = matRec.Height;
                updwnMatThickness.Value = matRec.Thickness;

                // Hands the record's SKUs to the SKU list, which also gets the edit permission.
                ucSKUList1.SetSKUSelection(matRec, HasEditPermission);

                MasterType category;
                // Every row is set explicitly, both checked and unchecked, so checks left over
                // from the previous record do not carry over.
                for (int i = 0; i < lbTypes.Items.Count; ++i)
                {
                    category = (MasterType)lbTypes.Items[i];
                    lbTypes.SetItemChecked(i, matRec.HasCategory(category));
                }

                chkDiscontinued.Checked = matRec.Discontinued;
                chkUnavail.Checked = matRec.Unavailable;

                // Loads the product's texture image into the image control.
                ucProductImage1.LoadTexture(matRec);

                edRed.Value = matRec.Rgb.R;
                edGreen.Value = matRec.Rgb.G;
                edBlue.Value = matRec.Rgb.B;

                // When the mat has an image, its colour comes from that image, so the RGB editors
                // are read-only. ucProductImage1_ImageChanged keeps this rule in step when the
                // image changes.
                edRed.ReadOnly = matRec.imageID.HasValue;
                edGreen.ReadOnly = matRec.imageID.HasValue;
                edBlue.ReadOnly = matRec.imageID.HasValue;

                // The swatch bitmap is as wide as the picture box, 81 pixels in the designer
                // layout.
                pbColor.Image = Common.Imaging.BitmapFromColor(matRec.Rgb, pbColor.Width);
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Copies the editor controls into the record. If no vendor is selected it returns false
        /// before touching anything, so the record stays unchanged.
        /// </summary>
        private bool UpdateMatRec(TMatRec matRec)
        {
            if (matRec == null) return false;

            TVendorRec vendorRec = cbVendor.SelectedItem as TVendorRec;
            if (vendorRec == null)
            {
                return false;
            }

            // Width, height and thickness are converted to float for the record.
            matRec.Width = ToFloat(updwnMatWidth.Value);
            matRec.Height = ToFloat(updwnMatHeight.Value);
            matRec.Thickness = ToFloat(updwnMatThickness.Value);
            // The primary SKU is taken from the SKU list's combo text.
            matRec.PrimarySKU = ucSKUList1.cbPrimarySKU.Text;

            // The current business space is stamped on the record each time it is updated.
            matRec.BusinessSpaceID = CommonGlobals.CurrentBusinessSpaceID;
            matRec.vendorID = vendorRec.ID.Value;
            matRec.vendorRec = vendorRec;
            // Vendor and manufacturer are always the same vendor here.
            matRec.manufacturerID = vendorRec.ID.Value;

            matRec.Description = txtDescription.Text;
            matRec.Location = txtLocation.Text;
            matRec.Discontinued = chkDiscontinued.Checked;
            matRec.Unavailable = chkUnavail.Checked;

            // The image and SKU controls write their own parts of the record.
            ucProductImage1.UpdateProductImage(matRec);
            ucSKUList1.UpdateProductSKUs(matRec);

            // Every existing category is first marked for deletion. Each one that is still checked
            // is then unmarked, and newly checked ones are added. Unchecked categories end up with
            // deletePending set, so they are not simply removed from the collection.
            foreach (TProductCategoryRec existingCategory in matRec.Categories)
                existingCategory.deletePending = true;
            // For example, if the record holds categories A and B and the user checks B and C,
            // then A stays marked for deletion, B is unmarked and C is added as a new category.
            foreach (int index in lbTypes.CheckedIndices)
            {
                TProductCategoryRec category = matRec.GetCategoryFromType((Torriro.Common.Core.MasterType)lbTypes.Items[index]);

                if (category == null) //category doesnt exist
                {
                    category = new TProductCategoryRec();
                    category.categoryType = (Torriro.Common.Core.MasterType)lbTypes.Items[index];
                    matRec.Categories.Add(category);
                }
                else
                {
                    category.deletePending = false;
                }
            }

            // The colour editors are capped at 0 to 255 and allow only whole numbers, so these
            // casts stay within the range Color.FromArgb accepts.
            matRec.Rgb = System.Drawing.Color.FromArgb((int)edRed.Value, (int)edGreen.Value, (int)edBlue.Value);
            return true;
        }

        /// <summary>
        /// Changes cloudProd in place, copying only the user-defined SKU and the location from the
        /// local product.
        /// </summary>
        private void MergeProduct(ProductPoco product, TProductRec cloudProd)
        {
            cloudProd.UserDefinedSKU = product.UserDefSku;
            cloudProd.Location = product.Location;
        }

        /// <summary>
        /// Copies the fields the list and other screens read from the cache, so they match the
        /// saved record without reloading it.
        /// </summary>
        private void UpdateCacheItem(ProductCacheItem cacheItem, TMatRec mat)
        {
            cacheItem.Sku = mat.PrimarySKU;
            cacheItem.Description = mat.Description;
            // Vendor and manufacturer names both come from the vendor record, as the two IDs are
            // the same vendor.
            cacheItem.VendorName = mat.vendorRec.CompanyName;
            cacheItem.ManufacturerName = mat.vendorRec.CompanyName;
            cacheItem.Width = mat.Width;
            cacheItem.Height = mat.Height;
            cacheItem.RGB = mat.Rgb;
            cacheItem.ImageID = mat.imageID;
            cacheItem.Unavailable = mat.Unavailable;
            cacheItem.Discontinued = mat.Discontinued;
        }

        /// <summary>
        /// A mat saved without a material category becomes a Mat, which FillMats keeps in the list
        /// because it filters out only fillets.
        /// </summary>
        private void SetMaterialCategory(ProductCacheItem cacheItem)
        {
            if (cacheItem.MaterialCategory == null)
            {
                cacheItem.MaterialCategory = Types.Ticket.MaterialCategory.Matboard.Mat.instance;
            }
        }

        /// <summary>
        /// This one handler is shared by every editable control. It redraws the colour swatch and
        /// flags the record as changed.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            // The swatch is drawn from the editors' current values, not from the record, so it
            // shows unsaved edits.
            pbColor.Image = Common.Imaging.BitmapFromColor(Color.FromArgb((int)edRed.Value, (int)edGreen.Value, (int)edBlue.Value), pbColor.Width);
            // The base class is told the record has changed.
            OnRecordChanged();
        }

        /// <summary>
        /// The RGB editors lock while a texture image is present and unlock when it is removed;
        /// LoadMatRec applies the same rule from imageID.
        /// </summary>
        private void ucProductImage1_ImageChanged(object sender, EventArgs e)
        {
            edRed.ReadOnly = ucProductImage1.TextureImage != null;
            edGreen.ReadOnly = ucProductImage1.TextureImage != null;
            edBlue.ReadOnly = ucProductImage1.TextureImage != null;
        }

        #endregion Overrides

        private void ProductsMats_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The help topic is chosen by a locale string ID.
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(58004));
        }

        #region Windows Form Designer generated code
        /// <exclude />
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the controls created with it, such as pbColor,
            // before the base class disposes the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.updwnMatThickness = new Torriro.Common.Controls.WizUpDown2();
            this.lblThickness = new System.Windows.Forms.Label();
            this.lblSheetCost = new System.Windows.Forms.Label();
            this.txtCostSheet = new Torriro.Common.Controls.WizPriceEdit();
            this.txtCostBox = new Torriro.Common.Controls.WizPriceEdit();
            this.lblUserDefinedCost = new System.Windows.Forms.Label();
            this.txtCostUserDef = new Torriro.Common.Controls.WizPriceEdit();
            this.lblBoxCost = new System.Windows.Forms.Label();
            this.lblMatHeight = new System.Windows.Forms.Label();
            this.updwnMatHeight = new Torriro.Common.Controls.WizUpDown2();
            this.lblMatWidth = new System.Windows.Forms.Label();
            this.updwnMatWidth = new Torriro.Common.Controls.WizUpDown2();
            this.lblSizes = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblThumbnail = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblRGBBlue = new System.Windows.Forms.Label();
            this.lblRGBRed = new System.Windows.Forms.Label();
            this.lblRGBGreen = new System.Windows.Forms.Label();
            this.edBlue = new Torriro.Common.Controls.WizUpDown2();
            this.edGreen = new Torriro.Common.Controls.WizUpDown2();
            this.edRed = new Torriro.Common.Controls.WizUpDown2();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblRGBColor = new System.Windows.Forms.Label();
            this.pbColor = new Torriro.Common.Controls.WizPictureBox(this.components);
            this.pnlFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVendor
            // 
            this.lblVendor.Location = new System.Drawing.Point(594, 47);
            this.lblVendor.Size = new System.Drawing.Size(61, 16);
            this.lblVendor.TabIndex = 207;
            this.lblVendor.Text = "Vendor*:";
            // 
            // lblLocation
            // 
            this.lblLocation.Location = new System.Drawing.Point(594, 111);
            // 
            // lblFamily
            // 
            this.lblFamily.Location = new System.Drawing.Point(594, 141);
            // 
            // chkDiscontinued
            // 
            this.chkDiscontinued.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // chkUnavail
            // 
            this.chkUnavail.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // ucProductImage1
            // 
            this.ucProductImage1.Size = new System.Drawing.Size(211, 192);
            this.ucProductImage1.TabIndex = 220;
            this.ucProductImage1.ImageChanged += new System.EventHandler(this.ucProductImage1_ImageChanged);
            // 
            // cbVendor
            // 
            this.cbVendor.Location = new System.Drawing.Point(688, 44);
            this.cbVendor.Size = new System.Drawing.Size(214, 24);
            this.cbVendor.TabIndex = 1;
            this.cbVendor.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
            // 
            // ucSKUList1
            // 
            this.ucSKUList1.Size = new System.Drawing.Size(247, 137);
            this.ucSKUList1.TabIndex = 0;
            this.ucSKUList1.SKUChanged += new System.EventHandler(this.ValueChanged);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(688, 80);
            this.txtDescription.Size = new System.Drawing.Size(214, 23);
            this.txtDescription.TabIndex = 2;
            this.txtDescription.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(688, 109);
            this.txtLocation.Size = new System.Drawing.Size(214, 23);
            this.txtLocation.TabIndex = 3;
            this.txtLocation.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cbFamily
            // 
            this.cbFamily.Location = new System.Drawing.Point(688, 138);
            this.cbFamily.Size = new System.Drawing.Size(214, 24);
            this.cbFamily.TabIndex = 4;
            this.cbFamily.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lbTypes
            // 
            this.lbTypes.TabIndex = 8;
            this.lbTypes.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(594, 82);
            this.lblDescription.TabIndex = 200;
            // 
            // cbSearchVendor
            // 
            this.cbSearchVendor.Size = new System.Drawing.Size(175, 24);
            // 
            // updwnMatThickness
            // 
            this.updwnMatThickness.AltIncrement = 0.01F;
            this.updwnMatThickness.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.updwnMatThickness.ButtonsOnly = false;
            this.updwnMatThickness.ButtonsUseParentFont = false;
            this.updwnMatThickness.ButtonWidth = 18;
            this.updwnMatThickness.CtrlIncrement = 0.25F;
            this.updwnMatThickness.Increment = 0.0625F;
            this.updwnMatThickness.IntegerOnly = false;
            this.updwnMatThickness.Location = new System.Drawing.Point(423, 256);
            this.updwnMatThickness.MaximumValue = 1000000F;
            this.updwnMatThickness.MinimumValue = 0F;
            this.updwnMatThickness.Name = "updwnMatThickness";
            this.updwnMatThickness.ReadOnly = false;
            this.updwnMatThickness.SelectionLength = 0;
            this.updwnMatThickness.Size = new System.Drawing.Size(100, 23);
            this.updwnMatThickness.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Fraction;
            this.updwnMatThickness.TabIndex = 7;
            this.updwnMatThickness.Value = 0F;
            this.updwnMatThickness.ValueString = "0";
            this.updwnMatThickness.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblThickness
            // 
            this.lblThickness.AutoSize = true;
            this.lblThickness.Location = new System.Drawing.Point(309, 258);
            this.lblThickness.Name = "lblThickness";
            this.lblThickness.Size = new System.Drawing.Size(68, 16);
            this.lblThickness.TabIndex = 10;
            this.lblThickness.Text = "Thickness:";
            // 
            // lblSheetCost
            // 
            this.lblSheetCost.AutoSize = true;
            this.lblSheetCost.Location = new System.Drawing.Point(546, 363);
            this.lblSheetCost.Name = "lblSheetCost";
            this.lblSheetCost.Size = new System.Drawing.Size(45, 16);
            this.lblSheetCost.TabIndex = 1;
            this.lblSheetCost.Text = "Sheet:";
            // 
            // txtCostSheet
            // 
            this.txtCostSheet.BackColor = System.Drawing.SystemColors.Control;
            this.txtCostSheet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCostSheet.Location = new System.Drawing.Point(656, 361);
            this.txtCostSheet.Name = "txtCostSheet";
            this.txtCostSheet.ReadOnly = true;
            this.txtCostSheet.Size = new System.Drawing.Size(100, 23);
            this.txtCostSheet.TabIndex = 9;
            this.txtCostSheet.Text = "0.0";
            this.txtCostSheet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCostSheet.Value = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.txtCostSheet.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // txtCostBox
            // 
            this.txtCostBox.BackColor = System.Drawing.SystemColors.Control;
            this.txtCostBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCostBox.Location = new System.Drawing.Point(656, 390);
            this.txtCostBox.Name = "txtCostBox";
            this.txtCostBox.ReadOnly = true;
            this.txtCostBox.Size = new System.Drawing.Size(100, 23);
            this.txtCostBox.TabIndex = 10;
            this.txtCostBox.Text = "0.0";
            this.txtCostBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCostBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.txtCostBox.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblUserDefinedCost
            // 
            this.lblUserDefinedCost.AutoSize = true;
            this.lblUserDefinedCost.Location = new System.Drawing.Point(546, 421);
            this.lblUserDefinedCost.Name = "lblUserDefinedCost";
            this.lblUserDefinedCost.Size = new System.Drawing.Size(85, 16);
            this.lblUserDefinedCost.TabIndex = 2;
            this.lblUserDefinedCost.Text = "User Defined:";
            // 
            // txtCostUserDef
            // 
            this.txtCostUserDef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCostUserDef.Location = new System.Drawing.Point(656, 419);
            this.txtCostUserDef.Name = "txtCostUserDef";
            this.txtCostUserDef.Size = new System.Drawing.Size(100, 23);
            this.txtCostUserDef.TabIndex = 11;
            this.txtCostUserDef.Text = "0.0";
            this.txtCostUserDef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCostUserDef.Value = new decimal(new int[] {
            0,
            0,
            0,
            65536});
            this.txtCostUserDef.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblBoxCost
            // 
            this.lblBoxCost.AutoSize = true;
            this.lblBoxCost.Location = new System.Drawing.Point(546, 392);
            this.lblBoxCost.Name = "lblBoxCost";
            this.lblBoxCost.Size = new System.Drawing.Size(32, 16);
            this.lblBoxCost.TabIndex = 3;
            this.lblBoxCost.Text = "Box:";
            // 
            // lblMatHeight
            // 
            this.lblMatHeight.AutoSize = true;
            this.lblMatHeight.Location = new System.Drawing.Point(309, 229);
            this.lblMatHeight.Name = "lblMatHeight";
            this.lblMatHeight.Size = new System.Drawing.Size(81, 16);
            this.lblMatHeight.TabIndex = 9;
            this.lblMatHeight.Text = "Mat Height*:";
            // 
            // updwnMatHeight
            // 
            this.updwnMatHeight.AltIncrement = 0.01F;
            this.updwnMatHeight.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.updwnMatHeight.ButtonsOnly = false;
            this.updwnMatHeight.ButtonsUseParentFont = false;
            this.updwnMatHeight.ButtonWidth = 18;
            this.updwnMatHeight.CtrlIncrement = 0.25F;
            this.updwnMatHeight.Increment = 0.0625F;
            this.updwnMatHeight.IntegerOnly = false;
            this.updwnMatHeight.Location = new System.Drawing.Point(423, 227);
            this.updwnMatHeight.MaximumValue = 1000000F;
            this.updwnMatHeight.MinimumValue = 0F;
            this.updwnMatHeight.Name = "updwnMatHeight";
            this.updwnMatHeight.ReadOnly = false;
            this.updwnMatHeight.SelectionLength = 0;
            this.updwnMatHeight.Size = new System.Drawing.Size(100, 23);
            this.updwnMatHeight.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Fraction;
            this.updwnMatHeight.TabIndex = 6;
            this.updwnMatHeight.Value = 0F;
            this.updwnMatHeight.ValueString = "0";
            this.updwnMatHeight.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblMatWidth
            // 
            this.lblMatWidth.AutoSize = true;
            this.lblMatWidth.Location = new System.Drawing.Point(309, 200);
            this.lblMatWidth.Name = "lblMatWidth";
            this.lblMatWidth.Size = new System.Drawing.Size(78, 16);
            this.lblMatWidth.TabIndex = 12;
            this.lblMatWidth.Text = "Mat Width*:";
            // 
            // updwnMatWidth
            // 
            this.updwnMatWidth.AltIncrement = 0.01F;
            this.updwnMatWidth.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.updwnMatWidth.ButtonsOnly = false;
            this.updwnMatWidth.ButtonsUseParentFont = false;
            this.updwnMatWidth.ButtonWidth = 18;
            this.updwnMatWidth.CtrlIncrement = 0.25F;
            this.updwnMatWidth.Increment = 0.0625F;
            this.updwnMatWidth.IntegerOnly = false;
            this.updwnMatWidth.Location = new System.Drawing.Point(423, 198);
            this.updwnMatWidth.MaximumValue = 1000000F;
            this.updwnMatWidth.MinimumValue = 0F;
            this.updwnMatWidth.Name = "updwnMatWidth";
            this.updwnMatWidth.ReadOnly = false;
            this.updwnMatWidth.SelectionLength = 0;
            this.updwnMatWidth.Size = new System.Drawing.Size(100, 23);
            this.updwnMatWidth.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Fraction;
            this.updwnMatWidth.TabIndex = 5;
            this.updwnMatWidth.Value = 0F;
            this.updwnMatWidth.ValueString = "0";
            this.updwnMatWidth.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // lblSizes
            // 
            this.lblSizes.AutoSize = true;
            this.lblSizes.BackColor = System.Drawing.Color.Transparent;
            this.lblSizes.Location = new System.Drawing.Point(309, 177);
            this.lblSizes.Name = "lblSizes";
            this.lblSizes.Size = new System.Drawing.Size(42, 16);
            this.lblSizes.TabIndex = 209;
            this.lblSizes.Text = "Sizes:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164)))));
            this.panel2.Location = new System.Drawing.Point(313, 185);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(589, 1);
            this.panel2.TabIndex = 208;
            // 
            // lblThumbnail
            // 
            this.lblThumbnail.AutoSize = true;
            this.lblThumbnail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThumbnail.Location = new System.Drawing.Point(309, 336);
            this.lblThumbnail.Name = "lblThumbnail";
            this.lblThumbnail.Size = new System.Drawing.Size(72, 16);
            this.lblThumbnail.TabIndex = 215;
            this.lblThumbnail.Text = "Thumbnail:";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164)))));
            this.panel3.Location = new System.Drawing.Point(313, 345);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(589, 1);
            this.panel3.TabIndex = 213;
            // 
            // lblRGBBlue
            // 
            this.lblRGBBlue.AutoSize = true;
            this.lblRGBBlue.Location = new System.Drawing.Point(546, 533);
            this.lblRGBBlue.Name = "lblRGBBlue";
            this.lblRGBBlue.Size = new System.Drawing.Size(36, 16);
            this.lblRGBBlue.TabIndex = 254;
            this.lblRGBBlue.Text = "Blue:";
            // 
            // lblRGBRed
            // 
            this.lblRGBRed.AutoSize = true;
            this.lblRGBRed.Location = new System.Drawing.Point(546, 475);
            this.lblRGBRed.Name = "lblRGBRed";
            this.lblRGBRed.Size = new System.Drawing.Size(34, 16);
            this.lblRGBRed.TabIndex = 253;
            this.lblRGBRed.Text = "Red:";
            // 
            // lblRGBGreen
            // 
            this.lblRGBGreen.AutoSize = true;
            this.lblRGBGreen.Location = new System.Drawing.Point(546, 504);
            this.lblRGBGreen.Name = "lblRGBGreen";
            this.lblRGBGreen.Size = new System.Drawing.Size(46, 16);
            this.lblRGBGreen.TabIndex = 255;
            this.lblRGBGreen.Text = "Green:";
            // 
            // edBlue
            // 
            this.edBlue.AltIncrement = 0.01F;
            this.edBlue.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edBlue.ButtonsOnly = false;
            this.edBlue.ButtonsUseParentFont = false;
            this.edBlue.ButtonWidth = 18;
            this.edBlue.CtrlIncrement = 0.25F;
            this.edBlue.Increment = 0.0625F;
            this.edBlue.IntegerOnly = true;
            this.edBlue.Location = new System.Drawing.Point(656, 531);
            this.edBlue.MaximumValue = 255F;
            this.edBlue.MinimumValue = 0F;
            this.edBlue.Name = "edBlue";
            this.edBlue.ReadOnly = false;
            this.edBlue.SelectionLength = 0;
            this.edBlue.Size = new System.Drawing.Size(100, 23);
            this.edBlue.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Fraction;
            this.edBlue.TabIndex = 258;
            this.edBlue.Value = 0F;
            this.edBlue.ValueString = "0";
            this.edBlue.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // edGreen
            // 
            this.edGreen.AltIncrement = 0.01F;
            this.edGreen.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edGreen.ButtonsOnly = false;
            this.edGreen.ButtonsUseParentFont = false;
            this.edGreen.ButtonWidth = 18;
            this.edGreen.CtrlIncrement = 0.25F;
            this.edGreen.Increment = 0.0625F;
            this.edGreen.IntegerOnly = true;
            this.edGreen.Location = new System.Drawing.Point(656, 502);
            this.edGreen.MaximumValue = 255F;
            this.edGreen.MinimumValue = 0F;
            this.edGreen.Name = "edGreen";
            this.edGreen.ReadOnly = false;
            this.edGreen.SelectionLength = 0;
            this.edGreen.Size = new System.Drawing.Size(100, 23);
            this.edGreen.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Fraction;
            this.edGreen.TabIndex = 257;
            this.edGreen.Value = 0F;
            this.edGreen.ValueString = "0";
            this.edGreen.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // edRed
            // 
            this.edRed.AltIncrement = 0.01F;
            this.edRed.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.edRed.ButtonsOnly = false;
            this.edRed.ButtonsUseParentFont = false;
            this.edRed.ButtonWidth = 18;
            this.edRed.CtrlIncrement = 0.25F;
            this.edRed.Increment = 1F;
            this.edRed.IntegerOnly = true;
            this.edRed.Location = new System.Drawing.Point(656, 473);
            this.edRed.MaximumValue = 255F;
            this.edRed.MinimumValue = 0F;
            this.edRed.Name = "edRed";
            this.edRed.ReadOnly = false;
            this.edRed.SelectionLength = 0;
            this.edRed.Size = new System.Drawing.Size(100, 23);
            this.edRed.Style = Torriro.Common.Controls.WizUpDown2.WizUpDown2Style.Fraction;
            this.edRed.TabIndex = 256;
            this.edRed.Value = 0F;
            this.edRed.ValueString = "0";
            this.edRed.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(164)))), ((int)(((byte)(164)))));
            this.panel4.Location = new System.Drawing.Point(542, 456);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(360, 1);
            this.panel4.TabIndex = 259;
            // 
            // lblRGBColor
            // 
            this.lblRGBColor.AutoSize = true;
            this.lblRGBColor.Location = new System.Drawing.Point(539, 448);
            this.lblRGBColor.Name = "lblRGBColor";
            this.lblRGBColor.Size = new System.Drawing.Size(42, 16);
            this.lblRGBColor.TabIndex = 260;
            this.lblRGBColor.Text = "Color:";
            // 
            // pbColor
            // 
            this.pbColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbColor.HScrollPos = 0;
            this.pbColor.Image = null;
            this.pbColor.Location = new System.Drawing.Point(771, 473);
            this.pbColor.Name = "pbColor";
            this.pbColor.Size = new System.Drawing.Size(81, 81);
            this.pbColor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pbColor.TabIndex = 261;
            this.pbColor.VScrollPos = 0;
            this.pbColor.ZoomFactor = 1D;
            // 
            // ProductsMats
            // 
            this.Controls.Add(this.pbColor);
            this.Controls.Add(this.lblRGBColor);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.edBlue);
            this.Controls.Add(this.edGreen);
            this.Controls.Add(this.edRed);
            this.Controls.Add(this.lblRGBBlue);
            this.Controls.Add(this.lblRGBRed);
            this.Controls.Add(this.lblRGBGreen);
            this.Controls.Add(this.lblUserDefinedCost);
            this.Controls.Add(this.txtCostBox);
            this.Controls.Add(this.txtCostUserDef);
            this.Controls.Add(this.lblSheetCost);
            this.Controls.Add(this.lblBoxCost);
            this.Controls.Add(this.txtCostSheet);
            this.Controls.Add(this.lblThumbnail);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblSizes);
            this.Controls.Add(this.updwnMatThickness);
            this.Controls.Add(this.lblThickness);
            this.Controls.Add(this.lblMatHeight);
            this.Controls.Add(this.updwnMatHeight);
            this.Controls.Add(this.lblMatWidth);
            this.Controls.Add(this.updwnMatWidth);
            this.Controls.Add(this.panel2);
            this.Name = "ProductsMats";
            this.Load += new System.EventHandler(this.ProductsMats_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ProductsMats_HelpRequested);
            this.Controls.SetChildIndex(this.ucProductImage1, 0);
            this.Controls.SetChildIndex(this.lblCosts, 0);
            this.Controls.SetChildIndex(this.pnlFilter, 0);
            this.Controls.SetChildIndex(this.lblFamily, 0);
            this.Controls.SetChildIndex(this.lbTypes, 0);
            this.Controls.SetChildIndex(this.chkUnavail, 0);
            this.Controls.SetChildIndex(this.chkDiscontinued, 0);
            this.Controls.SetChildIndex(this.lvRecords, 0);
            this.Controls.SetChildIndex(this.lblRecName, 0);
            this.Controls.SetChildIndex(this.lblRequiredFieldMsg, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.cbFamily, 0);
            this.Controls.SetChildIndex(this.txtLocation, 0);
            this.Controls.SetChildIndex(this.updwnMatWidth, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.lblMatWidth, 0);
            this.Controls.SetChildIndex(this.updwnMatHeight, 0);
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.ucSKUList1, 0);
            this.Controls.SetChildIndex(this.lblVendor, 0);
            this.Controls.SetChildIndex(this.lblLocation, 0);
            this.Controls.SetChildIndex(this.lblMatHeight, 0);
            this.Controls.SetChildIndex(this.lblThickness, 0);
            this.Controls.SetChildIndex(this.updwnMatThickness, 0);
            this.Controls.SetChildIndex(this.cbVendor, 0);
            this.Controls.SetChildIndex(this.lblSizes, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.lblThumbnail, 0);
            this.Controls.SetChildIndex(this.txtCostSheet, 0);
            this.Controls.SetChildIndex(this.lblBoxCost, 0);
            this.Controls.SetChildIndex(this.lblSheetCost, 0);
            this.Controls.SetChildIndex(this.txtCostUserDef, 0);
            this.Controls.SetChildIndex(this.txtCostBox, 0);
            this.Controls.SetChildIndex(this.lblUserDefinedCost, 0);
            this.Controls.SetChildIndex(this.lblRGBGreen, 0);
            this.Controls.SetChildIndex(this.lblRGBRed, 0);
            this.Controls.SetChildIndex(this.lblRGBBlue, 0);
            this.Controls.SetChildIndex(this.edRed, 0);
            this.Controls.SetChildIndex(this.edGreen, 0);
            this.Controls.SetChildIndex(this.edBlue, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.lblRGBColor, 0);
            this.Controls.SetChildIndex(this.pbColor, 0);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion Windows Form Designer generated code
    }
}
