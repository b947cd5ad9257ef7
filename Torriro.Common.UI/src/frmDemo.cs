/*
 * Shows a demo-notice dialog whose title combines a product-specific name, a shortened version
 * string and a localized demo caption; LoadCaptions then fills the body label with localized text.
 * The OK button only closes the dialog, and the product-key button hands the key installer's path
 * to Win32Api.LaunchExternalApplication.
 */
using System;
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Common.Core;

namespace Torriro.Common.UI
{
    public partial class frmDemo : frmWizBaseForm
    {
        public frmDemo(WizProductCode clientProduct)
        {
            this.InitializeComponent();
            this.clientProduct = clientProduct;
            string[] versionWithBuild = Application.ProductVersion.Split('.');
            // RetailTorriro takes the second title string; every other product takes the first.
            string productName = (clientProduct == WizProductCode.RetailTorriro ? Localization.GetLocaleString(LocalizationId.CmmnSWTitle2) : Localization.GetLocaleString(LocalizationId.CmmnSWTitle));
            this.Text = productName + " " + versionWithBuild[0] + "." + versionWithBuild[1] + "." + versionWithBuild[3] + " - " + Localization.GetLocaleString(LocalizationId.DemoTitle);
            this.LoadCaptions();
        }

        private void LoadCaptions()
        {
            this.lblThankYou.Text = Localization.GetLocaleString(LocalizationId.DemoDesc);
        }

        #region Event Handlers

        /// <summary>
        /// Closing is the only action here; nothing else is stored or returned.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnProductKey_Click(object sender, EventArgs e)
        {
            string path = Application.StartupPath;
            // The key installer is expected beside the running executable and starts with no
            // arguments.
            string fileName = System.IO.Path.Combine(path, "InstallKey.exe");
            string param = String.Empty;

            Win32Api.LaunchExternalApplication(path, fileName, param, true);
        }

        #endregion
    }
}
