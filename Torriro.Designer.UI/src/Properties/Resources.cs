// The images the designer UI draws, read from Resources.resx beside this file (blank
// placeholders: the art is not in the sources).
using System.Drawing;
using System.Resources;

namespace Torriro.Designer.UI.Properties
{
    /// <summary>
    /// Static accessors for the designer's bitmaps. Each property asks the shared ResourceManager
    /// for its object by a fixed key and casts the result to Bitmap.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Built on first access and reused for every later lookup. The base name must
                // match the embedded resource name in this class's assembly, or each lookup throws
                // MissingManifestResourceException.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Torriro.Designer.UI.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// GetObject uses the current UI culture and returns null for a key it does not find, and
        /// the cast keeps that null. A stored object of another type makes the cast throw.
        /// </summary>
        internal static Bitmap BUTTON_Glyph_Down { get { return (Bitmap)ResourceManager.GetObject("BUTTON_Glyph_Down"); } }
        internal static Bitmap ConfigsSpur_small { get { return (Bitmap)ResourceManager.GetObject("ConfigsSpur_small"); } }
        internal static Bitmap locked { get { return (Bitmap)ResourceManager.GetObject("locked"); } }
        internal static Bitmap toolDebossIcon { get { return (Bitmap)ResourceManager.GetObject("toolDebossIcon"); } }
        internal static Bitmap toolDebossMedIcon { get { return (Bitmap)ResourceManager.GetObject("toolDebossMedIcon"); } }
        internal static Bitmap toolDebossThinIcon { get { return (Bitmap)ResourceManager.GetObject("toolDebossThinIcon"); } }
        internal static Bitmap toolVinylIcon { get { return (Bitmap)ResourceManager.GetObject("toolVinylIcon"); } }
        internal static Bitmap unlocked { get { return (Bitmap)ResourceManager.GetObject("unlocked"); } }
    }
}
