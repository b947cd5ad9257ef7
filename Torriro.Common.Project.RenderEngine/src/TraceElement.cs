/*
 * Base class for anything drawn and picked in the trace viewer. It holds the element's on-screen
 * rectangle, its position in the owning list (Index) and its selection state, and derives the
 * center and edge corner points from that rectangle. Geometry, painting, hit testing, cloning,
 * snapping and rectangle containment are virtual hooks. Their defaults do nothing, return empty
 * values or report no hit, so subclasses supply the real behaviour.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using Torriro.Common.Project.DesignEngine.PictureFraming;


namespace Torriro.Common.Project.RenderEngine
{
    public class TraceElement
    {
        protected  TraceViewer traceViewer;
        protected RectangleF screenPosition;
        protected BaseElement element;

        protected TraceElementType elementType;
        protected int index;
        protected bool selected;
        protected int selectionOrder;


        public TraceElement(TraceViewer traceViewer, BaseElement element, TraceElementType elementType)
        {
            this.traceViewer = traceViewer;
            this.element = element;
            this.elementType = elementType;

            selected = false;
            // -1 marks an unselected element; the control gives selected elements 1-based orders.
            selectionOrder = -1;
            // UpdatePosition is virtual, so an override runs here before the derived class's own
            // constructor body has executed.
            UpdatePosition();
        }

        public PointF Center
        {
            get
            {
                return new PointF(screenPosition.X + screenPosition.Width / 2.0f, screenPosition.Y + screenPosition.Height / 2.0f);
            }
        }

        public RectangleF ScreenPosition
        {
            get { return screenPosition; }
            set { screenPosition = value; }
        }

        public TraceElementType ElementType
        {
            get { return elementType; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        public int SelectionOrder
        {
            get { return selectionOrder; }
            set { selectionOrder = value; }
        }

        /// <summary>
        /// Temporary elements (helper lines such as a letter baseline) are not part of the design.
        /// </summary>
        public virtual bool Temporary
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// The two corners on the left edge, at Location.Y and at Location.Y + Height.
        /// </summary>
        public PointF[] LeftMostPoints
        {
            get
            {
                return new PointF[] { screenPosition.Location, new PointF(screenPosition.Location.X, screenPosition.Location.Y + screenPosition.Height) };
            }
        }

        public PointF[] RightMostPoints
        {
            get
            {
                return new PointF[] { new PointF(screenPosition.Location.X + screenPosition.Width, screenPosition.Location.Y), 
                                      new PointF(screenPosition.Location.X + screenPosition.Width, screenPosition.Location.Y + screenPosition.Height) };
            }
        }

        /// <summary>
        /// BottomMostPoints takes the two corners at Location.Y, and TopMostPoints below takes the
        /// two at Location.Y + Height.
        /// </summary>
        public PointF[] BottomMostPoints
        {
            get
            {
                return new PointF[] { screenPosition.Location, new PointF(screenPosition.Location.X + screenPosition.Width, screenPosition.Location.Y) };
            }
        }

        public PointF[] TopMostPoints
        {
            get
            {
                return new PointF[] { new PointF(screenPosition.Location.X, screenPosition.Location.Y + screenPosition.Height),
                                      new PointF(screenPosition.Location.X + screenPosition.Width, screenPosition.Location.Y + screenPosition.Height) };
            }
        }

        public virtual RectangleF GetBoundsRec()
        {
            return RectangleF.Empty;
        }

        public virtual void UpdatePosition()
        {
        }

        public virtual void Paint(Graphics g, bool flattened)
        {
        }

        /// <summary>
        /// Returning MaxDistance means the element is never picked, because GetClosestElement
        /// accepts only distances strictly below MaxDistance.
        /// </summary>
        public virtual double HitTest(PointD point)
        {
            return TraceElementControl.MaxDistance;
        }

        /// <summary>
        /// The base returns null, so callers that clone a plain TraceElement receive null.
        /// </summary>
        public virtual TraceElement Clone()
        {
            return null;
        }

        /// <summary>
        /// MoveSelectedElements moves each selected element by this value once CheckForSnaps has
        /// found snaps.
        /// </summary>
        public virtual PointD GetPositionDelta()
        {
            return PointD.Empty;
        }

        /// <summary>
        /// With the default false, SelectBounded never selects a base element by rectangle.
        /// </summary>
        public virtual bool IsBoundedBy(RectangleF bounds)
        {
            return false;
        }
    }
}
