/*
 * Holds a head position as four integer axes, x, y, r and z, all zeroed through the virtual Clear,
 * which subclasses override to reset more state.
 */
using System;

namespace Torriro.CutEngine.Business
{
    /// <summary>
    /// Contains a head location.
    /// </summary>
    public class CMCHeadLocation
    {
        public Int32 x;
        public Int32 y;
        public Int32 r;
        public Int32 z;

        public CMCHeadLocation()
        {
            Clear();
        }

        public virtual void Clear()
        {
            x = 0;
            y = 0;
            r = 0;
            z = 0;
        }
    }
}
