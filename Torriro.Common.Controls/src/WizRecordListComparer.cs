/*
 * Orders record list items by the Data value of one column, in the chosen direction, for use with
 * List.Sort. A negative column index makes every pair compare equal.
 */
using System;
using System.Collections.Generic;

namespace Torriro.Common.Controls {
	public class WizRecordListComparer : IComparer<WizRecordListItem> {
		private SortDirection direction;

		public SortDirection Direction {
			get { return direction; }
			set { direction = value; }
		}

		private int columnIndex;

		public int ColumnIndex {
			get { return columnIndex; }
			set { columnIndex = value; }
		}

		#region IComparer<WizRecordListItem> Members

		int IComparer<WizRecordListItem>.Compare(WizRecordListItem x, WizRecordListItem y) {
			if (columnIndex < 0) {
				return 0;
			}

			// A null item, or a row with fewer values than the column index, is treated as a null
			// value.
			IComparable xData = x != null && columnIndex < x.DataItem.Length ? x.DataItem[columnIndex].Data : null;
			IComparable yData = y != null && columnIndex < y.DataItem.Length ? y.DataItem[columnIndex].Data : null;

			if (xData == null && yData == null) {
				return 0;
			} else if (xData == null && yData != null) {
				return direction == SortDirection.Ascending ? -1 : 1;
			} else if (xData != null && yData == null) {
				return direction == SortDirection.Ascending ? 1 : -1;
			} else {
				if (direction == SortDirection.Ascending) {
					return xData.CompareTo(yData);
				} else {
					// Descending swaps the operands rather than negating the result.
					return yData.CompareTo(xData);
				}
			}
		}

		#endregion
	}
}
