// Tests of the Torriro.Common.Business rules the jobs rest on: settings, the store, customers and
// assets in repositories, all kept in the local database.
using System;
using System.IO;
using System.Linq;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// The local database and the data folder are process-wide, so tests that open one run alone.
	/// </summary>
	[CollectionDefinition("LocalDatabase", DisableParallelization = true)]
	public class LocalDatabaseCollection { }

	/// <summary>
	/// Opens the local database in a data folder of the test's own, as the programs do at start.
	/// </summary>
	public abstract class LocalDatabaseTest : IDisposable
	{
		/// <summary>
		/// A new GUID in the folder name gives each test instance its own data folder and database.
		/// </summary>
		protected readonly string folder = Path.Combine(Path.GetTempPath(), "business-" + Guid.NewGuid());
		/// <summary>
		/// The folder in effect before the test is captured when the field is set up, so Dispose
		/// can restore it.
		/// </summary>
		private readonly string runFolder = Environment.GetEnvironmentVariable(Localization.WizPathVariable);

		protected LocalDatabaseTest()
		{
			// The variable is set before InitializeLocalDb, so the database is opened inside this
			// test's folder.
			Environment.SetEnvironmentVariable(Localization.WizPathVariable, folder);
			CommonGlobals.InitializeLocalDb();
			CommonGlobals.WizCloudBaseUrl = string.Empty;
		}

		public void Dispose()
		{
			// The database is disposed before the folder is deleted, because Directory.Delete
			// fails on a file that is still open. Setting DB to null leaves no disposed handle
			// behind for the next test.
			CommonGlobals.DB.Dispose();
			CommonGlobals.DB = null;
			Environment.SetEnvironmentVariable(Localization.WizPathVariable, runFolder);
			Directory.Delete(folder, true);
		}
	}

	/// <summary>
	/// Every test class in the "LocalDatabase" collection runs on its own, because parallel runs
	/// are turned off for that collection.
	/// </summary>
	[Collection("LocalDatabase")]
	public class BusinessSettingsTests : LocalDatabaseTest
	{
		[Fact]
		public void EachMasterTypeAndEntityKeepsItsOwnSettings()
		{
			Guid storeID = Guid.NewGuid(), userID = Guid.NewGuid();
			var sizes = new StandardSizesSettings { MaxMruListSize = 5 };
			sizes.OuterSizes.Add("16x20");
			sizes.Save(storeID);
			var user = new UserSettings { LastAdIndex = 3 };
			user.OuterSizesRecent.Add("8x10");
			user.Save(userID);
			sizes.OuterSizes.Add("11x14");
			// This second save under the same store ID does not add a copy. The read at 320
			// returns the full later list, with "16x20" followed by "11x14".
			sizes.Save(storeID);

			var sizesRead = new StandardSizesSettings();
			Assert.True(sizesRead.Load(storeID));
			Assert.Equal(5, sizesRead.MaxMruListSize);
			Assert.Equal(new[] { "16x20", "11x14" }, sizesRead.OuterSizes.Cast<string>());
			// Settings are found by their type and their entity ID together. The store's sizes
			// cannot be loaded under the user ID, and the user settings cannot be loaded under the
			// store ID.
			Assert.False(new StandardSizesSettings().Load(userID));
			Assert.False(new UserSettings().Load(storeID));
			var userRead = new UserSettings();
			Assert.True(userRead.Load(userID));
			Assert.Equal(3, userRead.LastAdIndex);
			Assert.Equal(new[] { "8x10" }, userRead.OuterSizesRecent.Cast<string>());
			Assert.Equal(3, CommonGlobals.DB.GetCollection<SettingsPoco>("Settings").Count());

			// The business ID and web services address are read back when the database is opened.
			new WebServicesSettings { BaseURL = "http://127.0.0.1:1" }.Save();
			// Opening the database sets a business ID that is not empty. Reopening it at 333 gives
			// the same ID back, so the ID is stored rather than made new on each open.
			Guid businessID = CommonGlobals.CurrentBusinessSpaceID;
			Assert.NotEqual(Guid.Empty, businessID);
			CommonGlobals.InitializeLocalDb();
			Assert.Equal(businessID, CommonGlobals.CurrentBusinessSpaceID);
			Assert.Equal("http://127.0.0.1:1", CommonGlobals.ProductServerURL);
		}

		[Fact]
		public void AStoreIsSavedWithItsSettingsAndMissingGroupsAreStoredAtOnce()
		{
			var store = new TStoreRec { StoreName = "Main Street", StoreCity = "Akron", StoreState = "OH", StoreZip = "44101" };
			store.Settings.LocaleSetup.StateList.Add("OH");
			store.SaveStore(true);

			var read = new TStoreRec();
			read.LoadStore(store.ID.Value);
			Assert.Equal("Main Street", read.StoreName);
			// StoreCityStateZip joins the parts as "City, ST Zip", giving "Akron, OH 44101".
			Assert.Equal("Akron, OH 44101", read.StoreCityStateZip);
			Assert.Equal(new[] { "OH" }, read.Settings.LocaleSetup.StateList.Cast<string>());

			Guid newStoreID = Guid.NewGuid();
			// Loading a store ID that has no record still writes that store's default settings
			// groups. The sizes then load at once, with the two default sheet sizes.
			new TStoreRec().LoadStore(newStoreID);
			var sizes = new StoreSettings.StandardSizesSettings();
			Assert.True(sizes.Load(newStoreID));
			Assert.Equal(new[] { "40x32", "60x40" }, sizes.SheetSizes.Cast<string>());
		}
	}

	[Collection("LocalDatabase")]
	public class BusinessCustomerTests : LocalDatabaseTest
	{
		[Fact]
		public void ACustomerIsStoredAndFoundAgain()
		{
			var customer = new Customer { FirstName = "Ada", LastName = "Byron", City = "London" };
			Assert.True(customer.Save());
			customer.City = "Paris";
			// The second save updates the same record. Assert.Single at 373 shows that only one
			// customer exists.
			Assert.True(customer.Save());

			Customer read = Customer.Load(customer.ID.Value);
			Assert.Equal("Ada Byron", read.Name);
			Assert.Equal("Paris", read.City);
			Assert.Single(CommonGlobals.Customers);
			Assert.True(read.Delete());
			// Once deleted, the record cannot be loaded again and Load returns null.
			Assert.Null(Customer.Load(customer.ID.Value));
		}
	}

	[Collection("LocalDatabase")]
	public class BusinessAssetTests : LocalDatabaseTest
	{
		[Fact]
		public void AnAssetIsStoredInItsRepositoryAndFoundAgain()
		{
			// The repository path ends in a separator. IsDuplicate at 389 still matches the same
			// folder without it.
			string repoFolder = Path.Combine(folder, "Designs") + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(repoFolder);
			var repo = new RepositoryRec { Type = Types.RepositoryType.FileSystem.instance, DirectoryPath = repoFolder };
			Assert.True(repo.Save());
			Assert.True(RepositoryList.IsDuplicate(repoFolder.TrimEnd(Path.DirectorySeparatorChar)));

			// FilePath is relative to the repository. GetFullFilePath at 395 adds it straight onto
			// the repository's folder path.
			var asset = new AssetRec { FilePath = "Rose.WCX", RepositoryID = repo.Id };
			Assert.True(asset.SaveAsset());
			AssetRec read = AssetRec.LoadAsset(asset.ID.Value);
			// AssetTypeID was never set. It comes from the ".WCX" extension, which gives CutArt
			// even in upper case.
			Assert.Equal(Types.CutContent.CutArt.guid, read.AssetTypeID);
			Assert.Equal(repoFolder + "Rose.WCX", read.GetFullFilePath());
			Assert.Equal(repo.Id, RepositoryRec.FindRepositoryByPath(read.GetFullFilePath()).Id);
			var list = new AssetList();
			list.LoadAssetsByRepositoryID(repo.Id);
			Assert.Single(list);
			// The keyword search for "rose" finds the file named "Rose.WCX".
			Assert.Single(AssetList.LoadAssetsByKeyWord("rose"));

			// An asset whose repository folder is gone is not saved, and pruning drops the
			// repository with its assets.
			Directory.Delete(repoFolder);
			Assert.False(new AssetRec { FilePath = "Tulip.wcx", RepositoryID = repo.Id }.SaveAsset());
			RepositoryRec.PruneRepositories();
			// Pruning removes both the repository and the asset saved in it.
			Assert.Null(RepositoryRec.Load(repo.Id));
			Assert.Null(AssetRec.LoadAsset(asset.ID.Value));
		}

		[Fact]
		public void FileExtensionsGiveTheAssetType()
		{
			Assert.Equal(Types.CutContent.LetterMat.guid, AssetUtil.AssetFileExtensions[".lmx"]);
			Assert.Equal(Types.Project.Design.guid, AssetUtil.AssetFileExtensions[".wz2"]);
			Assert.Equal(Types.Project.Path.guid, AssetUtil.AssetFileExtensions[".dxf"]);
			// The extension keys include the leading dot, so "wcx" without it is not found.
			Assert.False(AssetUtil.AssetFileExtensions.ContainsKey("wcx"));
			Assert.True(AssetUtil.IsElement(new AssetRec { AssetTypeID = AssetUtil.AssetFileExtensions[".wpt"] }));
			Assert.True(AssetUtil.IsDesign(new AssetRec { AssetTypeID = AssetUtil.AssetFileExtensions[".wlf"] }));
			// An ".svg" file maps to an asset type that IsDesign does not accept as a design.
			Assert.False(AssetUtil.IsDesign(new AssetRec { AssetTypeID = AssetUtil.AssetFileExtensions[".svg"] }));
		}
	}
}
