/*
 * Copies Company rows into the Vendor collection of CommonGlobals.DB as VendorPoco records,
 * leaving out rows that have one particular InsertByID. A WinForms progress bar and label are
 * updated as it runs. The license identity is read once before the loop, and its customer ID is
 * stamped onto vendors whose subscription level matches one value. GetCount applies the same
 * filter as the row query, so the bar's maximum fits the rows read. Each row is handled in its own
 * try block, so a failing row is logged and skipped.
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
    public class VendorMigration : TableMigration
    {
        public VendorMigration(ProgressBar progressControl, Label labelControl) : base(MigrationTable.Vendor, progressControl, labelControl) { }

        /// <summary>
        /// Counts the same rows Migrate reads. A null or empty result gives 0.
        /// </summary>
        internal override int GetCount(string connectionString)
        {
            object[] result = DatabaseUtil.GetQueryResults(connectionString, "select count(*) from Company where InsertByID != '3388393a-8aea-477f-a351-9a14115e899d'", 0);
            if (result == null || string.IsNullOrEmpty(result[0].ToString())) return 0;
            return int.Parse(result[0].ToString());
        }

        public override bool Migrate(string connectionString, int index, EventHandler progressHandler, EventHandler completeHandler)
        {
            List<object[]> queryResults = DatabaseUtil.GetQueryResults(connectionString, "select CompanyID, CompanyNameTxt, NotesTxt, ShortNameTxt, PrefixTxt, SubscriptionLevelID, InsertDT, UpdateDT, InsertByID from Company where InsertByID != '3388393a-8aea-477f-a351-9a14115e899d'");
            // A null list means the query failed. The bar is set to 1 of 1 and the label reports
            // it before completion is signalled.
            if (queryResults == null)
            {
                progressControl.Maximum = 1;
                progressControl.Value = 1;
                labelControl.Text = "Failed to load database vendor";
                if (completeHandler != null) completeHandler(null, EventArgs.Empty);
                return false;
            }

            int count = 0;
            // When no license is found, both uses below fall back to an empty customer ID.
            LicenseIdentity license = TWizLicense.ReadLicenseIndentity(true);
            ProductGlobals.GetCloudSubscribedVendors(license?.CustomerID ?? string.Empty);


            var vendorCollection = CommonGlobals.DB?.GetCollection<VendorPoco>("Vendor");
            // With no open database nothing is migrated, but completion is still signalled and
            // false is returned.
            if (vendorCollection == null)
            {
                if (completeHandler != null) completeHandler(null, EventArgs.Empty);
                return false;
            }

            progressControl.Maximum = GetCount(connectionString);

            foreach (object[] row in queryResults)
            {
                try
                {
                    VendorPoco vendor = new VendorPoco();
                    // CompanyID must parse as a Guid. Otherwise new Guid throws, and the catch
                    // logs the row and skips it.
                    vendor.ID = new Guid(row[0].ToString());
                    vendor.Name = row[1].ToString();
                    vendor.Notes = row[2].ToString();
                    vendor.ShortName = row[3].ToString();
                    vendor.Prefix = row[4].ToString();

                    // The subscription level ID is matched without regard to case. Vendors at any
                    // other level keep their default CustomerID.
                    if (string.Compare(row[5].ToString(), "9838ea8a-5135-4573-9cb0-b22520bf7e4d", true) == 0) // Vendor Cloud-sub
                    {
                        vendor.CustomerID = license?.CustomerID ?? string.Empty;
                    }
                  
                    // DBNull.ToString() is empty, so null dates keep the record's defaults.
                    if (!string.IsNullOrEmpty(row[6].ToString()))
                        vendor.InsertDT = Torriro.Common.Framework.ToDateTime(row[6].ToString());
                    if (!string.IsNullOrEmpty(row[7].ToString()))
                        vendor.UpdateDT = Torriro.Common.Framework.ToDateTime(row[7].ToString());
                    vendor.InsertByID = new Guid(row[8].ToString());

                    // The vendor is inserted only when its ID is absent, so reruns add no
                    // duplicates and never overwrite existing vendors.
                    if (vendorCollection.FindOne(v => v.ID == vendor.ID) == null) vendorCollection.Insert(vendor);

                    // The count rises only after a row converts without error, including rows that
                    // were already stored. Rows that threw are therefore left out of the final
                    // label.
                    progressControl.Value = ++count;
                    if (progressHandler != null) progressHandler(null, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    EventLogger.LogException(ex);
                }
            }

            // The label shows the count in brackets, for example "[5]".
            labelControl.Text = "[%N]".Replace("%N", count.ToString());
            labelControl.Visible = true;

            progressControl.Value = progressControl.Maximum;
            if (completeHandler != null) completeHandler(null, EventArgs.Empty);
            return true;
        }
    }
}
