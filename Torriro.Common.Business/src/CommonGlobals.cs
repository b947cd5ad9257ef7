// CommonGlobals: the process-wide state the business classes share: the local LiteDB database,
// the store, the signed-in user and the web service addresses.
namespace Torriro.Common.Business
{
	using System;
	using System.IO;
	using LiteDB;
	using Torriro.Common.Core;

	public enum SelfTestMode { Off = 0, Quick = 1, Full = 2 };

	public struct CommonGlobals
	{
		/// <summary>
		/// Folders whose last choice the user settings remember, by name.
		/// </summary>
		public enum SelectedFolders { Import, cutart };

		/// <summary>
		/// The local database; null until InitializeLocalDb has opened it.
		/// </summary>
		public static LiteDatabase DB = null;

		public static SelfTestMode SelfTestMode = SelfTestMode.Off;

		public static bool AbortProductCache = false;

		public static LoginUser CurrentUser = null;

		public static Guid? CurrentUserID
		{
			get { return CurrentUser?.ID; }
		}

		public static TStoreRec Store
		{
			get { return TLocalStoreRec.GetStoreRec(); }
		}

		private static Guid currentBusinessSpaceID = Guid.Empty;

		/// <summary>
		/// The business (and store) the settings belong to, from the stored business settings.
		/// </summary>
		public static Guid CurrentBusinessSpaceID
		{
			get { return currentBusinessSpaceID; }
			set { currentBusinessSpaceID = value; }
		}

		private static CustomerList customers = null;

		public static CustomerList Customers
		{
			get
			{
				if (customers == null)
				{
					customers = new CustomerList();
					customers.LoadCustomers();
				}
				return customers;
			}
		}

		private static string wizCloudBaseUrl = WebServicesSettings.DefaultWizCloudURL;

		/// <summary>
		/// The web services address: the stored WebServicesSettings.BaseURL once the database is
		/// open.
		/// </summary>
		public static string WizCloudBaseUrl
		{
			get { return wizCloudBaseUrl; }
			set { wizCloudBaseUrl = value; }
		}

		/// <summary>
		/// The product server is reached at the web services address.
		/// </summary>
		public static string ProductServerURL
		{
			get { return wizCloudBaseUrl; }
		}

		public static string ContentServerURLDefault
		{
			get { return WebServicesSettings.DefaultWizCloudURL; }
		}

		/// <summary>
		/// Opens the local database in the Data folder of the data folder, keeping text as it is
		/// given (empty and padded strings too), then reads the business
		/// and web services settings stored in it; a database without business settings is given
		/// a new business ID, as a store record is on its first save.
		/// </summary>
		public static void InitializeLocalDb()
		{
			string folder = Path.Combine(Localization.GetWizPath(), "Data");
			Directory.CreateDirectory(folder);
			DB?.Dispose();
			DB = new LiteDatabase(Path.Combine(folder, "Torriro.db"), new BsonMapper { EmptyStringToNull = false, TrimWhitespace = false });
			customers = null;

			BusinessSettings business = new BusinessSettings();
			if (!business.Load())
			{
				business.BusinessID = Guid.NewGuid();
				business.Save();
			}
			currentBusinessSpaceID = business.BusinessID;

			WebServicesSettings webServices = new WebServicesSettings();
			if (webServices.Load())
				wizCloudBaseUrl = webServices.BaseURL;
		}
	}
}
