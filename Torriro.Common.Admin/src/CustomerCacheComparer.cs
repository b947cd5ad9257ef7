using System.Collections.Generic;
using Torriro.Common.Business;

namespace Torriro.Common.Admin
{
    /// <summary>
    /// Customer item cache comparer.
    /// </summary>
    public class CustomerCacheComparer : IComparer<DBCacheItem>
    {
        #region Instance variables
        /// <summary>
        /// The sort direction.
        /// </summary>
        SortDirection direction;

        /// <summary>
        /// The sort by name.
        /// </summary>
        CustomerSortBy sortBy;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets or sets the sort direction for the comparer.
        /// </summary>
        /// <value>The direction.</value>
        public SortDirection Direction
        {
            get => direction;
            set => direction = value;
        }

        /// <summary>
        /// Gets or sets the sort by.
        /// </summary>
        /// <value>The sort by.</value>
        public CustomerSortBy SortBy
        {
            get => sortBy;
            set => sortBy = value;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="Torriro.Common.Admin.CustomerCacheComparer"/>
        /// </summary>
        public CustomerCacheComparer()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Torriro.Common.Admin.CustomerCacheComparer"/>
        /// </summary>
        /// <param name="direction">The sort direction to use.</param>
        public CustomerCacheComparer(SortDirection direction)
        {
            this.direction = direction;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Compare the specified item to another specified item.
        /// </summary>
        /// <param name="x">The item to compare.</param>
        /// <param name="y">The item to compare the item to.</param>
        /// <returns>0 - if the objects are equal.  LESS THAN 0 - if x is less than y.  GREATER THAN 0 - if x is greater than y.</returns>
        public int Compare(DBCacheItem x, DBCacheItem y)
        {
            CustomerCacheItem xItem;
            CustomerCacheItem yItem;

            // Any item that is not a CustomerCacheItem, including null, counts as unusable. Two
            // unusable items compare equal.
            if (x is CustomerCacheItem && y is CustomerCacheItem)
            {
                xItem = (CustomerCacheItem)x;
                yItem = (CustomerCacheItem)y;
            }
            else if (x is CustomerCacheItem && !(y is CustomerCacheItem))
            {
                // For ascending order the unusable y sorts first. For descending order it sorts
                // last.
                if (direction == SortDirection.Ascending)
                {
                    return 1; //Place the Invalid customer before the other customer (SORT ASC)
                }
                else
                {
                    return -1; //Place the Invalid customer after the other customer (SORT DESC)
                }
            }
            else if (!(x is CustomerCacheItem) && y is CustomerCacheItem)
            {
                // This mirrors the branch above with the roles swapped, so Compare(x, y) stays the
                // negative of Compare(y, x).
                if (direction == SortDirection.Ascending)
                {
                    return -1; //Place the Invalid customer before the other customer (SORT ASC)
                }
                else
                {
                    return 1; //Place the Invalid customer after the other customer (SORT DESC)
                }
            }
            else
            {
                return 0;
            }

            //
            //Make sure we have something to work with
            //
            if (xItem.ID == System.Guid.Empty || yItem.ID == System.Guid.Empty)
            {
                return xItem.ID.CompareTo(yItem.ID);
            }

            string xText;
            string yText;

            //
            //Determine what we want to sort by
            //
            switch (sortBy)
            {
                case CustomerSortBy.Last:
                {
                    xText = xItem.LastName;
                    yText = yItem.LastName;
                    break;
                }
                case CustomerSortBy.Phone:
                {
                    xText = xItem.PhoneNumber;
                    yText = yItem.PhoneNumber;
                    break;
                }
                // For an unrecognised sort key all items with IDs compare equal, so the sorter
                // decides their order.
                default:
                {
                    xText = "";
                    yText = "";
                    break;
                }
            }

            //
            //Determine what direction we want to sort in
            //
            if (direction != SortDirection.Ascending)
            {
                // string.Compare uses the current culture and orders null before any string, so
                // items with a missing value come first when ascending and last when descending.
                return string.Compare(yText, xText);
            }
            else
            {
                return string.Compare(xText, yText);
            }
        }
        #endregion
    }
}
