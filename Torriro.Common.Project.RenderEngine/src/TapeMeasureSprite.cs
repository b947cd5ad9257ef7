/*
 * Shows a measuring tape between two world points held in a TapeMeasure model. It is drawn as a
 * right triangle, with the diagonal and the horizontal and vertical legs meeting at the corner
 * (Location2.X, Location1.Y), and each has a length label. The location setters, Relocate and
 * Resize write to the model and then call UpdatePosition, which caches the screen rectangle and
 * recomputes the world-unit lengths. Attaching an end records a sprite and handle, and an attached
 * end is drawn red when end ticks are shown. Hit testing uses a 3-pixel band for straight tapes
 * and the triangle otherwise. ScreenBounds encodes with negative sizes which way Location1 lies
 * from Location2.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;

namespace Torriro.Common.Project.RenderEngine
{
	public class TapeMeasureSprite : BaseSprite
	{
        /// <summary>
        /// The states are compared in world coordinates by CurrentFlipState and used only by
        /// ScreenBounds.
        /// </summary>
        private enum HandlePointsFlipState
        {
            Normal,     // Location1 is NW from Location2
            MirrorNS,   // Location1 is SW from Location2
            MirrorEW,   // Location1 is NE from Location2
            MirrorNSEW  // Location1 is SE from Location2
        }

		private TapeMeasure tapeMeasure;
        private ProjectViewer projectView;
		/// <summary>
		/// A is the horizontal leg, B the vertical leg and H the diagonal, all in world units, and
		/// CalculateLengths refreshes them.
		/// </summary>
		private float lengthA, lengthB, lengthH;

#region Attaching to Sprites at either end

        /// <summary>
        /// Both ends start detached, and UpdatePosition fills screenPosition and the lengths before
        /// the first Paint or hit test.
        /// </summary>
        public TapeMeasureSprite(ProjectViewer projectView, TapeMeasure tapeMeasure) : base(tapeMeasure)
        {
            if (projectView == null)
                throw new ArgumentNullException("projectView");
            this.tapeMeasure = tapeMeasure;
            this.projectView = projectView;
            zOrderAdjust = 1;

            Detach(TapeMeasureHandles.Location1);
            Detach(TapeMeasureHandles.Location2);
            UpdatePosition();
        }

        /// <summary>
        /// The model is cloned, while the attached sprites are copied as references, so the clone
        /// stays linked to the same sprites.
        /// </summary>
        public override BaseSprite Clone()
        {
            TapeMeasureSprite clone = new TapeMeasureSprite(projectView, (TapeMeasure)tapeMeasure.Clone());
            clone.attachedSprite1 = attachedSprite1;
            clone.attachedSprite2 = attachedSprite2;
            clone.attachedToHandle1 = attachedToHandle1;
            clone.attachedToHandle2 = attachedToHandle2;
            return clone;
        }

        BaseSprite attachedSprite1, attachedSprite2;
        HandleLocation attachedToHandle1,attachedToHandle2;

        public TapeMeasure TapeMeasure { get { return tapeMeasure; } }
        public ProjectViewer ProjectView { get { return projectView; } }

        /// <summary>
        /// Each setter calls UpdatePosition so the cached rectangle and lengths follow the model.
        /// Writing tapeMeasure.Location1 directly needs a later UpdatePosition, as Relocate and
        /// Resize do.
        /// </summary>
        public PointF Location1
        {
            get { return tapeMeasure.Location1; }
            set { tapeMeasure.Location1 = value; UpdatePosition(); }
        }
        public PointF Location2
        {
            get { return tapeMeasure.Location2; }
            set { tapeMeasure.Location2 = value; UpdatePosition(); }
        }

        public HandleLocation AttachedToHandle1 { get { return attachedToHandle1; } }
        public HandleLocation AttachedToHandle2 { get { return attachedToHandle2; } }

        /// <summary>
        /// Any tapeHandle other than Location1 attaches the second end.
        /// </summary>
        public void AttachToSprite(BaseSprite sprite, HandleLocation spriteHandle, TapeMeasureHandles tapeHandle)
        {
            if(sprite == null)
                throw new ArgumentNullException("sprite");
            if (tapeHandle == TapeMeasureHandles.Location1)
            {
                attachedSprite1 = sprite;
                attachedToHandle1 = spriteHandle;
            }
            else
            {
                attachedSprite2 = sprite;
                attachedToHandle2 = spriteHandle;
            }
        }

        /// <summary>
        /// Any tapeHandle other than Location1 detaches the second end, and the handle resets to
        /// None.
        /// </summary>
        public void Detach(TapeMeasureHandles tapeHandle)
        {
            if (tapeHandle == TapeMeasureHandles.Location1)
            {
                attachedSprite1 = null;
                attachedToHandle1 = HandleLocation.None;
            }
            else
            {
                attachedSprite2 = null;
                attachedToHandle2 = HandleLocation.None;
            }
        }

        public bool IsAttached
        {
            get { return attachedSprite1 != null || attachedSprite2 != null; }
        }

        /// <summary>
        /// This returns null when the end is detached or its sprite is not an OpeningSprite.
        /// </summary>
        public OpeningSprite AttachedElementSprite1
        {
            get { return attachedSprite1 as OpeningSprite; }
        }
        public OpeningSprite AttachedElementSprite2
        {
            get { return attachedSprite2 as OpeningSprite; }
        }
        /// <summary>
        /// The rectangle is normalised to non-negative size. For example, screen points (50,10) and
        /// (20,40) give (20,10,30,30).
        /// </summary>
        public override void UpdatePosition() 
        {
            PointF tapePt1 = projectView.WorldToScreen(tapeMeasure.Location1);
            PointF tapePt2 = projectView.WorldToScreen(tapeMeasure.Location2);
            screenPosition = new RectangleF(Math.Min(tapePt1.X, tapePt2.X), Math.Min(tapePt1.Y, tapePt2.Y), Math.Abs(tapePt1.X - tapePt2.X), Math.Abs(tapePt1.Y - tapePt2.Y));
            CalculateLengths();
        }

        /// <summary>
        /// The corner point shares Y with Location1 and X with Location2, so A is measured along X
        /// only and B along Y only. With Location1 (0,0) and Location2 (3,4), the corner is (3,0).
        /// </summary>
        private void CalculateLengths()
        {
            lengthA = MathUtil.Distance(new PointF(tapeMeasure.Location1.X, tapeMeasure.Location1.Y), 
                new PointF(tapeMeasure.Location2.X, tapeMeasure.Location1.Y));
            lengthB = MathUtil.Distance(new PointF(tapeMeasure.Location2.X, tapeMeasure.Location1.Y), 
                new PointF(tapeMeasure.Location2.X, tapeMeasure.Location2.Y));
            lengthH = MathUtil.Distance(tapeMeasure.Location1, tapeMeasure.Location2);
        }


        /// <summary>
        /// The same three lines are drawn four times: a wide translucent black outline, a solid
        /// yellow line, white 3-on/3-off dashes, and black dots offset by 5. The diagonal is
        /// anti-aliased, while the axis-aligned legs are drawn without smoothing. The caller's
        /// smoothing mode is restored at the end.
        /// </summary>
        public override void Paint(Graphics g)
        {
            SmoothingMode ptMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            PointF tapePt1 = projectView.WorldToScreen(tapeMeasure.Location1);
            PointF tapePt2 = projectView.WorldToScreen(tapeMeasure.Location2);

            // Start with a black outliner
            Pen boundPen = new Pen(Color.FromArgb(160,0,0,0),3);
            g.DrawLine(boundPen, tapePt1, tapePt2);
            g.DrawLine(boundPen, tapePt1.X, tapePt1.Y, tapePt2.X, tapePt1.Y);
            g.DrawLine(boundPen, tapePt2.X, tapePt1.Y, tapePt2.X, tapePt2.Y);

            boundPen.Color = Color.Yellow;
            boundPen.Width = 1;
            g.DrawLine(boundPen, tapePt1, tapePt2);
            g.SmoothingMode = SmoothingMode.None;
            g.DrawLine(boundPen, tapePt1.X, tapePt1.Y, tapePt2.X, tapePt1.Y);
            g.DrawLine(boundPen, tapePt2.X, tapePt1.Y, tapePt2.X, tapePt2.Y);

            g.SmoothingMode = SmoothingMode.AntiAlias;
            boundPen.Color = Color.White;
            boundPen.DashStyle = DashStyle.Custom;
            boundPen.DashPattern = new float[] { 3, 3 };
            g.DrawLine(boundPen, tapePt1, tapePt2);
            g.SmoothingMode = SmoothingMode.None;
            g.DrawLine(boundPen, tapePt1.X, tapePt1.Y, tapePt2.X, tapePt1.Y);
            g.DrawLine(boundPen, tapePt2.X, tapePt1.Y, tapePt2.X, tapePt2.Y);

            g.SmoothingMode = SmoothingMode.AntiAlias;
            boundPen.Color = Color.Black;
            boundPen.DashOffset = 5;
            boundPen.DashStyle = DashStyle.Custom;
            boundPen.DashPattern = new float[] { 1, 5 };
            g.DrawLine(boundPen, tapePt1, tapePt2);
            g.SmoothingMode = SmoothingMode.None;
            g.DrawLine(boundPen, tapePt1.X, tapePt1.Y, tapePt2.X, tapePt1.Y);
            g.DrawLine(boundPen, tapePt2.X, tapePt1.Y, tapePt2.X, tapePt2.Y);

            // End ticks are skipped only when the tape-measure layer is focused and this sprite is
            // one of the viewer's tape measures.
            if (projectView.FocusedControlStyle != ProjectViewer.ControlLayerStyle.TapeMeasures ||
                !projectView.TapeMeasures.Items.Contains(this))
            {
                DrawTick(g, tapePt1, attachedSprite1 == null ? Color.Yellow : Color.Red);
                DrawTick(g, tapePt2, attachedSprite2 == null ? Color.Yellow : Color.Red);
            }
            DrawTick(g, new PointF(tapePt2.X, tapePt1.Y), Color.Yellow);
            
            PointF midPoint = MathUtil.MidPoint(tapePt1, tapePt2);
            DrawTick(g, midPoint, Color.Yellow);
            Imaging.DrawTextWithBackground(g, Core.CoreGlobals.SizeValueToString(lengthH), projectView.Font, midPoint);

            // The leg labels need both offsets to be non-zero. On a straight tape one leg is empty
            // and the other equals the diagonal.
            if (tapePt1.X != tapePt2.X && tapePt1.Y != tapePt2.Y)
            {
                midPoint = MathUtil.MidPoint(tapePt1, new PointF(tapePt2.X, tapePt1.Y));
                DrawTick(g, midPoint, Color.Yellow);
                Imaging.DrawTextWithBackground(g, Core.CoreGlobals.SizeValueToString(lengthA), projectView.Font, midPoint);

                midPoint = MathUtil.MidPoint(tapePt2, new PointF(tapePt2.X, tapePt1.Y));
                DrawTick(g, midPoint, Color.Yellow);
                Imaging.DrawTextWithBackground(g, Core.CoreGlobals.SizeValueToString(lengthB), projectView.Font, midPoint);
            }
            g.SmoothingMode = ptMode;
        }

        /// <summary>
        /// The 5×5 square starts 2 pixels up and to the left, which centres it on the point's
        /// pixel.
        /// </summary>
        private void DrawTick(Graphics g, PointF point, Color color)
        {
            RectangleF tick = new RectangleF(point.X - 2, point.Y - 2, 5, 5);
            g.FillRectangle(new SolidBrush(color), tick);
            g.DrawRectangle(Pens.Black, tick.X, tick.Y, tick.Width, tick.Height);
        }

        /// <summary>
        /// A horizontal tape, with height 0, gets 3 pixels above and below. Any other tape is
        /// widened by 3 pixels left and right, so a vertical tape of width 0 becomes 6 wide.
        /// </summary>
        public override RectangleF HitTestScreenPosition
        {
            get
            {
                if (screenPosition.Height == 0)
                    return new RectangleF(screenPosition.Left, screenPosition.Top - 3, screenPosition.Width, screenPosition.Height + 6);
                return new RectangleF(screenPosition.Left - 3, screenPosition.Top, screenPosition.Width + 6, screenPosition.Height);
            }
        }

        /// <summary>
        /// Straight tapes hit within 3 pixels of the line and between its end coordinates. A
        /// diagonal tape hits anywhere inside the triangle formed by the two ends and the corner.
        /// </summary>
        public override HitTestType HitTest(PointF p, bool testAlpha)
        {
            PointF pt1 = projectView.WorldToScreen(tapeMeasure.Location1);
            PointF pt2 = projectView.WorldToScreen(tapeMeasure.Location2);
            PointF pt3 = new PointF(pt2.X, pt1.Y);

            if (pt1.X == pt2.X)
            {
                if (p.X >= pt1.X - 3 && p.X <= pt1.X + 3 && p.Y >= Math.Min(pt1.Y, pt2.Y) && p.Y <= Math.Max(pt1.Y, pt2.Y))
                    return HitTestType.Inside;
                else
                    return HitTestType.Outside;
            }

            if (pt1.Y == pt2.Y)
            {
                if (p.Y >= pt1.Y - 3 && p.Y <= pt1.Y + 3 && p.X >= Math.Min(pt1.X, pt2.X) && p.X <= Math.Max(pt1.X, pt2.X))
                    return HitTestType.Inside;
                else
                    return HitTestType.Outside;
            }

            if (!Geometry.PointInPolygon(new PointF[] { pt1, pt2, pt3 }, p))
                return HitTestType.Outside;
            else
                return HitTestType.Inside;
        }

        /// <summary>
        /// Both screen points are mapped to world space, and their difference moves both ends. For
        /// example, if old maps to (10,10) and new to (12,15), both ends shift by (2,5) and the
        /// attachments are left as they are.
        /// </summary>
        internal void Relocate(PointF oldLocation, PointF newLocation)
        {
            PointF ptA = ProjectView.ScreenToWorld(oldLocation);
            PointF ptB = ProjectView.ScreenToWorld(newLocation);

            tapeMeasure.Location1 = new PointF(tapeMeasure.Location1.X + ptB.X - ptA.X,  tapeMeasure.Location1.Y + ptB.Y - ptA.Y);
            tapeMeasure.Location2 = new PointF(tapeMeasure.Location2.X + ptB.X - ptA.X, tapeMeasure.Location2.Y + ptB.Y - ptA.Y);
            UpdatePosition();
        }

        /// <summary>
        /// Both ends are set in world coordinates before the cache is refreshed once.
        /// </summary>
        internal void Resize(PointF location1, PointF location2)
        {
            tapeMeasure.Location1 = location1;
            tapeMeasure.Location2 = location2;
            UpdatePosition();
        }

        /// <summary>
        /// The origin moves to the Right and/or Bottom edge and the matching size is negated. For
        /// example, (20,10,30,30) in MirrorEW becomes (50,10,-30,30).
        /// </summary>
        public override RectangleF ScreenBounds
        {
            get
            {
                switch (CurrentFlipState())
                {
                    case HandlePointsFlipState.Normal:
                        return screenPosition;
                    case HandlePointsFlipState.MirrorEW:
                        return new RectangleF(screenPosition.Right, screenPosition.Y, -screenPosition.Width, screenPosition.Height);
                    case HandlePointsFlipState.MirrorNS:
                        return new RectangleF(screenPosition.X, screenPosition.Bottom, screenPosition.Width, -screenPosition.Height);
                    case HandlePointsFlipState.MirrorNSEW:
                        return new RectangleF(screenPosition.Right, screenPosition.Bottom, -screenPosition.Width, -screenPosition.Height);
                }

                // Should never get here.
                return screenPosition;
            }
        }

        /// <summary>
        /// Equal coordinates count as not flipped, so a tape whose ends share X or Y never mirrors
        /// on that axis.
        /// </summary>
        private HandlePointsFlipState CurrentFlipState()
        {
            if (tapeMeasure.Location1.X <= tapeMeasure.Location2.X && tapeMeasure.Location1.Y <= tapeMeasure.Location2.Y)
                return HandlePointsFlipState.Normal;
            else if (tapeMeasure.Location1.X > tapeMeasure.Location2.X && tapeMeasure.Location1.Y <= tapeMeasure.Location2.Y)
                return HandlePointsFlipState.MirrorEW;
            else if (tapeMeasure.Location1.X <= tapeMeasure.Location2.X && tapeMeasure.Location1.Y > tapeMeasure.Location2.Y)
                return HandlePointsFlipState.MirrorNS;
            else
                return HandlePointsFlipState.MirrorNSEW;
        }
#endregion
    }
}
