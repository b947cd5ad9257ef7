// The host of a picture viewer whose region controls snap to the current picture's scale.
using System.Windows.Forms;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
    public class IFVViewer : UserControl
    {
        private IFVPicture currentPicture;

        public IFVPicture CurrentPicture
        {
            get { return currentPicture; }
            set { currentPicture = value; }
        }
    }
}
