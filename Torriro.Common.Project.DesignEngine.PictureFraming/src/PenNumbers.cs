/*
 * Collects distinct pen numbers in the order they are first added.
 */
using System;
using System.Collections.Generic;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class PenNumbers
    {
        #region Fields

        List<int> list;

        #endregion

        #region Propeties

        /// <summary>
        /// Returns the list itself, so additions made through it skip Add's duplicate check.
        /// </summary>
        public List<int> List
        {
            get { return list; }
        }

        #endregion

        #region Ctors

        public PenNumbers()
        {
            list = new List<int>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a number only if a linear IndexOf scan finds it absent, so adding 2 twice stores it
        /// once.
        /// </summary>
        public void Add(int penToAdd)
        {
            if (list.IndexOf(penToAdd) == -1)
                list.Add(penToAdd);
        }

        public bool Contains(int penToFind)
        {
            return list.IndexOf(penToFind) != -1;
        }

        #endregion
    }
    
}
