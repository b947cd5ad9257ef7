// List view of the program's screens: it starts with a text sorter on the first column, and with
// IsColumnSort a column click sorts by that column, a second click on it reverses the order.
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    public class WizListView : ListView
    {
        private ListViewItemComparer sorter = new ListViewItemComparer();

        public WizListView()
        {
            ListViewItemSorter = sorter;
        }

        public bool IsColumnSort { get; set; }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// Selects every item, the items a virtual list holds included.
        /// </summary>
        public void SelectAll()
        {
            int count = VirtualMode ? VirtualListSize : Items.Count;
            for (int i = 0; i < count; i++)
                SelectedIndices.Add(i);
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            if (IsColumnSort && !VirtualMode)
            {
                if (ListViewItemSorter == sorter && sorter.SortColumn == e.Column)
                    sorter.SortColumnOrder = sorter.SortColumnOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
                else
                    sorter = new ListViewItemComparer(e.Column);
                ListViewItemSorter = sorter;
                Sort();
            }
            base.OnColumnClick(e);
        }
    }
}
