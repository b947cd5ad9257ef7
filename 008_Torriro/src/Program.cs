// Program: the start of Torriro.exe. It opens the local database and the store (which sets the
// locale and the units), checks the design licence (a clean machine goes on in the demo mode the
// windows gate), signs the user in, loads the vendor and product lists (from the product server
// when the licence names a customer) and opens the admin window when started with /Admin.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.UI;
using Torriro.Designer.Business;

namespace Torriro
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();

			Startup startup = new Startup();
			startup.EnableLogging();
			CommonGlobals.InitializeLocalDb();
			CommandLineParser commandLine = new CommandLineParser(args);
			startup.SetCommandLineOverrides(commandLine);
			startup.Initialize();

			LicenseVerification.IsLicensed(TWizLicense.DesignProductCode, TimeoutCheckEvent.Startup);

			CommonGlobals.CurrentUser = new LoginUser(DesignerGlobals.Defaults.AutoLoginUserID);

			if (!CommonGlobals.AbortProductCache)
			{
				LoadProducts();
			}

			if (commandLine.Admin)
			{
				using (frmAdmin admin = new frmAdmin())
				{
					admin.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Takes the vendors and SKUs added or changed on the product server since the last time
		/// into the local database, then fills the vendor and product lists from it.
		/// </summary>
		public static void LoadProducts()
		{
			LicenseIdentity identity = TWizLicense.ReadLicenseIndentity(false);
			string customerID = identity == null ? null : identity.CustomerID;

			TVendorList vendors = new TVendorList();
			vendors.Update(ProductGlobals.GetCloudVendors(customerID, vendors.GetMaxInsertDate(), vendors.GetMaxUpdateDate()));
			ProductGlobals.Vendors.LoadAll();

			WebServicesSettings webServices = new WebServicesSettings();
			webServices.Load();
			SkuCache skus = new SkuCache();
			skus.Update(ProductGlobals.GetCloudProductSkus(customerID, webServices.LastConnect, webServices.LastConnect));
			skus.LoadAll();
			ProductGlobals.ProcessProductSkus(skus.List);
			ProductGlobals.UpdateCacheLists();
		}
	}
}
