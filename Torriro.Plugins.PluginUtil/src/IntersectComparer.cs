/*
 * Orders CircuitEntityIntersect values by ascending T1, so SplineSplit can cut a spline from its
 * lowest parameter upward; equal T1 values compare as 0.
 */
using System.Collections.Generic;

namespace Torriro.Plugins.PluginUtil
{
    public class IntersectComparer : IComparer<CircuitEntityIntersect>
    {
        #region IComparer implementations

        public int Compare(CircuitEntityIntersect intersect1, CircuitEntityIntersect intersect2)
        {
            if (intersect1.T1 < intersect2.T1)
                return -1;
            else if (intersect1.T1 > intersect2.T1)
                return 1;
            return 0;
        }

        #endregion
    }
}
