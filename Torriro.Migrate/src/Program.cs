/*
 * Copies selected data from a SQL Server database into the local document store and the file
 * system, driven from a Windows Forms window. Main opens the local database, sets a cloud base
 * URL, and then runs the form with the server and database names taken from the command line. Each
 * TableMigration subclass pairs a count query with a row query and writes each row into a named
 * collection or into files. Every subclass reports through the shared progress bar and label and
 * through two optional callbacks. In the collection migrations, a record that already exists by ID
 * is skipped, and a failure on one row is logged while the loop continues.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Migrate
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Visual styles and the text rendering default are set before any form is created,
            // because the rendering default cannot be changed once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var parser = new CommandLineParser(args);

            // The local database is opened before the form is built, because each migration reads
            // CommonGlobals.DB and ends early when it is null.
            CommonGlobals.InitializeLocalDb();
            // The cloud base URL comes from the TORRIRO_CLOUD_URL environment variable when it is
            // set, and from the built-in default otherwise.
            CommonGlobals.WizCloudBaseUrl = Environment.GetEnvironmentVariable("TORRIRO_CLOUD_URL") ?? "https://cloud.vendor.example";

            var form = new frmMigrate(parser.DatabaseServer, parser.DatabaseName);
            // Run blocks until the form closes, and the shared database is disposed only after
            // that.
            Application.Run(form);
            CommonGlobals.DB.Dispose();
        }
    }

    /// <summary>
    /// Base for one migration step: it holds the table identity plus the progress bar and label
    /// that the step updates directly. Its default GetCount and Migrate return 0 and false until a
    /// subclass overrides them.
    /// </summary>
    public class TableMigration
    {
        /// <summary>
        /// Gets or sets the Table to be migrated to LiteDB.
        /// </summary>
        public MigrationTable Table { get; set; }

        /// <summary>
        /// The progress display for migration.
        /// </summary>
        internal ProgressBar progressControl;

        /// <summary>
        /// The label used to display count during migration.
        /// </summary>
        internal Label labelControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="TableMigration"/> class.
        /// </summary>
        /// <param name="table">The table enumerator.</param>
        /// <param name="progressControl">Progress bar control.</param>
        /// <param name="labelControl">Label to display count during migration.</param>
        public TableMigration(MigrationTable table, ProgressBar progressControl, Label labelControl)
        {
            this.Table = table;
            this.progressControl = progressControl;
            this.labelControl = labelControl;
        }

        /// <summary>
        /// Gets the number of records in the table to migrate.
        /// </summary>
        /// <param name="connectionString">The SQL Server connection string.</param>
        /// <returns>The count (zero on failure).</returns>
        internal virtual int GetCount(string connectionString)
        {
            return 0;
        }

        /// <summary>
        /// Migrates table from SQL Server database to local LiteDB data file.
        /// </summary>
        /// <param name="connectionString">The SQL Server connection string.</param>
        /// <param name="index">The index of this table migration in the list.</param>
        /// <param name="progressHandler">Optional progress handler callback.</param>
        /// <param name="completeHandler">Optional complete handler.</param>
        /// <returns>false on any exceptions; true otherwise.</returns>
        public virtual bool Migrate(string connectionString, int index, EventHandler progressHandler, EventHandler completeHandler)
        {
            return false;
        }
    }

    /// <summary>
    /// Migrates Settings table from SQL database to LiteDB.
    /// </summary>
    public class SettingsMigration : TableMigration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsMigration"/> class.
        /// </summary>
        /// <param name="progressControl">Progress bar user control.</param>
        /// <param name="labelControl">Label user control.</param>
        public SettingsMigration(ProgressBar progressControl, Label labelControl) : base(MigrationTable.Settings, progressControl, labelControl)
        { }

        /// <summary>
        /// <see cref="TableMigration.GetCount(string)"/>
        /// </summary>
        internal override int GetCount(string connectionString)
        {
            // The count becomes the progress bar's Maximum. A null result or an empty first value
            // gives 0, and a non-numeric value makes int.Parse throw.
            var result = DatabaseUtil.GetQueryResults(connectionString, "select count(*) from settings", 0);
            if (result == null || string.IsNullOrEmpty(result[0].ToString()))
                return 0;
            return int.Parse(result[0].ToString());
        }

        /// <summary>
        /// <see cref="TableMigration.Migrate(string, int, EventHandler, EventHandler)"/>
        /// </summary>
        public override bool Migrate(string connectionString, int index, EventHandler progressHandler, EventHandler completeHandler)
        {
            // Columns are read by position: 0 SettingsID, 1 EntityID, 2 MasterTypeID, 3
            // SettingsXML, 4 InsertDT, 5 UpdateDT. The indexes used below depend on this order.
            var results = DatabaseUtil.GetQueryResults(connectionString, "select SettingsID, EntityID, MasterTypeID, SettingsXML, InsertDT, UpdateDT from Settings");
            if (results == null)
            {
                // When the query fails, the bar is shown full with an error text, and
                // completeHandler still fires so the caller can move on to the next step.
                progressControl.Maximum = 1;
                progressControl.Value = 1;
                labelControl.Text = "Failed to load database settings";
                completeHandler?.Invoke(null, EventArgs.Empty);
                return false;
            }

            // With a null DB the conditional access yields a null collection, which ends the step
            // with false after completion is signalled.
            var collection = CommonGlobals.DB?.GetCollection<SettingsPoco>("Settings");
            if (collection == null)
            {
                completeHandler?.Invoke(null, EventArgs.Empty);
                return false;
            }

            // ProgressBar.Value must stay within 0..Maximum, so Maximum comes from a count over
            // the same table as the row query.
            progressControl.Maximum = GetCount(connectionString);
            int count = 0;
            object updateValue;

            foreach (var item in results)
            {
                try
                {
                    // Progress advances before any filtering, so skipped and failing rows are
                    // counted too. With 50 rows of which 30 pass IsValidSetting, the label still
                    // ends as [50].
                    progressControl.Value = ++count;
                    progressHandler?.Invoke(null, EventArgs.Empty);

                    // A null type skips the row. A DBNull type turns into an empty string,
                    // Guid.Parse throws on it, and the catch logs the exception.
                    if (item[2] == null)
                        continue;

                    var masterTypeID = Guid.Parse(item[2].ToString());
                    if (!IsValidSetting(masterTypeID))
                        continue;

                    var setting = new SettingsPoco();
                    // EntityID may be null or DBNull, and either case stores Guid.Empty.
                    // SettingsID is checked only for null.
                    setting.Id = item[0] != null ? Guid.Parse(item[0].ToString()) : Guid.Empty;
                    setting.EntityId = item[1] != null && !(item[1] is DBNull) ? Guid.Parse(item[1].ToString()) : Guid.Empty;
                    setting.MasterTypeId = masterTypeID;
                    setting.Xml = item[3].ToString();
                    // UpdateDT is preferred. When it is null or DBNull, the InsertDT value is used
                    // instead, so a row that was never updated gets its insert time.
                    updateValue = item[5] != null && !(item[5] is DBNull) ? item[5] : item[4];
                    if (!string.IsNullOrEmpty(updateValue.ToString()))
                        setting.UpdateDt = Framework.ToDateTime(updateValue.ToString());
                    // Inserting only when no record with the same Id exists keeps reruns from
                    // duplicating settings. An existing record is left as it is, not updated.
                    if (collection.FindOne(s => s.Id == setting.Id) == null)
                        collection.Insert(setting);
                }
                catch (Exception ex)
                {
                    EventLogger.LogException(ex);
                }
            }

            // The label shows the processed count in brackets, so 42 rows give [42]. The bar is
            // then forced to full even when the count query and the row query disagree.
            labelControl.Text = "[%N]".Replace("%N", count.ToString());
            labelControl.Visible = true;
            progressControl.Value = progressControl.Maximum;
            completeHandler?.Invoke(null, EventArgs.Empty);

            return true;
        }

        /// <summary>
        /// Filters the setting types to migrate: it returns true only when the ID equals one of the
        /// eleven Types.SettingDefault GUIDs compared here, and false for any other value.
        /// </summary>
        private bool IsValidSetting(Guid masterTypeID)
        {
            // STNG_STORE
            if (masterTypeID == Types.SettingDefault.Store.guid)
                return true;

            // STNG_BUSINESS
            if (masterTypeID == Types.SettingDefault.Business.guid)
                return true;

            // STNG_STORE_STANDARD_SIZES
            if (masterTypeID == Types.SettingDefault.Store.StandardSizes.guid)
                return true;

            // STNG_STORE_STORESETUP
            if (masterTypeID == Types.SettingDefault.Store.StoreSetup.guid)
                return true;

            // STNG_STORE_LOCALE
            if (masterTypeID == Types.SettingDefault.Store.Locale.guid)
                return true;

            // STNG_USER_PREFERENCE
            if (masterTypeID == Types.SettingDefault.User.guid)
                return true;

            // STNG_CUTENGINE
            if (masterTypeID == Types.SettingDefault.Store.CutEngine.guid)
                return true;

            // STNG_COLOR_PROFILES
            if (masterTypeID == Types.SettingDefault.ColorProfiles.guid)
                return true;

            // STNG_STORE_DESIGNER
            if (masterTypeID == Types.SettingDefault.Store.Designer.guid)
                return true;

            // STNG_STAMPS
            if (masterTypeID == Types.SettingDefault.Stamps.guid)
                return true;

            if (masterTypeID == Types.SettingDefault.Store.CameraCapture.guid)
                return true;

            return false;
        }
    }

    /// <summary>
    /// Copies Customer rows into the Customers collection. For each row, extra queries flatten the
    /// customer's default or most recent address, phone and email onto the Customer object.
    /// </summary>
    public class CustomerMigration : TableMigration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerMigration"/> class.
        /// </summary>
        /// <param name="progressControl">Progress bar user control.</param>
        /// <param name="labelControl">Label user control.</param>
        public CustomerMigration(ProgressBar progressControl, Label labelControl) : base(MigrationTable.Customer, progressControl, labelControl)
        { }

        /// <summary>
        /// <see cref="TableMigration.GetCount(string)"/>
        /// </summary>
        internal override int GetCount(string connectionString)
        {
            var result = DatabaseUtil.GetQueryResults(connectionString, "select count(*) from customer", 0);
            if (result == null || string.IsNullOrEmpty(result[0].ToString()))
                return 0;
            return int.Parse(result[0].ToString());
        }

        /// <summary>
        /// <see cref="TableMigration.Migrate(string, int, EventHandler, EventHandler)"/>
        /// </summary>
        public override bool Migrate(string connectionString, int index, EventHandler progressHandler, EventHandler completeHandler)
        {
            // Columns are read by position: 0 ID, 1 to 4 name, company and notes, 5 to 7 the
            // default address, phone and email IDs, 8 InsertDT, 9 UpdateDT.
            var results = DatabaseUtil.GetQueryResults(connectionString, "select CustomerID, FirstNameTxt, LastNameTxt, CompanyNameTxt, NotesTxt, DefaultMailingAddressID, DefaultPhoneID, DefaultEmailID, InsertDT, UpdateDT from Customer");
            if (results == null)
            {
                progressControl.Maximum = 1;
                progressControl.Value = 1;
                labelControl.Text = "Failed to load database customers";
                completeHandler?.Invoke(null, EventArgs.Empty);
                return false;
            }

            var collection = CommonGlobals.DB?.GetCollection<Customer>("Customers");
            if (collection == null)
            {
                completeHandler?.Invoke(null, EventArgs.Empty);
                return false;
            }

            progressControl.Maximum = GetCount(connectionString);
            int count = 0;

            foreach (var line in results)
            {
                try
                {
                    var customer = new Customer();
                    // A null ID becomes Guid.Empty, and the fallback lookups below then search by
                    // that empty entity ID.
                    customer.ID = line[0] != null ? new Guid(line[0].ToString()) : Guid.Empty;
                    customer.FirstName = line[1] != null ? line[1].ToString() : string.Empty;
                    customer.LastName = line[2] != null ? line[2].ToString() : string.Empty;
                    customer.CompanyName = line[3] != null ? line[3].ToString() : string.Empty;
                    customer.Notes = line[4] != null ? line[4].ToString() : string.Empty;

                    Guid? mailingAddressID = null;
                    // Only DBNull counts as missing here. A null nullable ID makes the helper skip
                    // the direct lookup and go straight to the lookup by entity.
                    if (!line[5].Equals(DBNull.Value))
                        mailingAddressID = new Guid(line[5].ToString());
                    MigrateCustomerAddress(connectionString, mailingAddressID, customer);

                    Guid? phoneID = null;
                    if (!line[6].Equals(DBNull.Value))
                        phoneID = new Guid(line[6].ToString());
                    MigrateCustomerPhone(connectionString, phoneID, customer);

                    Guid? emailID = null;
                    if (!line[7].Equals(DBNull.Value))
                        emailID = new Guid(line[7].ToString());
                    MigrateCustomerEmail(connectionString, emailID, customer);

                    if (!string.IsNullOrEmpty(line[8].ToString()))
                        customer.InsertDT = Framework.ToDateTime(line[8].ToString());
                    if (!string.IsNullOrEmpty(line[9].ToString()))
                        customer.UpdateDT = Framework.ToDateTime(line[9].ToString());
                    // The insert happens only when no customer with this ID is stored yet, so a
                    // rerun leaves existing customers unchanged.
                    if (collection.FindOne(c => c.ID == customer.ID) == null)
                        collection.Insert(customer);

                    // The counter moves only after the row is fully processed, whether inserted or
                    // already present. Rows that throw are therefore left out of the final [N],
                    // and the bar may stop short until it is forced full below.
                    progressControl.Value = ++count;
                    progressHandler?.Invoke(null, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    EventLogger.LogException(ex);
                }
            }

            labelControl.Text = "[%N]".Replace("%N", count.ToString());
            labelControl.Visible = true;
            progressControl.Value = progressControl.Maximum;
            completeHandler?.Invoke(null, EventArgs.Empty);

            return true;
        }

        private void MigrateCustomerAddress(string connectionString, Guid? addressID, Customer customer)
        {
            // The address is found in two steps: the referenced AddressID first, and then, if
            // there was no ID or no match, the customer's addresses newest first by InsertDT. Only
            // the first row is used, and with no rows at all the address fields stay untouched.
            List<object[]> result = null;
            if (addressID.HasValue)
            {
                result = DatabaseUtil.GetQueryResults(connectionString, "select Address1Txt, Address2Txt, CityTxt, StateTxt, PostalCodeTxt from Address where AddressID = '" + addressID.ToString() + "'");
            }

            if (result == null || result.Count == 0)
            {
                result = DatabaseUtil.GetQueryResults(connectionString, "select Address1Txt, Address2Txt, CityTxt, StateTxt, PostalCodeTxt from Address where EntityID = '" + customer.ID.ToString() + "' order by InsertDT desc");
            }

            if (result == null || result.Count == 0)
                return;

            customer.Address1 = result[0][0] != null ? result[0][0].ToString() : string.Empty;
            customer.Address2 = result[0][1] != null ? result[0][1].ToString() : string.Empty;
            customer.City     = result[0][2] != null ? result[0][2].ToString() : string.Empty;
            customer.State    = result[0][3] != null ? result[0][3].ToString() : string.Empty;
            customer.Zip      = result[0][4] != null ? result[0][4].ToString() : string.Empty;
        }

        private void MigrateCustomerPhone(string connectionString, Guid? phoneID, Customer customer)
        {
            // The phone uses the same two-step lookup as the address: the referenced PhoneID
            // first, then the entity's newest phone. With no row, PhoneNumber is left as it was.
            List<object[]> result = null;
            if (phoneID.HasValue)
            {
                result = DatabaseUtil.GetQueryResults(connectionString, "select PhoneNumberTxt from Phone where PhoneID = '" + phoneID.ToString() + "'");
            }

            if (result == null || result.Count == 0)
            {
                result = DatabaseUtil.GetQueryResults(connectionString, "select PhoneNumberTxt from Phone where EntityID = '" + customer.ID.ToString() + "' order by InsertDT desc");
            }

            if (result == null || result.Count == 0)
                return;

            customer.PhoneNumber = result[0][0] != null ? result[0][0].ToString() : string.Empty;
        }

        private void MigrateCustomerEmail(string connectionString, Guid? emailID, Customer customer)
        {
            // The email uses the same two-step lookup: the referenced EmailID first, then the
            // entity's newest email by InsertDT. With no row, EmailAddress stays unchanged.
            List<object[]> result = null;
            if (emailID.HasValue)
            {
                result = DatabaseUtil.GetQueryResults(connectionString, "select AddressTxt from Email where EmailID = '" + emailID.ToString() + "'");
            }

            if (result == null || result.Count == 0)
            {
                result = DatabaseUtil.GetQueryResults(connectionString, "select AddressTxt from Email where EntityID = '" + customer.ID.ToString() + "' order by InsertDT desc");
            }

            if (result == null || result.Count == 0)
                return;

            customer.EmailAddress = result[0][0] != null ? result[0][0].ToString() : string.Empty;
        }
    }

    /// <summary>
    /// Copies custom matboard and moulding products into the Product collection. For each newly
    /// inserted product it also writes a lookup record into SkuCache that carries the sku, fillet
    /// category and vendor name.
    /// </summary>
    public class ProductMigration : TableMigration
    {
        /// <summary>
        /// Where clause for custom products. (matboard and moulding only)
        /// </summary>
        private const string CustomProductsWhereClause = "where (ParentProductCategoryID = dbo.MTIBN('Product.Matboard') or ParentProductCategoryID = dbo.MTIBN('Product.Moulding')) and InsertByID != '3388393a-8aea-477f-a351-9a14115e899d'";
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductMigration"/> class.
        /// </summary>
        /// <param name="progressControl">Progress bar user control.</param>
        /// <param name="labelControl">Label user control.</param>
        public ProductMigration(ProgressBar progressControl, Label labelControl) : base(MigrationTable.Product, progressControl, labelControl)
        { }

        /// <summary>
        /// <see cref="TableMigration.GetCount(string)"/>
        /// </summary>
        internal override int GetCount(string connectionString)
        {
            // The count and row queries share CustomProductsWhereClause, so the bar's Maximum
            // matches the number of rows returned.
            var result = DatabaseUtil.GetQueryResults(connectionString, "select count(*) from product " + CustomProductsWhereClause, 0);
            if (result == null || string.IsNullOrEmpty(result[0].ToString()))
                return 0;
            return int.Parse(result[0].ToString());
        }

        /// <summary>
        /// <see cref="TableMigration.Migrate(string, int, EventHandler, EventHandler)"/>
        /// </summary>
        public override bool Migrate(string connectionString, int index, EventHandler progressHandler, EventHandler completeHandler)
        {
            // Columns are read by position. InsertDT and UpdateDT sit at 11 and 12, between Height
            // and UnitOfMeasureID, and are read after the other fields below.
            var results = DatabaseUtil.GetQueryResults(connectionString, "select ProductID, BusinessSpaceID, ManufacturerID, VendorID, DescriptionTxt, LocationTxt, UnavailableBool, DiscontinuedBool, ParentProductCategoryID, Width, Height, InsertDT, UpdateDT, UnitOfMeasureID, LocationID, QuantityOnHandFloat, MinimumOrderQtyFloat, ThicknessFloat, PackageQuantityFloat, NotesTxt, SecondaryWidth, SecondaryHeight, RGB, SecondaryRGB, OrdinalInt, InventoryTypeID from Product " + CustomProductsWhereClause);
            if (results == null)
            {
                progressControl.Maximum = 1;
                progressControl.Value = 1;
                labelControl.Text = "Failed to load database products";
                completeHandler?.Invoke(null, EventArgs.Empty);
                return false;
            }

            var collection = CommonGlobals.DB?.GetCollection<ProductPoco>("Product");

            var skuCollection = CommonGlobals.DB?.GetCollection<SkuPoco>("SkuCache");
            if (collection == null || skuCollection == null)
            {
                completeHandler?.Invoke(null, EventArgs.Empty);
                return false;
            }

            progressControl.Maximum = GetCount(connectionString);
            int count = 0;
            string sku, upc, userDefSku;

            foreach (var line in results)
            {
                try
                {
                    var product = new ProductPoco();
                    // ID is required: a null or DBNull ProductID throws here, and the row is
                    // logged and skipped.
                    product.ID                = new Guid(line[0].ToString());
                    // The as casts yield null when a column is DBNull or not of the expected type,
                    // so nullable fields stay unset instead of failing.
                    product.BusinessSpaceID   = line[1] as Guid?;
                    product.ManufacturerID    = line[2] as Guid?;
                    product.VendorID          = line[3] as Guid?;
                    product.Description       = line[4].ToString();
                    product.Location          = line[5].ToString();
                    product.Unavailable       = line[6] as bool?;
                    product.Discontinued      = line[7] as bool?;
                    product.ProductCategoryID = line[8] as Guid?;
                    // A numeric column gets 0 when its text is empty, which is how DBNull comes
                    // out of ToString. For example, a DBNull Width gives 0.
                    product.Width             = !string.IsNullOrEmpty(line[9].ToString()) ? Framework.ToFloat(line[9].ToString()) : 0;
                    product.Height            = !string.IsNullOrEmpty(line[10].ToString()) ? Framework.ToFloat(line[10].ToString()) : 0;
                    product.UnitOfMeasureID   = line[13] as Guid?;
                    product.LocationID        = line[14] as Guid?;
                    product.QuantityOnHand    = !string.IsNullOrEmpty(line[15].ToString()) ? Framework.ToFloat(line[15].ToString()) : 0;
                    product.MinimumOrderQty   = !string.IsNullOrEmpty(line[16].ToString()) ? Framework.ToFloat(line[16].ToString()) : 0;
                    product.Thickness         = !string.IsNullOrEmpty(line[17].ToString()) ? Framework.ToFloat(line[17].ToString()) : 0;
                    product.PackageQuantity   = !string.IsNullOrEmpty(line[18].ToString()) ? Framework.ToFloat(line[18].ToString()) : 0;
                    product.Notes             = line[19].ToString();
                    product.SecondaryWidth    = !string.IsNullOrEmpty(line[20].ToString()) ? Framework.ToFloat(line[20].ToString()) : 0;
                    product.SecondaryHeight   = !string.IsNullOrEmpty(line[21].ToString()) ? Framework.ToFloat(line[21].ToString()) : 0;
                    // RGB, SecondaryRGB and Ordinal go through int.Parse, so text with a decimal
                    // part, or a value outside the int range, throws and the whole row is skipped.
                    product.Rgb               = !string.IsNullOrEmpty(line[22].ToString()) ? int.Parse(line[22].ToString()) : 0;
                    product.SecondaryRgb      = !string.IsNullOrEmpty(line[23].ToString()) ? int.Parse(line[23].ToString()) : 0;
                    product.Ordinal           = !string.IsNullOrEmpty(line[24].ToString()) ? int.Parse(line[24].ToString()) : 0;
                    product.InventoryTypeID   = line[25] as Guid?;
                    if (!string.IsNullOrEmpty(line[11].ToString()))
                        product.InsertDT = Framework.ToDateTime(line[11].ToString());
                    if (!string.IsNullOrEmpty(line[12].ToString()))
                        product.UpdateDT = Framework.ToDateTime(line[12].ToString());

                    // GetProductSkus always assigns sku, upc and userDefSku, leaving them empty
                    // when nothing is found, so the SKU record below can use them even when the
                    // call returns false.
                    if (GetProductSkus(connectionString, product.ID, out sku, out upc, out userDefSku))
                    {
                        product.Sku = sku;
                        product.Upc = upc;
                        product.UserDefSku = userDefSku;
                    }

                    // Only a newly inserted product gets a SkuCache record. A product already in
                    // the collection is left as it is and is still counted.
                    var existingProduct = collection.FindOne(p => p.ID == product.ID);
                    if (existingProduct == null)
                    {
                        collection.Insert(product);

                        var skuRecord = new SkuPoco();
                        skuRecord.ID = Guid.NewGuid();
                        // The preferred sku is used when present, and the user-defined sku
                        // otherwise. For example, an empty sku with userDefSku A-100 gives A-100,
                        // and both empty give an empty string.
                        skuRecord.Sku = (sku != string.Empty) ? sku : userDefSku;
                        skuRecord.ProductID = product.ID;
                        skuRecord.ProductCategoryID = product.ProductCategoryID;
                        skuRecord.Description = product.Description;
                        skuRecord.Width = (decimal)product.Width;
                        skuRecord.InsertDT = product.InsertDT;
                        skuRecord.UpdateDT = product.UpdateDT;
                        // A null Unavailable or Discontinued flag becomes false in the cache
                        // record.
                        skuRecord.Unavailable = (product.Unavailable.HasValue) ? product.Unavailable.Value : false;
                        skuRecord.Discontinued = (product.Discontinued.HasValue) ? product.Discontinued.Value : false;
                        skuRecord.Rgb = product.Rgb;
                        Guid? filletCategoryID;
                        if (GetFilletCategoryID(connectionString, product.ID, out filletCategoryID))
                        {
                            skuRecord.FilletCategoryID = filletCategoryID;
                        }
                        string vendor;
                        // The vendor name is looked up only when the product has a VendorID.
                        // Otherwise VendorName keeps its default.
                        if (product.VendorID.HasValue)
                        {
                            if (GetVendorName(connectionString, product.VendorID.Value, out vendor))
                            {
                                skuRecord.VendorName = vendor;
                            }
                        }
                        // Checking by ProductID stops a second cache record from being written
                        // when the product was missing but a cache entry remained from an earlier
                        // run.
                        if (skuCollection.FindOne(s => s.ProductID == product.ID) == null)
                            skuCollection.Insert(skuRecord);
                    }

                    // As in the customer step, rows that throw are not counted, so the final [N]
                    // counts only products that were processed in full.
                    progressControl.Value = ++count;
                    progressHandler?.Invoke(null, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    EventLogger.LogException(ex);
                }
            }

            labelControl.Text = "[%N]".Replace("%N", count.ToString());
            labelControl.Visible = true;
            progressControl.Value = progressControl.Maximum;
            completeHandler?.Invoke(null, EventArgs.Empty);

            return true;
        }

        /// <summary>
        /// Gets the sku data for the referenced product instance.
        /// </summary>
        /// <param name="connectionString">The SQL Server connection string.</param>
        /// <param name="productID">The product ID.</param>
        /// <param name="sku">The preferred sku.</param>
        /// <param name="upc">The universal product code.</param>
        /// <param name="userDefSku">The user defined sku.</param>
        /// <returns>true if skus exist; false otherwise.</returns>
        private bool GetProductSkus(string connectionString, Guid productID, out string sku, out string upc, out string userDefSku)
        {
            // All three outputs start empty, and then each Sku row is sorted by its type ID
            // literal into sku, upc or userDefSku. Rows of other types are ignored, and a later
            // row of the same type overwrites an earlier one. The method returns true whenever any
            // Sku row exists, even if none matched a known type.
            sku = string.Empty;
            upc = string.Empty;
            userDefSku = string.Empty;

            var result = DatabaseUtil.GetQueryResults(connectionString, "select SKUTxt, SKUTypeID from Sku where ProductID = '" + productID.ToString() + "'");
            if (result == null || result.Count == 0)
                return false;

            foreach (var line in result)
            {
                switch (line[1].ToString())
                {
                    case "63e439b6-3420-4910-b6ec-2963492efa68":
                        sku = line[0].ToString();
                        break;
                    case "c5b97750-00a9-4240-ae65-ed7642b16392":
                        upc = line[0].ToString();
                        break;
                    case "8382c66e-0a92-4f0c-bdeb-d74cb98e9f58":
                        userDefSku = line[0].ToString();
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets whether or not product is a fillet.
        /// </summary>
        /// <param name="connectionString">The SQL Server connection string.</param>
        /// <param name="productID">Product ID.</param>
        /// <param name="categoryID">The product category ID.</param>
        /// <returns>true if product is an instance of fillet moulding; false otherwise.</returns>
        private bool GetFilletCategoryID(string connectionString, Guid productID, out Guid? categoryID)
        {
            // The method returns true at the first linked category equal to the compared literal
            // and reports the Types Fillet GUID rather than that literal. With no link rows or no
            // match it returns false, and categoryID stays null.
            categoryID = null;

            var result = DatabaseUtil.GetQueryResults(connectionString, "select ProductCategoryID from ProductProductCategory where ProductID = '" + productID.ToString() + "'");
            if (result == null || result.Count == 0)
                return false;

            foreach (var line in result)
            {
                if (line[0].ToString() == "093e96cd-b1bd-4382-b975-49664a352db4")
                {
                    categoryID = Types.Product.Moulding.MaterialType.Fillet.guid;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the vendor name for the referenced vendor.
        /// </summary>
        /// <param name="connectionString">The SQL Server connection string.</param>
        /// <param name="vendorID">The vendor ID.</param>
        /// <param name="vendorName">The vendor name.</param>
        /// <returns>true if vendor name exists; false otherwise.</returns>
        private bool GetVendorName(string connectionString, Guid vendorID, out string vendorName)
        {
            // The first matching Company row supplies the name. When no row is found, vendorName
            // stays empty and false is returned.
            vendorName = string.Empty;
            var result = DatabaseUtil.GetQueryResults(connectionString, "select CompanyNameTxt from Company where CompanyID = '" + vendorID.ToString() + "'");
            if (result == null || result.Count == 0)
                return false;
            // A DBNull name becomes an empty string here while the method still returns true.
            vendorName = result[0][0].ToString();
            return true;
        }
    }

    /// <summary>
    /// Migrates matte art from SQL database to LiteDB.
    /// </summary>
    public class CutArtMigration : TableMigration
    {
        /// <summary>
        /// Where clause for custom cut art (matte gallery templates and files).
        /// </summary>
        private const string CustomCutArtWhereClause = "where InsertByID != '3388393a-8aea-477f-a351-9a14115e899d'";

        /// <summary>
        /// Initializes a new instance of the <see cref="CutArtMigration"/> class.
        /// </summary>
        /// <param name="progressControl">Progress bar user control.</param>
        /// <param name="labelControl">Label user control.</param>
        public CutArtMigration(ProgressBar progressControl, Label labelControl) : base(MigrationTable.CutArt, progressControl, labelControl)
        {
        }

        /// <summary>
        /// <see cref="TableMigration.GetCount(string)"/>
        /// </summary>
        internal override int GetCount(string connectionString)
        {
            // The count uses the same where clause as the row query so that the bar's Maximum
            // matches the rows returned.
            var result = DatabaseUtil.GetQueryResults(connectionString, "select count(*) from content " + CustomCutArtWhereClause, 0);
            if (result == null || string.IsNullOrEmpty(result[0].ToString()))
                return 0;
            return int.Parse(result[0].ToString());
        }

        /// <summary>
        /// Migrate matte art files to file system.
        /// </summary>
        /// <param name="connectionString">The SQL Server database connection.</param>
        /// <param name="index">The index of this table migration item.</param>
        /// <param name="progressHandler">Event handler for progress display.</param>
        /// <param name="completeHandler">Event handler once migration completes.</param>
        /// <returns>false on any exceptions; true otherwise.</returns>
        public override bool Migrate(string connectionString, int index, EventHandler progressHandler, EventHandler completeHandler)
        {
            // Columns are read by position: 0 ContentID, 1 CategoryID, 2 DataTxt, 3 InsertDT, 4
            // UpdateDT.
            var results = DatabaseUtil.GetQueryResults(connectionString, "select ContentID, CategoryID, DataTxt, InsertDT, UpdateDT from content " + CustomCutArtWhereClause);
            if (results == null)
            {
                progressControl.Maximum = 1;
                progressControl.Value = 1;
                labelControl.Text = "Failed to load database cutart";
                completeHandler?.Invoke(null, EventArgs.Empty);
                return false;
            }

            // Category names are cached by ID so that each category is queried once per run. For
            // example, 200 items in 3 categories issue 3 name queries.
            var categoryMap = new Dictionary<Guid, string>();
            int count = 0;
            // The CutArt folder is resolved through RepositoryRec and created if it is absent,
            // before any category subfolder is made.
            var cutArtFolder = RepositoryRec.TorriroPath(@"C:\Torriro\CutArt");
            if (!Directory.Exists(cutArtFolder))
                Directory.CreateDirectory(cutArtFolder);

            // The root repository supplies the RepositoryID stamped on every asset record written
            // below.
            var rootFolder = RepositoryRec.FindOrCreateTorriroRoot();
            progressControl.Maximum = GetCount(connectionString);

            // One FileEncryption instance is reused for every row, and each decryption builds its
            // own SQL-type key.
            var encryption = new FileEncryption();
            Guid cutArtID, categoryID;
            string categoryName = string.Empty;
            string dataXML;

            foreach (var line in results)
            {
                try
                {
                    // A category ID that is not a GUID throws here before any file work, so the
                    // row is logged and skipped.
                    categoryID = new Guid(line[1].ToString());
                    if (!categoryMap.ContainsKey(categoryID))
                    {
                        categoryName = GetCategoryName(connectionString, categoryID);
                        categoryMap.Add(categoryID, categoryName);
                    }
                    else
                    {
                        categoryName = categoryMap[categoryID];
                    }

                    // The name is passed through AssetUtil.SafeFileName before it is used as a
                    // folder. An empty name, from Guid.Empty or a missing category, makes the
                    // folder path point at the CutArt folder itself.
                    categoryName = AssetUtil.SafeFileName(categoryName);
                    if (!Directory.Exists(cutArtFolder + Path.DirectorySeparatorChar + categoryName))
                        Directory.CreateDirectory(cutArtFolder + Path.DirectorySeparatorChar + categoryName);

                    cutArtID = new Guid(line[0].ToString());
                    var cutArt = new CutArtOpening();
                    cutArt.ContentID = cutArtID;
                    // DataTxt is stored encrypted. After decryption it must be XML whose root
                    // children SetDataFromXML reads, and malformed text throws into the row's
                    // catch.
                    dataXML = encryption.Decrypt(new EncryptionKey(EncryptionKey.KeyType.SQL), line[2].ToString());

                    SetDataFromXML(cutArt, dataXML);
                    // The file is written under its category folder as the SafeFileName form of
                    // the XML Name plus .wcx, so SetDataFromXML must run first to supply FileName.
                    cutArt.SaveCutArt(cutArtFolder + Path.DirectorySeparatorChar + categoryName + Path.DirectorySeparatorChar + AssetUtil.SafeFileName(cutArt.FileName) + ".wcx");

                    var asset = new AssetRec();
                    asset.ID = cutArtID;
                    // The asset path is relative to the repository root and starts at CutArt. The
                    // asset ID reuses the content ID, which links the record to its source row.
                    asset.FilePath = "CutArt" + Path.DirectorySeparatorChar + categoryName + Path.DirectorySeparatorChar + Path.GetFileName(cutArt.FileName);
                    asset.AssetTypeID = AssetUtil.AssetFileExtensions[".wcx"];
                    asset.RepositoryID = rootFolder.Id;
                    // Only InsertDT is carried over to the asset record.
                    if (!string.IsNullOrEmpty(line[3].ToString()))
                        asset.InsertDT = Framework.ToDateTime(line[3].ToString());
                    asset.SaveAsset();

                    progressControl.Value = ++count;
                    progressHandler?.Invoke(null, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    EventLogger.LogException(ex);
                }
            }

            labelControl.Text = "[%N]".Replace("%N", count.ToString());
            labelControl.Visible = true;
            progressControl.Value = progressControl.Maximum;
            completeHandler?.Invoke(null, EventArgs.Empty);

            return true;
        }

        /// <summary>
        /// Gets the category name for the referenced cutart category reference.
        /// </summary>
        /// <param name="connectionString">The SQL Server connection string.</param>
        /// <param name="categoryID">The category ID reference.</param>
        /// <returns>The category name or empty if not found.</returns>
        private string GetCategoryName(string connectionString, Guid categoryID)
        {
            // Guid.Empty returns empty without a query. Otherwise the first value of the query is
            // trimmed, and a null or empty result gives an empty string.
            if (categoryID == Guid.Empty)
                return string.Empty;

            var result = DatabaseUtil.GetQueryResults(connectionString, "select NameTxt from contentcategory where contentcategoryid = '" + categoryID.ToString() + "'", 0);
            if (result == null || string.IsNullOrEmpty(result[0].ToString()))
                return string.Empty;
            
            return result[0].ToString().Trim();
        }

        /// <summary>
        /// Sets the cutart data from the specified XML.
        /// </summary>
        /// <param name="cutArt">The matte art reference.</param>
        /// <param name="xml">The XML data.</param>
        private void SetDataFromXML(CutArtOpening cutArt, string xml)
        {
            // Reads the root element's direct children: SourceData is kept whole as XML, including
            // its own tag, and Name supplies the file name. Other children are ignored, and if a
            // name repeats, the last one wins. Malformed XML makes LoadXml throw, which the
            // caller's catch logs.
            var doc = new XmlDocument();
            doc.LoadXml(xml);

            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                switch (node.Name)
                {
                    case "SourceData":
                        cutArt.DataXML = node.OuterXml;
                        break;
                    case "Name":
                        cutArt.FileName = node.InnerText;
                        break;
                }
            }
        }
    }
}
