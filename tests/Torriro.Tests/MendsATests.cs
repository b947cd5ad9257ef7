// Tests of the mends in parts 001, 003 and 008: the plug-in SDK's midpoint of a clockwise arc, SQL
// NULL columns of a settings and an image row copied by Migrate, and a vendor subscription the
// cloud refuses on the admin window's subscription page.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torriro.CM;
using Torriro.Common;
using Torriro.Common.Admin;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Migrate;
using Torriro.Plugins.Templates;
using Xunit;

namespace Torriro.Tests
{
	public class MendsAPluginTests
	{
		[Fact]
		public void TheMidPointOfAClockwiseArcLiesOnItsSweptSide()
		{
			PointF mid = TemplatePluginBase.CalcCircularArcMidPoint(new PointF(1, 0), new PointF(0, 1), PointF.Empty, true);
			Assert.Equal(-0.7071, mid.X, 3);
			Assert.Equal(-0.7071, mid.Y, 3);
		}
	}

	[Collection("LocalDatabase")]
	public class MendsAMigrateTests : LocalDatabaseTest
	{
		[Fact]
		public void ASettingAndAnImageWithNullColumnsAreCopied()
		{
			Guid setting = Guid.NewGuid(), image = Guid.NewGuid();
			using (var server = new StoreServer(OldStore.Version("4.0.5.0")
				+ "insert into Settings values ('" + setting + "', null, '" + Types.SettingDefault.Store.guid + "', '<Store />', '2019-03-01', null);\n"
				+ "insert into Image (ImageID, EntityID, DescriptionTxt, ImageTypeID, ScaleFloat, InsertByID) values ('" + image
				+ "', null, 'Logo', '7dabd841-eaec-4046-813c-001ad68c3453', 96, '0e0e0e0e-0000-4000-8000-000000000001');\n"))
			using (var form = new frmMigrate(server.Server, StoreServer.Database))
			{
				form.Show();
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Controls.Find("btnMigrate", true)[0], new object[] { EventArgs.Empty });
			}

			SettingsPoco stored = CommonGlobals.DB.GetCollection<SettingsPoco>("Settings").FindById(setting);
			Assert.Equal(Guid.Empty, stored.EntityId);
			Assert.Equal(new DateTime(2019, 3, 1), stored.UpdateDt);
			Assert.Equal(Guid.Empty, CommonGlobals.DB.GetCollection<ImageRec>("Images").FindById(image).EntityID);
		}
	}

	public class MendsAAdminTests : ProgramTest
	{
		[Fact]
		public void AVendorTheCloudFailsToSubscribeStaysUnsubscribed()
		{
			using (var registry = new LicenceRegistry())
			{
				registry.WriteIdentity(7);
				registry.WriteCustomer("CW7D2Q");
				Run<frmAdmin>(new[] { "/Admin" }, admin =>
				{
					VendorDetails details = Open<VendorDetails>(admin);
					Click(admin, "btnAdd");
					Find(details, "edName").Text = "Acme Mouldings";
					Find(details, "edPrefix").Text = "AC";
					((CheckBox)Find(details, "chkSubscribed")).Checked = false;
					Save(admin);

					VendorSubscription page = Open<VendorSubscription>(admin);
					var all = (ListBox)Find(page, "lbVenAll");
					var vendor = all.Items.Cast<TVendorRec>().Single(v => v.CompanyName == "Acme Mouldings");
					all.SelectedItem = vendor;
					Click(page, "btnAddSub");
					Assert.Empty(((ListBox)Find(page, "lbVenSub")).Items);
					Assert.False(vendor.IsSubscribed);
					Assert.False(ProductGlobals.Vendors.Single(v => v.ID == vendor.ID).IsSubscribed);
				});
			}
		}
	}
}
