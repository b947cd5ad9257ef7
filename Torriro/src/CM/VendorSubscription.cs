/*
 * An admin screen for managing which vendors the current customer subscribes to, with two lists:
 * every vendor, and the vendors marked Subscribed. Adding or removing a vendor takes effect at
 * once. The cloud subscription is changed first, then the local vendor record, the matching entry
 * in ProductGlobals.Vendors and the SKU cache. If the cloud call fails, the vendor's previous
 * level is restored. The sync button reconciles the cloud subscriptions with the locally
 * subscribed vendors and refetches SKUs for any vendor whose counts differ. Load reads the
 * customer ID from the license, and Init fills the captions and both lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Torriro.Common.UI;
using Torriro.Common.Admin;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;
using Torriro.Common.Products;

namespace Torriro.CM
{
	/// <summary>
	/// The base admin screen calls the overridden Init, DisableControls, SaveChanges and
	/// CancelChanges.
	/// </summary>
	public class VendorSubscription : Torriro.Common.Admin.BaseAdmin
	{
        /// <summary>
        /// Keep track of the changed vendors because they are not saved instantly
        /// </summary>
        private List<TVendorRec> changedVendors;
        private ArrayList origSubscribedVendors = new ArrayList();
        
        private System.Guid gBusinessSpaceID = CommonGlobals.CurrentBusinessSpaceID;
        private Guid storeID;
        /// <summary>
        /// Read from the license on Load and passed to every cloud subscription call; it is an
        /// empty string when no license identity could be read.
        /// </summary>
        private string customerID;

		private System.ComponentModel.Container components = null;
        private Common.Controls.WizButton btnRemoveSub;
        private Common.Controls.WizButton btnAddSub;
        private System.Windows.Forms.ListBox lbVenSub;
        private System.Windows.Forms.ListBox lbVenAll;
        private Common.Controls.WizButton btnRefreshVendorList;
        private Common.Controls.WizButton btnUpdate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Common.Controls.WizButton btnSyncSubscriptions;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public VendorSubscription()
		{
			InitializeComponent();
            // Ties this screen to the EditVendors permission through the base-class field.
            screenPermission = Types.Permission.EditVendors.instance;
            changedVendors = new List<TVendorRec>();
		}

		private void LoadCaptions()
		{
			// Replaces the designer's English texts with localized ones; the two labels get a
			// trailing colon appended.
			btnUpdate.Text = Localization.GetLocaleString(18010);
            btnRefreshVendorList.Text = Localization.GetLocaleString(18011);
            label1.Text = Localization.GetLocaleString(18012) + ":";
            label2.Text = Localization.GetLocaleString(18013) + ":";
		}

		#region Form Event Handlers

        private void VendorSubscription_Load(object sender, System.EventArgs e)
		{
            storeID = Common.Framework.ToGuid(CommonGlobals.Store.ID);

            // Get the Customer ID from the license.
            LicenseIdentity licID = TWizLicense.ReadLicenseIndentity(true);
            // Without a license identity there is no customer for the cloud calls, so the customer
            // ID stays empty.
            if (licID != null)
            {
                this.customerID = licID.CustomerID;
            }
            else
            {
                this.customerID = string.Empty;
            }
            // The add and remove buttons are enabled only when a license identity was read.
            btnAddSub.Enabled = licID != null;
            btnRemoveSub.Enabled = licID != null;
		}
		#endregion

		#region Private Methods and Event Handlers

        /// <summary>
        /// Disables all controls which we define here for that case
        /// </summary>
        public override void DisableControls(bool disable)
        {
            // btnUpdate is switched off whether disable is true or false; btnSyncSubscriptions is
            // left unchanged.
            lbVenAll.Enabled            = !disable;
            lbVenSub.Enabled            = !disable;
            btnAddSub.Enabled           = !disable;
            btnRemoveSub.Enabled        = !disable;
            btnUpdate.Enabled           = false;
            btnRefreshVendorList.Enabled = !disable;
        }

        /// <summary>
        /// This initializes our form which menas we load the words and load our vendor lists
        /// </summary>
        public override void Init()
        {
            // Captions are set before the lists are filled.
            LoadCaptions();
            LoadVendorList();
        }

        /// <summary>
        /// Loads the vendor list. The vendor list contains all avaliable Vendors
        /// </summary>
        private void LoadVendorList()
		{
            // Both lists are cleared first, so calling this again (refresh, cancel) does not
            // duplicate entries.
            origSubscribedVendors.Clear();
            lbVenAll.Items.Clear();
            lbVenSub.Items.Clear();

            TVendorList vendors = new TVendorList();
            
            vendors.LoadAll();
            foreach (TVendorRec vendor in vendors)
			{
                // Every vendor goes into the left list, including subscribed ones, so a subscribed
                // vendor shows in both lists as the same object.
                lbVenAll.Items.Add(vendor);

                // Only vendors whose level equals the Subscribed instance go into the right list.
                if (vendor.SubscriptionLevel == SubscriptionLevel.Subscribed.instance)
                {
                    lbVenSub.Items.Add(vendor);
                }
			}
		}

        /// <summary>
        /// Also wired to a double-click on the all-vendors list. For each selected vendor not yet
        /// subscribed, the level is set locally and then sent to the cloud; a vendor is saved and
        /// listed only after the cloud call succeeds.
        /// </summary>
        private void btnAddSub_Click(object sender, System.EventArgs e)
        {
            // The previous cursor is restored in the finally block even if a call throws.
            System.Windows.Forms.Cursor prevCursor = System.Windows.Forms.Cursor.Current;
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                TVendorList Vendors = new TVendorList();
                SkuCache updateSkuCache = new SkuCache();

                foreach (TVendorRec vendor in lbVenAll.SelectedItems)
                {
                    // A vendor already in the subscribed list is skipped, so selecting it again
                    // changes nothing.
                    if (!lbVenSub.Items.Contains(vendor))
                    {
                        // Kept so a failed cloud call can roll back both the record and the global
                        // copy.
                        var prevLevel = vendor.SubscriptionLevel;
                        vendor.SubscriptionLevel = SubscriptionLevel.Subscribed.instance;
                        // The shared global vendor list is matched by ID; at -1 the vendor is not
                        // there and only the record from the list box changes.
                        int index = ProductGlobals.Vendors.FindIndex(v => v.ID == vendor.ID);
                        if (index != -1)
                        {
                            ProductGlobals.Vendors[index].SubscriptionLevel = SubscriptionLevel.Subscribed.instance;
                        }

                        // Add the subscription to the cloud
                        if (!ProductGlobals.AddCustomerSubscription(this.customerID, vendor.ID.Value))
                        {
                            // The localized message has %1 replaced by the vendor's company name.
                            MessageBox.Show(Localization.GetLocaleString(18323).Replace("%1", vendor.CompanyName),
                                Localization.GetLocaleString(16159));
                            vendor.SubscriptionLevel = prevLevel;
                            if (index != -1)
                            {
                                ProductGlobals.Vendors[index].SubscriptionLevel = prevLevel;
                            }
                        }
                        else
                        {
                            // Get the SKUs for the vendor from the cloud.
                            List<SkuPoco> vendorSkuList = ProductGlobals.GetCloudProductSkusByVendor(vendor.ID.Value);

                            // Load the list of skus for the vendor
                            if (vendorSkuList != null)
                            {
                                // A null SKU list is skipped, but the vendor is still saved as
                                // subscribed.
                                updateSkuCache.Update(vendorSkuList);
                            }

                            // Update the vendor.
                            Vendors.SaveVendor(vendor.ConvertToPoco());
                            lbVenSub.Items.Add(vendor);
                        }
                    }
                }

                // Load the updated information from the local database into the cache and execute rules.
                updateSkuCache.LoadAll();
                // The cache is reloaded from the local database and the rules run once for the
                // whole batch, even when no vendor was added.
                ProductGlobals.ProcessProductSkus(updateSkuCache.List);
            }
            finally
            {
                Cursor = prevCursor;
            }
        }

        /// <summary>
        /// Also wired to a double-click on the subscribed list. The loop runs while anything is
        /// selected and takes SelectedItem, the first selected vendor, each time, so every pass
        /// must drop that vendor from the selection.
        /// </summary>
        private void btnRemoveSub_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor prevCursor = System.Windows.Forms.Cursor.Current;
            Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                TVendorList Vendors = new TVendorList();
                SkuCache updateSkuCache = new SkuCache();

                while (lbVenSub.SelectedItems.Count > 0)
                {
                    // SelectedItem is re-read on every pass because the previous pass changed the
                    // selection.
                    TVendorRec vendor = (TVendorRec)lbVenSub.SelectedItem;

                    // Kept so a failed cloud call can restore the level in both places.
                    var prevLevel = vendor.SubscriptionLevel;
                    vendor.SubscriptionLevel = SubscriptionLevel.Unsubscribed.instance;
                    int index = ProductGlobals.Vendors.FindIndex(v => v.ID == vendor.ID);
                    if (index != -1)
                    {
                        ProductGlobals.Vendors[index].SubscriptionLevel = SubscriptionLevel.Unsubscribed.instance;
                    }

                    // Remove the subscription from the cloud.
                    if (!ProductGlobals.RemoveCustomerSubscription(this.customerID, vendor.ID.Value))
                    {
                        MessageBox.Show(Localization.GetLocaleString(18324).Replace("%1", vendor.CompanyName),
                            Localization.GetLocaleString(16159));
                        vendor.SubscriptionLevel = prevLevel;
                        if (index != -1)
                        {
                            ProductGlobals.Vendors[index].SubscriptionLevel = prevLevel;
                        }
                        // Only deselected, not removed. Without this the loop would pick the same
                        // failed vendor forever; for example, with two selected and the first
                        // failing, the next pass handles the second.
                        lbVenSub.SelectedItems.Remove(vendor);
                    }
                    else
                    {
                        // Remove the skus for the vendor from local cache.
                        updateSkuCache.RemoveByVendor(vendor.CompanyName);

                        // Update the vendor.
                        Vendors.SaveVendor(vendor.ConvertToPoco());
                        // Removing the item from Items also removes it from the selection, which
                        // moves the loop forward.
                        lbVenSub.Items.Remove(lbVenSub.SelectedItem);
                    }
                }

                // Load the updated information from the local database into the cache and execute rules.
                updateSkuCache.LoadAll();
                // As in the add handler, the cache reload and the rules run even when nothing was
                // removed.
                ProductGlobals.ProcessProductSkus(updateSkuCache.List);
            }
            finally
            {
                Cursor = prevCursor;
            }
        }

        /// <summary>
        /// Saves each vendor recorded in changedVendors, then empties the list so the next save
        /// does not repeat them.
        /// </summary>
        public override void SaveChanges()
        {
            foreach (TVendorRec vendor in changedVendors)
            {
                vendor.Save();
            }
            changedVendors.Clear();
        }

        /// <summary>
        /// Cancels any changes made by the user by reverting the subscription value of the vendors back
        /// to previous value
        /// </summary>
        public override void CancelChanges()
        {
            // Flips each recorded vendor's level: Subscribed becomes Unsubscribed, and any other
            // level becomes Subscribed.
            foreach (TVendorRec vendor in changedVendors)
            {
                if (vendor.SubscriptionLevel == SubscriptionLevel.Subscribed.instance)
                {
                    vendor.SubscriptionLevel = SubscriptionLevel.Unsubscribed.instance;
                }
                else
                {
                    vendor.SubscriptionLevel = SubscriptionLevel.Subscribed.instance;
                }
            }

            // Clear Previously Changed Subsriptions
            changedVendors.Clear();
            // Reloads both lists so the screen shows the stored state.
            LoadVendorList();
        }

        /// <summary>
        /// Moves to another admin screen by its localized caption; the screen must sit two levels
        /// below an frmAdmin, or the cast throws.
        /// </summary>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            // Continue to update screen
            ((frmAdmin)base.Parent.Parent).SelectScreenNode(Localization.GetLocaleString(17693));
        }

        private void btnRefreshVendorList_Click(object sender, System.EventArgs e)
        {
            // Rebuilds both lists from the vendor store; unlike cancel, it does not change any
            // vendor.
            LoadVendorList();
        }

        private void VendorSubscription_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Opens the help console on a localized topic.
            Common.UI.HelpSystem.LaunchHelpConsole(Localization.GetLocaleString(58002));
        }

        /// <summary>
        /// Reconciles in two passes: cloud subscriptions with no local match are removed from the
        /// cloud, then local subscribed vendors missing from the cloud are added, and each local
        /// vendor's SKUs are refreshed when counts differ.
        /// </summary>
        private void btnSyncSubscriptions_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor prevCursor = System.Windows.Forms.Cursor.Current;
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // Get the list of vendors from the cloud.
                List<VendorPoco> vendorListCloud = ProductGlobals.GetCloudSubscribedVendors(this.customerID);
                // Without a customer ID or an answer from the service there is nothing to compare.
                if (vendorListCloud == null)
                    return;
                TVendorList vendorListLocal = new TVendorList();
                // Local side of the comparison: the vendors stored as subscribed for this
                // customer.
                vendorListLocal.LoadSubscribed(this.customerID);
                // Set when any vendor's SKUs change, so the rules run at most once, at the end.
                bool isCacheUpdateNeeded = false;
                SkuCache updateSkuCache = new SkuCache();

                // Find cloud vendors that are not in the local database and remove them from the cloud.
                foreach (VendorPoco cloudVendor in vendorListCloud)
                {
                    // Vendors are matched by lower-cased name, not ID, so a cloud "Acme" and a
                    // local "ACME" count as the same vendor.
                    if (vendorListLocal.FindIndex(v => v.CompanyName.ToLower() == cloudVendor.Name.ToLower()) == -1)
                    {
                        // Remove the subscription from the cloud.
                        if (!ProductGlobals.RemoveCustomerSubscription(this.customerID, cloudVendor.ID))
                        {
                            MessageBox.Show(Localization.GetLocaleString(18324).Replace("%1", cloudVendor.Name),
                                Localization.GetLocaleString(16159));
                        }
                        else
                        {
                            // SKUs are dropped from the cache only after the cloud removal
                            // succeeds.
                            updateSkuCache.RemoveByVendor(cloudVendor.Name);
                            isCacheUpdateNeeded = true;
                        }
                    }
                }

                // Find local vendors that are not in the cloud and add them to the cloud.
                foreach (TVendorRec localVendor in vendorListLocal)
                {
                    // Same name match in the other direction; local vendors found in the cloud
                    // skip the add and go straight to the SKU check.
                    if (vendorListCloud.FindIndex(v => v.Name.ToLower() == localVendor.CompanyName.ToLower()) == -1)
                    {
                        // Add the subscription to the cloud
                        if (!ProductGlobals.AddCustomerSubscription(this.customerID, localVendor.ID.Value))
                        {
                            MessageBox.Show(Localization.GetLocaleString(18323).Replace("%1", localVendor.CompanyName),
                                Localization.GetLocaleString(16159));
                            // On a failed add, the SKU check for this vendor is skipped.
                            continue;
                        }
                    }

                    // For example, 120 SKUs in the cloud against 118 in the cache triggers a full
                    // refetch for this vendor; equal counts leave it untouched.
                    int vendorSkuCloudCount = ProductGlobals.GetCloudProductVendorSkuCount(localVendor.ID.Value);
                    int vendorSkuCount = updateSkuCache.GetCountByVendor(localVendor.CompanyName);

                    if (vendorSkuCloudCount != vendorSkuCount)
                    {
                        // The vendor's SKUs are cleared first, so the refetched list replaces them
                        // rather than adding to them.
                        updateSkuCache.RemoveByVendor(localVendor.CompanyName);

                        // Get the SKUs for the vendor from the cloud.
                        List<SkuPoco> vendorSkuList = ProductGlobals.GetCloudProductSkusByVendor(localVendor.ID.Value);

                        // Load the list of skus for the vendor.
                        if (vendorSkuList != null)
                        {
                            updateSkuCache.Update(vendorSkuList);
                        }

                        isCacheUpdateNeeded = true;
                    }
                }

                // Unlike the add and remove handlers, the cache reload and rules run only when
                // something changed.
                if (isCacheUpdateNeeded == true)
                {
                    // Load the updated information from the local database into the cache and execute rules.
                    updateSkuCache.LoadAll();
                    ProductGlobals.ProcessProductSkus(updateSkuCache.List);
                }
            }
            finally
            {
                Cursor = prevCursor;
            }
        }

        #endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer components only on an explicit dispose, then lets the base
			// class clean up.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.btnRemoveSub = new Torriro.Common.Controls.WizButton();
            this.btnAddSub = new Torriro.Common.Controls.WizButton();
            this.lbVenSub = new System.Windows.Forms.ListBox();
            this.lbVenAll = new System.Windows.Forms.ListBox();
            this.btnUpdate = new Torriro.Common.Controls.WizButton();
            this.btnRefreshVendorList = new Torriro.Common.Controls.WizButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSyncSubscriptions = new Torriro.Common.Controls.WizButton();
            this.SuspendLayout();
            // 
            // btnRemoveSub
            // 
            this.btnRemoveSub.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoveSub.BtnGlyph = null;
            this.btnRemoveSub.BtnImage = null;
            this.btnRemoveSub.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRemoveSub.Checked = false;
            this.btnRemoveSub.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnRemoveSub.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveSub.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRemoveSub.FillColor = System.Drawing.Color.White;
            this.btnRemoveSub.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnRemoveSub.GlyphOffsetX = 0;
            this.btnRemoveSub.GlyphOffsetY = 0;
            this.btnRemoveSub.HoverColor = System.Drawing.Color.Blue;
            this.btnRemoveSub.LabelOffsetX = 0;
            this.btnRemoveSub.LabelOffsetY = 0;
            this.btnRemoveSub.Location = new System.Drawing.Point(439, 258);
            this.btnRemoveSub.Name = "btnRemoveSub";
            this.btnRemoveSub.NumGlyphs = 1;
            this.btnRemoveSub.PopupControl = null;
            this.btnRemoveSub.PopupMenu = null;
            this.btnRemoveSub.ShowCornerHighlight = false;
            this.btnRemoveSub.SideTabCaption = "";
            this.btnRemoveSub.Size = new System.Drawing.Size(31, 27);
            this.btnRemoveSub.SplitPopupButton = false;
            this.btnRemoveSub.SuppressPopupGlyph = false;
            this.btnRemoveSub.TabDown = false;
            this.btnRemoveSub.TabIndex = 14;
            this.btnRemoveSub.Text = "<";
            this.btnRemoveSub.ToggleOffText = "Off";
            this.btnRemoveSub.ToggleOnText = "On";
            this.btnRemoveSub.Type = Torriro.Common.Controls.WizButtonType.Normal;
            this.btnRemoveSub.Click += new System.EventHandler(this.btnRemoveSub_Click);
            // 
            // btnAddSub
            // 
            this.btnAddSub.BackColor = System.Drawing.Color.Transparent;
            this.btnAddSub.BtnGlyph = null;
            this.btnAddSub.BtnImage = null;
            this.btnAddSub.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddSub.Checked = false;
            this.btnAddSub.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnAddSub.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddSub.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddSub.FillColor = System.Drawing.Color.White;
            this.btnAddSub.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnAddSub.GlyphOffsetX = 0;
            this.btnAddSub.GlyphOffsetY = 0;
            this.btnAddSub.HoverColor = System.Drawing.Color.Blue;
            this.btnAddSub.LabelOffsetX = 0;
            this.btnAddSub.LabelOffsetY = 0;
            this.btnAddSub.Location = new System.Drawing.Point(439, 225);
            this.btnAddSub.Name = "btnAddSub";
            this.btnAddSub.NumGlyphs = 1;
            this.btnAddSub.PopupControl = null;
            this.btnAddSub.PopupMenu = null;
            this.btnAddSub.ShowCornerHighlight = false;
            this.btnAddSub.SideTabCaption = "";
            this.btnAddSub.Size = new System.Drawing.Size(31, 27);
            this.btnAddSub.SplitPopupButton = false;
            this.btnAddSub.SuppressPopupGlyph = false;
            this.btnAddSub.TabDown = false;
            this.btnAddSub.TabIndex = 13;
            this.btnAddSub.Text = ">";
            this.btnAddSub.ToggleOffText = "Off";
            this.btnAddSub.ToggleOnText = "On";
            this.btnAddSub.Type = Torriro.Common.Controls.WizButtonType.Normal;
            this.btnAddSub.Click += new System.EventHandler(this.btnAddSub_Click);
            // 
            // lbVenSub
            // 
            this.lbVenSub.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVenSub.FormattingEnabled = true;
            this.lbVenSub.ItemHeight = 16;
            this.lbVenSub.Location = new System.Drawing.Point(484, 29);
            this.lbVenSub.Name = "lbVenSub";
            this.lbVenSub.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbVenSub.Size = new System.Drawing.Size(385, 468);
            this.lbVenSub.TabIndex = 12;
            this.lbVenSub.DoubleClick += new System.EventHandler(this.btnRemoveSub_Click);
            // 
            // lbVenAll
            // 
            this.lbVenAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVenAll.FormattingEnabled = true;
            this.lbVenAll.ItemHeight = 16;
            this.lbVenAll.Location = new System.Drawing.Point(40, 29);
            this.lbVenAll.Name = "lbVenAll";
            this.lbVenAll.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbVenAll.Size = new System.Drawing.Size(385, 468);
            this.lbVenAll.TabIndex = 11;
            this.lbVenAll.DoubleClick += new System.EventHandler(this.btnAddSub_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.Transparent;
            this.btnUpdate.BtnGlyph = null;
            this.btnUpdate.BtnImage = null;
            this.btnUpdate.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUpdate.Checked = false;
            this.btnUpdate.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpdate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUpdate.FillColor = System.Drawing.Color.White;
            this.btnUpdate.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnUpdate.GlyphOffsetX = 0;
            this.btnUpdate.GlyphOffsetY = 0;
            this.btnUpdate.HoverColor = System.Drawing.Color.Blue;
            this.btnUpdate.LabelOffsetX = 0;
            this.btnUpdate.LabelOffsetY = 0;
            this.btnUpdate.Location = new System.Drawing.Point(554, 511);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.NumGlyphs = 1;
            this.btnUpdate.PopupControl = null;
            this.btnUpdate.PopupMenu = null;
            this.btnUpdate.ShowCornerHighlight = false;
            this.btnUpdate.SideTabCaption = "";
            this.btnUpdate.Size = new System.Drawing.Size(241, 31);
            this.btnUpdate.SplitPopupButton = false;
            this.btnUpdate.SuppressPopupGlyph = false;
            this.btnUpdate.TabDown = false;
            this.btnUpdate.TabIndex = 17;
            this.btnUpdate.Text = "Update Vendor Content >>";
            this.btnUpdate.ToggleOffText = "Off";
            this.btnUpdate.ToggleOnText = "On";
            this.btnUpdate.Type = Torriro.Common.Controls.WizButtonType.Normal;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnRefreshVendorList
            // 
            this.btnRefreshVendorList.BackColor = System.Drawing.Color.Transparent;
            this.btnRefreshVendorList.BtnGlyph = null;
            this.btnRefreshVendorList.BtnImage = null;
            this.btnRefreshVendorList.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefreshVendorList.Checked = false;
            this.btnRefreshVendorList.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnRefreshVendorList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefreshVendorList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRefreshVendorList.FillColor = System.Drawing.Color.White;
            this.btnRefreshVendorList.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnRefreshVendorList.GlyphOffsetX = 0;
            this.btnRefreshVendorList.GlyphOffsetY = 0;
            this.btnRefreshVendorList.HoverColor = System.Drawing.Color.Blue;
            this.btnRefreshVendorList.LabelOffsetX = 0;
            this.btnRefreshVendorList.LabelOffsetY = 0;
            this.btnRefreshVendorList.Location = new System.Drawing.Point(111, 511);
            this.btnRefreshVendorList.Name = "btnRefreshVendorList";
            this.btnRefreshVendorList.NumGlyphs = 1;
            this.btnRefreshVendorList.PopupControl = null;
            this.btnRefreshVendorList.PopupMenu = null;
            this.btnRefreshVendorList.ShowCornerHighlight = false;
            this.btnRefreshVendorList.SideTabCaption = "";
            this.btnRefreshVendorList.Size = new System.Drawing.Size(241, 31);
            this.btnRefreshVendorList.SplitPopupButton = false;
            this.btnRefreshVendorList.SuppressPopupGlyph = false;
            this.btnRefreshVendorList.TabDown = false;
            this.btnRefreshVendorList.TabIndex = 18;
            this.btnRefreshVendorList.Text = "Refresh Vendor List";
            this.btnRefreshVendorList.ToggleOffText = "Off";
            this.btnRefreshVendorList.ToggleOnText = "On";
            this.btnRefreshVendorList.Type = Torriro.Common.Controls.WizButtonType.Normal;
            this.btnRefreshVendorList.Click += new System.EventHandler(this.btnRefreshVendorList_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 16);
            this.label1.TabIndex = 186;
            this.label1.Text = "Available Vendors:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(481, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(126, 16);
            this.label2.TabIndex = 187;
            this.label2.Text = "Subscribed Vendors:";
            // 
            // btnSyncSubscriptions
            // 
            this.btnSyncSubscriptions.BackColor = System.Drawing.Color.Transparent;
            this.btnSyncSubscriptions.BtnGlyph = null;
            this.btnSyncSubscriptions.BtnImage = null;
            this.btnSyncSubscriptions.CaptionAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSyncSubscriptions.Checked = false;
            this.btnSyncSubscriptions.CornerHighlightColor = System.Drawing.Color.Empty;
            this.btnSyncSubscriptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSyncSubscriptions.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSyncSubscriptions.FillColor = System.Drawing.Color.White;
            this.btnSyncSubscriptions.GlyphAlignment = Torriro.Common.Controls.WizGlyphAlignment.Left;
            this.btnSyncSubscriptions.GlyphOffsetX = 0;
            this.btnSyncSubscriptions.GlyphOffsetY = 0;
            this.btnSyncSubscriptions.HoverColor = System.Drawing.Color.Blue;
            this.btnSyncSubscriptions.LabelOffsetX = 0;
            this.btnSyncSubscriptions.LabelOffsetY = 0;
            this.btnSyncSubscriptions.Location = new System.Drawing.Point(554, 511);
            this.btnSyncSubscriptions.Name = "btnSyncSubscriptions";
            this.btnSyncSubscriptions.NumGlyphs = 1;
            this.btnSyncSubscriptions.PopupControl = null;
            this.btnSyncSubscriptions.PopupMenu = null;
            this.btnSyncSubscriptions.ShowCornerHighlight = false;
            this.btnSyncSubscriptions.SideTabCaption = "";
            this.btnSyncSubscriptions.Size = new System.Drawing.Size(241, 31);
            this.btnSyncSubscriptions.SplitPopupButton = false;
            this.btnSyncSubscriptions.SuppressPopupGlyph = false;
            this.btnSyncSubscriptions.TabDown = false;
            this.btnSyncSubscriptions.TabIndex = 188;
            this.btnSyncSubscriptions.Text = "Sync Subscriptions";
            this.btnSyncSubscriptions.ToggleOffText = "Off";
            this.btnSyncSubscriptions.ToggleOnText = "On";
            this.btnSyncSubscriptions.Type = Torriro.Common.Controls.WizButtonType.Normal;
            this.btnSyncSubscriptions.Click += new System.EventHandler(this.btnSyncSubscriptions_Click);
            // 
            // VendorSubscription
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSyncSubscriptions);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbVenSub);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lbVenAll);
            this.Controls.Add(this.btnRemoveSub);
            this.Controls.Add(this.btnRefreshVendorList);
            this.Controls.Add(this.btnAddSub);
            this.Name = "VendorSubscription";
            this.Load += new System.EventHandler(this.VendorSubscription_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.VendorSubscription_HelpRequested);
            this.Controls.SetChildIndex(this.lblRequiredFieldMsg, 0);
            this.Controls.SetChildIndex(this.btnAddSub, 0);
            this.Controls.SetChildIndex(this.btnRefreshVendorList, 0);
            this.Controls.SetChildIndex(this.btnRemoveSub, 0);
            this.Controls.SetChildIndex(this.lbVenAll, 0);
            this.Controls.SetChildIndex(this.btnUpdate, 0);
            this.Controls.SetChildIndex(this.lbVenSub, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btnSyncSubscriptions, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
		#endregion
	}
}
