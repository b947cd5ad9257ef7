// The images the cut screens draw, read from Resources.resx beside this file (blank
// placeholders: the art is not in the sources).
using System.Drawing;
using System.Resources;

namespace Torriro.Designer.CutPreview.Properties
{
    /// <summary>
    /// Each property below asks the one shared ResourceManager for an entry by its exact name and
    /// casts the result to Bitmap. Lookups use the current UI culture, falling back to the neutral
    /// resources.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read, then holds the manager that every later
        /// lookup reuses.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// The base name must equal the namespace-qualified name of the embedded Resources.resx. If
        /// the two differ, every getter below fails with MissingManifestResourceException instead
        /// of returning an image.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is built lazily on first use, so nothing is read from the assembly
                // until an image is asked for.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Torriro.Designer.CutPreview.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// The key string must match the resx entry name exactly, including case, since the manager
        /// does not ignore case. A missing key returns null, which the cast passes through, so
        /// callers get a null Bitmap rather than an exception. An entry of another type makes the
        /// cast throw InvalidCastException.
        /// </summary>
        internal static Bitmap Alignment { get { return (Bitmap)ResourceManager.GetObject("Alignment"); } }
        internal static Bitmap Bump { get { return (Bitmap)ResourceManager.GetObject("Bump"); } }
        /// <summary>
        /// The Configs images come in pairs: a full-size one and a _small one under the same name
        /// with that suffix. Renaming one half of a pair means changing both the resx entry and its
        /// key here.
        /// </summary>
        internal static Bitmap Configs45 { get { return (Bitmap)ResourceManager.GetObject("Configs45"); } }
        internal static Bitmap Configs45F { get { return (Bitmap)ResourceManager.GetObject("Configs45F"); } }
        internal static Bitmap Configs45F_small { get { return (Bitmap)ResourceManager.GetObject("Configs45F_small"); } }
        internal static Bitmap Configs45Plus { get { return (Bitmap)ResourceManager.GetObject("Configs45Plus"); } }
        internal static Bitmap Configs45Plus_small { get { return (Bitmap)ResourceManager.GetObject("Configs45Plus_small"); } }
        internal static Bitmap Configs45_small { get { return (Bitmap)ResourceManager.GetObject("Configs45_small"); } }
        internal static Bitmap Configs52 { get { return (Bitmap)ResourceManager.GetObject("Configs52"); } }
        internal static Bitmap Configs52_small { get { return (Bitmap)ResourceManager.GetObject("Configs52_small"); } }
        internal static Bitmap Configs90 { get { return (Bitmap)ResourceManager.GetObject("Configs90"); } }
        internal static Bitmap Configs90_small { get { return (Bitmap)ResourceManager.GetObject("Configs90_small"); } }
        internal static Bitmap ConfigsDeboss { get { return (Bitmap)ResourceManager.GetObject("ConfigsDeboss"); } }
        internal static Bitmap ConfigsDebossMed { get { return (Bitmap)ResourceManager.GetObject("ConfigsDebossMed"); } }
        internal static Bitmap ConfigsDebossThin { get { return (Bitmap)ResourceManager.GetObject("ConfigsDebossThin"); } }
        internal static Bitmap ConfigsDeboss_small { get { return (Bitmap)ResourceManager.GetObject("ConfigsDeboss_small"); } }
        internal static Bitmap ConfigsPen { get { return (Bitmap)ResourceManager.GetObject("ConfigsPen"); } }
        internal static Bitmap ConfigsPen_small { get { return (Bitmap)ResourceManager.GetObject("ConfigsPen_small"); } }
        internal static Bitmap ConfigsSpur { get { return (Bitmap)ResourceManager.GetObject("ConfigsSpur"); } }
        internal static Bitmap ConfigsSpur_small { get { return (Bitmap)ResourceManager.GetObject("ConfigsSpur_small"); } }
        internal static Bitmap ConfigsVinyl { get { return (Bitmap)ResourceManager.GetObject("ConfigsVinyl"); } }
        internal static Bitmap ConfigsVinyl_small { get { return (Bitmap)ResourceManager.GetObject("ConfigsVinyl_small"); } }
        /// <summary>
        /// These five names match the ConfigImageRegionType members other than None.
        /// </summary>
        internal static Bitmap ExteriorBackup { get { return (Bitmap)ResourceManager.GetObject("ExteriorBackup"); } }
        internal static Bitmap ExteriorOvercut { get { return (Bitmap)ResourceManager.GetObject("ExteriorOvercut"); } }
        internal static Bitmap Feather { get { return (Bitmap)ResourceManager.GetObject("Feather"); } }
        internal static Bitmap Flare { get { return (Bitmap)ResourceManager.GetObject("Flare"); } }
        internal static Bitmap InteriorBackup { get { return (Bitmap)ResourceManager.GetObject("InteriorBackup"); } }
        internal static Bitmap InteriorOvercut { get { return (Bitmap)ResourceManager.GetObject("InteriorOvercut"); } }
        internal static Bitmap Overshoot { get { return (Bitmap)ResourceManager.GetObject("Overshoot"); } }
        internal static Bitmap Size { get { return (Bitmap)ResourceManager.GetObject("Size"); } }
        internal static Bitmap Swoop { get { return (Bitmap)ResourceManager.GetObject("Swoop"); } }
        /// <summary>
        /// The flex_headside images include _off variants of the 45 and 90 pictures, each fetched
        /// under its own key like every other property.
        /// </summary>
        internal static Bitmap flex_headside_45 { get { return (Bitmap)ResourceManager.GetObject("flex_headside_45"); } }
        internal static Bitmap flex_headside_45_off { get { return (Bitmap)ResourceManager.GetObject("flex_headside_45_off"); } }
        internal static Bitmap flex_headside_90 { get { return (Bitmap)ResourceManager.GetObject("flex_headside_90"); } }
        internal static Bitmap flex_headside_90_off { get { return (Bitmap)ResourceManager.GetObject("flex_headside_90_off"); } }
        internal static Bitmap flex_headside_background2 { get { return (Bitmap)ResourceManager.GetObject("flex_headside_background2"); } }
        internal static Bitmap flex_headside_crease { get { return (Bitmap)ResourceManager.GetObject("flex_headside_crease"); } }
        internal static Bitmap flex_headside_pen { get { return (Bitmap)ResourceManager.GetObject("flex_headside_pen"); } }
        /// <summary>
        /// Adding an image takes both a resx entry and a getter here with the same key.
        /// </summary>
        internal static Bitmap flex_headside_penplate_off { get { return (Bitmap)ResourceManager.GetObject("flex_headside_penplate_off"); } }
    }
}
