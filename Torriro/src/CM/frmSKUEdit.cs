/*
 * A modal dialog collects one SKU string: the static helpers build the form, block on ShowDialog,
 * then read the text box and the canceled flag once it closes. Save, Enter and Cancel set that
 * flag before closing, and a leading '~' is stripped as the text changes.
 */
using Torriro.Common.Core;
using System;
using System.Windows.Forms;

namespace Torriro.CM
{
    public partial class frmSKUEdit : Torriro.Common.UI.frmWizBaseForm
    {
        /// <summary>
        /// Starts true, so closing the dialog any way other than Save or Enter reports a cancel.
        /// </summary>
        private bool canceled = true;

        public static bool AddNewSKU(out string sku)
        {
            frmSKUEdit frm = new frmSKUEdit();

            frm.ShowDialog();

            sku = frm.txtSKU.Text;

            return !frm.canceled;
        }

        public static bool EditExistingSKU(string oldSku, out string newSku)
        {
            frmSKUEdit frm = new frmSKUEdit();

            frm.pnlSKUEdit.Caption = Localization.GetLocaleString(15133);
            // The text is handed back even when canceled, so callers must check the returned flag
            // before using it.
            frm.txtSKU.Text = oldSku;

            frm.ShowDialog();

            newSku = frm.txtSKU.Text;

            return !frm.canceled;
        }

        public frmSKUEdit()
        {
            InitializeComponent();

            LoadCaptions();
        }

        private void wizButton1_Click(object sender, EventArgs e)//save
        {
            canceled = false;

            Close();
        }

        private void wizButton2_Click(object sender, EventArgs e) //cancel
        {
            canceled = true;

            Close();
        }

        private void txtSKU_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                canceled = false;

                Close();
            }
        }

        private void LoadCaptions()
        {
            pnlSKUEdit.Caption = Localization.GetLocaleString(17863);
            wizButton2.Text = Localization.GetLocaleString(Localization.iCancel);
            wizButton1.Text = Localization.GetLocaleString(1609);
            label1.Text = Localization.GetLocaleString(7094) + ":";
            this.Text = Localization.GetLocaleString(7094) + ":";
        }

        private void txtSKU_TextChanged(object sender, EventArgs e)
        {
            // Assigning Text raises TextChanged again, so '~~A' becomes '~A' and then 'A'; the
            // length check skips an empty box.
            if (txtSKU.Text.Length > 0 && txtSKU.Text[0] == '~')
            {
                txtSKU.Text = txtSKU.Text.Substring(1, txtSKU.Text.Length - 1);
            }
        }
    }
}
