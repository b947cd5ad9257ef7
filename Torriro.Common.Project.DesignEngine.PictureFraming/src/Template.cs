/*
 * Builds and queries the numeric parameter lists of picture-framing templates, and derives
 * template display names and short codes. TemplateUtil.PrimaryStyleFromID sorts a template ID into
 * a style: an ID known to Types counts as Normal, and otherwise the stored asset's type picks
 * Ornaments or Plugin. TemplateParameters uses that style to fill its list, from the WizTemplates
 * helper for Normal templates or from plugin defaults for Plugin ones. Callers then read and write
 * values by index, or export them as float arrays. The name and code lookups branch on the same
 * style.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Plugins.Templates;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// One template parameter: its current value, its type, a resource ID, and an optional array of
    /// enum codes, which the initialisers here always leave null.
    /// </summary>
    public struct TemplateParam
    {
        public float Parameter;
        public TemplateParameterType Type;
        public int ResourceID;
        public int[] Enums;

        public TemplateParam(float parameter, TemplateParameterType type, int resourceID, int[] enums)
        {
            this.Parameter = parameter;
            this.Type = type;
            this.ResourceID = resourceID;
            this.Enums = enums;
        }
    }

    /// <summary>
    /// Ordered, index-addressed collection of one template's parameters. Out-of-range reads and
    /// writes are tolerated rather than thrown.
    /// </summary>
    public class TemplateParameters
    {
        /// <summary>
        /// Null until an InitParameters overload builds a list. After that it is non-null, but it
        /// can be empty.
        /// </summary>
        List<TemplateParam> parameters;

        public TemplateParameters()
        {
            parameters = null;
        }

        public TemplateParameters(System.Guid templateID) : this()
        {
            InitParameters(templateID);
        }

        public TemplateParameters(System.Guid templateID, TemplateStyle style) : this()
        {
            InitParameters(templateID, style);
        }

        /// <summary>
        /// Reading an out-of-range index yields 0 and writing one is ignored. The setter builds a
        /// whole new TemplateParam because the list indexer returns a copy of the struct, so
        /// assigning Parameter on that copy would not change the stored element.
        /// </summary>
        public float this[int index]
        {
            get
            {
                if (index < 0 || index >= Count)
                {
                    // -- Just return 0
                    return (0);
                }

                return (parameters[index].Parameter);
            }

            set
            {
                if (parameters == null || index < 0 || index >= parameters.Count)
                {
                    return;
                }

                parameters[index] = new TemplateParam(value, parameters[index].Type,
                    parameters[index].ResourceID, parameters[index].Enums);
            }
        }

        public int Count
        {
            get
            {
                if (parameters == null)
                {
                    return (0);
                }

                return (parameters.Count);
            }
        }

        /// <summary>
        /// When the ID resolves to no style, this returns before touching the list. Any earlier
        /// parameters, or null from the default constructor, stay as they were.
        /// </summary>
        public void InitParameters(System.Guid templateID)
        {
            var style = TemplateUtil.PrimaryStyleFromID(templateID);

            if (style == null)
            {
                return;
            }

            InitParameters(templateID, style.Value);
        }

        public void InitParameters(System.Guid templateID, TemplateStyle style)
        {
            // The list is replaced before the style switch. An Ornaments style, or a plugin that
            // is not found, therefore leaves an empty list rather than null.
            parameters = new List<TemplateParam>();

            switch (style)
            {
                case TemplateStyle.Normal:
                    {
                        WizTemplates templateHelper = WizTemplates.GetTemplateHelper();
                        float valueInUnits;
                        for (int i = 0; i < templateHelper[templateID].ParameterCount; i++)
                        {

                            // -- Initialize parameters with defaults based on unit of measure
                            valueInUnits = 0;
                            // Picks the default matching the current unit of measure: ValueCM,
                            // ValueMM or Value, one per GUID literal. A unit GUID matching none of
                            // the three leaves the value at 0.
                            switch (CoreGlobals.CurrentUnitOfMeasure.GuidString)
                            {
                                case "a4d820bb-5476-4c56-99c4-9b36f32e0ae8":
                                    valueInUnits = templateHelper[templateID].Parameters[i].ValueCM;
                                    break;
                                case "c07874db-81c8-4489-849c-85ea3a6daf41":
                                    valueInUnits = templateHelper[templateID].Parameters[i].ValueMM;
                                    break;
                                case "28914a3f-9cb6-4790-a05c-019619357a9f":
                                    valueInUnits = templateHelper[templateID].Parameters[i].Value;
                                    break;
                            }

                            parameters.Add(new TemplateParam(valueInUnits,
                                templateHelper[templateID].Parameters[i].Type,
                                templateHelper[templateID].Parameters[i].ResourceId,
                                null));
                        }
                        break;
                    }
                case TemplateStyle.Plugin:
                    // The null-conditional call means a missing plugins helper is treated the same
                    // as an unknown plugin.
                    var plugin = PluginManager.GetPluginsHelper()?.TemplateByID(templateID);
                    if (plugin != null)
                    {
                        var defs = TemplatePluginUtil.GetTemplateDefaultParameters(templateID);
                        for (var i = 0; i < defs.Length; i++)
                        {
                            // ParameterTypes and ParameterNameCodes are read at the same position
                            // as the defaults, so position i of each array describes the same
                            // parameter.
                            parameters.Add(new TemplateParam(defs[i], plugin.ParameterTypes[i], plugin.ParameterNameCodes[i], null));
                        }
                    }
                    break;
            }
        }

        public bool IsFloat(int paramIndex)
        {
            if (parameters == null || paramIndex < 0 || paramIndex >= parameters.Count)
            {
                return (false);
            }

            return (parameters[paramIndex].Type == TemplateParameterType.Float);
        }

        public TemplateParam? Details(int paramIndex)
        {
            if (parameters == null || paramIndex < 0 || paramIndex >= parameters.Count)
            {
                return (null);
            }

            return (parameters[paramIndex]);
        }

        /// <summary>
        /// Copies the list itself. Because TemplateParam is a struct, each element is copied too,
        /// but the Enums array reference inside it is shared with the source.
        /// </summary>
        public TemplateParameters Clone()
        {
            return (new TemplateParameters() { parameters = parameters != null ? new List<TemplateParam>(parameters) : null });
        }

        /// <summary>
        /// Returns null rather than an empty array when nothing has been initialised or the list is
        /// empty.
        /// </summary>
        public float[] CopyTo()
        {
            if (parameters == null || parameters.Count == 0)
            {
                return null;
            }

            var result = new float[parameters.Count];
            for (int i = 0; i < parameters.Count; i++)
            {
                result[i] = parameters[i].Parameter;
            }
            return (result);
        }

        /// <summary>
        /// Exports each parameter's enum type as its numeric value cast to float, in the same order
        /// as CopyTo.
        /// </summary>
        public float[] CopyTypesTo()
        {
            if (parameters == null || parameters.Count == 0)
            {
                return null;
            }

            var result = new float[parameters.Count];
            for (int i = 0; i < parameters.Count; i++)
            {
                result[i] = (float)parameters[i].Type;
            }
            return (result);
        }
    }
    
    public class TemplateUtil
    {
        /// <summary>
        /// The Types lookup is tried first, so an ID found there is Normal even if an asset record
        /// also exists. Null means the asset failed to load or has neither the Ornaments nor the
        /// Template asset type.
        /// </summary>
        public static TemplateStyle? PrimaryStyleFromID(System.Guid id)
        {
            var t = Types.TypeFromIDNoAssert(id.ToString());

            if (!(t is null))
            {
                return TemplateStyle.Normal;
            }

            var asset = new AssetRec();
            if (!asset.Load(id))
            {
                return null;
            }

            if (asset.AssetTypeID == Types.CutContent.Ornaments.guid)
            {
                return TemplateStyle.Ornaments;
            }

            if (asset.AssetTypeID == Types.CutContent.Template.guid)
            {
                return TemplateStyle.Plugin;
            }

            return (null);
        }

        /// <summary>
        /// Returns an empty string for an empty GUID or an unresolved style. Normal, and any style
        /// without its own case, falls through to the WizTemplates resource.
        /// </summary>
        public static string GetTemplateName(System.Guid templateID)
        {
            if (templateID == System.Guid.Empty)
            {
                return string.Empty;
            }

            // -- Ok, at this point, we can have either a known mat, a known plugin mat, or a custom one
            var style = PrimaryStyleFromID(templateID);

            if (style == null)
            {
                return string.Empty;
            }

            switch (style.Value)
            {
                case TemplateStyle.Ornaments:
                    {
                        OrnamentsTemplate ornateTemplate = new OrnamentsTemplate();
                        if (!ornateTemplate.Load(templateID))
                        {
                            // An ornaments template that fails to load gets the localized name of
                            // a fixed WizTemplates entry instead of its own name.
                            return (Core.Localization.GetLocaleString(WizTemplates.GetTemplateHelper()[112].ResourceId));
                        }

                        return ornateTemplate.Name;
                    }
                case TemplateStyle.Plugin:
                    {
                        // Unlike the other plugin lookups, this one has no null-conditional on
                        // GetPluginsHelper.
                        var plugin = PluginManager.GetPluginsHelper().TemplateByID(templateID);

                        if (plugin == null)
                        {
                            return (string.Empty);
                        }

                        return (Core.Localization.GetLocaleString(plugin.ResourceID));
                    }
                default:
                    return (Core.Localization.GetLocaleString(WizTemplates.GetTemplateHelper()[templateID].ResourceId));
            }
        }

        public static string GetTemplateCode(System.Guid templateID)
        {
            if (templateID == System.Guid.Empty)
            {
                return string.Empty;
            }

            // -- Ok, at this point, we can have either a known mat, a known plugin mat, or a custom one
            var style = PrimaryStyleFromID(templateID);

            if (style == null)
            {
                return string.Empty;
            }

            switch (style.Value)
            {
                case TemplateStyle.Normal:
                {
                    // Normal templates use their integer ID from WizTemplates as the code.
                    return WizTemplates.IDToInt(templateID).ToString();
                }
                case TemplateStyle.Ornaments:
                {
                    var asset = new AssetRec();
                    // The Load result is not checked. The empty-repository test that follows is
                    // the only guard on the loaded record.
                    asset.Load(templateID);
                    if (asset.RepositoryID == System.Guid.Empty)
                    {
                        return string.Empty;
                    }

                    var repository = RepositoryRec.FindRepositoryByID(asset.RepositoryID);
                    var packageName = repository?.DirectoryPath;

                    // Ornament assets in the same repository are sorted by FilePath so that
                    // position gives a stable 1-based suffix. For example, the third file by path
                    // gives "-3". With no assets at all, the suffix is empty.
                    var assets = AssetList.LoadAssetsByRepositoryAndAssetType(asset.RepositoryID,
                        Types.CutContent.Ornaments.instance). OrderBy(x => x.FilePath).ToList();
                    var number = assets.Count > 0
                        ? "-" + (assets.FindIndex(x => x.ID == templateID) + 1).ToString()
                        : string.Empty;

                    if (string.IsNullOrEmpty(packageName))
                    {
                        return string.Empty;
                    }

                    // The package part comes from the repository directory's file name without its
                    // extension, abbreviated by PackageNameToTemplateCode, and the position suffix
                    // is appended.
                    return (PackageNameToTemplateCode(Path.GetFileNameWithoutExtension(packageName)) + number);
                }
                case TemplateStyle.Plugin:
                {
                    var plugin = PluginManager.GetPluginsHelper()?.TemplateByID(templateID);
                    // Can return null here when the helper or the plugin is missing, whereas the
                    // other branches return an empty string.
                    return (plugin?.TemplateCode);
                }
            }

            return (string.Empty);
        }

        /// <summary>
        /// Abbreviates a name to the first character of each space-separated word that starts with
        /// an uppercase letter or a digit. Empty pieces from repeated spaces are skipped. Example:
        /// "Classic gold 2 Frames" gives "C2F", because "gold" starts lowercase.
        /// </summary>
        static string PackageNameToTemplateCode(string packageName)
        {
            if (string.IsNullOrEmpty(packageName))
            {
                return string.Empty;
            }

            var templateCode = string.Empty;

            var words = packageName.Split(' ');
            foreach (var w in words)
            {
                if (string.IsNullOrEmpty(w))
                {
                    continue;
                }

                if (char.IsUpper(w[0]) || char.IsNumber(w[0]))
                {
                    templateCode += w[0].ToString();
                }
            }

            return (templateCode);
        }
    }
}
