// Tests of the record editing, asset saving and login screens of Torriro.Common.BusinessUI.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.BusinessUI;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Xunit;

namespace Torriro.Tests
{
	[Collection("LocalDatabase")]
	public class BusinessUILoginTests : LocalDatabaseTest
	{
		[Fact]
		public void TheLoginPanelRefusesAWrongPasswordAndSignsInTheStoredUser()
		{
			// CurrentUser is process-wide, so it is cleared first. The Null check at 450 then
			// reflects only this panel's refusal.
			CommonGlobals.CurrentUser = null;
			var panel = new ucLoginPanel();
			Label message = (Label)panel.Controls.Find("lblMessage", true)[0];

			// The stored administrator has an empty password, so "secret" is refused and the
			// message shows locale string 15515.
			Assert.False(panel.LoginUser(Types.Employee.Administrator.name, "secret"));
			Assert.Null(CommonGlobals.CurrentUser);
			Assert.Equal(Localization.GetLocaleString(15515), message.Text);
			// An unknown user name is refused even with an empty password.
			Assert.False(panel.LoginUser("Guest", string.Empty));

			Assert.True(panel.LoginUser(Types.Employee.Administrator.name, string.Empty));
			Assert.Equal(Types.Employee.Administrator.guid, CommonGlobals.CurrentUserID);
			// The signed-in user is cleared so it does not carry into later tests.
			CommonGlobals.CurrentUser = null;
		}
	}

	[Collection("LocalDatabase")]
	public class BusinessUIEditAndSaveTests : LocalDatabaseTest
	{
		/// <summary>
		/// The button is made the default before PerformClick raises its Click event.
		/// </summary>
		static void Click(WizButton button)
		{
			button.NotifyDefault(true);
			button.PerformClick();
		}

		[Fact]
		public void TheSaveDialogReturnsTheFolderChosenInTheRepositoryTreeOnEnterWithAName()
		{
			string repoFolder = Path.Combine(folder, "Designs") + Path.DirectorySeparatorChar;
			// The repository gets a nested start folder, CutArt/Old, and a separate folder, Mats,
			// for the test to move to.
			Directory.CreateDirectory(Path.Combine(repoFolder, "CutArt", "Old"));
			Directory.CreateDirectory(Path.Combine(repoFolder, "Mats"));
			new RepositoryRec { DirectoryPath = repoFolder }.Save();
			string start = Path.Combine(repoFolder, "CutArt", "Old", "heart.WCX");

			using (var dialog = new frmSaveAsset(start, Types.CutContent.CutArt.guid, new[] { Types.CutContent.LetterMat.guid }))
			{
				dialog.Show();
				var tree = (TreeView)dialog.Controls.Find("tvDirectory", true)[0];
				// The dialog opens with the start file's folder selected and returns the start
				// path unchanged until something is picked.
				Assert.Equal("Old", tree.SelectedNode.Text);
				Assert.Equal(start, dialog.AssetFileName);

				tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Mats");
				// Enter in the name field saves only when there is a name.
				var name = dialog.Controls.Find("edName", true)[0];
				// OnKeyPress is protected, so reflection is used to raise a key press on the name
				// field as if Enter were typed.
				var pressKey = typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
				name.Text = string.Empty;
				pressKey.Invoke(name, new object[] { new KeyPressEventArgs('\r') });
				// A result of None means the dialog stays open, because no name has been entered.
				Assert.Equal(DialogResult.None, dialog.DialogResult);
				name.Text = "heart";
				pressKey.Invoke(name, new object[] { new KeyPressEventArgs('\r') });
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
				// The result joins the chosen folder, the typed name and the start file's
				// extension: Designs/Mats/heart.WCX.
				Assert.Equal(Path.Combine(repoFolder, "Mats", "heart.WCX"), dialog.AssetFileName);
				// The asset type stays the CutArt type passed in, not the LetterMat type in the
				// third argument.
				Assert.Equal(Types.CutContent.CutArt.guid, dialog.AssetTypeID);
			}
		}

