		using System;
		using System.Collections.Generic;
		using System.Drawing;
		using System.Drawing.Imaging;
		using System.Windows.Forms;

		using Torriro.Common;
		using Torriro.Common.Controls;
using Torriro.Common.Core;

namespace Torriro.CutEngine.UI {
	/// <summary>
	/// Provides a scrollable view of queued items.
	/// </summary>
	public class QueueListControl : KineticListControl {
		#region Fields

		private int radius = 10;
		private Brush fontColorNormal = Brushes.Black;
		private Brush fontColorSuppressed = new SolidBrush(Color.FromArgb(60, 60, 60));
		private SolidBrush fillColorFocused = new SolidBrush(Color.FromArgb(64, 64, 192));
		private StringFormat leftFormat = new StringFormat(StringFormatFlags.NoWrap);
		private StringFormat rightFormat = new StringFormat(StringFormatFlags.NoWrap);
		private bool condensedOutput;
		private VScrollBar scrollbar;
		private bool flatMode;

		bool backgroundImageBuilt;
		private float fontHeight = 12;
		private Font boldFont;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Class constructor.
		/// </summary>
		public QueueListControl() {
			this.leftFormat.Trimming = StringTrimming.EllipsisCharacter;
			this.rightFormat.Alignment = StringAlignment.Far;
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Gets or sets the radius.
		/// </summary>
		/// <value>The radius.</value>
		public int Radius
		{
			get { return radius; }
			set {
				// Negative radii are stored as 0.
				radius = Math.Max(value, 0);
				Invalidate();
			}
		}

		/// <summary>
		/// Gets the offset.
		/// </summary>
		/// <value>The offset.</value>
		public int Offset {
			get { return offset; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether [condensed output].
		/// </summary>
		/// <value><c>true</c> if [condensed output]; otherwise, <c>false</c>.</value>
		public bool CondensedOutput {
			get { return condensedOutput; }
			set {
				condensedOutput = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether [flat mode].
		/// </summary>
		/// <value><c>true</c> if [flat mode]; otherwise, <c>false</c>.</value>
		public bool FlatMode {
			get { return flatMode; }
			set {
				flatMode = value;
				// either create the scrollbar or remove it
				if (flatMode && scrollbar == null) {
					scrollbar = new VScrollBar();
					scrollbar.Visible = true;
					scrollbar.Scroll += new ScrollEventHandler(scrollbar_Scroll);
					this.Controls.Add(scrollbar);
					// Called after the bar is added so its bounds and range match the current item
					// count.
					SetupFlatScroll();
				}
				else if (!flatMode && scrollbar != null) {
					this.Controls.Remove(scrollbar);
					// Disposing and nulling the bar sends renderBounds and the wheel handler back
					// to the kinetic behaviour.
					scrollbar.Dispose();
					scrollbar = null;
				}
				Invalidate();
			}
		}

		/// <summary>
		/// Gets the bounds of the content portion of the control.
		/// </summary>
		/// <value>The render bounds.</value>
		protected override Rectangle renderBounds {
			get {
				// The scrollbar is never null here because the FlatMode setter creates it. Its
				// width is only reserved while Maximum > 0, and SetupFlatScroll zeroes Maximum
				// when all rows fit.
				if (flatMode)
					return new Rectangle(0, 0, this.Width - (scrollbar.Maximum > 0 ? scrollbar.Width : 0), this.Height);
				else
					return base.renderBounds;
			}
		}

		#endregion Properties

		#region Methods

		// Protected Methods

		/// <summary>
		/// Resizes the control
		/// </summary>
		/// <param name="e">The EventArgs</param>
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			BuildBackgroundImage();
			SetupFlatScroll();
		}

		/// <summary>
		/// Sets up the flat scroll style scrollbar.
		/// </summary>
		private void SetupFlatScroll() {
			// give the scrollbar some bounds and toggle its visibility
			if (scrollbar == null)
				return;
			// The bar is only needed when the rows are taller than the control. Hidden, it has
			// Value and Maximum at 0, and renderBounds and OnMouseWheel treat that as "nothing to
			// scroll".
			if (items.Count * itemHeight < Height) {
				// hide the scrollbar and reset it
				scrollbar.Visible = false;
				scrollbar.Value = 0;
				scrollbar.Maximum = 0;
			}
			else {
				// setup the scrollbar
				scrollbar.Visible = true;
				scrollbar.SetBounds(Width - scrollbar.Width - 1, 1, scrollbar.Width, Height - 2);
				// A WinForms scrollbar can only reach Maximum - LargeChange + 1, so LargeChange is
				// added back. Example: 20 rows of 40 px, Height 300 and LargeChange 10 give
				// Maximum 510, so Value can reach 501.
				scrollbar.Maximum = items.Count * itemHeight - Height + scrollbar.LargeChange;
			}
		}

		/// <summary>
		/// Handles the Scroll event of the scrollbar control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.ScrollEventArgs"/> instance containing the event data.</param>
		private void scrollbar_Scroll(object sender, ScrollEventArgs e) {
			// The offset follows the bar directly. The wheel handler writes the offset back into
			// the bar, which keeps the two in step.
			offset = e.NewValue;
			OnScroll(e);
			Invalidate();
		}

		/// <summary>
		/// Clears the back buffer to the background color.
		/// </summary>
		private void BuildBackgroundImage() {
			if (backBuffer == null)
				return;

			backgroundImageBuilt = true;
			backBuffer.Clear(this.BackColor);
			return;
		}

		/// <summary>
		/// Recursively probes the parent chain to get the topmost container node.
		/// </summary>
		/// <param name="control">The control.</param>
		/// <returns></returns>
		private Control GetTopmostParent(Control control) {
			// A null control gives null. Otherwise this climbs to the first ancestor that has no
			// Parent.
			if (control == null)
				return control;
			if (control.Parent == null)
				return control;
			return GetTopmostParent(control.Parent);
		}

		/// <summary>
		/// Prevents background painting.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnPaintBackground(PaintEventArgs e) {
			// Everything is drawn from the back buffer in OnPaint, so the default background erase
			// is skipped. The buffer is only cleared once here, before the first build.
			if (!backgroundImageBuilt)
				BuildBackgroundImage();
		    return;
		}

		/// <summary>
		/// Raises the Paint event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnPaint(PaintEventArgs e) {
			if (backBuffer == null) {
				base.OnPaint(e);
				return;
			}

			bool hasSelection = HasSelectedItems;

			// The clip keeps row drawing out of the strip reserved for the flat scrollbar.
			backBuffer.Clip = new Region(renderBounds);
			backBuffer.FillRectangle(new SolidBrush(
				hasSelection ? ColorUtil.Lighten(BackColor, -9) : BackColor), this.renderBounds);

			int firstVisibleIndex = FindIndex(renderBounds.Top);

			if (firstVisibleIndex > -1) { // below 0 means no items in the list
				QueueListItem item;
				Rectangle itemBounds;
				Pen linePen = new Pen(Color.FromArgb(192, 192, 192));

				// The row font height is measured from a localized sample string on every paint,
				// so it follows font and language changes.
				fontHeight = backBuffer.MeasureString(Localization.GetLocaleString(7086), this.Font).Height;
				boldFont = new Font(this.Font, FontStyle.Bold);

				for (int i = firstVisibleIndex; i < items.Count; i++) {
					item = this[i] as QueueListItem;
					if (item == null)
						continue;
					itemBounds = item.Bounds;
					// move the bounds by the negative offset to simulate scrolling opposed to iterating through either every item or only the visible items on scroll
					if (LayoutStyle == KineticListLayout.Vertical)
						itemBounds.Offset(0, -offset);
					else
						itemBounds.Offset(-offset, 0);

					// Rows are laid out in order, so the first row past the client area means
					// every later row is also hidden.
					if (!ClientRectangle.IntersectsWith(itemBounds))
						break;

						RenderLayerItem(item, backBuffer, itemBounds);

					if (LayoutStyle == KineticListLayout.Vertical) {
						backBuffer.DrawLine(linePen, itemBounds.Left, itemBounds.Bottom, itemBounds.Right, itemBounds.Bottom);
						if (item.Selected) { // bottom and top outliners
							Pen pen = new Pen(Color.FromArgb(64, 64, 128));
							backBuffer.DrawLine(pen, itemBounds.Left, itemBounds.Top, itemBounds.Right, itemBounds.Top);
							backBuffer.DrawLine(pen, itemBounds.Left, itemBounds.Bottom, itemBounds.Right, itemBounds.Bottom);
							pen = new Pen(Color.FromArgb(48, Color.Black));
							// These shadow lines fade at alpha 48, 24 and 12, reaching 1 to 3 px
							// beyond the selected row.
							backBuffer.DrawLine(pen, itemBounds.Left, itemBounds.Top - 1, itemBounds.Right, itemBounds.Top - 1);
							backBuffer.DrawLine(pen, itemBounds.Left, itemBounds.Bottom + 1, itemBounds.Right, itemBounds.Bottom + 1);
							pen = new Pen(Color.FromArgb(24, Color.Black));
							backBuffer.DrawLine(pen, itemBounds.Left, itemBounds.Top - 2, itemBounds.Right, itemBounds.Top - 2);
							backBuffer.DrawLine(pen, itemBounds.Left, itemBounds.Bottom + 2, itemBounds.Right, itemBounds.Bottom + 2);
							pen = new Pen(Color.FromArgb(12, Color.Black));
							backBuffer.DrawLine(pen, itemBounds.Left, itemBounds.Top - 3, itemBounds.Right, itemBounds.Top - 3);
							backBuffer.DrawLine(pen, itemBounds.Left, itemBounds.Bottom + 3, itemBounds.Right, itemBounds.Bottom + 3);
						}
					}
					else {
						backBuffer.DrawLine(linePen, itemBounds.Left, itemBounds.Top, itemBounds.Left, itemBounds.Bottom);
						backBuffer.DrawLine(linePen, itemBounds.Right, itemBounds.Top, itemBounds.Right, itemBounds.Bottom);
					}
				}
			}

			e.Graphics.DrawImage(backBufferBitmap, 0, 0);

			// The overlay bar only shows while kinetic scrolling or dragging. Flat mode has a real
			// scrollbar and a frame instead.
			if (IsScrolling || Capture)
				if (!flatMode)
					RenderScrollbar(e.Graphics);
			if (flatMode)
				e.Graphics.DrawRectangle(new Pen(Color.FromArgb(100, 100, 100)), new Rectangle(0, 0, Width - 1, Height - 1));
		}

		/// <summary>
		/// Renders the queue item with its progress bar.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="g">The g.</param>
		/// <param name="bounds">The bounds.</param>
		/// <param name="hasSelection">if set to <c>true</c> [has selection].</param>
		protected void RenderQueueItem(QueueListItem item, Graphics g, Rectangle bounds, bool hasSelection) {
			if (item.Selected)
				g.FillRectangle(Brushes.White, bounds);

			// The progress track is 5 px high, sits 9 px above the row bottom and is inset 4 px on
			// each side.
			g.FillRectangle(Brushes.Gainsboro, new Rectangle(bounds.X + 4, bounds.Bottom - 9, bounds.Width - 8, 5));

			float percent = item.PercentComplete;
			// PercentComplete is used as a fraction, so 1 fills the track. Example: a 200 px row
			// at 0.5 fills 96 px.
			g.FillRectangle(Brushes.DarkGray, new RectangleF(bounds.X + 4, bounds.Bottom - 9, (bounds.Width - 8) * percent, 5));
		}

		/// <summary>
		/// Renders the layer item.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="g">The g.</param>
		/// <param name="bounds">The bounds.</param>
		protected void RenderLayerItem(QueueListItem item, Graphics g, Rectangle bounds) {
			// Fill our selected background
			if (item.Selected) {
				if (this.Focused)
					g.FillRectangle(fillColorFocused, bounds);
				else
					g.FillRectangle(Brushes.Gainsboro, bounds);
			}

			Image thumbImage = null;

			using (Font fontBold = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold)) {
				// The sample sits 5 px in from the row's top-left corner and is sized from the row
				// height. Example: a 60 px row gives a 69 x 51 sample.
				Torriro.Common.PictureFrameRender.DrawMatSample(g, new Rectangle(bounds.Left + 5, bounds.Top + 5, bounds.Height + 9, bounds.Height - 9), fontBold, "", thumbImage, this.BackColor);
			}
		    return;
		}

		/// <summary>
		/// Renders the scroll bar
		/// </summary>
		/// <param name="g">Graphics object.</param>
		protected override void RenderScrollbar(Graphics g) {
			if (items.Count == 0)
				return;

			// The track is inset by at least 3 px from each end, even when Radius is 0.
			int radius = Math.Max(this.radius, 3);
			int pages;
			float good;
			Pen backPen = new Pen(Color.FromArgb(60, 0, 0, 0), 4.0f);
			Pen barPen = new Pen(Color.FromArgb(160, 0, 0, 0), 4.0f);

			if (LayoutStyle == KineticListLayout.Vertical) {
				int height;
				height = Height - radius * 2;
				// This counts how many whole rows fit. If more rows fit than exist, there is
				// nothing to scroll and no bar is drawn.
				pages = height / base.itemHeight;

				if (pages > items.Count)
					return;

				// The thumb length is in proportion to the visible part, with a minimum of 12 px.
				// Example: a 280 px track, 20 rows and 7 pages give a 98 px thumb.
				int middle = Convert.ToInt32(Math.Max((float)height / (float)items.Count * pages, 12));
				// This maps the offset onto the free part of the track. At maxOffset, the thumb
				// ends at the bottom.
				good = ((float)(height - middle) / (float)base.maxOffset * offset);
				g.DrawLine(backPen, Width - 5, radius, Width - 5, Height - radius - 1);
				g.DrawLine(barPen, Width - 5, good + radius, Width - 5, good + middle + radius - 1);
			}
			else {
				int width;
				width = Width - radius * 2;
				pages = width / itemWidth;
				if (pages > items.Count)
					return;
				int middle = Convert.ToInt32(Math.Max((float)width / (float)items.Count * pages, 12));
				good = ((float)(width - middle) / (float)base.maxOffset * offset);
				g.DrawLine(backPen, radius, Height - 5, Width - radius, Height - 5 - 1);
				g.DrawLine(barPen, good + radius, Height - 5, good + middle + radius - 1, Height - 5);
			}
		}

		/// <summary>
		/// Handles the MouseDown event of the Control control.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnMouseDown(MouseEventArgs e) {
			// In flat mode a click only selects; there is no drag scrolling. Setting velocity to 0
			// halts any kinetic motion still running.
			if (flatMode) {
				mouseDown = e.Location;
				if (CanFocus)
					Focus();

				// find the index and select
				int index = (LayoutStyle == KineticListLayout.Vertical ? FindIndex(e.Y) : FindIndex(e.X));
				if (index >= 0 && index < items.Count) {
					AddToItemSelection(items[index]);
					// stop scrolling
					velocity = 0;
					OnItemClicked();
					Invalidate();
				}
			}
			else
				base.OnMouseDown(e);
		}

