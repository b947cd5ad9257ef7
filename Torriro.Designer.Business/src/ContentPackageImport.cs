/*
 * Installs a package file from the Packages folder under Localization.GetWizPath(). It loads the
 * package and reads its license id. For content packages it makes sure one repository record
 * points at the file, then walks that repository's asset records: assets the package no longer
 * contains are deleted, and templates, boxes and mat openings are loaded into the in-memory
 * managers. Once the load and license checks pass, every package type ends in WritePackageRecord,
 * so a later install of the same package updates its row.
 */
using System;
using System.IO;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Plugins.Boxes;
using Torriro.Plugins.Templates;

namespace Torriro.Designer.Business
{
    public class ContentPackageImport
    {
        /// <summary>
        /// A null package maps to PackageEmpty; otherwise its FileUrl is the package name, and only
        /// the file name part of it is used.
        /// </summary>
        public static PackageImportError ImportPackage(PublishedPackage packageInfo)
        {
            if (packageInfo == null)
                return PackageImportError.PackageEmpty;

            return ImportPackage(packageInfo.FileUrl, packageInfo.PublishedDate);
        }

        /// <summary>
        /// Returns PackageEmpty when the name is empty or the file fails to load, and NoPackageID
        /// when the license property is present but empty; every other path returns None.
        /// </summary>
        public static PackageImportError ImportPackage(string packageName, DateTime? publishedDate)
        {
            if (string.IsNullOrEmpty(packageName))
                return PackageImportError.PackageEmpty;

            // Only the file name of packageName is kept, so a URL ending in abc.pkg resolves to
            // GetWizPath() + "Packages" + separator + "abc.pkg", the same file PackageInstaller
            // downloads to.
            var userPackageFolderPath =
                Localization.GetWizPath() + "Packages" + Path.DirectorySeparatorChar +
                Path.GetFileName(packageName);

            Package package = new Package();

            if (!package.Load(userPackageFolderPath, PackageLoadType.Check, null, null, null, "wizsup"))
                return PackageImportError.PackageEmpty;

            var error = PackageImportError.None;
            var licenseId = 0;

            // Only PROP_LicenseID matters. An empty value sets NoPackageID, and the check below
            // returns before any record is written. A missing property leaves licenseId at 0.
            foreach (var item in package.Properties)
            {
                var property = item as PackageProperty;

                if (property.Key == "PROP_LicenseID")
                {
                    licenseId = property.Value != string.Empty ? Framework.ToInt(property.Value) : 0;
                    if (property.Value == string.Empty)
                        error = PackageImportError.NoPackageID;
                }

                if (error != PackageImportError.None)
                    return error;
            }

            // Only content packages touch the repository and asset records; other types go
            // straight to the published date and the package row.
            if (package.PackageType == Types.PackageType.Content.guid)
            {
                // we first search to see if the database already contains this package
                // if so, then we need to delete the content added by this package in the previous install
                // to ensure that we have no outdated entries
                var existingContent = new RepositoryList();
                var existingAssets = new AssetList();
                existingContent.LoadByID(package.ID);

                // On a first install the new repository record takes the package id as its id;
                // licenseId 0 marks it as viewed in browse.
                if (existingContent.Count == 0)
                {
                    var record = new RepositoryRec();
                    record.Id = package.ID;
                    record.Type = Types.RepositoryType.Package.instance;
                    record.ViewedInBrowse = licenseId == 0;
                    record.DirectoryPath = userPackageFolderPath;
                    record.Save();
                    record.RegisterMissingAssets();
                }
                else // update and re-register assets
                {
                    // On a reinstall the earlier asset files are removed first. The stored folder
                    // path is replaced only when it differs ignoring case, and assets are then
                    // registered again.
                    AssetList.DeleteAssetFiles(existingContent[0].Id);

                    if (string.Compare(existingContent[0].DirectoryPath,
                        userPackageFolderPath, true) != 0)
                    {
                        existingContent[0].DirectoryPath = userPackageFolderPath;
                        existingContent[0].Save();
                    }

                    existingContent[0].RegisterMissingAssets();
                }

                // we then load all asset records associated with this package and register
                // all of the content included in the package
                existingAssets.LoadAssetsByRepositoryID(package.ID);

                // Each asset is matched against the package by its GetAssetKey key. Assets the
                // package lacks are deleted; of the rest, only the three types below are loaded,
                // and other types just pass the check.
                foreach (var asset in existingAssets)
                {
                    var key = GetAssetKey(asset);

                    // if package no longer includes content, delete it
                    if (!package.ContainsItem(key))
                    {
                        asset.Delete();
                        continue;
                    }

                    switch (asset.AssetTypeID.ToString())
                    {
                        // A null extract or a null parse breaks out of the switch and skips the
                        // asset without setting an error, so the import still returns None.
                        case "48616e60-2219-4c7e-badd-9dd0f253e3a2":
                        {
                            var contents = Package.ExtractFileContents(userPackageFolderPath, asset.FilePath);

                            if (contents == null)
                                break;

                            var template = PluginManager.LoadTemplate(contents);

                            if (template == null)
                                break;

                            PluginManager.GetPluginsHelper().AddTemplate(template);
                        }
                            break;
                        case "cd387da1-f752-4b37-b652-ed0976c0b61f":
                        {
                            var contents = Package.ExtractFileContents(userPackageFolderPath, asset.FilePath);

                            if (contents == null)
                                break;

                            var box = PluginManager.LoadBox(contents);

                            if (box == null)
                                break;

                            PluginManager.GetPluginsHelper().AddBox(box);
                        }
                            break;
                        // Custom Mat Openings
                        case "415e3bd4-e547-41c2-9d84-073852742357":
                        {
                            var contents = Package.ExtractFileContents(userPackageFolderPath, asset.FilePath);

                            if (contents == null)
                                break;

                            // The extracted contents are only checked for null; the opening is
                            // built from the asset record and added only when no font entry has
                            // the same ContentID, so a reinstall does not list it twice.
                            var font = new LetterMatOpening(asset);

                            if (
                                FontManager.GetHelper()
                                    .FontList.FindIndex(f => f.ContentID == asset.ID.Value) == -1)
                                FontManager.GetHelper().FontList.Add(font);
                        }
                            break;
                    }
                }

                PluginManager.GetPluginsHelper().SortTemplates();
                PluginManager.GetPluginsHelper().SortBoxes();
            }

            package.PublishedDate = publishedDate.HasValue ? publishedDate.Value : DateTime.MinValue;

            WritePackageRecord(package, licenseId);

            return PackageImportError.None;
        }

