using System.Collections.Generic;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Used in NestingLayoutDesigner's ordering cuts in a specific sequence.
    /// </summary>
    public class CutIndexComparer : IComparer<NestLayer>
    {
        /// <summary>
        /// Compares layer cut orders
        /// </summary>
        /// <param name="layer1">NestLayer 1</param>
        /// <param name="layer2">NestLayer 2</param>
        /// <returns>0 indicates the NestLayers are equal, negative indicates layer1 is smaller, and positive indicates layer1 is larger</returns>
        public int Compare(NestLayer layer1, NestLayer layer2)
        {
            // Layers with equal CutIndex compare equal, and List.Sort is not stable, so their
            // relative order may change.
            if (layer1.CutIndex < layer2.CutIndex)
            {
                return -1;
            }
            else if (layer1.CutIndex > layer2.CutIndex)
            {
                return 1;
            }
            return 0;
        }
    }
}
