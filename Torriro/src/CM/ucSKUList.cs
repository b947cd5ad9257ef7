/*
 * Edits a product's vendor, user defined and UPC SKUs in three boxes and lets the user pick one of
 * the non-empty values as primary from a drop-down list. SetSKUSelection fills the boxes and the
 * list from a product while loadingSKU is set, so the box handlers don't feed the load back in.
 * After that, each box edit goes through UpdateSKUText, which stores the text in its field and
 * rebuilds the list while trying to keep the primary choice. UpdateProductSKUs copies the three
 * fields back to a product; the primary choice is not written there and is only signalled through
 * SKUChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Products;
using static Torriro.Common.Core.Types;

namespace Torriro.CM
{
    public partial class ucSKUList : UserControl
    {
        /// <summary>
        /// When true, UpdateSKUText ignores edits, so the stored fields stop following the boxes;
        /// set by DisableEditControls and EnableEditControls(false).
        /// </summary>
        private bool disableSKUInput = false;
        /// <summary>
        /// Held true while code fills or clears the boxes, so their text-change handlers return
        /// early.
        /// </summary>
        private bool loadingSKU = false;

        private bool noVendorSKU = false;
        /// <summary>
        /// True hides the vendor, UPC and primary controls and moves the user defined box into the
        /// primary list's row and width. False puts it 29 pixels below the vendor box, which from
        /// the designer's 39 gives 68.
        /// </summary>
        public bool NoVendorSKU
        {
            get { return noVendorSKU; }
            set
            {
                noVendorSKU = value;
                txtVendorSKU.Visible = !value;
                txtUPC.Visible = !value;
                lblVendorSKU.Visible = !value;
                lblUPC.Visible = !value;
                lblAlternateSKU.Visible = !value;
                txtAlternateSKU.Top = value ? cbPrimarySKU.Top : txtVendorSKU.Top + 29;
                txtAlternateSKU.Width = value ? cbPrimarySKU.Width : txtVendorSKU.Width;
                cbPrimarySKU.Visible = !value;
            }
        }

        /// <summary>
        /// Last accepted text for each SKU kind; an empty string means none, and only non-empty
        /// ones are listed.
        /// </summary>
        private string vendorSKU = string.Empty;
        private string userdefinedSKU = string.Empty;
        private string upcSKU = string.Empty;

        public ucSKUList()
        {
            InitializeComponent();
        }

        private void LoadCaptions()
        {
            lblUPC.Text = Localization.GetLocaleString(7095) + ":"; // UPC
            lblAlternateSKU.Text = Localization.GetLocaleString(17937) + ":"; // User Defined
            lblVendorSKU.Text = Localization.GetLocaleString(17990) + ":"; // Vendor SKU
            lblPrimarySKU.Text = Localization.GetLocaleString(17991) + ":"; // Primary SKU
        }

        public void Init()
        {
            LoadCaptions();
        }

        // events
        public event EventHandler SKUChanged;
        private void OnSKUChanged()
        {
            if (SKUChanged != null)
            {
                SKUChanged(this, EventArgs.Empty);
            }
        }

        #region Public Methods
        public void DisableEditControls()
        {
            cbPrimarySKU.Enabled = false;
            disableSKUInput = true;
            txtAlternateSKU.ReadOnly = true;
        }

        /// <summary>
        /// Fields are only assigned when the product value is non-empty, so this relies on
        /// ClearControls having emptied them first. Items are added in the order vendor, user
        /// defined, UPC.
        /// </summary>
        private void LoadSKUControls(TProductRec product, bool hasEditPermission)
        {
            cbPrimarySKU.SuspendLayout();
            cbPrimarySKU.Items.Clear();
            cbPrimarySKU.Text = "";
            if (!string.IsNullOrEmpty(product.VendorSKU))
            {
                vendorSKU = product.VendorSKU;
                cbPrimarySKU.Items.Add(vendorSKU);
                txtVendorSKU.Text = vendorSKU;
            }
            if (!string.IsNullOrEmpty(product.UserDefinedSKU))
            {
                userdefinedSKU = product.UserDefinedSKU;
                cbPrimarySKU.Items.Add(userdefinedSKU);
                txtAlternateSKU.Text = userdefinedSKU;
            }
            if (!string.IsNullOrEmpty(product.UPC))
            {
                upcSKU = product.UPC;
                cbPrimarySKU.Items.Add(upcSKU);
                txtUPC.Text = upcSKU;
            }

            // With vendor "V1" and UPC "U1" the items are [V1, U1], and a type that hits the
            // upcSKU case selects index 1. A type matching no case, or an empty field, leaves
            // nothing selected.
            if (cbPrimarySKU.Items.Count == 0 || product.PrimarySKUType == null)
            {
                cbPrimarySKU.SelectedIndex = -1;
            }
            else
            {
                string sku = string.Empty;
                switch (product.PrimarySKUType.GuidString)
                {
                    case "63e439b6-3420-4910-b6ec-2963492efa68": sku = vendorSKU; break;
                    case "c5b97750-00a9-4240-ae65-ed7642b16392": sku = upcSKU; break;
                    case "8382c66e-0a92-4f0c-bdeb-d74cb98e9f58": sku = userdefinedSKU; break;
                }

                if (sku == string.Empty)
                {
                    cbPrimarySKU.SelectedIndex = -1;
                }
                else
                {
                    // If two kinds share the same text, IndexOf returns the first one.
                    cbPrimarySKU.SelectedIndex = cbPrimarySKU.Items.IndexOf(sku);
                }
            }
            cbPrimarySKU.ResumeLayout();

            // Vendor and UPC boxes become read-only and greyed for subscribed products or without
            // edit permission; the user defined box is governed only by the enable and disable
            // methods.
            txtUPC.ReadOnly = product.IsSubscribedProduct || !hasEditPermission;
            txtVendorSKU.ReadOnly = product.IsSubscribedProduct || !hasEditPermission;

            txtUPC.BackColor = txtUPC.ReadOnly ? SystemColors.ControlLight : SystemColors.Window;
            txtVendorSKU.BackColor = txtVendorSKU.ReadOnly ? SystemColors.ControlLight : SystemColors.Window;
        }

        public void ClearControls()
        {
            // Restores the caller's flag instead of clearing it, so a call from SetSKUSelection
            // stays in loading mode.
            bool prevState = loadingSKU;
            loadingSKU = true;
            txtVendorSKU.Text = string.Empty;
            txtUPC.Text = string.Empty;
            txtAlternateSKU.Text = string.Empty;
            vendorSKU = string.Empty;
            userdefinedSKU = string.Empty;
            upcSKU = string.Empty;
            cbPrimarySKU.Items.Clear();
            cbPrimarySKU.Text = string.Empty;
            loadingSKU = prevState;
        }

        public void EnableEditControls(bool enable)
        {
            cbPrimarySKU.Enabled = enable;
            disableSKUInput = !enable;
            txtAlternateSKU.ReadOnly = !enable;
        }

        public void SetSKUSelection(TProductRec product)
        {
            SetSKUSelection(product, true);
        }
        /// <summary>
        /// Selection changes made while loading still raise SKUChanged, because the list handler
        /// does not check loadingSKU.
        /// </summary>
        public void SetSKUSelection(TProductRec product, bool hasEditPermission)
        {
            if (product == null)
            {
                throw new ArgumentNullException("product");
            }

            bool prevState = loadingSKU;
            loadingSKU = true;
            ClearControls();

            LoadSKUControls(product, hasEditPermission);

            loadingSKU = prevState;
        }

        /// <summary>
        /// Sets the product object passed with the new SKU values
        /// </summary>
        public void UpdateProductSKUs(TProductRec product)
        {
            // Copies the stored fields, not the box texts, so with input disabled these are the
            // values last loaded or accepted.
            product.VendorSKU = vendorSKU;
            product.UPC = upcSKU;
            product.UserDefinedSKU = userdefinedSKU;
        }

        #endregion

        /// <summary>
        /// Fires for every selection change, including ones set by code during a load or a list
        /// rebuild.
        /// </summary>
        private void cbPrimarySKU_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnSKUChanged();
        }

        // This is called anytime an SKU is altered so the combobox contains each non empty SKU text

        private void txtVendorSKU_TextChanged(object sender, EventArgs e)
        {
            if (loadingSKU)
            {
                return;
            }
            UpdateSKUText(txtVendorSKU.Text, ref vendorSKU);
        }

        private void txtAlternateSKU_TextChanged(object sender, EventArgs e)
        {
            if (loadingSKU)
            {
                return;
            }
            UpdateSKUText(txtAlternateSKU.Text, ref userdefinedSKU);
        }

        private void txtUPC_TextChanged(object sender, EventArgs e)
        {
            if (loadingSKU)
            {
                return;
            }
            UpdateSKUText(txtUPC.Text, ref upcSKU);
        }

        /// <summary>
        /// Stores the text, rebuilds the list, and selects the new text when nothing ended up
        /// selected. Example: an empty list and "A" typed as vendor gives vendorSKU "A", items [A],
        /// and "A" selected.
        /// </summary>
        private void UpdateSKUText(string skuText, ref string sku)
        {
            if (disableSKUInput)
            {
                return;
            }
            if (sku != string.Empty)
            {
                cbPrimarySKU.Items.Add(skuText); // Add New SKU Text
            }
            sku = skuText; // keep track of SKU text
            UpdateComboBox();
            if (cbPrimarySKU.SelectedIndex == -1 && !string.IsNullOrEmpty(skuText))
            {
                cbPrimarySKU.SelectedIndex = cbPrimarySKU.Items.IndexOf(sku);
            }

        }

        /// <summary>
        /// Finds the kind of the selected text by comparing it with the fields, vendor first, which
        /// already hold the edited value. Editing the primary vendor from "A" to "AB" leaves the
        /// selected "A" unmatched, so the selection clears and UpdateSKUText then selects "AB";
        /// editing another kind keeps the primary.
        /// </summary>
        private void UpdateComboBox()
        {
            MasterType curSKUType = null;
            string skuType = cbPrimarySKU.SelectedIndex >= 0 ? cbPrimarySKU.Items[cbPrimarySKU.SelectedIndex].ToString() : null;
            if (skuType == vendorSKU)
            {
                curSKUType = SKU.Vendor.instance;
            }
            else if (skuType == userdefinedSKU)
            {
                curSKUType = SKU.UserDefined.instance;
            }
            else if (skuType == upcSKU)
            {
                curSKUType = SKU.UPC.instance;
            }

            // Clearing the items also clears the selection; the list is refilled in the fixed
            // order vendor, user defined, UPC, skipping empty fields.
            cbPrimarySKU.Items.Clear();
            cbPrimarySKU.Text = string.Empty;
            if (vendorSKU != string.Empty)
            {
                cbPrimarySKU.Items.Add(vendorSKU);
            }
            if (userdefinedSKU != string.Empty)
            {
                cbPrimarySKU.Items.Add(userdefinedSKU);
            }
            if (upcSKU != string.Empty)
            {
                cbPrimarySKU.Items.Add(upcSKU);
            }

            // Each case reselects its field's current text if it is still non-empty; otherwise the
            // list stays unselected.
            if (curSKUType != null)
            {
                switch (curSKUType.GuidString)
                {
                    case "63e439b6-3420-4910-b6ec-2963492efa68":
                        if (!string.IsNullOrEmpty(vendorSKU))
                        {
                            cbPrimarySKU.SelectedIndex = cbPrimarySKU.Items.IndexOf(vendorSKU);
                        }
                        break;
                    case "8382c66e-0a92-4f0c-bdeb-d74cb98e9f58":
                        if (!string.IsNullOrEmpty(userdefinedSKU))
                        {
                            cbPrimarySKU.SelectedIndex = cbPrimarySKU.Items.IndexOf(userdefinedSKU);
                        }
                        break;
                    case "c5b97750-00a9-4240-ae65-ed7642b16392":
                        if (!string.IsNullOrEmpty(upcSKU))
                        {
                            cbPrimarySKU.SelectedIndex = cbPrimarySKU.Items.IndexOf(upcSKU);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The X button on each box only empties that box's text.
        /// </summary>
        private void btnResetVendor_Click(object sender, EventArgs e)
        {
            txtVendorSKU.Text = string.Empty;
        }

        private void btnResetAlternate_Click(object sender, EventArgs e)
        {
            txtAlternateSKU.Text = string.Empty;
        }

        private void btnResetUPC_Click(object sender, EventArgs e)
        {
            txtUPC.Text = string.Empty;
        }
    }
}
