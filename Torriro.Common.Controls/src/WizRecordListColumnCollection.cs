/*
 * Holds the ordered columns of a WizRecordList along with the current sort column and direction.
 * Every change that alters the list calls Invalidate on the owning list so it redraws; the indexer
 * setter does not. Swap reorders two columns and moves the sort index with them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Torriro.Common.Controls {
	public class WizRecordListColumnCollection : IEnumerable<WizRecordListColumn> {
		private int sortIndex = -1;

		public int SortIndex {
			get { return sortIndex; }
			// Assigning a new column selects it and resets the direction to Ascending. Assigning
			// the current column again flips the direction. When no column is set yet (-1), the
			// index first becomes 0. So a first assignment of 0 flips the direction instead of
			// resetting it. By contrast, a first assignment of 3 ends as 3 with Ascending.
			set {
				if (sortIndex == -1) {
					sortIndex = 0;
				}

				if (sortIndex != value) {
					sortIndex = value;
					sortDirection = SortDirection.Ascending;
				} else {
					sortDirection = sortDirection == SortDirection.Ascending ? SortDirection.Descending : SortDirection.Ascending;
				}
			}
		}

		private SortDirection sortDirection;

		public SortDirection SortDirection {
			get { return sortDirection; }
			set { sortDirection = value; }
		}

		private List<WizRecordListColumn> items;
		private WizRecordList parent;

		/// <summary>
		/// A column already present is not added twice; its existing index is returned and no
		/// redraw happens.
		/// </summary>
		public int Add(WizRecordListColumn value) {
			int index = items.IndexOf(value);
			if (index > -1) {
				return index;
			}

			items.Add(value);
			parent.Invalidate();

			return items.Count - 1;
		}

		/// <summary>
		/// Unlike Add, this does not skip columns that are already present.
		/// </summary>
		public void AddRange(WizRecordListColumn[] items) {
			this.items.AddRange(items);
			parent.Invalidate();
		}

		public void Clear() {
			items.Clear();
			parent.Invalidate();
		}

		public bool Contains(WizRecordListColumn value) {
			return items.Contains(value);
		}

		public int IndexOf(WizRecordListColumn value) {
			return items.IndexOf(value);
		}

		public void Remove(WizRecordListColumn value) {
			items.Remove(value);
			parent.Invalidate();
		}

		public void RemoveAt(int index) {
			items.RemoveAt(index);
			parent.Invalidate();
		}

		public WizRecordListColumn this[int index] {
			get { return items[index]; }
			set { items[index] = value; }
		}

		public int Count {
			get { return items.Count; }
		}

		public WizRecordListColumnCollection(WizRecordList parent) {
			if (parent == null) {
				throw new ArgumentNullException("parent");
			}

			items = new List<WizRecordListColumn>();
			this.parent = parent;
		}

		public IEnumerator<WizRecordListColumn> GetEnumerator() {
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return items.GetEnumerator();
		}

		public void Swap(int index1, int index2) {
			if (index1 == index2 || index1 < 0 || index2 < 0 || index1 >= Count || index2 >= Count) {
				return;
			}

			int x1 = Math.Min(index1, index2);
			int x2 = Math.Max(index1, index2);

			WizRecordListColumn column1 = items[x1];
			WizRecordListColumn column2 = items[x2];

			// Both columns are taken out first and then reinserted, lower index first, so each
			// Insert lands at its original position. For example, swapping 1 and 3 in [A,B,C,D]
			// yields [A,D,C,B].
			items.Remove(column2);
			items.Remove(column1);

			items.Insert(x1, column2);
			items.Insert(x2, column1);

			// If the sorted column was one of the two swapped, the sort index follows it to its
			// new position.
			if (sortIndex == index1) {
				sortIndex = index2;
			} else if (sortIndex == index2) {
				sortIndex = index1;
			}
		}

		public WizRecordListColumn ColumnByName(string name) {
			if (string.IsNullOrEmpty(name) || Count == 0) {
				return null;
			}

			foreach (WizRecordListColumn column in this) {
				if (column.Name == name) {
					return column;
				}
			}

			return null;
		}

		public WizRecordListColumn[] ToArray() {
			return items.ToArray();
		}
	}
}
