// Program: the start of Torriro.exe. It opens the local database and the store (which sets the
// locale and the units), checks the design licence (a clean machine goes on in the demo mode the
// windows gate), signs the user in, loads the vendor and product lists (from the product server
// when the licence names a customer) and opens the admin window when started with /Admin; else it
// draws the template pictures, has the content packages the server lists for the customer loaded
// and installed in the background, and shows the design browser, and from it the window of what is
// picked there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Torriro.Common.Business;
using Torriro.Common.BusinessUI;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.UI;
using Torriro.Designer.Browse;
using Torriro.Designer.Business;
using Torriro.Designer.CutPreview;
using Torriro.Designer.Editor;
using Torriro.Designer.Trace;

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

			if (!SignIn())
			{
				return;
			}

			LicenseIdentity identity = TWizLicense.ReadLicenseIndentity(false);
			string customerID = identity == null ? null : identity.CustomerID;
			if (!CommonGlobals.AbortProductCache)
			{
				LoadProducts(customerID);
			}

			if (commandLine.Admin)
			{
				using (frmAdmin admin = new frmAdmin())
				{
					admin.ShowDialog();
				}
			}
			else
			{
				DesignerGlobals.LoadTemplateBitmaps();
				DesignerGlobals.CustomerPackages.LoadCustomerPackagesAsync(customerID);
				string file = Array.Find(args, File.Exists);
				if (file != null && DesignerGlobals.Defaults.LaunchMode == LaunchMode.Cut)
				{
					Cut(new AssetList { AssetFactory.CreateAssetFromFile(file, RepositoryRec.FindRepositoryByPath(file)) });
				}
				Browse();
			}
		}

		/// <summary>
		/// The user the designer settings name, or the one who signs in on the login panel; false
		/// when the panel is closed without a login.
		/// </summary>
		static bool SignIn()
		{
			if (DesignerGlobals.Defaults.AutoLoginUser)
			{
				CommonGlobals.CurrentUser = new LoginUser(DesignerGlobals.Defaults.AutoLoginUserID);
				return true;
			}

			ucLoginPanel login = new ucLoginPanel();
			using (frmControlPage page = new frmControlPage(login, Localization.GetLocaleString(20191)))
			{
				login.LoginHandler = delegate
				{
					if (login.LoginSuccessful)
					{
						page.DialogResult = DialogResult.OK;
					}
				};
				return page.ShowDialog() == DialogResult.OK;
			}
		}

		/// <summary>
		/// Shows the design browser until it is closed; what is picked in it opens in the window of
		/// its destination, and the browser comes back when that window closes.
		/// </summary>
		static void Browse()
		{
			while (true)
			{
				ucBrowse browse = new ucBrowse();
				using (frmControlPage page = new frmControlPage(browse, Localization.GetLocaleString(StringTable.STR_BROWSE)))
				{
					if (page.ShowDialog() != DialogResult.OK)
					{
						return;
					}

					switch (browse.Destination)
					{
						case BrowseDestination.Editor:
							NewDesign();
							break;
						case BrowseDestination.Cut:
						case BrowseDestination.DualZone:
							Cut(browse.SelectedAssets);
							break;
						case BrowseDestination.Trace:
							frmPathTrace.CreateSingleton(browse.SelectedAsset, false).ShowDialog();
							break;
						case BrowseDestination.Nesting:
							Nesting(browse.SelectedAssets);
							break;
					}
				}
			}
		}

		/// <summary>
		/// The cut screen on the assets; the nesting and trace windows it asks for open over it,
		/// the nesting window on the assets themselves.
		/// </summary>
		static void Cut(AssetList assets)
		{
			frmCutPreview cut = frmCutPreview.CreateSingleton(assets);
			cut.LaunchForm = delegate(object sender, LaunchFormEventArgs e)
			{
				if (e.Type == LaunchType.Nesting)
				{
					Nesting(assets);
				}
				else
				{
					frmPathTrace.CreateSingleton(e.Project, false).ShowDialog();
				}
			};
			cut.ShowDialog();
		}

		static void Nesting(AssetList assets)
		{
			frmNesting nesting = frmNesting.CreateSingleton();
			nesting.AddDesignObjects(assets);
			nesting.ShowDialog();
		}

		/// <summary>
		/// A design made in the new design window (a mat, or a box on its Box tab) is saved where
		/// the save window says, as an asset of its folder.
		/// </summary>
		static void NewDesign()
		{
			using (frmNewDesign newDesign = new frmNewDesign())
			{
				if (newDesign.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				bool isBox = newDesign.NewDesignMode == 1;
				using (frmSaveAsset save = new frmSaveAsset(null, isBox ? Types.Project.Box.guid : Types.Project.Design.guid, null))
				{
					if (save.ShowDialog() == DialogResult.Cancel)
					{
						return;
					}

					if (isBox)
					{
						TBoxProjectRec box = new TBoxProjectRec();
						box.SetupInfo.Copy(newDesign.BoxInfo);
						box.Save(save.AssetFileName);
						return;
					}
					ProjectExport.SaveWZX(newDesign.Design, save.AssetFileName, Guid.NewGuid());
					AssetFactory.CreateAssetFromFile(save.AssetFileName, RepositoryRec.FindRepositoryByPath(save.AssetFileName)).SaveAsset();
				}
			}
		}

		/// <summary>
		/// Takes the vendors and SKUs added or changed on the product server since the last time
		/// into the local database, then fills the vendor and product lists from it.
		/// </summary>
		public static void LoadProducts(string customerID)
		{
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
