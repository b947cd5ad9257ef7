using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using Torriro.Common;
using Torriro.Common.Business;

namespace Torriro.Migrate
{
    public partial class frmMigrate : Torriro.Common.UI.frmWizBaseForm
    {
        #region Instance vars

        List<TableMigration> migrations;
		List<MigrationTask> tasks;
		bool sqlFound;

        /// <summary>
        /// Static so CanUpgradeFromSQL can reuse it; that method builds the registry string only
        /// when this is still empty.
        /// </summary>
        static string connectionString = string.Empty;

        #endregion

        #region constructor

        public frmMigrate(string databaseServer, string databaseName)
        {
            InitializeComponent();

            if (!string.IsNullOrEmpty(databaseServer) && !string.IsNullOrEmpty(databaseName))
            {
                connectionString = "Server=" + databaseServer + ";Database=" + databaseName + ";User=wizrmsuser;Password=YOUR_DB_PASSWORD;";
                txtDBName.Text = databaseServer + " [" + databaseName + "]";
            }
            else
            {
                connectionString = "Server=" + RegistrySettings.StoreServer + "\\" + RegistrySettings.StoreInstance +
                   ";Database=" + RegistrySettings.StoreDatabase + ";User=wizrmsuser;Password=YOUR_DB_PASSWORD;";

                txtDBName.Text = RegistrySettings.StoreServer + "\\" + RegistrySettings.StoreInstance + " [" + RegistrySettings.StoreDatabase + "]";
            }

          

            migrations = new List<TableMigration>();
			// Must run after connectionString is set above, since the check probes that same
			// server with a 2-second timeout.
			sqlFound = CanUpgradeFromSQL();

			// SQL to LiteDB Migrations
			if (sqlFound)
			{
				// List order is run order: each migration gets its 1-based position as the second
				// argument to Migrate.
				migrations.Add(new SettingsMigration(progSettings, lblSettingsFinished));
				migrations.Add(new CustomerMigration(progCustomers, lblCustomersFinished));
				migrations.Add(new ProductMigration(progProducts, lblProductsFinished));
				migrations.Add(new CutArtMigration(progCutArt, lblCutArtFinished));
				migrations.Add(new ProjectMigration(progProjects, lblProjectsFinished));
				migrations.Add(new NestingMigration(progNests, lblNestsFinished));
				migrations.Add(new VendorMigration(progVendors, lblVendorsFinished));
				migrations.Add(new VendorSubscriptionMigration(progVendorSubscriptions, lblVendorSubscriptionsFinished));
				migrations.Add(new ImageMigration(progImages, lblImagesFinished));

				// FrameShop SQL has to be at least version 4.0.3
				string minimumVersion = GetSQLMinimumVersion();
				// GetSQLMinimumVersion reads the nesting migration from this list, so the version
				// check has to come after the list is filled.
				if (!IsSQLVersionOK(minimumVersion))
				{
					MessageBox.Show(Torriro.Common.Core.Localization.GetLocaleString(17414).Replace("%1", minimumVersion));
					// Close inside the constructor happens before the form is shown; whoever shows
					// it must cope with an already closed form.
					Close();
				}
			}
			else
			{
				// With no SQL store the migration list stays empty, so clicking only runs the
				// local tasks.
				btnMigrate.Text = "Reset FrameShop Environment";
				txtDBName.Text = "(not located)";
			}

			// LiteDB to LiteDB Migrations
			tasks = new List<MigrationTask>();
			// Tasks run whether or not SQL was found.
			tasks.Add(new ThumbnailRemoval());
		}
        #endregion

        #region Events

		// User clicked to start migration
        void btnMigrate_Click(object sender, EventArgs e)
		{
			// Done?
            if (btnMigrate.Tag != null)
            {
                // A non-null Tag marks a finished run, so a second click closes instead of
                // migrating again.
                Close();
                return;
            }

            btnMigrate.Enabled = false;
			// Perform fixup / cleanup tasks
			foreach (var task in tasks)
			{
				// Cleanup tasks run before any rows are copied; their return value is ignored.
				task.Run();
			}
			// Migrate rows from SQL to LiteDB
			for (int i = 0; i < migrations.Count; i++)
			{
				// Runs on the UI thread; the callbacks pump messages so progress bars repaint
				// during the loop.
				migrations[i].Migrate(connectionString, i + 1, Migration_Progress, Migrations_Complete);
			}
			btnMigrate.Enabled = true;
            btnMigrate.Tag = "DONE";
            btnMigrate.Text = "Migration Complete - Click to Close";
        }

