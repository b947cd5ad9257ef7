/*
 * Holds a nesting layout: an ordered list of sheets whose layers refer, by project ID and copy
 * index, to content sources kept in a dictionary keyed by asset ID. Content enters through
 * AddProject, which dispatches on asset type to FrameshopNestingLayoutFormat loaders, and Load and
 * Save pass the whole layout through that same format class as text. Several operations walk every
 * layer of every sheet to find copies of one project, keep those copies in sync, or rewrite path
 * layers after unit conversion, which must convert project data before the sheets. An extension
 * method rescales a box setup and its length parameters to the current unit of measure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Plugins.Boxes;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class NestingLayout : TRMSBaseRec
    {
        #region Class Vars //
        /// <summary>
        /// Order matters here because the indexer, Insert and RemoveAt address sheets by position.
        /// </summary>
        private List<Sheet> sheets;
        public List<Sheet> Sheets { get { return sheets; } }

        /// <summary>
        /// Keyed by the asset's ID; layers point back into this dictionary through their ProjectID,
        /// and ConvertToCurrentUOM looks each path layer up here.
        /// </summary>
        private Dictionary<Guid, NestSource> projects;
        public Dictionary<Guid, NestSource> Projects { get { return projects; } }

        private string fileName = null;
        public string FileName { get { return fileName; } set { fileName = value; } }

        private string notes = null;
        public string Notes { get { return notes; } set { notes = value; } }

        private MasterType unitOfMeasure = null;
        public MasterType UnitOfMeasure { get { return unitOfMeasure; } set { unitOfMeasure = value; } }

        private bool autoCutOrder = true;
        public bool AutoCutOrder
        {
            get { return autoCutOrder; }
            // The setter pushes the value to every current sheet; sheets added later are not
            // touched, and the constructor and Load write the field directly without propagating
            // it.
            set
            {
                autoCutOrder = value;
                foreach (var sheet in sheets)
                    sheet.AutoCutOrder = value;
            }
        }

        /// <summary>
        /// Spans from the origin to the furthest right and bottom edges among all sheets' rotated
        /// bounds, e.g. sheets ending at (30, 12) and (18, 40) give a 30 by 40 rectangle; with no
        /// sheets, or only sheets at negative positions, the size is 0 by 0.
        /// </summary>
        public RectangleF CutBounds
        {
            get
            {
                var X = 0f;
                var Y = 0f;
                foreach (var sheet in sheets)
                {
                    if (sheet.RotatedBounds.X + sheet.RotatedBounds.Width > X)
                        X = sheet.RotatedBounds.X + sheet.RotatedBounds.Width;
                    if (sheet.RotatedBounds.Y + sheet.RotatedBounds.Height > Y)
                        Y = sheet.RotatedBounds.Y + sheet.RotatedBounds.Height;
                }

                return new RectangleF(0, 0, X, Y);
            }
        }
        #endregion

        public Dictionary<Guid, Tuple<float, float>> boxesToSplit = new Dictionary<Guid, Tuple<float, float>>();

        #region Class Functions //

        // Constructor
        public NestingLayout()
            : base()   // Create a new base record with default variables
        {
            // Initialize variables
            this.sheets = new List<Sheet>();
            this.projects = new Dictionary<Guid, NestSource>();
            // Captures the global unit at creation time; later only Load or the UnitOfMeasure
            // setter replaces it.
            this.unitOfMeasure = Common.Core.CoreGlobals.CurrentUnitOfMeasure;
            this.autoCutOrder = true;
            this.insertDT = null;
            this.updateDT = null;
        }

        /// <summary>
        /// Appends without setting the sheet's Parent, unlike AddSheet.
        /// </summary>
        public void Add(Sheet sheet)
        {
            sheets.Add(sheet);
        }

        public void Insert(int index, Sheet sheet)
        {
            sheets.Insert(index, sheet);
        }
        /// <summary>
        /// Resets the base record, file name and sheets; entries in Projects are not removed here.
        /// </summary>
        public override void ClearRec()
        {
            base.ClearRec();
            fileName = string.Empty;
            sheets.Clear();
        }

        public void RemoveAt(int index)
        {
            sheets.RemoveAt(index);
        }

        public void RemoveOrphanedProjects()
        {
            // A project counts as orphaned when no layer on any sheet carries its asset ID. IDs
            // are gathered first and removed in a second pass because a Dictionary cannot be
            // changed while it is being enumerated.
            List<Guid> orphanedIDs = new List<Guid>();
            foreach (var project in projects)
                if (sheets.FindIndex(sheet => sheet.FindIndex(layer => layer.ProjectID == project.Value.Asset.ID) >= 0) < 0)
                    orphanedIDs.Add(project.Value.Asset.ID.Value);

            foreach (var ID in orphanedIDs)
                projects.Remove(ID);
        }

        /// <summary>
        /// An out-of-range index returns null instead of throwing, so callers must check the
        /// result.
        /// </summary>
        public Sheet this[int index]
        {
            get
            {
                if (index < 0 || index >= sheets.Count)
                    return null;
                return sheets[index];
            }
        }

        public int Count
        {
            get { return sheets.Count; }
        }

        /// <summary>
        /// Uses the sheet with the given ID as the template: each layer on every other sheet with
        /// the same ProjectID and CopyIndex takes the template layer's Location and Rotation. It
        /// returns false only when no sheet has that ID, and true otherwise.
        /// </summary>
        public bool SyncLayers(Guid sheetID)
        {
            Sheet reference = sheets.Find(x => x.ID == sheetID);
            if (reference == null)
                return false;
            bool success = true;

            foreach (NestLayer layer in reference)
            {
                for (int i = 0; i < sheets.Count; ++i)
                {
                    if (!(sheets[i].ID == sheetID))
                    {
                        foreach (NestLayer nestLayer in sheets[i])
                        {
                            if (nestLayer.ProjectID == layer.ProjectID && nestLayer.CopyIndex == layer.CopyIndex)
                            {
                                nestLayer.Location = layer.Location;
                                nestLayer.Rotation = layer.Rotation;
                            }
                        }
                    }
                }
            }

            return success;
        }

        public void AddProject(NestSource source)
        {
            // Places the source at the origin with the first sheet as the starting sheet.
            AddProject(source.Asset, source.Data, new PointF(0, 0), 0);
        }

        public void AddProject(AssetRec project, object designData, PointF location, int startingSheetIndex)
        {
            // A null asset throws. A missing or empty asset ID is replaced on the asset object
            // itself, while an ID already present in Projects makes the call return with no
            // change, so adding the same asset twice adds it once.
            if (project == null)
                throw new ArgumentNullException("project");

            // An index past the last sheet falls back to the first; negative values pass through
            // unchanged.
            if (startingSheetIndex >= sheets.Count)
                startingSheetIndex = 0;

            // Handle null and missing IDs (for undo/redo)
            if (project.ID == null || project.ID == Guid.Empty)
                project.ID = Guid.NewGuid();
            else if (projects.ContainsKey(project.ID.Value))
                return;

            // Save the necessary information
            switch (project.AssetTypeID.ToString())
            {
                // Each loader gets this layout and the data cast to the type that the asset type
                // implies; data of another type becomes null through the as cast, and an asset
                // type not listed adds nothing.
                case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512": // DesignProject
                    FrameshopNestingLayoutFormat.LoadDesign(project, designData as DesignProject, this);
                    break;
                case "73b57357-3053-4a9d-92e4-b796572a86c4": // Box
                    FrameshopNestingLayoutFormat.LoadBox(project, designData as BoxSetupInfo, this);
                    break;
                case "2b306c15-3061-42ed-8d2c-65a6a04a2448": // ArtworkManager
                    FrameshopNestingLayoutFormat.LoadPath(project, designData as string, this);
                    break;
            }
        }

        public Sheet AddSheet(SizeF sheetSize)
        {
            // Once 250 sheets exist, no sheet is created and null is returned, so callers must
            // check for null.
            if (sheets.Count == 250)
                return null;

            Sheet sheet = new Sheet();
            sheet.SheetSize = sheetSize;
            // Links the sheet back to this layout, which Add alone does not do.
            sheet.Parent = this;

            Add(sheet);

            return sheet;
        }

        /// <summary>
        /// Load a Nesting Layout File.
        /// </summary>
        /// <param name="fileName">The filename of the nesting layout file.</param>
        /// <returns>Whether the file was successfully loaded.</returns>
        public bool Load(string fileName)
        {
            // A missing, unreadable or empty file returns false before anything on this layout
            // changes.
            if (!File.Exists(fileName))
                return false;

            string[] fileLines = null;
            try
            {
                fileLines = File.ReadAllLines(fileName);

            }
            catch (Exception)
            {
                return false;
            }

            if (fileLines == null || fileLines.Length == 0)
                return false;

            // The file name is kept from here on, even if parsing below fails and false is
            // returned.
            this.fileName = fileName;

            FrameshopNestingLayoutFormat loadFormat = new FrameshopNestingLayoutFormat();
            try
            {
                // Parsing builds a separate layout, and its designs are rebuilt before any state
                // moves into this one, so an exception from parsing or rebuilding leaves the
                // current sheets and projects as they were.
                NestingLayout layout = loadFormat.Load(fileLines, fileName);
                layout.RefreshDesigns();

                this.ID = layout.ID;

                this.unitOfMeasure = layout.unitOfMeasure;
                this.autoCutOrder = layout.autoCutOrder;
                this.notes = layout.notes;

                this.sheets.Clear();
                this.sheets.AddRange(layout.sheets);
                // The moved sheets are re-parented so they point at this layout rather than the
                // temporary one.
                foreach (Sheet sheet in layout.sheets)
                    sheet.Parent = this;

                this.projects.Clear();
                foreach (var content in layout.Projects)
                    if (!this.projects.ContainsKey(content.Key))
                        this.projects.Add(content.Key, content.Value);

                return true;
            }
            catch
            {
                // Any exception from the format or the rebuild becomes a false result.
                return false;
            }
        }

        public List<Guid> FindSheetsByProductID(Guid productID, bool emptyOnly)
        {
            var results = new List<Guid>();
            foreach (Sheet sheet in sheets)
            {
                if (sheet.ProductID == productID)
                {
                    // With emptyOnly set, only sheets with no layers qualify; otherwise every
                    // sheet with the matching product ID is listed.
                    if (!emptyOnly || (emptyOnly && sheet.Count == 0))
                        results.Add(sheet.ID);
                }
            }

            return results;
        }

        /// <summary>
        /// Returns the highest copyIndex with a design's guid.
        /// </summary>
        /// <param name="projectID">The Guid of the design project.</param>
        /// <returns>The highest copy index used the given project.</returns>
        public int GetDesignCopyCount(Guid projectID)
        {
            // Starting at 0 means the result is 0 both when the project has no layers and when
            // only copy 0 exists; copies 0, 1 and 2 give 2.
            var maxIndex = 0;
            foreach (var sheet in sheets)
                foreach (NestLayer layer in sheet)
                    if (layer.ProjectID == projectID && layer.CopyIndex > maxIndex)
                        maxIndex = layer.CopyIndex;

            return maxIndex;
        }

        /// <summary>
        /// Collects a list of layers with the same Project ID and Copy Index.
        /// </summary>
        /// <param name="projectID">The Guid of the project to find.</param>
        /// <param name="copyIndex">The copy index of the design within the nest.</param>
        /// <returns>A list of NestLayers that match.</returns>
        public List<NestLayer> GetLayersByProjectID(Guid projectID, int copyIndex)
        {
            // A copy that has layers on several sheets yields one entry per layer.
            var results = new List<NestLayer>();
            foreach (var sheet in sheets)
                foreach (NestLayer layer in sheet)
                    if (layer.ProjectID == projectID && layer.CopyIndex == copyIndex)
                        results.Add(layer);
            return results;
        }
        #endregion

        /// <summary>Save a nesting layout to file.</summary>
        /// <param name="fileName">The name of the file to save to.</param>
        /// <returns>Whether the save was successful.</returns>
        public bool Save(string fileName)
        {
            FrameshopNestingLayoutFormat format = new FrameshopNestingLayoutFormat();
            // Serialization runs outside the try, so an exception from the format reaches the
            // caller instead of producing false.
            string result = format.Save(this);

            // Save the new filename internally
            this.fileName = fileName;

            // The new file name was already recorded above, so it stays set even when writing
            // fails; StreamWriter overwrites any existing file.
            try
            {
                using (StreamWriter writer = new StreamWriter(fileName))
                {
                    writer.Write(result);
                    writer.Flush();
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>Checks whether projects match their loaded content.</summary>
        /// <returns>Whether all projects have loaded correct data.</returns>
        public bool IsProjectsComplete()
        {
            // Stops at the first project whose data fails its type's check; asset types not listed
            // here pass.
            foreach (var content in this.Projects.Values)
            {
                switch (content.Asset.AssetTypeID.ToString())
                {
                    case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512": // DesignProject
                        DesignProject design = content.Data as DesignProject;
                        // A design passes only if it is present and reports complete content.
                        if (design != null && (design == null || design.IsContentComplete()))
                            continue;
                        else
                            return false;
                    case "73b57357-3053-4a9d-92e4-b796572a86c4": // Box
                        BoxSetupInfo box = content.Data as BoxSetupInfo;
                        if (box == null)
                            return false;
                        // A box passes only if its plugin is found, and this lookup also sets that
                        // plugin's DisplayType from the setup as a side effect.
                        BoxPluginBase plugin = PluginManager.GetPluginsHelper().BoxByID(box.BoxID);
                        if (plugin == null)
                            return false;
                        plugin.DisplayType = box.DisplayType;
                        break;
                    case "2b306c15-3061-42ed-8d2c-65a6a04a2448": // ArtworkManager
                        if (!(content.Data is String))
                            return false;
                        break;
                }
            }

            return true;
        }

        /// <summary>Converts linear dimensions of all projects to the current unit of measure.</summary>
        public void ConvertToCurrentUOM()
        {
            // The keys are copied first because path entries are replaced in the dictionary inside
            // the loop.
            foreach (var guid in new List<Guid>(projects.Keys))
            {
                // NestSource is a struct, so this is a copy: design and box objects are converted
                // in place through it, while new path text has to be stored back as a new
                // NestSource.
                NestSource source = projects[guid];
                switch (source.Asset.AssetTypeID.ToString())
                {
                    case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512": // DesignProject
                        DesignProject design = source.Data as DesignProject;
                        // Each design converts from the unit it recorded for itself.
                        design.ConvertToCurrentUOM(Types.TypeFromID(design.UnitOfMeasureID));
                        break;
                    case "73b57357-3053-4a9d-92e4-b796572a86c4": // Box
                        BoxSetupInfo info = source.Data as BoxSetupInfo;
                        info.ConvertToCurrentUOM(Types.TypeFromID(info.UnitOfMeasure));
                        break;
                    case "2b306c15-3061-42ed-8d2c-65a6a04a2448": // ArtworkManager
                        String importString = source.Data.ToString();
                        // The stored text is treated as inches: it is scaled by the current unit's
                        // factor from inches, then its path scales are replaced with 1.
                        importString = PathStringUtil.ScalePathString(importString, 1, CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
                        importString = PathStringUtil.ReplacePathScales(importString, 1);
                        projects[guid] = new NestSource(source.Asset, importString);
                        break;
                    default:
                        break;
                }
            }

            // Runs after the projects loop so path layers pick up the converted text. Each path
            // layer's ProjectID must be a key in projects or the lookup throws, and sheets convert
            // from the layout's unitOfMeasure field, which this method does not change.
            foreach (Sheet sheet in sheets)
            {
                sheet.ConvertToCurrentUOM(unitOfMeasure);

                foreach (NestLayer layer in sheet)
                    if (layer.Type == LayerType.Path)
                        (layer as PathLayer).FullPath = projects[layer.ProjectID].Data.ToString();
            }
        }

        /// <summary>Clone an entire Nesting layout.</summary>
        /// <returns>The cloned layout.</returns>
        public NestingLayout Clone()
        {
            // Only projects, sheets, file name and unit of measure are copied onto the new layout;
            // notes, AutoCutOrder and the ID keep whatever the constructor gave them.
            NestingLayout c = new NestingLayout();

            foreach (var project in this.projects)
                c.projects.Add(project.Key, project.Value.Clone());

            // Sheets go through Add, which does not set Parent itself.
            foreach (var sheet in sheets)
                c.Add(sheet.Clone());

            c.fileName = this.fileName;
            c.unitOfMeasure = this.unitOfMeasure;

            return c;
        }

        /// <summary>Checks if any sheets have any overlaps.</summary>
        public bool HasOverlappingLayers
        {
            get
            {
                // Returns true at the first sheet that reports an overlap.
                foreach (var sheet in sheets)
                    if (sheet.HasOverlappingLayers)
                        return true;
                return false;
            }
        }

        // Forces a rebuild of each design on the sheet.
        public void RefreshDesigns()
        {
            foreach (var project in this.Projects)
            {
                // Only design-type projects are rebuilt, and null design data is skipped; Load
                // calls this on the parsed layout before taking over its state.
                if (project.Value.Asset.AssetTypeID == Torriro.Common.Core.Types.Project.Design.guid)
                {
                    DesignProject design = project.Value.Data as DesignProject;
                    if (design != null)
                        foreach (MatElement element in design.Elements)
                            element.BuildElement();
                }
            }
        }

        static readonly Logger logger = new Logger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }

    public static class ExtensionMethods
    {
        /// <summary> Resizes the whole design to the current unit of measure</summary>
        /// <param name="recordUOM"> Unit of measure the design is currently using</param>
        public static void ConvertToCurrentUOM(this BoxSetupInfo setupInfo, MasterType recordUOM)
        {
            // Without a matching plugin, the method returns before anything is scaled and leaves
            // UnitOfMeasure as it was.
            BoxPluginBase plugin = PluginManager.GetPluginsHelper().BoxByID(setupInfo.BoxID);
            if (plugin == null)
                return;

            // Determine how much the design needs to be resized.
            float conversion = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, recordUOM);

            // Scale importatnt dimensions
            setupInfo.Width *= conversion;
            setupInfo.Height *= conversion;
            setupInfo.Depth *= conversion;
            setupInfo.Thickness *= conversion;

            // Scale any dimensional parameters
            int numParams = plugin.TotalParameters;
            // Only parameters the plugin marks as Length are scaled. When the setup holds too few
            // values, the list is padded with the plugin's defaults for the current unit, left
            // unscaled since they are already in that unit; e.g. with 1 stored value and a length
            // parameter at i = 3, defaults[1] and defaults[2] are appended and defaults[3] is
            // inserted at 3.
            for (int i = 0; i < numParams; ++i)
            {
                if (plugin.ParameterTypes[i] == BoxParameterType.Length)
                {
                    if (setupInfo.Parameters.Count > i)
                        setupInfo.Parameters[i] *= conversion;
                    else
                    {
                        var defaults = plugin.ParameterDefaults(CoreGlobals.CurrentUnitOfMeasure.Guid);
                        while (setupInfo.Parameters.Count < i)
                            setupInfo.Parameters.Add(defaults[setupInfo.Parameters.Count]);
                        setupInfo.Parameters.Insert(i, defaults[i]);
                    }
                }
            }

            // Update the setupInfo's conversion state.
            setupInfo.UnitOfMeasure = CoreGlobals.CurrentUnitOfMeasure.Guid;
        }
    }
}
