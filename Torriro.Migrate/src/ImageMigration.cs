/*
 * Copies rows of two image types from a SQL database into the Images collection of
 * CommonGlobals.DB, and copies each matching PNG from the RMSImages folder into the Images folder.
 * A WinForms progress bar and label are updated as it runs. GetCount uses the same filter as
 * Migrate's row query, so the bar's maximum fits the rows read. Each row is converted and stored
 * inside its own try block, so a failing row is logged and the loop goes on. Every return path of
 * Migrate calls the complete handler when one is supplied.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Migrate
{
    public class ImageMigration : TableMigration
    {
        public ImageMigration(ProgressBar progressControl, Label labelControl) : base(MigrationTable.Image, progressControl, labelControl) { }

        /// <summary>
        /// Counts the rows Migrate will read, using the same WHERE clause. A null result or an
        /// empty first column gives 0, and a non-numeric value makes int.Parse throw.
        /// </summary>
        internal override int GetCount(string connectionString)
        {
            object[] result = DatabaseUtil.GetQueryResults(connectionString, "SELECT count(*) FROM Image WHERE ImageTypeID = '7dabd841-eaec-4046-813c-001ad68c3453' OR ImageTypeID = 'b48b7845-f320-43dc-a8ea-c6ea312cfa9b'", 0);
            if (result == null || string.IsNullOrEmpty(result[0].ToString())) return 0;
            return int.Parse(result[0].ToString());
        }

        public override bool Migrate(string connectionString, int index, EventHandler progressHandler, EventHandler completeHandler)
        {
            List<object[]> queryResults = DatabaseUtil.GetQueryResults(connectionString, "SELECT ImageID, EntityID, DescriptionTxt, ImageTypeID, ScaleFloat, InsertDT, UpdateDT, InsertByID FROM Image WHERE ImageTypeID = '7dabd841-eaec-4046-813c-001ad68c3453' OR ImageTypeID = 'b48b7845-f320-43dc-a8ea-c6ea312cfa9b'");
            // A null list means the query failed. The bar is set to 1 of 1 and the label shows the
            // failure before completion is signalled and false is returned.
            if (queryResults == null)
            {
                progressControl.Maximum = 1;
                progressControl.Value = 1;
                labelControl.Text = "Failed to load database images";
                if (completeHandler != null) completeHandler(null, EventArgs.Empty);
                return false;
            }

            var imageCollection = CommonGlobals.DB?.GetCollection<ImageRec>("Images");
            // With no open database the bar and label are left as they are, but completion is
            // still signalled.
            if (imageCollection == null)
            {
                if (completeHandler != null) completeHandler(null, EventArgs.Empty);
                return false;
            }

            progressControl.Maximum = GetCount(connectionString);

            string destPath = Localization.GetWizPath() + "\\Images";
            // The folder has to exist before the loop, because File.Copy does not create missing
            // directories.
            if (!Directory.Exists(destPath)) Directory.CreateDirectory(destPath);

            string sourcePath;
            int count = 0;
            foreach (object[] row in queryResults)
            {
                try
                {
                    // The count rises before any field is read, so rows that later throw are still
                    // counted in the bar and in the final label.
                    progressControl.Value = ++count;
                    if (progressHandler != null) progressHandler(null, EventArgs.Empty);

                    ImageRec image = new ImageRec();
                    // DBNull is not null, so a missing image ID reaches new Guid and throws rather than
                    // becoming Guid.Empty.
                    image.Id = row[0] != null ? new Guid(row[0].ToString()) : Guid.Empty;
                    image.EntityID = row[1] != null && !(row[1] is DBNull) ? new Guid(row[1].ToString()) : Guid.Empty;
                    image.Description = row[2].ToString();
                    image.ImageTypeID = row[3] != null && !(row[3] is DBNull) ? new Guid(row[3].ToString()) : Guid.Empty;
                    image.PPI = Framework.ToFloat(row[4].ToString());
                    // DBNull.ToString() returns an empty string, so a null date column leaves the
                    // record's default date in place.
                    if (!string.IsNullOrEmpty(row[5].ToString()))
                        image.InsertDT = Framework.ToDateTime(row[5].ToString());
                    if (!string.IsNullOrEmpty(row[6].ToString()))
                        image.UpdateDT = Framework.ToDateTime(row[6].ToString());
                    // A null InsertByID becomes an empty string, which new Guid rejects. The row
                    // is then logged and never inserted.
                    image.InsertByID = new Guid(row[7].ToString());

                    // The record is inserted only when no record has this Id, so a rerun adds no
                    // duplicates and leaves existing records unchanged. The file copy below runs
                    // either way.
                    if (imageCollection.FindOne(img => img.Id == image.Id) == null) imageCollection.Insert(image);

                    // The file name is the image Id in Guid's default hyphenated form plus ".png".
                    // The copy below uses the same name.
                    sourcePath = Common.Core.Localization.GetWizPath() + "\\RMSImages\\" + image.Id.ToString() + ".png";
                    if (File.Exists(sourcePath))
                    {
                        // Overwrite is true, so a rerun replaces an earlier copy. An exception
                        // here comes after Insert, so the record stays saved without its file.
                        File.Copy(sourcePath, Common.Core.Localization.GetWizPath() + "\\Images\\" + image.Id.ToString() + ".png", true);
                    }
                }
                catch (Exception ex)
                {
                    EventLogger.LogException(ex);
                }
            }

            // Shows the processed-row count in brackets, for example 12 rows gives "[12]".
            labelControl.Text = "[%N]".Replace("%N", count.ToString());
            labelControl.Visible = true;

            progressControl.Value = progressControl.Maximum;
            if (completeHandler != null) completeHandler(null, EventArgs.Empty);
            return true;
        }
    }
}
