/*
 * Copies nesting layouts from the old database into .wlf files under the Layouts folder and
 * records each one as an asset in the root repository. Migrate reads every NestingLayout row and
 * builds a NestingLayout for it. The layout's sheets come from GetLayoutSheets, which reads each
 * sheet's layers through GetSheetLayers. Its nested sources come from GetLayoutProjects, which
 * also writes loose path shapes as .path files and stored projects as .wzx files, each with its
 * own asset row, before the layout file is saved. Each layout runs in its own try block, so a
 * failing row is logged and skipped while the rest continue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Linq;
using Torriro.Common;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Products;
using Torriro.Common.Business;
using Torriro.Designer.Business;
using Torriro.Common.Core;

namespace Torriro.Migrate
{
    public class NestingMigration : TableMigration
    {
        public NestingMigration(ProgressBar progressControl, Label labelControl)
            :base(MigrationTable.Nesting, progressControl, labelControl)
        {
        }

        /// <summary>
        /// Here GetQueryResults is called with a trailing 0 and its result is used as a single row
        /// of columns. A null row or empty first value yields 0; a non-numeric value makes
        /// int.Parse throw.
        /// </summary>
        override internal int GetCount(string connectionString)
        {
            object[] count = DatabaseUtil.GetQueryResults(connectionString, "select count(*) from NestingLayout", 0);
            if (count == null || string.IsNullOrEmpty(count[0].ToString())) return 0;
            return int.Parse(count[0].ToString());
        }

        public override bool Migrate(string connectionString, int index, EventHandler progressHandler, EventHandler completeHandler)
        {
            List<object[]> layoutList = DatabaseUtil.GetQueryResults(connectionString,
                "select NestingLayoutID, DescriptionTxt, LayoutXml, UnitOfMeasureID, InsertDT, UpdateDT" +
                " from NestingLayout");

            // A null list is treated as a failed query. The bar is filled and the label set before
            // the completion handler fires, so the caller still gets its completion signal before
            // false is returned.
            if (layoutList == null)
            {
                this.progressControl.Maximum = 1;
                this.progressControl.Value = 1;
                this.labelControl.Text = "Failed to load database nesting layouts";
                if (completeHandler != null) completeHandler.Invoke(null, EventArgs.Empty);
                return false;
            }

            int count = 0;
            
            // The Paths subfolder is made here to match the Layouts\Paths relative path that
            // GetLayoutProjects gives shape files. It writes them with File.WriteAllText, which
            // throws when the folder is missing.
            string directory = RepositoryRec.TorriroPath(@"C:\Torriro\Layouts\");
            if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
            if (!Directory.Exists(directory + "Paths"))
                Directory.CreateDirectory(directory + "Paths");
            RepositoryRec repository = RepositoryRec.FindOrCreateTorriroRoot();
            // The maximum comes from a separate count query, not from layoutList.Count.
            this.progressControl.Maximum = GetCount(connectionString);
            foreach (object[] layoutRow in layoutList)
            {
                try
                {
                    NestingLayout layout = new NestingLayout();
                    // Only a literal null ID falls back to Guid.Empty. Any other value must parse
                    // as a Guid, or the constructor throws and the catch below logs and skips the
                    // row.
                    layout.ID = layoutRow[0] != null ? new Guid(layoutRow[0].ToString()) : Guid.Empty;
                    // The cleaned description is both the .wlf file name and the prefix of this
                    // layout's shape file names. Two layouts with the same description therefore
                    // map to the same .wlf path.
                    layout.FileName = AssetUtil.SafeFileName(layoutRow[1].ToString());
                    layout.SetXML(layoutRow[2].ToString());
                    layout.UnitOfMeasure = Types.TypeFromID(new Guid(layoutRow[3].ToString()));
                    // Empty date text leaves the layout's default InsertDT or UpdateDT in place.
                    if (!string.IsNullOrEmpty(layoutRow[4].ToString())) layout.InsertDT = Framework.ToDateTime(layoutRow[4].ToString());
                    if (!string.IsNullOrEmpty(layoutRow[5].ToString())) layout.UpdateDT = Framework.ToDateTime(layoutRow[5].ToString());
                    // ID was assigned on both branches above, so .Value cannot meet a null here.
                    // Sheets are loaded before projects, and both finish before the save below.
                    layout.Sheets.AddRange(GetLayoutSheets(connectionString, layout.ID.Value));
                    // GetLayoutProjects fills layout.Projects in place, and it throws if the same
                    // key is added twice. The catch then drops this whole layout.
                    GetLayoutProjects(connectionString, layout.ID.Value, layout.FileName, layout.Projects, layout.Sheets);
                    // The file is saved only after sheets and projects are complete. The asset row
                    // is written afterwards, so a failed save leaves no asset for this layout.
                    layout.Save(directory + layout.FileName + ".wlf");
                    new AssetRec()
                    {
                        ID = layout.ID,
                        FilePath = layout.FileName.Substring(repository.DirectoryPath.Length),
                        AssetTypeID = AssetUtil.AssetFileExtensions[".wlf"],
                        RepositoryID = repository.Id,
                        InsertDT = layout.InsertDT
                    }.SaveAsset();
                    // Count rises only for layouts that got through every step, so with failures
                    // the bar stops short until the final fill below.
                    progressControl.Value = ++count;
                    if (progressHandler != null) progressHandler.Invoke(null, EventArgs.Empty);
                }
                catch (Exception e)
                {
                    EventLogger.LogException(e);
                }
            }
            // The label shows only the number of migrated layouts in brackets; for example, 12
            // successes give "[12]".
            labelControl.Text = "[%N]".Replace("%N", count.ToString());
            labelControl.Visible = true;
            // The bar is forced full whatever the failures, marking this table as done.
            this.progressControl.Value = this.progressControl.Maximum;
            if (completeHandler != null) completeHandler.Invoke(null, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Adds one NestSource per nested item to projects, keyed by asset ID. A NestingProject row
        /// whose ProjectID is the empty Guid holds loose shapes, and each of its layers becomes a
        /// .path file and asset keyed by the layer ID. Any other row is rebuilt from the Project
        /// and TicketProduct tables as a TProjectRec, saved as a .wzx and keyed by the project ID.
        /// GetSheetLayers gives layers the same IDs, and that is how layers find their sources.
        /// </summary>
        private void GetLayoutProjects(string connectionString, Guid layoutID, string layoutName, Dictionary<Guid, NestSource> projects, List<Sheet> sheets)
        {
            List<object[]> projectList = DatabaseUtil.GetQueryResults(connectionString, "select NestingProjectID, ProjectID, PathStringTxt, TotalLayersInt, InsertDT" +
                " from NestingProject where NestingLayoutID = '" + layoutID.ToString() + "'");
            if (projectList == null) return;
            RepositoryRec repository = RepositoryRec.FindOrCreateTorriroRoot();
            List<object[]> projectInfo = null, layerInfo = null;
            TTicketMaterialRec product;
            string projectID;
            // The counter spans all projects of one layout, so shape files are numbered
            // Name_Path1.path, Name_Path2.path and so on, without restarting per project.
            int pathCount = 0;
            foreach (object[] project in projectList)
            {
                projectID = project[1].ToString();
                // The test compares text, so it matches only when the column's text equals
                // Guid.Empty in lowercase dashed form.
                if (projectID == Guid.Empty.ToString())
                {
                    //insert friction fit shapes into database as assets and add to Project list
                    List<object[]> layerList = DatabaseUtil.GetQueryResults(connectionString,
                         "select NestingLayerID, PathStringTxt, LayerTypeID from NestingLayer where NestingProjectID = '" + project[0].ToString().Replace("'", "''") + "'");
                    foreach (object[] layer in layerList)
                    {
                        // The asset takes the layer's own ID. GetSheetLayers uses that same ID as
                        // a PathLayer's ProjectID, which links each path layer to its shape.
                        AssetRec pathAsset = new AssetRec() { ID = new Guid(layer[0].ToString()) };
                        pathAsset.FilePath = Path.Combine("Layouts", "Paths", layoutName + @"_Path" + (++pathCount) + ".path");
                        pathAsset.AssetTypeID = AssetUtil.AssetFileExtensions[".path"];
                        pathAsset.RepositoryID = repository.Id;
                        // Shape assets take the insert date of their NestingProject row, not of
                        // the layer.
                        if (!string.IsNullOrEmpty(project[4].ToString())) pathAsset.InsertDT = Framework.ToDateTime(project[4].ToString());
                        pathAsset.SaveAsset();
                        // The asset row is saved first, and the shape text is then written to the
                        // full path that the asset's relative FilePath resolves to.
                        File.WriteAllText(pathAsset.GetFullFilePath(), layer[1].ToString());
                        projects.Add(pathAsset.ID.Value, new NestSource(pathAsset, layer[1].ToString()));
                    }
                    // Shape rows stop here and skip the Project lookup below.
                    continue;
                }

                //insert project into database as asset and add to Project list
                projectInfo = DatabaseUtil.GetQueryResults(connectionString, "select DescriptionTxt, FileContents, ProjectTypeID, UnitOfMeasureID, OutsideWidthFloat, OutsideHeightFloat, OutsideShapeID" +
                    " from Project where ProjectID = '" + projectID.Replace("'", "''") + "'");
                // A missing Project row skips the entry without adding a source. The entry is also
                // skipped when the TicketProduct query below returns null, since the asset and
                // .wzx are created only inside that branch.
                if (projectInfo != null && projectInfo.Count > 0)
                {
                    TProjectRec ticket = new TProjectRec()
                    {
                        ProjectXML = projectInfo[0][1].ToString(),
                        ID = new Guid(projectID),
                        ProjectType = Types.TypeFromID(new Guid(projectInfo[0][2].ToString())),
                        UnitOfMeasure = Types.TypeFromID(new Guid(projectInfo[0][3].ToString())),
                        OutsideWidth = Framework.ToFloat(projectInfo[0][4].ToString()),
                        OutsideHeight = Framework.ToFloat(projectInfo[0][5].ToString()),
                        OutsideShape = Types.TypeFromID(new Guid(projectInfo[0][6].ToString()))
                    };
                    layerInfo = DatabaseUtil.GetQueryResults(connectionString,
                        "select ProductID, LayerInt, CategoryID, RegionID, LayerColorInt" +
                        " from TicketProduct where TicketID = '" + projectID.Replace("'", "''") + "'");
                    if (layerInfo != null)
                    {
                        foreach (object[] layer in layerInfo)
                        {
                            // A DBNull ProductID or RegionID becomes Guid.Empty. The other columns
                            // must hold valid text, or the parse throws and Migrate skips the
                            // layout.
                            product = new TTicketMaterialRec()
                            {
                                ProductID = new Guid(layer[0] != System.DBNull.Value ? layer[0].ToString() : Guid.Empty.ToString()),
                                Layer = int.Parse(layer[1].ToString()),
                                Category = Types.TypeFromID(new Guid(layer[2].ToString())),
                                RegionID = new Guid(layer[3] != System.DBNull.Value ? layer[3].ToString() : Guid.Empty.ToString()),
                            };
                            // Products whose category matches one of the first pair of IDs are
                            // attached as frames, and products matching the second pair as mats.
                            // Products of any other category are built but attached to nothing.
                            switch (product.Category.GuidString)
                            {
                                case "f41c4f68-3dd8-4124-b971-21f1c16d51ac":
                                case "60d7fff4-1915-41dc-b113-50359b0c55be":
                                    ticket.Frames.Add(product);
                                    break;
                                case "db013879-6ca7-4b83-ae25-8a2a23071d8b":
                                case "275e469d-bfc9-4a35-89cc-18b5b6447d5a":
                                    ticket.Mats.Add(product);
                                    break;
                                default:
                                    break;
                            }

                            // The search stops at the first region whose ID matches. With no
                            // match, Region stays unset.
                            if (product.RegionID != null)
                            {
                                foreach (IFVRegion region in ticket.TextureRegions)
                                {
                                    if (region.ID == product.RegionID)
                                    {
                                        product.Region = region as ICloneable;
                                        product.RegionID = region.ID;
                                        break;
                                    }
                                }
                            }
                        }

                        //create asset
                        AssetRec projectAsset = new AssetRec()
                        {
                            ID = ticket.ID,
                            FilePath = "Mats" + Path.DirectorySeparatorChar + AssetUtil.SafeFileName(projectInfo[0][0].ToString()) + ".wzx",
                            AssetTypeID = AssetUtil.AssetFileExtensions[".wzx"],
                            RepositoryID = repository.Id
                        };
                        // Stored projects also take the NestingProject row's insert date rather
                        // than the Project row's.
                        if (!string.IsNullOrEmpty(project[4].ToString())) projectAsset.InsertDT = Framework.ToDateTime(project[4].ToString());
                        projectAsset.SaveAsset();
                        // The .wzx is written from ticket.Design to the asset's full path after
                        // the asset row exists, the reverse of the order ProjectMigration uses.
                        ProjectExport.SaveWZX(ticket.Design, projectAsset.GetFullFilePath(), ticket.ID.Value);
                        projects.Add(ticket.ID.Value, new NestSource(projectAsset, ticket));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the layout's sheets in IndexInt order, each with its layers already attached. A
        /// failed query gives an empty list, and the layout is then saved without sheets.
        /// </summary>
        private List<Sheet> GetLayoutSheets(string connectionString, Guid layoutID)
        {
            List<Sheet> sheets = new List<Sheet>();
            List<object[]> sheetList = DatabaseUtil.GetQueryResults(connectionString,
                "select NestingSheetID, IndexInt, WidthFloat, HeightFloat, ProductID from NestingSheet" +
                " where NestingLayoutID = '" + layoutID.ToString() + "' order by IndexInt");
            if (sheetList == null) return sheets;
            float width = 0.0f, height = 0.0f;
            foreach (object[] sheetRow in sheetList)
            {               
                Sheet sheet = new Sheet();
                sheet.ID = sheetRow[0] != null ? new Guid(sheetRow[0].ToString()) : Guid.Empty;
                // Empty width or height text becomes 0, so a sheet with no size saves as 0 by 0
                // instead of failing.
                width = !string.IsNullOrEmpty(sheetRow[2].ToString()) ? Framework.ToFloat(sheetRow[2].ToString()) : 0.0f;
                height = !string.IsNullOrEmpty(sheetRow[3].ToString()) ? Framework.ToFloat(sheetRow[3].ToString()) : 0.0f;
                sheet.SheetSize = new SizeF(width, height);
                // Unlike the ID column, ProductID also checks for DBNull, so a database null
                // becomes Guid.Empty.
                sheet.ProductID = sheetRow[4] != null && !(sheetRow[4] is DBNull) ? new Guid(sheetRow[4].ToString()) : Guid.Empty;
                // The sheet is passed in so each layer built from it gets a back reference to this
                // sheet.
                sheet.AddRange(GetSheetLayers(connectionString, sheet));
                sheets.Add(sheet);
            }
            return sheets;
        }

        /// <summary>
        /// Builds one layer per NestingLayer row of the sheet. LayerTypeID picks a DesignLayer, a
        /// BoxLayer or, for any other value, a PathLayer. Each layer gets its placement and
        /// indexes, plus a ProjectID matching a key that GetLayoutProjects puts in the layout's
        /// projects dictionary.
        /// </summary>
        private NestLayers GetSheetLayers(string connectionString, Sheet sheet)
        {
            NestLayers layers = new NestLayers();
            List<object[]> layerList = DatabaseUtil.GetQueryResults(connectionString,
                "select NestingLayerID, NestingProjectID, LayerTypeID, PathStringTxt, LayerIndexInt, XPosFloat, YPosFloat, RotationFloat, CutIndexInt, CopyIndexInt" +
                " from NestingLayer where NestingSheetID = '" + sheet.ID.ToString() + "'");
            if (layerList == null) return layers;
            List<object[]> projectInfo;
            NestLayer newLayer = null;
            Guid layerID; Guid nestingProjectID; Guid projectID;
            float x = 0.0f, y = 0.0f;

            foreach (object[] layerRow in layerList)
            {
                layerID = (layerRow[0] != null) ? new Guid(layerRow[0].ToString()) : Guid.Empty;
                nestingProjectID = (layerRow[1] != null && !(layerRow[1] is DBNull)) ? new Guid(layerRow[1].ToString()) : Guid.Empty;
                // With a non-empty layer type, the real ProjectID is looked up from the
                // NestingProject row, at one query per layer. A missing row gives Guid.Empty. With
                // an empty type ID, the nesting project ID is used directly.
                if (layerRow[2].ToString() != Guid.Empty.ToString())
                {
                    projectInfo = DatabaseUtil.GetQueryResults(connectionString, "select ProjectID from NestingProject where NestingProjectID = '" + nestingProjectID.ToString() + "'");
                    projectID = (projectInfo != null && projectInfo.Count > 0) ? new Guid(projectInfo[0][0].ToString()) : Guid.Empty;
                }
                else projectID = nestingProjectID;

                switch (layerRow[2].ToString())
                {
                    case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512":
                        newLayer = new DesignLayer();
                        break;
                    case "73b57357-3053-4a9d-92e4-b796572a86c4":
                        newLayer = new BoxLayer();
                        TBoxProjectRec box = new TBoxProjectRec();
                        // A box layer loads its box project by ProjectID only to copy that
                        // project's setup info onto the layer.
                        box.Load(projectID);
                        (newLayer as BoxLayer).BoxInfo = box.SetupInfo;
                        break;
                    default:
                        // The default covers the empty type ID and any unknown one. DBNull path
                        // text turns into an empty string through ToString.
                        newLayer = new PathLayer();
                        (newLayer as PathLayer).FullPath = layerRow[3] != null ? layerRow[3].ToString() : string.Empty;
                        break;
                }

                newLayer.ID = layerID;
                // A path layer's ProjectID is its layer ID and any other layer's is projectID,
                // matching the keys GetLayoutProjects gives path shapes and projects.
                newLayer.ProjectID = newLayer is PathLayer ? layerID : projectID;
                // Empty index text becomes -1 rather than failing. For example, "" gives -1 and
                // "3" gives 3. The cut and copy indexes below use the same rule.
                newLayer.LayerNum = !string.IsNullOrEmpty(layerRow[4].ToString()) ? int.Parse(layerRow[4].ToString()) : -1;
                // Empty position or rotation text becomes 0, so such a layer sits at the sheet
                // origin unrotated.
                x = !string.IsNullOrEmpty(layerRow[5].ToString()) ? Framework.ToFloat(layerRow[5].ToString()) : 0.0f;
                y = !string.IsNullOrEmpty(layerRow[6].ToString()) ? Framework.ToFloat(layerRow[6].ToString()) : 0.0f;
                newLayer.Location = new PointF(x, y);
                newLayer.Rotation = !string.IsNullOrEmpty(layerRow[7].ToString()) ? Framework.ToFloat(layerRow[7].ToString()) : 0.0f;
                newLayer.CutIndex = !string.IsNullOrEmpty(layerRow[8].ToString()) ? int.Parse(layerRow[8].ToString()) : -1;
                newLayer.CopyIndex = !string.IsNullOrEmpty(layerRow[9].ToString()) ? int.Parse(layerRow[9].ToString()) : -1;
                newLayer.Sheet = sheet;
                layers.Add(newLayer);
            }
            return layers;
        }
    }
}
