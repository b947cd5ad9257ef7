// Tests of the mends in parts 011 and 012: stepping back through the ads, and the product list's
// New button and column sort.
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
	public class MendsBTests : LocalDatabaseTest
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
			Assert.True(new ucLoginPanel().LoginUser(Types.Employee.Administrator.name, string.Empty));
			try
			{
				// The index was saved while there were more ads than now.
				CommonGlobals.CurrentUser.Settings.LastAdIndex = 5;
				CommonGlobals.CurrentUser.SaveSettings();
				using (var ads = new Ads { new Ad(), new Ad() })
				{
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
				int column = list.Columns.Cast<ColumnHeader>().Single(c => c.Text == Localization.GetLocaleString(7096)).Index;
				typeof(ListView).GetMethod("OnColumnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(list, new object[] { new ColumnClickEventArgs(column) });
				// The row picked in the list opens the same product.
				list.Items[1].Selected = true;
				Assert.Equal("C-3", list.Items[1].Text);
				Assert.Equal("Linen", ((TProductRec)edit.CurRec).Description);
				form.Close();
			}
		}
	}
}
