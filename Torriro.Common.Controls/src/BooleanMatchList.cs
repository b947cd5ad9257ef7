/*
 * Keeps one boolean per item of a ComboBox. Each read or write through the indexer first resizes
 * the list to the ComboBox's current item count, padding with the default value or trimming from
 * the end. AllItemsSet does not resize, so it sees the list as it was at the last indexer access.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    public class BooleanMatchList
    {
        private List<bool> items;
        private ComboBox owner;
        private bool defaultValue;

        public BooleanMatchList(ComboBox owner, bool defaultValue)
        {
            this.items = new List<bool>();
            this.owner = owner;
            this.defaultValue = defaultValue;
        }

        /// <summary>
        /// Grows by appending defaultValue and shrinks by removing from the end. For example, 3
        /// stored and 5 owner items means two defaults are appended.
        /// </summary>
        private void SetCount(int count)
        {
            if (items.Count < count)
            {
                int addCount = count - items.Count;
                for (int i = 0; i < addCount; i++)
                {
                    items.Add(defaultValue);
                }
                return;
            }
            if (items.Count > count)
            {
                int removeCount = items.Count - count;
                for (int i = 0; i < removeCount; i++)
                {
                    items.RemoveAt(items.Count - 1);
                }
            }
        }

        /// <summary>
        /// Returns true for an empty list.
        /// </summary>
        public bool AllItemsSet(bool value)
        {
            foreach (bool item in this.items)
            {
                if (item != value)
                {
                    return false;
                }
            }
            return true;
        }
            
        public bool this[int index]
        {
            get
            {
                this.SetCount(this.owner.Items.Count);
                // An out-of-range index reads as false instead of throwing.
                return index > -1 && index < this.items.Count && this.items[index];
            }
            set
            {
                this.SetCount(this.owner.Items.Count);
                // Writes to an out-of-range index are silently dropped.
                if (index > -1 && index < this.items.Count)
                {
                    this.items[index] = value;
                }
            }
        }
    }
}
