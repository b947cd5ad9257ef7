/*
 * Static helpers that look up a template plug-in through the shared PluginManager, which loads the
 * plug-ins on first use, and read that template's skip flags, outline circuits and parameter
 * values.
 */
using System;
using Torriro.Plugins.Templates;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class TemplatePluginUtil
    {
        public static Boolean SkipMixed(Guid id)
        {
            // An empty or unknown ID counts as skip, so these return true unless a loaded template
            // says otherwise.
            if (id == Guid.Empty) { return true; }
            TemplatePluginBase template = PluginManager.GetPluginsHelper()?.TemplateByID(id);
            if (template == null)
            {
                return true;
            }

            return template.SkipMixed;
        }

        public static Boolean SkipQuad(Guid id)
        {
            if (id == Guid.Empty) { return true; }
            TemplatePluginBase template = PluginManager.GetPluginsHelper()?.TemplateByID(id);
            if (template == null)
            {
                return true;
            }

            return template.SkipQuad;
        }

        public static Circuits GetTemplateCircuits(Guid id, TemplatePluginInfo info)
        {
            // The template is null when no cached template has the ID, and the overload below then
            // returns null.
            TemplatePluginBase template = PluginManager.GetPluginsHelper().TemplatePlugins.Find(item => item.ID == id);
            return GetTemplateCircuits(template, info);
        }

        public static Circuits GetTemplateCircuits(TemplatePluginBase template, TemplatePluginInfo info)
        {
            if (template == null) { return null; }
            const Boolean loop = true;
            // The path string is split at '*' with empty pieces dropped, so "A**B*" gives two
            // pieces, parsed with indexes 0 and 1. Each piece is parsed into its own Circuits and
            // appended in order.
            string[] strCircuits = template.PathString(info).Split("*".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            var circuits = new Circuits();
            for (int i = 0; i < strCircuits.Length; i++)
            {
                var sub = new Circuits();
                PathStringUtil.Parse(strCircuits[i], sub, i, loop);
                circuits.AddRange(sub);
            }
            return circuits;
        }

        public static float[] GetTemplateDefaultParameters(Guid id)
        {
            TemplatePluginBase template = PluginManager.GetPluginsHelper().TemplatePlugins.Find(item => item.ID == id);
            // Returns null for an unknown ID. The values depend on the unit of measure current at
            // the moment of the call.
            return template?.ParameterDefaults(CoreGlobals.CurrentUnitOfMeasure.Guid);
        }

        public static float[] GetTemplateParameterIncrements(Guid id)
        {
            TemplatePluginBase template = PluginManager.GetPluginsHelper().TemplatePlugins.Find(item => item.ID == id);
            return template?.ParameterIncrements(CoreGlobals.CurrentUnitOfMeasure.Guid);
        }
    }
}
