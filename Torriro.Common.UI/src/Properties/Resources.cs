// The images the common forms draw, read from Resources.resx beside this file (blank
// placeholders: the art is not in the sources).
using System.Drawing;
using System.Resources;

namespace Torriro.Common.UI.Properties
{
    /// <summary>
    /// Gives typed access to the images in the assembly's embedded resources, each looked up by
    /// name.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Cached after the first read of ResourceManager and reused for every later lookup.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created on first use; the base name must match the embedded resource's full
                // name, or GetObject throws MissingManifestResourceException because no resource
                // set is found.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Torriro.Common.UI.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Each of these properties looks up its image on every read: an unknown name gives null,
        /// and an object that is not a Bitmap makes the cast throw InvalidCastException.
        /// </summary>
        internal static Bitmap FORM_WizLogo1 { get { return (Bitmap)ResourceManager.GetObject("FORM_WizLogo1"); } }
        internal static Bitmap formhelp { get { return (Bitmap)ResourceManager.GetObject("formhelp"); } }
        internal static Bitmap formmaximize { get { return (Bitmap)ResourceManager.GetObject("formmaximize"); } }
        internal static Bitmap formrestore { get { return (Bitmap)ResourceManager.GetObject("formrestore"); } }
        internal static Bitmap tool52DegIcon { get { return (Bitmap)ResourceManager.GetObject("tool52DegIcon"); } }
        internal static Bitmap tool90DegIcon { get { return (Bitmap)ResourceManager.GetObject("tool90DegIcon"); } }
        internal static Bitmap toolDebossIcon { get { return (Bitmap)ResourceManager.GetObject("toolDebossIcon"); } }
        internal static Bitmap toolDeepIcon { get { return (Bitmap)ResourceManager.GetObject("toolDeepIcon"); } }
        internal static Bitmap toolFrontIcon { get { return (Bitmap)ResourceManager.GetObject("toolFrontIcon"); } }
        internal static Bitmap toolPenIcon { get { return (Bitmap)ResourceManager.GetObject("toolPenIcon"); } }
        internal static Bitmap toolSpurIcon { get { return (Bitmap)ResourceManager.GetObject("toolSpurIcon"); } }
        internal static Bitmap toolVinylIcon { get { return (Bitmap)ResourceManager.GetObject("toolVinylIcon"); } }
    }
}
