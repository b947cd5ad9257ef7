/*
 * Holds saved list-view layouts: a named set of column entries, each with a column name, width and
 * display position. UserSettings writes these into its XML and rebuilds them when reading it back.
 */
using System.Collections.Generic;

namespace Torriro.Common.Business
{
    public class ListViewColumnsData
    {
        private string name;
        private List<ColumnData> columns;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public List<ColumnData> Columns
        {
            get { return columns; }
            set { columns = value; }
        }

        public ListViewColumnsData()
        {
            // Created empty here, so a new instance can take columns at once; the setter may still
            // replace the list.
            columns = new List<ColumnData>();
        }

        /// <summary>
        /// A value type, so an entry read from Columns is a copy; to change one, assign a whole new
        /// value back into the list, the way UserSettings builds each entry fully before adding it.
        /// </summary>
        public struct ColumnData
        {
            private string name;
            private int width;
            private int displayIndex;

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public int Width
            {
                get { return width; }
                set { width = value; }
            }

            public int DisplayIndex
            {
                get { return displayIndex; }
                set { displayIndex = value; }
            }

            public ColumnData(string name, int width, int displayIndex)
            {
                this.name = name;
                this.width = width;
                this.displayIndex = displayIndex;
            }
        }
    }
}
