/*
 * A custom-drawn WinForms list control that shows records either as rows under a column header
 * (Detail) or as a grid of captioned thumbnails (Thumbnail). Items, selected indices and columns
 * live in collections created with a reference back to the control. Item and column rectangles are
 * stored unscrolled and shifted by offsetY and offsetX when painting and hit-testing. Rows are
 * painted into an off-screen bitmap clipped to the item area, then copied to the screen, and the
 * header and border are drawn on top. Mouse input is classified into hit states that drive
 * selection, hover, column resizing, drag-reordering and click-to-sort, while layout changes go
 * through Reset, which BeginUpdate suspends until EndUpdate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using Torriro.Common.Controls;

namespace Torriro.Common.Controls
{
    /// <summary>
    /// Owner-drawn list whose two scroll bars are child controls anchored to the right and bottom
    /// edges inside a one-pixel border.
    /// </summary>
    public class WizRecordList : UserControl
    {

        /// <summary>
        /// Result of classifying a pointer position. TestHitState yields None, Item, ColumnHover,
        /// ColumnClick or ColumnResize; ColumnMove comes only from the drag test used while
        /// reordering columns.
        /// </summary>
        protected enum WizRecordListHitState
        {
            None,
            Item,
            ColumnHover,
            ColumnResize,
            ColumnClick,
            ColumnMove,
        }

        /// <summary>
        /// Details, Thumbnails and Default share the underlying values of Detail and Thumbnail, so
        /// every comparison against Detail or Thumbnail also matches the aliases.
        /// </summary>
        public enum WizRecordListViewMode
        {
            Detail,
            Thumbnail,
            Details = Detail,
            Thumbnails = Thumbnail,
            Default = Detail,
        }

        #region Fields (31) 

        /// <summary>
        /// Height of one Detail row in pixels, also the factor converting vertical bar values to
        /// pixel offsets; FindIndex, EnsureVisible and UpdateScrollBars divide by it, so it must
        /// not be zero.
        /// </summary>
        private int itemRowHeight = 20;
        private int thumbnailSize = 100;
        /// <summary>
        /// Horizontal gap between thumbnails; ItemBounds also uses it as the top margin, and
        /// RenderThumbnailItem as the caption band height.
        /// </summary>
        private int thumbnailHPadding = 20;
        /// <summary>
        /// Vertical gap; each thumbnail row occupies thumbnailSize + thumbnailVPadding pixels, 140
        /// with the defaults.
        /// </summary>
        private int thumbnailVPadding = 40;
        /// <summary>
        /// Recomputed from the control width by SetThumbnailColumns on each Reset.
        /// </summary>
        private int thumbnailColumns = 3;
        private bool showHeader = true;
        private int headerHeight = 25;
        /// <summary>
        /// Thickness of both scroll bars, and the strip renderBounds gives up on the right or
        /// bottom while a bar is visible.
        /// </summary>
        private int scrollBarWidth = 18;
        /// <summary>
        /// Inset applied to both sides of every header and cell text rectangle.
        /// </summary>
        protected int textPadding = 8;
        protected WizRecordListItemCollection items;
        protected WizRecordListSelectedIndexCollection selectedIndices;
        protected WizRecordListColumnCollection columns;
        private IComparer<WizRecordListItem> comparer;
        /// <summary>
        /// Index of the item last hovered, -1 at start; compared only to decide whether moving over
        /// items needs a repaint.
        /// </summary>
        private int hoveredItemIdx = -1;
        /// <summary>
        /// Column or item index that goes with hitState, -1 when nothing was hit.
        /// </summary>
        private int hitStateIndex = -1;
        private WizRecordListViewMode mode = WizRecordListViewMode.Detail;
        protected VScrollBar scrollBarV;
        private HScrollBar scrollBarH;
        /// <summary>
        /// Vertical scroll position: pixels in Detail mode (bar value times itemRowHeight),
        /// thumbnail rows in Thumbnail mode (bar value as is).
        /// </summary>
        protected int offsetY;
        /// <summary>
        /// Horizontal scroll position in pixels, subtracted from column and cell x positions.
        /// </summary>
        protected int offsetX;
        /// <summary>
        /// Set by BeginUpdate; while true, Reset returns without doing anything.
        /// </summary>
        private bool updating = false;
        /// <summary>
        /// Shared format for header and cell text; its Alignment is overwritten before every
        /// DrawString.
        /// </summary>
        private StringFormat commonTextFormat;
        private WizRecordListHitState hitState;
        /// <summary>
        /// Off-screen bitmap matching the control size, recreated on resize and released in Dispose
        /// together with the Graphics below.
        /// </summary>
        private Bitmap backBufferBitmap;
        private Graphics backBuffer;
        private bool allowColumnReorder = true;
        private bool multiSelect = false;
        /// <summary>
        /// Mirrors the visibility decided in UpdateScrollBars; renderBounds reads these flags
        /// rather than the bars' Visible property.
        /// </summary>
        private bool isScrollBarHVisible;
        private bool isScrollBarVVisible;
        /// <summary>
        /// True between mouse down and mouse up; OnMouseMove uses it to choose drag handling over
        /// hover handling.
        /// </summary>
        private bool isMouseDown;
        /// <summary>
        /// Distance from the pointer to the resized column's right edge at mouse down, so the edge
        /// keeps that offset from the pointer while dragging.
        /// </summary>
        private int mouseDeltaX;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Creates the back buffer, the three collections, the default comparer and both scroll
        /// bars. Bar placement uses the size at construction time; anchoring keeps them on the
        /// right and bottom edges afterwards.
        /// </summary>
        public WizRecordList()
        {
            this.BackColor = Color.White;

            this.DoubleBuffered = true;
            this.CreateBackBuffer();

            items = new WizRecordListItemCollection(this);
            selectedIndices = new WizRecordListSelectedIndexCollection(this);
            columns = new WizRecordListColumnCollection(this);
            comparer = new WizRecordListComparer();

            scrollBarV = new System.Windows.Forms.VScrollBar();
            scrollBarV.Parent = this;
            scrollBarV.SetBounds(this.Width - scrollBarWidth - 1, 1, scrollBarWidth, this.Height - 2);
            scrollBarV.Anchor = AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            scrollBarV.Scroll += new ScrollEventHandler(scrollBarV_Scroll);

            scrollBarH = new System.Windows.Forms.HScrollBar();
            scrollBarH.Parent = this;
            scrollBarH.SetBounds(1, this.Height - scrollBarWidth - 1, this.Width - scrollBarWidth - 2, scrollBarWidth);
            scrollBarH.Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
            scrollBarH.Scroll += new ScrollEventHandler(scrollBarH_Scroll);

            commonTextFormat = StringFormat.GenericTypographic;
            commonTextFormat.LineAlignment = StringAlignment.Center;
            commonTextFormat.Trimming = StringTrimming.EllipsisCharacter;
            commonTextFormat.FormatFlags = StringFormatFlags.NoWrap;
        }

        /// <summary>
        /// Detail bars count rows, so value 3 with 20-pixel rows gives offsetY 60; in Thumbnail
        /// mode the row number is stored unchanged.
        /// </summary>
        private void scrollBarV_Scroll(object sender, ScrollEventArgs e)
        {
            this.offsetY = (mode == WizRecordListViewMode.Detail) ? e.NewValue * itemRowHeight : e.NewValue;
            this.Invalidate();
        }

        /// <summary>
        /// Column rectangles include the horizontal offset, so they are rebuilt before the repaint.
        /// </summary>
        private void scrollBarH_Scroll(object sender, ScrollEventArgs e)
        {
            this.offsetX = e.NewValue;
            UpdateColumnBounds();
            this.Invalidate();
        }
        #endregion Constructors 

        #region Destructors (1) 

        /// <summary>
        /// Releases the bitmap and its Graphics before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CleanupBackBuffer();
            base.Dispose(disposing);
        }

        #endregion Destructors 

        #region Events (4)
        public event EventHandler SelectionChanged;
        /// <summary>
        /// Raises SelectionChanged with empty arguments when a handler is attached.
        /// </summary>
        internal void OnSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        public delegate void RecordListSelectionChangingEventHandler(object sender, CancelEventArgs e);
        public event RecordListSelectionChangingEventHandler SelectionChanging;
        /// <summary>
        /// Asks SelectionChanging handlers whether the selection may move to newIndex, and they
        /// veto by setting Cancel. Selection is allowed without asking when there is no handler or
        /// newIndex is already selected.
        /// </summary>
        private bool CanSelectionChange(int newIndex)
        {
            if (SelectionChanging == null || selectedIndices.Contains(newIndex))
                return true;

            CancelEventArgs e = new CancelEventArgs(false);
            SelectionChanging(this, e);
            return !e.Cancel;
        }

        public event EventHandler ItemClicked;
        /// <summary>
        /// Raises ItemClicked when a handler is attached; OnMouseDown and the SelectedIndex setter
        /// call it after changing the selection.
        /// </summary>
        private void OnItemClicked()
        {
            if (ItemClicked != null)
                ItemClicked(this, EventArgs.Empty);
        }

        public event IntEventHandler ColumnClicked;
        /// <summary>
        /// Wraps the clicked column's index in IntEventArgs; OnMouseUp calls it before sorting.
        /// </summary>
        private void OnColumnClicked(int columnIndex)
        {
            if (ColumnClicked != null)
                ColumnClicked(this, new IntEventArgs(columnIndex));
        }

        #endregion Events 

        #region Properties (17) 

        /// <summary>
        /// Returns false in every case.
        /// </summary>
        public bool IsScrolling
        {
            get
            {
                return false;
            }
        }
       

        /// <summary>
        /// Area available for items: below the header only in Detail mode with the header shown and
        /// at least one column, and short of any visible bar. A 300x200 control with header and
        /// both bars gives (0, 25, 282, 157).
        /// </summary>
        protected Rectangle renderBounds
        {
            get
            {
                int headerHeightTemp = columns.Count > 0 && showHeader && mode == WizRecordListViewMode.Detail ? headerHeight : 0;
                int bottom = isScrollBarHVisible ? scrollBarWidth : 0;
                int right = isScrollBarVVisible ? scrollBarWidth : 0;

                return new Rectangle(0, headerHeightTemp, Width - right, Height - headerHeightTemp - bottom);
            }
        }

        /// <summary>
        /// Largest vertical scroll. Detail, in pixels: 50 items of 20 pixels with a 157-pixel area
        /// gives 1000 - 157 + 1 = 844. The thumbnail branch uses whole rows times row height; zero
        /// when everything fits.
        /// </summary>
        protected int maxOffset
        {
            get
            {
                if (mode == WizRecordListViewMode.Detail)
                    return Math.Max(this.items.Count * itemRowHeight - renderBounds.Height + 1, 0);
                else
                    return Math.Max((this.items.Count / this.thumbnailColumns) * (thumbnailSize + thumbnailVPadding) - renderBounds.Height + 1, 0);
            }
        }

        public WizRecordListColumnCollection Columns
        {
            get { return columns; }
        }

        /// <summary>
        /// Replaceable item comparer, initialised to a WizRecordListComparer.
        /// </summary>
        public IComparer<WizRecordListItem> Comparer
        {
            get { return comparer; }
            set { comparer = value; }
        }

        /// <summary>
        /// Setting the mode runs Reset, which scrolls to the top and recomputes every item, column
        /// and bar for the new layout.
        /// </summary>
        public WizRecordListViewMode Mode
        {
            get { return mode; }
            set
            {
                mode = value;
                Reset();
            }
        }

        /// <summary>
        /// Setting the row height runs Reset so every row rectangle and the bar range are
        /// recomputed.
        /// </summary>
        public int ItemRowHeight
        {
            get { return itemRowHeight; }
            set
            {
                itemRowHeight = value;
                Reset();
            }
        }

        /// <summary>
        /// Fits as many cells as the width allows after one leading gap, never fewer than one;
        /// width 400 with defaults gives (400 - 20) / 120 = 3. The zero check guards the division.
        /// </summary>
        private void SetThumbnailColumns()
        {
            if (thumbnailSize + thumbnailHPadding == 0)
            {
                thumbnailColumns = 1;
                return;
            }

            thumbnailColumns = Math.Max((Width - thumbnailHPadding) / (thumbnailSize + thumbnailHPadding), 1);
        }

        public WizRecordListItemCollection Items
        {
            get { return items; }
        }

        public WizRecordListSelectedIndexCollection SelectedIndices
        {
            get { return this.selectedIndices; }
        }

        /// <summary>
        /// Showing or hiding the header moves renderBounds.Top, so item rectangles are recomputed,
        /// but the scroll position is kept.
        /// </summary>
        public bool ShowHeader
        {
            get { return showHeader; }
            set
            {
                showHeader = value;
                UpdateItemBounds();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Builds a new list on each call, in the order the selection collection enumerates.
        /// </summary>
        public List<WizRecordListItem> SelectedItems
        {
            get
            {
                List<WizRecordListItem> selectedItems = new List<WizRecordListItem>();
                foreach (int index in selectedIndices)
                {
                    selectedItems.Add(items[index]);
                }
                return selectedItems;
            }
        }

        /// <summary>
        /// Only consulted by OnMouseDown, where Shift+click extends the selection when true.
        /// </summary>
        public bool MultiSelect
        {
            get
            {
                return multiSelect;
            }
            set
            {
                multiSelect = value;
            }
        }

        #endregion Properties 

        #region Methods (41)
        #region Public Methods (26) 

        /// <summary>
        /// Wraps the cell data and record in a new item, passing null for the third constructor
        /// argument, and adds it.
        /// </summary>
        public void AddItem(WizRecordListDataItem[] text, object record)
        {
            WizRecordListItem item = new WizRecordListItem(text, record, null);
            AddItem(item);
        }

        /// <summary>
        /// Gives the item the rectangle of the next free index before appending. When the selection
        /// is empty afterwards, index 0 is selected without raising SelectionChanged. Reset then
        /// recomputes all bounds unless BeginUpdate is in effect; a null item throws.
        /// </summary>
        public void AddItem(WizRecordListItem item)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            item.Parent = this;
            item.Bounds = ItemBounds(this.items.Count);
            this.items.Add(item);

            if (this.selectedIndices.Count == 0 && this.items.Count > 0)
                this.selectedIndices.Add(0);

            this.UpdateScrollBars();
            this.Reset();
        }

        /// <summary>
        /// Sets parent and bounds for positions following the current count, then appends all at
        /// once; unlike AddItem the selection is left as is. A null array throws and an empty array
        /// does nothing.
        /// </summary>
        public void AddItems(WizRecordListItem[] items)
        {
            if (items == null)
                throw new ArgumentNullException("items");

            if (items.Length == 0)
                return;

            for (int i = 0; i < items.Length; i++)
            {
                items[i].Parent = this;
                items[i].Bounds = ItemBounds(this.items.Count + i);
            }
            this.items.AddRange(items);
            this.UpdateScrollBars();
            this.Reset();
        }

        /// <summary>
        /// The bounds set here are for the end of the list; Reset recomputes them for the real
        /// positions when not inside BeginUpdate. selectedIndices.Update receives the insert
        /// position so the selection collection can react to it.
        /// </summary>
        public void InsertItem(int index, WizRecordListItem item)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            item.Parent = this;
            item.Bounds = ItemBounds(this.items.Count);
            this.items.Insert(index, item);
            this.selectedIndices.Update(index);
            this.Reset();
        }

        /// <summary>
        /// Removes the item at the first selected index. It then clears the selection if the list
        /// is empty, or otherwise adds the index one before the selection's first entry, never
        /// below 0. Reset scrolls to the top and SelectionChanged is raised.
        /// </summary>
        public void RemoveSelection()
        {
            if (selectedIndices.Count == 0)
                return;

            items.RemoveAt(selectedIndices[0]);
            if (items.Count == 0)
                selectedIndices.Clear();
            else
            {
                int selectedIdx = Math.Max(selectedIndices[0] - 1, 0);
                selectedIndices.Add(selectedIdx);
            }
            Reset();
            OnSelectionChanged();
        }

        /// <summary>
        /// Returns an unscrolled rectangle. Detail: index 4 below a 25-pixel header is (0, 105,
        /// width, 20). Thumbnail with 3 columns: index 4 sits in column 1, row 1, at x = 20 + 120 =
        /// 140 and y = 20 + 140 = 160, 100 pixels square.
        /// </summary>
        protected Rectangle ItemBounds(int index)
        {
            if (mode == WizRecordListViewMode.Detail)
            {
                return new Rectangle(renderBounds.Left, renderBounds.Top + itemRowHeight * index, renderBounds.Width, itemRowHeight);
            }
            else
            {
                int safeColumns = Math.Max(thumbnailColumns, 1);
                return new Rectangle(renderBounds.Left + thumbnailHPadding + (index % safeColumns) * (thumbnailSize + thumbnailHPadding),
                                     renderBounds.Top + thumbnailHPadding + (index / safeColumns) * (thumbnailSize + thumbnailVPadding),
                                     thumbnailSize, thumbnailSize);
            }
        }

        /// <summary>
        /// Maps a client point to an item index, or -1. In Detail mode with y 105, offsetY 60 and
        /// top 25, (105 + 60 - 25) / 20 = 7. In Thumbnail mode, offsetY is added as whole rows, and
        /// the point must fall inside the item's scrolled rectangle, so the gaps between thumbnails
        /// return -1.
        /// </summary>
        private int FindIndex(int targetX, int targetY)
        {
            int idx = -1;

            if (mode == WizRecordListViewMode.Detail)
            {
                idx = (targetY + offsetY - renderBounds.Top) / itemRowHeight;
            }
            else
            {
                int row = ((targetY - renderBounds.Top) / (thumbnailSize + thumbnailVPadding)) + offsetY;
                int col = (targetX - renderBounds.Left) / (thumbnailSize + thumbnailHPadding);
                int ix = row * thumbnailColumns + col;
                if (ix >= 0 && ix < items.Count)
                {
                    Rectangle bounds = items[ix].Bounds;
                    bounds.Offset(0, -(offsetY * (thumbnailSize + thumbnailVPadding)));
                    idx = bounds.Contains(targetX, targetY) ? ix : -1;
                }
            }
            if (idx < 0 || idx >= items.Count)
                return -1;

            return idx;
        }

        /// <summary>
        /// Out-of-range indices are ignored.
        /// </summary>
        public void EnsureVisible(int index)
        {
            if (index < 0 || index >= items.Count)
                return;

            // Thumbnail mode counts offsetY in thumbnail rows, Detail mode in pixels; a row already
            // within the visible range is left alone.
            if (mode == WizRecordListViewMode.Thumbnail)
            {
                int row = index / Math.Max(thumbnailColumns, 1);
                int visibleThumbRows = this.renderBounds.Height / (thumbnailSize + thumbnailVPadding);
                if (row < offsetY || row > offsetY + visibleThumbRows)
                {
                    // The bar value is clamped to its Maximum first and then copied to offsetY, so
                    // the bar and the offset stay equal.
                    this.scrollBarV.Value = Math.Min(row, this.scrollBarV.Maximum);
                    this.offsetY = this.scrollBarV.Value;
                    this.Invalidate();
                }
                return;
            }

            // Detail: with a 157-pixel area, 157 / 20 = 7 rows fit; at offsetY 60 the top row is
            // 3, so rows 3 to 10 count as visible. Asking for row 12 scrolls to offsetY 240,
            // clipped to maxOffset, and sets the bar to 12, clamped to its Maximum.
            int visibleRows = this.renderBounds.Height / itemRowHeight;
            int topVisibleRowIndex = offsetY / itemRowHeight;
            if (index < topVisibleRowIndex || index > topVisibleRowIndex + visibleRows)
            {
                this.offsetY = index * itemRowHeight;
                this.ClipScrollPosition();
                this.scrollBarV.Value = Math.Min(index, this.scrollBarV.Maximum);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Adds a near-aligned column with an empty name.
        /// </summary>
        public void AddColumn(string text, int width)
        {
            AddColumn(text, width, StringAlignment.Near);
        }

        public void AddColumn(string text, int width, StringAlignment alignment)
        {
            AddColumn(text, width, alignment, String.Empty);
        }

        public void AddColumn(string text, int width, StringAlignment alignment, string name)
        {
            // The -1 ordinal is replaced by the position columns.Add returns. Cells and sorting
            // later read DataItem[Ordinal], so the ordinal stays tied to the column's data even
            // when the columns are reordered.
            WizRecordListColumn column = new WizRecordListColumn(width, text, -1, alignment, name);
            int ordinal = columns.Add(column);
            column.Ordinal = ordinal;
            UpdateColumnBounds();
            this.Invalidate();
        }

        /// <summary>
        /// Same as above for a prepared column; any ordinal it already had is overwritten.
        /// </summary>
        public void AddColumn(WizRecordListColumn column)
        {
            int ordinal = columns.Add(column);
            column.Ordinal = ordinal;
            UpdateColumnBounds();
            this.Invalidate();
        }

        /// <summary>
        /// Lays columns left to right starting at -offsetX. Widths 100 and 150 with offsetX 30 give
        /// -30..70 and 70..220. Height is zero when the header is hidden or in Thumbnail mode, so
        /// no header hit can occur then.
        /// </summary>
        private void UpdateColumnBounds()
        {
            int pixelX = -offsetX;
            for (int i = 0; i < columns.Count; i++)
            {
                columns[i].Bounds = new Rectangle(pixelX, 0, columns[i].Width, (showHeader && mode == WizRecordListViewMode.Detail) ? headerHeight : 0);
                pixelX += columns[i].Width;
            }
        }

        /// <summary>
        /// Recomputes every item rectangle for the current mode, header and thumbnail column count.
        /// </summary>
        private void UpdateItemBounds()
        {
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Bounds = ItemBounds(i);
            }
        }

        /// <summary>
        /// Decides bar visibility and ranges. The horizontal bar appears only in Detail mode when
        /// the column widths exceed the item area. The vertical range counts rows in Detail mode
        /// and thumbnail rows in Thumbnail mode, so bar values convert to offsetY as in the scroll
        /// handlers.
        /// </summary>
        protected virtual void UpdateScrollBars()
        {
            #region Horizontal Scrollbar
            if (mode == WizRecordListViewMode.Detail)
            {
                // The 3 extra pixels keep a small margin after the last column before a bar is
                // needed.
                int listColumnsWidth = CalcTotalColumnHeaderWidth() + 3;

                if ((listColumnsWidth) > renderBounds.Width)
                {
                    isScrollBarHVisible = true;
                    scrollBarH.Visible = true;
                }
                else
                {
                    isScrollBarHVisible = false;
                    scrollBarH.Visible = false;
                }

                scrollBarH.Minimum = 0;
                if ((isScrollBarHVisible) == true)
                {
                    if (renderBounds.Width >= 0)
                        scrollBarH.LargeChange = renderBounds.Width;
                    // Arrow clicks move a quarter of the visible width.
                    scrollBarH.SmallChange = scrollBarH.LargeChange / 4;
                    scrollBarH.Maximum = listColumnsWidth - 1;
                }
            }
            else
            {
                isScrollBarHVisible = false;
                scrollBarH.Visible = false;
            }

            #endregion

            #region Vertical Scrollbar

            if (mode == WizRecordListViewMode.Detail)
            {
                int visibleRowCount = renderBounds.Height / itemRowHeight;
                if (items.Count > visibleRowCount)
                {
                    isScrollBarVVisible = true;
                    scrollBarV.Visible = true;
                }
                else
                {
                    isScrollBarVVisible = false;
                    scrollBarV.Visible = false;
                }
                
                scrollBarV.Minimum = 0;
                if ((isScrollBarVVisible) == true)
                {
                    if (visibleRowCount >= 0)
                        this.scrollBarV.LargeChange = Math.Min(visibleRowCount, 12);
                    
                    scrollBarV.Maximum = items.Count - 1;
                }
            }
            else
            {
                // Only whole rows count: a 200-pixel area holds 200 / 140 = 1 row, times 3 columns
                // gives 3 thumbnails.
                int visibleThumbnailCount = renderBounds.Height / (thumbnailSize + thumbnailVPadding) * thumbnailColumns;
                if (items.Count > visibleThumbnailCount)
                {
                    isScrollBarVVisible = true;
                    scrollBarV.Visible = true;
                }
                else
                {
                    isScrollBarVVisible = false;
                    scrollBarV.Visible = false;
                }
                
                scrollBarV.Minimum = 0;
                if ((isScrollBarVVisible) == true)
                {
                    if (renderBounds.Height >= 0)
                        this.scrollBarV.LargeChange = renderBounds.Height / (thumbnailSize + thumbnailVPadding);

                    // Maximum becomes the last thumbnail row index: 7 items in 3 columns gives 2,
                    // while 6 items gives 6 / 3 - 1 = 1.
                    scrollBarV.Maximum = items.Count / thumbnailColumns;
                    if (items.Count % thumbnailColumns == 0)
                        scrollBarV.Maximum -= 1;
                }

            }

            // When both bars show, each is shortened by one bar width so they don't overlap in the
            // bottom-right corner.
            if (isScrollBarVVisible && isScrollBarHVisible)
            {
                scrollBarV.Height = Height - scrollBarWidth - 2;
                scrollBarH.Width = Width - scrollBarWidth - 2;
            }
            else if (isScrollBarVVisible && !isScrollBarHVisible)
            {
                scrollBarV.Height = Height - 2;
            }
            else if(isScrollBarHVisible && !isScrollBarVVisible)
            {
                scrollBarH.Width = Width - 2;
            }

            #endregion

        }

        /// <summary>
        /// Sums the current widths of all columns.
        /// </summary>
        private int CalcTotalColumnHeaderWidth()
        {
            int totalWidth = 0;
            foreach (WizRecordListColumn col in columns)
            {
                totalWidth = totalWidth + col.Width;
            }
            return totalWidth;
        }

        /// <summary>
        /// Repaints just this item's area, shifting its stored rectangle up by offsetY as a pixel
        /// amount.
        /// </summary>
        public void Invalidate(WizRecordListItem item)
        {
            Rectangle bounds = item.Bounds;
            bounds.Offset(0, -offsetY);
            // Tests the shifted item bounds against the client area.
            if (this.ClientRectangle.IntersectsWith(bounds))
            {
                this.Invalidate(bounds);
            }
        }

        /// <summary>
        /// Clearing the hit state removes any header hover or pressed highlight on the next paint;
        /// OnLeave and OnMouseLeave below do the same.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            hitState = WizRecordListHitState.None;
            this.Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            hitState = WizRecordListHitState.None;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hitState = WizRecordListHitState.None;
            this.Invalidate();
        }

        /// <summary>
        /// Each wheel event moves one page (LargeChange) in the direction of the delta, whatever
        /// its size. The value is clamped to Maximum - LargeChange + 1, e.g. 49 - 7 + 1 = 43, so
        /// the last page fills the view; offsetY is converted as in the scroll handler.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if (!isScrollBarVVisible)
                return;

            int newScrollValue = scrollBarV.Value - Math.Sign(e.Delta) * scrollBarV.LargeChange;
            scrollBarV.Value = Math.Min(Math.Max(newScrollValue, 0), scrollBarV.Maximum - scrollBarV.LargeChange + 1);

            this.offsetY = (mode == WizRecordListViewMode.Detail) ? scrollBarV.Value * itemRowHeight : scrollBarV.Value;
            this.Invalidate();
        }

        /// <summary>
        /// A single flag, not a counter: the first EndUpdate ends the suspension.
        /// </summary>
        public void BeginUpdate()
        {
            this.updating = true;
        }

        /// <summary>
        /// Runs the one Reset that was suppressed while updating.
        /// </summary>
        public void EndUpdate()
        {
            this.updating = false;
            Reset();
        }

        /// <summary>
        /// The back buffer must match the new size; Reset then recomputes columns, items and bars
        /// and scrolls to the top.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            CreateBackBuffer();
            Reset();
        }

        /// <summary>
        /// Left empty; OnPaint fills the background itself by clearing the back buffer.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Falls back to the base painting when there is no back buffer. The clip keeps rows off
        /// the header strip and the scroll bars.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (backBuffer == null)
            {
                base.OnPaint(e);
                return;
            }

            backBuffer.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            backBuffer.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
            backBuffer.Clear(this.BackColor);
            backBuffer.Clip = new Region(renderBounds);


            Rectangle itemBounds;
            WizRecordListItem item;

            // The first visible item is found by hit-testing a point near the top-left of the item
            // area; drawing then proceeds down the list.
            int topVisibleIdx = FindIndex(thumbnailHPadding + 1, mode == WizRecordListViewMode.Detail ? renderBounds.Top : thumbnailVPadding + 1);
            if (topVisibleIdx > -1)
            {
                for (int i = topVisibleIdx; i < items.Count; i++)
                {
                    item = items[i];
                    if (item != null)
                    {
                        itemBounds = item.Bounds;
                        // Thumbnail offsets are rows, so offsetY 2 shifts by 2 × 140 = 280 pixels.
                        itemBounds.Offset(0, mode == WizRecordListViewMode.Detail ? -offsetY : -(offsetY * (thumbnailSize + thumbnailVPadding)));
                        // Items are laid out in index order, so the first one below the client
                        // area ends the loop.
                        if (!this.ClientRectangle.IntersectsWith(itemBounds))
                            break;

                        if (mode == WizRecordListViewMode.Detail)
                            RenderDetailItem(item, backBuffer, itemBounds);
                        else
                            RenderThumbnailItem(item, backBuffer, itemBounds);
                    }
                }
            }

            // The header and the two-line border are drawn directly on the screen graphics,
            // outside the back buffer's clip.
            e.Graphics.DrawImage(backBufferBitmap, 0, 0);

            RenderHeader(e.Graphics);

            e.Graphics.DrawRectangle(Pens.Gray, new Rectangle(0, 0, Width - 1, Height - 1));
            e.Graphics.DrawRectangle(Pens.White, new Rectangle(1, 1, Width - 3, Height - 3));
        }

        /// <summary>
        /// Draws nothing when there are no columns, the header is hidden or the mode is Thumbnail.
        /// Each column gets a hover/resize highlight, a pressed/dragged highlight that shifts its
        /// text by one pixel, or a plain separator. Then come its text and, for the sort column,
        /// the direction arrow.
        /// </summary>
        private void RenderHeader(Graphics g)
        {
            if (columns.Count == 0 || !showHeader || mode == WizRecordListViewMode.Thumbnail)
                return;

            Rectangle headerRect = new Rectangle(0, 0, Width - 1, headerHeight - 2);
            System.Drawing.Drawing2D.LinearGradientBrush headerBackBrush = new System.Drawing.Drawing2D.LinearGradientBrush(headerRect, System.Drawing.Color.FromArgb(255, 255, 255), System.Drawing.Color.FromArgb(224, 224, 224), 90.0f);

            g.FillRectangle(headerBackBrush, headerRect);

            g.DrawLine(Pens.Silver, 0, headerHeight - 2, Width - 1, headerHeight - 2);
            g.DrawLine(Pens.White, 0, headerHeight - 1, Width - 1, headerHeight - 1);

            int offset = 0;
            // Highlight gradients start 11 pixels down; the band above is filled with a flat
            // colour.
            int columnHeaderSortOffset = 11;
            int pixelX;
            Rectangle textBounds;

            using (SolidBrush foreBrush = new SolidBrush(ForeColor))
            {
                for (int i = 0; i < columns.Count; i++)
                {

                    offset = 0;
                    pixelX = columns[i].X;

                    bool highlighted = false;

                    #region Columns

                    if (hitState == WizRecordListHitState.ColumnHover ||
                        hitState == WizRecordListHitState.ColumnResize)
                    {
                        if (i == hitStateIndex)
                        {
                            headerBackBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, columnHeaderSortOffset, Width - 1, headerHeight - columnHeaderSortOffset - 2), Color.FromArgb(189, 237, 255), Color.FromArgb(183, 231, 251), 90.0f);
                            g.FillRectangle(new SolidBrush(Color.FromArgb(227, 247, 255)), pixelX, 0, columns[i].Width, headerHeight - 2);
                            g.FillRectangle(headerBackBrush, pixelX, columnHeaderSortOffset, columns[i].Width, headerHeight - columnHeaderSortOffset - 2);

                            Pen linePenHeader = new Pen(Color.FromArgb(105, 187, 227));
                            g.DrawLine(linePenHeader, pixelX, 0, pixelX, headerHeight - 2); // left border
                            g.DrawLine(linePenHeader, pixelX + columns[i].Width, 0, pixelX + columns[i].Width, headerHeight - 3); // right border

                            linePenHeader = new Pen(Color.FromArgb(147, 201, 255));
                            g.DrawLine(linePenHeader, pixelX, headerHeight - 2, pixelX + columns[i].Width, headerHeight - 2);
                            highlighted = true;
                        }
                    }

                    if (!highlighted &&
                        (hitState == WizRecordListHitState.ColumnClick ||
                        hitState == WizRecordListHitState.ColumnMove))
                    {
                        if (i == hitStateIndex)
                        {
                            headerBackBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, columnHeaderSortOffset, Width - 1, headerHeight - columnHeaderSortOffset - 2), Color.FromArgb(141, 214, 247), Color.FromArgb(138, 209, 245), 90.0f);
                            g.FillRectangle(new SolidBrush(Color.FromArgb(188, 228, 249)), pixelX, 0, columns[i].Width, headerHeight - 2);
                            g.FillRectangle(headerBackBrush, pixelX, columnHeaderSortOffset, columns[i].Width, headerHeight - columnHeaderSortOffset - 2);

                            Pen linePenHeader = new Pen(Color.FromArgb(180, 110, 146, 160));
                            g.DrawLine(linePenHeader, pixelX, 0, pixelX, headerHeight - 2); // left border
                            g.DrawLine(linePenHeader, pixelX + columns[i].Width, 0, pixelX + columns[i].Width, headerHeight - 2); // right border
                            g.DrawLine(linePenHeader, pixelX, 2, pixelX + columns[i].Width, 2);            // top

                            linePenHeader = new Pen(Color.FromArgb(100, 110, 146, 160));
                            g.DrawLine(linePenHeader, pixelX + 1, 0, pixelX + 1, headerHeight - 2); // left border
                            g.DrawLine(linePenHeader, pixelX + columns[i].Width - 1, 0, pixelX + columns[i].Width - 1, headerHeight - 2); // right border
                            g.DrawLine(linePenHeader, pixelX + 1, 3, pixelX + columns[i].Width - 1, 3); // top

                            linePenHeader = new Pen(Color.FromArgb(147, 201, 255));
                            g.DrawLine(linePenHeader, pixelX, headerHeight - 2, pixelX + columns[i].Width, headerHeight - 2);
                            offset = 1;
                            highlighted = true;
                        }
                    }

                    if (!highlighted)
                        g.DrawLine(Pens.Silver, pixelX + columns[i].Width, 0, pixelX + columns[i].Width, headerHeight - 2);

                    #endregion

                    commonTextFormat.Alignment = columns[i].Alignment;

                    // A 100-pixel column leaves 84 pixels for text, or 71 for the sort column. The
                    // arrow is still drawn while that width is above -10, even when the text no
                    // longer fits.
                    int elementWidth = columns[i].Width - textPadding * 2;
                    if (columns.SortIndex == i)
                        elementWidth = elementWidth - 13;
                    if (elementWidth > 0)
                    {
                        textBounds = new Rectangle((pixelX + textPadding) + offset, 1 + offset, elementWidth, headerHeight - 1);
                        g.DrawString(columns[i].Text, Font, foreBrush, textBounds, commonTextFormat);
                    }

                    if (columns.SortIndex == i && (elementWidth > -10))
                    {
                        // Picks the arrow image from the sort direction and right-aligns it inside
                        // the padding, vertically centred and shifted along with pressed text.
                        Bitmap sortArrow = (columns.SortDirection == SortDirection.Ascend) ? Resources.sort_ascend : Resources.sort_descend;
                        if (sortArrow != null)
                        {
                            g.DrawImage(
                                sortArrow,
                                new Rectangle((pixelX + columns[i].Width - textPadding - sortArrow.Width + 2),
                                    (headerHeight - sortArrow.Height) / 2 + offset, sortArrow.Width, sortArrow.Height),
                                new Rectangle(0, 0, sortArrow.Width, sortArrow.Height), GraphicsUnit.Pixel);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Selected rows get the system highlight and white text. Cells start at the row's left
        /// minus offsetX, matching the column rectangles. Column i shows
        /// DataItem[columns[i].Ordinal], and the loop stops once i reaches the item's cell count.
        /// An exception while drawing one cell is swallowed and the next column is still drawn.
        /// </summary>
        protected virtual void RenderDetailItem(WizRecordListItem item, Graphics g, Rectangle itemBounds)
        {
            bool isSelected = selectedIndices.Contains(items.IndexOf(item));

            if (isSelected)
            {
                System.Drawing.Drawing2D.SmoothingMode priorMode = g.SmoothingMode;
                // Antialiasing is turned off for the fill so the row edges stay sharp, then the
                // previous mode is restored.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                g.FillRectangle(SystemBrushes.Highlight, itemBounds);
                g.SmoothingMode = priorMode;
            }

            if (item.DataItem == null || item.DataItem.Length == 0)
                return;

            int pixelX;
            Rectangle textBounds;
            pixelX = itemBounds.Left - offsetX;

            using (SolidBrush foreBrush = new SolidBrush(isSelected ? Color.White : this.ForeColor))
            {
                for (int i = 0; i < this.columns.Count; i++)
                {
                    if (i >= item.DataItem.Length)
                        break;

                    commonTextFormat.Alignment = columns[i].Alignment;
                    try
                    {
                        textBounds = new Rectangle(pixelX + textPadding, itemBounds.Top, columns[i].Width - textPadding * 2, itemBounds.Height);
                        if (textBounds.Width > 0)
                            g.DrawString(item.DataItem[columns[i].Ordinal].Text, Font, foreBrush, textBounds, commonTextFormat);
                    }
                    catch (Exception)
                    {
                    }

                    pixelX += columns[i].Width;
                }
            }
        }

        /// <summary>
        /// The selection fill extends 3 pixels around the image and down over the caption band; its
        /// height uses the item width, which equals its height for these square cells. The image is
        /// stretched into the cell and framed, and the first cell's text is centred below it.
        /// </summary>
        private void RenderThumbnailItem(WizRecordListItem item, Graphics g, Rectangle itemBounds)
        {
            bool isSelected = selectedIndices.Contains(items.IndexOf(item));

            if (isSelected)
            {
                System.Drawing.Drawing2D.SmoothingMode priorMode = g.SmoothingMode;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                int offset = 3;
                g.FillRectangle(SystemBrushes.Highlight, new Rectangle(itemBounds.Left - offset, itemBounds.Top - offset, itemBounds.Width + (offset * 2) + 1, itemBounds.Width + thumbnailHPadding + offset));
                g.SmoothingMode = priorMode;
            }

            if (item.Thumbnail != null)
                g.DrawImage(item.Thumbnail, itemBounds, new Rectangle(0, 0, item.Thumbnail.Width, item.Thumbnail.Height), GraphicsUnit.Pixel);

            g.DrawRectangle(Pens.Silver, itemBounds);

            if (item.DataItem == null || item.DataItem.Length == 0)
                return;

            SolidBrush foreBrush = new SolidBrush((isSelected) ? Color.White : this.ForeColor);

            Rectangle textBounds = new Rectangle(itemBounds.Left + textPadding, itemBounds.Bottom, itemBounds.Width - textPadding * 2, thumbnailHPadding);
            commonTextFormat.Alignment = StringAlignment.Center;
            g.DrawString(item.DataItem[0].Text, Font, foreBrush, textBounds, commonTextFormat);

        }

        /// <summary>
        /// Captures the mouse and takes focus. An allowed item hit adds the index, or extends it
        /// with Shift when MultiSelect is on, and raises ItemClicked. A column hit repaints the
        /// pressed look, a resize hit records the edge offset, and any other hit clears the
        /// selection.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            isMouseDown = true;
            this.Capture = true;
            this.Focus();

            // isMouseDown is already true here, so a column hit classifies as ColumnClick rather
            // than ColumnHover.
            hitState = TestHitState(e.Location, out hitStateIndex);

            if (hitState == WizRecordListHitState.Item)
            {
                if (CanSelectionChange(hitStateIndex) && hitStateIndex < items.Count)
                {
                    if (multiSelect && ModifierKeys == Keys.Shift)
                    {
                        selectedIndices.AddRange(hitStateIndex);
                    }
                    else
                    {
                        selectedIndices.Add(hitStateIndex);
                    }
                    OnItemClicked();
                    this.Invalidate();
                }
            }
            else if (hitState == WizRecordListHitState.ColumnClick)
            {
                this.Invalidate();
            }
            else if (hitState == WizRecordListHitState.ColumnResize)
            {
                mouseDeltaX = columns[hitStateIndex].Bounds.Right - e.X;
            }
            else
            {
                selectedIndices.Clear();
            }

        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (isMouseDown)
            {
                if (hitState == WizRecordListHitState.ColumnResize)
                {
                    int savedWidth = columns[hitStateIndex].Width;
                    // New width is the pointer plus the recorded offset minus the column's left
                    // edge, never negative: left 70, offset 2, pointer 150 gives 82.
                    columns[hitStateIndex].Width = Math.Max((e.X + mouseDeltaX) - columns[hitStateIndex].Bounds.X, 0);
                    if (isScrollBarHVisible && scrollBarH.Value > 0)
                    {
                        // While scrolled right, shrinking a column pulls the horizontal scroll
                        // back by the same amount, not below 0.
                        if (savedWidth > columns[hitStateIndex].Width)
                        {
                            scrollBarH.Value = Math.Max(scrollBarH.Value - (savedWidth - columns[hitStateIndex].Width), 0);
                            offsetX = scrollBarH.Value;
                        }
                    }

                    UpdateColumnBounds();
                    UpdateScrollBars();
                    this.Cursor = Cursors.VSplit;
                    this.Invalidate();
                }
                else if (hitState == WizRecordListHitState.ColumnClick || hitState == WizRecordListHitState.ColumnMove)  // column reorder
                {
                    if (allowColumnReorder)
                    {
                        int newHitIdx = -1;
                        // A swap happens only when the pointer enters the move zone of another
                        // column; hitStateIndex then follows the dragged column to its new
                        // position.
                        if (TestHeaderHitStateForMove(e.Location, hitStateIndex, out newHitIdx) == WizRecordListHitState.ColumnMove)
                        {
                            this.SwapColumns(hitStateIndex, newHitIdx);
                            hitState = WizRecordListHitState.ColumnMove;
                            hitStateIndex = newHitIdx;
                            this.Cursor = Cursors.NoMoveHoriz;
                            this.Invalidate();
                        }
                    }
                }
            }
            else
            {
                WizRecordListHitState oldHitState = hitState;
                hitState = TestHitState(e.Location, out hitStateIndex);

                if (hitState == WizRecordListHitState.ColumnResize && isMouseDown)
                    hitState = WizRecordListHitState.ColumnHover;

                // Hover and resize states repaint on every move; otherwise only a state change or
                // a different hovered item triggers a repaint.
                if (hitState == WizRecordListHitState.ColumnHover ||
                    hitState == WizRecordListHitState.ColumnResize ||
                    hitState != oldHitState ||
                    (hitState == WizRecordListHitState.Item && hitStateIndex != hoveredItemIdx))
                {
                    this.Invalidate();
                }

                if (hitState == WizRecordListHitState.Item)
                    hoveredItemIdx = hitStateIndex;

                switch (hitState)
                {
                    case WizRecordListHitState.ColumnResize:
                        this.Cursor = Cursors.VSplit;
                        break;
                    case WizRecordListHitState.ColumnHover:
                    case WizRecordListHitState.ColumnClick:
                        this.Cursor = Cursors.Hand;
                        break;
                    default:
                        this.Cursor = Cursors.Default;
                        break;
                }
            }
        }


        /// <summary>
        /// Swaps two column positions and rebuilds their rectangles; the caller invalidates.
        /// </summary>
        private void SwapColumns(int hitStateIndex, int newHitIndex)
        {
            if (columns == null)
                return;

            columns.Swap(hitStateIndex, newHitIndex);

            UpdateColumnBounds();

        }

        /// <summary>
        /// Releasing on a column that was pressed but not moved raises ColumnClicked and sorts by
        /// that column; after a drag the state is ColumnMove, so no sort happens. Capture and the
        /// resize offset are always released.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {

            base.OnMouseUp(e);

            if (isMouseDown)
            {
                if (hitState == WizRecordListHitState.ColumnClick)
                {
                    OnColumnClicked(hitStateIndex);
                    Sort(hitStateIndex);
                }

                this.Invalidate();
            }
            
            mouseDeltaX = 0;
            isMouseDown = false;
            this.Capture = false;
        }

        /// <summary>
        /// While dragging a header, ColumnClick means no swap yet and ColumnMove means swap with
        /// hitIndex. A target counts only inside a zone as wide as the dragged column at its near
        /// edge: moving a 100-pixel column right onto one spanning 70..220 needs the pointer in
        /// 120..220. After the swap the pointer then lies over the dragged column again.
        /// </summary>
        private WizRecordListHitState TestHeaderHitStateForMove(Point p, int referenceIndex, out int hitIndex)
        {
            Rectangle headerBounds = new Rectangle(0, 0, Width - 1, (showHeader && mode == WizRecordListViewMode.Detail) ? headerHeight - 1 : 0);

            if (!headerBounds.Contains(p) || columns.Count <= 1 || referenceIndex < 0 || columns.Count <= referenceIndex)
            {
                hitIndex = -1;
                return WizRecordListHitState.None;
            }

            // reference column check
            WizRecordListColumn referenceColumn = columns[referenceIndex];
            if (referenceColumn == null)
            {
                hitIndex = -1;
                return WizRecordListHitState.None;
            }

            if (referenceColumn.Bounds.Contains(p))
            {
                hitIndex = referenceIndex;
                return WizRecordListHitState.ColumnClick;
            }

            // hit check
            for (int i = 0; i < columns.Count; i++)
            {
                if (columns[i].Bounds.Contains(p))
                {
                    hitIndex = i;
                    Rectangle hitBounds = new Rectangle(referenceIndex > hitIndex ? columns[i].Bounds.Left : columns[i].Bounds.Right - referenceColumn.Bounds.Width, columns[i].Bounds.Y, referenceColumn.Bounds.Width, columns[i].Bounds.Height);
                    if (!hitBounds.Contains(p))
                        return WizRecordListHitState.ColumnClick;

                    return WizRecordListHitState.ColumnMove;
                }
            }

            hitIndex = -1;
            return WizRecordListHitState.None;
        }

        /// <summary>
        /// In the header, a point within 6 pixels of a column's right edge is a resize, checked
        /// from the last column back. Otherwise the containing column gives ColumnClick while the
        /// button is down, or ColumnHover. A header point beyond all columns is None, and points
        /// outside the header are looked up as items.
        /// </summary>
        protected WizRecordListHitState TestHitState(Point p, out int hitIndex)
        {
            Rectangle headerBounds = new Rectangle(0, 0, Width - 1, (showHeader && mode == WizRecordListViewMode.Detail) ? headerHeight - 1 : 0);

            if (headerBounds.Contains(p) && columns.Count >= 1)
            {
                for (int i = columns.Count - 1; i >= 0; i--)
                {
                    if (Math.Abs(columns[i].Bounds.Right - p.X) < 6)
                    {
                        hitIndex = i;
                        return WizRecordListHitState.ColumnResize;
                    }
                }
                for (int i = 0; i < columns.Count; i++)
                {
                    if (columns[i].Bounds.Contains(p))
                    {
                        hitIndex = i;
                        if (isMouseDown)
                            return WizRecordListHitState.ColumnClick;
                        else
                            return WizRecordListHitState.ColumnHover;
                    }
                }
                hitIndex = -1;
                return WizRecordListHitState.None;

            }

            hitIndex = FindIndex(p.X, p.Y);
            if (hitIndex > -1)
                return WizRecordListHitState.Item;
            else
                return WizRecordListHitState.None;
        }

        /// <summary>
        /// Returns whatever index the hit test produced: an item index, a column index for header
        /// points, or -1.
        /// </summary>
        public int GetRowIndex(Point p)
        {
            int idx = -1;
            TestHitState(p, out idx);
            return idx;
        }

        /// <summary>
        /// Sets the sort column index on the collection and sorts; the direction is kept by the
        /// column collection.
        /// </summary>
        public void Sort(int columnIndex)
        {
            columns.SortIndex = columnIndex;
            Sort();
        }

        /// <summary>
        /// Does nothing for an out-of-range sort index or an empty list. Sorts by the sort column's
        /// Ordinal, runs Reset, which scrolls to the top, then reselects the same item objects at
        /// their new positions and scrolls the first one into view.
        /// </summary>
        public void Sort()
        {
            if (columns == null || columns.SortIndex < 0 || columns.SortIndex >= columns.Count || items.Count == 0)
                return;

            // Item objects are captured before sorting because their indices change.
            List<WizRecordListItem> selectedItems = GetSelectedItems();

            items.Sort(columns[columns.SortIndex].Ordinal, columns.SortDirection);
            this.Reset();

            // preserve item selection
            selectedIndices.Clear();
            foreach (WizRecordListItem item in selectedItems)
            {
                selectedIndices.Add(items.IndexOf(item), true);
            }

            if (selectedIndices.Count > 0)
            {
                EnsureVisible(selectedIndices[0]);
            }
        }

        private List<WizRecordListItem> GetSelectedItems()
        {
            List<WizRecordListItem> selectedItems = new List<WizRecordListItem>();

            foreach (int index in selectedIndices)
            {
                selectedItems.Add(items[index]);
            }

            return selectedItems;
        }

        /// <summary>
        /// SelectionChanged is raised only if something was selected before clearing.
        /// </summary>
        public void ClearSelection()
        {
            bool changed = (selectedIndices.Count > 0);
            selectedIndices.Clear();
            if (changed && SelectionChanged != null)
                SelectionChanged(this, new EventArgs());
            this.Invalidate();
        }

        /// <summary>
        /// Suppressed while updating. Order matters: the thumbnail column count must be set before
        /// ItemBounds uses it, and item and column bounds before the bars are sized. Both bars and
        /// both offsets return to zero and mouse capture is released.
        /// </summary>
        public void Reset()
        {
            if (updating)
                return;
            this.Capture = false;
            offsetY = 0;
            // The horizontal offset is reset together with the bar value.
            offsetX = 0;
            scrollBarH.Value = 0;
            scrollBarV.Value = 0;
            SetThumbnailColumns();
            UpdateItemBounds();
            UpdateColumnBounds();

            UpdateScrollBars();
            this.Invalidate();
        }

        #endregion Public Methods 
        #region Private Methods (15) 

        /// <summary>
        /// The bitmap and its Graphics are always created and released together, so the bitmap
        /// check covers both.
        /// </summary>
        private void CleanupBackBuffer()
        {
            if (backBufferBitmap != null)
            {
                backBufferBitmap.Dispose();
                backBufferBitmap = null;

                backBuffer.Dispose();
                backBuffer = null;
            }
        }

        /// <summary>
        /// At least 1x1 because Bitmap rejects zero dimensions, which a control can have before
        /// layout.
        /// </summary>
        private void CreateBackBuffer()
        {
            CleanupBackBuffer();

            backBufferBitmap = new Bitmap(Math.Max(Bounds.Width, 1), Math.Max(Bounds.Height, 1));
            backBuffer = Graphics.FromImage(backBufferBitmap);
            backBuffer.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        }

        /// <summary>
        /// Keeps offsetY within 0..maxOffset.
        /// </summary>
        private void ClipScrollPosition()
        {
            if (offsetY < 0)
            {
                offsetY = 0;
                return;
            }

            if (this.offsetY > this.maxOffset)
                offsetY = maxOffset;

        }

        /// <summary>
        /// First entry of the selection, or -1 when empty. The setter clears, selects a valid
        /// index, raises ItemClicked and scrolls it into view; an out-of-range value leaves nothing
        /// selected. It neither consults SelectionChanging nor raises SelectionChanged.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                if (selectedIndices.Count == 0)
                    return -1;

                return selectedIndices[0];
            }
            set
            {
                selectedIndices.Clear();
                if (value >= 0 && value < items.Count)
                {
                    selectedIndices.Add(value);
                    OnItemClicked();
                    EnsureVisible(value);
                }
                this.Invalidate();
            }
        }
        #endregion Private Methods 
        #endregion Methods

        #region Index_With_x_Finder
        /// <summary>
        /// Linear search using each item's Record.Equals; returns the first match, or -1 for null
        /// or no match.
        /// </summary>
        public int IndexOfRecord(object record)
        {
            if (record == null)
            {
                return -1;
            }
            for (int i = 0; i < this.items.Count; i++)
            {
                if (this.items[i].Record.Equals(record))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Same search over each item's CacheItem.
        /// </summary>
        public int IndexOfCacheItem(object cacheItem)
        {
            if (cacheItem == null)
            {
                return -1;
            }
            for (int i = 0; i < this.items.Count; i++)
            {
                if (this.items[i].CacheItem.Equals(cacheItem))
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion

    }


}
