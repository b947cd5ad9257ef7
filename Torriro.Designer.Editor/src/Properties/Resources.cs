// The images the design browser and the new-design window draw, read from Resources.resx beside
// this file (blank placeholders: the art is not in the sources).
using System.Drawing;
using System.Resources;

namespace Torriro.Designer.Editor.Properties
{
    /// <summary>
    /// Typed access to this assembly's embedded images, where each property looks up its image by
    /// name through one shared ResourceManager.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Created on first use of ResourceManager and then kept for every later lookup.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the full name of the embedded resources in this
                // assembly, or none of the lookups below can find their images.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Torriro.Designer.Editor.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Each property's string must match an entry name in the resources. A missing entry comes
        /// back as null through the cast, and an entry that is not a Bitmap throws
        /// InvalidCastException.
        /// </summary>
        internal static Bitmap element { get { return (Bitmap)ResourceManager.GetObject("element"); } }
        /// <summary>
        /// RenderAssetThumbnail gives this picture to any asset whose thumbnail could not be drawn.
        /// </summary>
        internal static Bitmap file_default_icon { get { return (Bitmap)ResourceManager.GetObject("file_default_icon"); } }
        internal static Bitmap folder_small { get { return (Bitmap)ResourceManager.GetObject("folder_small"); } }
        internal static Bitmap folderImage { get { return (Bitmap)ResourceManager.GetObject("folderImage"); } }
        internal static Bitmap project { get { return (Bitmap)ResourceManager.GetObject("project"); } }
        internal static Bitmap sort_ascending { get { return (Bitmap)ResourceManager.GetObject("sort_ascending"); } }
        internal static Bitmap sort_descending { get { return (Bitmap)ResourceManager.GetObject("sort_descending"); } }
        internal static Bitmap tool45DegIcon { get { return (Bitmap)ResourceManager.GetObject("tool45DegIcon"); } }
        internal static Bitmap tool52DegIcon { get { return (Bitmap)ResourceManager.GetObject("tool52DegIcon"); } }
        internal static Bitmap tool90DegIcon { get { return (Bitmap)ResourceManager.GetObject("tool90DegIcon"); } }
        internal static Bitmap wizlogoicon { get { return (Bitmap)ResourceManager.GetObject("wizlogoicon"); } }
    }
}
