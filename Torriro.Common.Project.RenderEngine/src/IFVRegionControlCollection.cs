using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Torriro.Common.Project.Drawing;

namespace Torriro.Common.Project.RenderEngine
{
    /// <summary>
    /// Region collection whose hit test prefers the smallest of the visible regions under the
    /// point.
    /// </summary>
    public class IFVRegionControlCollection : RegionControlCollection
    {
        public IFVRegionControlCollection(DesignEditor parentPanel)
            : base(parentPanel)
        {
        }

        /// <summary>
        /// Select any layer that the point is contained within.
        /// If multiple layers are selected, overlapping layers will
        /// be ignored for smaller layers.
        /// </summary>
        public override int LayerHitTest(PointF p)
        {
            // Gathers every visible layer hit at the point; -1 means none.
            List<int> goodLayers = new List<int>();

            for (int ii = 0; ii < Count; ii++)
            {
                if (this[ii].Visible && this[ii].HitTest(p) != HandleLocation.None)
                {
                    goodLayers.Add(ii);
                }
            }

            if (goodLayers.Count == 0)
            {
                return -1;
            }

            int smallest = 0;

            //Choose the smallest layer by size
            for (int ii = 1; ii < goodLayers.Count; ii++)
            {
                // Compares screen areas. On equal areas the earliest index wins, because the
                // comparison is strict.
                if (this[goodLayers[ii]].ScreenPosition.Width * this[goodLayers[ii]].ScreenPosition.Height <
                    this[goodLayers[smallest]].ScreenPosition.Width * this[goodLayers[smallest]].ScreenPosition.Height)
                {
                    smallest = ii;
                }
            }

            return goodLayers[smallest];
        }
    }
}
