// The four corners of the colour chart in a camera image, in image pixels.
using System.Drawing;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class RectCorners
    {
        public Point topLeft;
        public Point topRight;
        public Point bottomLeft;
        public Point bottomRight;

        /// <summary>
        /// True while no corner has been set.
        /// </summary>
        public bool IsEmpty()
        {
            return topLeft.IsEmpty && topRight.IsEmpty && bottomLeft.IsEmpty && bottomRight.IsEmpty;
        }
    }
}
