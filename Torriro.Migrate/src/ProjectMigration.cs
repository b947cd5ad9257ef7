/*
 * Each project row not inserted by the single excluded ID becomes a file plus an asset row.
 * Design-type rows become TProjectRec objects carrying mats, frames, region links and snapshots,
 * and are written as .wzx under Mats. Box-type rows become TBoxProjectRec objects written as .wbx
 * under Boxes. Rows of any other type still advance the progress bar but produce nothing. Each row
 * has its own try block, so one failure is logged and the rest continue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Products;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Designer.Business;

namespace Torriro.Migrate
{
    /// <summary>
    /// Copies design (mat) projects and box projects out of the old project table into local .wzx
    /// and .wbx files, and writes an asset record in the torriro root repository for each one.
    /// </summary>
    public class ProjectMigration : TableMigration
    {
        public ProjectMigration(ProgressBar progressControl, Label labelControl)
            :base(MigrationTable.Project, progressControl, labelControl)
        {
        }

        /// <summary>
        /// Uses the same InsertByID filter as Migrate, so the bar's maximum matches the number of
        /// rows Migrate walks.
        /// </summary>
        override internal int GetCount(string connectionString)
        {
            object[] count = DatabaseUtil.GetQueryResults(connectionString, "select count(*) from project where not InsertByID = '3388393a-8aea-477f-a351-9a14115e899d'", 0);
            if (count == null || string.IsNullOrEmpty(count[0].ToString())) return 0;
            return int.Parse(count[0].ToString());
        }

        public override bool Migrate(string connectionString, int index, EventHandler progressHandler, EventHandler completeHandler)
        {
            List<object[]> projectList = DatabaseUtil.GetQueryResults(connectionString,
                "select ProjectID, DescriptionTxt, FileContents, InsertDT, UpdateDT, ProjectTypeID, UnitOfMeasureID, OutsideWidthFloat, OutsideHeightFloat, OutsideShapeID" +
                " from project where not InsertByID = '3388393a-8aea-477f-a351-9a14115e899d'");

            // A null list means the query failed. The bar is filled and the completion handler
            // still fires before false is returned.
            if (projectList == null)
            {
                this.progressControl.Maximum = 1;
                this.progressControl.Value = 1;
                this.labelControl.Text = "Failed to load database projects";
                if (completeHandler != null) completeHandler.Invoke(null, EventArgs.Empty);
                return false;
            }

            int count = 0;
            this.progressControl.Maximum = GetCount(connectionString);
            RepositoryRec repository = RepositoryRec.FindOrCreateTorriroRoot();
            foreach (object[] projectRow in projectList)
            {
                try
                {
                    // The project type ID is compared as text, so it must match the lowercase
                    // dashed form exactly to choose either branch.
                    if (projectRow[5].ToString() == "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512")
                    {
                        //load database info
                        string directory = RepositoryRec.TorriroPath(@"C:\Torriro\Mats\");
                        if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
                        // The nested Design initializer sets properties on the object the new
                        // TProjectRec already holds; it does not assign a new design. Empty width
                        // or height text becomes 0.
                        TProjectRec project = new TProjectRec()
                        {
                            ProjectXML = projectRow[2].ToString(),
                            ID = new Guid(projectRow[0].ToString()),
                            ProjectType = Types.TypeFromID(new Guid(projectRow[5].ToString())),
                            Design =
                            {
                                UnitOfMeasureID = new Guid(projectRow[6].ToString()),
                                OutsideWidth = !string.IsNullOrEmpty(projectRow[7].ToString()) ? Framework.ToFloat(projectRow[7].ToString()) : 0f,
                                OutsideHeight = !string.IsNullOrEmpty(projectRow[8].ToString()) ? Framework.ToFloat(projectRow[8].ToString()) : 0f
                            },
                            OutsideShape = Types.TypeFromID(new Guid(projectRow[9].ToString()))
                        };
                        // Mats and frames are loaded separately by category, each in layer order.
                        // Region linking has to follow, since it matches their RegionIDs against
                        // project.TextureRegions.
                        project.Mats = GetTicketProductRecords(connectionString, project.ID.Value, Types.Ticket.MaterialCategory.Matboard.Mat.guid);
                        project.Frames = GetTicketProductRecords(connectionString, project.ID.Value, Types.Ticket.MaterialCategory.Moulding.Frame.guid);
                        LinkTicketProductsToRegions(project.Mats, project.TextureRegions);
                        LinkTicketProductsToRegions(project.Frames, project.TextureRegions);
                        project.Snapshots = GetProjectSnapshots(connectionString, project.ID.Value);
                        if (!string.IsNullOrEmpty(projectRow[3].ToString())) project.InsertDT = Framework.ToDateTime(projectRow[3].ToString());
                        if (!string.IsNullOrEmpty(projectRow[4].ToString())) project.UpdateDT = Framework.ToDateTime(projectRow[4].ToString());

                        //create asset
                        project.FilePath = "Mats" + Path.DirectorySeparatorChar + AssetUtil.SafeFileName(projectRow[1].ToString()) + ".wzx";
                        project.AssetTypeID = AssetUtil.AssetFileExtensions[".wzx"];
                        project.RepositoryID = repository.Id;
                        // Details are synced from the design and its layers are refreshed before
                        // SaveWZX, so the file holds the updated design. The asset row is saved
                        // only after the file is written, so a failed write leaves no asset.
                        TicketDesign.UpdateProjectDetailsFromDesign(project, project.Design);
                        TicketDesign.RefreshDesignLayersFromProject(project, project.Design);

                        //create project file
                        ProjectExport.SaveWZX(project.Design, project.PictureList, project.Frames, project.Mats, project.GetFullFilePath(), (Guid)project.ID);
                        project.SaveAsset();
                    }
                    else if (projectRow[5].ToString() == "73b57357-3053-4a9d-92e4-b796572a86c4")
                    {
                        //load database info
                        string directory = RepositoryRec.TorriroPath(@"C:\Torriro\Boxes\");
                        if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
                        // The box branch sets only the XML, ID, unit of measure and insert date.
                        // The row's update date and outside sizes are not copied.
                        TBoxProjectRec project = new TBoxProjectRec();
                        project.SetXML(projectRow[2].ToString());
                        project.ID = new Guid(projectRow[0].ToString());
                        project.SetupInfo.UnitOfMeasure = new Guid(projectRow[6].ToString());
                        if (!string.IsNullOrEmpty(projectRow[3].ToString())) project.InsertDT = Framework.ToDateTime(projectRow[3].ToString());

                        //create asset
                        project.FilePath = "Boxes" + Path.DirectorySeparatorChar + AssetUtil.SafeFileName(projectRow[1].ToString()) + ".wbx";
                        project.AssetTypeID = AssetUtil.AssetFileExtensions[".wbx"];
                        project.RepositoryID = repository.Id;

                        //create project file
                        ProjectExport.SaveWBX(project, project.GetFullFilePath());
                        project.SaveAsset();
                    }
                    // This runs for every row that did not throw, including rows whose type
                    // matches neither branch.
                    progressControl.Value = ++count;
                    if (progressHandler != null) progressHandler.Invoke(null, EventArgs.Empty);
                }
                catch (Exception e)
                {
                    EventLogger.LogException(e);
                }
            }
            
            // The label shows the number of rows counted, in brackets; for example, 40 rows give
            // "[40]".
            labelControl.Text = "[%N]".Replace("%N", count.ToString());
            labelControl.Visible = true;
            this.progressControl.Value = this.progressControl.Maximum;
            if (completeHandler != null) completeHandler.Invoke(null, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Returns one category's products for a ticket in LayerInt order. Each record is
        /// constructed with the list's count before it is added, so positions run 0, 1, 2 in layer
        /// order. The "as Guid?" casts turn a DBNull ProductID or RegionID into null rather than
        /// throwing.
        /// </summary>
        private TicketMaterialList GetTicketProductRecords(string connectionString, Guid projectID, Guid categoryID)
        {
            TicketMaterialList productRecords = new TicketMaterialList();
            List<object[]> productInfo = DatabaseUtil.GetQueryResults(connectionString,
                "select ProductID, InsertDT, UpdateDT, RegionID " +
                "from TicketProduct " +
                "where TicketID = '" + projectID.ToString() + "' " +
                "and CategoryID = '" + categoryID.ToString() + "' " +
                "order by LayerInt");
            if (productInfo == null || productInfo.Count == 0) return productRecords;
            foreach (object[] productRow in productInfo)
            {
                TTicketMaterialRec productRec = new TTicketMaterialRec(productRecords.Count);
                productRec.ProductID = productRow[0] as Guid?;
                productRec.Category = Types.TypeFromID(categoryID);
                productRec.RegionID = productRow[3] as Guid?;
                if (!string.IsNullOrEmpty(productRow[1].ToString())) productRec.InsertDT = Framework.ToDateTime(productRow[1].ToString());
                if (!string.IsNullOrEmpty(productRow[2].ToString())) productRec.UpdateDT = Framework.ToDateTime(productRow[2].ToString());
                productRecords.Add(productRec);
            }
            return productRecords;
        }

        /// <summary>
        /// Every region is checked without stopping, so if several regions share one ID the last
        /// one wins. A product with no match keeps Region unset.
        /// </summary>
        private void LinkTicketProductsToRegions(TicketMaterialList products, List<IFVRegion> regions)
        {
            foreach (TTicketMaterialRec product in products)
            {
                if (product.RegionID != null)
                {
                    foreach (IFVRegion region in regions)
                    {
                        if (region.ID == product.RegionID)
                            product.Region = region as ICloneable;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the project's snapshots with their XML, sizes and dates. A null or empty query
        /// result gives an empty list. Dates are skipped when their text is empty, but width and
        /// height are always converted.
        /// </summary>
        private TProjectSnapshotList GetProjectSnapshots(string connectionString, Guid projectID)
        {
            TProjectSnapshotList snapshots = new TProjectSnapshotList();
            List<object[]> snapshotInfo = DatabaseUtil.GetQueryResults(connectionString,
                "select ProjectXML, OutsideWidthFloat, OutsideHeightFloat, InsertDT, UpdateDT " +
                "from ProjectSnapshot where ProjectID = '" + projectID.ToString() + "'");
            if (snapshotInfo == null || snapshotInfo.Count == 0) return snapshots;
            foreach (object[] snapshotRow in snapshotInfo)
            {
                TProjectSnapshotRec snapshot = new TProjectSnapshotRec();
                snapshot.SnapshotXML = snapshotRow[0].ToString();
                snapshot.OutsideWidth = Framework.ToFloat(snapshotRow[1].ToString());
                snapshot.OutsideHeight = Framework.ToFloat(snapshotRow[2].ToString());
                if (!string.IsNullOrEmpty(snapshotRow[3].ToString())) snapshot.InsertDT = Framework.ToDateTime(snapshotRow[3].ToString());
                if (!string.IsNullOrEmpty(snapshotRow[4].ToString())) snapshot.UpdateDT = Framework.ToDateTime(snapshotRow[4].ToString());
                snapshots.Add(snapshot);
            }
            return snapshots;
        }

        /// <summary>
        /// Builds the picture list from the project's Image rows whose type is chosen by the
        /// database function dbo.MTIBN. A row becomes a picture only when its PNG, named by the
        /// image ID under RMSImages in the wiz path, exists on disk. Rows without a file are
        /// skipped without notice.
        /// </summary>
        private IFVPictureList GetProjectPictures(string connectionString, Guid projectID)
        {
            IFVPictureList pictureList = new IFVPictureList();
            List<object[]> imageInfo = DatabaseUtil.GetQueryResults(connectionString,
                "select ImageID, DescriptionTxt, ScaleFloat " +
                "from Image where EntityID = '" + projectID.ToString() + "' " +
                "and ImageTypeID = dbo.MTIBN('Image.DesignProject.Raw')");
            if (imageInfo == null || imageInfo.Count == 0) return pictureList;
            string filePath;
            foreach (object[] imageRow in imageInfo)
            {
                filePath = Localization.GetWizPath() + @"\RMSImages\" + imageRow[0].ToString() + ".png";
                if (File.Exists(filePath))
                {
                    IFVPicture picture = new IFVPicture(Framework.ToFloat(imageRow[2].ToString()), filePath, imageRow[1].ToString());
                    picture.ID = new Guid(imageRow[0].ToString());
                    pictureList.Add(picture);
                }
            }
            return pictureList;
        }
    }
}
