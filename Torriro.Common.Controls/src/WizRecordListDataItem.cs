/*
 * Pairs a sortable value with the text shown for it in a record list cell. The typed constructors
 * derive the text from the value.
 */
using System;

namespace Torriro.Common.Controls {
	public struct WizRecordListDataItem {
		private IComparable data;

		public IComparable Data {
			get { return data; }
			set { data = value; }
		}

		private string text;

		public string Text {
			get { return text; }
			set { text = value; }
		}

		public WizRecordListDataItem(IComparable data, string text) {
			this.data = data;
			this.text = text;
		}

		public WizRecordListDataItem(string data) {
			this.data = data;
			text = data;
		}

		public WizRecordListDataItem(int data) {
			this.data = data;
			text = data.ToString();
		}

		public WizRecordListDataItem(DateTime? date) {
			data = date;
			// A null date gives empty text and a null Data, which the comparer places among null
			// values.
			text = date.HasValue ? date.Value.ToShortDateString() : string.Empty;
		}

		public WizRecordListDataItem(decimal data) {
			this.data = data;
			// The text has two decimals and group separators from the current culture, e.g. 1234.5
			// shows as "1,234.50" in an English culture.
			text = data.ToString("#,##0.00");
		}

		public WizRecordListDataItem(float data) {
			this.data = data;
			// Up to four decimals, with trailing zeros dropped: 2.5f shows as "2.5" and 1.23456f
			// as "1.2346".
			text = data.ToString("0.####");
		}

		public WizRecordListDataItem(float data, string text) {
			this.data = data;
			this.text = text;
		}
	}
}