        /// <summary>
        /// Builds the key the package is searched with: a prefix chosen by asset type id plus the
        /// asset id. An asset of type cd387da1-... with id X gives "BOX_X". Two type ids share the
        /// TEMPLATE_ prefix, and any unlisted type falls back to FILE_.
        /// </summary>
        private static string GetAssetKey(AssetRec asset)
        {
            switch (asset.AssetTypeID.ToString())
            {
                case "c5476796-a496-4db6-b5d5-e3726b4b9218":
                    return "CUTART_" + asset.ID.ToString();
                case "415e3bd4-e547-41c2-9d84-073852742357":
                    return "FONT_" + asset.ID.ToString();
                case "48616e60-2219-4c7e-badd-9dd0f253e3a2":
                    return "TEMPLATE_" + asset.ID.ToString();
                case "cd387da1-f752-4b37-b652-ed0976c0b61f":
                    return "BOX_" + asset.ID.ToString();
                case "69eda3d7-1aa2-4bbf-8fbf-140d77a5a512":
                    return "PROJECT_" + asset.ID.ToString();
                case "ecb7f12e-0f08-4a11-8a92-aaf2d3121336":
                    return "TEMPLATE_" + asset.ID.ToString();
                case "86f0037c-5f6c-4865-b7b7-4df362419e2b":
                    return "ORNAMENT_" + asset.ID.ToString();
                case "ce83d9a8-26dd-4c27-88d8-1a64be90d940":
                    return "PACKAGE_IMAGE_" + asset.ID.ToString();
            }

            return "FILE_" + asset.ID.ToString();
        }

        private static void WritePackageRecord(Package package, int licenseId)
        {
            if (package.ID == Guid.Empty)
                return;

            var record = new PackagePoco();

            // use existing package row if already exists
            if (!record.Load(package.ID))
            {
                record.Name = package.Name;
                record.LicenseId = licenseId;
            }

            record.PackageTypeID = package.PackageType != Guid.Empty
                ? package.PackageType
                : Types.PackageType.Content.guid;
            // An empty version stores 0; otherwise the int cast drops any fraction, so a version
            // read as 2.7 is stored as 2.
            record.Version = package.Version != string.Empty ? (int) Framework.ToFloat(package.Version) : 0;
            record.ID = package.ID;
            record.PublishedDate = package.PublishedDate;
            record.InstallComplete = true;

            var db = CommonGlobals.DB.GetCollection<PackagePoco>("Package");

            if (db.FindById(record.ID) != null)
            {
                // update
                record.UpdateDT = DateTime.Now;
                db.Update(record);
            }
            else
            {
#pragma warning disable 219
                record.InsertDT = DateTime.Now;
                var id = db.Insert(record);
#pragma warning restore 219
            }
        }
    }
}
