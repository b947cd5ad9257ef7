/*
 * Keeps the RegionControl layers of a DesignEditor in z-order, with index 0 at the back and the
 * last item at the front. Painting walks the list forward so later layers cover earlier ones. Hit
 * testing first gives the focused control priority and then walks the list backward, so the
 * front-most visible layer wins. LayerMove moves only the focused control and then refreshes the
 * union of its old and new screen rectangles on the parent editor. Layers added through AddLayer
 * get this collection as their Parent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Project.Drawing;

namespace Torriro.Common.Project.RenderEngine
{
    public class RegionControlCollection : List<RegionControl>
    {
        protected DesignEditor parent;

        public DesignEditor Parent
        {
            get { return parent; }
        }

        protected RegionControl focusedControl = null;

        private Cursor previousCursor = Cursors.Default;

        public RegionControlCollection(DesignEditor parentPanel)
        {
            if (parentPanel == null)
            {
                throw new ArgumentNullException("parentPanel");
            }

            this.parent = parentPanel;
        }

        public RegionControl FocusedControl
        {
            get { return focusedControl; }
            set 
            { 
                // FocusedControlChanged fires only when the reference actually changes, so
                // assigning the current control again raises nothing.
                RegionControl old = focusedControl;
                focusedControl = value; 
                if (old != focusedControl) 
                {
                    OnFocusedControlChanged();
                }
            }
        }

        public event EventHandler FocusedControlChanged;
        protected void OnFocusedControlChanged()
        {
            if (FocusedControlChanged != null)
            {
                FocusedControlChanged(this, EventArgs.Empty);
            }
        }

        public int AddLayer(RegionControl control)
        {
            // IndexOf returns the first match, which is Count - 1 unless the same control was
            // already in the list.
            control.Parent = this;
            Add(control);
            return IndexOf(control);
        }

        internal void BringLayerToFront(RegionControl control)
        {
            // The control must be in the list, because otherwise IndexOf gives -1 and RemoveAt
            // throws ArgumentOutOfRangeException. Re-adding it at the end makes it paint last and
            // be hit-tested first among the unfocused layers.
            int index = IndexOf(control);
            RemoveAt(index);
            Add(control);
        }

        internal void SendLayerToBack(RegionControl layer)
        {
            int index = IndexOf(layer);
            RemoveAt(index);
            // Index 0 paints first, so the layer is drawn under all others and checked last in the
            // backward hit-test loop.
            Insert(0, layer);
        }

        public void PaintLayers(Graphics g)
        {
            for (int i = 0; i < Count; ++i)
            {
                if (this[i].Visible)
                {
                    this[i].Paint(g);
                }
            }
        }

        public void PaintLayers(Graphics g, Boolean focused)
        {
            for (int i = 0; i < Count; ++i)
            {
                // Calling with false and then true draws focused layers over unfocused ones
                // whatever their list order.
                if (this[i].Visible && this[i].IsFocused == focused)
                {
                    this[i].Paint(g);
                }
            }
        }

        public virtual int LayerHitTest(PointF p)
        {
            // A visible focused control that is hit wins even if another layer lies in front of it
            // at p.
            if (focusedControl != null && focusedControl.Visible && focusedControl.HitTest(p) != Common.Project.Drawing.HandleLocation.none)
            {
                return IndexOf(focusedControl);
            }

            for (int i = Count - 1; i >= 0; --i)
            {
                if (this[i].Visible && this[i].HitTest(p) != Common.Project.Drawing.HandleLocation.none)
                {
                    return i;
                }
            }
            // -1 means no visible layer was hit.
            return -1;
        }

        public void LayerMove(PointF startPoint, PointF controlPoint, PointF newPoint)
        {
            if (focusedControl == null)
            {
                return;
            }

            // The rectangle is captured before the move so the refresh also repaints the area the
            // control has just left.
            RectangleF prevLoc = focusedControl.ScreenPosition;
            focusedControl.Move(startPoint, controlPoint, newPoint);
            parent.Refresh(GetBoundingRect(prevLoc, focusedControl.ScreenPosition));
        }
        private Rectangle GetBoundingRect(RectangleF prevLoc, RectangleF newLoc)
        {
            // For old (10,10,20,20) and new (15,5,20,20) this gives left 10, top 5, right 35 and
            // bottom 30. After the +1 that covers the far edge pixels, the result is a 26 by 26
            // rectangle at (10,5).
            float left = prevLoc.X < newLoc.X ? prevLoc.X : newLoc.X;
            float top = prevLoc.Y < newLoc.Y ? prevLoc.Y : newLoc.Y;
            float right = prevLoc.Right > newLoc.Right ? prevLoc.Right : newLoc.Right;
            float bottom = prevLoc.Bottom > newLoc.Bottom ? prevLoc.Bottom : newLoc.Bottom;

            return new Rectangle(Framework.ToInt(left), Framework.ToInt(top),
                Framework.ToInt(right-left+1), Framework.ToInt(bottom-top+1));

        }

        public void SetCursor(Cursor cursor)
        {
            if (cursor != parent.Cursor)
            {
                // The replaced cursor is stored only when the cursor really changes, so setting
                // the same cursor twice keeps the earlier one.
                previousCursor = parent.Cursor;
                parent.Cursor = cursor;
            }
        }

        public void UpdateLayers()
        {
            foreach (RegionControl rc in this)
            {
                rc.UpdateBounds();
            }
        }

        public void ClearFocus()
        {
            // Writes the field directly and bypasses the FocusedControl setter, so
            // FocusedControlChanged is not raised.
            focusedControl = null;
        }

        public PointF ControlPoint(Point point)
        {
            // Returns the focused control's top-left screen location, or PointF.Empty when nothing
            // has focus.
            return focusedControl == null ? PointF.Empty : focusedControl.ScreenPosition.Location;
        }
    }
}
