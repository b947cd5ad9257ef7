/*
 * Adds a customer subscription for each Company at one subscription level, skipping vendors
 * already in the customer's cloud subscription list. The customer ID comes from the license
 * identity, or is an empty string when there is none. The subscribed list is fetched once before
 * the loop, so subscriptions added during the run are not part of it. The progress bar, label and
 * completion handling follow the same pattern as the other table migrations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Products;

namespace Torriro.Migrate
{
    public class VendorSubscriptionMigration : TableMigration
    {
        public VendorSubscriptionMigration(ProgressBar progressControl, Label labelControl) : base(MigrationTable.Vendor, progressControl, labelControl) { }

        /// <summary>
        /// Counts the same rows Migrate reads. A null or empty result gives 0, and the bar uses
        /// this count as its maximum.
        /// </summary>
        internal override int GetCount(string connectionString)
        {
            object[] result = DatabaseUtil.GetQueryResults(connectionString, "select count(*) from Company where subscriptionlevelid = '9838ea8a-5135-4573-9cb0-b22520bf7e4d'", 0);
            if (result == null || string.IsNullOrEmpty(result[0].ToString())) return 0;
            return int.Parse(result[0].ToString());
        }

        public override bool Migrate(string connectionString, int index, EventHandler progressHandler, EventHandler completeHandler)
        {
            List<object[]> queryResults = DatabaseUtil.GetQueryResults(connectionString, "select CompanyID from Company where subscriptionlevelid = '9838ea8a-5135-4573-9cb0-b22520bf7e4d'");

            // When the query fails, the bar is shown as 1 of 1, the label reports the failure, and
            // false is returned after completion is signalled.
            if (queryResults == null)
            {
                progressControl.Maximum = 1;
                progressControl.Value = 1;
                labelControl.Text = "Failed to load database vendor subscriptions";
                if (completeHandler != null) completeHandler(null, EventArgs.Empty);
                return false;
            }

            int count = 0;
            LicenseIdentity license = TWizLicense.ReadLicenseIndentity(true);
            string customerId = license?.CustomerID ?? string.Empty;

            List<VendorPoco> cloudSubs = ProductGlobals.GetCloudSubscribedVendors(customerId);

            progressControl.Maximum = GetCount(connectionString);

            foreach (object[] row in queryResults)
            {
                try
                {
                    Guid vendorID = new Guid(row[0].ToString());

                    // A null list counts as no existing subscriptions. FindIndex returns -1 when
                    // the ID is absent, so only vendors not yet subscribed are added.
                    if (cloudSubs == null || cloudSubs.FindIndex(v => v.ID == vendorID) == -1)
                    {
                        ProductGlobals.AddCustomerSubscription(customerId, vendorID);
                    }

                    // The count rises only after the subscription check and any add succeed. A row
                    // that threw is logged and left out of the count.
                    progressControl.Value = ++count;
                    if (progressHandler != null) progressHandler(null, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    EventLogger.LogException(ex);
                }
            }

            labelControl.Text = "[%N]".Replace("%N", count.ToString());
            labelControl.Visible = true;

            progressControl.Value = progressControl.Maximum;
            if (completeHandler != null) completeHandler(null, EventArgs.Empty);
            return true;
        }
    }
}
