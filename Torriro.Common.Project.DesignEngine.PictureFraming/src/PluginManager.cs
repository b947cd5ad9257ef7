/*
 * Finds, loads and caches the box and template plug-ins available to the picture-framing design
 * engine, and remembers which repository each one came from. One shared instance holds two lists
 * that stay null until BoxPlugins, TemplatePlugins or TemplatePluginsWithRepositories is first
 * read; that read calls InitPlugins, which rebuilds both lists together and refills the static
 * ID-to-repository map. Each plug-in is an assembly read as bytes from a repository file or a
 * package and loaded in memory. The loader scans it for the first type whose direct base type is
 * named BoxPluginBase or TemplatePluginBase and creates that type through its parameterless
 * constructor. Lookups by ID or code search the cached lists, except BoxByID, which loads a fresh
 * box from its asset record on every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Torriro.Plugins.Boxes;
using Torriro.Plugins.Templates;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using static Torriro.Common.Core.Types;


namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Only one instance exists, reached through GetPluginsHelper; the instance members read and
    /// write that instance's two lists.
    /// </summary>
    public class PluginManager
    {
        /// <summary>
        /// Null until loaded. After InitPlugins it is a list, possibly empty, sorted by Name;
        /// AddBox appends to it without sorting again.
        /// </summary>
        private List<BoxPluginBase> boxPlugins;
        /// <summary>
        /// Null until loaded. After InitPlugins it is a list, possibly empty, sorted by
        /// TemplateCode.
        /// </summary>
        private List<TemplatePluginBase> templatePlugins;
        /// <summary>
        /// Static and keyed by plug-in ID, so boxes and templates share one map. A box and a
        /// template with the same ID would collide, and in a non-package repository the later
        /// entry replaces the earlier one.
        /// </summary>
        private static Dictionary<Guid, RepositoryRec> pluginRepos = new Dictionary<Guid, RepositoryRec>();

        /// <summary>
        /// Constructor
        /// </summary>
        private PluginManager()
        {
            // Null means not loaded yet; the getters test for it to decide whether to load.
            boxPlugins = null;
            templatePlugins = null;
        }

        /// <summary>
        /// Created once by the static initialiser; no plug-ins are loaded until a list is first
        /// read.
        /// </summary>
        private static readonly PluginManager instance = new PluginManager();

        /// <summary>
        /// Clears the repository map before reloading. It must run before AvailableBoxes and
        /// AvailableTemplates, because both add to the map and a key left from an earlier load
        /// would otherwise stay.
        /// </summary>
        public void InitPlugins()
        {
            pluginRepos.Clear();
            // Boxes load before templates. Each loader logs its own failure and returns whatever
            // it gathered, so both fields are non-null afterwards.
            boxPlugins = AvailableBoxes();
            templatePlugins = AvailableTemplates();
        }

        /// <summary>
        /// Always returns the same instance and does not load plug-ins by itself.
        /// </summary>
        public static PluginManager GetPluginsHelper()
        {
            return instance;
        }

        public List<BoxPluginBase> BoxPlugins
        {
            get
            {
                // An empty list is not reloaded. If CommonGlobals.DB was null on the first read,
                // the empty result stays cached until InitPlugins runs again or the property is
                // set to null. Because InitPlugins rebuilds both lists, this also replaces any
                // template list set through TemplatePlugins.
                if (instance != null && instance.boxPlugins == null)
                {
                    instance.InitPlugins();
                }
                return boxPlugins;
            }

            set
            {
                // Assigning null makes the next read reload both lists through InitPlugins.
                boxPlugins = value;
            }
        }

        public List<TemplatePluginBase> TemplatePlugins
        {
            get
            {
                // Same lazy load as BoxPlugins, so reading templates first also loads the boxes.
                if (instance != null && instance.templatePlugins == null)
                {
                    instance.InitPlugins();
                }
                return templatePlugins;
            }

            set
            {
                templatePlugins = value;
            }
        }

        /// <summary>
        /// Pairs each cached template with the repository recorded for its ID, in list order.
        /// Templates with no map entry, such as those added through AddTemplate, are left out, so
        /// the result can be shorter than TemplatePlugins.
        /// </summary>
        public List<(TemplatePluginBase plugin, RepositoryRec repo)> TemplatePluginsWithRepositories
        {
            get
            {
                if (instance != null && instance.templatePlugins == null)
                {
                    instance.InitPlugins();
                }
                // A new list is built on each read, so changing it does not touch the cache.
                var templatePluginsWithRepositories = new List<(TemplatePluginBase plugin, RepositoryRec repo)>();
                if (templatePlugins != null)
                {
                    foreach (TemplatePluginBase template in templatePlugins)
                    {
                        if (pluginRepos.ContainsKey(template.ID))
                        {
                            templatePluginsWithRepositories.Add((template, pluginRepos[template.ID]));
                        }
                    }
                }
                return templatePluginsWithRepositories;
            }
        }

        /// <summary>
        /// Reads the field directly and never triggers loading. It returns Guid.Empty before the
        /// first load as well as when no box was found. After a load, the first entry is the box
        /// whose Name sorts first, unless AddBox or the setter has changed the list since.
        /// </summary>
        public Guid DefaultBoxID
        {
            get
            {
                if (boxPlugins == null || boxPlugins.Count == 0)
                {
                    return Guid.Empty;
                }
                return boxPlugins[0].ID;
            }
        }

        /// <summary>
        /// Ignores the cached list. Each call reads the asset record and loads the assembly again,
        /// returning a new instance, or null when the ID is not a box asset. Errors from opening
        /// the file or loading the assembly are not caught here and reach the caller.
        /// </summary>
        public BoxPluginBase BoxByID(Guid id)
        {
            return LoadBox(id);
        }

        public int BoxIndexByID(Guid id)
        {
            // Loads the lists on first use; returns -1 when no cached box has the ID.
            return BoxPlugins.FindIndex(item => item.ID == id);
        }

        public TemplatePluginBase TemplateByID(Guid id)
        {
            // Returns the first template with the ID, or null; loads the lists on first use.
            return TemplatePlugins.Find(item => item.ID == id);
        }

        public TemplatePluginBase TemplateByCode(string code)
        {
            // The == match on TemplateCode is ordinal and case-sensitive; returns the first match
            // or null.
            return TemplatePlugins.Find(item => item.TemplateCode == code);
        }

        public bool AddBox(BoxPluginBase box)
        {
            // Goes through BoxPlugins so the list is loaded before the duplicate check, which
            // leaves the field non-null for the Add below. Returns false for null or for an ID
            // already cached. The box is appended unsorted and is given no repository entry.
            if (box == null || BoxPlugins.FindIndex(t => t.ID == box.ID) != -1)
            {
                return false;
            }
            boxPlugins.Add(box);
            return true;
        }

        public bool AddTemplate(TemplatePluginBase template)
        {
            // Same rules as AddBox. An added template also has no repository entry, so
            // TemplatePluginsWithRepositories leaves it out.
            if (template == null || TemplatePlugins.FindIndex(t => t.ID == template.ID) != -1)
            {
                return false;
            }
            templatePlugins.Add(template);
            return true;
        }

        public void SortBoxes()
        {
            // Sorts the cached list in place; does nothing if it has not been loaded yet.
            SortBoxes(boxPlugins);
        }

        public void SortTemplates()
        {
            SortTemplates(templatePlugins);
        }

        private static void SortBoxes(List<BoxPluginBase> boxes)
        {
            if (boxes == null)
            {
                return;
            }
            // List.Sort is not stable, so boxes with equal names may come out in any order.
            // String.CompareTo compares using the current culture.
            boxes.Sort(delegate (BoxPluginBase b1, BoxPluginBase b2)
            {
                return b1.Name.CompareTo(b2.Name);
            });
        }

        private static void SortTemplates(List<TemplatePluginBase> templates)
        {
            if (templates == null)
            {
                return;
            }
            // Orders templates by TemplateCode with the same culture-sensitive, unstable sort.
            templates.Sort(delegate (TemplatePluginBase t1, TemplatePluginBase t2)
            {
                return t1.TemplateCode.CompareTo(t2.TemplateCode);
            });
        }

        /// <summary>
        /// Builds the box list from every repository. Boxes from ordinary repositories come first
        /// and are kept on an ID clash. Package boxes are gathered separately and only fill in IDs
        /// still missing. A box file that fails to load is logged and skipped. Any other exception
        /// stops the scan, is logged, and whatever was gathered so far is returned.
        /// </summary>
        private static List<BoxPluginBase> AvailableBoxes()
        {
            List<BoxPluginBase> boxes = new List<BoxPluginBase>();
            try
            {
                // Without a database nothing is scanned, and an empty list is returned.
                if (CommonGlobals.DB != null)
                {
                    Package package = new Package();
                    var repoList = new RepositoryList();
                    repoList.LoadAllRepositories();
                    // Package boxes wait here until every repository has been scanned, so ordinary
                    // repositories take precedence however the repositories are ordered.
                    var loadingRepoList = new List<BoxPluginBase>();
                    AssetList assetList = new AssetList();
                    BoxPluginBase box;
                    foreach (var repo in repoList)
                    {
                        if (repo.Type != RepositoryType.Package.instance)
                        {
                            // iterate over boxes
                            foreach (var asset in AssetList.LoadAssetsByRepositoryAndAssetType(repo.Id, CutContent.Box.instance as MasterType))
                            {
                                try
                                {
                                    box = LoadBox(asset.GetFullFilePath());
                                }
                                catch (Exception e)
                                {
                                    EventLogger.LogException(e);
                                    // Resetting box keeps a failed file from leaving the previous
                                    // asset's box in the variable.
                                    box = null;
                                }
                                if (box != null)
                                {
                                    if (boxes.Find(t => t.ID == box.ID) == null)
                                    {
                                        boxes.Add(box);
                                        // The first ordinary repository to supply an ID wins,
                                        // because later duplicates fail the Find check above. An
                                        // entry a package already recorded for this ID is
                                        // replaced.
                                        pluginRepos[box.ID] = repo;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // iterate over boxes
                            foreach (var asset in AssetList.LoadAssetsByRepositoryAndKeyword(repo.Id, "Boxes"))
                            {
                                // extract each package and load it
                                var assetData = Package.ExtractFileContents(repo.DirectoryPath, asset.FilePath);
                                // This call is not wrapped like the file case above. A failure
                                // extracting or loading a package entry reaches the outer catch,
                                // which skips the remaining repositories, the package merge and
                                // the sort.
                                box = LoadBox(assetData);
                                if (box != null)
                                {
                                    // Among packages, the first to supply an ID wins, and its
                                    // repository is recorded only if no repository has claimed the
                                    // ID yet. Example: package P lists box X before ordinary
                                    // repository R does. P is recorded first, R then overwrites
                                    // it, and the final list keeps R's instance.
                                    if (loadingRepoList.Find(t => t.ID == box.ID) == null)
                                    {
                                        loadingRepoList.Add(box);
                                        if (!pluginRepos.ContainsKey(box.ID))
                                        {
                                            pluginRepos.Add(box.ID, repo);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Package boxes are merged after all ordinary ones, skipping IDs already
                    // present, and then the whole list is sorted by Name.
                    foreach (var pkgBox in loadingRepoList)
                    {
                        if (boxes.Find(t => t.ID == pkgBox.ID) == null)
                        {
                            boxes.Add(pkgBox);
                        }
                    }
                }

                SortBoxes(boxes);
            }
            catch (Exception e)
            {
                EventLogger.LogException(e);
            }
            return boxes;
        }

        public static BoxPluginBase LoadBox(Guid ID)
        {
            // Returns null when there is no asset record for the ID or the asset is not of the box
            // type.
            AssetRec rec = AssetRec.LoadAsset(ID);
            if (rec == null || rec.AssetTypeID != CutContent.Box.instance.Guid)
            {
                return null;
            }

            BoxPluginBase box;
            // Package assets are extracted from the package file named by the record; other assets
            // are read from their full path on disk.
            if (rec.IsPackageFile())
            {
                // load from package file
                box = LoadBox(Package.ExtractFileContents(rec.GetPackageFileName(), rec.FilePath));

            }
            else
            {
                box = LoadBox(rec.GetFullFilePath());
            }
            return box;
        }

        /// <summary>
        /// Reads the whole file into memory in 1024-byte chunks and loads the assembly from those
        /// bytes, so the file is closed again when the method returns. A missing file makes
        /// File.Open throw.
        /// </summary>
        public static BoxPluginBase LoadBox(string fileName)
        {
            using (var inputStream = File.Open(fileName, FileMode.Open, FileAccess.Read))
            {
                using (var memoryStream = new System.IO.MemoryStream())
                {
                    var buffer = new byte[1024];
                    var count = 0;
                    while ((count = inputStream.Read(buffer, 0, 1024)) > 0)
                    {
                        memoryStream.Write(buffer, 0, count);
                    }
                    return LoadBox(memoryStream.ToArray());
                }
            }
        }

        public static BoxPluginBase LoadBox(Byte[] data)
        {
            if (data == null)
            {
                return null;
            }

            // Bytes that are not a valid assembly make Assembly.Load throw, and this overload does
            // not catch it.
            Assembly assembly = Assembly.Load(data);
            return LoadBoxAssembly(assembly);
        }

        /// <summary>
        /// Picks the first type whose direct base type is named BoxPluginBase. The test compares
        /// only the simple name, so a type two levels below BoxPluginBase is not found. A type
        /// whose base only shares the name makes the cast yield null.
        /// </summary>
        private static BoxPluginBase LoadBoxAssembly(Assembly assembly)
        {
            Type[] types;
            try
            {
                // Loop through the types that were loaded out of the assembly
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // If any type in the assembly fails to load, the loader messages go to the console
                // and no box is returned, even when the wanted type itself loaded.
                foreach (var exception in e.LoaderExceptions)
                {
                    System.Console.WriteLine(exception.Message);
                }

                return null;
            }
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].BaseType != null &&
                    types[i].BaseType.Name == "BoxPluginBase")
                {
                    try
                    {
                        // Needs a public parameterless constructor. Only the first matching type
                        // is tried; if creating it fails, the method returns null without looking
                        // at later types.
                        return Activator.CreateInstance(types[i]) as BoxPluginBase;
                    }
                    catch (Exception e)
                    {
                        CoreGlobals.LogException(e);
                        return null;
                    }
                }
            }

            return null;
        }

        private static List<TemplatePluginBase> AvailableTemplates()
        {
            // Same scan as AvailableBoxes, sorted by TemplateCode. LoadTemplate returns null
            // instead of throwing, so a bad template file is skipped without a log entry.
            List<TemplatePluginBase> templates = new List<TemplatePluginBase>();
            try
            {
                if (CommonGlobals.DB != null)
                {
                    // from the database
                    Package package = new Package();
                    var repoList = new RepositoryList();
                    repoList.LoadAllRepositories();
                    var loadingRepoList = new List<TemplatePluginBase>();
                    AssetList assetList = new AssetList();
                    TemplatePluginBase template;
                    foreach (var repo in repoList)
                    {
                        if (repo.Type != RepositoryType.Package.instance)
                        {
                            // iterate over templates
                            foreach (var asset in AssetList.LoadAssetsByRepositoryAndAssetType(repo.Id, CutContent.Template.instance as MasterType))
                            {
                                template = LoadTemplate(asset.GetFullFilePath());
                                if (template != null)
                                {
                                    if (templates.Find(t => t.ID == template.ID) == null)
                                    {
                                        templates.Add(template);
                                        // The same rules apply as for boxes: the first ordinary
                                        // repository wins, and an entry already recorded for
                                        // this ID is replaced.
                                        pluginRepos[template.ID] = repo;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // iterate over templates
                            foreach (var asset in AssetList.LoadAssetsByRepositoryAndKeyword(repo.Id, "Templates"))
                            {
                                // Only package assets that AssetUtil.IsPluginTemplate accepts are
                                // extracted and loaded.
                                if (AssetUtil.IsPluginTemplate(asset))
                                {
                                    // extract each package and load it
                                    var assetData = Package.ExtractFileContents(repo.DirectoryPath, asset.FilePath);
                                    // LoadTemplate catches load failures, but an exception from
                                    // ExtractFileContents still ends the scan through the outer
                                    // catch.
                                    template = LoadTemplate(assetData);
                                    if (template != null)
                                    {
                                        if (loadingRepoList.Find(t => t.ID == template.ID) == null)
                                        {
                                            loadingRepoList.Add(template);
                                            if (!pluginRepos.ContainsKey(template.ID))
                                            {
                                                pluginRepos.Add(template.ID, repo);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Package templates are merged after the ordinary ones, skipping IDs already
                    // present.
                    foreach (var pkgTemplate in loadingRepoList)
                    {
                        if (templates.Find(t => t.ID == pkgTemplate.ID) == null)
                        {
                            templates.Add(pkgTemplate);
                        }
                    }
                }

                SortTemplates(templates);
            }
            catch (Exception e)
            {
                EventLogger.LogException(e);
            }

            return templates;
        }

        /// <summary>
        /// Returns null for a null or empty name and for any failure, including a missing file or
        /// bytes that are not an assembly.
        /// </summary>
        public static TemplatePluginBase LoadTemplate(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            try
            {
                // Opens for reading only and lets other readers share the file.
                using (var inputStream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (var memoryStream = new System.IO.MemoryStream())
                    {
                        var buffer = new byte[1024];
                        var count = 0;
                        while ((count = inputStream.Read(buffer, 0, 1024)) > 0)
                        {
                            memoryStream.Write(buffer, 0, count);
                        }
                        return LoadTemplate(memoryStream.ToArray());
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Works like LoadBox(byte[]), except that every exception becomes null.
        /// </summary>
        public static TemplatePluginBase LoadTemplate(Byte[] data)
        {
            if (data == null)
            {
                return null;
            }
            try
            {
                Assembly assembly = Assembly.Load(data);
                return LoadTemplateAssembly(assembly);

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same search as LoadBoxAssembly with TemplatePluginBase as the base-type name. Loader
        /// messages go to the console, and creation errors are logged.
        /// </summary>
        private static TemplatePluginBase LoadTemplateAssembly(Assembly assembly)
        {
            Type[] types;
            try
            {
                // Loop through the types that were loaded out of the assembly
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                foreach (var exception in e.LoaderExceptions)
                {
                    System.Console.WriteLine(exception.Message);
                }

                return null;
            }
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].BaseType != null &&
                    types[i].BaseType.Name == "TemplatePluginBase")
                {
                    try
                    {
                        return Activator.CreateInstance(types[i]) as TemplatePluginBase;
                    }
                    catch (Exception e)
                    {
                        CoreGlobals.LogException(e);
                        return null;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Static, and never triggers loading. It returns null before InitPlugins has run, for an
        /// ID the last scan did not find, and for plug-ins added through AddBox or AddTemplate.
        /// </summary>
        public static RepositoryRec GetPluginRepository(Guid id)
        {
            if (pluginRepos == null || pluginRepos.Count == 0 || !pluginRepos.ContainsKey(id))
            {
                return null;
            }
            return pluginRepos[id];
        }
    }
}
