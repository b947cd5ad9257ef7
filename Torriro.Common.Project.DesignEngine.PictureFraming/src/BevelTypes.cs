// The bevel types a design uses on a layer, as PenNumbers holds its pens.
using System.Collections.Generic;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// A list of bevel types kept in insertion order with no duplicates.
    /// </summary>
    public class BevelTypes
    {
        List<BevelType> list = new List<BevelType>();

        public List<BevelType> List
        {
            get { return list; }
        }

        public void Add(BevelType bevelToAdd)
        {
            if (list.IndexOf(bevelToAdd) == -1)
                list.Add(bevelToAdd);
        }

        public bool Contains(BevelType bevelToFind)
        {
            return list.IndexOf(bevelToFind) != -1;
        }
    }
}
