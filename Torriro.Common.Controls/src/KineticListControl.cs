using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
	/// <summary>
	/// Control for displaying a scrollable list of items. Scrolling supports
	/// momentum that rapidly decreases as the list is released or as items
	/// reach the end of the list.
	/// </summary>
	public class KineticListControl: UserControl
	{
		/// <summary>Orientation of layout</summary>
		public enum KineticListLayout { Vertical, Horizontal, VerticalScroll = Vertical }

		protected int maxVelocity = 15;
		protected List<IKineticListItem> items;
		protected int itemWidth = 180;
		protected int itemHeight = 60;
		protected int velocity;
		private KineticListLayout layoutStyle;

		/// <summary>Index of the first visible item (for Vertical layout) or the
		/// first partially visible item (for Horizontal layout)</summary>
		protected int offset;
		protected bool updating;
		protected Bitmap backBufferBitmap;
		protected Graphics backBuffer;
		protected bool multiSelect;

		protected Point mouseDown = new Point(-1, -1);
		private Point mousePrev = new Point(-1, -1);
		private Timer timer = new Timer();
		private int timerCount;

		/// <summary>Gets the item with the specified index</summary>
		/// <param name="index">Index of an item</param>
		/// <returns>The item, if an item is found at the given index, otherwise null</returns>
		public IKineticListItem this[int index]
		{
			get
			{
				if (index < 0 || index >= items.Count)
					return null;

				return items[index];
			}
		}

		/// <summary>Returns an enumeration of all the items</summary>
		public IEnumerable<IKineticListItem> Items { get { return items; } }

		/// <summary>Returns the index of an item</summary>
		/// <param name="item">The item to search for</param>
		/// <returns>An integer index</returns>
		public int IndexOf(IKineticListItem item)
		{
			return items.IndexOf(item);
		}

		/// <summary>Gets the number of items</summary>
		public int Count { get { return items.Count; } }

		/// <summary>
		/// Gets or sets the maximum scroll velocity
		/// </summary>
		public int MaxVelocity
		{
			get { return maxVelocity; }
			set { maxVelocity = value; }
		}

		/// <summary>
		/// Gets or sets the width of each item in the list (when laid out horizontally)
		/// </summary>
		public int ItemWidth
		{
			get { return itemWidth; }
			set { itemWidth = value; Reset(); }
		}

		/// <summary>
		/// Gets or sets the height of each item in the list (when laid out vertically)
		/// </summary>
		public int ItemHeight
		{
			get { return itemHeight; }
			set { itemHeight = value; Reset(); }
		}

		/// <summary>
		/// Gets or sets the layout style for the list
		/// </summary>
		public KineticListLayout LayoutStyle
		{
			get { return layoutStyle; }
			set { layoutStyle = value; }
		}

		/// <summary>
		/// Gets an array of indices of the currently selected items
		/// </summary>
		public int[] SelectedIndices
		{
			get
			{
				List<int> indices = new List<int>();
				for (int i = 0; i < items.Count; i++)
					if (items[i].Selected)
						indices.Add(i);

				return indices.ToArray();
			}
		}

		/// <summary>Gets a list of selected items</summary>
		public List<IKineticListItem> SelectedItems
		{
			get
			{
				List<IKineticListItem> selected = new List<IKineticListItem>();
				foreach (IKineticListItem item in items)
					if (item.Selected) selected.Add(item);
				return selected;
			}
		}

		/// <summary>Gets whether any items are currently selected</summary>
		public bool HasSelectedItems
		{
			get
			{
				bool anySelected = false;
				foreach (IKineticListItem item in items)
					if (item.Selected)
					{
						anySelected = true;
						break;
					}
				return anySelected;
			}
		}

		/// <summary>Gets or sets whether the list allows multiple items to be selected</summary>
		public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; } }

		/// <summary>Occurs after the selection has changed</summary>
		public event EventHandler SelectionChanged;
		/// <summary>Occurs after an item is clicked</summary>
		public event EventHandler ItemClicked;

		/// <summary>Creates an instance</summary>
		public KineticListControl()
		{
			DoubleBuffered = true;

			CreateBackBuffer();

			this.items = new List<IKineticListItem>();

			// configure the timer
			timer.Interval = 10;
			timer.Tick += new EventHandler(timer_Tick);
		}

		/// <summary>Releases back buffer and resources</summary>
		protected override void Dispose(bool disposing)
		{
			CleanupBackBuffer();
			timer.Enabled = false;
			base.Dispose(disposing);
		}

		/// <summary>Event handler for when the control loses focus</summary>
		/// <param name="e">Event arguments</param>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		#region Properties
		/// <summary>Gets whether the list is currently scrolling</summary>
		public bool IsScrolling { get { return velocity != 0; } }
		/// <summary>Gets the rendering bounds of the list</summary>
		protected virtual Rectangle renderBounds { get { return new Rectangle(10, 10, Width - 20, Height - 20); } }
		/// <summary>Gets the maximum offset</summary>
		protected int maxOffset
		{
			get
			{
				// for horizontal layout, we should consider the total width of the items, for vertical, total height
				return layoutStyle == KineticListLayout.Vertical ? Math.Max(items.Count * ItemHeight - renderBounds.Height + 1, 0) : Math.Max(items.Count * ItemWidth - renderBounds.Width + 1, 0);
			}
		}
		#endregion

		#region List Modification
		/// <summary>
		/// Adds an item to the list
		/// </summary>
		/// <param name="text">Text of item</param>
		/// <param name="value">Value of item</param>
		public void AddItem(string text, object value)
		{
			KineticListItem item = new KineticListItem(this, text, value);
			AddItem(item);
		}

		/// <summary>
		/// Add an item to the list
		/// </summary>
		/// <param name="item">A KineticListItem object</param>
		public void AddItem(IKineticListItem item)
		{
			item.Parent = this;
			// AddItem sets Bounds here, but InsertItem does not; both rely on Reset recomputing
			// every item's bounds afterwards.
			item.Bounds = ItemBounds(items.Count);
			items.Add(item);

			Reset();
		}

		/// <summary>
		/// Removes an item from the list
		/// </summary>
		/// <param name="item">Item to remove</param>
		public void RemoveItem(IKineticListItem item)
		{
			if (items.Contains(item))
				items.Remove(item);

			Reset();
		}

		/// <summary>
		/// Insert an item at a particular index
		/// </summary>
		/// <param name="index">Zero-based index</param>
		/// <param name="item">A KineticListItem object</param>
		public void InsertItem(int index, IKineticListItem item)
		{
			items.Insert(index, item);
			Reset();
		}

		/// <summary>
		/// Clear all list items
		/// </summary>
		public void ClearItems()
		{
			items.Clear();
			Reset();
			if (SelectionChanged != null)
				SelectionChanged(this, new EventArgs());
		}
		#endregion

		#region Interaction

		/// <summary>
		/// Invalidate a region of the parent list to update display
		/// </summary>
		/// <param name="item">The parent KineticListItem to update</param>
		public void Invalidate(IKineticListItem item)
		{
			// get bounds of region
			Rectangle itemBounds = item.Bounds;
			// Shifts along the scroll axis of the current layout to get the on-screen position.
			if (layoutStyle == KineticListLayout.Vertical)
				itemBounds.Offset(0, -offset);
			else
				itemBounds.Offset(-offset, 0);

			// only invalidate if visible
			if (ClientRectangle.IntersectsWith(itemBounds))
				Invalidate(itemBounds);
		}

		/// <summary>Begins updating list</summary>
		public void BeginUpdate()
		{
			updating = true;
		}

		/// <summary>Ends updating list</summary>
		public void EndUpdate()
		{
			updating = false;
			Reset();
		}

		/// <summary>Event handler for when the control is resized</summary>
		/// <param name="e">Event arguments</param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// update back buffer
			CreateBackBuffer();

			// force redraw
			Reset();
		}

		/// <summary>
		/// Event handler for timer, update scroll position
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event arguments</param>
		void timer_Tick(object sender, EventArgs e)
		{
			// if not currently capturing (being dragged) and we're actively scrolling
			if (!this.Capture && IsScrolling)
			{
				// update scroll state
				offset += velocity;
				// Clipping at either end also zeroes velocity, so momentum stops dead at the first
				// or last item instead of easing out.
				ClipScrollPosition();

				// continue slowing down
				if (++timerCount % 10 == 0)
				{
					if (velocity < 0)
						velocity++;
					else if (velocity > 0)
						velocity--;
				}

				// end
				if (velocity == 0)
					timer.Enabled = false;

				// refresh
				Invalidate();
			}
		}
		#endregion

		#region Painting
		/// <summary>Event handler for when background needs to be drawn</summary>
		/// <param name="e">Event arguments</param>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// skip drawing background, so we only use full double buffered updates
		}

		/// <summary>Event handler for when control should be painted</summary>
		/// <param name="e">Event arguments</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (backBuffer == null)
			{
				base.OnPaint(e);
				return;
			}

			// clear back buffer
			backBuffer.Clear(BackColor);

			// set clip region
			backBuffer.Clip = new Region(renderBounds);

			// determine starting index
			int firstIndex = (layoutStyle == KineticListLayout.Vertical) ? FindIndex(renderBounds.Top) : FindIndex(renderBounds.Left);

			// render list of items
			if (firstIndex > -1)
				for (int i = firstIndex; i < items.Count; i++)
				{
					IKineticListItem item = this[i];
					if (item != null)
					{
						// calculate the display bounds of the item with offset
						Rectangle bounds = item.Bounds;
						if (layoutStyle == KineticListLayout.Vertical)
							bounds.Offset(0, -offset);
						else
							bounds.Offset(-offset, 0);

						// stop if we've reached the end
						if (!ClientRectangle.IntersectsWith(bounds))
							break;

						// render the item
						RenderItem(item, backBuffer, bounds);

						// draw border
						using (Pen pen = new Pen(ForeColor))
						{
							if (layoutStyle == KineticListLayout.Vertical)
							{
								backBuffer.DrawLine(pen, bounds.Left, bounds.Top, bounds.Right, bounds.Top);
								backBuffer.DrawLine(pen, bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom);
							}
							else
							{
								backBuffer.DrawLine(pen, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
								backBuffer.DrawLine(pen, bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
							}
						}
					}
				}

			// paint back buffer to screen
			e.Graphics.DrawImage(backBufferBitmap, 0, 0);

			// border
			e.Graphics.DrawRectangle(new Pen(Brushes.Black), new Rectangle(0, 0, Width - 1, Height - 1));

			// draw scroll bar
			if (IsScrolling || Capture)
				RenderScrollbar(e.Graphics);
		}

		/// <summary>Renders the scroll bar indicator</summary>
		/// <param name="g">Graphics object</param>
		protected virtual void RenderScrollbar(Graphics g)
		{
			int margin = 3;

			int length = (layoutStyle == KineticListLayout.Vertical) ? Height - margin * 2 : Width - margin * 2;
			// Count of whole items the bar track can show; when it exceeds the item total there is
			// nothing to scroll and no bar is drawn.
			int count = (layoutStyle == KineticListLayout.Vertical) ? length / itemHeight : length / itemWidth;
			if (count > items.Count)
				return;

			// The thumb length is the visible share of the track, but never under 12 pixels so it
			// stays grabbable. Example: track 294, 20 items, 4 visible gives 294 / 20 * 4 = 58.8,
			// rounded to 59.
			int barLength = Convert.ToInt32(Math.Max(((float) length / items.Count) * count, 12));
			// Divides by maxOffset, which is zero when all items fit; the thumb then stays at the
			// start of the track.
			float barPos = maxOffset > 0 ? ((((float) length - barLength) / maxOffset) * offset) : 0;

			if (layoutStyle == KineticListLayout.Vertical)
			{
				g.DrawLine(new Pen(Color.FromArgb(60, 0, 0, 0), 4), Width - 5, margin, Width - 5, Height - margin - 1);
				g.DrawLine(new Pen(Color.FromArgb(160, 0, 0, 0), 4), (Width - 5), barPos + margin, (Width - 5), barPos + barLength + margin - 1);
			}
			else
			{
				g.DrawLine(new Pen(Color.FromArgb(60, 0, 0, 0), 4), margin, Height - 5, Width - margin - 1, Height - 5);
				g.DrawLine(new Pen(Color.FromArgb(160, 0, 0, 0), 4), barPos + margin, (Height - 5), barPos + barLength + margin - 1, (Height - 5));
			}
		}

		/// <summary>Renders an item</summary>
		/// <param name="item">Item to render</param>
		/// <param name="g">Graphics object</param>
		/// <param name="bounds">Bounds of item rectangle</param>
		protected virtual void RenderItem(IKineticListItem item, Graphics g, Rectangle bounds)
		{
			// draw selection highlight
			if (item.Selected)
				g.FillRectangle(Brushes.Gainsboro, bounds);

			if (!String.IsNullOrEmpty(item.Text))
				using (SolidBrush brush = new SolidBrush(this.ForeColor))
				{
					Rectangle tr = new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height);
					tr.Offset(1, 1);
					tr.Width--;
					tr.Height--;

					Font font = new Font(this.Font, item.Selected ? FontStyle.Bold : FontStyle.Regular);
					g.DrawString(item.Text, font, brush, tr, StringFormat.GenericDefault);
				}
		}
		#endregion

		#region Mouse Handling
		/// <summary>Event handler for mouse down event</summary>
		/// <param name="e">Event arguments</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Capture = true;
			Focus();

			mouseDown.X = e.X;
			mouseDown.Y = e.Y;
			mousePrev = mouseDown;
		}

		/// <summary>Event handler for mouse move event</summary>
		/// <param name="e">Event arguments</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (e.Button == MouseButtons.Left)
			{
				Point p = new Point(e.X, e.Y);
				// Delta comes from the previous move event, not the press point, so velocity
				// reflects only the latest motion.
				int delta = layoutStyle == KineticListLayout.Vertical ? mousePrev.Y - p.Y : mousePrev.X - p.X;

				// update velocity
				// clipping handles large dt values due to stuttering, etc
				velocity = delta / 2;
				ClipVelocity();

				// update position
				offset += delta;
				ClipScrollPosition();

				// redraw
				mousePrev = p;
				Invalidate();
			}
		}

		/// <summary>Event handler for mouse up event</summary>
		/// <param name="e">Event arguments</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			// determine if dragged
			int delta = layoutStyle == KineticListLayout.Vertical ? Math.Abs(e.Y - mouseDown.Y) : Math.Abs(e.X - mouseDown.X);
			int itemSize = layoutStyle == KineticListLayout.Vertical ? itemHeight : itemWidth;
			// Movement shorter than one item counts as a tap, even if the list moved slightly
			// while the pointer was down.
			if (delta < itemSize)
			{
				// determine clicked item
				int index = layoutStyle == KineticListLayout.Vertical ? FindIndex(e.Y) : FindIndex(e.X);
				if (index >= 0 && index < (items.Count))
				{
					AddToItemSelection(items[index]);
					// A tap stops any coasting so the list stays still under the selected item.
					velocity = 0;

					OnItemClicked();
				}
			}
			else
			{
				// enable timer for scroll velocity
				timer.Enabled = true;
			}

			// In case of very rapid clicks...make sure we are back to default mouse positions
			// Observed on a tablet with a ridiculously fast touchscreen calibration and a snappy reflexes.
			mouseDown.X = -1;
			mouseDown.Y = -1;
			Capture = false;
			Invalidate();
		}
		#endregion

		#region Selection
		/// <summary>
		/// Raises the ItemClicked event
		/// </summary>
		protected void OnItemClicked()
		{
			if (ItemClicked != null)
				ItemClicked(this, new EventArgs());
		}

		/// <summary>
		/// Handle an item click event and toggle selected state
		/// </summary>
		/// <param name="item">A previously clicked KineticListItem object</param>
		protected void AddToItemSelection(IKineticListItem item)
		{
			if (item == null)
				throw new ArgumentNullException("item");

			if (!item.Enabled)
				return;

			// toggle selected states – need this call here else
			// AddToSelection could be called by external StateChange handlers later
			// before we do the toggle
			if (!item.Selected)
				AddToSelection(item);
			else if (multiSelect)
				RemoveFromSelection(item);
		}

		/// <summary>
		/// Adds an item to the selected state
		/// </summary>
		/// <param name="item">KineticListItem to add</param>
		public void AddToSelection(IKineticListItem item)
		{
			if (item == null)
				throw new ArgumentNullException("item");

			// clear any existing selection
			if (!multiSelect)
				ClearSelection();

			// set
			item.Selected = true;

			if (SelectionChanged != null)
				SelectionChanged(this, new EventArgs());
		}

		/// <summary>
		/// Removes an item from the selected state
		/// </summary>
		/// <param name="item">KineticListItem to remove</param>
		public void RemoveFromSelection(IKineticListItem item)
		{
			if (item == null)
				throw new ArgumentNullException("item");

			// clear any selection
			item.Selected = false;

			if (SelectionChanged != null)
				SelectionChanged(this, new EventArgs());
		}

		/// <summary>
		/// Clear any existing selection state in the list
		/// </summary>
		public void ClearSelection()
		{
			// clear any existing selection
			bool didClear = false;
			foreach (IKineticListItem item in items)
			{
				if (item.Selected)
					didClear = true;
				item.Selected = false;
			}

			// The event fires only when at least one item actually changed, so clearing an empty
			// selection is silent.
			if (didClear && SelectionChanged != null)
				SelectionChanged(this, new EventArgs());
		}
		#endregion

		#region Utility
		/// <summary>Updates item bounds, call when item size changes</summary>
		protected void UpdateItemBounds()
		{
			for (int i = 0; i < items.Count; i++)
				items[i].Bounds = ItemBounds(i);
		}

		/// <summary>Resets state</summary>
		protected void Reset()
		{
			// While between BeginUpdate and EndUpdate, item bounds are not recomputed; EndUpdate
			// calls Reset to catch up.
			if (updating) return;

			timer.Enabled = false;
			this.Capture = false;

			velocity = 0;
			// Every Reset scrolls back to the top, so resizing, changing item size or adding an
			// item loses the scroll position.
			offset = 0;

			// Bounds are absolute positions in unscrolled space; painting and hit testing subtract
			// offset instead of moving items.
			UpdateItemBounds();
			Invalidate();
		}

		/// <summary>Disposes back buffer</summary>
		void CleanupBackBuffer()
		{
			if (backBufferBitmap != null)
			{
				backBufferBitmap.Dispose();
				backBufferBitmap = null;

				backBuffer.Dispose();
				backBuffer = null;
			}
		}

		/// <summary>Initializes back buffer</summary>
		void CreateBackBuffer()
		{
			CleanupBackBuffer();

			// handle 0 dimension before GDI+ error
			if (Bounds.Width == 0 || Bounds.Height == 0)
				return;

			// create new bitmap
			backBufferBitmap = new Bitmap(Bounds.Width, Bounds.Height);
			backBuffer = Graphics.FromImage(backBufferBitmap);
			backBuffer.SmoothingMode = SmoothingMode.AntiAlias;
		}

		/// <summary>Ensures that the scroll position is between bounds</summary>
		void ClipScrollPosition()
		{
			if (offset < 0)
			{
				offset = 0;
				velocity = 0;
			}
			else if (offset > maxOffset)
			{
				offset = maxOffset;
				velocity = 0;
			}
		}

		/// <summary>Clips velocity to limits</summary>
		void ClipVelocity()
		{
			velocity = Math.Min(velocity, maxVelocity);
			velocity = Math.Max(velocity, -maxVelocity);
		}
		#endregion

		#region Overridable

		/// <summary>Gets the bounds of an item</summary>
		/// <param name="index">Index</param>
		/// <returns>Bounds</returns>
		Rectangle ItemBounds(int index)
		{
			if (layoutStyle == KineticListLayout.Vertical)
				return new Rectangle(renderBounds.Left, renderBounds.Top + itemHeight * index, renderBounds.Width, itemHeight);

			return new Rectangle(renderBounds.Left + itemWidth * index, renderBounds.Top, itemWidth, renderBounds.Height);
		}

		/// <summary>Finds the index of an item</summary>
		/// <param name="target">Target</param>
		/// <returns>Index</returns>
		protected int FindIndex(int target)
		{
			// Converts a client coordinate to an item index by adding the scroll offset. Example:
			// y 130, offset 100, top 10, height 60 gives (130 + 100 - 10) / 60 = 3.
			int index = layoutStyle == KineticListLayout.Vertical ? (target + offset - renderBounds.Top) / itemHeight : (target + offset - renderBounds.Left) / itemWidth;
			if (index < 0 || index >= items.Count)
				return -1;

			return index;
		}

		/// <summary>Adjusts the scroll position to ensure that the given index is visible</summary>
		/// <param name="index">The zero-based index of the item</param>
		public void EnsureVisible(int index)
		{
			if (index < 0 || index >= items.Count)
				return;

			// Uses itemHeight only, so the scroll arithmetic follows the vertical layout.
			int visible = renderBounds.Height / itemHeight;
			int first = offset / itemHeight;
			if (index < first || index > first + visible)
			{
				offset = index * itemHeight;
				ClipScrollPosition();
				Invalidate();
			}
		}
		#endregion
	}
}
