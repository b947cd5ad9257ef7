/*
 * Orders boundary errors for sorting: first by boundary type, then by value, with yMin errors
 * ranked from largest value to smallest and every other type from smallest to largest.
 */
using System;
using System.Collections.Generic;
using Torriro.Common.Project.DesignEngine.ConvertConfig;

namespace Torriro.Designer.CutPreview
{
    public class BoundaryErrorComparer : IComparer<BoundaryError>
    {
        public int Compare(BoundaryError boundary1, BoundaryError boundary2)
        {
            if (boundary1.Type < boundary2.Type)
            {
                return -1;
            }
            else if (boundary1.Type > boundary2.Type)
            {
                return 1;
            }
            else if (boundary1.Value < boundary2.Value)
            {
                // For yMin the sign flips, so values 3 and 5 return 1 and 5 sorts ahead of 3.
                if (boundary1.Type != BoundaryType.yMin)
                    return -1;
                else
                    return 1;
            }
            else if (boundary1.Value > boundary2.Value)
            {
                if (boundary1.Type != BoundaryType.yMin)
                    return 1;
                else
                    return -1;
            }
            else
            {
                return 0;
            }
        } 
    }
}
