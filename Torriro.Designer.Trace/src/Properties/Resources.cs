// The images the trace screen draws, read from Resources.resx beside this file (blank
// placeholders: the art is not in the sources).
using System.Drawing;
using System.Resources;

namespace Torriro.Designer.Trace.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Torriro.Designer.Trace.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap btnSaveProject_BtnGlyph { get { return (Bitmap)ResourceManager.GetObject("btnSaveProject_BtnGlyph"); } }
    }
}
