// The images the controls draw, read from Resources.resx beside this file (blank placeholders:
// the art is not in the sources).
using System.Drawing;
using System.Resources;

namespace Torriro.Common.Controls
{
    /// <summary>
    /// Gives the controls their bitmaps by name, all through one ResourceManager that is created on
    /// first use and shared by every property.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is built once and then reused. The base name must match the embedded
                // resource's full name, or GetObject throws MissingManifestResourceException.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Torriro.Common.Controls.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Each property looks its name up again on every call and casts the result to Bitmap. A
        /// name missing from the resources yields null.
        /// </summary>
        internal static Bitmap BUTTON_Glyph_Down { get { return (Bitmap)ResourceManager.GetObject("BUTTON_Glyph_Down"); } }
        internal static Bitmap FORM_Tab3 { get { return (Bitmap)ResourceManager.GetObject("FORM_Tab3"); } }
        internal static Bitmap PANEL_Sub2 { get { return (Bitmap)ResourceManager.GetObject("PANEL_Sub2"); } }
        internal static Bitmap PANEL_Sub4 { get { return (Bitmap)ResourceManager.GetObject("PANEL_Sub4"); } }
        internal static Bitmap sort_ascend { get { return (Bitmap)ResourceManager.GetObject("sort_ascend"); } }
        internal static Bitmap sort_descend { get { return (Bitmap)ResourceManager.GetObject("sort_descend"); } }
    }
}
