// The base of every sprite a design viewer draws and hit-tests: one design element with its
// screen rectangle.
using System.Drawing;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.Drawing
{
    public class BaseSprite
    {
        protected BaseElement element;
        protected RectangleF screenPosition;
        // Sprites with a higher adjust stay above the others when one is brought to the front.
        protected int zOrderAdjust;

        public BaseSprite(BaseElement element)
        {
            this.element = element;
        }

        public BaseElement Element
        {
            get { return element; }
        }

        public int ZOrderAdjust
        {
            get { return zOrderAdjust; }
        }

        public RectangleF ScreenPosition
        {
            get { return screenPosition; }
        }

        public virtual float Rotation
        {
            get { return 0; }
        }

        /// <summary>
        /// The unrotated bounds; selection handles are built on them and turned by Rotation.
        /// </summary>
        public virtual RectangleF ScreenBounds
        {
            get { return screenPosition; }
        }

        /// <summary>
        /// The axis-aligned box around the bounds turned by Rotation about their centre.
        /// </summary>
        public virtual RectangleF RotatedScreenBounds
        {
            get
            {
                RectangleF r = ScreenBounds;
                if (Rotation == 0)
                    return r;
                PointF[] corners = new PointF[] { r.Location, new PointF(r.Right, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) };
                Geometry.Rotate(ref corners, -Rotation, new PointF(r.X + r.Width / 2, r.Y + r.Height / 2));
                float left = float.MaxValue, top = float.MaxValue, right = float.MinValue, bottom = float.MinValue;
                foreach (PointF p in corners)
                {
                    left = System.Math.Min(left, p.X);
                    top = System.Math.Min(top, p.Y);
                    right = System.Math.Max(right, p.X);
                    bottom = System.Math.Max(bottom, p.Y);
                }
                return RectangleF.FromLTRB(left, top, right, bottom);
            }
        }

        public virtual RectangleF HitTestScreenPosition
        {
            get { return screenPosition; }
        }

        /// <summary>
        /// True for sprites that answer hit tests even where other sprites lie above them.
        /// </summary>
        public virtual bool HitTestAlways
        {
            get { return false; }
        }

        public virtual BaseSprite Clone()
        {
            return new BaseSprite(element.Clone());
        }

        public virtual void UpdatePosition()
        {
        }

        /// <summary>
        /// With forceSizeUpdate the element is brought up to date first (see DoSizeUpdate).
        /// </summary>
        public virtual void UpdatePosition(bool forceSizeUpdate)
        {
            if (forceSizeUpdate)
                DoSizeUpdate();
            UpdatePosition();
        }

        /// <summary>
        /// Brings the element's own size and shape up to date before the position is taken from
        /// it.
        /// </summary>
        public virtual void DoSizeUpdate()
        {
        }

        public virtual void Paint(Graphics g)
        {
        }

        public virtual HitTestType HitTest(PointF p, bool testAlpha)
        {
            return HitTestScreenPosition.Contains(p) ? HitTestType.Inside : HitTestType.None;
        }

        public bool IntersectsWith(RectangleF rect)
        {
            return RotatedScreenBounds.IntersectsWith(rect);
        }
    }
}
