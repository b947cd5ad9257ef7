/*
 * Models a rectangular, optionally rotated region that the user can drag, resize from its corner
 * and edge handles, and rotate from a separate handle around its center. Two views of the shape
 * are kept in step: the unrotated screenPosition rectangle plus the rotation angle, and the
 * handlePoints array of already-rotated screen points. UpdateHandlePoints(RectangleF) turns the
 * first view into the second, and BoundsFromHandlePoints turns the second back. HitTest records
 * which handle is under the pointer in currentHitState and sets the cursor, and Move reads that
 * state to rotate, translate or resize, so HitTest has to run before a drag. Paint draws the
 * outline and handles shifted by the container's scroll offset, and the docking properties convert
 * the extreme corners, tracked as anchors, between screen and world coordinates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Torriro.Common.Project;
using Torriro.Common.Project.Drawing;

namespace Torriro.Common.Project.RenderEngine
{
    ///<summary>
    /// A base class for RegionControls that are a size (rectangle)
    /// </summary>
    public class SizeRegionControl : RegionControl
    {
        //Handle Support
        protected HandleLocation currentHitState;
        /// <summary>
        /// Ten already-rotated screen points: indices 0 to 7 run round the rectangle as drawn in
        /// UpdateHandlePoints(RectangleF), then the Rotate handle, and just after it the center.
        /// PaintHandles, HitTest and RotatedBounds depend on this layout.
        /// </summary>
        protected PointF[] handlePoints = new PointF[10];
        /// <summary>
        /// Angle in radians as produced by Math.Atan2 in LineAngle, so normally between -π and π.
        /// Positive values turn the shape counter-clockwise on screen because LineAngle flips the Y
        /// axis, and handle points are built by rotating with its negation.
        /// </summary>
        protected double rotation = 0.0;
        /// <summary>
        /// Starts as NaN so the first UpdateHandlePoints(RectangleF) always computes anchors: NaN
        /// compares unequal to every value, itself included.
        /// </summary>
        private double previousRotation = double.NaN;
        /// <summary>
        /// When false, the Rotate handle is not painted or hit-tested, and no line joins it to the
        /// center.
        /// </summary>
        protected bool allowRotation = true;
        /// <summary>
        /// Read here only by PaintHandles, which then leaves out the handles at indices 1, 3, 5 and
        /// 7.
        /// </summary>
        protected bool allowResizing = true;
        /// <summary>
        /// Checked by Paint; the outline is drawn either way.
        /// </summary>
        protected bool showHandles = true;
        protected Color handleFillColor = Color.White;

        // the points on the control that will have the lowest and highest values
        protected int leftAnchor;
        /// <summary>
        /// Each holds the handlePoints index of a corner, chosen by UpdateAnchorPoints and read by
        /// the docking properties below. UpdateHandlePoints(RectangleF) refreshes them only when
        /// the rotation has changed since its last run.
        /// </summary>
        protected int rightAnchor;
        protected int topAnchor;
        protected int bottomAnchor;

        // handle size for mouse operations and painting
        protected static int targetHandleSize = 9;
        protected static int touchHandleSize = 24;

        public SizeRegionControl()
        {
        }

        #region ISizeRegionControl Members
        /// <summary>
        /// HitTest sets this and Move and the Is* properties read it. Setting it directly chooses
        /// what the next Move does.
        /// </summary>
        public HandleLocation CurrentHitState
        {
            get { return currentHitState; }
            set { currentHitState = value; }
        }

        /// <summary>
        /// Returns the live array, not a copy, so a caller's changes show up in the next Paint and
        /// HitTest. A replacement array needs the same layout: PaintHandles counts from its length,
        /// and other code indexes up to the center slot.
        /// </summary>
        public PointF[] HandlePoints
        {
            get { return handlePoints; }
            set { handlePoints = value; }
        }

        /// <summary>
        /// Steps distance places round the eight-handle ring of indices 0 to 7 and wraps once by 8.
        /// For example, handle 2 with distance 7 gives 9, wrapped to 1, and handle 0 with distance
        /// -3 gives 5. The result stays in 0 to 7 only when handle is in that range and distance is
        /// between -8 and 7; the guard rejects only distances above 7.
        /// </summary>
        static public HandleLocation HandleNeighbor(HandleLocation handle, int distance)
        {
            if (distance > 7)
                throw new ArgumentOutOfRangeException("distance must be less than 8");
            int i = (int)handle + distance;
            if (i < 0)
            {
                i += 8;
            }
            else if (i > 7)
            {
                i -= 8;
            }
            return (HandleLocation)i;
        }
        /// <summary>
        /// Setting this only stores the angle. handlePoints keep their old positions until
        /// UpdateHandlePoints(RectangleF) runs, for example through the ScreenPosition setter.
        /// </summary>
        public double Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        /// <summary>
        /// Gets or sets whether or not the border handle can be rotated.
        /// </summary>
        public bool AllowRotation
        {
            get { return allowRotation; }
            set { allowRotation = value; }
        }
        /// <summary>
        /// Gets or sets whether or not the control can be resized.
        /// </summary>
        public bool AllowResizing
        {
            get { return allowResizing; }
            set { allowResizing = value; }
        }
        protected bool ShowHandles
        {
            get { return showHandles; }
            set { showHandles = value; }
        }

        /// <summary>
        /// True when the center and the right-edge midpoint share exactly the same X or Y. That
        /// holds for an unrotated shape (same Y) and can hold at quarter turns; the float
        /// comparison is exact, with no tolerance.
        /// </summary>
        public bool IsOrthogonal
        {
            get
            {
                return handlePoints[(int)HandleLocation.Rotate + 1].X == handlePoints[(int)HandleLocation.RightCenter].X ||
                handlePoints[(int)HandleLocation.Rotate + 1].Y == handlePoints[(int)HandleLocation.RightCenter].Y;
            }
        }

        /// <summary>
        /// Is the hit handle currently being resized?
        /// </summary>
        public bool IsResizing
        {
            get
            {
                // True for any of the eight ring handles, corners and edge midpoints alike;
                // Rotate, Inside and None give false.
                return currentHitState == HandleLocation.TopCenter ||
                    currentHitState == HandleLocation.BottomCenter ||
                    currentHitState == HandleLocation.RightCenter ||
                    currentHitState == HandleLocation.LeftCenter ||
                    currentHitState == HandleLocation.TopLeft ||
                    currentHitState == HandleLocation.TopRight ||
                    currentHitState == HandleLocation.BottomLeft ||
                    currentHitState == HandleLocation.BottomRight;
            }
        }
        public bool IsMoving
        {
            // Among these states, HitTest in this class sets only Inside.
            get { return currentHitState == HandleLocation.Inside || currentHitState == HandleLocation.Center || currentHitState == HandleLocation.CenterTop || currentHitState == HandleLocation.CenterLeft || currentHitState == HandleLocation.CenterRight || currentHitState == HandleLocation.CenterHorizontal || currentHitState == HandleLocation.CenterBottom || currentHitState == HandleLocation.CenterVertical; }
        }
        public bool IsRotating
        {
            get { return currentHitState == HandleLocation.Rotate; }
        }
        /// <summary>
        /// Fill passed to RenderUtil.PaintHandle for every painted handle.
        /// </summary>
        public Color HandleFillColor
        {
            get { return handleFillColor; }
            set { handleFillColor = value; }
        }

        public override RectangleF ScreenPosition
        {
            get
            {
                return base.ScreenPosition;
            }

            set
            {
                base.ScreenPosition = value;
                // Rebuilds all handle points from the stored rectangle after the base setter runs,
                // applying the current rotation. This also puts the Rotate handle back at 20
                // pixels past the right edge.
                UpdateHandlePoints(screenPosition);
            }

        }

        /// <summary>
        /// Corners in drawing order TopLeft, TopRight, BottomRight, BottomLeft, so consecutive
        /// entries share an edge; Paint's DrawPolygon and the ray test in PtInPolygon both need
        /// that order. The array is new on each call, and PointF is a struct, so editing it leaves
        /// the handles untouched.
        /// </summary>
        public PointF[] RotatedBounds
        {
            get
            {
                return new PointF[] { handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.TopRight],
                    handlePoints[(int)HandleLocation.BottomRight], handlePoints[(int)HandleLocation.BottomLeft]};
            }
        }
        #endregion

        #region IDrawable Members
        /// <summary>
        /// Draws on a shifted copy of the handle points so the stored points stay untouched.
        /// AutoScrollPosition is negative once the container is scrolled, so adding it moves the
        /// drawing up and left. For example, a handle at (200, 150) with the view scrolled 40 down
        /// is drawn at (200, 110).
        /// </summary>
        public override void Paint(Graphics g)
        {
            PointF[] adjustedHandlePoints = new PointF[handlePoints.Length];
            for (int i = 0; i < adjustedHandlePoints.Length; i++)
            {
                adjustedHandlePoints[i] = PointF.Add(handlePoints[i], new Size(Container.AutoScrollPosition.X, Container.AutoScrollPosition.Y));
            }

            PointF[] rotatedBounds = new PointF[] { adjustedHandlePoints[(int)HandleLocation.TopLeft], adjustedHandlePoints[(int)HandleLocation.TopRight], 
                    adjustedHandlePoints[(int)HandleLocation.BottomRight], adjustedHandlePoints[(int)HandleLocation.BottomLeft]};

            // A wide, half-transparent black stroke with a thin white dashed stroke on top keeps
            // the outline visible on light and dark backgrounds. The same pen is reused for both
            // passes and disposed before the handles are painted.
            Pen linePen = new Pen(Color.FromArgb(128, Color.Black), 3);
            g.DrawPolygon(linePen, rotatedBounds);

            // The arm from the center to the Rotate handle is drawn in both passes, and only when
            // rotation is allowed.
            if (allowRotation)
            {
                g.DrawLine(linePen, adjustedHandlePoints[(int)HandleLocation.Rotate + 1], adjustedHandlePoints[(int)HandleLocation.Rotate]);
            }
            linePen.Color = Color.White;
            linePen.DashStyle = DashStyle.Dash;
            linePen.Width = 1;
            g.DrawPolygon(linePen, rotatedBounds);

            if (allowRotation)
            {
                g.DrawLine(linePen, adjustedHandlePoints[(int)HandleLocation.Rotate + 1], adjustedHandlePoints[(int)HandleLocation.Rotate]);
            }

            linePen.Dispose();

            if (showHandles)
            {
                PaintHandles(g, adjustedHandlePoints);
            }
        }
        #endregion

        #region Handle Support
        /// <summary>
        /// Handle size comes from the grandparent viewer's Style: Target uses targetHandleSize, and
        /// any other style uses touchHandleSize. HitTest instead picks the touch size only for
        /// Touch. This method reads Parent.Parent without a null check.
        /// </summary>
        protected void PaintHandles(Graphics g, PointF[] adjustedHandlePoints)
        {
            int handleSize;


            if (Parent.Parent.Style == WizViewerStyle.Target)
            {
                handleSize = targetHandleSize;
            }
            else
            {
                handleSize = touchHandleSize;
            }

            // With the standard ten points, Length - 1 paints indices 0 to 8 (the ring plus
            // Rotate) and Length - 2 paints 0 to 7. The center point, last in the array, is never
            // painted.
            int loopCount;
            if (allowRotation)
            {
                loopCount = adjustedHandlePoints.Length - 1;
            }
            else
            {
                loopCount = adjustedHandlePoints.Length - 2;
            }
            for (int i = 0; i < loopCount; i++)
            {
                // With resizing off, the edge-midpoint handles are skipped and the corners are
                // still painted.
                if (!allowResizing && IsResizingHandle(i))
                {
                    continue;
                }
                RenderUtil.PaintHandle(g, adjustedHandlePoints[i], handleSize, handleFillColor, false);
            }

        }

        /// <summary>
        /// Indices 1, 3, 5 and 7 are the edge midpoints in the ring layout drawn in
        /// UpdateHandlePoints(RectangleF).
        /// </summary>
        private bool IsResizingHandle(int index)
        {
            switch (index)
            {
                case 1:
                case 5:
                case 3:
                case 7:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Tests the handles first, then the body, stores the result in currentHitState and updates
        /// the cursor. If Parent or its parent is missing, it falls back to targetHandleSize.
        /// </summary>
        public override HandleLocation HitTest(PointF p)
        {
            int handleSize = targetHandleSize;
            if (Parent != null && Parent.Parent != null && Parent.Parent.Style == WizViewerStyle.Touch)
            {
                handleSize = touchHandleSize;
            }
            // The handle size divided by twice the zoom factor gives the grab radius on each axis.
            // At zoom 1 a 9-pixel handle accepts points within 4.5, and at zoom 2 within 2.25.
            float checkDistance = (float)handleSize / (float)(Container.ZoomFactor * 2);

            // Reset first so that a miss on every test below returns None and SetCursor leaves the
            // cursor alone.
            currentHitState = HandleLocation.None;

            // Scans from the highest index down and stops at the first match. Where handles
            // overlap on a small shape, the Rotate handle wins over the ring and higher ring
            // indices win over lower ones. Starting at 7 leaves the Rotate handle out when
            // rotation is off, and the center point is never tested.
            for (int i = allowRotation ? 8 : 7; i >= 0; i--)
            {
                if (Math.Abs(handlePoints[i].X - p.X) <= checkDistance && Math.Abs(handlePoints[i].Y - p.Y) <= checkDistance)
                {
                    currentHitState = (HandleLocation)i;
                    break;
                }
            }

            //Check point in rotated bounds (quad or parallelogram)
            if (currentHitState == HandleLocation.None)
            {
                PointF[] boundsRotatedPoints = RotatedBounds;

                // The axis-aligned box around the corners is a quick reject. When rotation is zero
                // the box equals the rectangle, so the exact polygon test is skipped.
                if (PtInRotatedBounds(p, boundsRotatedPoints))
                {
                    if (rotation == 0.0 || PtInPolygon(p, boundsRotatedPoints))
                    {
                        currentHitState = HandleLocation.Inside;
                    }
                }

            }
            SetCursor(currentHitState);

            return currentHitState;
        }

        /// <summary>
        /// States without a case, such as None or the center-based states, leave the current cursor
        /// unchanged.
        /// </summary>
        protected void SetCursor(HandleLocation handle)
        {
            if (handle == HandleLocation.None) return;
            // Between 45 and 135 degrees either way the shape is roughly a quarter turn, so the
            // horizontal and vertical resize cursors swap, as do the two diagonal ones. For
            // example, at rotation π/2 the TopCenter handle shows SizeWE. Beyond 135 degrees the
            // unrotated choices apply again.
            bool diagonal = Math.Abs(rotation) > Math.PI / 4 && Math.Abs(rotation) < 3 * Math.PI / 4;
            switch (handle)
            {
                case HandleLocation.TopLeft: Parent.SetCursor(diagonal ? Cursors.SizeNESW : Cursors.SizeNWSE); break;
                case HandleLocation.BottomLeft: Parent.SetCursor(diagonal ? Cursors.SizeNWSE : Cursors.SizeNESW); break;
                case HandleLocation.LeftCenter: Parent.SetCursor(diagonal ? Cursors.SizeNS : Cursors.SizeWE); break;
                case HandleLocation.TopRight: Parent.SetCursor(diagonal ? Cursors.SizeNWSE : Cursors.SizeNESW); break;
                case HandleLocation.BottomRight: Parent.SetCursor(diagonal ? Cursors.SizeNESW : Cursors.SizeNWSE); break;
                case HandleLocation.RightCenter: Parent.SetCursor(diagonal ? Cursors.SizeNS : Cursors.SizeWE); break;
                case HandleLocation.TopCenter: Parent.SetCursor(diagonal ? Cursors.SizeWE : Cursors.SizeNS); break;
                case HandleLocation.BottomCenter: Parent.SetCursor(diagonal ? Cursors.SizeWE : Cursors.SizeNS); break;
                case HandleLocation.Rotate: Parent.SetCursor(Cursors.Cross); break;
                case HandleLocation.Inside: Parent.SetCursor(Cursors.Hand); break;
            }
        }

        /// <summary>
        /// Builds the smallest axis-aligned rectangle around the points. RectangleF.Contains
        /// includes the left and top edges but excludes the right and bottom ones, so a point
        /// exactly on the far edge counts as outside. An empty array leaves min above max, and the
        /// test fails.
        /// </summary>
        private bool PtInRotatedBounds(PointF point, PointF[] points)
        {
            float minX = float.MaxValue;
            float minY = float.MaxValue;
            float maxX = float.MinValue;
            float maxY = float.MinValue;

            for (int i = 0; i < points.Length; i++)
            {
                if (points[i].X < minX)
                {
                    minX = points[i].X;
                }
                if (points[i].Y < minY)
                {
                    minY = points[i].Y;
                }
                if (points[i].X > maxX)
                {
                    maxX = points[i].X;
                }
                if (points[i].Y > maxY)
                {
                    maxY = points[i].Y;
                }
            }

            RectangleF rectangleFPt = RectangleF.FromLTRB(minX, minY, maxX, maxY);

            return rectangleFPt.Contains(point);

        }

        /// <summary>
        /// Even-odd ray casting: a ray from the point towards positive X toggles inPoly at each
        /// edge it crosses, so an odd count means inside. For the square (0,0), (10,0), (10,10),
        /// (0,10) and the point (5,5), only the right edge at x = 10 lies to the right of the
        /// point, giving one crossing and true.
        /// </summary>
        private bool PtInPolygon(PointF point, PointF[] points)
        {
            bool inPoly = false;

            for (int i = 0, j = points.Length - 1; i < points.Length; j = i++)
            {
                // The half-open test, with one end at or below point.Y and the other strictly
                // above, counts a vertex shared by two edges only once and skips horizontal edges.
                // That also keeps the divisor in the next test nonzero.
                if (((points[i].Y <= point.Y) && (point.Y < points[j].Y)) ||
                          ((points[j].Y <= point.Y) && (point.Y < points[i].Y)))
                {
                    // Compares the point with the X where the edge meets the horizontal line
                    // through the point, found by linear interpolation along the edge.
                    if (point.X < ((points[j].X - points[i].X) * (point.Y - points[i].Y) / (points[j].Y - points[i].Y)) + points[i].X)
                    {
                        inPoly = !inPoly;
                    }
                }
            }

            return inPoly;

        }

        /// <summary>
        /// True only when every bit of key is held, so a combined value such as Keys.Control |
        /// Keys.Shift needs both keys down.
        /// </summary>
        protected bool IsModifierKeyDown(Keys key)
        {
            return (Control.ModifierKeys & key) == key;
        }

        /// <summary>
        /// Applies one drag step according to currentHitState: Rotate turns the shape about its
        /// center, Inside translates it from its start location, and any other state goes to the
        /// handle resize. Afterwards screenPosition is recomputed from the handles, and the Rotate
        /// handle is repositioned.
        /// </summary>
        public override void Move(PointF startPoint, PointF controlPoint, PointF newPoint)
        {
            if (currentHitState == HandleLocation.Rotate)
            {
                // Angle from the center to the pointer, with Y flipped so up is positive: a
                // pointer straight right of the center gives 0, and straight above gives π/2.
                rotation = LineAngle(newPoint, CenterPoint);

                // With Ctrl held, angles within 0.125 radians of a multiple of π/4 snap to it. The
                // targets are π/4 apart, more than twice the margin, so at most one branch
                // matches. For example, 0.70 is 0.085 from π/4 and becomes π/4, while 0.60 is
                // 0.185 away and stays.
                if (IsModifierKeyDown(Keys.Control))
                {
                    //allow a margin of error of about 7 degrees
                    float errorMargin = 0.125f; //in radians
                    double right = Math.PI / 2;
                    double up = Math.PI / 4;
                    double topLeft = 3 * Math.PI / 4;

                    if (rotation < 0 && Math.Abs(rotation + right) <= errorMargin)
                    {
                        rotation = -right;
                    }
                    else if (rotation < 0 && Math.Abs(rotation + up) <= errorMargin)
                    {
                        rotation = -up;
                    }
                    else if (rotation < 0 && Math.Abs(rotation + topLeft) <= errorMargin)
                    {
                        rotation = -topLeft;
                    }
                    else if (rotation > 0 && Math.Abs(rotation - right) <= errorMargin)
                    {
                        rotation = right;
                    }
                    else if (rotation > 0 && Math.Abs(rotation - up) <= errorMargin)
                    {
                        rotation = up;
                    }
                    else if (rotation > 0 && Math.Abs(rotation - topLeft) <= errorMargin)
                    {
                        rotation = topLeft;
                    }
                    else if (Math.Abs(Math.Abs(rotation) - Math.PI) <= errorMargin)
                    {
                        // π and -π name the same direction; both snap to -π.
                        rotation = -Math.PI;
                    }
                    else if (Math.Abs(rotation) <= errorMargin)
                    {
                        rotation = 0.0;
                    }

                }
                Geometry.Rotate(ref handlePoints, -rotation, CenterPoint);
                // Rebuilds every handle from the unrotated screenPosition and applies the new
                // angle about its center. Width, height and center stay as they were, and only the
                // orientation changes; anchors refresh because the angle changed.
                UpdateHandlePoints(screenPosition);
            }
            else if (currentHitState == HandleLocation.Inside)
            {
                // Starts from a copy of screenPosition, since RectangleF is a struct, so that only
                // the location changes and the size is kept.
                RectangleF rect = screenPosition;

                // controlPoint acts as the location at drag start and is shifted by the pointer's
                // total travel before grid snapping. For example, controlPoint (100, 50), start
                // (110, 60) and new (130, 65) give (120, 55).
                rect.Location = Container.SnapToGrid(new PointF(controlPoint.X + (newPoint.X - startPoint.X),
                    controlPoint.Y + (newPoint.Y - startPoint.Y)));

                UpdateHandlePoints(rect);
            }
            else
            {
                // Handle resize. For states outside the eight ring handles, such as None, the
                // switch does nothing and only the center is recomputed.
                UpdateHandlePoints(currentHitState, newPoint);
            }

            // Brings the unrotated rectangle back in line with the moved handles; the
            // Rotate-handle placement below reads its Width.
            screenPosition = BoundsFromHandlePoints();

            // During a rotate drag with the mouse still down, the Rotate handle sits under the
            // pointer, and the early return keeps it there. Otherwise the code below puts it on
            // the line from the center at -rotation, half the width plus 20 out for the Target
            // style or 50 for others.
            if (Container.IsMouseDown && currentHitState == HandleLocation.Rotate)
            {
                handlePoints[(int)HandleLocation.Rotate] = newPoint;
                return;
            }

            // adjust the rotate handle to be on a line through the center
            handlePoints[(int)HandleLocation.Rotate] = PointOnLine(handlePoints[(int)HandleLocation.Rotate + 1], -rotation,
                screenPosition.Width / 2 + ((Parent.Parent.Style == WizViewerStyle.Target) ? 20 : 50));
        }

        /// <summary>
        /// Same handle resize as Move uses for a ring handle, but it leaves currentHitState and the
        /// Rotate handle as they are.
        /// </summary>
        public void Resize(HandleLocation handle, PointF newPoint)
        {
            UpdateHandlePoints(handle, newPoint);
            screenPosition = BoundsFromHandlePoints();
        }

        /// <summary>
        /// Use this method to set the top-left and bottom-right of the SizeRegionControl
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public void SetPositionFromPoints(PointF start, PointF end)
        {
            // Orders the corners so newStart has the smaller X and Y when both coordinates differ.
            // For example, start (50, 80) and end (10, 20) reach the last branch and give a 40 by
            // 60 rectangle at (10, 20). Going through the ScreenPosition setter rebuilds the
            // handles too.
            PointF newStart;
            if (end.X > start.X && end.Y > start.Y)
            {
                newStart = start;
            }
            else if (end.X > start.X && end.Y < start.Y)
            {
                newStart = new PointF(start.X, end.Y);
            }
            else if (end.X < start.X && end.Y > start.Y)
            {
                newStart = new PointF(end.X, start.Y);
            }
            else
            {
                newStart = end;
            }

            ScreenPosition = new RectangleF(newStart.X, newStart.Y, Math.Abs(end.X - start.X), Math.Abs(end.Y - start.Y));
        }

        /// <summary>
        /// Resizes by one handle while the opposite side stays fixed. Each moved point is the
        /// projection of the snapped pointer onto a line through its fixed counterpart: along the
        /// rotated vertical (perpRotation) for top and bottom, and along the rotated horizontal
        /// (rotation) for left and right. Midpoints and the center are recomputed, but the Rotate
        /// handle and screenPosition are left to the caller.
        /// </summary>
        public virtual void UpdateHandlePoints(HandleLocation hitHandle, PointF newPoint)
        {
            newPoint = Container.SnapToGrid(newPoint);

            double perpRotation = rotation + (Math.PI / 2);
            switch (hitHandle)
            {
                // Unrotated example: with the bottom edge at y = 100 and the pointer at (57, 40),
                // TopCenter, TopLeft and TopRight move to y = 40 with their X unchanged, since
                // each projection lands straight above its bottom point.
                case HandleLocation.TopCenter:
                    handlePoints[(int)HandleLocation.TopCenter] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.BottomCenter], newPoint, perpRotation);
                    handlePoints[(int)HandleLocation.TopLeft] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.BottomLeft], newPoint, perpRotation);
                    handlePoints[(int)HandleLocation.TopRight] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.BottomRight], newPoint, perpRotation);
                    handlePoints[(int)HandleLocation.LeftCenter] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.BottomLeft]);
                    handlePoints[(int)HandleLocation.RightCenter] = MidPoint(handlePoints[(int)HandleLocation.TopRight], handlePoints[(int)HandleLocation.BottomRight]);
                    break;
                case HandleLocation.BottomCenter:
                    handlePoints[(int)HandleLocation.BottomCenter] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.TopCenter], newPoint, perpRotation);
                    handlePoints[(int)HandleLocation.BottomLeft] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.TopLeft], newPoint, perpRotation);
                    handlePoints[(int)HandleLocation.BottomRight] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.TopRight], newPoint, perpRotation);
                    handlePoints[(int)HandleLocation.LeftCenter] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.BottomLeft]);
                    handlePoints[(int)HandleLocation.RightCenter] = MidPoint(handlePoints[(int)HandleLocation.TopRight], handlePoints[(int)HandleLocation.BottomRight]);
                    break;
                case HandleLocation.RightCenter:
                    handlePoints[(int)HandleLocation.RightCenter] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.LeftCenter], newPoint, rotation);
                    handlePoints[(int)HandleLocation.TopRight] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.TopLeft], newPoint, rotation);
                    handlePoints[(int)HandleLocation.BottomRight] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.BottomLeft], newPoint, rotation);
                    handlePoints[(int)HandleLocation.TopCenter] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.TopRight]);
                    handlePoints[(int)HandleLocation.BottomCenter] = MidPoint(handlePoints[(int)HandleLocation.BottomLeft], handlePoints[(int)HandleLocation.BottomRight]);
                    break;
                case HandleLocation.LeftCenter:
                    handlePoints[(int)HandleLocation.LeftCenter] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.RightCenter], newPoint, rotation);
                    handlePoints[(int)HandleLocation.TopLeft] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.TopRight], newPoint, rotation);
                    handlePoints[(int)HandleLocation.BottomLeft] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.BottomRight], newPoint, rotation);
                    handlePoints[(int)HandleLocation.TopCenter] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.TopRight]);
                    handlePoints[(int)HandleLocation.BottomCenter] = MidPoint(handlePoints[(int)HandleLocation.BottomLeft], handlePoints[(int)HandleLocation.BottomRight]);
                    break;
                // A dragged corner goes exactly to the pointer, and the opposite corner stays put;
                // the two side corners come from projecting the pointer onto the rotated vertical
                // and horizontal through the opposite corner. Unrotated, TopLeft at (30, 20) with
                // BottomRight at (100, 80) gives TopRight (100, 20) and BottomLeft (30, 80).
                case HandleLocation.TopLeft:
                    handlePoints[(int)HandleLocation.TopLeft] = newPoint;
                    handlePoints[(int)HandleLocation.TopRight] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.BottomRight], newPoint, perpRotation);
                    handlePoints[(int)HandleLocation.BottomLeft] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.BottomRight], newPoint, rotation);
                    handlePoints[(int)HandleLocation.TopCenter] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.TopRight]);
                    handlePoints[(int)HandleLocation.LeftCenter] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.BottomLeft]);
                    handlePoints[(int)HandleLocation.RightCenter] = MidPoint(handlePoints[(int)HandleLocation.TopRight], handlePoints[(int)HandleLocation.BottomRight]);
                    handlePoints[(int)HandleLocation.BottomCenter] = MidPoint(handlePoints[(int)HandleLocation.BottomLeft], handlePoints[(int)HandleLocation.BottomRight]);
                    break;
                case HandleLocation.TopRight:
                    handlePoints[(int)HandleLocation.TopRight] = newPoint;
                    handlePoints[(int)HandleLocation.TopLeft] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.BottomLeft], newPoint, perpRotation);
                    handlePoints[(int)HandleLocation.BottomRight] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.BottomLeft], newPoint, rotation);
                    handlePoints[(int)HandleLocation.TopCenter] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.TopRight]);
                    handlePoints[(int)HandleLocation.LeftCenter] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.BottomLeft]);
                    handlePoints[(int)HandleLocation.RightCenter] = MidPoint(handlePoints[(int)HandleLocation.TopRight], handlePoints[(int)HandleLocation.BottomRight]);
                    handlePoints[(int)HandleLocation.BottomCenter] = MidPoint(handlePoints[(int)HandleLocation.BottomLeft], handlePoints[(int)HandleLocation.BottomRight]);
                    break;
                case HandleLocation.BottomRight:
                    handlePoints[(int)HandleLocation.BottomRight] = newPoint;
                    handlePoints[(int)HandleLocation.BottomLeft] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.TopLeft], newPoint, perpRotation);
                    handlePoints[(int)HandleLocation.TopRight] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.TopLeft], newPoint, rotation);
                    handlePoints[(int)HandleLocation.TopCenter] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.TopRight]);
                    handlePoints[(int)HandleLocation.LeftCenter] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.BottomLeft]);
                    handlePoints[(int)HandleLocation.RightCenter] = MidPoint(handlePoints[(int)HandleLocation.TopRight], handlePoints[(int)HandleLocation.BottomRight]);
                    handlePoints[(int)HandleLocation.BottomCenter] = MidPoint(handlePoints[(int)HandleLocation.BottomLeft], handlePoints[(int)HandleLocation.BottomRight]);
                    break;
                case HandleLocation.BottomLeft:
                    handlePoints[(int)HandleLocation.BottomLeft] = newPoint;
                    handlePoints[(int)HandleLocation.BottomRight] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.TopRight], newPoint, perpRotation);
                    handlePoints[(int)HandleLocation.TopLeft] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.TopRight], newPoint, rotation);
                    handlePoints[(int)HandleLocation.TopCenter] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.TopRight]);
                    handlePoints[(int)HandleLocation.LeftCenter] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.BottomLeft]);
                    handlePoints[(int)HandleLocation.RightCenter] = MidPoint(handlePoints[(int)HandleLocation.TopRight], handlePoints[(int)HandleLocation.BottomRight]);
                    handlePoints[(int)HandleLocation.BottomCenter] = MidPoint(handlePoints[(int)HandleLocation.BottomLeft], handlePoints[(int)HandleLocation.BottomRight]);
                    break;
            }

            // The midpoint of the diagonal is the center at any rotation.
            handlePoints[(int)HandleLocation.Rotate + 1] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.BottomRight]);
        }
       
        /// <summary>
        /// Places all handles on the unrotated rectangle, then turns them by -rotation about the
        /// new center. UpdateAnchorPoints runs only when the angle differs from the last one used.
        /// For a rectangle with positive width and height, which corner is extreme depends on the
        /// angle alone, not on position or size.
        /// </summary>
        public virtual void UpdateHandlePoints(RectangleF newBounds)
        {
            // Rough drawing of how the handles work
            //   0 --1-- 2 
            //   |       |
            //   7   9   3
            //   |       |
            //   6 --5-- 4
            handlePoints[(int)HandleLocation.TopLeft] = newBounds.Location;
            handlePoints[(int)HandleLocation.TopRight] = new PointF(newBounds.Right, newBounds.Y);
            handlePoints[(int)HandleLocation.BottomLeft] = new PointF(newBounds.X, newBounds.Bottom);
            handlePoints[(int)HandleLocation.BottomRight] = new PointF(newBounds.Right, newBounds.Bottom);
            handlePoints[(int)HandleLocation.TopCenter] = new PointF(newBounds.X + newBounds.Width / 2, newBounds.Y);
            handlePoints[(int)HandleLocation.RightCenter] = new PointF(newBounds.Right, newBounds.Y + newBounds.Height / 2);
            handlePoints[(int)HandleLocation.BottomCenter] = new PointF(handlePoints[(int)HandleLocation.TopCenter].X, newBounds.Bottom);
            handlePoints[(int)HandleLocation.LeftCenter] = new PointF(newBounds.X, handlePoints[(int)HandleLocation.RightCenter].Y);
            // The Rotate handle starts 20 pixels right of the right edge at mid-height; Move may
            // later place it at a style-dependent distance.
            handlePoints[(int)HandleLocation.Rotate] = new PointF(newBounds.Right + 20, handlePoints[(int)HandleLocation.RightCenter].Y);
            // The center is set before rotating so that CenterPoint, which reads this slot, is the
            // pivot for Geometry.Rotate below.
            handlePoints[(int)HandleLocation.Rotate + 1] = new PointF(handlePoints[(int)HandleLocation.TopCenter].X, handlePoints[(int)HandleLocation.RightCenter].Y);

            if (rotation != 0.0)
            {
                Geometry.Rotate(ref handlePoints, -rotation, CenterPoint);
            }

            if (previousRotation != rotation)
            {
                previousRotation = rotation;
                UpdateAnchorPoints();
            }
        }

        /// <summary>
        /// Recovers the unrotated rectangle from the TopLeft and BottomRight handles by turning
        /// them back by +rotation about their midpoint, the center. This reverses the -rotation
        /// applied when the handles were built. A corner dragged past its opposite gives a negative
        /// width or height.
        /// </summary>
        protected RectangleF BoundsFromHandlePoints()
        {
            PointF[] bounds = new PointF[] { handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.BottomRight] };
            if (rotation != 0.0)
            {
                Geometry.Rotate(ref bounds, rotation, MidPoint(bounds[0], bounds[1]));
            }

            return new RectangleF(bounds[0].X, bounds[0].Y, bounds[1].X - bounds[0].X, bounds[1].Y - bounds[0].Y);
        }

        /// <summary>
        /// For a corner, returns that corner plus the other handles on its two sides: the two
        /// neighbouring corners and the two edge midpoints beside it. Any non-corner handle returns
        /// null.
        /// </summary>
        public HandleLocation[] ValidReferenceHandles(HandleLocation anchor)
        {
            HandleLocation[] validAnchors = null;
            switch (anchor)
            {
                case HandleLocation.TopLeft:
                    validAnchors = new HandleLocation[] { anchor, HandleLocation.BottomLeft, HandleLocation.LeftCenter, HandleLocation.TopCenter, HandleLocation.TopRight };
                    break;
                case HandleLocation.TopRight:
                    validAnchors = new HandleLocation[] { anchor, HandleLocation.TopLeft, HandleLocation.TopCenter, HandleLocation.RightCenter, HandleLocation.BottomRight };
                    break;
                case HandleLocation.BottomRight:
                    validAnchors = new HandleLocation[] { anchor, HandleLocation.TopRight, HandleLocation.RightCenter, HandleLocation.BottomCenter, HandleLocation.BottomLeft };
                    break;
                case HandleLocation.BottomLeft:
                    validAnchors = new HandleLocation[] { anchor, HandleLocation.BottomRight, HandleLocation.BottomCenter, HandleLocation.LeftCenter, HandleLocation.TopLeft };
                    break;

            }

            return validAnchors;
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Angle of the direction from p2 to p1, with the Y axis flipped so up is positive, in -π
        /// to π from Math.Atan2. p1 (10, 0) and p2 (0, 0) give 0; p1 (0, -10) gives π/2.
        /// </summary>
        private double LineAngle(PointF p1, PointF p2)
        {
            float dy = p2.Y - p1.Y;
            float dx = p1.X - p2.X;
            return Math.Atan2(dy, dx);

        }
        private PointF MidPoint(PointF p1, PointF p2)
        {
            return new PointF((p2.X + p1.X) / 2, (p2.Y + p1.Y) / 2);
        }

        public PointF CalcNewHandlePoint(PointF midPoint, PointF mousePoint, double rotationAngle)
        {
            double m1 = Math.Tan(rotationAngle); // slope of line 1
            double m2 = -m1; // slope of line 2;

            double yInt = m1 * midPoint.X + midPoint.Y; //y-intercept
            double y1 = mousePoint.X + m2 * mousePoint.Y;

            // Both denominators equal ±(1 + m1²), so neither is zero. At π/2, Math.Tan returns a
            // very large finite value, so the result comes out at midPoint.X and mousePoint.Y up
            // to rounding.
            float xPoint = Convert.ToSingle((y1 - m2 * yInt) / (1 - m2 * m1));
            float yPoint = Convert.ToSingle((y1 * m1 - yInt) / (m2 * m1 - 1));
            return new PointF(xPoint, yPoint);
        }

        /// <summary>
        /// Point distance away from center in screen direction (cos angle, sin angle). Callers pass
        /// -rotation so the result follows the Y-up angle; at rotation 0 it lies straight to the
        /// right.
        /// </summary>
        private PointF PointOnLine(PointF center, double angle, float distance)
        {
            return new PointF(Framework.ToFloat(center.X + distance * Math.Cos(angle)), Framework.ToFloat(center.Y + distance * Math.Sin(angle)));
        }
        /// <summary>
        /// The slot just after the Rotate handle. UpdateHandlePoints(RectangleF) sets it before
        /// using it as the pivot.
        /// </summary>
        private PointF CenterPoint
        {
            get
            {
                return handlePoints[(int)HandleLocation.Rotate + 1];
            }
        }

        /// <summary>
        /// Tilts the shape by vertical offsets at three corners: yNE and yNW are added to the top
        /// corners, and ySW is subtracted from BottomLeft. The new top edge sets rotation, and the
        /// bottom corners are projected onto the perpendiculars through the top corners so the
        /// shape stays a rectangle. screenPosition and the Rotate handle follow; UpdateAnchorPoints
        /// is not called here.
        /// </summary>
        public virtual void UpdateRotation(int yNE, int yNW, int ySW)
        {
            handlePoints[(int)HandleLocation.TopRight].Y += yNE;
            handlePoints[(int)HandleLocation.TopLeft].Y += yNW;
            handlePoints[(int)HandleLocation.BottomLeft].Y -= ySW;

            // BottomRight keeps the same vertical gap from TopRight that BottomLeft has from
            // TopLeft, completing a parallelogram before the projections below square it up.
            handlePoints[(int)HandleLocation.BottomRight].Y = handlePoints[(int)HandleLocation.TopRight].Y +
            (handlePoints[(int)HandleLocation.BottomLeft].Y - handlePoints[(int)HandleLocation.TopLeft].Y);

            // For example, TopLeft (0, 0) and TopRight moved up to (100, -10) give atan2(10, 100),
            // about 0.0997 radians.
            rotation = LineAngle(handlePoints[(int)HandleLocation.TopRight], handlePoints[(int)HandleLocation.TopLeft]);
            double perpRotation = rotation + (Math.PI / 2);
            handlePoints[(int)HandleLocation.BottomLeft] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.BottomLeft], perpRotation);
            handlePoints[(int)HandleLocation.BottomRight] = CalcNewHandlePoint(handlePoints[(int)HandleLocation.TopRight], handlePoints[(int)HandleLocation.BottomRight], perpRotation);

            handlePoints[(int)HandleLocation.TopCenter] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.TopRight]);
            handlePoints[(int)HandleLocation.LeftCenter] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.BottomLeft]);
            handlePoints[(int)HandleLocation.RightCenter] = MidPoint(handlePoints[(int)HandleLocation.TopRight], handlePoints[(int)HandleLocation.BottomRight]);
            handlePoints[(int)HandleLocation.BottomCenter] = MidPoint(handlePoints[(int)HandleLocation.BottomLeft], handlePoints[(int)HandleLocation.BottomRight]);

            // calculate the center point from the resulting corners
            handlePoints[(int)HandleLocation.Rotate + 1] = MidPoint(handlePoints[(int)HandleLocation.TopLeft], handlePoints[(int)HandleLocation.BottomRight]);

            screenPosition = BoundsFromHandlePoints();

            // The Rotate handle goes half the width plus 20 out along -rotation, whatever the
            // viewer style.
            handlePoints[(int)HandleLocation.Rotate] = PointOnLine(handlePoints[(int)HandleLocation.Rotate + 1], -rotation,
                screenPosition.Width / 2 + 20);
        }

        #endregion

        #region EIndUser Docking Methods
        /// <summary>
        /// Empty hook that derived classes can override.
        /// </summary>
        internal virtual void ResizeFromSnap()
        {
        }

        /// <summary>
        /// The getter returns the leftmost corner in world coordinates. The setter moves the shape
        /// horizontally so that corner lands on value.X, keeping the gap between the unrotated left
        /// edge and that corner; value.Y has no effect. Unrotated, the anchor is TopLeft and the
        /// gap is zero.
        /// </summary>
        public virtual PointF LeftMost
        {
            get
            {
                return Container.ScreenToWorld(handlePoints[leftAnchor]);
            }
            set
            {
                // get bounds and change x position to the set x
                screenPosition = BoundsFromHandlePoints();
                screenPosition.X = Container.WorldToScreen(value).X + (screenPosition.X - handlePoints[leftAnchor].X);
                UpdateHandlePoints(screenPosition);
            }
        }
        /// <summary>
        /// Works like LeftMost with the rightmost corner. Unrotated with X 100 and width 50, the
        /// anchor TopRight sits at 150 and the gap is -50, so a target at screen X 300 gives X 250
        /// and puts the right edge at 300.
        /// </summary>
        public virtual PointF RightMost
        {
            get
            {
                return Container.ScreenToWorld(handlePoints[rightAnchor]);
            }
            set
            {
                // get bounds and change x position to the set x
                screenPosition = BoundsFromHandlePoints();
                screenPosition.X = Container.WorldToScreen(value).X + (screenPosition.X - handlePoints[rightAnchor].X);
                UpdateHandlePoints(screenPosition);
            }
        }
        /// <summary>
        /// Works like LeftMost, moving vertically so the topmost corner lands on value.Y; value.X
        /// has no effect.
        /// </summary>
        public virtual PointF TopMost
        {
            get
            {
                return Container.ScreenToWorld(handlePoints[topAnchor]);
            }
            set
            {
                // get bounds and change y position to the set y
                screenPosition = BoundsFromHandlePoints();
                screenPosition.Y = Container.WorldToScreen(value).Y + (screenPosition.Y - handlePoints[topAnchor].Y);
                UpdateHandlePoints(screenPosition);
            }
        }
        /// <summary>
        /// Works like TopMost, using the bottommost corner.
        /// </summary>
        public virtual PointF BottomMost
        {
            get
            {
                return Container.ScreenToWorld(handlePoints[bottomAnchor]);
            }
            set
            {
                // get bounds and change y position to the set y
                screenPosition = BoundsFromHandlePoints();
                screenPosition.Y = Container.WorldToScreen(value).Y + (screenPosition.Y - handlePoints[bottomAnchor].Y);
                UpdateHandlePoints(screenPosition);
            }
        }
        /// <summary>
        /// The setter converts the point (value, value) and uses only its X, placing the unrotated
        /// rectangle so its center lands there. That center is also the center of the rotated
        /// shape.
        /// </summary>
        public virtual float CenterX
        {
            get
            {
                return Container.ScreenToWorld(handlePoints[(int)HandleLocation.Rotate + 1]).X;
            }
            set
            {
                screenPosition = BoundsFromHandlePoints();
                screenPosition.X = Container.WorldToScreen(new PointF(value, value)).X - screenPosition.Width / 2;
                UpdateHandlePoints(screenPosition);
            }
        }
        /// <summary>
        /// Works like CenterX on the Y axis.
        /// </summary>
        public virtual float CenterY
        {
            get
            {
                return Container.ScreenToWorld(handlePoints[(int)HandleLocation.Rotate + 1]).Y;
            }
            set
            {
                // get bounds and change y center position to the set value
                screenPosition = BoundsFromHandlePoints();
                screenPosition.Y = Container.WorldToScreen(new PointF(value, value)).Y - screenPosition.Height / 2;
                UpdateHandlePoints(screenPosition);
            }
        }
        /// <summary>
        /// Converts value to screen coordinates once and centers the unrotated rectangle on it. The
        /// handles are then rebuilt around that point with the current rotation.
        /// </summary>
        public virtual PointF Center
        {
            get
            {
                return Container.ScreenToWorld(handlePoints[(int)HandleLocation.Rotate + 1]);
            }
            set
            {

                PointF screenValue = Container.WorldToScreen(value);

                // get bounds and change center position to the set value
                screenPosition = BoundsFromHandlePoints();
                screenPosition.Y = screenValue.Y - screenPosition.Height / 2;
                screenPosition.X = screenValue.X - screenPosition.Width / 2;

                UpdateHandlePoints(screenPosition);
            }
        }

        /// <summary>
        /// Expose the anchor indices as handle locations. All four hold 0 until
        /// UpdateHandlePoints(RectangleF) or UpdateAnchorPoints first runs.
        /// </summary>
        public HandleLocation LeftAnchor { get { return (HandleLocation)leftAnchor; } }
        public HandleLocation RightAnchor { get { return (HandleLocation)rightAnchor; } }
        public HandleLocation TopAnchor { get { return (HandleLocation)topAnchor; } }
        public HandleLocation BottomAnchor { get { return (HandleLocation)bottomAnchor; } }

        /// <summary>
        /// Picks, among the four corners, the ones with the smallest X, largest X, smallest Y and
        /// largest Y. Comparisons are strict and the corners are visited TopLeft, TopRight,
        /// BottomRight, BottomLeft, so ties go to the earlier corner. Unrotated, left and top are
        /// TopLeft, right is TopRight, and bottom is BottomRight.
        /// </summary>
        public virtual void UpdateAnchorPoints()
        {
            // reset the anchors
            float minX = float.MaxValue;
            float minY = float.MaxValue;
            float maxX = float.MinValue;
            float maxY = float.MinValue;
            int[] cornerHandles = new int[] { (int)HandleLocation.TopLeft, (int)HandleLocation.TopRight, (int)HandleLocation.BottomRight, (int)HandleLocation.BottomLeft };
            for (int i = 0; i < 4; i++)
            {
                int handle = cornerHandles[i];

                if (handlePoints[handle].X < minX)
                {
                    leftAnchor = handle;
                    minX = handlePoints[handle].X;
                }
                if (handlePoints[handle].Y > maxY)
                {
                    bottomAnchor = handle;
                    maxY = handlePoints[handle].Y;
                }
                if (handlePoints[handle].X > maxX)
                {
                    rightAnchor = handle;
                    maxX = handlePoints[handle].X;
                }
                if (handlePoints[handle].Y < minY)
                {
                    topAnchor = handle;
                    minY = handlePoints[handle].Y;
                }
            }
        }


        #endregion

        #region Snap Methods
        // method to adjust the snap point by a handle location
        internal virtual PointF AdjustSnapPoint(HandleLocation hitHandle, PointF point)
        {
            // The default returns the point unchanged; overrides can shift it for a given handle.
            return point;
        }
        #endregion Snap Methods

        #region InfoBox Methods
        /// <summary>
        /// The base version does nothing for null and otherwise only clears the label; overrides
        /// can fill it.
        /// </summary>
        public virtual void SetInfoLabel(InfoLabel infoLabel)
        {
            if (infoLabel == null) return;

            infoLabel.Clear();
        }
        #endregion InfoBox Methods

    }
}
