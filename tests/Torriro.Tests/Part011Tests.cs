// Tests of the Torriro.Common.Business rules the jobs rest on: settings and customers kept in the
// local database.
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
	[CollectionDefinition("Part011LocalDatabase", DisableParallelization = true)]
	public class Part011LocalDatabaseCollection { }

	/// <summary>
	/// Opens the local database in a data folder of the test's own, as the programs do at start.
	/// </summary>
	public abstract class Part011LocalDatabase : IDisposable
	{
		protected readonly string folder = Path.Combine(Path.GetTempPath(), "part011-" + Guid.NewGuid());

		protected Part011LocalDatabase()
		{
			Environment.SetEnvironmentVariable(Localization.WizPathVariable, folder);
			CommonGlobals.InitializeLocalDb();
		}

		public void Dispose()
		{
			CommonGlobals.DB.Dispose();
			CommonGlobals.DB = null;
			Environment.SetEnvironmentVariable(Localization.WizPathVariable, null);
			Directory.Delete(folder, true);
		}
	}

	[Collection("Part011LocalDatabase")]
	public class Part011SettingsTests : Part011LocalDatabase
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
			sizes.Save(storeID);

			var sizesRead = new StandardSizesSettings();
			Assert.True(sizesRead.Load(storeID));
			Assert.Equal(5, sizesRead.MaxMruListSize);
			Assert.Equal(new[] { "16x20", "11x14" }, sizesRead.OuterSizes.Cast<string>());
			Assert.False(new StandardSizesSettings().Load(userID));
			Assert.False(new UserSettings().Load(storeID));
			var userRead = new UserSettings();
			Assert.True(userRead.Load(userID));
			Assert.Equal(3, userRead.LastAdIndex);
			Assert.Equal(new[] { "8x10" }, userRead.OuterSizesRecent.Cast<string>());
			Assert.Equal(3, CommonGlobals.DB.GetCollection<SettingsPoco>("Settings").Count());

			// The business ID is read back when the database is opened again.
			Guid businessID = CommonGlobals.CurrentBusinessSpaceID;
			Assert.NotEqual(Guid.Empty, businessID);
			CommonGlobals.InitializeLocalDb();
			Assert.Equal(businessID, CommonGlobals.CurrentBusinessSpaceID);
		}
	}

	[Collection("Part011LocalDatabase")]
	public class Part011CustomerTests : Part011LocalDatabase
	{
		[Fact]
		public void ACustomerIsStoredAndFoundAgain()
		{
			var customer = new Customer { FirstName = "Ada", LastName = "Byron", City = "London" };
			Assert.True(customer.Save());
			customer.City = "Paris";
			Assert.True(customer.Save());

			Customer read = Customer.Load(customer.ID.Value);
			Assert.Equal("Ada Byron", read.Name);
			Assert.Equal("Paris", read.City);
			Assert.Single(CommonGlobals.Customers);
			Assert.True(read.Delete());
			Assert.Null(Customer.Load(customer.ID.Value));
		}
	}
}
