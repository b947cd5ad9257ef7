/*
 * Orders SkuPoco items by Sku with culture-sensitive string.Compare; a null Sku sorts first.
 */
using System.Collections.Generic;

namespace Torriro.Common.Products
{
    public class SkuItemComparer : IComparer<SkuPoco>
    {
        public int Compare(SkuPoco item1, SkuPoco item2)
        {
            return string.Compare(item1.Sku, item2.Sku);
        }
    }
}
