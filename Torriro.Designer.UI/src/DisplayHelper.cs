using System;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.Controls;

namespace Torriro.Designer.UI
{
    /// <summary>
    /// Static helpers that store and restore column layouts in the current user's settings, keyed
    /// by searchMode. A Set call only finds an entry that a Save call with the same key created.
    /// </summary>
    public class DisplayHelper
    {

        /// <summary>
        /// Finds or creates the settings entry whose Name equals searchMode. It fills that entry
        /// with each header's name, width and display index, then saves the settings. It returns
        /// without doing anything when the user has no settings object.
        /// </summary>
        public static void SaveListViewColumnDisplay(ListView.ColumnHeaderCollection columns, string searchMode)
        {
            if (columns == null)
            {
                throw new ArgumentNullException("columns");
            }

            if (CommonGlobals.CurrentUser.Settings == null)
            {
                return;
            }

            // The linear search keeps the first entry with a matching name, and any later
            // duplicates are ignored.
            ListViewColumnsData columnsData = null;
            foreach (ListViewColumnsData column in CommonGlobals.CurrentUser.Settings.ColumnDataList)
            {
                if (column.Name == searchMode)
                {
                    columnsData = column;
                    break;
                }
            }

            // The first save for a new searchMode adds its entry to the settings list here.
            if (columnsData == null)
            {
                columnsData = new ListViewColumnsData();
                columnsData.Name = searchMode;
                CommonGlobals.CurrentUser.Settings.ColumnDataList.Add(columnsData);
            }

            // Clearing first removes stored columns that the view no longer has, so the entry
            // matches the current headers exactly.
            columnsData.Columns.Clear();
            foreach (ColumnHeader column in columns)
            {
                ListViewColumnsData.ColumnData columnData = new ListViewColumnsData.ColumnData(column.Name, column.Width, column.DisplayIndex);
                columnsData.Columns.Add(columnData);
            }

            CommonGlobals.CurrentUser.SaveSettings();
        }

        /// <summary>
        /// This collection gives no display index, so each column's position is stored instead. For
        /// example, columns A, B, C are saved with indexes 0, 1, 2.
        /// </summary>
        public static void SaveListViewColumnDisplay(WizRecordListColumnCollection columns, string searchMode)
        {
            if (columns == null)
            {
                throw new ArgumentNullException("columns");
            }

            if (CommonGlobals.CurrentUser.Settings == null)
            {
                return;
            }

            ListViewColumnsData columnsData = null;
            foreach (ListViewColumnsData column in CommonGlobals.CurrentUser.Settings.ColumnDataList)
            {
                if (column.Name == searchMode)
                {
                    columnsData = column;
                    break;
                }
            }

            if (columnsData == null)
            {
                columnsData = new ListViewColumnsData();
                columnsData.Name = searchMode;
                CommonGlobals.CurrentUser.Settings.ColumnDataList.Add(columnsData);
            }

            columnsData.Columns.Clear();
            for (int i = 0; i < columns.Count; i++)
            {
                ListViewColumnsData.ColumnData columnData = new ListViewColumnsData.ColumnData(columns[i].Name, columns[i].Width, i);
                columnsData.Columns.Add(columnData);
            }

            CommonGlobals.CurrentUser.SaveSettings();
        }

        /// <summary>
        /// Applies the stored width and display index to each header, looked up by name. When no
        /// entry exists for searchMode, the headers are left unchanged.
        /// </summary>
        public static void SetListViewColumnDisplay(ListView.ColumnHeaderCollection columns, string searchMode)
        {
            if (columns == null)
            {
                throw new ArgumentNullException("columns");
            }

            if (CommonGlobals.CurrentUser.Settings == null)
            {
                return;
            }

            ListViewColumnsData columnsData = null;
            foreach (ListViewColumnsData column in CommonGlobals.CurrentUser.Settings.ColumnDataList)
            {
                if (column.Name == searchMode)
                {
                    columnsData = column;
                    break;
                }
            }

            if (columnsData == null)
            {
                return;
            }

            // Sorting happens in place on the stored list, so lower display indexes are applied
            // before higher ones.
            columnsData.Columns.Sort(new ColumnComparer());

            foreach (ListViewColumnsData.ColumnData columnData in columnsData.Columns)
            {
                // A stored name with no matching header raises one of the caught exceptions and is
                // skipped. The remaining columns are still restored.
                try
                {
                    columns[columnData.Name].Width = columnData.Width;
                    columns[columnData.Name].DisplayIndex = columnData.DisplayIndex;
                }
                catch (IndexOutOfRangeException) { }
                catch (ArgumentOutOfRangeException) { }
                catch (NullReferenceException) { }
            }
        }

        /// <summary>
        /// Rebuilds the collection in stored display-index order. Only columns that ColumnByName
        /// finds are kept, each with its stored width. Columns missing from the settings entry are
        /// removed from the collection.
        /// </summary>
        public static void SetListViewColumnDisplay(WizRecordListColumnCollection columns, string searchMode)
        {
            if (columns == null)
            {
                throw new ArgumentNullException("columns");
            }

            if (CommonGlobals.CurrentUser.Settings == null)
            {
                return;
            }

            ListViewColumnsData columnsData = null;
            foreach (ListViewColumnsData column in CommonGlobals.CurrentUser.Settings.ColumnDataList)
            {
                if (column.Name == searchMode)
                {
                    columnsData = column;
                    break;
                }
            }

            if (columnsData == null)
            {
                return;
            }

            columnsData.Columns.Sort(new ColumnComparer());

            WizRecordListColumn searchColumn;
            System.Collections.Generic.List<WizRecordListColumn> foundColumns = new System.Collections.Generic.List<WizRecordListColumn>();
            foreach (ListViewColumnsData.ColumnData columnData in columnsData.Columns)
            {
                searchColumn = columns.ColumnByName(columnData.Name);
                if (searchColumn != null)
                {
                    searchColumn.Width = columnData.Width;
                    foundColumns.Add(searchColumn);
                }
            }

            // Clearing and re-adding the columns is what applies the new order. For example,
            // stored B(0), A(1) against current A, B, C leaves B, A, and C is removed.
            columns.Clear();
            columns.AddRange(foundColumns.ToArray());
        }

    }

    /// <summary>
    /// Orders column data by DisplayIndex, ascending. Equal indexes compare as 0, so List.Sort may
    /// leave such items in any relative order.
    /// </summary>
    public class ColumnComparer : System.Collections.Generic.IComparer<ListViewColumnsData.ColumnData>
    {
        public int Compare(ListViewColumnsData.ColumnData d1, ListViewColumnsData.ColumnData d2)
        {
            if (d1.DisplayIndex > d2.DisplayIndex)
            {
                return 1;
            }
            else if (d1.DisplayIndex < d2.DisplayIndex)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }
}