		/// <summary>
		/// Handles the MouseMove event of the Control control.
		/// </summary>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		protected override void OnMouseMove(MouseEventArgs e) {
			// In flat mode, move and up events are dropped so the base class never starts a drag
			// scroll.
			if (!flatMode)
				base.OnMouseMove(e);
		}

		/// <summary>
		/// Handles the MouseUp event of the Control control.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnMouseUp(MouseEventArgs e) {
			if (!flatMode)
				base.OnMouseUp(e);
		}

		/// <summary>
		/// Handles the MouseWheel event of the control.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnMouseWheel(MouseEventArgs e) {
			// When the rows fit, the hidden bar has Maximum equal to Minimum (both 0), and the
			// wheel does nothing.
			if (scrollbar != null && scrollbar.Maximum == scrollbar.Minimum)
				return;
			// A standard wheel notch of 120 moves 15 px.
			offset -= e.Delta / 8;
			// The offset is kept between 0 and the content size minus the visible size.
			offset = Math.Max(0, LayoutStyle == KineticListLayout.Vertical ? Math.Min(items.Count * itemHeight - Height, offset) : Math.Min(
				items.Count * itemWidth - Width, offset));
			if (scrollbar != null)
				scrollbar.Value = offset;
			Invalidate();
		}
		// Public Methods
		public void UpdateDesignQueueItems()
		{
			// Every item must be a QueueListItem, because the cast throws InvalidCastException for
			// any other IKineticListItem.
			foreach (IKineticListItem item in this.items) {
				((QueueListItem)item).UpdateItemInfo();
			} // end foreach
			// Refresh repaints at once instead of waiting for the next paint message.
			this.Refresh();
		}


		/// <summary>
		/// Pushes the item at the specified index to the top of the queue.
		/// </summary>
		/// <param name="index">The index.</param>
		public void PushToTop(int index) {
			// Any index outside 0..Count-1 is rejected before the list changes.
			if (index < 0 || index >= items.Count)
				throw new ArgumentOutOfRangeException("index");
			IKineticListItem item = items[index];
			// Removing and re-inserting the same instance keeps it in the list once, now at index
			// 0.
			items.Remove(item);
			items.Insert(0, item);
			Reset();
		}


		#endregion Methods
	}
}