		[Fact]
		public void AProductEditedInTheProductListIsSavedToTheLocalDatabase()
		{
			var vendors = new TVendorList();
			vendors.SaveVendor(new VendorPoco { Name = "Crescent" });
			vendors.LoadAll();
			var mat = new TMatRec { vendorID = vendors[0].ID.Value, vendorRec = vendors[0], Description = "Bright white", Width = 32, Height = 40 };
			mat.VendorSKU = "C-1";
			// The mat is saved locally first, so the edit form updates a product that already
			// exists.
			ProductGlobals.SaveLocalProduct(mat);
			// The list's cache holds one item made from this mat, so row 0 is this product.
			var mats = new TMatList { Cache = new DBCache { new ProductCacheItem(mat) } };

			var edit = new ucEditProducts("Mats", mats);
			using (var form = new frmEditBase(edit))
			{
				form.Show();
				form.lvRecords.Items[0].Selected = true;
				// Find also returns a btnEdit inside the edit control. The filter keeps the form's
				// own button, which starts editing on the first click and saves on the second.
				var edSave = (WizButton)form.Controls.Find("btnEdit", true).First(c => !edit.Contains(c));
				Click(edSave);
				edit.Controls.Find("txtDesc", true)[0].Text = "Antique white";
				edit.Controls.Find("txtWidth", true)[0].Text = "30";
				Click(edSave);
				Assert.False(form.IsEditing);
				form.Close();
			}

			TProductRec read = ProductGlobals.GetLocalProduct(mat.ID.Value);
			Assert.Equal("Antique white", read.Description);
			// The text "30" in the width field is saved as 30f.
			Assert.Equal(30f, read.Width);
			// The vendor SKU set before the edit is read back through PrimarySKU unchanged.
			Assert.Equal("C-1", read.PrimarySKU);
			// The cache item is also updated, so the list shows the new description without a
			// reload.
			Assert.Equal("Antique white", ((ProductCacheItem)edit.Cache[0]).Description);
		}
	}

	/// <summary>
	/// Stepping back through the ads, and the product list's New button and column sort.
	/// </summary>
	[Collection("LocalDatabase")]
	public class BusinessUIAdsAndProductListTests : LocalDatabaseTest
	{
		static void Click(WizButton button)
		{
			button.NotifyDefault(true);
			button.PerformClick();
		}

		[Fact]
		public void SteppingBackFromASavedAdIndexPastTheEndShowsTheLastAd()
		{
			CommonGlobals.CurrentUser = null;
			// Signing in gives CurrentUser settings that can be saved. LastAdIndex is kept there.
			Assert.True(new ucLoginPanel().LoginUser(Types.Employee.Administrator.name, string.Empty));
			try
			{
				// The index was saved while there were more ads than now.
				CommonGlobals.CurrentUser.Settings.LastAdIndex = 5;
				CommonGlobals.CurrentUser.SaveSettings();
				using (var ads = new Ads { new Ad(), new Ad() })
				{
					// With LastAdIndex at 5 and only two ads, stepping back gives the last ad,
					// index 1, and stores 1 as the new index.
					Assert.Same(ads[1], ads.PreviousAd());
					Assert.Equal(1, CommonGlobals.CurrentUser.Settings.LastAdIndex);
				}
			}
			finally
			{
				CommonGlobals.CurrentUser = null;
			}
		}

		[Fact]
		public void NewInAnEmptyProductListStartsABlankRecord()
		{
			var edit = new ucEditProducts("Mats", new TMatList { Cache = new DBCache() });
			using (var form = new frmEditBase(edit))
			{
				form.Show();
				Click((WizButton)form.Controls.Find("btnNew", true).First(c => !edit.Contains(c)));
				// New in an empty list leaves no current record and no row selected.
				Assert.Null(edit.CurRec);
				Assert.Empty(form.lvRecords.SelectedIndices);
				form.Close();
			}
		}

		[Fact]
		public void AfterSortingByTheDescriptionColumnARowOpensItsOwnProduct()
		{
			var vendors = new TVendorList();
			vendors.SaveVendor(new VendorPoco { Name = "Crescent" });
			vendors.LoadAll();
			var mats = new TMatList { Cache = new DBCache() };
			// The three descriptions are out of alphabetical order. Sorting them gives Antique
			// white, Linen, Walnut, which puts C-3 in row 1.
			foreach (var (sku, description) in new[] { ("A-1", "Antique white"), ("B-2", "Walnut"), ("C-3", "Linen") })
			{
				var mat = new TMatRec { vendorID = vendors[0].ID.Value, vendorRec = vendors[0], Description = description, Width = 32, Height = 40 };
				mat.VendorSKU = sku;
				ProductGlobals.SaveLocalProduct(mat);
				mats.Cache.Add(new ProductCacheItem(mat));
			}

			var edit = new ucEditProducts("Mats", mats);
			using (var form = new frmEditBase(edit))
			{
				form.Show();
				ListView list = form.lvRecords;
				Assert.Equal("A-1", list.Items[0].Text);
				// The column is found by its localized header, string 7096, rather than by a fixed
				// index.
				int column = list.Columns.Cast<ColumnHeader>().Single(c => c.Text == Localization.GetLocaleString(7096)).Index;
				// OnColumnClick is protected, so reflection raises the column click a header click
				// would.
				typeof(ListView).GetMethod("OnColumnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(list, new object[] { new ColumnClickEventArgs(column) });
				// The row picked in the list opens the same product.
				list.Items[1].Selected = true;
				Assert.Equal("C-3", list.Items[1].Text);
				// The current record follows the row picked in the sorted list. Row 1 of the
				// unsorted cache would be B-2, Walnut.
				Assert.Equal("Linen", ((TProductRec)edit.CurRec).Description);
				form.Close();
			}
		}
	}
}
