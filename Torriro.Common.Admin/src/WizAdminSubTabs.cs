/*
 * Draws a row or column of selectable tabs as a custom Windows Forms control and keeps track of
 * which one is selected. Tabs are WizAdminSubTabItem objects; AddTab, AddTabs, RemoveTab and the
 * StartMargin, ShowCloseTabButton and Orientation setters call ResetTabBounds to store each item's
 * Bounds, and OnPaint draws from those stored rectangles with the painter for the current
 * orientation. Mouse handling hit-tests the same rectangles, so layout has to run before painting
 * or clicks give useful results. The selection is held as an item reference rather than an index,
 * and SelectionChanged fires on clicks that change it and on every valid SelectedIndex assignment.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Torriro.Common.Core;

#endregion

namespace Torriro.Common.Admin
{
    public class WizAdminSubTabs : Control
    {
        /// <summary>
        /// Tabs in display order; AddTabs swaps in the caller's own list, so control and caller
        /// then share one list.
        /// </summary>
        private List<WizAdminSubTabItem> items;
        /// <summary>
        /// Selected item or null; SelectedIndex derives the index from this reference with IndexOf.
        /// </summary>
        private WizAdminSubTabItem selectedItem;
        /// <summary>
        /// Offset of the first tab from the left edge, or from the top in VerticalLeft; SubTab
        /// layout also subtracts it from the width it fills.
        /// </summary>
        private int startMargin = 4;
        /// <summary>
        /// When set, horizontal and sub-tab layouts widen each tab by 10 pixels, and their painters
        /// draw an 8 by 8 box near each tab's right edge.
        /// </summary>
        private bool showCloseTabButton;
        /// <summary>
        /// Starts as Horizontal, the enum's first value.
        /// </summary>
        private TabOrientation orientation;

        public WizAdminSubTabs()
        {
            // Paints into an off-screen buffer, so the full repaints triggered by Invalidate do
            // not flicker.
            DoubleBuffered = true;
            items = new List<WizAdminSubTabItem>();
        }

        /// <summary>
        /// The live list is returned; tabs added or removed through it get no bounds and no repaint
        /// until a member that calls ResetTabBounds runs.
        /// </summary>
        public IList<WizAdminSubTabItem> Items
        {
            get { return items; }
        }

        /// <summary>
        /// AddTab, AddTabs, RemoveTab and Clear change the selection without raising this.
        /// </summary>
        public event EventHandler SelectionChanged;

        private void OnSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Adds a new tab with the specified caption resource and tag.
        /// </summary>
        public void AddTab(int resourceID, string tag)
        {
            var newItem = new WizAdminSubTabItem(resourceID, tag, null);
            items.Add(newItem);

            // Only a tab added while nothing is selected becomes selected; later tabs leave the
            // selection alone.
            if (selectedItem == null)
                selectedItem = newItem;

            // All tabs are laid out again because in SubTab mode every width is rescaled against
            // the new total.
            ResetTabBounds();
            Invalidate();
        }

        /// <summary>
        /// Adds tabs with the specified captions, overriding any existing tabs
        /// </summary>
        public void AddTabs(List<WizAdminSubTabItem> items)
        {
            if (items == null)
                throw new System.ArgumentNullException("items");

            // Taken by reference, not copied, so this list becomes what Items returns.
            this.items = items;
            // An empty list leaves nothing selected.
            selectedItem = items.Count > 0 ? items[0] : null;

            ResetTabBounds();
            Invalidate();
        }

        /// <summary>
        /// Removes the tab at the specified index.
        /// </summary>
        public void RemoveTab(int index)
        {
            // Out-of-range indexes are ignored without error.
            if (index < 0 || index >= items.Count)
                return;

            // selected tab removed:
            if (selectedItem == items[index])
            {
                // check if we can select the tab to the left:
                if (index > 0)
                {
                    selectedItem = items[index - 1];
                }
                // otherwise, if we can, select the right tab:
                else if (items.Count - 1 > index)
                {
                    // Example: removing index 0 of three tabs selects the old index 1, which
                    // becomes index 0 after RemoveAt.
                    selectedItem = items[index + 1];
                }
                // otherwise, deselect:
                else
                {
                    selectedItem = null;
                }
            }

            // The replacement selection is chosen before RemoveAt, while indexes still match the
            // old positions.
            items.RemoveAt(index);
            ResetTabBounds();
            Invalidate();
        }

        /// <summary>
        /// Clears all tabs.
        /// </summary>
        public void Clear()
        {
            items.Clear();
            selectedItem = null;
            Invalidate();
        }

        // Resets the tab bounds.
        private void ResetTabBounds()
        {
            // Extra width reserved on each horizontal tab for the close box.
            var xOffset = showCloseTabButton ? 10 : 0;

            // measure strings: worst case scenario:
            var g = Graphics.FromHwnd(Handle);
            // Running position along the layout axis, advanced by each tab's width or height so
            // tabs sit edge to edge.
            float x = startMargin;

            foreach (var item in items)
            {
                switch (orientation)
                {
                    case TabOrientation.Horizontal:
                        var sizeH = g.MeasureString(item.Name, Font);
                        // Example: a caption measuring 40 pixels with the close box shown gives a
                        // width of 40 + 8 + 10 = 58; the tab spans the control height minus 1.
                        item.Bounds = new RectangleF(x, 0, sizeH.Width + 8 + xOffset, Height - 1);
                        x += item.Bounds.Width;
                        break;
                    case TabOrientation.SubTab:
                        var size = g.MeasureString(item.Name, Font);
                        // Sub-tabs stop 5 pixels above the bottom, leaving the rows where
                        // DrawSubTab paints divider lines and the arrow under the selected tab.
                        item.Bounds = new RectangleF(x, 0, size.Width + 8 + xOffset, Height - 5);
                        x += item.Bounds.Width;
                        break;
                    case TabOrientation.VerticalLeft:
                        // Vertical tabs ignore caption size: each is 56 pixels tall, spans the
                        // width minus 1, and stacks downward from startMargin.
                        item.Bounds = new RectangleF(0, x, Width - 1, 56);
                        x += item.Bounds.Height;
                        break;
                }
            }

            // increase bounds to fill horizontal space for SubTabs:
            if (items.Count > 0 && orientation == TabOrientation.SubTab)
            {
                // The last tab's right edge minus the margin equals the summed natural width of
                // all tabs.
                var totalWidth = items[items.Count - 1].Bounds.Right - startMargin;
                x = startMargin;
                foreach (var item in items)
                {
                    // Each tab keeps its share of the natural total but stretches to fill Width -
                    // startMargin - 1. Example: natural widths 50 and 30 total 80; at Width 165
                    // the usable 160 pixels become widths 100 and 60.
                    item.Bounds = new RectangleF(x, 0, item.Bounds.Width / totalWidth * (Width - startMargin - 1), Height - 5);
                    x += item.Bounds.Width;
                }
            }
        }

        // Finds an item at the specified client point.
        // Returns null if not found.
        private WizAdminSubTabItem FindItemAtPoint(PointF p)
        {
            // Returns the first tab in list order whose bounds contain the point;
            // RectangleF.Contains excludes right and bottom edges, so a point on a shared edge
            // belongs to the later tab.
            foreach (var item in items)
            {
                if (item.Bounds.Contains(p))
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Gets or sets the selected index.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                // IndexOf also gives -1 if the selected item has been taken out of the list
                // directly through Items.
                return selectedItem == null ? -1 : items.IndexOf(selectedItem);
            }
            set
            {
                // Out-of-range values are ignored; a valid one raises SelectionChanged even if
                // that tab was already selected.
                if (value < 0 || value >= items.Count)
                    return;
                selectedItem = items[value];
                Invalidate();
                OnSelectionChanged();
            }
        }

        [System.ComponentModel.Category("Tabs")]
        public int StartMargin
        {
            get { return this.startMargin; }
            set
            {
                this.startMargin = value;
                // A new margin shifts every tab, so all bounds are rebuilt before the repaint.
                ResetTabBounds();
                Invalidate();
            }
        }

        [System.ComponentModel.Category("Tabs")]
        public bool ShowCloseTabButton
        {
            get { return this.showCloseTabButton; }
            set
            {
                this.showCloseTabButton = value;
                ResetTabBounds();
                Invalidate();
            }
        }

        public TabOrientation Orientation
        {
            get { return this.orientation; }
            set
            {
                // Each orientation has its own layout, so bounds must be rebuilt before the next
                // paint or hit test.
                this.orientation = value;
                ResetTabBounds();
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            var g = pe.Graphics;

            // Orientations with no case here, such as VerticalRight, paint nothing.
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
            }
        }

        private void DrawHorizontal(Graphics g)
        {
            // Vertical gradient, light at the top, used only for the selected tab; other tabs are
            // filled with BackColor.
            var brush = new LinearGradientBrush(ClientRectangle, Color.FromArgb(232, 232, 232), Color.FromArgb(213, 210, 206), 90);
            var solidBrush = new SolidBrush(BackColor);
            GraphicsPath path = null;
            g.FillRectangle(new SolidBrush(ColorUtil.Lighten(BackColor, -40)), new Rectangle(0, 0, Width, Height - 2));

            foreach (var item in items)
            {
                // Each tab is a path with its two top corners rounded by 3 pixels, filled and then
                // outlined in gray.
                path = RoundedRectangle.Create(item.Bounds, 3, RoundedRectangle.RectangleCorners.TopLeft | RoundedRectangle.RectangleCorners.TopRight);
                if (selectedItem == item)
                {
                    g.FillPath(brush, path);
                }
                else
                {
                    g.FillPath(solidBrush, path);
                }
                g.DrawPath(Pens.Gray, path);
                // Caption starts 6 pixels inside the tab and 2 pixels from the top of the control.
                g.DrawString(item.Name, Font, Brushes.Black, item.Bounds.X + 6, 2, StringFormat.GenericTypographic);
                // The close box is 8 pixels square, 14 pixels in from the tab's right edge; with
                // Height 24 its top is at (24 - 8) / 2 - 1 = 7 using integer division.
                if (showCloseTabButton)
                    g.DrawRectangle(Pens.Black, item.Bounds.Right - 14, (Height - 8) / 2 - 1, 8, 8);
            }

            // Drawn after the tabs, so this 3-pixel band covers their lower edges before the gray
            // bottom line is added.
            g.FillRectangle(new SolidBrush(Color.FromArgb(213, 210, 206)), new Rectangle(0, Height - 3, Width, 3));
            g.DrawLine(Pens.Gray, 0, Height - 1, Width, Height - 1);
        }

        private void DrawSubTab(Graphics g)
        {
            // divider:

            g.FillRectangle(new SolidBrush(Color.FromArgb(213, 210, 206)), ClientRectangle);
            // Matches the sub-tab height from ResetTabBounds; the rows below hold the divider
            // lines.
            var rectMain = new Rectangle(0, 0, Width - 1, Height - 5);
            g.FillRectangle(new SolidBrush(Color.FromArgb(164, 164, 164)), rectMain);
            g.DrawRectangle(new Pen(Color.FromArgb(128, 128, 128)), rectMain);
            g.DrawLine(Pens.Silver, 0, Height - 4, Width, Height - 4);
            g.DrawLine(new Pen(new SolidBrush(Color.FromArgb(202, 202, 202))), 0, Height - 3, Width, Height - 3);

            var gradient = new LinearGradientBrush(ClientRectangle, Color.FromArgb(232, 232, 232), Color.FromArgb(213, 210, 206), 90);
            var darkBrush = new SolidBrush(Color.FromArgb(192, 192, 192));
            // tabs:
            foreach (var item in items)
            {
                if (selectedItem == item)
                {
                    g.FillRectangle(gradient, item.Bounds);
                }
                else
                {
                    g.FillRectangle(darkBrush, item.Bounds);
                }
                g.DrawRectangle(Pens.Gray, item.Bounds.X, item.Bounds.Y, item.Bounds.Width, item.Bounds.Height);
                var size = g.MeasureString(item.Name, Font);
                // Caption is centred in the tab and shifted 3 pixels right, using sizes measured
                // on the paint Graphics.
                g.DrawString(item.Name, Font, Brushes.Black, item.Bounds.X + (item.Bounds.Width - size.Width) / 2 + 3,
                    (item.Bounds.Height - size.Height) / 2, StringFormat.GenericTypographic);
                if (showCloseTabButton)
                    g.DrawRectangle(Pens.Black, item.Bounds.Right - 14, (Height - 8) / 2 - 1, 8, 8);

                if (selectedItem == item)
                {
                    // The arrow is placed under the horizontal centre of the selected tab, passed
                    // through ToInt as a pixel column.
                    DrawDownArrow(g, (item.Bounds.X + item.Bounds.Width / 2).ToInt());
                }
            }
        }

        private void DrawDownArrow(Graphics g, int x)
        {
            var dwnArrow = new Pen(new SolidBrush(Color.FromArgb(218, 216, 213)));
            for (var i = 4; i >= 0; i--)
            {
                g.DrawLine(Pens.Gray, x - i, Height - i - 1, x + i, Height - i - 1);
                g.DrawLine(dwnArrow, x - i + 1, Height - i - 1, x + i - 1, Height - i - 1);
            }
            // A short vertical stroke through the tip's bottom three rows, gray with a light inner
            // part.
            g.DrawLine(Pens.Gray, x, Height - 1, x, Height - 3);
            g.DrawLine(dwnArrow, x, Height - 2, x, Height - 3);
        }

        private void DrawVertical(Graphics g)
        {
            // divider:
            g.FillRectangle(new SolidBrush(Color.FromArgb(213, 210, 206)), ClientRectangle);
            var rectMain = new Rectangle(0, 0, Width - 1, Height - 1);
            g.FillRectangle(new SolidBrush(Color.FromArgb(176, 169, 164)), rectMain);

            // The two constructor colours are overridden by InterpolationColors below; angle 0
            // makes the gradient run left to right across the selected tab.
            var gradient = new LinearGradientBrush(ClientRectangle,
                        Color.FromArgb(202, 12, 12),
                        Color.FromArgb(184, 00, 00),
                        0F);

            var b = new ColorBlend(3);
            b.Colors = new[] {
                Color.FromArgb(54, 54, 182),
                Color.FromArgb(64, 64, 192),
                Color.FromArgb(64, 64, 192),
                Color.FromArgb(44, 44, 172)};
            // Positions pair with the four colours: a 10% band at each side around a flat middle.
            b.Positions = new float[] { 0f, 0.1f, 0.9f, 1f };
            gradient.InterpolationColors = b;

            var borderPen = new Pen(Color.FromArgb(152, 152, 152));
            var selBorderPen = new Pen(Color.FromArgb(0, 0, 128));
            var bBrush = ThemeSupport.BaseColorDarkBrush;

            // Centres the caption both ways within its band.
            var sf = StringFormat.GenericTypographic;
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // Left border is drawn before the tabs; the other three edges follow after them.
            g.DrawLine(borderPen, 0, 0, 0, Height - 1);

            foreach (var item in items)
            {
                if (selectedItem == item)
                {
                    g.FillRectangle(gradient, item.Bounds);
                    g.DrawRectangle(selBorderPen, item.Bounds.X, item.Bounds.Y, item.Bounds.Width, item.Bounds.Height);
                    // Caption sits in a 20-pixel band at the bottom of the 56-pixel tab, white on
                    // the selected tab and black on the others.
                    g.DrawString(item.Name, Font, Brushes.White, new RectangleF(item.Bounds.Left, item.Bounds.Bottom - 20, item.Bounds.Width, 20), sf);
                }
                else
                {
                    g.FillRectangle(bBrush, item.Bounds);
                    g.DrawRectangle(borderPen, item.Bounds.X, item.Bounds.Y, item.Bounds.Width, item.Bounds.Height);
                    g.DrawString(item.Name, Font, Brushes.Black, new RectangleF(
                        item.Bounds.Left, item.Bounds.Bottom - 20, item.Bounds.Width, 20), sf);
                }
            }

            g.DrawLine(borderPen, 0, Height - 1, Width - 1, Height - 1);
            g.DrawLine(Pens.Gray, Width - 1, 0, Width - 1, Height - 1);
            g.DrawLine(Pens.Gray, 0, 0, Width - 1, 0);

            // Nothing is drawn here when no tab is selected; otherwise the arrow is centred on the
            // selected tab's vertical midpoint.
            if (selectedItem != null)
                DrawRightArrow(g, (selectedItem.Bounds.Y + selectedItem.Bounds.Height / 2).ToInt());
        }

        private void DrawRightArrow(Graphics g, int y)
        {
            var rtArrow = new Pen(ThemeSupport.BaseColor);
            var selRtArrow = new Pen(Color.FromArgb(0, 0, 128));
            // Each pass draws three vertical lines of half-height i, one pixel apart, in dark
            // blue, gray and the theme colour; later lines partly overwrite earlier ones, leaving
            // dark blue and gray only along the slanted edge. At i = 7 they sit at the right edge
            // spanning y - 7 to y + 7; at i = 0 they shrink to single pixels near Width - 9.
            for (var i = 7; i >= 0; i--)
            {
                g.DrawLine(selRtArrow, Width - 9 + i, y - i, Width - 9 + i, y + i);
                g.DrawLine(Pens.Gray, Width - 8 + i, y - i, Width - 8 + i, y + i);
                g.DrawLine(rtArrow, Width - 7 + i, y - i, Width - 7 + i, y + i);
            }

            // Adds a short horizontal stroke of each colour along the tip row.
            g.DrawLine(selRtArrow, Width - 9, y, Width - 6, y);
            g.DrawLine(Pens.Gray, Width - 8, y, Width - 5, y);
            g.DrawLine(rtArrow, Width - 7, y, Width - 4, y);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            var item = FindItemAtPoint(e.Location);
            // Hand cursor shows only over a tab that a click would select, meaning one that is not
            // already selected.
            Cursor = item == null || item == selectedItem ? Cursors.Default : Cursors.Hand;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var item = FindItemAtPoint(e.Location);

            // Clicking the selected tab or empty space changes nothing and raises no event;
            // base.OnMouseDown still runs every time, so MouseDown handlers fire.
            if (item != null && item != selectedItem)
            {
                selectedItem = item;
                Invalidate();
                OnSelectionChanged();
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// Chooses both the layout in ResetTabBounds and the painter in OnPaint.
        /// </summary>
        public enum TabOrientation
        {
            /// <summary>
            /// Displays tabs at the top
            /// </summary>
            Horizontal,

            /// <summary>
            /// Displays tabs at the left side
            /// </summary>
            VerticalLeft,

            /// <summary>
            /// Tabs at the right side (not drawn)
            /// </summary>
            VerticalRight,

            /// <summary>
            /// Displays tabs below border
            /// </summary>
            SubTab
        }
    }
}
