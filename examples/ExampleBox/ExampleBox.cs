// Example box plug-in: an open tray, a base with a wall folded up on each side.
using System;
using System.Text;
using Torriro.Plugins.Boxes;

namespace Torriro.Examples
{
    public class ExampleBox : BoxPluginBase
    {
        public ExampleBox()
        {
            id = new Guid("6f1f5c1e-52a4-4d0b-9a63-3b0d1c7e2a10");
            name = "Example tray";
            widthUsed = true;
            heightUsed = true;
            depthUsed = true;
            displayTypeAllowed = BoxDisplayType.BaseOnly;
        }

        public override float[] ParameterDefaults(Guid unitOfMeasure)
        {
            return new float[0];
        }

        public override float TotalWidth(BoxSetupInfo info)
        {
            return info.Width + 2 * info.Depth;
        }

        public override float TotalHeight(BoxSetupInfo info)
        {
            return info.Height + 2 * info.Depth;
        }

        /// <summary>
        /// The outline of the tray's net is cut straight through; the base's edges are creased so
        /// the walls fold up.
        /// </summary>
        public override string PathString(BoxSetupInfo info)
        {
            float w = info.Width, h = info.Height, d = info.Depth;
            StringBuilder path = new StringBuilder();
            PathStart(path, "F1", d, 0);
            PathLine(path, d + w, 0);
            PathLine(path, d + w, d);
            PathLine(path, 2 * d + w, d);
            PathLine(path, 2 * d + w, d + h);
            PathLine(path, d + w, d + h);
            PathLine(path, d + w, 2 * d + h);
            PathLine(path, d, 2 * d + h);
            PathLine(path, d, d + h);
            PathLine(path, 0, d + h);
            PathLine(path, 0, d);
            PathLine(path, d, d);
            PathLine(path, d, 0);
            AddCreaseRectangle(path, d, d, w, h);
            return path.ToString();
        }
    }
}
