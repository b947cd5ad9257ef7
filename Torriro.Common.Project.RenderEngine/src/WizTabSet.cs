/*
 * Draws a strip of selectable tabs in a Windows Forms control and handles selecting, closing and
 * horizontally scrolling tabs that don't fit. Adding, inserting, renaming and removing tabs, and
 * the layout property setters, recompute each WizTabSetItem's Bounds through ResetTabBounds or
 * ResetSubTabBounds and then call Invalidate, so painting places tabs from stored bounds. When
 * AllowUnseenTabs is on, firstVisibleItemIndex shifts the horizontal layout left through
 * GetAdjustedItemBounds, which hit tests and horizontal drawing use. Two child Buttons in a nav
 * box at the right edge change that index. Mouse handlers raise SelectionChanged, ItemRemoving and
 * ItemRemoved, and an ItemRemoving handler can cancel a close through WizTabItemEventArgs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Torriro.Common.Project.RenderEngine
{
    public class WizTabSet : Control
    {
        /// <summary>
        /// Only Horizontal, VerticalLeft and SubTab get a layout and are drawn; for VerticalRight,
        /// ResetTabBounds assigns no bounds and OnPaint draws nothing.
        /// </summary>
        public enum TabOrientation
        {
            Horizontal,
            VerticalLeft,
            VerticalRight,
            /// <summary>
            /// SubTab tabs are stretched to fill the control's width, either equally or in
            /// proportion to their text widths (see ResetSubTabBounds).
            /// </summary>
            SubTab
        }

        /// <summary>
        /// Only Left and Right have button bounds and glyphs; Up and Down get Rectangle.Empty and a
        /// null image.
        /// </summary>
        public enum NavigationArrow
        {
            Left,
            Right,
            Up,
            Down
        }

        /// <summary>
        /// Default gives horizontal tabs rounded top corners with a 3-pixel radius; any other value
        /// draws them as plain rectangles.
        /// </summary>
        private WizViewerStyle style = WizViewerStyle.Default;
        public WizViewerStyle Style
        {
            get
            {
                return style;
            }
            set
            {
                style = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Tabs in display order. Each item's Bounds is the unscrolled layout from ResetTabBounds,
        /// starting at startMargin.
        /// </summary>
        private List<WizTabSetItem> items = new List<WizTabSetItem>();
        /// <summary>
        /// Offset of the first tab: its x in Horizontal layout and its y in VerticalLeft layout,
        /// where tabs are stacked downward.
        /// </summary>
        private int startMargin = 4;
        /// <summary>
        /// Both nav buttons are created the first time ShowNavButtons runs, which happens when
        /// DrawHorizontal paints, and later calls only move them.
        /// </summary>
        private Button navLeft = null;
        private Button navRight = null;
        /// <summary>
        /// Nav box width is 21 * 2 + (int)(21 * 0.2f) = 42 + 4 = 46 pixels; the two buttons take
        /// its rightmost 42.
        /// </summary>
        private const int navButtonWidth = 21;
        /// <summary>
        /// Side of the square close glyph; GetCloseButtonRect puts it 6 pixels inside the tab's
        /// right edge.
        /// </summary>
        private const int closeButtonWidth = 12;
        /// <summary>
        /// Null means nothing is selected; SelectedIndex then reports -1.
        /// </summary>
        private WizTabSetItem selectedItem;
        /// <summary>
        /// Index of the leftmost drawn tab when AllowUnseenTabs is on; tabs before it are scrolled
        /// off to the left and get empty adjusted bounds.
        /// </summary>
        private int firstVisibleItemIndex;
        private bool showCloseTabButton;
        private bool allowUnseenTabs;
        private TabOrientation orientation;

        public WizTabSet()
        {
            // Each paint redraws the whole strip, so double buffering keeps it from flickering.
            DoubleBuffered = true;
            items = new List<WizTabSetItem>();
        }

        /// <summary>
        /// Returns the live list; adding or removing through it doesn't call ResetTabBounds or
        /// Invalidate, so new items have no bounds until a layout property changes or the control
        /// is resized.
        /// </summary>
        public IList<WizTabSetItem> Items
        {
            get
            {
                return items;
            }
        }

        public event EventHandler SelectionChanged;

        private void OnSelectionChanged()
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }

        public event WizTabItemEventHandler ItemRemoving;

        /// <summary>
        /// An ItemRemoving handler can set Cancelled to keep the tab; with no handler attached,
        /// removal always goes ahead.
        /// </summary>
        private void OnItemRemoving(WizTabSetItem item, int itemIndex, out bool cancelled)
        {
            if (ItemRemoving != null)
            {
                WizTabItemEventArgs e = new WizTabItemEventArgs(item, itemIndex);
                ItemRemoving(this, e);
                cancelled = e.Cancelled;
            }
            else
            {
                cancelled = false;
            }
        }

        public event WizTabItemEventHandler ItemRemoved;

        private void OnItemRemoved(WizTabSetItem item, int itemIndex)
        {
            if (ItemRemoved != null)
                ItemRemoved(this, new WizTabItemEventArgs(item, itemIndex));
        }

        /// <summary>
        /// The first tab added to an empty selection becomes selected without raising
        /// SelectionChanged. With AllowUnseenTabs on, the strip scrolls so that the new last tab is
        /// shown.
        /// </summary>
        public WizTabSetItem AddTab(string name)
        {
            WizTabSetItem item = new WizTabSetItem();
            item.Name = name;
            items.Add(item);

            if (selectedItem == null)
                selectedItem = item;

            ResetTabBounds();

            if (allowUnseenTabs)
            {
                ShowLastTab();
            }

            Invalidate();

            return item;
        }

        public WizTabSetItem AddTab(string name, object tagItem)
        {
            WizTabSetItem item = this.AddTab(name);
            item.Tag = tagItem;
            return item;
        }

        /// <summary>
        /// index must be between 0 and Items.Count or List.Insert throws. The new item isn't
        /// returned, and with AllowUnseenTabs on the strip scrolls so that the inserted tab is in
        /// view.
        /// </summary>
        public void InsertTab(int index, string name)
        {
            WizTabSetItem item = new WizTabSetItem();
            item.Name = name;
            items.Insert(index, item);

            if (selectedItem == null)
                selectedItem = item;

            ResetTabBounds();

            if (allowUnseenTabs)
            {
                EnsureTabVisible(index);
            }

            Invalidate();
        }

        /// <summary>
        /// Renames only the first tab whose name matches oldName ignoring case; if none matches,
        /// nothing changes and no repaint happens.
        /// </summary>
        public void RenameTab(string oldName, string newName)
        {
            int itemIndex = -1;
            for (int i = 0; i < items.Count; i++)
            {
                if (String.Compare(oldName, items[i].Name, true) == 0)
                {
                    itemIndex = i;
                    break;
                }
            }
            if (itemIndex < 0 || itemIndex >= items.Count)
                return;

            items[itemIndex].Name = newName;

            ResetTabBounds();
            Invalidate();
        }

        /// <summary>
        /// Out-of-range indexes are ignored. If the removed tab was selected, selection moves to
        /// the previous tab, or to the next one when it was first, or to null when it was the only
        /// tab: removing selected A from A,B,C selects B. No events are raised and
        /// firstVisibleItemIndex is kept.
        /// </summary>
        public void RemoveTab(int index)
        {
            if (index < 0 || index >= items.Count)
                return;

            if (selectedItem == items[index])
            {
                if (index > 0)
                {
                    selectedItem = items[index - 1];
                }
                else if (items.Count - 1 > index)
                {
                    selectedItem = items[index + 1];
                }
                else
                {
                    selectedItem = null;
                }
            }

            items.RemoveAt(index);

            ResetTabBounds();

            Invalidate();
        }

        /// <summary>
        /// No events are raised and firstVisibleItemIndex is kept; OnPaint sets it back to 0 once
        /// it exceeds the item count.
        /// </summary>
        public void ClearTabs()
        {
            items.Clear();
            selectedItem = null;
            Invalidate();
        }

        /// <summary>
        /// Setting the margin shifts every tab, so the setter re-lays out before repainting.
        /// </summary>
        [Category("Tabs")]
        public int StartMargin
        {
            get
            {
                return startMargin;
            }
            set
            {
                startMargin = value;
                ResetTabBounds();
                Invalidate();
            }
        }

        /// <summary>
        /// A close button adds 16 pixels to each horizontal tab in ResetTabBounds, so toggling it
        /// re-lays out the tabs.
        /// </summary>
        [Category("Tabs")]
        public bool ShowCloseTabButton
        {
            get
            {
                return showCloseTabButton;
            }
            set
            {
                showCloseTabButton = value;
                ResetTabBounds();
                Invalidate();
            }
        }

        /// <summary>
        /// When on, the 46-pixel nav box is reserved at the right edge and tabs that would cross it
        /// are hidden until the strip is scrolled.
        /// </summary>
        [Category("Tabs")]
        public bool AllowUnseenTabs
        {
            get
            {
                return allowUnseenTabs;
            }
            set
            {
                allowUnseenTabs = value;
                ResetTabBounds();
                Invalidate();
            }
        }

        /// <summary>
        /// Changing orientation recomputes the tab bounds and repaints.
        /// </summary>
        public TabOrientation Orientation
        {
            get
            {
                return orientation;
            }
            set
            {
                orientation = value;
                ResetTabBounds();
                Invalidate();
            }
        }

        /// <summary>
        /// Moves a tab left by the total width of the tabs scrolled off before it. With widths 50,
        /// 60 and 70 and firstVisibleItemIndex 2, the third tab's X drops by 110. Tabs before the
        /// first visible one, or not in the list, get RectangleF.Empty, so hit tests and drawing
        /// skip them. Only X changes, so this offset suits the horizontal layout.
        /// </summary>
        private RectangleF GetAdjustedItemBounds(WizTabSetItem item)
        {
            if (allowUnseenTabs && firstVisibleItemIndex > 0)
            {
                if (items.IndexOf(item) >= firstVisibleItemIndex)
                {
                    float accumWidth = 0f;
                    for (int i = 0; i < firstVisibleItemIndex; i++)
                    {
                        accumWidth += items[i].Bounds.Width;
                    }
                    return new RectangleF(
                        item.Bounds.X - accumWidth,
                        item.Bounds.Y,
                        item.Bounds.Width,
                        item.Bounds.Height);
                }
                return RectangleF.Empty;
            }
            else
            {
                return item.Bounds;
            }
        }

        /// <summary>
        /// Both buttons sit at the top of the control and are 3 pixels shorter than it: Left covers
        /// Width-42 to Width-21 and Right covers the last 21 pixels.
        /// </summary>
        private Rectangle GetNavButtonBounds(NavigationArrow arrow)
        {
            switch (arrow)
            {
                case NavigationArrow.Left:
                    return new Rectangle(Width - 42, 0, navButtonWidth, Height - 3);
                case NavigationArrow.Right:
                    return new Rectangle(Width - navButtonWidth, 0, navButtonWidth, Height - 3);
                default:
                    return Rectangle.Empty;
            }
        }

        private Image GetNavButtonGlyph(NavigationArrow arrow)
        {
            switch (arrow)
            {
                case NavigationArrow.Left:
                    return RenderEngine.Properties.Resources.LeftNavArrow;
                case NavigationArrow.Right:
                    return RenderEngine.Properties.Resources.RightNavArrow;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The scroll handler is attached to MouseDown, not Click, so the strip scrolls as soon as
        /// the button is pressed.
        /// </summary>
        private Button AddNavButton(NavigationArrow arrow, MouseEventHandler onMouseDown)
        {
            Button navButton = new Button();
            navButton.Bounds = GetNavButtonBounds(arrow);
            navButton.Image = GetNavButtonGlyph(arrow);
            navButton.ImageAlign = ContentAlignment.MiddleCenter;

            navButton.MouseDown += onMouseDown;

            Controls.Add(navButton);

            return navButton;
        }

        /// <summary>
        /// Left is enabled only while tabs are scrolled off, and Right only while some tab still
        /// reaches past the nav box in scrolled coordinates.
        /// </summary>
        private void ShowNavButtons(bool show)
        {
            if (navLeft == null)
                navLeft = AddNavButton(NavigationArrow.Left, NavButtonLeft_MouseDown);
            else
                navLeft.Bounds = GetNavButtonBounds(NavigationArrow.Left);

            if (navRight == null)
                navRight = AddNavButton(NavigationArrow.Right, NavButtonRight_MouseDown);
            else
                navRight.Bounds = GetNavButtonBounds(NavigationArrow.Right);

            navLeft.Visible = show;
            navLeft.Enabled =  firstVisibleItemIndex > 0;

            navRight.Visible = show;
            navRight.Enabled = HasUnseenItems(true);
        }

        /// <summary>
        /// Scrolls back by one whole tab and never below index 0.
        /// </summary>
        private void NavButtonLeft_MouseDown(object sender, MouseEventArgs e)
        {
            if (firstVisibleItemIndex > 0)
                firstVisibleItemIndex--;
            Invalidate();
        }

        /// <summary>
        /// Scrolls forward by one tab only while something is still cut off on the right.
        /// </summary>
        private void NavButtonRight_MouseDown(object sender, MouseEventArgs e)
        {
            if (HasUnseenItems(true))
                firstVisibleItemIndex++;
            Invalidate();
        }

        /// <summary>
        /// Returns true as soon as any tab's right edge passes the nav box's left edge. With
        /// adjusted set, scrolled bounds are used, and tabs before firstVisibleItemIndex have empty
        /// bounds so they never count. Without it, the check asks whether the unscrolled strip is
        /// wider than the room left for tabs. With AllowUnseenTabs off, the nav box starts at
        /// Width, so only tabs running past the control count.
        /// </summary>
        private bool HasUnseenItems(bool adjusted)
        {
            System.Drawing.RectangleF bounds = RectangleF.Empty;
            Rectangle navBox = GetNavBoxBounds();
            for (int i = items.Count - 1; i >= 0; i--)
            {
                bounds = adjusted ? GetAdjustedItemBounds(items[i]) : items[i].Bounds;
                if ((bounds.X + bounds.Width) > navBox.X)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A tab counts as visible only if it ends at or before the nav box and isn't scrolled off.
        /// A tab that only partly fits is treated as hidden.
        /// </summary>
        private bool IsTabVisible(WizTabSetItem item)
        {
            System.Drawing.RectangleF bounds = GetAdjustedItemBounds(item);
            if ((bounds.X + bounds.Width) > GetNavBoxBounds().X)
                return false;
            if (items.IndexOf(item) < firstVisibleItemIndex)
                return false;
            return true;
        }

        /// <summary>
        /// Scrolls one tab at a time until no tab reaches past the nav box, but never past the last
        /// tab.
        /// </summary>
        private void ShowLastTab()
        {
            while (firstVisibleItemIndex < items.Count - 1 && HasUnseenItems(true))
                firstVisibleItemIndex++;
        }

        /// <summary>
        /// Restarts from no scroll and scrolls right until the tab fits. It stops once the tab is
        /// first, even if it still doesn't fit.
        /// </summary>
        private void EnsureTabVisible(int index)
        {
            firstVisibleItemIndex = 0;
            while (firstVisibleItemIndex < index && !IsTabVisible(items[index]))
                firstVisibleItemIndex++;
        }

        /// <summary>
        /// Returns early for an empty list, leaving stale bounds on no items. A horizontal tab is
        /// its text width, at least 32, plus 8 padding, plus 16 with close buttons: a 40-pixel name
        /// gives 64. It is Height-1 tall, and tabs are placed left to right from startMargin.
        /// VerticalLeft tabs start at x 5, are Width-6 wide and text height plus 8 tall, stacked
        /// from startMargin downward.
        /// </summary>
        private void ResetTabBounds()
        {
            int width = 0;
            int left = startMargin;
            int top = 0;
            if (items.Count == 0)
                return;

            if (orientation == TabOrientation.SubTab)
            {
                ResetSubTabBounds();
                return;
            }

            int buttonWidth = showCloseTabButton ? 16 : 0;

            // Reading Handle makes WinForms create the window handle if it doesn't exist yet, so
            // measuring can happen before the control is shown.
            Graphics g = Graphics.FromHwnd(Handle);
            {
                foreach (WizTabSetItem item in items)
                {
                    // Text is measured with the parent's Font when there is a parent, and with the
                    // control's own Font otherwise.
                    SizeF size = TextRenderer.MeasureText(g, item.Name, Parent != null ? Parent.Font : Font);

                    width = Math.Max(Framework.ToInt(size.Width), 32);
                    switch (orientation)
                    {
                        case TabOrientation.Horizontal:
                            item.Bounds = new RectangleF(left, top, width + 8 + buttonWidth, Height - 1);
                            left += Framework.ToInt(item.Bounds.Width);
                            break;
                        case TabOrientation.VerticalLeft:
                            item.Bounds = new RectangleF(5, left, Width - 6, size.Height + 8);
                            left += Framework.ToInt(item.Bounds.Height);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// First pass: sets each tab to its measured text width, side by side, and checks each
        /// width against an equal share of the width, computed with integer division. If every tab
        /// fits, the tabs get equal widths. Otherwise their natural widths are scaled to fill
        /// Width-1: at Width 300 with texts 80, 90 and 120 the share is 100, 120 doesn't fit, and
        /// widths become about 82.5, 92.8 and 123.7. Heights are Height-5, which leaves room under
        /// the tabs for the selection arrow.
        /// </summary>
        private void ResetSubTabBounds()
        {
            if (items.Count == 0)
                return;

            Graphics g = Graphics.FromHwnd(Handle);
            Font font = Parent != null ? Parent.Font : Font;
            bool fits = true;
            float width = Width / items.Count;
            float accumWidth = 0;

            foreach (WizTabSetItem item in items)
            {
                int w = TextRenderer.MeasureText(g, item.Name, font).Width;
                item.Bounds = new RectangleF(accumWidth, 0, w, Height - 5);
                accumWidth += item.Bounds.Width;
                if (w > width)
                    fits = false;
            }
            // With equal shares at Width 300 and 3 tabs, tabs start at 0, 100 and 200. The last
            // one's right edge reaches 300, so it is cut to 99 wide to keep its border inside the
            // control.
            if (fits)
            {
                accumWidth = 0;
                foreach (WizTabSetItem item in items)
                {
                    item.Bounds = new RectangleF(accumWidth, 0, Width / items.Count, Height - 5);
                    if (item.Bounds.Right >= Width)
                        item.Bounds = new RectangleF(item.Bounds.Left, 0, item.Bounds.Width - 1, item.Bounds.Height);
                    accumWidth += item.Bounds.Width;
                }
            }
            else
            {
                // After the first pass, the last tab's right edge is the sum of all natural
                // widths, which is the divisor for the proportional scaling.
                float midWidth = items[items.Count - 1].Bounds.Right;
                accumWidth = 0;
                foreach (WizTabSetItem item in items)
                {
                    item.Bounds = new RectangleF(accumWidth, 0, item.Bounds.Width / midWidth * (Width - 1), item.Bounds.Height);
                    accumWidth += item.Bounds.Width;
                }
            }
        }

        /// <summary>
        /// Hit tests use scrolled bounds, so tabs scrolled off never match; if bounds overlap, the
        /// earliest tab in the list wins.
        /// </summary>
        private WizTabSetItem FindItemAtPoint(PointF p)
        {
            foreach (WizTabSetItem item in items)
            {
                if (GetAdjustedItemBounds(item).Contains(p))
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Out-of-range values clear the selection. The setter repaints and raises SelectionChanged
        /// even when the value is unchanged.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                if (selectedItem == null)
                    return -1;
                else
                    return items.IndexOf(selectedItem);
            }
            set
            {
                if (value < 0 || value >= items.Count)
                    selectedItem = null;
                else
                    selectedItem = items[value];
                Invalidate();
                OnSelectionChanged();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        /// <summary>
        /// The reset keeps a scroll index larger than the item count (for example after ClearTabs)
        /// from hiding every tab.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;

            if (items.Count < firstVisibleItemIndex)
                firstVisibleItemIndex = 0;

            switch (orientation)
            {
                case TabOrientation.Horizontal:
                    DrawHorizontal(pe.Graphics); 
                    break;
                case TabOrientation.SubTab:
                    DrawSubTab(pe.Graphics);
                    break;
                case TabOrientation.VerticalLeft:
                    DrawVertical(pe.Graphics); 
                    break;
                case TabOrientation.VerticalRight: 
                    break;
            }
        }

        /// <summary>
        /// Re-lays out for the new size, moves only nav buttons that are showing, since hidden ones
        /// are placed again when ShowNavButtons runs, then scrolls back if more tabs now fit.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            ResetTabBounds();

            if (navLeft != null && navLeft.Visible)
                navLeft.Bounds = GetNavButtonBounds(NavigationArrow.Left);

            if (navRight != null && navRight.Visible)
                navRight.Bounds = GetNavButtonBounds(NavigationArrow.Right);

            ShowMaximumTabs();
        }

        /// <summary>
        /// Walks back from firstVisibleItemIndex while the next hidden tab plus the visible tabs'
        /// total width stays below Width minus the 46-pixel nav box. At Width 300 the room is 254:
        /// with 150 visible and a hidden tab of 80, total 230 fits and the index drops; a further
        /// tab of 60 would make 290, so the loop stops.
        /// </summary>
        private void ShowMaximumTabs()
        {
            if (firstVisibleItemIndex == 0 || Width == 0)
                return;

            int totalWidth = 0;
            for (int i = firstVisibleItemIndex; i < items.Count; i++)
            {
                totalWidth += (int)items[i].Bounds.Width;
            }

            System.Drawing.Rectangle navBox = GetNavBoxBounds();
            while (firstVisibleItemIndex > 0)
            {
                if ((totalWidth + items[firstVisibleItemIndex - 1].Bounds.Width) < Width - navBox.Width)
                    totalWidth += (int)items[firstVisibleItemIndex-- - 1].Bounds.Width;
                else
                    break;
            }
        }

        /// <summary>
        /// Only tabs that IsTabVisible accepts are drawn, at their scrolled bounds. The selected
        /// tab gets a vertical gradient and the others BackColor, and names sit 6 pixels right of
        /// each tab's left edge. The nav buttons are shown from the unscrolled check, so they stay
        /// up after scrolling to the end, and the 3-pixel band and gray line are painted last, over
        /// the tabs' bottom edges.
        /// </summary>
        private void DrawHorizontal(Graphics g)
        {
            LinearGradientBrush selBrush = new LinearGradientBrush(ClientRectangle, Color.FromArgb(232, 232, 232), Color.FromArgb(213, 210, 206), 90);
            SolidBrush unselBrush = new SolidBrush(BackColor);
            GraphicsPath itemPath = null;

            g.FillRectangle(new SolidBrush(ColorUtil.Lighten(BackColor, -40)), new Rectangle(0, 0, Width, Height - 2));

            RectangleF bounds = RectangleF.Empty;
            foreach (WizTabSetItem item in items)
            {
                if (IsTabVisible(item))
                {
                    bounds = GetAdjustedItemBounds(item);
                    if ((bounds.X + bounds.Width) > GetNavBoxBounds().X)
                        bounds.Width -= ((bounds.X + bounds.Width) - GetNavBoxBounds().X);

                    if (style == WizViewerStyle.Default)
                    {
                        itemPath = RoundedRectangle.Create(bounds, 3, RoundedRectangle.RectangleCorners.TopLeft | RoundedRectangle.RectangleCorners.TopRight);
                    }
                    else
                    {
                        itemPath = new GraphicsPath();
                        itemPath.AddRectangle(bounds);
                    }

                    if (selectedItem == item)
                        g.FillPath(selBrush, itemPath);
                    else
                        g.FillPath(unselBrush, itemPath);
                    g.DrawPath(System.Drawing.Pens.Gray, itemPath);
                    g.DrawString(item.Name, Parent != null ? Parent.Font : Font, Brushes.Black, new RectangleF(bounds.X + 6, 2, bounds.Width, bounds.Height));

                    if (showCloseTabButton)
                    {
                        DrawTabButton(g, item);
                    }
                }
            }

            ShowNavButtons(allowUnseenTabs && HasUnseenItems(false));

            g.FillRectangle(new SolidBrush(Color.FromArgb(213, 210, 206)), new Rectangle(0, Height - 3, Width, 3));
            g.DrawLine(System.Drawing.Pens.Gray, 0, Height - 1, Width, Height - 1);
        }

        /// <summary>
        /// Tabs are drawn at their raw Bounds with no scroll offset, inside a darker well above two
        /// separator lines at Height-4 and Height-3. Names are centered, shifted 3 pixels right and
        /// 1 down, and measured and drawn with the control's own Font. The selected tab gets a down
        /// arrow at its horizontal center.
        /// </summary>
        private void DrawSubTab(Graphics g)
        {
            LinearGradientBrush selBrush = new LinearGradientBrush(ClientRectangle, Color.FromArgb(232, 232, 232), Color.FromArgb(213, 210, 206), 90);
            SolidBrush unselBrush = new SolidBrush(Color.FromArgb(192, 192, 192));
            g.FillRectangle(new SolidBrush(Color.FromArgb(213, 210, 206)), ClientRectangle);
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 5);
            g.FillRectangle(new SolidBrush(Color.FromArgb(164, 164, 164)), r);
            g.DrawRectangle(new System.Drawing.Pen(Color.FromArgb(128, 128, 128)), r);
            g.DrawLine(Pens.Silver, 0, Height - 4, Width, Height - 4);
            g.DrawLine(new System.Drawing.Pen(new SolidBrush(Color.FromArgb(202, 202, 202))), 0, Height - 3, Width, Height - 3);
            foreach (WizTabSetItem item in items)
            {
                if (selectedItem == item)
                {
                    g.FillRectangle(selBrush, item.Bounds);
                }
                else
                {
                    g.FillRectangle(unselBrush, item.Bounds);
                }
                g.DrawRectangle(Pens.Gray, item.Bounds.X, item.Bounds.Y, item.Bounds.Width, item.Bounds.Height);

                SizeF size = TextRenderer.MeasureText(item.Name, Font);

                TextRenderer.DrawText(g, item.Name, Font,
                    Point.Truncate(
                    new PointF(
                        item.Bounds.X + (item.Bounds.Width - size.Width) / 2 + 3,
                        (item.Bounds.Height - size.Height) / 2 + 1)), Color.Black);

                if (showCloseTabButton)
                {
                    DrawTabButton(g, item);
                }
                if (selectedItem == item)
                {
                    DrawDownArrow(g, Framework.ToInt(item.Bounds.X + item.Bounds.Width / 2));
                }
            }
        }

        /// <summary>
        /// Returns a 12-pixel square whose right edge is 6 pixels inside the tab's scrolled right
        /// edge, centered on the control's height and raised by 1: at Height 24 its top is 5. A
        /// null item gives RectangleF.Empty, which contains no point.
        /// </summary>
        private RectangleF GetCloseButtonRect(WizTabSetItem item)
        {
            if (item == null)
                return RectangleF.Empty;

            RectangleF itemBounds = GetAdjustedItemBounds(item);
            return new RectangleF(itemBounds.Right - closeButtonWidth - 6, (Height - closeButtonWidth) / 2 - 1, closeButtonWidth, closeButtonWidth);
        }

        /// <summary>
        /// With AllowUnseenTabs off, the box has zero width at X = Width, so overflow checks
        /// compare against the control's right edge and Contains never matches a click.
        /// </summary>
        private Rectangle GetNavBoxBounds()
        {
            int NavBoxWidth = (navButtonWidth * 2) + (int)((float)navButtonWidth * 0.2f);
            if (allowUnseenTabs)
                return new Rectangle(this.Width - NavBoxWidth, 0, NavBoxWidth, this.Height - 1);
            else
                return new Rectangle(this.Width, 0, 0, Height - 1);
        }

        /// <summary>
        /// Each row y from 4 down to 0 is drawn at Height-y-1 and is 2y+1 pixels wide, so the
        /// triangle is 9 pixels wide at Height-5 and narrows to a point on the bottom row. That
        /// gives a downward notch under the selected tab, with a gray outline and a lighter inset
        /// fill.
        /// </summary>
        private void DrawDownArrow(Graphics g, int x)
        {
            System.Drawing.Pen p = new System.Drawing.Pen(new SolidBrush(Color.FromArgb(218, 216, 213)));

            for (int y = 4; y >= 0; y--)
            {
                g.DrawLine(Pens.Gray, x - y, Height - y - 1, x + y, Height - y - 1);
                g.DrawLine(p, x - y + 1, Height - y - 1, x + y - 1, Height - y - 1);
            }

            g.DrawLine(Pens.Gray, x, Height - 1, x, Height - 3);
            g.DrawLine(p, x, Height - 2, x, Height - 3);
        }

        /// <summary>
        /// Tabs are drawn at their raw Bounds inside a well starting at x 5, with two separator
        /// lines at x 3 and 4 to its left. Names are placed 6 pixels right and 5 down from each
        /// tab's corner, and the selected tab gets a left-pointing arrow at its vertical middle.
        /// </summary>
        private void DrawVertical(Graphics g)
        {
            LinearGradientBrush selBrush = new LinearGradientBrush(ClientRectangle, Color.FromArgb(232, 232, 232), Color.FromArgb(213, 210, 206), 90);
            SolidBrush unselBrush = new SolidBrush(Color.FromArgb(192, 192, 192));
            g.FillRectangle(new SolidBrush(Color.FromArgb(213, 210, 206)), ClientRectangle);
            Rectangle r = new Rectangle(5, 0, Width - 6, Height - 1);
            g.FillRectangle(new SolidBrush(Color.FromArgb(164, 164, 164)), r);
            g.DrawRectangle(new System.Drawing.Pen(Color.FromArgb(128, 128, 128)), r);
            g.DrawLine(Pens.Silver, 4, 0, 4, Height);
            g.DrawLine(new System.Drawing.Pen(new SolidBrush(Color.FromArgb(202, 202, 202))), 3, 0, 3, Height);
            foreach (WizTabSetItem item in items)
            {
                if (selectedItem == item)
                {
                    g.FillRectangle(selBrush, item.Bounds);
                }
                else
                {
                    g.FillRectangle(unselBrush, item.Bounds);
                }
                g.DrawRectangle(Pens.Gray, item.Bounds.X, item.Bounds.Y, item.Bounds.Width, item.Bounds.Height);
                g.DrawString(item.Name, Font, Brushes.Black, item.Bounds.Left + 6, item.Bounds.Top + 5, StringFormat.GenericTypographic);


                if (showCloseTabButton)
                {
                    DrawTabButton(g, item);
                }

                if (selectedItem == item)
                {
                    DrawLeftArrow(g, Framework.ToInt(item.Bounds.Y + item.Bounds.Height / 2));
                }

            }
        }

        /// <summary>
        /// Nothing is drawn if the glyph would cross into the nav box. The square is filled and
        /// outlined only while the pointer is over this tab's button. A 5-point Arial font is
        /// created on each call to draw the centered X.
        /// </summary>
        private void DrawTabButton(Graphics g, WizTabSetItem item)
        {
            if (item == null)
                return;

            RectangleF button = GetCloseButtonRect(item);
            

            if ((button.X + button.Width) > GetNavBoxBounds().X)
                return;

            if (tabButtonHighlight && tabButtonHighlightItem == item)
            {
                g.FillRectangle(Brushes.WhiteSmoke, button.X, button.Y, button.Width, button.Height);
                g.DrawRectangle(Pens.Black, button.X, button.Y, button.Width, button.Height);
            }

            Font font = new Font("Arial", 5);
            SizeF size = g.MeasureString("X", font);
            g.DrawString("X", font, Brushes.Black, button.X + (button.Width - size.Width) / 2, +button.Y + (button.Height - size.Height) / 2 + 1);
        }

        /// <summary>
        /// Each column x from 5 down to 0 spans y-x to y+x, so the triangle is 11 pixels tall at
        /// column 5 and narrows to a point at column 0, over the separator lines. It has a gray
        /// outline, a lighter inner fill and a horizontal line through its middle.
        /// </summary>
        private void DrawLeftArrow(Graphics g, int y)
        {
            System.Drawing.Pen p = new System.Drawing.Pen(new SolidBrush(Color.FromArgb(224, 223, 221)));

            for (int x = 5; x >= 0; x--)
            {
                g.DrawLine(Pens.Gray, x, y - x, x, y + x);
                g.DrawLine(p, x, y - x + 1, x, y + x - 1);

            }
            g.DrawLine(Pens.Gray, 0, y, 5, y);
            g.DrawLine(p, 1, y, 5, y);
        }

        /// <summary>
        /// True while the pointer is over a close button; tabButtonHighlightItem names that tab,
        /// and RemoveHighlight clears both.
        /// </summary>
        bool tabButtonHighlight = false;
        WizTabSetItem tabButtonHighlightItem = null;

        /// <summary>
        /// Highlight state and repainting change only when the pointer crosses a close button's
        /// edge, not on every move. The hand cursor shows over a close button or over a tab other
        /// than the selected one.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            WizTabSetItem item = FindItemAtPoint(e.Location);
            if (showCloseTabButton)
            {
                RectangleF button = GetCloseButtonRect(item);
                bool pointInButton = button.Contains(e.Location);
                if ((pointInButton && !tabButtonHighlight) || (!pointInButton && tabButtonHighlight))
                {
                    tabButtonHighlight = !tabButtonHighlight;
                    tabButtonHighlightItem = tabButtonHighlight ? item : null;
                    Invalidate();
                }
            }
            if (tabButtonHighlight)
                Cursor = Cursors.Hand;
            else
                Cursor = item != null && item != selectedItem ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Presses inside the nav box are dropped, without even the base call, so the Buttons there
        /// get them alone. A press on empty space only reaches the base handler.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (GetNavBoxBounds().Contains(e.Location))
                return;

            WizTabSetItem item = FindItemAtPoint(e.Location);
            if (item == null)
            {
                base.OnMouseDown(e);
                return;
            }

            // A close press raises ItemRemoving first; only if no handler cancels is the tab
            // removed, followed by ItemRemoved with its old index.
            RectangleF button = GetCloseButtonRect(item);
            if (button.Contains(e.Location) && showCloseTabButton)
            {
                int itemIndex = items.IndexOf(item);
                bool cancelled = false;
                OnItemRemoving(item, itemIndex, out cancelled);

                if (!cancelled)
                {
                    if (item == selectedItem)
                    {
                        selectedItem = null;
                        OnSelectionChanged();
                    }

                    items.Remove(item);
                    OnItemRemoved(item, itemIndex);

                    // Selection moves to the tab now at the removed index, or to the new last tab,
                    // whether or not the closed tab was selected. Closing C in A,B,C gives min(2,
                    // 1) = 1 and selects B; closing the only tab gives -1 and null.
                    itemIndex = Math.Min(Math.Max(itemIndex, 0), items.Count - 1);

                    if (itemIndex >= 0 && itemIndex < items.Count)
                        selectedItem = items[itemIndex];
                    else
                        selectedItem = null;
                    OnSelectionChanged();

                    ResetTabBounds();

                    // Scrolls back one tab so that removing a tab doesn't leave the strip scrolled
                    // past its remaining tabs.
                    firstVisibleItemIndex = firstVisibleItemIndex > 0 ? firstVisibleItemIndex - 1 : 0;

                    Invalidate();
                }
            }
            else if (item != selectedItem)
            {
                selectedItem = item;
                Invalidate();
                OnSelectionChanged();
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// Repaints only if a highlight was showing, but always resets the cursor, since
        /// OnMouseMove may have set it to a hand.
        /// </summary>
        private void RemoveHighlight()
        {
            if (tabButtonHighlight)
            {
                tabButtonHighlight = false;
                tabButtonHighlightItem = null;
                Invalidate();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Losing focus or the pointer clears any close-button highlight, so it doesn't stay lit.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            RemoveHighlight();
            base.OnLeave(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            RemoveHighlight();
            base.OnMouseLeave(e);

        }

        protected override void OnLostFocus(EventArgs e)
        {
            RemoveHighlight();
            base.OnLostFocus(e);
        }


    }

    /// <summary>
    /// Holds one tab's text, its unscrolled layout rectangle set by WizTabSet, and any caller data
    /// in Tag.
    /// </summary>
    public class WizTabSetItem
    {
        private string name;
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Written by ResetTabBounds or ResetSubTabBounds in unscrolled coordinates; horizontal
        /// drawing and hit tests shift it through GetAdjustedItemBounds.
        /// </summary>
        private RectangleF bounds;

        public RectangleF Bounds
        {
            get
            {
                return bounds;
            }
            set
            {
                bounds = value;
            }

        }

        private object tag;
        public object Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

    }

    /// <summary>
    /// ItemIndex is the tab's position before removal. Cancelled is read only after ItemRemoving;
    /// setting it in an ItemRemoved handler has no effect.
    /// </summary>
    public class WizTabItemEventArgs : EventArgs
    {
        private WizTabSetItem item;
        private int itemIndex;
        private bool cancelled;

        public WizTabSetItem Item
        {
            get
            {
                return item;
            }
        }

        public int ItemIndex
        {
            get
            {
                return itemIndex;
            }
        }

        public bool Cancelled
        {
            get
            {
                return cancelled;
            }
            set
            {
                cancelled = value;
            }
        }

        public WizTabItemEventArgs(WizTabSetItem item, int itemIndex)
        {
            this.item = item;
            this.itemIndex = itemIndex;
        }
    }
}
