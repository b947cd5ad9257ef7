/*
 * Shows rows of strings in a details list view: callers set titles and columns, then pass rows,
 * whose first string becomes the item text and the rest subitems in column order; OK closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torriro.Common.Controls;

namespace Torriro.Common.UI
{
    public partial class frmLogs : frmWizBaseForm
    {

        #region Constructor/Destructor

        public frmLogs()
        {
            this.InitializeComponent();
            this.LoadCaptions();

            // Removes any item comparer.
            this.lvLogs.ListViewItemSorter = null;
        }

        #endregion
        #region Localization

        private void LoadCaptions()
        {
            this.btnOK.Text = Core.Localization.GetLocaleString(Core.LocalizationId.CmmnOK);
        }

        #endregion

        #region Form Methods

        public void SetTitles(string mainTitle, string subTitle)
        {
            this.Text = mainTitle;
            this.pnlLogs.Caption = subTitle;
        }

        public void SetColumns(string[] columnNames, int[] columnWidths)
        {
            // Null or mismatched arrays leave existing columns untouched, e.g. three names with
            // two widths.
            if (columnNames == null || columnWidths == null || columnNames.Length != columnWidths.Length)
                return;

            // Clearing first stops repeated calls from appending duplicate columns.
            this.lvLogs.Columns.Clear();
            for (int i = 0; i < columnNames.Length; i++)
            {
                this.lvLogs.Columns.Add(columnNames[i], columnWidths[i]);
            }
        }

        public void LoadLogs(List<string[]> logs)
        {
            // Rows append to any already loaded; an empty entry array throws at entry[0].
            foreach (string[] entry in logs)
            {
                ListViewItem item = new ListViewItem();
                item.Text = entry[0];

                // E.g. {"10:02","Saved","ok"} yields text 10:02 and two subitems.
                for (int i = 1; i < entry.Length; i++)
                {
                    item.SubItems.Add(entry[i]);
                }

                this.lvLogs.Items.Add(item);
            }
        }

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
