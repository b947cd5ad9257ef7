/*
 * Event handler type and argument class that carry a single record list item, which is null when
 * the parameterless constructor is used.
 */
using System;

namespace Torriro.Common.Controls {
	public delegate void WizRecordListItemEventHandler(object sender, WizRecordListItemEventArgs e);

	public class WizRecordListItemEventArgs : EventArgs {
		private WizRecordListItem item;

		public WizRecordListItemEventArgs() {
		}

		public WizRecordListItemEventArgs(WizRecordListItem item) {
			this.item = item;
		}

		public WizRecordListItem Item {
			get { return item; }
		}
	}
}
