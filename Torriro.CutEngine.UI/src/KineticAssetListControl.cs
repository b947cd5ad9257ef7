/*
 * Shows AssetRec records as rows with a name, Current and Total counters and an optional
 * thumbnail. Each row is painted into the base class's back buffer, which is then copied to the
 * screen in one step. AddItem and InsertItem wrap each record in a KineticAssetListItem, then
 * recompute the flat-mode scrollbar range and the item bounds. In flat mode a real VScrollBar
 * replaces the overlay bar, and the render area narrows to make room for it. Mouse-down is handled
 * here in flat mode: it selects the clicked item, and a right-click can open a Save As menu. That
 * menu raises SaveAs with one shared event-args object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;

namespace Torriro.CutEngine.UI
{
	/// <summary>
	/// Carries an asset and its list item to SaveAs handlers; the parameterless constructor leaves
	/// both fields null until OnMouseDown fills them.
	/// </summary>
	public class KineticAssetListEventArgs : EventArgs
	{
		public AssetRec SavedItem;
		public KineticAssetListItem KALItem;
		public KineticAssetListEventArgs()
			: base()
		{}
		public KineticAssetListEventArgs(AssetRec item, KineticAssetListItem kalItem)
			: base()
		{
			SavedItem = item;
			KALItem = kalItem;
		}
	}
	public class KineticAssetListControl : KineticListControl
	{
		/// <summary>
		/// A single reused instance: every right-click on an item overwrites both fields, and
		/// SaveAs_Clicked passes it unchanged, so handlers see the most recently right-clicked
		/// item.
		/// </summary>
		private KineticAssetListEventArgs KALEventArgs = new KineticAssetListEventArgs();
		#region Private Fields

		/// <summary>
		/// Besides the Radius property, this value sets the overlay scrollbar's end margin, which
		/// RenderScrollbar raises to at least 3.
		/// </summary>
		private int radius = 10;
		
		private Brush fontColorNormal = Brushes.Black;
		/// <summary>
		/// Used for the text of unselected rows while at least one row is selected, so the selected
		/// row stands out.
		/// </summary>
		private Brush fontColorSuppressed = new SolidBrush(Color.FromArgb(60, 60, 60));
		private SolidBrush fillColorFocused = new SolidBrush(Color.FromArgb(64, 64, 192));
		private StringFormat leftFormat = new StringFormat(StringFormatFlags.NoWrap);
		private StringFormat rightFormat = new StringFormat(StringFormatFlags.NoWrap);
		/// <summary>
		/// Starts at 12 but is re-measured on every paint; RenderQueueItem places its second and
		/// third text lines from it.
		/// </summary>
		private float fontHeight = 12;
		/// <summary>
		/// Rebuilt on every paint from the current Font; RenderQueueItem uses it for the title of
		/// selected rows.
		/// </summary>
		private Font boldFont;

		#endregion

		#region Construction

		public KineticAssetListControl()
		{
			// With NoWrap set, a name too long for its box ends in an ellipsis instead of spilling
			// onto a second line.
			leftFormat.Trimming = StringTrimming.EllipsisCharacter;
			rightFormat.Alignment = StringAlignment.Far;
		}

		#endregion

		#region KineticListControl Overrides

		/// <summary>
		/// The buffer clear and the scrollbar range both depend on the control's size, so both are
		/// redone after the base class handles the resize.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			this.BuildBackgroundImage();
			this.SetupFlatScroll();
		}

		#endregion

		#region Public Properties
		private bool condensedOutput = false;

		/// <summary>
		/// Gets or sets the radius of the rounded corner on the most recent queue item.
		/// </summary>
		public int Radius
		{
			get { return this.radius; }
			set
			{
				// Negative values are stored as 0, and the control repaints to show the new value.
				radius = Math.Max(value, 0);

				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets the current offset or "scroll position" of the list control.
		/// </summary>
		public int Offset
		{
			get { return this.offset; }
		}

		public bool CondensedOutput
		{
			get { return condensedOutput; }
			set { condensedOutput = value; }
		}

        #region FLAT MODE
		private VScrollBar scrollbar;
		private bool flatMode;

        /// <summary>
        /// When FlatMode is true, the render area fills the control and a scrollbar is placed on the right
        /// side instead of the default top-right corner.
        /// </summary>
        public bool FlatMode
        {
            get { return flatMode; }
            set
            {
                this.flatMode = value;

                // The scrollbar is created only on the first switch into flat mode; setting true
                // again just repaints.
                if (flatMode && scrollbar == null)
                {
                    scrollbar = new VScrollBar();
                    scrollbar.Visible = true;
                    scrollbar.Scroll += new ScrollEventHandler(scrollbar_Scroll);
                    this.Controls.Add(scrollbar);

                    this.SetupFlatScroll();
                }
                else if (!flatMode && scrollbar != null)
                {
                    // Leaving flat mode detaches and disposes the scrollbar, so the next switch
                    // into flat mode builds a fresh one.
                    this.Controls.Remove(scrollbar);
                    scrollbar.Dispose();
                    scrollbar = null;
                }

                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets the outer bounds of the control in which changes are rendered.
        /// </summary>
        protected override Rectangle renderBounds
        {
            get
            {
                // In flat mode the area is the full height, narrowed by the scrollbar width only
                // when Maximum > 0 (content overflows). For example, Width 300 with a 17-pixel bar
                // gives a width of 283; when everything fits, SetupFlatScroll zeroes Maximum and
                // the full 300 is used.
                if (!flatMode)
                    return base.renderBounds;
                else
                    return new Rectangle(0, 0, this.Width - (scrollbar.Maximum > 0 ?
                       scrollbar.Width : 0), this.Height);
            }
        }

        /// <summary>
        /// Recomputes the scrollbar's visibility, position and pixel range from the item count,
        /// itemHeight and the control height; it does nothing outside flat mode.
        /// </summary>
        private void SetupFlatScroll()
        {
            if (scrollbar == null)
                return;

            // When all rows fit, the bar is hidden and its Value and Maximum are zeroed, so
            // renderBounds uses the full width and OnMouseWheel returns early.
            if (items.Count * itemHeight < this.Height)
            {
                scrollbar.Visible = false;
                scrollbar.Value = 0;
                scrollbar.Maximum = 0;

                return;
            }
            else
                scrollbar.Visible = true;

            // Places the bar against the right edge, inset by one pixel at the top, bottom and
            // right so the frame drawn in OnPaint stays visible.
            scrollbar.SetBounds(this.Width - scrollbar.Width - 1, 1, scrollbar.Width, this.Height - 2);
            // For example, 20 rows of 50 pixels in a 400-pixel control gives 600 pixels of
            // overflow; with LargeChange 10, Maximum becomes 610. A scroll bar's user-reachable
            // value stops about LargeChange short of Maximum, so the thumb can still cover the
            // whole overflow.
            scrollbar.Maximum = items.Count * itemHeight - this.Height + scrollbar.LargeChange;
        }

        private void scrollbar_Scroll(object sender, ScrollEventArgs e)
        {
            // The scrollbar value is used directly as the pixel offset that OnPaint subtracts from
            // item bounds.
            this.offset = e.NewValue;
            this.OnScroll(e);
            this.Invalidate();
        }
        #endregion FLAT MODE

        #region Appearance

        private bool backgroundImageBuilt;

		private void BuildBackgroundImage()
		{
			// backBuffer belongs to the base class; while it is null the built flag stays false,
			// so OnPaintBackground tries again on the next paint.
			if (this.backBuffer == null)
				return;

			backgroundImageBuilt = true;
            backBuffer.Clear(base.BackColor);
		}

		#endregion
		
		#region Overrides

		/// <summary>
		/// Gets the topmost parent of the supplied control.
		/// </summary>
		private Control GetTopmostParent(Control control)
		{
			if (control == null)
				return null;
			if (control.Parent == null)
				return control;

			return GetTopmostParent(control.Parent);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// The base background paint is not called; the whole visible surface comes from the
			// back buffer copied in OnPaint.
			if (!backgroundImageBuilt)
				BuildBackgroundImage();
		}

        protected override void OnPaint(PaintEventArgs e)
		{
			// Without a back buffer there is nothing to compose, so painting falls back to the
			// base class.
			if (this.backBuffer == null)
			{
				base.OnPaint(e);
				return;
			}

			// Get general information about the current state of the control.
			bool hasSelection = HasSelectedItems;

			// Clipping to renderBounds keeps row drawing out of the flat-mode scrollbar strip.
			this.backBuffer.Clip = new Region(this.renderBounds);
			// When any row is selected, the background is the colour ColorUtil.Lighten returns for
			// -9; otherwise it is the plain BackColor.
			this.backBuffer.FillRectangle(new SolidBrush(hasSelection ? ColorUtil.Lighten(base.BackColor, -9) : base.BackColor), this.renderBounds);
			// FindIndex maps the top edge to the first row to draw; a result of -1 skips the row
			// loop entirely.
			int startIndex = FindIndex(this.renderBounds.Top);
			IEnumerator<IKineticListItem> enumerator = items.GetEnumerator();
			Rectangle bounds;
			KineticAssetListItem lItem;
			Pen itemBorderPen = new Pen(Color.FromArgb(192, 192, 192));
            fontHeight = backBuffer.MeasureString(Localization.GetLocaleString(7086), this.Font).Height;
			boldFont = new Font(this.Font, FontStyle.Bold);
            if (startIndex > -1)
            {
                for (int i = startIndex; i < items.Count; ++i)
                {
                    // Rows that are not KineticAssetListItem instances are skipped.
                    lItem = items[i] as KineticAssetListItem;

                    if (lItem != null)
                    {
                        bounds = lItem.Bounds;

                        // Item bounds are stored in content coordinates; subtracting the scroll
                        // offset along the layout axis turns them into screen positions.
                        if (this.LayoutStyle == KineticListLayout.Vertical)
                            bounds.Offset(0, -offset);
                        else
                            bounds.Offset(-offset, 0);

                        // Clamping the width keeps wide rows from drawing under the scrollbar.
                        if (bounds.Width > this.renderBounds.Width)
                            bounds.Width = this.renderBounds.Width;

                        // Rows are laid out in order, so the first row outside the client area
                        // ends the loop, and later rows are not drawn.
                        if (!ClientRectangle.IntersectsWith(bounds))
                            break;
                        this.RenderQueueItem(lItem, this.backBuffer, bounds, hasSelection);

                        if (this.LayoutStyle == KineticListLayout.Vertical)
                        {
                            this.backBuffer.DrawLine(itemBorderPen, bounds.Left, bounds.Bottom,
                                bounds.Right, bounds.Bottom);

                            // A selected row in vertical layout gets four lines above and four
                            // below its edges, going from dark to light as they move outward from
                            // Top down to Top-3 and from Bottom down to Bottom+3.
                            if (lItem.Selected)
                            {
                                Pen pen;
                                //// Top layer

                                pen = new Pen(Color.FromArgb(64, 64, 128));
                                this.backBuffer.DrawLine(pen, bounds.Left, bounds.Top,
                                    bounds.Right, bounds.Top);
                                this.backBuffer.DrawLine(pen, bounds.Left, bounds.Bottom,
                                    bounds.Right, bounds.Bottom);

                                //// Second layer

                                pen = new Pen(Color.FromArgb(96, 96, 160));
                                this.backBuffer.DrawLine(pen, bounds.Left, bounds.Top - 1,
                                    bounds.Right, bounds.Top - 1);
                                this.backBuffer.DrawLine(pen, bounds.Left, bounds.Bottom + 1,
                                    bounds.Right, bounds.Bottom + 1);

                                //// Third layer

                                pen = new Pen(Color.FromArgb(112, 112, 192));
                                this.backBuffer.DrawLine(pen, bounds.Left, bounds.Top - 2,
                                    bounds.Right, bounds.Top - 2);
                                this.backBuffer.DrawLine(pen, bounds.Left, bounds.Bottom + 2,
                                    bounds.Right, bounds.Bottom + 2);

                                //// Fourth layer

                                pen = new Pen(Color.FromArgb(128, 128, 224));
                                this.backBuffer.DrawLine(pen, bounds.Left, bounds.Top - 3,
                                    bounds.Right, bounds.Top - 3);
                                this.backBuffer.DrawLine(pen, bounds.Left, bounds.Bottom + 3,
                                    bounds.Right, bounds.Bottom + 3);
                            }
                        }
                        else
                        {
                            // In horizontal layout, rows are separated by vertical lines on both
                            // sides instead of a bottom line.
                            this.backBuffer.DrawLine(itemBorderPen, bounds.Left, bounds.Top, bounds.Left,
                                bounds.Bottom);
                            this.backBuffer.DrawLine(itemBorderPen, bounds.Right, bounds.Top, bounds.Right,
                                bounds.Bottom);
                        }
                    }
                }
            }



			// Copying the finished buffer in one call avoids showing partly drawn rows.
			e.Graphics.DrawImage(this.backBufferBitmap, 0, 0);

			// The drawn overlay bar appears only while scrolling or while the mouse is captured,
			// and never in flat mode, which has a real scrollbar.
			if (IsScrolling || this.Capture)
			{
                if (!this.flatMode)
                    this.RenderScrollbar(e.Graphics);
			}
            if (flatMode)
            {
                e.Graphics.DrawRectangle(new Pen(Color.FromArgb(100,100,100)), new Rectangle(0, 0, Width - 1, Height - 1));
            }
		}

		#endregion

		#region Update Methods
		/// <summary>
		/// Draws up to three text lines per row: the name at Y+3, limited to two thirds of
		/// maxWidth, then Current at Y+fontHeight+2 and Total at Y+2·fontHeight. For example, a
		/// width of 300 gives a maxWidth of 292 and a name box about 194.7 pixels wide. The
		/// selected row gets a white fill and a bold title.
		/// </summary>
		protected void RenderQueueItem(KineticAssetListItem item, Graphics g, Rectangle bounds, bool hasSelection)
		{
            if (item.Selected)
                g.FillRectangle(Brushes.White, bounds);
            bool focused = item.Selected;

			Font fontFaceUsed = (focused ? boldFont : Font);
			Brush fontColorUsed = fontColorNormal;

			// Unselected rows are drawn in the muted brush only while some other row is selected.
			if (!item.Selected && hasSelection)
				fontColorUsed = fontColorSuppressed;
            int xOffset = 0;
			float topLeft = bounds.Y + 3;
			float bottomLeft = bounds.Y + this.fontHeight + 2;
			float bottomLeft1 = bounds.Y + this.fontHeight * 2;
			float maxWidth = bounds.Width - xOffset - 8;
			g.DrawString(
                (!String.IsNullOrEmpty(item.Text) ? item.Text : Localization.GetLocaleString(16099)), 
                fontFaceUsed,
				fontColorUsed, 
                new RectangleF(bounds.X + 1, topLeft, maxWidth / 3 * 2, this.fontHeight), leftFormat);
			
			g.DrawString("Total: " + item.TotalAdded.ToString(),
				this.Font, fontColorUsed, new RectangleF(bounds.X + 1, bottomLeft1, maxWidth, this.fontHeight), leftFormat);
			g.DrawString("Current: " + item.Current.ToString(),
				this.Font, fontColorUsed, new RectangleF(bounds.X + 1, bottomLeft, maxWidth, this.fontHeight), leftFormat);
            // The 44×44 thumbnail is drawn only when Value is an AssetRec with an Image; its x
            // position is bounds.Width - 49.
            if ((item.Value is AssetRec) && (item.Value as AssetRec).Image != null)
            {
                g.DrawImage((item.Value as AssetRec).Image, bounds.Width - 49, topLeft + 3, 44, 44);
            }
		}

		/// <summary>
		/// Draws a thin overlay track and thumb along the right edge (vertical layout) or the
		/// bottom edge (horizontal layout). The thumb length is proportional to the visible share
		/// of the rows, with a minimum of 12 pixels.
		/// </summary>
		protected override void RenderScrollbar(Graphics g)
		{
			// An empty list draws nothing, which also keeps items.Count from being used as a
			// divisor.
			if (items.Count == 0)
				return;

			// Define base bounds.
			int margin = Math.Max(radius, 3);
			int fullLength;
			int visibleCount;
			int scrollHeight;
			float topLeft;
			int scrollWidth;

			// Create pen brushes.
			Pen trackPen = new Pen(Color.FromArgb(60, 0, 0, 0), 4);
			Pen scrollerPen = new Pen(Color.FromArgb(160, 0, 0, 0), 4);

			if (this.LayoutStyle == KineticListLayout.Vertical)
			{
				fullLength = this.Height - margin - margin;
				visibleCount = fullLength / itemHeight;

				// When more rows fit than exist, no bar is drawn; equal counts still draw one.
				if (visibleCount > items.Count)
					return;

				// For example, Height 400 and Radius 10 give a margin of 10 and fullLength 380;
				// with itemHeight 50, visibleCount is 7, and 20 items give a thumb of 380/20·7 =
				// 133 pixels, placed at (380-133)/maxOffset·offset.
				scrollHeight = Convert.ToInt32(Math.Max(((float)fullLength / (float)items.Count) * visibleCount, 12));
				topLeft = ((float)((fullLength - scrollHeight) / (float)maxOffset) * offset);

				g.DrawLine(trackPen, Width - 5, margin, Width - 5, Height - margin - 1);
				g.DrawLine(scrollerPen, Width - 5, topLeft + margin, Width - 5,
					topLeft + scrollHeight + margin - 1);
			}
			else
			{
				fullLength = this.Width - margin - margin;
				visibleCount = fullLength / itemWidth;

				if (visibleCount > items.Count)
					return;

				scrollWidth = Convert.ToInt32(Math.Max(((float)fullLength / (float)items.Count) * visibleCount, 12));
				topLeft = ((float)((fullLength - scrollWidth) / (float)maxOffset) * offset);

				g.DrawLine(trackPen, margin, Height - 5, Width - margin, Height - 5 - 1);
				g.DrawLine(scrollerPen, topLeft + margin, Height - 5, topLeft + scrollWidth + margin - 1,
					Height - 5);
			}
		}

		#endregion

		#region Events
		public event EventHandler SaveAs;
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// In flat mode, a click selects the row under the pointer, stops any kinetic motion
			// and raises ItemClicked, without using the base class's mouse handling.
			if (FlatMode)
			{
				mouseDown = e.Location;

				if (CanFocus)
					this.Focus();

				// The pointer coordinate along the layout axis is mapped to a row index; clicks
				// outside any row do nothing more.
				int index = (LayoutStyle == KineticListLayout.Vertical) ?
					FindIndex(e.Y) : FindIndex(e.X);

				if (index >= 0 && index < items.Count)
				{
                    IKineticListItem item = items[index];

                    // Need to select item to make renders work correctly
                    this.AddToItemSelection(item);

					velocity = 0;

					this.OnItemClicked();

					this.Invalidate();

					if (e.Button == MouseButtons.Right)
					{
						// The shared args are filled before the menu opens, so SaveAs_Clicked can
						// pass them later; the menu is shown only when the asset's InsertDT is
						// null.
						KALEventArgs.KALItem = item as KineticAssetListItem;
						KALEventArgs.SavedItem = item.Value as AssetRec;
						if ((items[index].Value as AssetRec).InsertDT == null)
							DisplayContextMenu(e.Location, items[index].Value as AssetRec, index);
					}
				}
			}
			else
				base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// In flat mode, move and release events are not passed to the base class, so they
			// cause no drag scrolling.
			if (!FlatMode)
				base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (!flatMode)
				base.OnMouseUp(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// When a scrollbar exists but its Maximum equals its Minimum (all rows fit), the wheel
			// is ignored.
			if (scrollbar != null && scrollbar.Maximum == scrollbar.Minimum)
				return;

			// A standard notch (Delta 120) moves 15 pixels; scrolling down gives a negative Delta,
			// so the offset grows.
			offset -= e.Delta / 8;
			// Clamps the offset to 0 through content size minus viewport; when the content is
			// smaller than the viewport, Min goes negative and Max pulls it back to 0.
			offset = (this.LayoutStyle == KineticListLayout.Vertical) ?
				Math.Max(0, Math.Min((items.Count * this.itemHeight) - Height, offset)) :
				Math.Max(0, Math.Min((items.Count * this.itemWidth) - Width, offset));

			if (scrollbar != null)
				scrollbar.Value = offset;

			this.Invalidate();
		}
		#endregion		
		#endregion

		#region Methods
		/// <summary>
		/// Returns null without adding anything for a null record. Otherwise the row name is the
		/// file name of the asset loaded by ID, or localized string 16099 when loading yields no
		/// path. The new item is returned after the scroll range and layout are refreshed.
		/// </summary>
		public KineticAssetListItem AddItem(AssetRec Item)
		{
			if (Item == null)
				return null;
            string fileName = System.IO.Path.GetFileName(AssetRec.LoadAsset(Item.ID.Value)?.GetFullFilePath());
            fileName = string.IsNullOrEmpty(fileName) ? Localization.GetLocaleString(16099) : fileName;
			KineticAssetListItem lItem = new KineticAssetListItem(this, fileName, Item);
			lItem.UpdateItemInfo();
			base.AddItem(lItem);

			this.SetupFlatScroll();
			this.UpdateItemBounds();

			return lItem;
		}

        /// <summary>
        /// Same as the other overload, except the caller supplies the row text and no item is
        /// returned.
        /// </summary>
        public void AddItem(String Text, AssetRec Item)
        {
            if (Item == null)
                return;
            KineticAssetListItem lItem = new KineticAssetListItem(this, Text, Item);
            lItem.UpdateItemInfo();
            base.AddItem(lItem);

            this.SetupFlatScroll();
            this.UpdateItemBounds();
        }

		public void InsertItem(int index, AssetRec Item)
		{
			if (Item == null)
				return;
			// Unlike AddItem, the name comes from the record's own FilePath, with no asset lookup.
			KineticAssetListItem lItem = new KineticAssetListItem(this, Path.GetFileName(Item.FilePath), Item);
			lItem.UpdateItemInfo();
			
			base.InsertItem(index, lItem);

			this.SetupFlatScroll();
			this.UpdateItemBounds();
		}

        public void ReduceItemByID(Guid ID)
        {
            // Finds the first row whose AssetRec ID matches; Current is lowered only from 1 or
            // more, so it never goes below 0, and TotalAdded is left unchanged.
            KineticAssetListItem lItem = items.Find(x => (x.Value as AssetRec).ID.Value == ID) as KineticAssetListItem;
            if (lItem != null && lItem.Current >= 1)
                lItem.Current -= 1;
        }

        public void RemoveItemByID(Guid ID)
        {
            // Only the first matching row is removed; no scroll or layout refresh follows.
            List<IKineticListItem> rItem = items.Where(x => (x.Value as AssetRec).ID.Value == ID).ToList();
            if (rItem.Count > 0)
                items.Remove(rItem[0]);
        }
		public void RemoveAt(int index)
		{
			// Passes the call straight to the item list without any range check or layout refresh.
			items.RemoveAt(index);
		}

		public void RemoveRange(int index, int count)
		{
			// Passes the call straight to the item list without any range check or layout refresh.
			items.RemoveRange(index, count);
		}
		/// <summary>
		/// Calls UpdateItemInfo on every row, then Refresh repaints immediately instead of waiting
		/// for an invalidate.
		/// </summary>
		public void UpdateDesignItems()
		{
			foreach (var item in items)
			{
				(item as KineticAssetListItem).UpdateItemInfo();
			}
			this.Refresh();
		}
        /// <summary>
        /// Move SPecific Item to top of list
        /// </summary>
        public void PushToTop(int index)
        {
            if (index < 0 || index >= items.Count)
                throw new ArgumentOutOfRangeException("index");
            // The item is removed and reinserted at index 0, so every row that was above it moves
            // down by one; the base Reset runs afterwards.
            IKineticListItem item = items[index];
            items.Remove(item);
            items.Insert(0, item);
            this.Reset();
        }
		#endregion		
		#region Context Menu
		private ContextMenuStrip contextMenu;
		private void DisplayContextMenu(Point location, AssetRec asset, int index)
		{
			// A new menu is built on every right-click, so its item's Tag always holds the current
			// index.
			BuildContextMenu(index);
			if (contextMenu != null)
				contextMenu.Show(this, location);
		}

		private void BuildContextMenu(int index)
		{
			// Each call replaces the previous menu with one holding a single Save As entry.
			contextMenu = new ContextMenuStrip();
			ToolStripItem asMenuItem;

			asMenuItem = new ToolStripMenuItem("Save As", null, new EventHandler(SaveAs_Clicked)) { Tag = index };
			contextMenu.Items.Add(asMenuItem);
		}

		private void SaveAs_Clicked(object sender, EventArgs e)
		{
			// The sender is the menu item, whose Tag holds the row index; the args are the shared
			// instance filled on the last right-click.
			if (SaveAs != null)
				SaveAs(sender, KALEventArgs);
		}
		#endregion
	}
}
