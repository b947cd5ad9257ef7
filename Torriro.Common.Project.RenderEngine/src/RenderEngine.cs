/*
 * DesignEditor is a scrollable WinForms panel that converts between world coordinates, whose Y
 * axis points up, and screen coordinates using a scale in pixels per unit, a stage rectangle and,
 * optionally, the scroll offset. It snaps points to a grid, raises ZoomScroll when the view
 * scrolls, and builds and finds context-menu items by the MenuFunction stored in each item's Tag.
 * RegionControl is a rectangle placed in screen coordinates that paints itself, hit-tests points
 * and moves by a drag delta. It finds its editor through its parent collection when it has one,
 * and through its own stored editor otherwise.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
    public class DesignEditor : Panel
    {
        #region Enumerations
        /// <summary>
        /// The aliases share the two underlying values, so any test against DragZoom or
        /// DragRectZoom also matches Zoom, and any test against None, Standard or the selection
        /// names also matches Objects.
        /// </summary>
        public enum DragSelectionMode
        {
            Objects,
            Zoom,
            // No drag mode of its own: a drag acts on the objects.
            None = Objects,
            // The nesting view's names: a drag selects the layers it touches, or zooms in.
            Standard = Objects,
            DragRectZoom = Zoom,
            // The trace screen's names.
            DragSelectionBox = Objects,
            Rectangular = Objects,
            Rectangle = Objects,
            DragZoom = Zoom
        }
        #endregion

        #region Variable Declaration
        #region Protected
        protected bool isMouseDown;
        protected DragSelectionMode dragMode;
        protected PointF startingPt;
        protected PointF controlPt;
        protected bool isStartDragging;

        /// <summary>
        /// Screen pixels per world unit; when it is zero, ScreenToWorld returns empty results
        /// instead of dividing.
        /// </summary>
        protected float designScale = 1.0f;
        /// <summary>
        /// Screen rectangle whose left edge is world X = 0 and whose bottom edge is world Y = 0.
        /// </summary>
        protected RectangleF designStage;

        protected float zoomFactor = 1.0f;
        #endregion
        /// <summary>
        /// When true, the conversions add AutoScrollPosition, which WinForms reports as zero or
        /// negative once the view is scrolled, so results follow the visible client area.
        /// </summary>
        private bool useScrollPosition = true;
        #endregion
        #region Contructors
        public DesignEditor()
        {
            // With Opaque and AllPaintingInWmPaint, the background is never erased separately, so
            // painting code has to cover the whole client area itself.
            SetStyle(
            ControlStyles.UserPaint |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.Opaque, true);

            // double buffer painting
            this.DoubleBuffered = true;
        }
        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams e = base.CreateParams;
                // Clearing this style keeps Tab navigation from moving into this panel's child
                // windows as it would for a dialog container.
                e.ExStyle &= ~0x10000;      //Turn off WS_EX_CONTROLPARENT
                return e;
            }
        }

        #region Properties
        public bool IsMouseDown
        {
            get { return isMouseDown; }
        }

        public DragSelectionMode DragMode
        {
            get { return dragMode; }
            set { dragMode = value; }
        }

        public bool IsStartDragging
        {
            get { return isStartDragging; }
        }

        public bool IsMinimized
        {
            get
            {
                // True only when the view is unscrolled and the scrollable area is under 5 pixels
                // in both directions.
                if (AutoScrollPosition == Point.Empty)
                    if (AutoScrollMinSize.Width < 5 && AutoScrollMinSize.Height < 5)
                        return true;
                return false;
            }
        }

        /// <summary>
        /// The base ignores rect and repaints the whole control; derived editors may override it to
        /// repaint less.
        /// </summary>
        public virtual void Refresh(Rectangle rect)
        {
            Refresh();
        }

        public float DesignScale
        {
            get { return designScale; }
        }

        public RectangleF DesignStage
        {
            get { return designStage; }
        }

        public virtual float ZoomFactor
        {
            get { return zoomFactor; }
            set
            {
                // Only the factor is stored here; the scale and stage are left as they are.
                zoomFactor = value;
                Refresh(Bounds);
            }
        }

        private WizViewerStyle style;
        public WizViewerStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                Invalidate();
            }
        }
        public bool UseScrollPosition
        {
            get { return useScrollPosition; }
            set { useScrollPosition = value; }
        }
        #endregion

        #region Coordinate Functions
        // Give work coordinates return the screen coordinate
        public PointF WorldToScreen(PointF worldP)
        {
            return WorldToScreen(worldP, designScale, designStage);
        }

        public PointF WorldToScreen(PointF worldP, float scale, RectangleF stage)
        {
            // if it's invalidated - return empty point
            if (worldP.X == float.MaxValue || worldP.Y == float.MaxValue)
                return PointF.Empty;

            // World Y grows upward from stage.Bottom, so it is subtracted. With stage
            // (10,0,200,100), scale 2, no scroll and world (5,3), the result is (10+10, 100-6) =
            // (20,94).
            if (useScrollPosition) return new PointF(
                            stage.X + AutoScrollPosition.X + worldP.X * scale,
                            stage.Bottom + AutoScrollPosition.Y - worldP.Y * scale);
            else return new PointF(stage.X + worldP.X * scale,
                            stage.Bottom - worldP.Y * scale);
        }

        // Give the screen coordinate, return a work coordinate
        public PointF ScreenToWorld(PointF screenP)
        {
            // if design scale is 0, return empty point
            if (designScale == 0) return PointF.Empty;

            // This is the inverse of WorldToScreen, rounded to 4 decimals: screen (20,94) with the
            // same stage and scale gives ((20-10)/2, (100-94)/2) = (5,3).
            if (useScrollPosition) return new PointF(
                Framework.ToFloat(
                Math.Round((screenP.X - designStage.X - AutoScrollPosition.X) / designScale,4)),
                Framework.ToFloat(
                Math.Round((designStage.Bottom - screenP.Y + AutoScrollPosition.Y) / designScale,4)));
            else return new PointF(
                Framework.ToFloat(
                Math.Round((screenP.X - designStage.X) / designScale,4)),
                Framework.ToFloat(
                Math.Round((designStage.Bottom - screenP.Y) / designScale,4)));
        }

        public RectangleF WorldToScreen(RectangleF worldR)
        {
            return WorldToScreen(worldR, designScale, designStage);
        }

        public RectangleF WorldToScreen(RectangleF worldR, float scale, RectangleF stage)
        {
            // if it's invalidated - return empty rect
            if (worldR.X == float.MaxValue || worldR.Y == float.MaxValue)
                return RectangleF.Empty;

            // worldR.Y is treated as the lower world edge, so the world top-left (X, Bottom)
            // becomes the screen Location; the width and height are only scaled.
            return new RectangleF()
            {
                Location = WorldToScreen(new PointF(worldR.X, worldR.Bottom), scale, stage),
                Width = (scale * worldR.Width),
                Height = (scale * worldR.Height)
            };
        }

        public RectangleF ScreenToWorld(RectangleF screenR)
        {
            // if design scale is 0, return empty rect
            if (designScale == 0) return RectangleF.Empty;

            // Location is the world point under the screen top-left corner, which is the
            // rectangle's upper world edge.
            return new RectangleF()
            {
                Width = (float)Math.Round(screenR.Width / designScale,4),
                Height = (float)Math.Round(screenR.Height / designScale,4),
                Location = ScreenToWorld(new PointF(screenR.X, screenR.Y))
            };
        }

        /// <summary>
        /// Removing the scroll offset gives document coordinates when useScrollPosition is on,
        /// which is the same space that AdjustedLocation maps mouse points into.
        /// </summary>
        protected RectangleF WorldToScreenAdjusted(RectangleF worldRect)
        {
            RectangleF _return = WorldToScreen(worldRect);
            _return.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            return _return;
        }

        protected Point AdjustedLocation(Point point)
        {
            return Point.Add(point, new Size(-AutoScrollPosition.X, -AutoScrollPosition.Y));
        }

        public PointF AdjustedLocation(PointF point)
        {
            return PointF.Add(point, new Size(-AutoScrollPosition.X, -AutoScrollPosition.Y));
        }
        #endregion

        #region Grid functions
        /// <summary>
        /// The base maps one pixel to one unit across the whole client area at zoom 1; derived
        /// editors override it to fit their design.
        /// </summary>
        public virtual void SetDesignScale()
        {
            this.designScale = 1.0f;
            this.designStage = new RectangleF(0, 0, this.Width, this.Height);
            this.zoomFactor = 1;
        }

        public float GridSize
        {
            get { return (CoreGlobals.CurrentUnitOfMeasureIncrement); }
        }

        protected bool enableGrid = false;
        public bool EnableGrid
        {
            get { return enableGrid; }
            set { enableGrid = value; }
        }

        /// <summary>
        /// Each axis snaps to the nearer of the grid lines at the truncated multiple and the next
        /// one, and ties go up. With GridSize 0.25 and world X 1.1, the multiple is 4 and 0.1 &lt;
        /// 0.15, so X becomes 1.0. The point is then converted back to screen coordinates.
        /// </summary>
        public PointF SnapToGrid(PointF screenPoint)
        {
            if (!enableGrid) return screenPoint;

            PointF worldPoint = ScreenToWorld(screenPoint);

            // calculate x
            double x = Math.Truncate(worldPoint.X / GridSize);
            if ((worldPoint.X - x * GridSize) < ((x + 1) * GridSize - worldPoint.X)) worldPoint.X = Convert.ToSingle(x * GridSize);
            else worldPoint.X = Convert.ToSingle((x + 1) * GridSize);

            // calculate y
            x = Math.Truncate(worldPoint.Y / GridSize);
            if ((worldPoint.Y - x * GridSize) < ((x + 1) * GridSize - worldPoint.Y)) worldPoint.Y = Convert.ToSingle(x * GridSize);
            else worldPoint.Y = Convert.ToSingle((x + 1) * GridSize);
            return WorldToScreen(worldPoint, designScale, designStage);
        }

        public virtual Bitmap FlattenedBitmap
        {
            get
            {
                // A Bitmap cannot have a zero dimension, so null is returned instead. Each get
                // allocates a new blank bitmap that the caller owns.
                if (Width == 0 || Height == 0) return default(Bitmap);
                return new Bitmap(Width, Height);
            }
        }
        #endregion

        #region Zooming Functions
        /// <summary>
        /// For wheel and ScrollView events the arguments are a ThumbTrack with value 0, so handlers
        /// should read AutoScrollPosition rather than the event arguments.
        /// </summary>
        public event ScrollEventHandler ZoomScroll;

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            if (ZoomScroll != null) ZoomScroll(this, se);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (ZoomScroll != null) ZoomScroll(this, new ScrollEventArgs(ScrollEventType.ThumbTrack, 0));
        }

        public virtual void ScrollView(Point point)
        {
            // Scrolling is ignored unless the view is zoomed in past 1. The setter takes positive
            // offsets, unlike the negative getter values.
            if (this.zoomFactor <= 1) return;
            AutoScrollPosition = point;
            if (ZoomScroll != null) ZoomScroll(this, new ScrollEventArgs(ScrollEventType.ThumbTrack, 0));
        }
        #endregion

        #region Context Menu
        protected ToolStripItem AddMenuItem(ContextMenuStrip menu, string text, MenuFunction function, bool subItem, EventHandler menuHandler)
        {
            ToolStripItem _return = null;

            // A sub-item goes under the last top-level item, so that item has to exist and be a
            // ToolStripMenuItem, otherwise the index or the cast throws.
            if (subItem)
                _return = ((ToolStripMenuItem)menu.Items[menu.Items.Count - 1]).DropDownItems.Add(text, null, menuHandler);
            else
                _return = menu.Items.Add(text, null, menuHandler);

            // The Tag holds the function that GetMenuItemByFunction later matches.
            _return.Tag = function;

            return _return;
        }

        /// <summary>
        /// The loop walks backwards and counts the available items seen since the last separator.
        /// When a separator is reached with none counted since the previous one, the later
        /// separator at lastSep is removed. That index is higher than any still to be visited, so
        /// the loop is unaffected.
        /// </summary>
        protected void RemoveDuplicateSeparators(ContextMenuStrip menu)
        {
            int lastSep = -1;
            int visibleCount = -1;

            for (int index = menu.Items.Count - 1; index >= 0; index--)
            {
                if (menu.Items[index] is ToolStripSeparator)
                {
                    if (visibleCount == 0) menu.Items.RemoveAt(lastSep);
                    lastSep = index;
                    visibleCount = 0;
                }
                else if (menu.Items[index].Available)
                {
                    visibleCount++;
                }
            }
        }

        protected void SetMenuItemVisible(ContextMenuStrip menu, MenuFunction function, bool visible)
        {
            ToolStripItem _item = GetMenuItemByFunction(menu.Items, function);
            if (_item != null) _item.Visible = visible;
        }

        protected void SetMenuItemEnabled(ContextMenuStrip menu, MenuFunction function, bool enabled)
        {
            ToolStripItem _item = GetMenuItemByFunction(menu.Items, function);
            if (_item != null) _item.Enabled = enabled;
        }

        protected void SetMenuItemChecked(ContextMenuStrip menu, MenuFunction function, bool itemChecked)
        {
            // The cast holds because GetMenuItemByFunction only ever returns ToolStripMenuItem
            // instances or null.
            ToolStripMenuItem _item = (ToolStripMenuItem)GetMenuItemByFunction(menu.Items, function);
            if (_item != null) _item.Checked = itemChecked;
        }

        /// <summary>
        /// Recursive method to traverse a ToolStripItemCollection and find the correct MenuItem
        /// </summary>
        /// <param name="items">collection of menu items to search through</param>
        /// <param name="function">MenuFunction to match</param>
        /// <returns>first item that matches</returns>
        protected ToolStripItem GetMenuItemByFunction(ToolStripItemCollection items, MenuFunction function)
        {
            // Separators and other non-menu items are skipped. An item with a dropdown is searched
            // only through its children, and its own Tag is never compared.
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem != null)
                {
                    if (menuItem.HasDropDownItems)
                    {
                        ToolStripItem found = GetMenuItemByFunction(menuItem.DropDownItems, function);
                        if (found != null) return found;
                    }
                    else
                    {
                        // The Tag is read as an integer through Framework.ToInt before being
                        // compared as a MenuFunction.
                        MenuFunction menuFunction = (MenuFunction)Framework.ToInt(item.Tag);

                        if (menuFunction == function) return item;
                    }
                }
            }
            return null;
        }
        #endregion
    }

    /// <summary>
    /// when creating a RegionControl, set the Parent and Container properties of the RegionControl.
    /// </summary>
    public class RegionControl
    {
        // parent of the region - collection
        private RegionControlCollection parent;
        public RegionControlCollection Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        // container - editor - top of the food chain
        private DesignEditor container;
        /// <summary>
        /// The editor that owns the parent collection takes precedence, and the stored container is
        /// used only without one.
        /// </summary>
        public DesignEditor Container
        {
            get
            {
                if (parent == null || parent.Parent == null) return container;
                else return parent.Parent;
            }
            set { container = value; }
        }

        protected bool visible = true;

        protected RectangleF screenPosition;
        public virtual RectangleF ScreenPosition
        {
            get { return screenPosition; }
            set { screenPosition = value; }
        }

        public virtual bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        /// <summary>
        /// Determines if 'this' is focused - always returns true if parent is null
        /// </summary>
        public bool IsFocused
        {
            get
            {
                // With no parent collection, every control counts as focused.
                if (parent == null) return true;
                else return (parent.FocusedControl == this);
            }
        }

        /// <summary>
        /// The fill uses screenPosition as it stands, while the border is shifted by the scroll
        /// offset of the private container field, so that field must be set directly for painting.
        /// </summary>
        public virtual void Paint(Graphics g)
        {
            g.FillRectangle(Brushes.White, screenPosition);
            g.DrawRectangle(new Pen(Brushes.Black, 2), screenPosition.X + container.AutoScrollPosition.X,
              screenPosition.Y + container.AutoScrollPosition.Y, screenPosition.Width, screenPosition.Height);
        }

        public virtual HandleLocation HitTest(PointF p)
        {
            // p must be in the same coordinates as screenPosition. A hit requires Parent to be
            // set, because it switches the cursor to a hand.
            if (screenPosition.Contains(p))
            {
                Parent.SetCursor(Cursors.Hand);
                return HandleLocation.Inside;
            }
            else return HandleLocation.Outside;
        }

        /// <summary>
        /// controlPoint is the control's location when the drag began, and it moves by the mouse
        /// delta: control (10,10), start (50,50) and new point (55,48) give (15,8). The size is
        /// kept.
        /// </summary>
        public virtual void Move(PointF startPoint, PointF controlPoint, PointF newPoint)
        {
            RectangleF _temp = new RectangleF(
              new PointF(controlPoint.X + (newPoint.X - startPoint.X),
              controlPoint.Y + (newPoint.Y - startPoint.Y)), screenPosition.Size);
            screenPosition = _temp;
        }

        /// <summary>
        /// Empty hook that derived controls override to recompute their bounds.
        /// </summary>
        public virtual void UpdateBounds()
        {

        }
    }
}
