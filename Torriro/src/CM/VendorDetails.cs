/*
 * Keeps vendor records in a list-and-form admin screen. LoadVendorList reads every vendor from the
 * store into the list, or only the subscribed ones when the filter box is checked. The overrides
 * LoadRecord, SaveRecord, RemoveRecord and AddRecord move data between the selected row's
 * TVendorRec and the edit controls. The IsLoading flag is raised whenever controls are filled by
 * code, so the change handlers do not mark the record as edited. Saving also keeps the shared
 * ProductGlobals.Vendors list in step. When the Subscribed box changes, saving also updates the
 * online subscription and the local SKU cache, using the customer ID read from the license on
 * load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Torriro.Common;
using Torriro.Common.Admin;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types.Permission;
using Torriro.Common.Products;
using Torriro.Common.UI;

namespace Torriro.CM
{
    public partial class VendorDetails : Torriro.Common.Admin.ListBaseAdmin
    {
        #region Fields

        /// <summary>
        /// Button whose caption the percent and dollar menu items rewrite; when it is null those
        /// items only flag a change.
        /// </summary>
        WizButton mruBtnClicked;
        ArrayList materialMarkups = new ArrayList();
        ArrayList laborMarkups = new ArrayList();
        List<Guid> concurrencyUnresolved = new List<Guid>();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Seeds the base record list with the shared vendor list and adds two list columns, name
        /// then prefix, in the order GetRecordListDataItemArray and LoadCaptions rely on.
        /// </summary>
        public VendorDetails()
        {
            InitializeComponent();

            this.screenPermission = Torriro.Common.Core.Types.Permission.EditVendors.instance;

            recordList = new TProductList();
            recordList.AddRange(Torriro.Common.Products.ProductGlobals.Vendors);
            
            // Add List View Columns
            this.lvRecords.AddColumn(Localization.GetLocaleString(7093), 180);
            this.lvRecords.AddColumn(Localization.GetLocaleString(17809), 85);
        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// Replaces the designer captions with localized text; the column headers assume the two
        /// columns added in the constructor exist.
        /// </summary>
        protected override void LoadCaptions()
        {
            base.LoadCaptions();

            this.lvRecords.Columns[0].Text = Localization.GetLocaleString(7093);
            this.lvRecords.Columns[1].Text = Localization.GetLocaleString(17809);
            lblCategory.Text = Localization.GetLocaleString(15107) + ":";
            lblAddress.Text = Localization.GetLocaleString(15994) + ":";
            lblShortName.Text = Localization.GetLocaleString(17999) + ":";
            lblPrefix.Text = Localization.GetLocaleString(18000) + ":";
            chkSubscribed.Text = Localization.GetLocaleString(18001);
            lblName.Text = Localization.GetLocaleString(18002) + ":";
            cbShowSubscribed.Text = Localization.GetLocaleString(18003);
            wizButton43.Text = Localization.GetLocaleString(18004);
            wizButton44.Text = Localization.GetLocaleString(1609);
        }

        /// <summary>
        /// Clears first so that repeated calls do not add the name and prefix pairs twice.
        /// </summary>
        public override void SetRequiredFields()
        {
            this.RequiredFieldHandler.requiredFields.Clear();
            this.RequiredFieldHandler.requiredFields.Add(new RequiredFieldPair(edName, lblName));
            this.RequiredFieldHandler.requiredFields.Add(new RequiredFieldPair(edPrefix, lblPrefix));
        }

        private void VendorDetails_Load(object sender, EventArgs e)
        {
            LicenseIdentity licenseIdentity = TWizLicense.ReadLicenseIndentity(true);
            // Stays null when no license identity can be read; SaveRecord later passes it to the
            // subscription calls.
            customerID = licenseIdentity?.CustomerID;

            RefreshList();
            ShowSubscribed();
            lblRequiredFieldMsg.Text = Localization.GetLocaleString(15438);
        }

        /// <summary>
        /// Turns the subscribed-only filter on when at least one vendor is subscribed. IsLoading is
        /// raised around the change so cbShowSubscribed_CheckedChanged returns at once instead of
        /// rebuilding the list.
        /// </summary>
        private void ShowSubscribed()
        {
            if (TVendorList.GetSubscribedCount() > 0)
            {
                IsLoading = true;
                cbShowSubscribed.Checked = true;
                IsLoading = false;
            }
        }

        /// <summary>
        /// The filter is set before LoadVendorList so the first list built already honours it.
        /// </summary>
        public override void Init()
        {
            LoadCaptions();
            ShowSubscribed();
            LoadVendorList();
        }

        public override void ClearControls()
        {
            this.edName.Text = String.Empty;
            this.edNotes.Text = String.Empty;
        }

        /// <summary>
        /// The checkbox has no read-only mode, so it is disabled instead.
        /// </summary>
        public override void DisableControls(bool disable)
        {
            this.edName.ReadOnly = disable;
            this.edShortName.ReadOnly = disable;
            this.edPrefix.ReadOnly = disable;
            this.edNotes.ReadOnly = disable;
            this.chkSubscribed.Enabled = !disable;
        }

        /// <summary>
        /// True only when the user answers Yes.
        /// </summary>
        public bool CancelWarningMessage()
        {
            return (DialogResult.Yes == MessageBox.Show(Localization.GetLocaleString(15439), Localization.GetLocaleString(15440),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question));
        }

        public bool NewWarningMessage()
        {
            return (DialogResult.Yes == MessageBox.Show(Localization.GetLocaleString(15441), "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation));
        }

        /// <summary>
        /// Rebuilds the list from the store and tries to keep the current selection. When the
        /// filter is on, only Subscribed vendors become rows; when it is off, all of them do.
        /// </summary>
        public void LoadVendorList()
        {
            List<WizRecordListItem> items = new List<WizRecordListItem>();

            int selectedIDX = -1;

            // Captured before the rows are cleared, because the selection is lost with them.
            TVendorRec selectedVendor = (lvRecords.SelectedIndices.Count > 0) ? (lvRecords.SelectedItems[0].Record as TVendorRec) : null;

            TVendorList vendorList = new TVendorList();
            vendorList.LoadAll();
            foreach (TVendorRec vendor in vendorList)
            {
                if (!cbShowSubscribed.Checked || vendor.SubscriptionLevel == Types.SubscriptionLevel.Subscribed.instance)
                {
                    items.Add(new WizRecordListItem(new WizRecordListDataItem[] {
                    new WizRecordListDataItem(vendor.CompanyName),
                    new WizRecordListDataItem(vendor.Prefix)}, vendor));
                }
            }

            // With no rows to show, the old rows and their selection are left untouched.
            if (items.Count == 0)
            {
                return;
            }

            lvRecords.Items.Clear();
            lvRecords.AddItems(items.ToArray());
            lvRecords.Sort();

            // && binds tighter than ||, so IndexOfRecord is used when the filter is off or the old
            // selection is subscribed, else row 0. Example: with the filter on and an unsubscribed
            // vendor selected, the result is 0. With the filter off and nothing selected,
            // IndexOfRecord(null) returns -1, which becomes 0 below.
            selectedIDX = (selectedVendor != null && selectedVendor.SubscriptionLevel == Types.SubscriptionLevel.Subscribed.instance || !cbShowSubscribed.Checked) ? IndexOfRecord(selectedVendor) : 0;

            // Also covers a previously selected vendor that is no longer listed.
            if (selectedIDX == -1)
            {
                selectedIDX = 0;
            }

            this.lvRecords.SelectedIndices.Add(selectedIDX);

            lvRecords.EnsureVisible(lvRecords.SelectedIndex);

        }

        /// <summary>
        /// Finds a row by vendor ID rather than by object, since the rows hold records freshly
        /// loaded from the store; returns -1 for a null vendor or when no row matches.
        /// </summary>
        private int IndexOfRecord(TVendorRec vendor)
        {
            if (vendor == null)
                return -1;

            for (int j = 0; j < lvRecords.Items.Count; j++)
            {
                if (lvRecords.Items[j].Record != null)
                {
                    if ((lvRecords.Items[j].Record as TVendorRec).ID == vendor.ID)
                        return j;
                }
            }
            return -1;
        }

        protected WizRecordListItem GetNewRecordListItem(TVendorRec vendor)
        {
            return new WizRecordListItem(GetRecordListDataItemArray(vendor), vendor);
        }

        /// <summary>
        /// Cell order must match the columns added in the constructor: name, then prefix.
        /// </summary>
        private WizRecordListDataItem[] GetRecordListDataItemArray(TVendorRec vendor)
        {
            return new WizRecordListDataItem[] {
                new WizRecordListDataItem(vendor.CompanyName),
                new WizRecordListDataItem(vendor.Prefix)
                };
        }

        /// <summary>
        /// The row's record is passed on as a TVendorRec, and LoadVendor fills the form from it.
        /// </summary>
        protected override void LoadRecord(WizRecordListItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            LoadVendor(item.Record as TVendorRec);
        }

        /// <summary>
        /// Checks the name for duplicates, copies the form into the record, syncs the subscription,
        /// stores the vendor, then rebuilds the list and the shared vendor list.
        /// </summary>
        protected override bool SaveRecord(WizRecordListItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            bool saved = true;

            TVendorRec vendor = item.Record as TVendorRec;

            // Compares the typed name against each listed vendor, ignoring case. The row with the
            // same ID is skipped, so a vendor keeping its own name passes. Example: typing 'Acme'
            // clashes with a listed 'ACME' of another ID.
            for (int i = 0; i < this.lvRecords.Items.Count; i++)
            {
                TVendorRec listedVendor = lvRecords.Items[i].Record as TVendorRec;

                if (listedVendor != null)
                {
                    if (vendor.ID == Guid.Empty || (listedVendor.ID != vendor.ID))
                    {
                        if (listedVendor.CompanyName.ToLower() == edName.Text.ToLower())
                        {
                            MessageBox.Show(Localization.GetLocaleString(15140), Localization.GetLocaleString(15443));
                            // On a clash the selected row is removed from the list only, the first
                            // remaining row is selected, and nothing is stored.
                            lvRecords.Items.RemoveAt(lvRecords.SelectedIndex);
                            if (lvRecords.Items.Count > 0)
                            {
                                lvRecords.SelectedIndex = 0;
                            }
                            return false;
                        }
                    }
                }
            }
            // Read before UpdateVendor copies the checkbox in, so the old and new states can be
            // compared below.
            bool wasSubscribed = vendor.SubscriptionLevel == Types.SubscriptionLevel.Subscribed.instance;
            UpdateVendor(vendor);
            // Only a transition of a stored vendor (a new one has no ID yet) is registered with the
            // online catalogue service. Unsubscribed to subscribed adds the subscription and pulls
            // that vendor's SKUs into the local cache; subscribed to unsubscribed removes it and
            // drops the vendor's SKUs. A save that keeps the same state touches neither.
            if(vendor.HasValidID && !wasSubscribed && vendor.SubscriptionLevel == Types.SubscriptionLevel.Subscribed.instance)
            {
                if(ProductGlobals.AddCustomerSubscription(customerID, (Guid)vendor.ID))
                {
                    List<SkuPoco> skus = ProductGlobals.GetCloudProductSkusByVendor((Guid)vendor.ID);
                    // A null result leaves the SKU cache as it is.
                    if(skus != null)
                    {
                        // The fetched SKUs are merged into the cache, which is then reloaded so
                        // ProcessProductSkus works on its full contents.
                        SkuCache cache = new SkuCache();
                        cache.Update(skus);
                        cache.LoadAll();
                        ProductGlobals.ProcessProductSkus(cache.List); 
                    }
                }
                else
                {
                    // A failed subscription call only shows this message, with %1 replaced by the
                    // vendor name; the vendor is still stored below.
                    MessageBox.Show(Localization.GetLocaleString(18323).Replace("%1", vendor.CompanyName), Localization.GetLocaleString(16159));
                }
            }
            else if(vendor.HasValidID && wasSubscribed && vendor.SubscriptionLevel != Types.SubscriptionLevel.Subscribed.instance)
            {
                if(ProductGlobals.RemoveCustomerSubscription(customerID, (Guid)vendor.ID))
                {
                    SkuCache cache = new SkuCache();
                    // SKUs are removed by the company name just copied from the form.
                    cache.RemoveByVendor(vendor.CompanyName);
                    cache.LoadAll();
                    ProductGlobals.ProcessProductSkus(cache.List);
                }
                else
                {
                    MessageBox.Show(Localization.GetLocaleString(18324).Replace("%1", vendor.CompanyName), Localization.GetLocaleString(16159));
                }
            }
            
            VendorPoco vendorPoco = vendor.ConvertToPoco();
            TVendorList vendorList = new TVendorList();
            vendorList.SaveVendor(vendorPoco);

            // A new vendor takes its ID from vendorPoco here, before LoadVendorList, which
            // reselects by ID, and before the shared-list lookup below, so both can find it.
            if (!vendor.HasValidID)
                vendor.ID = vendorPoco.ID;
            //load master list into the vendor list then reselect the selected row after sorting
            LoadVendorList();
            // Replaces the shared entry with the same ID or appends the vendor, then re-sorts the
            // shared list by name, ignoring case.
            int existingIndex = ProductGlobals.Vendors.FindIndex(v => v.ID == vendor.ID);
            if (existingIndex != -1)
                ProductGlobals.Vendors[existingIndex] = vendor;
            else
                ProductGlobals.Vendors.Add(vendor);
            ProductGlobals.Vendors.Sort(delegate (TVendorRec v1, TVendorRec v2)
            {
                return string.Compare(v1.CompanyName, v2.CompanyName, true);
            });
            // True on every path that reaches this line; a failed subscription call does not
            // change the result.
            return saved;
        }

        /// <summary>
        /// Returns true for a vendor that was never saved, false when the store has no vendor with
        /// its ID, and otherwise the result of DeleteVendor.
        /// </summary>
        protected override bool RemoveRecord(WizRecordListItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(Localization.GetLocaleString(15087));
            }
            TVendorRec vendor = item.Record as TVendorRec;
            // A new vendor that was never saved has no ID; only its row is dropped.
            if (!vendor.HasValidID)
                return true;
            TVendorList vendorList = new TVendorList();
            if (vendorList.FindVendor((Guid)vendor.ID) != null)
            {
                // The shared vendor list entry is dropped before the store delete is called.
                int index = ProductGlobals.Vendors.FindIndex(v => v.ID == vendor.ID.Value);
                if (index != -1)
                    ProductGlobals.Vendors.RemoveAt(index);
                return vendorList.DeleteVendor((Guid)vendor.ID);
            }
            else
                return false;
        }

        /// <summary>
        /// Copies the form into the record; the level is Unsubscribed unless the Subscribed box is
        /// checked.
        /// </summary>
        private void UpdateVendor(TVendorRec vendor)
        {
            vendor.CompanyName = edName.Text;
            vendor.ShortName = this.edShortName.Text;
            vendor.Prefix = this.edPrefix.Text;
            vendor.Notes = this.edNotes.Text;

            vendor.SubscriptionLevel = Types.SubscriptionLevel.Unsubscribed.instance;
            if (this.chkSubscribed.Checked)
                vendor.SubscriptionLevel = Types.SubscriptionLevel.Subscribed.instance;
        }

        private void SetCheckboxesFromSubscriptionLevel(MasterType subscriptionLevel)
        {
            chkSubscribed.Checked = subscriptionLevel == Types.SubscriptionLevel.Subscribed.instance;
        }

        /// <summary>
        /// Fills the form from a vendor with IsLoading raised, so the change handlers do not flag
        /// the record as edited.
        /// </summary>
        public void LoadVendor(TVendorRec vendor)
        {
            this.IsLoading = true;

            this.edName.Text = vendor.CompanyName;
            // The default name given by AddRecord is selected so that typing replaces it.
            if (edName.Text == Localization.GetLocaleString(1479))
            {
                edName.SelectAll();
            }
            lblRecName.Text = vendor.CompanyName;
            this.edNotes.Text = vendor.Notes;
            this.edPrefix.Text = vendor.Prefix;
            this.edShortName.Text = vendor.ShortName;
            // SetCheckboxesFromSubscriptionLevel sets the box again below, so SubscriptionLevel
            // decides its final state.
            this.chkSubscribed.Checked = vendor.IsSubscribed;

            // Name, short name and prefix are read-only for vendors inserted by TORRIRO; notes and
            // the subscription checkbox stay editable.
            SetTxtCtrlReadOnly(this.edName, vendor.InsertByID == Types.TORRIRO.guid);
            SetTxtCtrlReadOnly(this.edShortName, vendor.InsertByID == Types.TORRIRO.guid);
            SetTxtCtrlReadOnly(this.edPrefix, vendor.InsertByID == Types.TORRIRO.guid);

            SetCheckboxesFromSubscriptionLevel(vendor.SubscriptionLevel);

            this.IsLoading = false;
        }

        public bool DeleteRecord(TVendorRec vendor)
        {
            // A vendor inserted by TORRIRO is not deleted; it is only marked Unsubscribed and
            // saved, and the user is told so.
            if (vendor.InsertByID.HasValue && IsInsertedByTorriro((Guid)vendor.InsertByID))
            {
                vendor.SubscriptionLevel = Types.SubscriptionLevel.Unsubscribed.instance;
                bool retVal = vendor.Save();
                // {0} in the localized text becomes the vendor name.
                MessageBox.Show(Localization.GetLocaleString(17994).Replace("{0}", vendor.CompanyName), Localization.GetLocaleString(15452));
                return retVal;
            }
            else
                return vendor.Delete();
        }

        private bool IsInsertedByTorriro(Guid ownerID)
        {
            return ownerID == Types.TORRIRO.guid;
        }
        /// <summary>
        /// Set on load from the license identity; null when none could be read.
        /// </summary>
        private string customerID;

        /// <summary>
        /// Stores the vendor through its own Save. On success a new vendor is added to the shared
        /// list, and the selected row, which must exist, is refreshed along with the form.
        /// </summary>
        public bool SaveVendor(TVendorRec vendor)
        {
            // Read before Save, because the check must reflect the state before the record is
            // stored.
            bool isNew = !vendor.HasValidID;
            bool returnValue = vendor.Save();

            if (returnValue)
            {

                if (isNew)
                {
                    ProductGlobals.Vendors.Add(vendor);
                }

                UpdateRecordListItem(lvRecords.Items[lvRecords.SelectedIndices[0]], vendor);

                // Reloading the form runs under IsLoading, so it does not mark the record as
                // changed again.
                LoadVendor(vendor);

                lvRecords.Invalidate();
            }

            return returnValue;
        }

        private void UpdateRecordListItem(WizRecordListItem item, TVendorRec vendor)
        {
            item.DataItem = GetRecordListDataItemArray(vendor);
        }

        public override void RefreshRecords()
        {
            RefreshList();
        }

        public void RefreshList()
        {
            this.Cursor = Cursors.WaitCursor;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Appends the new vendor as the last row, loads it into the form and selects it. The row
        /// stays unsorted until the list is next rebuilt. Always returns true.
        /// </summary>
        public override bool AddRecord()
        {
            WizRecordListItem item = null;

            // A new vendor starts with the default name and as Subscribed; its first save registers
            // no subscription change, as it has no ID before it is stored.
            TVendorRec vendor = new TVendorRec();
            vendor.CompanyName = Localization.GetLocaleString(1479);
            vendor.SubscriptionLevel = Types.SubscriptionLevel.Subscribed.instance;

            item = GetNewRecordListItem(vendor);
            if (item != null)
            {
                this.lvRecords.AddItem(item);
                LoadRecord(item);
                this.lvRecords.SelectedIndices.Add(lvRecords.Items.Count - 1);
                this.lvRecords.EnsureVisible(lvRecords.Items.Count - 1);
            }
            // Focus is only moved when the name box can take it.
            if (edName.CanFocus)
            {
                edName.SelectAll();
                edName.Focus();
            }
            return true;
        }

        #endregion Methods

        #region Events
        /// <summary>
        /// Sets the last clicked button's caption to the percent symbol, if there is one, and flags
        /// the record as changed through PropertyChanged.
        /// </summary>
        private void toolStripMenuItemPercent_Click(object sender, EventArgs e)
        {
            if (mruBtnClicked != null)
            {
                mruBtnClicked.Text = Localization.PercentSymbol;
            }
            PropertyChanged(sender, e);
        }

        /// <summary>
        /// Same as the percent item, with the dollar symbol.
        /// </summary>
        private void toolStripMenuItemDollar_Click(object sender, EventArgs e)
        {
            if (mruBtnClicked != null)
            {
                mruBtnClicked.Text = Localization.DollarsSymbol;
            }
            PropertyChanged(sender, e);
        }

        /// <summary>
        /// Flags a change only for user clicks, not for checks set while LoadVendor runs.
        /// </summary>
        private void chkSubscribed_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            OnRecordChanged();
        }

        /// <summary>
        /// Ignored while controls are filled by code; otherwise flags the record as changed and
        /// mirrors the name into the header label.
        /// </summary>
        private void PropertyChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            OnRecordChanged();
            lblRecName.Text = edName.Text;
        }
        /// <summary>
        /// The header label follows the name as it is typed, and PropertyChanged then flags the
        /// change.
        /// </summary>
        private void NamePropertyChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;
            lblRecName.Text = edName.Text;
            PropertyChanged(sender, e);

        }

        /// <summary>
        /// While a record is being edited, the list is not rebuilt and the user gets a message
        /// instead; otherwise the list is rebuilt under the new filter.
        /// </summary>
        private void cbShowSubscribed_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;
            if (IsEditing)
            {
                MessageBox.Show(Localization.GetLocaleString(17996), Localization.GetLocaleString(15447), MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
            }
            else
            {
                LoadVendorList();
            }
        }

        private void VendorDetails_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens the help console on a localized topic.
            HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(58001));
        }

        #endregion Events
    }
}
