/*
 * Holds the designer's process-wide state as static members: view and panel selection, config
 * indexes, POS file settings, lazily built designer settings, and caches of rendered preview
 * images keyed by template Guid. TemplateBitmaps and TemplateBitmapsSmall stay null until
 * LoadTemplateBitmaps runs. That method fills them from classic, plugin, ornament and box
 * templates, in that order. Each loader renders a whole batch of images at once and pairs them
 * with its templates by index. LoadLetterMatBitmaps fills a separate cache in the same way, and
 * DefaultBrowsePath builds repository-relative folder paths for browsing content.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Reflection;

using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Plugins.Boxes;

namespace Torriro.Designer.Business 
{
    /// <summary>
    /// Serves as a holder for static members; the three ISelfTest checks on an instance always
    /// return true without testing anything.
    /// </summary>
    public struct DesignerGlobals : ISelfTest
    {
        private static readonly Logger logger = new Logger(MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// Backing field for Defaults; null means the settings object has not been built yet, or
        /// was reset through the setter.
        /// </summary>
        private static DesignerSettings defaults = null;
 
        public static float Def_PPI = 65.655f;
        public static DesignerSettings Defaults
        {
            get
            {
                // Built once on first read: a new object gets SetToDefaults and then
                // ReadDesignerSettings, in that order. Assigning null through the setter makes the
                // next read build and read it again.
                if (defaults == null)
                {
                    defaults = new DesignerSettings();
                    defaults.SetToDefaults();
                    defaults.ReadDesignerSettings();
                }
                return defaults;
            }
            set { DesignerGlobals.defaults = value; }
        }

        private static JobViewMode currentViewMode = JobViewMode.Editor;
        public static JobViewMode CurrentViewMode
        {
            get { return DesignerGlobals.currentViewMode; }
            set { DesignerGlobals.currentViewMode = value; }
        }

        public static PackageList CustomerPackages = PackageList.GetInstance();
        /// <summary>
        /// Repository ID of the standard content package. It is the braces prefix for the CutArt
        /// and Box browse paths, and LoadPluginTemplateBitmaps uses it to decide whether a packaged
        /// template counts as licensed.
        /// </summary>
        public static Guid StandardContentPackageID = Guid.Parse("dae114b5-2541-4db8-8b5a-8e23d8e0d370");

        // classic mat and frame templates
        public static WizTemplates Templates = WizTemplates.GetTemplateHelper();

        // plugin mat and frame templates
        public static PluginManager PluginTemplates = PluginManager.GetPluginsHelper();

        private static EditorPanel currentPanelType;
        public static EditorPanel CurrentPanelType
        {
            get { return currentPanelType; }
            set { DesignerGlobals.currentPanelType = value; }
        }

        private static int currentConfigTool;
        public static int CurrentConfigTool
        {
            get { return currentConfigTool; }
            set { DesignerGlobals.currentConfigTool = value; }
        }
        private static int currentConfigBevel;
        public static int CurrentConfigBevel
        {
            get { return currentConfigBevel; }
            set { DesignerGlobals.currentConfigBevel = value; }
        }
        private static int currentConfigField;
        public static int CurrentConfigField
        {
            get { return currentConfigField; }
            set { DesignerGlobals.currentConfigField = value; }
        }
        private static bool editFactoryConfigs;
        public static bool EditFactoryConfigs
        {
            get { return editFactoryConfigs; }
            set { DesignerGlobals.editFactoryConfigs = value; }
        }

        private static POSMode posMode;
        public static POSMode PosMode
        {
            get { return posMode; }
            set { DesignerGlobals.posMode = value; }
        }



        /// <summary>
        /// POS file settings are plain values set and read by other code; nothing here checks or
        /// uses them.
        /// </summary>
        private static string posXMLFileName;
        public static string PosXMLFileName
        {
            get { return posXMLFileName; }
            set { DesignerGlobals.posXMLFileName = value; }
        }

        private static string posDesignFileName;
        public static string PosDesignFileName
        {
            get { return posDesignFileName; }
            set { DesignerGlobals.posDesignFileName = value; }
        }

        private static string posStatusFileName;
        public static string PosStatusFileName
        {
            get { return posStatusFileName; }
            set { DesignerGlobals.posStatusFileName = value; }
        }

        private static int posMaxLayers;
        public static int PosMaxLayers
        {
            get { return posMaxLayers; }
            set { DesignerGlobals.posMaxLayers = value; }
        }

        private static string posSchemaName;
        public static string PosSchemaName
        {
            get { return posSchemaName; }
            set { DesignerGlobals.posSchemaName = value; }
        }

        // This is a 3.0 only concept,used to draw the right-hand sample images,
        // which should be reasonably high-quality at this scale and support a 3.0 velvet look like:
        //
        public const float FramingSampleUIScale = 3f;

        /// <summary>
        /// Returns a path relative to a repository, written as the repository Guid in braces
        /// followed by a subfolder. CutArt and Box use the standard content package. Ornaments uses
        /// the torriro root repository. Every other mode falls through to the fixed Mats path at
        /// the end.
        /// </summary>
        public static string DefaultBrowsePath(BrowseMode mode)
        {
            switch (mode)
            {
                case BrowseMode.CutArt:
                    return "{" + (StandardContentPackageID.ToString()) + "}\\CutArt\\";
                case BrowseMode.Box:
                    return "{" + (StandardContentPackageID.ToString()) + "}\\Boxes\\";
                case BrowseMode.Ornaments:
                    // Only this mode touches the disk. The Ornaments folder under the torriro root
                    // is created if it is missing.
                    RepositoryRec wizRoot = RepositoryRec.FindOrCreateTorriroRoot();

                    // DirectoryPath is joined by plain concatenation, so it must already end with
                    // a separator for the folder check to hit the right place.
                    string ornamentsPath = wizRoot.DirectoryPath + "Ornaments\\";
                    if (!Directory.Exists(ornamentsPath))
                    {
                        Directory.CreateDirectory(ornamentsPath);
                    }

                    // The returned path names the root by its Id rather than by its disk path, so
                    // it has the same braces form as the other modes.
                    return "{" + (wizRoot.Id.ToString()) + "}\\Ornaments\\";
            }

            return "{3388393a-8aea-477f-a351-9a14115e899d}\\Mats\\";
        }

        /// <summary>
        /// Large previews keyed by template Guid; null until LoadTemplateBitmaps has run.
        /// </summary>
        private static Dictionary<Guid, Image> templateBitmaps;
        public static Dictionary<Guid, Image> TemplateBitmaps
        {
            get { return templateBitmaps; }
        }

        /// <summary>
        /// Small previews keyed by the same Guids as TemplateBitmaps.
        /// </summary>
        private static Dictionary<Guid, Image> templateBitmapsSmall;
        public static Dictionary<Guid, Image> TemplateBitmapsSmall
        {
            get { return templateBitmapsSmall; }
        }

        private static Dictionary<Guid, string> templateNames;
        public static Dictionary<Guid, string> TemplateNames
        {
            get { return templateNames; }
        }

        private static Dictionary<Guid, Image> letterMatBitmaps;
        public static Dictionary<Guid, Image> LetterMatBitmaps
        {
            get { return letterMatBitmaps; }
        }

        /// <summary>
        /// Replaces the caches with new empty dictionaries and refills them, so a second call
        /// rebuilds everything. Each loader skips a Guid that is already present, so on a clash the
        /// earlier loader wins: classic before plugin, plugin before ornaments, ornaments before
        /// box.
        /// </summary>
        public static void LoadTemplateBitmaps()
        {
            templateBitmaps = new Dictionary<Guid, Image>();
            templateBitmapsSmall = new Dictionary<Guid, Image>();
            templateNames= new Dictionary<Guid, string>();

            LoadClassicTemplateBitmaps();
            LoadPluginTemplateBitmaps();
            LoadOrnamentsTemplateBitmaps();
            LoadBoxTemplateBitmaps();
        }

        private static void LoadBoxTemplateBitmaps()
        {
            // This guard is shared by all four loaders: if one is called before
            // LoadTemplateBitmaps has created the dictionaries, it does nothing.
            if (templateBitmaps == null || templateBitmapsSmall == null)
                return;

            System.Collections.Generic.List<BoxPluginBase> templates = PluginTemplates.BoxPlugins;
            // The rendered array is matched to the plugin list by index, so images[i] is the
            // preview for templates[i].
            Image[] images = ProjectRender.RenderBoxTemplates(templates);

            for (int i = 0; i < templates.Count; ++i)
            {
                if (!templateBitmaps.ContainsKey(templates[i].ID))
                {
                    templateBitmaps.Add(templates[i].ID, images[i]);
                }
            }
        }

        private static void LoadOrnamentsTemplateBitmaps()
        {
            if (templateBitmaps == null || templateBitmapsSmall == null)
                return;

            System.Collections.Generic.List<OrnamentsTemplate> templates = OrnamentsTemplate.GetTemplates();
            Image[] images = ProjectRender.RenderOrnamentTemplates(templates);
            Image[] imagesSmall = ProjectRender.RenderOrnamentTemplatesSmall(templates);

            // Large and small images are added together, and only when the Id is new, which keeps
            // the two dictionaries in step.
            for (int i = 0; i < templates.Count; ++i)
            {
                if (!templateBitmaps.ContainsKey(templates[i].Id))
                {
                    templateBitmaps.Add(templates[i].Id, images[i]);
                    templateBitmapsSmall.Add(templates[i].Id, imagesSmall[i]);
                }
            }
        }

        private static void LoadPluginTemplateBitmaps()
        {
            if (templateBitmaps == null || templateBitmapsSmall == null)
                return;

            // Collects one plugin template per ID from every Template asset, then renders all of
            // them in a single batch below.
            System.Collections.Generic.List<Torriro.Plugins.Templates.TemplatePluginBase> templates = new System.Collections.Generic.List<Plugins.Templates.TemplatePluginBase>();
            AssetList list = AssetList.LoadAssetsByAssetType(Torriro.Common.Core.Types.CutContent.Template.instance);
            // With no asset list, nothing is rendered and both caches keep only what the classic
            // loader added.
            if (list == null)
                return;
            foreach (AssetRec asset in list)
            {
                Torriro.Plugins.Templates.TemplatePluginBase plugInTemplate;
                // Packaged assets are read as bytes out of their package file. Any asset whose
                // template fails to load is skipped.
                if (asset.IsPackageFile())
                {
                    byte[] tmpl = Package.ExtractFileContents(asset.GetPackageFileName(), asset.FilePath);
                    plugInTemplate = PluginManager.LoadTemplate(tmpl);
                    if (plugInTemplate == null)
                        continue;
                    // A packaged template counts as licensed unless its repository is the standard
                    // content package.
                    plugInTemplate.IsLicensed = (asset.RepositoryID != StandardContentPackageID);
                }
                else
                {
                    // Loose files are loaded from their full path and are never marked as
                    // licensed.
                    plugInTemplate = PluginManager.LoadTemplate(asset.GetFullFilePath());
                    if (plugInTemplate == null)
                        continue;
                    plugInTemplate.IsLicensed = false;
                }

                if (plugInTemplate != null)
                {
                    // Keeps only the first template seen for each ID. A later asset with the same
                    // ID is dropped, together with its licensing flag.
                    if (templates.Find(delegate(Torriro.Plugins.Templates.TemplatePluginBase t) { return t.ID == plugInTemplate.ID; }) == null)
                    {
                        templates.Add(plugInTemplate);
                    }
                }
            }

            Image[] images = ProjectRender.RenderTemplatePlugins(templates);
            Image[] imagesSmall = ProjectRender.RenderTemplatePluginsSmall(templates);

            for (int i = 0; i < templates.Count; ++i)
            {
                if (!templateBitmaps.ContainsKey(templates[i].ID))
                {
                    templateBitmaps.Add(templates[i].ID, images[i]);
                    templateBitmapsSmall.Add(templates[i].ID, imagesSmall[i]);
                }
            }
        }

        private static void LoadClassicTemplateBitmaps()
        {
            if (templateBitmaps == null || templateBitmapsSmall == null)
                return;

            // Classic templates have integer IDs; IDToGuid converts each one so they share the
            // Guid key space used by the other template kinds.
            int[] templateIDs = Templates.TemplateIDs;
            Image[] images = ProjectRender.RenderTemplates(templateIDs);
            Image[] imagesSmall = ProjectRender.RenderTemplatesSmall(templateIDs);


            for (int i = 0; i < templateIDs.Length; ++i)
            {
                Guid guid = WizTemplates.IDToGuid(templateIDs[i]);
                if (!templateBitmaps.ContainsKey(guid))
                {
                    templateBitmaps.Add(guid, images[i]);
                    templateBitmapsSmall.Add(guid, imagesSmall[i]);
                }
            }
        }

        /// <summary>
        /// Rebuilds the letter mat cache from all LetterMat assets, rendering their previews on a
        /// white background.
        /// </summary>
        public static void LoadLetterMatBitmaps()
        {
            letterMatBitmaps = new Dictionary<Guid, Image>();

            AssetList letterMatAssets = AssetList.LoadAssetsByAssetType(Torriro.Common.Core.Types.CutContent.LetterMat.instance);

            Image[] images = ContentRender.RenderLetterMatFontListBitmaps(letterMatAssets, Color.White);
            // If rendering returns null or a count different from the asset count, the cache is
            // left empty rather than pairing images with the wrong assets.
            if (images == null || images.Length != letterMatAssets.Count)
                return;

            for (int i = 0; i < letterMatAssets.Count; ++i)
            {
                // Dictionary.Add throws if two assets share an ID.
                letterMatBitmaps.Add(letterMatAssets[i].ID.Value, images[i]);
            }
        }

        public bool SelfCheck()
        {
            return true;
        }

        public bool SelfCheckQuick()
        {
            return true;
        }

        public bool SelfCheckFull()
        {
            return true;
        }

        public static string ImageFileTypeFilter
        {
            get { return imageFileTypeFilter; }
        }

        public static string DesignFileTypeFilter
        {
            get { return designFileTypeFilter; }
        }

        public static string DesignFileTypeFilterEx
        {
            get { return designFileTypeFilterEx; }
        }

        public static string CutArtFileTypeFilter
        {
            get { return cutArtFileTypeFilter; }
        }

        /// <summary>
        /// Filters use the file dialog format: label and pattern parts alternate, separated by '|',
        /// and patterns within a part are separated by ';'.
        /// </summary>
        private static string imageFileTypeFilter = "All Image Files|*.bmp;*.dib;*.jpg;*.jpeg;*.jpe;*.jfif;*.png;*.tif;*.tiff;*.gif|Bitmap Files|*.bmp;*.dib|JPeg Files|*.jpg;*.jpeg;*.jpe;*.jfif|PNG Files|*.png|TIFF Files|*.tif;*.tiff|GIF Files|*.gif";
        private static string designFileTypeFilter = "Torriro Design Files (*.WZX;*.WZ2)|*.WZX;*.WZ2|All Files(*.*)|*.*";
        /// <summary>
        /// Same as designFileTypeFilter, with the WFX and IFX extensions added.
        /// </summary>
        private static string designFileTypeFilterEx = "Torriro Design Files (*.WZX;*.WFX;*.WZ2;*.IFX)|*.WZX;*.WFX;*.WZ2;*.IFX|All Files(*.*)|*.*";
        private static string cutArtFileTypeFilter = "CutArt Files (*.WCX, *.WCA, *.MWA, *.MW3)|*.WCX;*.WCA;*.MWA;*.MW3";

        private static Ads wizAds = new Ads();
        public static Ads WizAds
        {
            get { return DesignerGlobals.wizAds; }
        }

        /// <summary>
        /// Plain auto-property; nothing here sets or reads it.
        /// </summary>
        public static string ConvertedCutArtName
        {
            get; set;
        }
    
        /// <summary>
        /// True only when the license grants creator mode and the settings do not hide it. Reading
        /// this property builds Defaults if they have not been built yet.
        /// </summary>
        public static bool InCreatorMode
        {
            get
            {
                DesignerSettings s = Defaults;
                return TWizLicense.HasCreatorMode && !s.HideCreatorMode;
            }
        }
    }
}
