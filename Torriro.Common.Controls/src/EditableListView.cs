/*
 * Lets list view cells be edited in place with one of five editor controls: a text box, a
 * drop-down list, a check box, a radio button or a button. Each editor is created hidden with zero
 * size and added as a child of the list. A mouse down records the item and subitem under the
 * cursor. A later double click moves the editor chosen by that column's Tag over the cell and
 * focuses it. The editors write back into the recorded subitem's text and hide themselves on
 * Enter, Escape or loss of focus, so mouse down must come before the double click.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Torriro.Common.Controls {
	public class EditableListView : WizListView {
		/// <summary>
		/// The subitem last pressed. Every editor handler reads or writes it, so it must be set by
		/// OnListViewMouseDown before any editor is shown.
		/// </summary>
		ListViewItem.ListViewSubItem lsi;
		ListViewItem li;

		public TextBox tb = new TextBox();
		/// <summary>
		/// Public so callers can fill its Items. The shown code adds no entries, so the list starts
		/// out empty.
		/// </summary>
		public ComboBox ddl = new ComboBox();
		public CheckBox cb = new CheckBox();
		public RadioButton rb = new RadioButton();
		public Button bt = new Button();
		
		public EditableListView() {
			this.MouseDown += new MouseEventHandler(OnListViewMouseDown);
			this.DoubleClick += new EventHandler(OnListViewDoubleClick);

			// Zero size and a hidden state keep the child editor invisible until a double click
			// sizes it to a cell.
			tb.Size = new Size(0, 0);
			tb.Location = new Point(0, 0);
			this.Controls.AddRange(new Control[] { tb });
			tb.KeyDown += new KeyEventHandler(tbKeyDown);
			tb.LostFocus += new EventHandler(tbLostFocus);
			tb.TextChanged += new EventHandler(tbTextChanged);
			tb.BorderStyle = BorderStyle.None;
			tb.BackColor = Color.WhiteSmoke;
			tb.Hide();
			tb.Text = "";

			ddl.Size = new Size(0, 0);
			ddl.Location = new Point(0, 0);
			this.Controls.AddRange(new Control[] { ddl });
			ddl.SelectedIndexChanged += new EventHandler(ddlSelectedIndexChanged);
			ddl.KeyPress += new KeyPressEventHandler(ddlKeyPress);
			ddl.LostFocus += new System.EventHandler(ddlLostFocus);
			// DropDownList limits the box to its own entries, so the cell can only receive one of
			// the listed strings.
			ddl.DropDownStyle = ComboBoxStyle.DropDownList;
			ddl.Hide();

			cb.Size = new Size(0, 0);
			cb.Location = new Point(0, 0);
			this.Controls.AddRange(new Control[] { cb });
			cb.KeyPress += new KeyPressEventHandler(cbKeyPress);
			cb.LostFocus += new EventHandler(cbLostFocus);
			cb.Hide();
			cb.Text = "";

			rb.Size = new Size(0, 0);
			rb.Location = new Point(0, 0);
			this.Controls.AddRange(new Control[] { rb });
			rb.KeyPress += new KeyPressEventHandler(rbKeyPress);
			rb.LostFocus += new EventHandler(rbLostFocus);
			rb.Hide();
			rb.Text = "";

			bt.Size = new Size(0, 0);
			bt.Location = new Point(0, 0);
			this.Controls.AddRange(new Control[] { bt });
			bt.KeyPress += new KeyPressEventHandler(btKeyPress);
			bt.LostFocus += new EventHandler(btLostFocus);
			bt.Click += new EventHandler(btClick);
			bt.Font = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			bt.Hide();
			bt.Text = "";
		}

		private void ddlKeyPress(object sender, KeyPressEventArgs e) {
			// Enter and Escape both just hide the list. The cell text was already written by
			// SelectedIndexChanged, so Escape does not undo a change.
			if (e.KeyChar == '\r' || e.KeyChar == (char) 27) {
				ddl.Hide();
			}
		}

		private void ddlSelectedIndexChanged(object sender, EventArgs e) {
			if (ddl.SelectedIndex >= 0) {
				lsi.Text = ddl.Items[ddl.SelectedIndex].ToString();
			}
		}

		private void ddlLostFocus(object sender, EventArgs e) {
			ddl.Hide();
		}

		private void tbKeyDown(object sender, KeyEventArgs e) {
			// Hiding is all that happens here, because tbTextChanged has already copied every
			// keystroke into the subitem.
			if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape) {
				tb.Hide();
			}
		}

		private void tbLostFocus(object sender, EventArgs e) {
			tb.Hide();
		}

		private void tbTextChanged(object sender, EventArgs e) {
			lsi.Text = tb.Text;
		}

		private void cbKeyPress(object sender, KeyPressEventArgs e) {
			// Only Enter and lost focus commit the checked state, written as "True" or "False" by
			// bool.ToString. Escape hides the box without writing.
			if (e.KeyChar == '\r') {
				lsi.Text = cb.Checked.ToString();
				cb.Hide();
			}
			if (e.KeyChar == (char) 27) {
				cb.Hide();
			}
		}

		private void cbLostFocus(object sender, EventArgs e) {
			lsi.Text = cb.Checked.ToString();
			cb.Hide();
		}

		private void rbKeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') {
				lsi.Text = rb.Checked.ToString();
				rb.Hide();
			}
			if (e.KeyChar == (char) 27) {
				rb.Hide();
			}
		}

		private void rbLostFocus(object sender, EventArgs e) {
			lsi.Text = rb.Checked.ToString();
			rb.Hide();
		}

		private void btKeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') {
				lsi.Text = bt.Text;
				bt.Hide();
			}
			if (e.KeyChar == (char) 27) {
				bt.Hide();
			}
		}

		private void btLostFocus(object sender, EventArgs e) {
			bt.Hide();
		}

		private void btClick(object sender, EventArgs e) {
		}

		public void OnListViewDoubleClick(object sender, EventArgs e) {
			// Finds the column whose subitem in the pressed row has the same X and Y as the
			// recorded subitem, which is how the clicked column is identified. Columns with a null
			// Tag are not editable.
			foreach (ColumnHeader ch in Columns) {
				if (ch.Tag != null) {
					if (li.SubItems[ch.Index].Bounds.X == lsi.Bounds.X) {
						if (li.SubItems[ch.Index].Bounds.Y == lsi.Bounds.Y) {
							// A Tag that is not an ItemEditControlType throws on the cast. So does
							// cell text that bool.Parse rejects. Either exception lands in the
							// empty catch, leaving the cell unedited.
							try {
								if ((ItemEditControlType) ch.Tag == ItemEditControlType.DropDownBox) {
									ddl.Size = new Size(lsi.Bounds.Width, lsi.Bounds.Height);
									ddl.Location = new Point(lsi.Bounds.X, lsi.Bounds.Y);
									ddl.Show();
									ddl.Text = lsi.Text;
									ddl.SelectAll();
									ddl.Focus();
								} else if ((ItemEditControlType) ch.Tag == ItemEditControlType.TextBox) {
									// Four pixels less height keeps the borderless text box inside
									// the cell; the button below is made four pixels taller
									// instead.
									tb.Size = new Size(lsi.Bounds.Width, lsi.Bounds.Height - 4);
									tb.Location = new Point(lsi.Bounds.X, lsi.Bounds.Y);
									tb.Show();
									tb.Text = lsi.Text;
									tb.SelectAll();
									tb.Focus();
								} else if ((ItemEditControlType) ch.Tag == ItemEditControlType.CheckBox) {
									cb.Size = new Size(20, 20);
									cb.Location = new Point(lsi.Bounds.X, lsi.Bounds.Y);
									cb.Show();
									// The check box and radio button expect the cell to hold
									// "True" or "False" (case is ignored), as written by their own
									// handlers.
									cb.Checked = bool.Parse(lsi.Text);
									cb.Focus();
								} else if ((ItemEditControlType) ch.Tag == ItemEditControlType.RadioButton) {
									rb.Size = new Size(20, 20);
									rb.Location = new Point(lsi.Bounds.X, lsi.Bounds.Y);
									rb.Show();
									rb.Checked = bool.Parse(lsi.Text);
									rb.Focus();
								} else if ((ItemEditControlType) ch.Tag == ItemEditControlType.Button) {
									bt.Size = new Size(lsi.Bounds.Width, lsi.Bounds.Height + 4);
									bt.Location = new Point(lsi.Bounds.X, lsi.Bounds.Y);
									bt.Text = lsi.Text;
									bt.Show();
									bt.Focus();
								}
							}
							catch {
							}
						}
					}
				}
			}
		}

		public void OnListViewMouseDown(object sender, MouseEventArgs e) {
			// GetItemAt returns null outside any item, so the previous li and lsi stay in place.
			li = GetItemAt(e.X, e.Y);
			if (li != null) {
				lsi = li.GetSubItemAt(e.X, e.Y);
			}
		}
	}
}
