/*
 * A collection of package items looked up by each item's Key, with GetList exposing the backing
 * list for sorting and predicate searches.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Torriro.Common.Core
{
    public class PackageItems : KeyedCollection<string, PackageItem>
    {
        public List<PackageItem> GetList()
        {
            // A Collection<T> created without an explicit list wraps a List<T>, which this cast
            // relies on; sorting through it keeps keyed lookups valid, since those map keys to
            // items, not positions.
            return (List<PackageItem>)this.Items;
        }

        /// <summary>
        /// Read when an item is added, so changing an item's Key afterwards does not re-key it
        /// here.
        /// </summary>
        protected override string GetKeyForItem(PackageItem item)
        {
            return item.Key;
        }
    }
}
