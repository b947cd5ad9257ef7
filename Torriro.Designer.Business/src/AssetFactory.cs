/*
 * Builds AssetRec records from content sources, files on disk or path strings, and turns stored
 * assets back into working project objects. Each file-based path maps the lowered file extension
 * to an asset type GUID through AssetUtil.AssetFileExtensions. It then switches on that GUID's
 * string form to load the file with the matching engine class and take its ID, and the same GUID
 * strings drive the switches in GetAssetBounds, ResolveProjectFromAsset and AddProjectToLayout.
 * FilePath is stored relative to a repository's DirectoryPath when one is known, so
 * GetFullFilePath is used to reach the file again. AddProjectToLayout relies on
 * ResolveProjectFromAsset for design and box assets that are not already project records, and
 * sends path strings through AddPathProject.
 */
using System;
using System.Drawing;
using System.IO;

using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Designer.Business
{
    public static class AssetFactory
    {
        /// <summary>
        /// Copies the source's content ID and type GUID, then looks up the repository holding
        /// fileName; with one, FilePath keeps only the part after its directory, e.g. C:\Repo\Art\a
        /// with DirectoryPath C:\Repo becomes \Art\a, and without one the full name and an empty
        /// RepositoryID are kept.
        /// </summary>
        public static AssetRec CreateAssetFromSource(IContentSource source, string fileName)
        {
            AssetRec asset = new AssetRec 
            { 
                ID = source.ContentID,
                AssetTypeID = source.ContentType.Guid
            };

            RepositoryRec repo = RepositoryRec.FindRepositoryByPath(fileName);

            asset.RepositoryID = repo != null ? repo.Id : Guid.Empty;
            asset.FilePath = repo != null ? fileName.Substring(repo.DirectoryPath.Length) : fileName;

            return asset;
        }

        /// <summary>
        /// Creates an <see cref="AssetRec"/> from a project file.
        /// </summary>
        /// <param name="fileName">The full path to the project file.</param>
        /// <returns>A new <see cref="AssetRec"/>, or null if the file is not a known asset file.</returns>
        public static AssetRec CreateAssetFromFile(string fileName)
        {
            // Null, empty or missing file names yield null rather than an exception, so callers
            // must check the result.
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return null;

            // The extension is lowered before the lookup, and an extension absent from
            // AssetUtil.AssetFileExtensions yields null.
            string ext = Path.GetExtension(fileName).ToLower();
            if (!AssetUtil.AssetFileExtensions.ContainsKey(ext)) return null;

            AssetRec asset = null;
            Guid assetType = AssetUtil.AssetFileExtensions[ext];

            // Guid.ToString gives the lowercase hyphenated form these case labels use; a type GUID
            // with no case leaves asset null, so null is returned.
            switch (assetType.ToString())
            {
                case "c5476796-a496-4db6-b5d5-e3726b4b9218": //cut art
                    {
                        CutArtOpening cutArt = new CutArtOpening();
                        // The cut-art file is imported only so its ContentID can become the asset
                        // ID; the opening object is then discarded.
                        cutArt.ImportCutArtFile(fileName, false);

                        asset = new AssetRec { ID = cutArt.ContentID };
                        break;
                    }
                case "415e3bd4-e547-41c2-9d84-073852742357": //letter mat
                    {
                        LetterMatOpening letterMat = new LetterMatOpening();
                        letterMat.FileName = fileName;

                        asset = new AssetRec { ID = letterMat.ContentID };
                        break;
                    }
                case "86f0037c-5f6c-4865-b7b7-4df362419e2b": //ornament
                    {
                        Ornament ornament = new Ornament(fileName, OrnamentSide.Rear, 0, 0);

                        asset = new AssetRec { ID = ornament.ContentID };
                        break;
                    }
                case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512": //design
                    {
                        // A failed import returns null for the whole call rather than a partial
                        // asset.
                        TProjectRec project = ProjectImport.ImportDesign(fileName, false);
                        if (project == null) return null;

                        // A design with no ID gets a new one, and for .wzx files that ID is
                        // written back with SaveWZX so the file carries the same ID on later
                        // imports; other extensions get an unsaved GUID further down.
                        if ((project.ID == null || project.ID == Guid.Empty) 
                            && Path.GetExtension(fileName).ToLower() == ".wzx")
                        {
                            project.ID = Guid.NewGuid();
                            ProjectExport.SaveWZX(project.Design, fileName, project.ID.Value);
                        }

                        // The imported project record itself becomes the asset, so the caller
                        // receives a TProjectRec with its Design loaded.
                        asset = project;

                        break;
                    }
                case "48616e60-2219-4c7e-badd-9dd0f253e3a2": //template
                    {
                        // A template that fails to load as a plugin yields null; otherwise only
                        // the plugin's ID is kept.
                        var plugin = PluginManager.LoadTemplate(fileName);
                        if (plugin == null) return null;

                        asset = new AssetRec { ID = plugin.ID };

                        break;
                    }
                case "cd387da1-f752-4b37-b652-ed0976c0b61f": //box
                    {
                        // Boxes follow the same rule as templates: null on load failure, otherwise
                        // only the plugin ID.
                        var plugin = PluginManager.LoadBox(fileName);
                        if (plugin == null) return null;

                        asset = new AssetRec { ID = plugin.ID };

                        break;
                    }
                case "73b57357-3053-4a9d-92e4-b796572a86c4": //box project
                    {
                        // The box project record itself is returned as the asset, with its setup
                        // read from the WBX file.
                        TBoxProjectRec project = new TBoxProjectRec();
                        project.LoadWBX(fileName);

                        asset = new AssetRec();
                        asset = project;
                        break;
                    }
                case "ecb7f12e-0f08-4a11-8a92-aaf2d3121336": //ornaments template
                    {
                        OrnamentsTemplate newOrnamentsTemplate = new OrnamentsTemplate();
                        // Only the loaded template's Id is kept for the asset.
                        newOrnamentsTemplate.Load(fileName);

                        asset = new AssetRec { ID = newOrnamentsTemplate.Id };

                        break;
                    }
                case "b2acf559-513f-45f2-af7d-b0269d882e77": //layout
                    {
                        var layout = new NestingLayout();
                        layout.Load(fileName);

                        // The loaded layout must carry an ID, since .Value on an empty nullable
                        // throws InvalidOperationException.
                        asset = new AssetRec { ID = layout.ID.Value };

                        break;
                    }
                case "2b306c15-3061-42ed-8d2c-65a6a04a2448": //path
                    {
                        PathProjectRec path = new PathProjectRec();
                        // An asset already recorded for this file name lends its ID, so
                        // reimporting the same path file keeps that identity; otherwise the ID
                        // stays empty and is replaced below.
                        if (AssetRec.LoadAssetByFileName(fileName) != null) path.ID = AssetRec.LoadAssetByFileName(fileName).ID;
                        // The raw file text is stored as PathData without parsing.
                        path.PathData = File.ReadAllText(fileName);

                        asset = path;
                        break;
                    }
            }

            if (asset != null)
            {
                // Any loader that produced no ID gets a fresh GUID here, so each returned asset
                // has a non-empty ID; type and full file path are then set from the lookup and the
                // argument, overriding what the loaders set.
                if (asset.ID == null || asset.ID == Guid.Empty) asset.ID = Guid.NewGuid();

                asset.AssetTypeID = assetType;
                asset.FilePath = fileName;
            }

            return asset;
        }

        /// <summary>
        /// This function creates an asset from a file path
        /// and computes the filepath from the repository location
        /// </summary>
        /// <param name="fileName">The absolute file path of the file to create an asset from</param>
        /// <param name="repo">The repository the file path is from</param>
        /// <returns>A new AssetRec containing the asset</returns>
        public static AssetRec CreateAssetFromFile(string fileName, RepositoryRec repo)
        {
            // Delegates to the single-argument overload, then swaps the full path for a
            // repository-relative one.
            AssetRec asset = CreateAssetFromFile(fileName);

            if (asset != null)
            {
                if (asset.ID == null || asset.ID == Guid.Empty) asset.ID = Guid.NewGuid();
                // String.Replace removes every occurrence of DirectoryPath, not just the leading
                // one; with a null repo the full path and an empty RepositoryID are kept.
                asset.FilePath = (repo != null) ? fileName.Replace(repo.DirectoryPath, "") : fileName;
                asset.RepositoryID = (repo != null) ? repo.Id : Guid.Empty;
            }

            return asset;
        }

        /// <summary>
        /// Creates an asset from a PathData string.
        /// </summary>
        /// <param name="pathData">The string representation of the path.</param>
        /// <returns>An <see cref="AssetRec"/> that represents the path.</returns>
        public static AssetRec CreateAssetFromPath(string pathData)
        {
            // Null or empty path data yields null instead of an empty path record.
            if (string.IsNullOrEmpty(pathData)) return null;

            return new PathProjectRec { PathData = pathData };
        }

        /// <summary>
        /// Gets the bounds of an asset.
        /// </summary>
        /// <param name="asset">A <see cref="AssetRec"/> that represents the asset.</param>
        /// <returns>The bounds of the asset, or an empty size if <paramref name="asset"/> is <see langword="null"/> or of an unsupported type.</returns>
        public static SizeF GetAssetBounds(AssetRec asset)
        {
            if (asset == null) return SizeF.Empty;

            // Each case reloads the asset from its full file path, or from decrypted data for
            // non-WFX designs, just to read a size; unknown types give SizeF.Empty.
            switch (asset.AssetTypeID.ToString())
            {
                case "c5476796-a496-4db6-b5d5-e3726b4b9218": //cut art
                    {
                        CutArtOpening opening = new CutArtOpening(asset);
                        return new SizeF(opening.BaseWidth, opening.BaseHeight);
                    }
                case "86f0037c-5f6c-4865-b7b7-4df362419e2b": //ornament
                    {
                        Ornament ornament = new Ornament(asset.GetFullFilePath(), OrnamentSide.Rear, 0, 0);
                        return new SizeF(ornament.Width, ornament.Height);
                    }
                case "ecb7f12e-0f08-4a11-8a92-aaf2d3121336": //ornaments template
                    {
                        var ornamentsTemplate = new OrnamentsTemplate();
                        ornamentsTemplate.Load(asset.GetFullFilePath());
                        return ornamentsTemplate.Size;
                    }
                case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512": //design
                    {
                        // WFX designs are imported straight from the file; every other design
                        // extension goes through the decrypted asset data.
                        if (Path.GetExtension(asset.FilePath).ToLower() == ".wfx")
                        {
                            TProjectRec project = ProjectImport.ImportWFX(asset.GetFullFilePath(), false);
                            return new SizeF(project.OutsideWidth, project.OutsideHeight);
                        }

                        {
                            TProjectRec project = ProjectImport.ImportDesignData(AssetUtil.GetDecryptedAssetData(asset));
                            return new SizeF(project.OutsideWidth, project.OutsideHeight);
                        }
                    }
                case "b2acf559-513f-45f2-af7d-b0269d882e77": //layout
                    {
                        NestingLayout layout = new NestingLayout();
                        layout.Load(asset.GetFullFilePath());
                        // Only the first sheet's size is reported, and a layout with no sheets
                        // gives SizeF.Empty.
                        return layout.Sheets.Count > 0 ? layout.Sheets[0].SheetSize : SizeF.Empty;
                    }
                case "73b57357-3053-4a9d-92e4-b796572a86c4": //box project
                    {
                        TBoxProjectRec project = new TBoxProjectRec();
                        project.LoadWBX(asset.GetFullFilePath());
                        return new SizeF(project.OutsideWidth, project.OutsideHeight);
                    }
                case "2b306c15-3061-42ed-8d2c-65a6a04a2448": //path
                    {
                        string path;

                        // WPX files wrap the path string and need PathFile to extract it; any
                        // other extension is read as plain path text.
                        if (Path.GetExtension(asset.FilePath).ToLower() == ".wpx")
                        {
                            var pathFile = new PathFile();
                            pathFile.LoadWPX(asset.GetFullFilePath());
                            path = pathFile.PathStr;
                        }
                        else
                        {
                            path = File.ReadAllText(asset.GetFullFilePath());
                        }

                        var circuit = new Circuits();
                        // The path string is parsed into circuits, and the size of their bounding
                        // rectangle is returned.
                        PathStringUtil.Parse(path, circuit, 0, true);

                        var r = circuit.GetBoundsRec(true);
                        return r.Size;
                    }
                default:
                    {
                        return SizeF.Empty;
                    }
            }
        }

        /// <summary>
        /// This function takes a given asset and returns the matching TProjectRec/TBoxProjectRec/PathProjectRec
        /// built from the asset data
        /// </summary>
        /// <param name="asset">the asset to convert</param>
        /// <returns>the corresponding TProjectRec/TBoxProjectRec/PathProjectRec</returns>
        public static AssetRec ResolveProjectFromAsset(AssetRec asset)
        {
            // Only design, box and path assets are resolved; null and every other type give null.
            if (null == asset || (Types.Project.Design.guid != asset.AssetTypeID
                && Types.Project.Box.guid != asset.AssetTypeID && Types.Project.Path.guid != asset.AssetTypeID))
                return null;

            // An asset that is already a project record is returned as it is, without copying or
            // touching its image and path.
            if (asset is TProjectRec || asset is TBoxProjectRec || asset is PathProjectRec) return asset;

            // The data is decrypted before the switch even for WFX designs, which then read the
            // file instead.
            string xml = AssetUtil.GetDecryptedAssetData(asset);

            AssetRec project = null;
            switch (asset.AssetTypeID.ToString())
            {
                case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512": //design
                    if (Path.GetExtension(asset.FilePath).ToLower() == ".wfx")
                    {
                        project = ProjectImport.ImportWFX(asset.GetFullFilePath(), false);
                    }
                    else
                    {
                        project = ProjectImport.ImportDesignData(xml);
                    }                    
                    break;
                case "73b57357-3053-4a9d-92e4-b796572a86c4": //box project
                    project = new TBoxProjectRec();
                    (project as TBoxProjectRec).SetXML(xml);                    
                    break;
                case "2b306c15-3061-42ed-8d2c-65a6a04a2448": //path
                    project = new PathProjectRec();
                    // The path record first takes the asset's fields and then the decrypted data
                    // as its path string.
                    project.UpdateFromAsset(asset);
                    (project as PathProjectRec).PathData = xml;
                    break;
            }

            if (project == null) return null;

            // Image.Clone gives the project its own image copy; FilePath is carried over from the
            // asset in every resolved case.
            if (asset.Image != null) project.Image = asset.Image.Clone() as Image;
            project.FilePath = asset.FilePath;

            return project;
        }

        /// <summary>
        /// This function saves the thumbnail image of an asset into the Image Repository
        /// </summary>
        /// <param name="thumbnail">the image of the asset</param>
        /// <param name="description">the name of the asset</param>
        /// <param name="entityID">the asset id</param>
        /// <param name="imageTypeID">the type of image</param>
        /// <param name="scale">the scale of the image: 0=not used, 1=original, 0.5, 0.25, etc.</param>
        public static void SaveRepositoryImage(Image thumbnail, string description, Guid entityID, Guid imageTypeID, float scale)
        {
            if (thumbnail == null)
                throw new ArgumentNullException("thumbnail");

            // An existing image for this entity and image type is reused, so a later save updates
            // the record found instead of adding one.
            ImageRec img = ImageRec.Load(entityID, imageTypeID);
            if (img == null)
            {
                img = new ImageRec();
                img.Id = Guid.NewGuid();
                img.EntityID = entityID;
                img.ImageTypeID = imageTypeID;
            }
                        
            img.Description = description;
            // The scale value is stored in the PPI field.
            img.PPI = scale;
            // With no current user the inserter is recorded as Guid.Empty.
            img.InsertByID = CommonGlobals.CurrentUserID.HasValue ? CommonGlobals.CurrentUserID.Value : Guid.Empty;

            img.Save(thumbnail); //save the repository thumbnail
        }

        public static void SaveRepositoryImage(AssetRec asset)
        {
            if (asset == null)
                throw new ArgumentNullException("asset");

            if (!asset.ID.HasValue)
                throw new ArgumentNullException("asset.ID is null");

            // The file name without extension becomes the description, and the image is filed
            // under the cut-art image type with scale 0 whatever the asset's own type is.
            AssetFactory.SaveRepositoryImage(asset.Image, Path.GetFileNameWithoutExtension(asset.FilePath), asset.ID.Value, Types.Image.Content.CutArt.guid, 0f);
        }

        /// <summary>
        /// AddProjectToLayout
        /// </summary>
        public static void AddProjectToLayout(AssetRec asset, NestingLayout layout, PointF location, int startingSheetIndex = 0)
        {
            // A missing layout throws, but a null asset is ignored without error.
            if (layout == null)
                throw new ArgumentNullException("layout");

            if (asset == null) return;

            switch (asset.AssetTypeID.ToString())
            {
                case "b2acf559-513f-45f2-af7d-b0269d882e77": //layout
                    {
                        // A layout asset is loaded into the target layout; location and
                        // startingSheetIndex are not used in this case.
                        layout.Load(asset.GetFullFilePath());
                        break;
                    }
                case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512": //design
                    {
                        // Design assets that aren't already a TProjectRec are resolved from their
                        // data; one that can't be resolved or has no mat layers adds nothing.
                        TProjectRec project = (asset as TProjectRec) ?? ResolveProjectFromAsset(asset) as TProjectRec;
                        if (project == null || project.Design.MatLayers.Count == 0) return;

                        //Eliminate the bottom layer of nestCuttingLines, before adding it to the layout
                        project.Design.RemoveReservedCircuits();

                        // The design was changed in place above, so when the asset itself is a
                        // TProjectRec the caller's object loses its reserved circuits too.
                        layout.AddProject(project, project.Design, location, startingSheetIndex);

                        break;
                    }
                case "73b57357-3053-4a9d-92e4-b796572a86c4": //box project
                    {
                        // The box plugin is found by the setup's BoxID, and the plugin decides
                        // whether the lid split applies.
                        TBoxProjectRec project = (asset as TBoxProjectRec) ?? ResolveProjectFromAsset(asset) as TBoxProjectRec;
                        var plugin = DesignerGlobals.PluginTemplates.BoxByID(project.SetupInfo.BoxID);

                        //Special case for lidded boxes
                        if (plugin.HasLid &&
                            project.SetupInfo.DisplayType == Torriro.Plugins.Boxes.BoxDisplayType.WhatYouSee)
                        {
                            //Remove the lid Part first
                            project.SetupInfo.DisplayType = Torriro.Plugins.Boxes.BoxDisplayType.Base;
                            // Each part gets a fresh project ID before cloning, so base and lid
                            // become separate layout entries; the setup is copied so later
                            // DisplayType changes on the shared project don't reach the part
                            // already added.
                            project.ID = Guid.NewGuid();
                            var boxLessLidSetupInfo = new Torriro.Plugins.Boxes.BoxSetupInfo();
                            boxLessLidSetupInfo.Copy(project.SetupInfo);

                            layout.AddProject(project.Clone(), boxLessLidSetupInfo, location, startingSheetIndex);

                            //Calculate the widths of the box and lid for splitting later
                            plugin.DisplayType = boxLessLidSetupInfo.DisplayType;
                            // plugin.DisplayType is set to match before TotalWidth, so the width
                            // measured is that of the base alone.
                            float totalBoxWidth = plugin.TotalWidth(boxLessLidSetupInfo);

                            project.SetupInfo.DisplayType = Torriro.Plugins.Boxes.BoxDisplayType.Lid;
                            project.ID = Guid.NewGuid();
                            var lidOnlySetupInfo = new Torriro.Plugins.Boxes.BoxSetupInfo();
                            lidOnlySetupInfo.Copy(project.SetupInfo);

                            layout.AddProject(project.Clone(), lidOnlySetupInfo, location, startingSheetIndex);

                            plugin.DisplayType = lidOnlySetupInfo.DisplayType;
                            float lidWidth = plugin.TotalWidth(lidOnlySetupInfo); 

                            // The lid's project ID keys the pair of base width and lid width in
                            // boxesToSplit; the fresh GUID keeps Add from hitting an existing key.
                            layout.boxesToSplit.Add(project.ID.Value, Tuple.Create(totalBoxWidth, lidWidth));

                            //Reset the project's displayType to what it started with
                            project.SetupInfo.DisplayType = Torriro.Plugins.Boxes.BoxDisplayType.WhatYouSee;
                        }
                        else
                        {
                            // Boxes without a lid, or not displayed as WhatYouSee, go in as one
                            // clone, with the project's setup object passed directly rather than
                            // copied.
                            layout.AddProject(project.Clone(), project.SetupInfo, location, startingSheetIndex);
                        }

                        break;
                    }
                case "2b306c15-3061-42ed-8d2c-65a6a04a2448": //path
                    {
                        string fullFilePath = asset.GetFullFilePath();

                        // When the file can't be found, the PathData held by a PathProjectRec is
                        // used; a plain AssetRec with no file adds nothing.
                        if (!File.Exists(fullFilePath))
                        {
                            PathProjectRec path = asset as PathProjectRec;
                            if (path == null) return;
                            string pathData = path.PathData; //Use the path's internal data if FilePath doesn't resolve

                            AddPathProject(layout, asset, pathData, location, startingSheetIndex);
                        }
                        else if (Path.GetExtension(fullFilePath).ToUpper() == ".MW3") // support for MW3 files
                        {
                            // MW3 files are read with DesignUtil.LoadEclipseFile, and the first
                            // item of the returned tuple is handed to the layout.
                            var old3Tuple = DesignUtil.LoadEclipseFile(fullFilePath);
                            layout.AddProject(asset, old3Tuple.Item1, location, startingSheetIndex);
                        }
                        else if (Path.GetExtension(fullFilePath).ToUpper() == ".PATH")
                        {
                            string pathData = File.ReadAllText(fullFilePath);
                            AddPathProject(layout, asset, pathData, location, startingSheetIndex);
                        }
                        else if (Path.GetExtension(fullFilePath).ToUpper() == ".WPX")
                        {
                            PathFile pathFile = new PathFile();
                            pathFile.LoadWPX(asset.GetFullFilePath());
                            string pathData = pathFile.PathStr;
                            AddPathProject(layout, asset, pathData, location, startingSheetIndex);
                        }
                        
                        // An existing file whose extension is not MW3, PATH or WPX reaches here
                        // without adding anything.
                        break;
                    }
            }
        }

        /// <summary>
        /// pathData must not be null, since it is split without a check.
        /// </summary>
        private static void AddPathProject(NestingLayout layout, AssetRec asset, string pathData, PointF location, int startingSheetIndex)
        {
            // Circuits are separated by '*', and empty pieces are dropped, so a trailing or
            // doubled '*' produces no empty circuit.
            string[] pathCircuits = pathData.Split("*".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string nullPath = string.Empty;

            for (int i = 0; i < pathCircuits.Length; i++)
            {
                //Read the scale of the path, and use that to construct the path string with Max16 resolution
                float scale = PathStringUtil.ReadPathSPI(pathCircuits[i], 1f);
                pathCircuits[i] = PathStringUtil.ScalePathString(pathCircuits[i], scale, CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);

                //Now that we've generated a scale-resolution path string
                //Replace the scale with scale 1, for pathstring compatibility
                nullPath += PathStringUtil.ReplacePathScales(pathCircuits[i], 1f) + "*";
            }

            // The rebuilt string ends every circuit with '*', e.g. circuits a and b become a'*b'*
            // with a' and b' rescaled and their scales set to 1; input with no circuits gives an
            // empty string.
            layout.AddProject(asset, nullPath, location, startingSheetIndex);
        }
    }
}
