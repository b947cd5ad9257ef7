/*
 * Orders ListViewItem objects by the text of one sub-item column, for use wherever a non-generic
 * IComparer is accepted. Column and direction come from a constructor or the properties, and
 * Compare reads both on every call.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    // Comparer class for ListView columns
    internal class ListViewItemComparer : IComparer
    {
        #region Properties

        /// <summary>
        /// Zero-based sub-item index; sub-item 0 holds the item's own text.
        /// </summary>
        private int col;
        private SortOrder sort = SortOrder.Ascending;

        public int SortColumn
        {
            get { return col; }
            set { col = value; }
        }
        public SortOrder SortColumnOrder
        {
            get
            {
                return sort;
            }
            set
            {
                sort = value;
            }
        }

        #endregion

        #region Constructors

        public ListViewItemComparer()
        {
            col = 0;
            sort = SortOrder.Ascending;
        }

        public ListViewItemComparer(int column)
        {
            col = column;
            sort = SortOrder.Ascending;
        }


        public ListViewItemComparer(int column, SortOrder sortOrder)
        {
            col = column;
            sort = sortOrder;
        }

        #endregion
        // Compare our data alphanumerically and return result
        public int Compare(object x, object y)
        {
            try
            {
                // string.Compare uses culture-sensitive ordering, and a null text sorts before any
                // non-null text.
                int compareResult = string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                // Descending negates the result; any other order, such as SortOrder.None, treats
                // every pair as equal.
                if (sort == SortOrder.Ascending)
                    return compareResult;
                else if (sort == SortOrder.Descending)
                    return -compareResult;
                else
                    return 0;
            }
            catch (Exception)
            {
                // Any failure, such as a non-ListViewItem argument or a column past an item's
                // sub-items, makes the pair compare as equal instead of throwing.
                return 0;
            }
        }
    }
}
