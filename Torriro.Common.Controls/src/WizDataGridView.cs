/*
 * After normal dialog-key handling, pressing Return raises the cell-end-edit event for the first
 * selected cell, whatever the base call returned.
 */
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    public class WizDataGridView : DataGridView
    {
        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool retValue = base.ProcessDialogKey(keyData);
            if ((keyData == Keys.Return && this.SelectedCells.Count > 0))
            {
                this.OnCellEndEdit(new DataGridViewCellEventArgs(this.SelectedCells[0].ColumnIndex, this.SelectedCells[0].RowIndex));
            }
            return retValue;
        }
    }
}
