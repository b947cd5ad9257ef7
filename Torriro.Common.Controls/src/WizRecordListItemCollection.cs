/*
 * Stores the rows of a WizRecordList and asks the list to redraw after each change to membership.
 * Adding and inserting are internal, so only code in this assembly can add rows. Sorting reorders
 * the rows through the parent's comparer.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Torriro.Common.Controls {
	public class WizRecordListItemCollection : IEnumerable<WizRecordListItem> {
		private List<WizRecordListItem> items;
		private WizRecordList parent;

		public WizRecordListItemCollection(WizRecordList parent) {
			if (parent == null) {
				throw new ArgumentNullException("parent");
			}

			items = new List<WizRecordListItem>();
			this.parent = parent;
		}

		/// <summary>
		/// Adding an item already present returns its current index without redrawing.
		/// </summary>
		internal int Add(WizRecordListItem value) {
			int index = items.IndexOf(value);
			if (index > -1) {
				return index;
			}

			items.Add(value);
			parent.Invalidate();

			return items.Count - 1;
		}

		internal void AddRange(WizRecordListItem[] items) {
			this.items.AddRange(items);
			parent.Invalidate();
		}

		/// <summary>
		/// Insert, like AddRange, does not check for duplicates.
		/// </summary>
		internal void Insert(int index, WizRecordListItem item) {
			items.Insert(index, item);
			parent.Invalidate();
		}

		public void Clear() {
			items.Clear();
			parent.Invalidate();
		}

		public bool Contains(WizRecordListItem value) {
			return items.Contains(value);
		}

		public int IndexOf(WizRecordListItem value) {
			return items.IndexOf(value);
		}

		public void Remove(WizRecordListItem value) {
			items.Remove(value);
			parent.Invalidate();
		}

		public void RemoveAt(int index) {
			items.RemoveAt(index);
			parent.Invalidate();
		}

		public WizRecordListItem this[int index] {
			get {
				// An index of -1 or one past the end returns null rather than throwing. Other
				// negative indexes still throw from List.
				if (index == -1 || index >= items.Count) {
					return null;
				}

				return items[index];
			}
			set { items[index] = value; }
		}

		public int Count {
			get { return items.Count; }
		}

		#region IEnumerable<WizRecordListItem> Members

		public IEnumerator<WizRecordListItem> GetEnumerator() {
			return items.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator() {
			return items.GetEnumerator();
		}

		#endregion

		/// <summary>
		/// The column index is clamped to at least 0, and the direction applied, only when the
		/// parent's comparer is a WizRecordListComparer. Any other comparer is used as it is. No
		/// redraw is requested here.
		/// </summary>
		public void Sort(int columnIndex, SortDirection sortDirection) {
			if (parent.Comparer is WizRecordListComparer) {
				(parent.Comparer as WizRecordListComparer).ColumnIndex = Math.Max(columnIndex, 0);
				(parent.Comparer as WizRecordListComparer).Direction = sortDirection;
			}

			items.Sort(parent.Comparer);
		}
	}
}
