using System.Collections.Generic;

using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Designer.Editor
{
    /// <summary>
    /// Comparer to sort ornaments by layer and side and then anchor
    /// </summary>
    public class OrnamentComparer : Comparer<Ornament>
    {
        /// <summary>
        /// When overridden in a derived class, performs a comparison of two objects of the same type and returns a value indicating whether one object is less than, equal to, or greater than the other.
        /// </summary>
        public override int Compare(Ornament x, Ornament y)
        {
            // Layer is the primary key, Side the secondary key and Anchor the last key. Ornaments
            // equal on all three compare as 0, so their relative order under an unstable sort is
            // not fixed.
            if (x.Layer > y.Layer)
            {
                return 1;
            }
            if (x.Layer < y.Layer)
            {
                return -1;
            }
            
            if (x.Side > y.Side)
            {
                return 1;
            }
            if (x.Side < y.Side)
            {
                return -1;
            }

            if (x.Anchor > y.Anchor)
            {
                return 1;
            }
            if (x.Anchor < y.Anchor)
            {
                return -1;
            }

            // A null argument throws here, because neither x nor y is checked before use.
            return 0;
        }
    }
}
