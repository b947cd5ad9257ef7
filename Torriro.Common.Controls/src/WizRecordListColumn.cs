/*
 * Describes one column of a record list: header text, alignment, ordinal, name and a rectangle
 * whose X and Width give its horizontal placement. The two-argument-plus constructors place the
 * column at X 0 with zero height and fill in a default name when none is given.
 */
using System.Drawing;

namespace Torriro.Common.Controls {
	public class WizRecordListColumn {
		private Rectangle bounds;

		public Rectangle Bounds {
			get { return bounds; }
			set { bounds = value; }
		}

		private StringAlignment alignment;

		public StringAlignment Alignment {
			get { return alignment; }
			set { alignment = value; }
		}

		/// <summary>
		/// Width and X read and write the fields of the stored bounds rectangle directly. Callers
		/// can therefore move or resize the column without replacing Bounds.
		/// </summary>
		public int Width {
			get { return bounds.Width; }
			set { bounds.Width = value; }
		}

		public int X {
			get { return bounds.X; }
			set { bounds.X = value; }
		}

		private string text = string.Empty;

		public string Text {
			get { return text; }
			set { text = value; }
		}

		private int ordinal = -1;

		public int Ordinal {
			get { return ordinal; }
			set { ordinal = value; }
		}

		private string name;

		public string Name {
			get { return name; }
			set { name = value; }
		}

		public WizRecordListColumn() { }

		public WizRecordListColumn(int width, string text, int ordinal, StringAlignment alignment, string name) : this() {
			bounds = new Rectangle(0, 0, width, 0);
			this.text = text;
			this.ordinal = ordinal;
			this.alignment = alignment;
			// A null or empty name falls back to a generated one. For example, ordinal 2 gives
			// "wizRecordListColumn2".
			this.name = !string.IsNullOrEmpty(name) ? name : "wizRecordListColumn" + ordinal;
		}

		public WizRecordListColumn(int width, string text, int ordinal, StringAlignment alignment) : this(width, text, ordinal, alignment, string.Empty) { }

		public override string ToString() {
			return text;
		}
	}
}
