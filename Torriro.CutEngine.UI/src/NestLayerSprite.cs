/*
 * Pairs one nest layer with the viewer that displays it and caches the layer's rotated bounds as a
 * screen rectangle. UpdatePosition fills that rectangle from the layer's world bounds, and
 * UpdateLayerPosition writes an edited rectangle back to the layer, so a screen-side move only
 * reaches the layer after the second call. Hit, overlap and containment tests all work on the
 * cached rectangle, refined by an optional shape path that subclasses can set; the base class
 * draws nothing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;

namespace Torriro.CutEngine.UI
{
	public class NestLayerSprite : IDisposable
	{
        /// <summary>
        /// Never assigned in this class; when a subclass sets it, HitTest uses it for
        /// shape-accurate hits and Dispose releases it.
        /// </summary>
        protected GraphicsPath renderPath;
        protected NestLayer layer;
        protected NestViewer viewer;
        protected RectangleF screenPosition;
        /// <summary>
        /// Semi-transparent white with alpha 200; nothing in this class reads it.
        /// </summary>
        public Color DefaultLayerColor = Color.FromArgb(200,255,255,255);
        
        public NestLayerSprite(NestViewer viewer, NestLayer layer)
		{
			this.layer = layer;
			this.viewer = viewer;            
		}

        public NestLayer Layer
        {
            get { return layer; }
            set { layer = value; }
        }

        public NestViewer Viewer 
        {
            get { return viewer; }
            set { viewer = value; }
        }
        public RectangleF ScreenPosition
        {
            get
            {
                return screenPosition;
            }
            set
            {
                screenPosition = value;
            }
        }
        /// <summary>
        /// The left edge of the cached rectangle: the Location corner first, then the corner Height
        /// below it.
        /// </summary>
        public PointF[] LeftMostPoints
        {
            get
            {
                PointF[] points = new PointF[2];
                points[0] = screenPosition.Location;
                points[1] = new PointF(screenPosition.Location.X, screenPosition.Location.Y + screenPosition.Height);
                return points;
            }
        }
        public PointF[] RightMostPoints
        {
            get
            {
                PointF[] points = new PointF[2];
                points[0] = new PointF(screenPosition.Location.X + screenPosition.Width, screenPosition.Location.Y);
                points[1] = new PointF(screenPosition.Location.X + screenPosition.Width, screenPosition.Location.Y + screenPosition.Height);
                return points;
            }
        }
        /// <summary>
        /// The edge at the rectangle's Location.Y, from left to right; TopMostPoints returns the
        /// opposite edge, at Y plus Height.
        /// </summary>
        public PointF[] BottomMostPoints
        {
            get
            {
                PointF[] points = new PointF[2];
                points[0] = screenPosition.Location;
                points[1] = new PointF(screenPosition.Location.X + screenPosition.Width, screenPosition.Location.Y);
                return points;
            }
        }
        public PointF[] TopMostPoints
        {
            get
            {
                PointF[] points = new PointF[2];
                points[0] = new PointF(screenPosition.Location.X, screenPosition.Location.Y + screenPosition.Height);
                points[1] = new PointF(screenPosition.Location.X + screenPosition.Width, screenPosition.Location.Y + screenPosition.Height);
                return points;
            }
        }
        /// <summary>
        /// The base sprite draws nothing, so cutFromFront only has meaning in overrides.
        /// </summary>
        public virtual void RenderLayer(Graphics g, bool cutFromFront)
        {
            // Do nothing...override to implement
        }


        public void UpdatePosition()
        {
            // screenPosition is only a cached copy, so this must run again after the layer's
            // bounds change.
            screenPosition = viewer.WorldToScreen(layer.RotatedBounds);            
        }

        public void UpdateLayerPosition()
        {
            RectangleF worldPosition = viewer.ScreenToWorld(screenPosition);
            // The world rectangle is moved down by its own height before it is stored; for
            // example, a world rectangle of (10, 50, 20, 30) becomes RotatedBounds (10, 20, 20,
            // 30).
            layer.RotatedBounds = new RectangleF(new PointF(worldPosition.X, worldPosition.Y - worldPosition.Height), worldPosition.Size);
        }

		public void Dispose()
		{
            if(renderPath != null)
			    renderPath.Dispose();
		}

		public bool HitTest(PointF p)
		{
			// Points outside the box are rejected first; when there is no path, the box alone
			// decides.
			if(!screenPosition.Contains(p))
				return false;
			
			if(renderPath == null)
				return true;

			return (renderPath.IsVisible(p));
        }

        public bool IsOverlapping(NestLayerSprite sprite)
        {
            RectangleF bounds1 = this.screenPosition;
            RectangleF bounds2 = sprite.screenPosition;

            // Edges that only touch do not count as overlapping, because these tests use >= and
            // <=.
            if (bounds2.Left >= bounds1.Right || bounds1.Left >= bounds2.Right)
                return false;

            if (bounds2.Bottom <= bounds1.Top || bounds1.Bottom <= bounds2.Top)
                return false;

            return true;
        }

        public bool IsInsideOf(NestLayerSprite sprite)
        {
            RectangleF rectA = this.screenPosition;
            RectangleF rectB = sprite.screenPosition;

            // Full containment returns true; otherwise the method returns true as soon as any
            // corner of this rectangle lies inside the other, so a partial overlap can count as
            // inside. RectangleF.Contains excludes the right and bottom edges, so a corner lying
            // on them does not count.
            if (rectB.Contains(rectA))
                return true;

            if (!rectB.IntersectsWith(rectA))
                return false;

            if (rectB.Contains(new PointF(rectA.X, rectA.Y)))
                return true;

            if (rectB.Contains(new PointF(rectA.X, rectA.Bottom)))
                return true;

            if (rectB.Contains(new PointF(rectA.Right, rectA.Bottom)))
                return true;

            if (rectB.Contains(new PointF(rectA.Right, rectA.Y)))
                return true;

            return false;
        }

        public bool IntersectsWith(RectangleF bounds)
        {
            if (!this.screenPosition.IntersectsWith(bounds))
                return false;

            // Start and end are swapped below when needed, so start always holds the smaller
            // coordinate.
            float startX = bounds.Left;
            float startY = bounds.Bottom;
            float endX = bounds.Right;
            float endY = bounds.Top;
            // The sample spacing is a quarter of this sprite's size, not of the size of bounds.
            float stepX = this.screenPosition.Width / 4;
            float stepY = this.screenPosition.Height / 4;

            if (startX > endX)
            {
                startX = bounds.Right;
                endX = bounds.Left;
            }

            if (startY > endY)
            {
                startY = bounds.Top;
                endY = bounds.Bottom;
            }

            // Example: a sprite width of 40 gives a stepX of 10, and a bounds width of 60 gives
            // ceil(60/2/10)+1 = 4 steps, so x offsets 0 to 30 are tried from both sides and meet
            // in the middle.
            int numStepsX = Framework.ToInt<double>(Math.Ceiling((double)(bounds.Width / 2 / stepX))) + 1;
            int numStepsY = Framework.ToInt<double>(Math.Ceiling((double)(bounds.Height / 2 / stepY))) + 1;

            for (float x = 0; x < numStepsX; x++)
            {
                for (float y = 0; y < numStepsY; y++)
                {
                    // Each offset pair is tried from all four corners of bounds, moving inward,
                    // and the first shape hit ends the search. If every sample misses, the method
                    // returns false even when the boxes overlap.
                    if (this.HitTest(new PointF(startX + (x * stepX), startY + (y * stepY))))
                        return true;
                    if (this.HitTest(new PointF(endX - (x * stepX), startY + (y * stepY))))
                        return true;
                    if (this.HitTest(new PointF(startX + (x * stepX), endY - (y * stepY))))
                        return true;
                    if (this.HitTest(new PointF(endX - (x * stepX), endY - (y * stepY))))
                        return true;
                }
            }
            return false;           
        }
	}
}
