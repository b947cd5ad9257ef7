/*
 * Tracks selected row indexes of a WizRecordList, following Ctrl-click and Shift-range
 * conventions. lastSelected holds the from/to pair that the next range selection extends. Every
 * change that alters the selection calls OnSelectionChanged on the owner. Update does not, and
 * neither does the indexer setter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Torriro.Common.Controls {
	public class WizRecordListSelectedIndexCollection : IEnumerable<int> {
		private List<int> selection;
		private WizRecordList parent;
		private int[] lastSelected;

		public WizRecordListSelectedIndexCollection(WizRecordList parent) {
			if (parent == null) {
				throw new ArgumentNullException("parent");
			}

			selection = new List<int>();
			this.parent = parent;
		}

		public int Add(int value) {
			// Only Control alone counts as the modifier; Control combined with Shift or Alt
			// compares unequal.
			return Add(value, Control.ModifierKeys == Keys.Control);
		}

		public int Add(int value, bool isModifierOn) {
			// Without multi-select, each add replaces the whole selection.
			if (!parent.MultiSelect) {
				selection.Clear();
				selection.Add(value);
			}
			else {
				int index = selection.IndexOf(value);

				bool keyIsDown = isModifierOn;

				// With the modifier held, clicking a selected index deselects it and returns -1.
				// lastSelected is left unchanged.
				if (index >= 0 && keyIsDown) {
					selection.Remove(value);
					parent.OnSelectionChanged();
					return -1;
				}

				if (!keyIsDown) {
					selection.Clear();
				}

				selection.Add(value);
			}

			// The anchor becomes the just-added index at both ends, e.g. {7,7}.
			int lastItemIndex = selection[selection.Count - 1];
			lastSelected = new int[] { lastItemIndex, lastItemIndex };

			parent.OnSelectionChanged();

			return selection.Count - 1;
		}

		public int AddRange(int value) {
			int fromIndex, toIndex;

			if (lastSelected != null) {
				// With anchor {5,5}, a value of 2 selects 2 to 5 and a value of 8 selects 5 to 8.
				// After {2,5}, a value of 7 selects 2 to 7, because only the range's start is
				// kept. With no anchor the range starts at 0.
				if (value < lastSelected[1]) {
					fromIndex = value;
					toIndex = lastSelected[1];
				}
				else {
					fromIndex = lastSelected[0];
					toIndex = value;
				}
			}
			else {
				fromIndex = 0;
				toIndex = value;
			}

			// The range replaces the whole selection, including any Ctrl-added indexes.
			selection.Clear();
			for (int i = fromIndex; i <= toIndex; i++) {
				selection.Add(i);
			}

			lastSelected = new int[] { fromIndex, toIndex };

			parent.OnSelectionChanged();

			return selection.Count - 1;
		}

		public void Clear() {
			int lastCount = selection.Count;

			selection.Clear();
			lastSelected = null;

			// The change event fires only if something was actually selected before.
			if (lastCount > 0) {
				parent.OnSelectionChanged();
			}
		}

		public bool Contains(int value) {
			return selection.Contains(value);
		}

		public int IndexOf(int value) {
			return selection.IndexOf(value);
		}

		public void Remove(int value) {
			if (selection.Contains(value)) {
				selection.Remove(value);
				parent.OnSelectionChanged();
			}
		}

		/// <summary>
		/// Shifts every selected index at or after insertIndex up by one so the selection stays on
		/// the same rows after a row is inserted. For example, with [2,5] and an insertIndex of 3
		/// the selection becomes [2,6].
		/// </summary>
		public void Update(int insertIndex) {
			for (int i = 0; i < Count; i++) {
				if (this[i] >= insertIndex) {
					this[i]++;
				}
			}
		}

		public int this[int index] {
			get { return selection[index]; }
			set { selection[index] = value; }
		}

		public int Count {
			get { return selection.Count; }
		}

		#region GetEnumerator

		public IEnumerator GetEnumerator() {
			return selection.GetEnumerator();
		}

		#endregion

		#region IEnumerable<int> Members

		IEnumerator<int> IEnumerable<int>.GetEnumerator() {
			return selection.GetEnumerator();
		}

		#endregion
	}
}
