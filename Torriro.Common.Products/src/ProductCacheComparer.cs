/*
 * Orders product cache entries by SKU, description, vendor name, height or width, ascending or
 * descending. Compare settles entries that are missing or are not products, and empty IDs, before
 * it looks at the chosen key. Numeric keys become the strings "A" and "B", so every keyed path
 * ends in one string comparison.
 */
using System;
using System.Collections.Generic;
using Torriro.Common.Core;
using Torriro.Common.Business;

namespace Torriro.Common.Products
{
    public class ProductCacheComparer : IComparer<DBCacheItem>
    {
        SortDirection direction = SortDirection.Ascending;
        ProductSortBy sortBy = ProductSortBy.SKU;
        bool useGenInvenCategory = false;

        #region Properties
        public SortDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        public ProductSortBy SortBy
        {
            get { return sortBy; }
            set { sortBy = value; }
        }

        public bool UseGenInvenCategory
        {
            get { return useGenInvenCategory; }
            set { useGenInvenCategory = value; }
        }
        #endregion

        #region Constructors
        public ProductCacheComparer()
        {
        }

        public ProductCacheComparer(SortDirection direction)
        {
            this.direction = direction;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Less gives A/B, greater gives B/A, and anything else gives A/A, so a NaN compares equal
        /// to any number.
        /// </summary>
        void SetDoubleCompareStrings(double d1, double d2, 
            ref string str1, ref string str2)
        {
            if (d1 < d2)
            {
                str1 = "A";
                str2 = "B";
            }
            else if (d1 > d2)
            {
                str1 = "B";
                str2 = "A";
            }
            else
            {
                str1 = "A";
                str2 = "A";
            }
        }

        public int Compare(DBCacheItem x, DBCacheItem y)
        {
            // Entries that are not ProductCacheItem are handled exactly like null.
            ProductCacheItem item1 = x as ProductCacheItem;
            ProductCacheItem item2 = y as ProductCacheItem;

            if (item1 == null && item2 == null)
                return 0;

            // When ascending, null entries come first; when descending, they come last.
            if (item1 == null && item2 != null)
                if (direction != SortDirection.Ascending)
                    return 1;
                else
                    return -1;

            // Once both are products, an empty ID on either side is decided by Guid comparison
            // whatever the direction. An empty ID therefore sorts first, and two empty IDs compare
            // equal.
            if (item1 != null && item2 == null)
                if (direction != SortDirection.Ascending)
                    return -1;
                else
                    return 1;

            // custom rule #1:
            if (item1.ID == Guid.Empty || item2.ID == Guid.Empty)
                return item1.ID.CompareTo(item2.ID);

            // custom rule #2:
            string str1 = "";
            string str2 = "";
            // A SortBy value with no case leaves both strings empty, so every such pair compares
            // equal.
            switch (sortBy)
            {
                case ProductSortBy.SKU:
                    str1 = item1.Sku;
                    str2 = item2.Sku;
                    break;
                case ProductSortBy.Description:
                    str1 = item1.Description;
                    str2 = item2.Description;
                    break;
                case ProductSortBy.Vendor:
                    str1 = item1.VendorName;
                    str2 = item2.VendorName;
                    break;
                case ProductSortBy.Height:
                    // For example, heights 8 and 10 give A and B, so the item with height 8 sorts
                    // first when ascending.
                    SetDoubleCompareStrings(item1.Height, item2.Height,
                        ref str1, ref str2);
                    break;
                case ProductSortBy.Width:
                    SetDoubleCompareStrings(item1.Width, item2.Width,
                        ref str1, ref str2);
                    break;
            }

            // Descending swaps the operands. A null SKU, description or vendor name sorts before
            // any string.
            if (direction != SortDirection.Ascending)
                return string.Compare(str2, str1);
            else
                return string.Compare(str1, str2);
        }
        #endregion
    }
}
