// The images of the drawing namespace, read from Resources.resx beside this file (a blank
// placeholder).
using System.Drawing;
using System.Resources;

namespace Torriro.Common.Project.Drawing.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Torriro.Common.Project.Drawing.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap fillettexture { get { return (Bitmap)ResourceManager.GetObject("fillettexture"); } }
    }
}