        void Migration_Progress(object sender, EventArgs e)
        {
            Application.DoEvents();
        }

        void Migrations_Complete(object sender, EventArgs e)
        {
            Application.DoEvents();
        }

        #endregion

        #region Methods

        void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        // Check to see if the SQL Server instance defined in the registry is reachable
        public static bool CanUpgradeFromSQL()
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                connectionString = "Server=" + RegistrySettings.StoreServer + "\\" + RegistrySettings.StoreInstance +
                ";Database=" + RegistrySettings.StoreDatabase + ";User=wizrmsuser;Password=YOUR_DB_PASSWORD;";
            }

            // Short timeout and a single retry keep startup from hanging when the registry server
            // is unreachable.
            return DatabaseUtil.CanConnect(new SqlConnectionStringBuilder()
            {
                ConnectionString = connectionString,
                ConnectTimeout = 2,
                ConnectRetryCount = 1
            }.ConnectionString);
        }

        //  Get Version number of the SQL Server database that will be upgraded if
        //  there are nests in the store. If no nests then FrameShop 4.0.3 version is enough.

        public string GetSQLMinimumVersion()
        {
            bool hasNests = false;
            // Null when SQL was not found, because the list is then empty; the 4.0.3 minimum
            // applies.
            TableMigration nestingTable = migrations.Find(m => m.Table == MigrationTable.Nesting);
            if (nestingTable != null)
            {
                // Any nest row raises the minimum, e.g. 1 nest gives "4.0.5", 0 nests give
                // "4.0.3".
                if (nestingTable.GetCount(connectionString) > 0)
                    hasNests = true;
            }
            if (!hasNests)
                return "4.0.3";
            else
                return "4.0.5";
        }

		// Compares FrameShop version stored in SQL Server to minimum needed to proceed with the upgrade

		public bool IsSQLVersionOK(string minVersion)
		{
			// A null or empty result fails the check, so a store without a readable version is
			// never upgraded.
			List<object[]> storeVersion = DatabaseUtil.ExecuteStoredProcedure(connectionString, "GetDatabaseVersion", null, null, null);
			if (storeVersion == null || storeVersion.Count == 0)
				return false;

			// Parse store version number to get extract version components
			int[] storeVersionValues = GetVersionValues(storeVersion[0][0].ToString());
			int[] versionValues = GetVersionValues(minVersion);

			// Not comparing build number since store version is a 4-element number, and minVersion is 3-element

			if (storeVersionValues[0] > versionValues[0])
				return true;
			else if (storeVersionValues[0] == versionValues[0]
				&& storeVersionValues[1] > versionValues[1])
				return true;
			else if (storeVersionValues[0] == versionValues[0]
				&& storeVersionValues[1] == versionValues[1]
				&& storeVersionValues[2] >= versionValues[2])
				return true;
			return false;
		}

		/// <summary>
		/// Converts a period-delimited string version number (example: '1.2.345') into an integer array containing each values in the right order.
		/// Note: Version string must be comprised of all integer values, otherwise the conversion will break.
		/// </summary>
		/// <param name="version">Period delimited string (example: '1.2345')</param>
		/// <returns>Array of integers for each version component in the input version string</returns>
		private int[] GetVersionValues(string version)
		{
			// int.Parse throws on any non-numeric part such as "4.0.3a"; an empty string gives one
			// empty token and throws too.
			string[] tokens = version.Split(".".ToCharArray());
			int[] values = new int[tokens.Length];
			for (int i = 0; i < tokens.Length; i++)
				values[i] = int.Parse(tokens[i]);

			return values;
		}

		#endregion
	}
}
