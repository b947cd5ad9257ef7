using System;
using System.Collections.Generic;
using System.IO;

namespace Torriro.Designer.Business
{
    /// <summary>
    /// Buffers setting changes in memory and writes them to a text log on Save, one padded line per
    /// entry.
    /// </summary>
    public class ChangeLog
    {
        private List<ChangeLogEntry> items;
        private string fileName;

        // column widths
        private int[] columnWidths = new int[] { 30, 40, 15, 15 }; // timeStamp, description, oldValue, newValue

        public int[] ColumnWidths
        {
            get
            {
                return columnWidths;
            }
            set
            {
                columnWidths = value;
            }
        }

        public ChangeLog(string fileName)
        {
            this.items = new List<ChangeLogEntry>();
            this.fileName = fileName;
        }

        public ChangeLog(string fileName, int[] columnWidths)
            : this(fileName)
        {
            this.columnWidths = columnWidths;
        }

        public void Add(string description)
        {
            this.items.Add(new ChangeLogEntry(DateTime.Now, description));
        }

        public void Add(string description, double oldValue, double newValue)
        {
            this.items.Add(new ChangeLogEntry(DateTime.Now, description, oldValue, newValue));
        }

        public void Clear()
        {
            this.items.Clear();
        }

        /// <summary>
        /// Folds entries with the same description into the latest one, keeping the earliest
        /// OldValue, so one change over A-&gt;B-&gt;C logs as A-&gt;C.
        /// </summary>
        public void Compress()
        {
            int i = 0;
            int j = this.items.Count - 1;
            // Walks from the newest entry backwards; index 0 has nothing before it to compare
            // with.
            while (j > 0)  // 'cause we don't need to look at the first item
            {
                // start out by iterating the element we're comparing:
                ChangeLogEntry ele_i = this.items[j];
                i = j;

                // iterate each and delete them if they're the same, making sure to decrement the index each time
                // we delete.
                for (int k = j - 1; k >= 0; --k)
                {
                    if (this.items[k].Description == ele_i.Description)
                    {
                        // Earlier entries are visited newest to oldest, so the last assignment is
                        // the oldest OldValue.
                        ele_i.OldValue = this.items[k].OldValue;
                        this.items.RemoveAt(k);
                        // Each removal sits below i, shifting the current entry down by one; i
                        // tracks its new index.
                        --i;
                    }
                }

                // set j to be the next unmatched element, along with setting up k to be j-1 on the next iteration
                j = i-1;
            }
        }

        public void Save()
        {
            // don't let an empty changelog blow a existing changelog, also, don't save an empty entry!
            if (this.items.Count == 0)
            {
                return;
            }

            // first, check if the file already exists so we know if we need to append or overwrite.
            bool fileExists = File.Exists(this.fileName);

            // The second argument is append mode: an existing log is extended, a new one is
            // created.
            using (StreamWriter streamWriter = new StreamWriter(this.fileName, fileExists))
            {
                // Entries are removed as they are written, so the log is empty after a successful
                // Save.
                while (this.items.Count > 0)
                {
                    ChangeLogEntry changeLogEntry = this.items[0];

                    string buf = PadValue(changeLogEntry.TimeStamp.ToString(), 0) +
                                 PadValue(changeLogEntry.Description, 1);
                    if (changeLogEntry.UseValues)
                    {
                        buf += "old Value: " + PadValue(changeLogEntry.OldValue.ToString("N4"), 2) +
                                 "New Value: " + PadValue(changeLogEntry.NewValue.ToString("N4"), 3);
                    }
                    streamWriter.WriteLine(buf);

                    this.items.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Right-pads with spaces to the column width, e.g. "abc" in width 15 gets 12 spaces; a
        /// longer value is left as is, not cut.
        /// </summary>
        private string PadValue(string value, int columnIndex)
        {
            string buf = value;

            // columnIndex must be below ColumnWidths.Length; Save uses 0 to 3, so the array needs
            // at least four widths.
            int size = this.columnWidths[columnIndex] - value.Length;
            for (int i = 0; i < size; ++i)
            {
                buf += " ";
            }

            return buf;
        }
    }
}
