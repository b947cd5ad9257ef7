// Tests of Torriro.Migrate: an old store served by the SQL Server stand-in (stubs/SqlServer) copied
// by frmMigrate's one button into an empty local database and files; the version check; the reset
// offered when no server answers.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Designer.Business;
using Torriro.Migrate;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// PostgreSQL and the SQL Server stand-in on free ports, holding the rows of the store given.
	/// </summary>
	public class StoreServer : IDisposable
	{
		/// <summary>
		/// Database name handed to the start script as SQLSERVER_DATABASE, and passed to frmMigrate
		/// by every test that starts a server.
		/// </summary>
		public const string Database = "OldStore";
		public readonly string Server;
		/// <summary>
		/// root is the first folder, walking up from the test binaries, that holds Torriro.sln.
		/// folder is the text the start script printed, which Dispose hands back to stop.sh.
		/// </summary>
		private readonly string root, folder;

		/// <summary>
		/// Starts both servers from the SQL given. The constructor writes the SQL to a temp file,
		/// picks two free loopback ports, runs start.sh with the ports and database in its
		/// environment, and fails the test if the script exits non-zero.
		/// </summary>
		public StoreServer(string storeSql)
		{
			root = AppDomain.CurrentDomain.BaseDirectory;
			// The trailing separator is trimmed before each step so that GetDirectoryName yields
			// the parent. For example, "/a/b/" becomes "/a/b" and then "/a"; untrimmed, "/a/b/"
			// would only give "/a/b" again.
			while (!File.Exists(Path.Combine(root, "Torriro.sln")))
				root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
			string store = Path.GetTempFileName();
			File.WriteAllText(store, storeSql);
			// Binding to port 0 lets the OS pick a port. Both listeners are started before either
			// port is read, so the two ports differ. They are stopped again so the script can bind
			// them, which means the ports are known to be free only at that moment.
			var listeners = new[] { new TcpListener(IPAddress.Loopback, 0), new TcpListener(IPAddress.Loopback, 0) };
			foreach (var listener in listeners)
				listener.Start();
			int[] ports = listeners.Select(l => ((IPEndPoint)l.LocalEndpoint).Port).ToArray();
			foreach (var listener in listeners)
				listener.Stop();
			// The SQL file path is the script's one argument. SQLSERVER_PORT receives the first
			// port, and the same value goes into Server below.
			var start = Script("start.sh", store);
			start.EnvironmentVariables["SQLSERVER_PORT"] = ports[0].ToString();
			start.EnvironmentVariables["SQLSERVER_PG_PORT"] = ports[1].ToString();
			start.EnvironmentVariables["SQLSERVER_DATABASE"] = Database;
			using (Process process = Process.Start(start))
			{
				// Stdout is read to the end before WaitForExit, so a child that fills the pipe
				// cannot block while the test waits for it to exit.
				folder = process.StandardOutput.ReadToEnd().Trim();
				process.WaitForExit();
				// The temp SQL file is deleted before the exit code is checked, so it is removed
				// even when the assert fails.
				File.Delete(store);
				// The script's stderr becomes the assertion message, so a failed start shows why.
				Assert.True(process.ExitCode == 0, process.StandardError.ReadToEnd());
			}
			// Uses the comma form that the migration's connection takes for host and port.
			Server = "127.0.0.1," + ports[0];
		}

		/// <summary>
		/// Runs a script from stubs/SqlServer through bash. The script path and the argument are
		/// each wrapped in double quotes, so spaces survive. Output can only be redirected with
		/// UseShellExecute off.
		/// </summary>
		private ProcessStartInfo Script(string name, string argument)
		{
			return new ProcessStartInfo("bash", "\"" + Path.Combine(root, "stubs", "SqlServer", name) + "\" \"" + argument + "\"")
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
		}

		/// <summary>
		/// Runs stop.sh on the folder the start script reported and waits for it to exit. xUnit
		/// calls this when the fixture or the using block ends.
		/// </summary>
		public virtual void Dispose()
		{
			using (Process process = Process.Start(Script("stop.sh", folder)))
				process.WaitForExit();
		}
	}

	/// <summary>
	/// The old store: two rows of each table Migrate copies (with the rows they point at), one cut
	/// art row without a category, and the store's database version.
	/// </summary>
	public class OldStore : StoreServer
	{
		/// <summary>
		/// Fixed IDs let the tests find each copied row in the local database after migration.
		/// </summary>
		public static readonly Guid Setting1 = new Guid("5e771a00-0000-4000-8000-000000000001"), Setting2 = new Guid("5e771a00-0000-4000-8000-000000000002");
		public static readonly Guid Customer1 = new Guid("c0570000-0000-4000-8000-000000000001"), Customer2 = new Guid("c0570000-0000-4000-8000-000000000002");
		public static readonly Guid Vendor1 = new Guid("7e4d0000-0000-4000-8000-000000000001"), Vendor2 = new Guid("7e4d0000-0000-4000-8000-000000000002");
		public static readonly Guid Mat = new Guid("a7000000-0000-4000-8000-000000000001"), Frame = new Guid("a7000000-0000-4000-8000-000000000002");
		public static readonly Guid Rose = new Guid("c0a70000-0000-4000-8000-000000000001"), Tulip = new Guid("c0a70000-0000-4000-8000-000000000002"), NoCategory = new Guid("c0a70000-0000-4000-8000-000000000003");
		public static readonly Guid Design = new Guid("d0000000-0000-4000-8000-000000000001"), Box = new Guid("d0000000-0000-4000-8000-000000000002");
		public static readonly Guid Layout1 = new Guid("1a000000-0000-4000-8000-000000000001"), Layout2 = new Guid("1a000000-0000-4000-8000-000000000002");
		public static readonly Guid Image1 = new Guid("13a60000-0000-4000-8000-000000000001"), Image2 = new Guid("13a60000-0000-4000-8000-000000000002");
		/// <summary>
		/// Path string stored in each cut art row and in the second nesting layer. The main test
		/// compares it with the cut art read back from the migrated asset file.
		/// </summary>
		public const string RosePath = "S:0,0;L:0,3;L:4,3;L:4,0;L:0,0;*";
		/// <summary>
		/// These are already-quoted SQL literals and are pasted in as they are, unlike the values
		/// that pass through Q.
		/// </summary>
		private const string User = "'0e0e0e0e-0000-4000-8000-000000000001'", CloudSubscription = "'9838ea8a-5135-4573-9cb0-b22520bf7e4d'";
		/// <summary>
		/// Quoted type IDs for the two project rows. DesignType is also used as the type column of
		/// the first nesting layer.
		/// </summary>
		private const string DesignType = "'69eda3d7-1aa2-4bbf-8fbf-140d77a5a512'", BoxType = "'73b57357-3053-4a9d-92e4-b796572a86c4'";

		/// <summary>
		/// The whole script from Sql is passed to StoreServer, so the class fixture starts one
		/// store for all tests in MigrateTests.
		/// </summary>
		public OldStore() : base(Sql()) { }

		/// <summary>
		/// Wraps a value in single quotes and doubles any quote inside it, so "it's" becomes
		/// 'it''s'.
		/// </summary>
		private static string Q(object value)
		{
			return "'" + value.ToString().Replace("'", "''") + "'";
		}

		/// <summary>
		/// Builds a Content column value: the name and the cut art's DataXML inside a Content
		/// element, encrypted with the SQL key type, then quoted. The test reads the path back only
		/// after the migration has written the cut art to a file.
		/// </summary>
		private static string CutArt(string name)
		{
			var cutArt = new CutArtOpening { PathStr = RosePath, FileName = name };
			return Q(new FileEncryption().Encrypt(new EncryptionKey(EncryptionKey.KeyType.SQL), "<Content><Name>" + name + "</Name>" + cutArt.DataXML + "</Content>"));
		}

		/// <summary>
		/// The version is not passed through Q, so callers must give plain text without quotes.
		/// </summary>
		public static string Version(string version)
		{
			return "insert into DatabaseVersion (VersionTxt) values ('" + version + "');\n";
		}

		/// <summary>
		/// Builds the rows of the old store, one insert statement per table, with the version row
		/// first.
		/// </summary>
		private static string Sql()
		{
			// These records supply the XML for the two Project rows. The box width of 5 matches
			// the width column in its row.
			var design = new TProjectRec { ID = Design };
			var box = new TBoxProjectRec { ID = Box };
			box.SetupInfo.Width = 5;
			string inches = Q(Types.UnitOfMeasure.Inches.guid);
			var sql = new StringBuilder(Version("4.0.5.0"));
			sql.AppendLine("insert into MasterType values (" + Q(Types.Product.Matboard.guid) + ", 'Product.Matboard'), (" + Q(Types.Product.Moulding.guid) + ", 'Product.Moulding');");
			// Only the second setting has a value in its last column, and the main test expects
			// that value as its UpdateDt.
			sql.AppendLine("insert into Settings values (" + Q(Setting1) + ", " + Q(Guid.NewGuid()) + ", " + Q(Types.SettingDefault.Store.guid) + ", '<Store>Frame Corner</Store>', '2019-03-01', null),"
				+ " (" + Q(Setting2) + ", " + Q(Guid.NewGuid()) + ", " + Q(Types.SettingDefault.User.guid) + ", '<User />', '2019-03-01', '2019-04-01');");
			// The first customer carries company, notes and an address ID, and the second carries
			// none of these. The test expects both to be copied.
			sql.AppendLine("insert into Customer values (" + Q(Customer1) + ", 'Ada', 'Byron', 'Engines', 'notes', 'ad000000-0000-4000-8000-000000000001', null, null, '2019-03-01', null),"
				+ " (" + Q(Customer2) + ", 'Alan', 'Turing', null, null, null, null, null, '2019-03-02', null);");
			// The second customer has two addresses. The test expects "3 New Road", the one with
			// the later last column, to be its copied address.
			sql.AppendLine("insert into Address values ('ad000000-0000-4000-8000-000000000001', " + Q(Customer1) + ", '1 Mill Lane', '', 'Leeds', 'WY', 'LS1', null),"
				+ " ('ad000000-0000-4000-8000-000000000002', " + Q(Customer2) + ", '2 Old Road', '', 'York', 'NY', 'Y01', '2019-01-01'),"
				+ " ('ad000000-0000-4000-8000-000000000003', " + Q(Customer2) + ", '3 New Road', '', 'Bath', 'SO', 'BA1', '2019-02-01');");
			// A phone for the second customer and an email only for the first. The test therefore
			// expects an email for the first customer and none for the second.
			sql.AppendLine("insert into Phone values (gen_random_uuid(), " + Q(Customer2) + ", '555-0102', '2019-02-01');");
			sql.AppendLine("insert into Email values (gen_random_uuid(), " + Q(Customer1) + ", 'ada@example.com', '2019-02-01');");
			// Only the second company has a subscription ID, which is why the VendorSubscriptions
			// label is expected to show [1] while the other tables show [2].
			sql.AppendLine("insert into Company (CompanyID, CompanyNameTxt, SubscriptionLevelID, InsertByID) values (" + Q(Vendor1) + ", 'Crescent', null, " + User + "),"
				+ " (" + Q(Vendor2) + ", 'Larson', " + CloudSubscription + ", " + User + ");");
			// One product per company: a matboard and a moulding. The vendor names in SkuCache
			// come from this link.
			sql.AppendLine("insert into Product (ProductID, VendorID, DescriptionTxt, ParentProductCategoryID, Width, RGB, InsertByID) values"
				+ " (" + Q(Mat) + ", " + Q(Vendor1) + ", 'Bright White', " + Q(Types.Product.Matboard.guid) + ", 32, 16777215, " + User + "),"
				+ " (" + Q(Frame) + ", " + Q(Vendor2) + ", 'Gold Fillet', " + Q(Types.Product.Moulding.guid) + ", 0.5, 255, " + User + ");");
			// The mat has two SKU rows of different types. The test expects "0123" to become the
			// mat's Upc, and only M1001 and F200 to appear in SkuCache.
			sql.AppendLine("insert into Sku (ProductID, SKUTxt, SKUTypeID) values (" + Q(Mat) + ", 'M1001', '63e439b6-3420-4910-b6ec-2963492efa68'),"
				+ " (" + Q(Mat) + ", '0123', 'c5b97750-00a9-4240-ae65-ed7642b16392'), (" + Q(Frame) + ", 'F200', '8382c66e-0a92-4f0c-bdeb-d74cb98e9f58');");
			// The test expects this category on the frame to show up as the fillet category of its
			// SkuCache row.
			sql.AppendLine("insert into ProductProductCategory values (" + Q(Frame) + ", '093e96cd-b1bd-4382-b975-49664a352db4');");
			sql.AppendLine("insert into ContentCategory values ('cc000000-0000-4000-8000-000000000001', ' Floral ');");
			// The third row has no category. The test expects only the first two rows to become
			// assets.
			sql.AppendLine("insert into Content values (" + Q(Rose) + ", 'cc000000-0000-4000-8000-000000000001', " + CutArt("Rose") + ", '2019-03-01', null, " + User + "),"
				+ " (" + Q(Tulip) + ", 'cc000000-0000-4000-8000-000000000001', " + CutArt("Tulip") + ", '2019-03-01', null, " + User + "),"
				+ " (" + Q(NoCategory) + ", null, " + CutArt("Lily") + ", '2019-03-01', null, " + User + ");");
			sql.AppendLine("insert into Project values (" + Q(Design) + ", 'Wedding', " + Q(design.ProjectXML) + ", '2019-03-01', null, " + DesignType + ", " + inches + ", 16, 20, '5a000000-0000-4000-8000-000000000001', " + User + "),"
				+ " (" + Q(Box) + ", 'Keepsake', " + Q(box.GetXML()) + ", '2019-03-01', null, " + BoxType + ", " + inches + ", 5, 0, null, " + User + ");");
			// Ties the mat to the design project as its first layer.
			sql.AppendLine("insert into TicketProduct (TicketID, ProductID, LayerInt, CategoryID) values (" + Q(Design) + ", " + Q(Mat) + ", 0, " + Q(Types.Ticket.MaterialCategory.Matboard.Mat.guid) + ");");
			sql.AppendLine("insert into NestingLayout values (" + Q(Layout1) + ", 'Two Weddings', '<Layout />', " + inches + ", '2019-03-01', null),"
				+ " (" + Q(Layout2) + ", 'Coasters', '<Layout />', " + inches + ", '2019-03-01', null);");
			sql.AppendLine("insert into NestingProject values ('a9000000-0000-4000-8000-000000000001', " + Q(Layout1) + ", " + Q(Design) + ", null, 1, '2019-03-01'),"
				+ " ('a9000000-0000-4000-8000-000000000002', " + Q(Layout2) + ", '00000000-0000-0000-0000-000000000000', null, 1, '2019-03-01');");
			// Each layout gets one 32 by 40 sheet of the mat. The test expects a single sheet when
			// Layout1 is loaded back.
			sql.AppendLine("insert into NestingSheet values ('5b000000-0000-4000-8000-000000000001', " + Q(Layout1) + ", 0, 32, 40, " + Q(Mat) + "),"
				+ " ('5b000000-0000-4000-8000-000000000002', " + Q(Layout2) + ", 0, 32, 40, " + Q(Mat) + ");");
			sql.AppendLine("insert into NestingLayer values ('1b000000-0000-4000-8000-000000000001', 'a9000000-0000-4000-8000-000000000001', '5b000000-0000-4000-8000-000000000001', " + DesignType + ", null, 0, 1, 1, 0, 0, 0),"
				+ " ('1b000000-0000-4000-8000-000000000002', 'a9000000-0000-4000-8000-000000000002', '5b000000-0000-4000-8000-000000000002', '00000000-0000-0000-0000-000000000000', " + Q(RosePath) + ", 0, 2, 2, 0, 1, 0);");
			// Image1 belongs to the design and Image2 to the mat. The main test supplies a PNG
			// file only for Image1.
			sql.AppendLine("insert into Image (ImageID, EntityID, DescriptionTxt, ImageTypeID, ScaleFloat, InsertByID) values"
				+ " (" + Q(Image1) + ", " + Q(Design) + ", 'Photo', " + Q(Types.Image.DesignProject.Raw.guid) + ", 150, " + User + "),"
				+ " (" + Q(Image2) + ", " + Q(Mat) + ", 'Corner', " + Q(Types.Image.Product.Front.guid) + ", 96, " + User + ");");
			return sql.ToString();
		}
	}

	/// <summary>
	/// Tests in one xUnit collection never run in parallel, which keeps them from sharing the local
	/// database at the same time.
	/// </summary>
	[Collection("LocalDatabase")]
	public class MigrateTests : LocalDatabaseTest, IClassFixture<OldStore>
	{
		/// <summary>
		/// One store is started for the whole class, so both tests migrate the same rows.
		/// </summary>
		private readonly OldStore store;

		public MigrateTests(OldStore store)
		{
			this.store = store;
		}

		/// <summary>
		/// Searches child controls at any depth. A missing name throws at [0], and a control of
		/// another type fails the cast.
		/// </summary>
		private static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Opens the form, lets DoEvents process pending messages, and then clicks btnMigrate. The
		/// form is returned still open, so the caller must dispose it.
		/// </summary>
		private static frmMigrate Migrate(string server, string database)
		{
			var form = new frmMigrate(server, database);
			form.Show();
			Application.DoEvents();
			// OnClick is protected on Control, so it is reached through reflection. This raises
			// Click as a user's click would.
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Control>(form, "btnMigrate"), new object[] { EventArgs.Empty });
			return form;
		}

		[Fact]
		public void CopiesEachTableIntoAnEmptyLocalDatabaseSkippingARowWithABadGuid()
		{
			// A 3 by 2 PNG is written under Image1's ID, and its width of 3 is checked after the
			// copy.
			string rawImage = Localization.GetWizPath() + "\\RMSImages\\" + OldStore.Image1 + ".png";
			using (var picture = new System.Drawing.Bitmap(3, 2))
				picture.Save(rawImage);
			using (var form = Migrate(store.Server, StoreServer.Database))
			{
				Assert.Equal("Migration Complete - Click to Close", Find<Control>(form, "btnMigrate").Text);
				// One Finished label per table, in this order. Each shows the count of rows
				// copied.
				Assert.Equal(new[] { "[2]", "[2]", "[2]", "[2]", "[2]", "[2]", "[2]", "[1]", "[2]" },
					new[] { "Settings", "Customers", "Products", "CutArt", "Projects", "Nests", "Vendors", "VendorSubscriptions", "Images" }.Select(n => Find<Label>(form, "lbl" + n + "Finished").Text));
			}

			var settings = CommonGlobals.DB.GetCollection<SettingsPoco>("Settings");
			Assert.Equal("<Store>Frame Corner</Store>", settings.FindById(OldStore.Setting1).Xml);
			Assert.Equal(new DateTime(2019, 4, 1), settings.FindById(OldStore.Setting2).UpdateDt);
			// Sorting by first name fixes the order, so the address and email arrays line up with
			// the customers.
			var customers = CommonGlobals.DB.GetCollection<Customer>("Customers").FindAll().OrderBy(c => c.FirstName).ToList();
			Assert.Equal(new[] { "Ada", "Alan" }, customers.Select(c => c.FirstName));
			Assert.Equal(new[] { "1 Mill Lane", "3 New Road" }, customers.Select(c => c.Address1));
			// A customer with no email may come back as null, so null is turned into "" before
			// comparing.
			Assert.Equal(new[] { "ada@example.com", "" }, customers.Select(c => c.EmailAddress ?? ""));

			var products = CommonGlobals.DB.GetCollection<ProductPoco>("Product").FindAll().OrderBy(p => p.Description).ToList();
			Assert.Equal(new[] { "Bright White", "Gold Fillet" }, products.Select(p => p.Description));
			Assert.Equal("0123", products[0].Upc);
			// "F200" sorts before "M1001", so the frame comes first. That is why the vendor names
			// appear in this order and why skus[0] is checked for the fillet category.
			var skus = CommonGlobals.DB.GetCollection<SkuPoco>("SkuCache").FindAll().OrderBy(s => s.Sku).ToList();
			Assert.Equal(new[] { "F200", "M1001" }, skus.Select(s => s.Sku));
			Assert.Equal(new[] { "Larson", "Crescent" }, skus.Select(s => s.VendorName));
			Assert.Equal(Types.Product.Moulding.MaterialType.Fillet.guid, skus[0].FilletCategoryID);

			// Vendors are read through TVendorList rather than the raw collection. LoadAll returns
			// true on success.
			var vendors = new TVendorList();
			Assert.True(vendors.LoadAll());
			Assert.Equal(new[] { "Crescent", "Larson" }, vendors.Cast<TVendorRec>().Select(v => v.CompanyName).OrderBy(n => n));

			var assets = CommonGlobals.DB.GetCollection<AssetRec>("Assets").FindAll().ToList();
			// Assets whose file ends in ".path" are left out of the ID comparison. Even so, every
			// asset, including those, must exist on disk.
			Assert.Equal(new[] { OldStore.Rose, OldStore.Tulip, OldStore.Design, OldStore.Box, OldStore.Layout1, OldStore.Layout2 }.OrderBy(g => g),
				assets.Where(a => !a.FilePath.EndsWith(".path")).Select(a => a.ID.Value).OrderBy(g => g));
			Assert.All(assets, a => Assert.True(File.Exists(a.GetFullFilePath()), a.GetFullFilePath()));
			var rose = new CutArtOpening();
			// Reading the migrated file must give back the same path string that was stored
			// encrypted in the old row.
			rose.ImportCutArtFile(assets.Single(a => a.ID == OldStore.Rose).GetFullFilePath());
			Assert.Equal(OldStore.RosePath, rose.PathStr);
			var design = new TProjectRec();
			design.LoadWZX(assets.Single(a => a.ID == OldStore.Design).GetFullFilePath());
			Assert.Equal(OldStore.Design, design.ID);
			var layout = new NestingLayout();
			// The migrated layout still points its first layer at the design project.
			Assert.True(layout.Load(assets.Single(a => a.ID == OldStore.Layout1).GetFullFilePath()));
			Assert.Single(layout.Sheets);
			Assert.Equal(OldStore.Design, layout.Sheets[0][0].ProjectID);

			var images = CommonGlobals.DB.GetCollection<ImageRec>("Images");
			Assert.Equal(2, images.Count());
			// Loading the image data gives the 3-pixel width of the PNG written at the start.
			Assert.Equal(3, ImageRec.Load(OldStore.Image1).GetImageData().Width);
		}

		[Fact]
		public void ASecondRunAddsNothing()
		{
			// The counts are taken after a first run because other tests in the class may already
			// have migrated the same store and xUnit does not fix their order. The second run must
			// add no rows to any of the listed collections.
			Migrate(store.Server, StoreServer.Database).Dispose();
			string[] collections = { "Settings", "Customers", "Product", "SkuCache", "Assets", "Vendor", "Images" };
			int[] counts = collections.Select(c => CommonGlobals.DB.GetCollection(c).Count()).ToArray();
			Migrate(store.Server, StoreServer.Database).Dispose();
			Assert.Equal(counts, collections.Select(c => CommonGlobals.DB.GetCollection(c).Count()));
		}
	}

	[Collection("LocalDatabase")]
	public class MigrateStartTests : LocalDatabaseTest
	{
		[Fact]
		public void RefusesAStoreOlderThanItsNestingLayoutsNeed()
		{
			// Writes a locale file defining string 17414 with %1 in it. The refusal message is
			// built from this entry, so its expected text is known here.
			Directory.CreateDirectory(Path.Combine(folder, "Locales"));
			File.WriteAllText(Path.Combine(folder, "Locales", "ENU.dat"), "[Strings]\n17414=The store must be version %1 or later\n");
			string message = null;
			// The frmMigrate constructor shows a modal message box and blocks until it closes.
			// This Windows Forms timer still ticks inside the modal loop. Every 50 ms it reads the
			// private msgbox_text field of each modal form and closes that form.
			var timer = new Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
				{
					message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
					box.Close();
				}
			};
			// A store older than 4.0.5 that still holds a nesting layout row must be refused.
			using (var server = new StoreServer(OldStore.Version("4.0.4.0") + "insert into NestingLayout (NestingLayoutID) values (gen_random_uuid());"))
			{
				timer.Start();
				// The check runs inside the constructor. By the time the constructor returns, the
				// box has been closed and the form disposed.
				var form = new frmMigrate(server.Server, StoreServer.Database);
				timer.Dispose();
				Assert.Equal("The store must be version 4.0.5 or later", message);
				Assert.True(form.IsDisposed);
			}
		}

		[Fact]
		public void OffersTheResetWhenNoServerAnswersAndEmptiesTheOldFolders()
		{
			string templates = Localization.GetWizPath() + @"\Templates";
			Directory.CreateDirectory(templates);
			File.WriteAllText(Path.Combine(templates, "101.PNG"), "");
			// The port is freed right after it is picked, so nothing is listening there and the
			// connection finds no server.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			listener.Stop();
			using (var form = new frmMigrate("127.0.0.1," + ((IPEndPoint)listener.LocalEndpoint).Port, "Nowhere"))
			{
				Control button = form.Controls.Find("btnMigrate", true)[0];
				// With no server found, the form offers a reset in place of a migration and shows
				// "(not located)" as the database name.
				Assert.Equal("Reset FrameShop Environment", button.Text);
				Assert.Equal("(not located)", form.Controls.Find("txtDBName", true)[0].Text);
				form.Show();
				// The same reflected click runs the reset, which is expected to end with the
				// completion text and an empty Templates folder.
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
				Assert.Equal("Migration Complete - Click to Close", button.Text);
			}
			Assert.Empty(Directory.GetFileSystemEntries(templates));
		}
	}

	/// <summary>
	/// Settings and image rows whose columns are SQL NULL, copied by Migrate.
	/// </summary>
	[Collection("LocalDatabase")]
	public class MigrateNullColumnTests : LocalDatabaseTest
	{
		[Fact]
		public void ASettingAndAnImageWithNullColumnsAreCopied()
		{
			// Fresh IDs keep these rows apart from any rows other tests in the shared local
			// database have written.
			Guid setting = Guid.NewGuid(), image = Guid.NewGuid();
			// The setting's second column and last column are NULL, and so is the image's entity
			// column.
			using (var server = new StoreServer(OldStore.Version("4.0.5.0")
				+ "insert into Settings values ('" + setting + "', null, '" + Types.SettingDefault.Store.guid + "', '<Store />', '2019-03-01', null);\n"
				+ "insert into Image (ImageID, EntityID, DescriptionTxt, ImageTypeID, ScaleFloat, InsertByID) values ('" + image
				+ "', null, 'Logo', '7dabd841-eaec-4046-813c-001ad68c3453', 96, '0e0e0e0e-0000-4000-8000-000000000001');\n"))
			using (var form = new frmMigrate(server.Server, StoreServer.Database))
			{
				// Unlike the Migrate helper, this does not call DoEvents before the click.
				form.Show();
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Controls.Find("btnMigrate", true)[0], new object[] { EventArgs.Empty });
			}

			SettingsPoco stored = CommonGlobals.DB.GetCollection<SettingsPoco>("Settings").FindById(setting);
			// A NULL entity column is expected to come back as Guid.Empty.
			Assert.Equal(Guid.Empty, stored.EntityId);
			// With the last column NULL, UpdateDt is expected to take the row's other date column.
			Assert.Equal(new DateTime(2019, 3, 1), stored.UpdateDt);
			Assert.Equal(Guid.Empty, CommonGlobals.DB.GetCollection<ImageRec>("Images").FindById(image).EntityID);
		}
	}
}
