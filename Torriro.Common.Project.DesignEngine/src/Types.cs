/*
 * Defines the geometry of a path: edge sums and extreme points for bounds, registration circles,
 * and the Start, Line, Arc, EllipticalArc and Ellipse segments built on CircuitEntity. Each entity
 * keeps its first coordinate in start and the rest in the inherited points array. Line keeps its
 * end in points[0], Arc keeps its mid in points[0] and its end in points[1], and Ellipse and
 * EllipticalArc keep their centre in points[0]. After an Arc's points change, Finish must run to
 * rebuild centre, radius, direction, parameter angles, tangent angles and sweep; Line reruns
 * SetAngles after any change that alters its heading. Arc and Ellipse sample themselves by
 * building a temporary Circuit and collecting test points from the splines it converts them into.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Torriro.Common.Project.DesignEngine
{
    /// <summary>
    /// Mutable value type holding four float edge values. Copies are independent, so changing a
    /// copy never touches the original.
    /// </summary>
    public struct EdgeRect
    {
        private float left;
        private float top;
        private float right;
        private float bottom;

        #region Accessors

        public float Left
        {
            get { return left; }
            set { left = value; }
        }

        public float Top
        {
            get { return top; }
            set { top = value; }
        }

        public float Right
        {
            get { return right; }
            set { right = value; }
        }

        public float Bottom
        {
            get { return bottom; }
            set { bottom = value; }
        }

        #endregion
        public EdgeRect(float left, float top, float right, float bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }

        /// <summary>
        /// Left and bottom get float.MaxValue and top and right get float.MinValue. CheckMaxValue
        /// treats exactly these values as never assigned.
        /// </summary>
        public void ResetMaxValue()
        {
            left = float.MaxValue;
            top = float.MinValue;
            right = float.MinValue;
            bottom = float.MaxValue;
        }
        /// <summary>
        /// Any field still at its ResetMaxValue sentinel becomes 0. For example, after a reset
        /// where only left and right were assigned, top and bottom read 0.
        /// </summary>
        public void CheckMaxValue()
        {
            if (left == float.MaxValue) left = 0;
            if (top == float.MinValue) top = 0;
            if (right == float.MinValue) right = 0;
            if (bottom == float.MaxValue) bottom = 0;
        }

        /// <summary>
        /// Compares fields with exact float equality and no tolerance.
        /// </summary>
        public bool IsEqual(EdgeRect edge)
        {
            return left == edge.left &&
                top == edge.top &&
                right == edge.right &&
                bottom == edge.bottom;
        }

        /// <summary>
        /// Plain sums of the two edges on each axis; for example, left 2 and right 3 give TotalHorz
        /// 5.
        /// </summary>
        public float TotalHorz
        {
            get { return left + right; }
        }
        public float TotalVert
        {
            get { return Bottom + top; }
        }

        /// <summary>
        /// Returns a new value and leaves this one unchanged; for example, (1,2,3,4) scaled by 2
        /// gives (2,4,6,8).
        /// </summary>
        public EdgeRect Scale(float scale)
        {
            return new EdgeRect(left * scale, top * scale, right * scale, bottom * scale);
        }

        public override string ToString()
        {
            return "Edge: {left=" + this.left.ToString() + ",top=" + this.top.ToString() + ",right=" + right.ToString() + ",bottom=" + bottom.ToString() + "}";
        }

    }


    /// <summary>
    /// Holds the four extreme points of a shape plus an EdgeRect. A larger Y counts as higher, as
    /// CenterY and Overlap show.
    /// </summary>
    public class LayerExtents
    {
        EdgeRect edge;
        // extents
        PointF leftMost;
        PointF rightMost;
        PointF topMost;
        PointF bottomMost;

        #region Accessors
        /// <summary>
        /// EdgeRect is a struct, so Edge returns a copy. The Left, Right, Top and Bottom accessors
        /// change the stored field directly.
        /// </summary>
        public EdgeRect Edge { get { return edge; } set { edge = value; } }
        public float Left { get { return edge.Left; } set { edge.Left = value; } }
        public float Right { get { return edge.Right; } set { edge.Right = value; } }
        public float Top { get { return edge.Top; } set { edge.Top = value; } }
        public float Bottom { get { return edge.Bottom; } set { edge.Bottom = value; } }

        public PointF LeftMost { get { return leftMost; } set { leftMost = value; } }
        public PointF RightMost { get { return rightMost; } set { rightMost = value; } }
        public PointF TopMost { get { return topMost; } set { topMost = value; } }
        public PointF BottomMost { get { return bottomMost; } set { bottomMost = value; } }
        /// <summary>
        /// Midpoints between the extremes; for example, leftMost.X 2 and rightMost.X 10 give
        /// CenterX 6.
        /// </summary>
        public float CenterX { get { return leftMost.X + (rightMost.X - leftMost.X) / 2; } }
        public float CenterY { get { return bottomMost.Y + (topMost.Y - bottomMost.Y) / 2; } }
        public PointF Center { get { return new PointF(this.CenterX, this.CenterY); } }
        public float TotalVert { get { return edge.TotalVert; } }
        public float TotalHorz { get { return edge.TotalHorz; } }

        /// <summary>
        /// When topMost and bottomMost share an X, the left side is returned as a two-point
        /// vertical run at leftMost.X from bottomMost.Y to topMost.Y. Otherwise only the leftMost
        /// point is returned. Offset is added to every returned point.
        /// </summary>
        public PointF[] LeftMostPoints(PointF offset)
        {
            if (bottomMost.X == topMost.X)
            {
                return new PointF[] { new PointF(this.leftMost.X + offset.X, this.bottomMost.Y + offset.Y), new PointF(this.leftMost.X + offset.X, this.topMost.Y + offset.Y) };
            }
            else
            {
                return new PointF[] { new PointF(this.leftMost.X + offset.X, this.leftMost.Y + offset.Y) };
            }
        }
        /// <summary>
        /// Mirrors LeftMostPoints on the right side, using rightMost.X.
        /// </summary>
        public PointF[] RightMostPoints(PointF offset)
        {
            if (bottomMost.X == topMost.X)
            {
                return new PointF[] { new PointF(this.rightMost.X + offset.X, this.bottomMost.Y + offset.Y), new PointF(this.rightMost.X + offset.X, this.topMost.Y + offset.Y) };
            }
            else
            {
                return new PointF[] { new PointF(this.rightMost.X + offset.X, this.rightMost.Y + offset.Y) };
            }
        }
        /// <summary>
        /// When leftMost and rightMost share a Y, the bottom is returned as a horizontal run from
        /// leftMost.X to rightMost.X at bottomMost.Y. Otherwise only bottomMost is returned,
        /// shifted by offset.
        /// </summary>
        public PointF[] BottomMostPoints(PointF offset)
        {
            if (leftMost.Y == rightMost.Y)
            {
                return new PointF[] { new PointF(this.leftMost.X + offset.X, this.bottomMost.Y + offset.Y), new PointF(this.rightMost.X + offset.X, this.bottomMost.Y + offset.Y) };
            }
            else
            {
                return new PointF[] { new PointF(this.bottomMost.X + offset.X, this.bottomMost.Y + offset.Y) };
            }
        }
        /// <summary>
        /// Same rule as BottomMostPoints, at topMost.Y.
        /// </summary>
        public PointF[] TopMostPoints(PointF offset)
        {
            if (leftMost.Y == rightMost.Y)
            {
                return new PointF[] { new PointF(this.leftMost.X + offset.X, this.topMost.Y + offset.Y), new PointF(this.rightMost.X + offset.X, this.topMost.Y + offset.Y) };
            }
            else
            {
                return new PointF[] { new PointF(this.topMost.X + offset.X, this.topMost.Y + offset.Y) };
            }
        }
        #endregion

        /// <summary>
        /// All extremes and edges start at zero.
        /// </summary>
        public LayerExtents()
        {
            leftMost = new PointF(0, 0);
            rightMost = new PointF(0, 0);
            topMost = new PointF(0, 0);
            bottomMost = new PointF(0, 0);
            edge = new EdgeRect(0, 0, 0, 0);
        }

        /// <summary>
        /// PointF values are copied and the EdgeRect is rebuilt, so the new object shares no state
        /// with the source.
        /// </summary>
        public LayerExtents(LayerExtents extents)
        {
            leftMost = extents.leftMost;
            rightMost = extents.rightMost;
            topMost = extents.topMost;
            bottomMost = extents.bottomMost;
            edge = new EdgeRect(extents.edge.Left, extents.edge.Top, extents.edge.Right, extents.edge.Bottom);
        }
        /// <summary>
        /// Only leftMost.X, rightMost.X, topMost.Y and bottomMost.Y move; the other coordinates and
        /// the edge stay. CenterX and CenterY therefore shift by exactly dX and dY.
        /// </summary>
        public void Translate(float dX, float dY)
        {
            leftMost.X += dX;
            rightMost.X += dX;
            topMost.Y += dY;
            bottomMost.Y += dY;
        }

        /// <summary>
        /// Axis-aligned box test: any one separating axis returns false. All comparisons are
        /// strict, so boxes that only touch count as overlapping. For example, this box spans X
        /// 0..10 and another starts at LeftMost.X 10; it is not greater than 10, so the result is
        /// true.
        /// </summary>
        public bool Overlap(LayerExtents otherExtents)
        {
            if (otherExtents.LeftMost.X > RightMost.X)
            {
                return false;
            }

            if (otherExtents.RightMost.X < LeftMost.X)
            {
                return false;
            }

            if (otherExtents.TopMost.Y < BottomMost.Y)
            {
                return false;
            }

            if (otherExtents.BottomMost.Y > TopMost.Y)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each extreme gets the opposite limit, so the first real coordinate compared by min or
        /// max replaces it; for example, leftMost starts at float.MaxValue. The edge is reset the
        /// same way.
        /// </summary>
        public void ResetMax()
        {
            leftMost = new PointF(float.MaxValue, float.MaxValue);
            rightMost = new PointF(float.MinValue, float.MinValue);
            topMost = new PointF(float.MinValue, float.MinValue);
            bottomMost = new PointF(float.MaxValue, float.MaxValue);
            edge.ResetMaxValue();
        }

        /// <summary>
        /// The factor comes from CoreGlobals for converting recordUOM to the current unit. Every
        /// point coordinate and edge value is multiplied by it, so calling this twice applies the
        /// factor twice.
        /// </summary>
        public void ConvertToCurrentUOM(Core.MasterType recordUOM)
        {
            float unitOfMeasureAdjustment = Core.CoreGlobals.GetUnitOfMeasureAdjustment(Core.CoreGlobals.CurrentUnitOfMeasure, recordUOM);
            leftMost = new PointF(leftMost.X * unitOfMeasureAdjustment, leftMost.Y * unitOfMeasureAdjustment);
            rightMost = new PointF(rightMost.X * unitOfMeasureAdjustment, rightMost.Y * unitOfMeasureAdjustment);
            topMost = new PointF(topMost.X * unitOfMeasureAdjustment, topMost.Y * unitOfMeasureAdjustment);
            bottomMost = new PointF(bottomMost.X * unitOfMeasureAdjustment, bottomMost.Y * unitOfMeasureAdjustment);
            edge = new EdgeRect(edge.Left * unitOfMeasureAdjustment, edge.Top * unitOfMeasureAdjustment, edge.Right * unitOfMeasureAdjustment, edge.Bottom * unitOfMeasureAdjustment);
        }

        /// <summary>
        /// Exact equality on the edge and on all four extreme points.
        /// </summary>
        public bool IsEqual(LayerExtents extents)
        {
            return (edge.IsEqual(extents.edge)) &&
                (topMost == extents.topMost) &&
                (bottomMost == extents.bottomMost) &&
                (leftMost == extents.leftMost) &&
                (rightMost == extents.rightMost);
        }

        /// <summary>
        /// Only the edge is printed; the extreme points are left out.
        /// </summary>
        public override string ToString()
        {
            return edge.ToString();
        }
    }

    /// <summary>
    /// A circle given by a centre and a radius, held as doubles.
    /// </summary>
    public struct RegistrationTarget
    {
        PointD centerPt;
        double radius;

        #region Accessors

        public PointD CenterPt
        {
            get { return centerPt; }
            set { centerPt = value; }
        }

        public double Radius
        {
            get { return radius; }
            set { radius = value; }
        }

        #endregion
        public RegistrationTarget(PointD centerPt, double radius)
        {
            this.centerPt = centerPt;
            this.radius = radius;
        }
    }


    /// <summary>
    /// Single-point entity marking where a path begins; its point is stored in points[0].
    /// </summary>
    public class Start : CircuitEntity
    {
        // constructors
        public Start(PointD point)
        {
            entityType = CircuitEntityType.Start;
            AddPoint(point);
        }
        public Start(Start start)
            : base((CircuitEntity)start)
        {
        }

        /// <summary>
        /// Reflects the point across the vertical line x = matWidth / 2; for example, with matWidth
        /// 100, x 30 becomes 70. Y is unchanged.
        /// </summary>
        public override void Mirror(float matWidth)
        {
            points[0].X = matWidth - points[0].X;
        }
    }

    /// <summary>
    /// Straight segment from start to points[0]. Its start and end angles are both the heading.
    /// </summary>
    public class Line : CircuitEntity
    {

        /// <summary>
        /// SetAngles runs here so the heading is valid right after construction.
        /// </summary>
        public Line(PointD end)
        {
            entityType = CircuitEntityType.Line;
            AddPoint(end);
            SetAngles();
        }
        public Line(Line line)
            : base((CircuitEntity)line)
        {
            SetAngles();
        }


        #region Public Accessors

        /// <summary>
        /// Sets EndSpeed to the speed reachable from StartSpeed over the segment length plus
        /// Overcut and Backup, using v = sqrt(v0² + 2·a·d). It is capped by the line or arc limit,
        /// depending on whether either end is tangent.
        /// </summary>
        public void CalcForwardEnvelope(double lineSpeed, double lineAccelSpeed, double arcSpeed,
            double arcAccelSpeed, double accelSpeed, bool usingPen)
        {
            double speed, speedAdd;

            // With neither end tangent, the distance is the larger axis delta rather than the true
            // length.
            if (!StartTan && !EndTan)
            {
                double dist = Math.Max(Math.Abs(start.X - End.X), Math.Abs(start.Y - End.Y)) + Overcut + Backup;
                if (dist <= 0)
                {
                    speed = StartSpeed;
                }
                else
                {
                    // For nonzero lineAccelSpeed this step and the next reduce to sqrt(StartSpeed²
                    // + 2·accelSpeed·dist). For example, StartSpeed 0, accelSpeed 2 and dist 4
                    // give 4.
                    speedAdd = (Math.Sqrt(StartSpeed * StartSpeed + 2 * accelSpeed * dist) - StartSpeed) / lineAccelSpeed;
                    speed = lineAccelSpeed * speedAdd + StartSpeed;
                }

                if (speed > lineSpeed)
                {
                    speed = lineSpeed;
                }

                // Without the pen, the speed is scaled by true length over larger axis delta. For
                // example, a (3,4) move gives dist 4, so 4 becomes 5. The lineSpeed cap is applied
                // before this scaling, so the result can exceed lineSpeed by up to √2 on a
                // diagonal.
                if (!usingPen && Math.Max(Math.Abs(start.X - End.X), Math.Abs(start.Y - End.Y)) > 0)
                    speed = speed * MathUtil.Hypot(start.X - End.X, start.Y - End.Y) / Math.Max(Math.Abs(start.X - End.X), Math.Abs(start.Y - End.Y));

            }
            else
            {
                // If either end is tangent, the true length is used and the arc acceleration and
                // arc speed limit apply.
                double dist = MathUtil.Hypot(start.X - End.X, start.Y - End.Y) + Overcut + Backup;
                if (dist <= 0)
                {
                    speed = StartSpeed;
                }
                else
                {
                    speedAdd = (Math.Sqrt(StartSpeed * StartSpeed + 2 * arcAccelSpeed * dist) - StartSpeed) / arcAccelSpeed;
                    speed = arcAccelSpeed * speedAdd + StartSpeed;
                }
                if (speed > arcSpeed)
                {
                    speed = arcSpeed;
                }
            }

            // EndSpeed is overwritten whether the new value is higher or lower than before.
            EndSpeed = speed;

        }
        /// <summary>
        /// Mirror of CalcForwardEnvelope running backward from EndSpeed. The result only ever
        /// lowers StartSpeed.
        /// </summary>
        public void CalcReverseEnvelope(double lineSpeed, double lineAccelSpeed, double arcSpeed,
            double arcAccelSpeed, double accelSpeed, bool usingPen)
        {
            double speed, speedAdd;

            if (!StartTan && !EndTan)
            {
                double dist = Math.Max(Math.Abs(start.X - End.X), Math.Abs(start.Y - End.Y)) + Overcut + Backup;
                if (dist <= 0)
                {
                    speed = EndSpeed;
                }
                else
                {
                    speedAdd = (Math.Sqrt(EndSpeed * EndSpeed + 2 * accelSpeed * dist) - EndSpeed) / lineAccelSpeed;
                    speed = lineAccelSpeed * speedAdd + EndSpeed;
                }
                if (speed > lineSpeed)
                {
                    speed = lineSpeed;
                }

                if (!usingPen && Math.Max(Math.Abs(start.X - End.X), Math.Abs(start.Y - End.Y)) > 0)
                    speed = speed * MathUtil.Hypot(start.X - End.X, start.Y - End.Y) / Math.Max(Math.Abs(start.X - End.X), Math.Abs(start.Y - End.Y));

            }
            else
            {
                double dist = MathUtil.Hypot(start.X - End.X, start.Y - End.Y) + Overcut + Backup;
                if (dist <= 0)
                {
                    speed = EndSpeed;
                }
                else
                {
                    speedAdd = (Math.Sqrt(EndSpeed * EndSpeed + 2 * arcAccelSpeed * dist) - EndSpeed) / arcAccelSpeed;
                    speed = arcAccelSpeed * speedAdd + EndSpeed;
                }
                if (speed > arcSpeed)
                {
                    speed = arcSpeed;
                }
            }

            // StartSpeed is lowered only when the backward result is smaller, so an existing
            // slower start is kept.
            if (speed < StartSpeed)
            {
                StartSpeed = speed;
            }

        }

        /// <summary>
        /// Heading from start to end via Atan2. A line has no curvature, so its end angle equals
        /// its start angle.
        /// </summary>
        public override void SetAngles()
        {
            this.startAngle = Math.Atan2(End.Y - start.Y, End.X - start.X);
            this.endAngle = this.startAngle;
        }

        /// <summary>
        /// Rotation changes the heading, so the angles are recomputed after the base moves the
        /// points.
        /// </summary>
        public override void DoRotate(double value, PointD centerPt)
        {
            base.DoRotate(value, centerPt);
            SetAngles();
        }

        /// <summary>
        /// Swaps start with points[0], then recomputes the heading from the swapped points. It also
        /// swaps the tangency flags so each flag stays with its physical end, and reverses the
        /// intersection records.
        /// </summary>
        public override void Reverse()
        {
            ReverseDirection();
            PointD temp = points[0];
            points[0] = start;
            start = temp;
            SetAngles();
            bool t = startTan;
            startTan = endTan;
            endTan = t;

            ReverseIntersects();

        }

        /// <summary>
        /// Both stored coordinates are reflected across x = matWidth / 2, which flips the heading,
        /// so SetAngles follows.
        /// </summary>
        public override void Mirror(float matWidth)
        {
            start.X = matWidth - start.X;
            points[0].X = matWidth - points[0].X;
            SetAngles();
        }

        /// <summary>
        /// Shifts the whole segment by value perpendicular to the heading, at StartAngle + π/2. For
        /// example, a line heading along +X (angle 0) moves by +value in Y, to the left of travel
        /// in a Y-up frame. The heading is unchanged, so the angles are not recomputed.
        /// </summary>
        public override void HeadAdj(double value)
        {
            double dX, dY;
            double s = Math.Sin(StartAngle + Math.PI / 2.0);
            double c = Math.Cos(StartAngle + Math.PI / 2.0);
            dX = value * c;
            dY = value * s;

            start.X += dX;
            start.Y += dY;
            points[0].X += dX;
            points[0].Y += dY;
        }

        /// <summary>
        /// Shifts the segment by dist to the right of travel. For example, from (0,0) to (10,0)
        /// faceAngle is Atan2(-10, 0) = -π/2, so dX ≈ 0 and dY = -dist.
        /// </summary>
        public override void Offset(double dist)
        {
            double faceAngle = Math.Atan2(start.X - End.X, End.Y - start.Y);
            double s = Math.Sin(faceAngle);
            double c = Math.Cos(faceAngle);
            double dX = dist * c;
            double dY = dist * s;

            start.X += dX;
            start.Y += dY;
            points[0].X += dX;
            points[0].Y += dY;
        }

        #endregion

        /// <summary>
        /// Cuts at the intersection point: this line is shortened to end there, and the returned
        /// line runs from there to the old end with the same heading. It returns null when the
        /// point is within 2 units of either end. For example, a cut of (0,0)-(10,0) at (1,0)
        /// returns null, while a cut at (5,0) leaves (0,0)-(5,0) and returns (5,0)-(10,0).
        /// </summary>
        public override CircuitEntity Split(CircuitEntityIntersect intersect, double iT)
        {
            if (MathUtil.Hypot(intersect.Coord.X - start.X, intersect.Coord.Y - start.Y) < 2)
            {
                return null;
            }
            if (MathUtil.Hypot(intersect.Coord.X - points[0].X, intersect.Coord.Y - points[0].Y) < 2)
            {
                return null;
            }

            Line n = new Line(points[0]);
            points[0] = intersect.Coord;
            n.start = intersect.Coord;
            n.startAngle = this.startAngle;
            n.endAngle = this.endAngle;
            return n;
        }

        /// <summary>
        /// Euclidean distance between start and End.
        /// </summary>
        public double Length
        {
            get
            {
                return MathUtil.Hypot(start.X - End.X, start.Y - End.Y);
            }
        }

        public PointD Mid
        {
            get
            {
                return new PointD((double)((points[0].X + start.X) / 2), (double)((points[0].Y + start.Y) / 2));
            }
        }

        /// <summary>
        /// An empty bounds skips the rectangle test. Otherwise a line that misses bounds yields no
        /// points. numPoints is ignored: a hit always gives start, midpoint and end.
        /// </summary>
        public override PointD[] GetTestPoints(RectangleF bounds, int numPoints)
        {
            if (bounds != Rectangle.Empty && !MathUtil.LineIntersectsRect(Start, End, bounds))
            {
                return new PointD[0];
            }
            return new PointD[] { Start, Mid, End };
        }

        /// <summary>
        /// The tolerance is measured along Y for sloped lines, not perpendicular to the line. For
        /// example, for (0,0)-(10,5), m is 0.5 and b is 0. The point (4, 2.05) with tolerance 0.1
        /// has pY 2, so it is inside.
        /// </summary>
        public override bool ContainsPoint(PointD point, double tolerance)
        {
            double m, b, pY;
            double minX, maxX;

            // if line is veritcal then not going to work with the y = mx + b format
            // instead just check to see if point x == line x.
            if (End.X != start.X)
            {
                // create formula for line in format y = mx + b
                m = (End.Y - start.Y) / (End.X - start.X);
                b = End.Y - (End.X * m);

                // use line formula to calculate the y coordinate for the provided x
                pY = (point.X * m) + b;

                // calculate extents for X axis, we don't need to do it for y because we know 
                // from the above if block that the lines x does not equal end.x
                minX = Math.Min(start.X, End.X);
                maxX = Math.Max(start.X, End.X);

                // now see if the calculated y position is in line extents for x,
                // if it is then the point is on the line.
                return (point.Y >= (pY - tolerance) && point.Y <= (pY + tolerance) &&
                    point.X >= (minX - tolerance) && point.X <= (maxX + tolerance));
            }
            else
            {
                // x for both points are the same so we're going to say, as such, that any point with the same
                // x coordinates on are on the line, so we need to check the y coordinate to make sure that it is 
                // within extents of the line.

                // calculate extents for y axis using the min and max y coordinates
                double minY = Math.Min(start.Y, End.Y);
                double maxY = Math.Max(start.Y, End.Y);

                // now check to see if the provided x coordinates equals the lines x coordinates and that its
                // within extents of the line.
                return (point.X >= (start.X - tolerance) && point.X <= (start.X + tolerance)
                    && point.Y >= (minY - tolerance) && point.Y <= (maxY + tolerance));
            }
        }
    }

    /// <summary>
    /// Circular arc fitted through start, mid (points[0]) and end (points[1]). Every geometric
    /// field is derived by Finish.
    /// </summary>
    public class Arc : CircuitEntity
    {
        private PointD center;
        private double radius;

        public Arc()
        {
            center = new PointD(0.0, 0.0);
            radius = 0;
        }
        /// <summary>
        /// Finish needs all three points to be stored first, so it runs last.
        /// </summary>
        public Arc(PointD start, PointD mid, PointD end)
            : this()
        {
            this.start = start;
            AddPoint(mid);
            AddPoint(end);
            Finish();
        }
        /// <summary>
        /// Centre and radius are copied as stored, without calling Finish.
        /// </summary>
        public Arc(Arc arc)
            : base((CircuitEntity)arc)
        {
            // initialize other data members
            center = arc.center;
            radius = arc.radius;
        }

        #region Public Accessors

        public PointD Center
        {
            get
            {
                return center;
            }
        }

        /// <summary>
        /// Returns PointD.Empty when no points are stored, instead of indexing an empty array.
        /// </summary>
        public PointD Mid
        {
            get
            {
                if (this.points == null || this.points.Length == 0)
                {
                    return PointD.Empty;
                }
                else
                {
                    return this.points[0];
                }
            }
        }

        /// <summary>
        /// Setting the radius keeps the centre and the angles and moves start, mid and end onto the
        /// new circle.
        /// </summary>
        public double Radius
        {
            get
            {
                return radius;
            }
            set
            {
                radius = value;
                CalcPointsFromRadius();
            }
        }

        /// <summary>
        /// Rotation moves the three points, so Finish rebuilds every derived value from them.
        /// </summary>
        public override void DoRotate(double value, PointD centerPt)
        {
            base.DoRotate(value, centerPt);
            Finish();
        }

        /// <summary>
        /// Swaps start and end, then recomputes angles in place. The closing Finish call rebuilds
        /// centre, direction, parameter angles, tangent angles and sweep from the swapped points;
        /// only the tangency swap survives it unchanged.
        /// </summary>
        public override void Reverse()
        {
            // exchange start and end points
            PointD temp = this.points[1];
            this.points[1] = this.start;
            this.start = temp;
            PointD end = this.points[1];

            ReverseDirection();

            // recalculate necessary members

            // reverse t's
            startT = Math.Atan2(this.start.Y - center.Y, this.start.X - center.X);
            endT = Math.Atan2(end.Y - center.Y, end.X - center.X);

            if (direction == CircuitEntityDirection.Clockwise)
            {
                // reverse angles
                startAngle = startT + (System.Math.PI / 2.0);
                endAngle = endT + (System.Math.PI / 2.0);
                if (endAngle < startAngle)
                {
                    startAngle -= (2.0 * System.Math.PI);
                }
            }
            else
            {
                // reverse angles
                startAngle = startT - (System.Math.PI / 2.0);
                endAngle = endT - (System.Math.PI / 2.0);
                if (endAngle > startAngle)
                {
                    startAngle += (2.0 * System.Math.PI);
                }
            }

            if (direction == CircuitEntityDirection.CounterClockwise)
            {
                if (endT > startT)
                {
                    endT -= (2.0 * System.Math.PI);
                }
            }
            else
            {
                if (endT < startT)
                {
                    endT += (2.0 * System.Math.PI);
                }
            }
            sweep = endT - startT;
            bool t = startTan;
            startTan = endTan;
            endTan = t;
            Finish();
        }

        /// <summary>
        /// After the base scales the points, the three of them are refitted to a circle. With
        /// xScale different from yScale this gives a circle, not an ellipse.
        /// </summary>
        public override void Scale(float xScale, float yScale)
        {
            base.Scale(xScale, yScale);

            Finish();
        }

        /// <summary>
        /// All three points are reflected across x = matWidth / 2, and Finish derives the new
        /// direction from them.
        /// </summary>
        public override void Mirror(float matWidth)
        {
            start.X = matWidth - start.X;
            points[0].X = matWidth - points[0].X;
            points[1].X = matWidth - points[1].X;
            Finish();
        }

        /// <summary>
        /// The face angle is taken from the chord start→End, and all three points move by dist, so
        /// the centre moves while the radius stays. Finish brings the derived values up to date.
        /// </summary>
        public override void Offset(double dist)
        {
            double faceAngle = Math.Atan2(start.X - End.X, End.Y - start.Y);
            double s = Math.Sin(faceAngle);
            double c = Math.Cos(faceAngle);
            double dX = dist * c;
            double dY = dist * s;

            start.X += dX;
            start.Y += dY;
            points[0].X += dX;
            points[0].Y += dY;
            points[1].X += dX;
            points[1].Y += dY;

            Finish();
        }


        /// <summary>
        /// The mid tangent angle is the average of the start and end tangent angles. Adding π/2 for
        /// Counterclockwise or 3π/2 for Clockwise turns it back into a radial angle, the inverse of
        /// Finish's tangent rule. For example, a Clockwise arc with startT 0 and endT π has
        /// tangents π/2 and 3π/2, giving 5π/2 ≡ π/2, the top of the circle.
        /// </summary>
        public void CalcMidpoint()
        {
            double a = (startAngle + endAngle) / 2.0;

            if (direction == CircuitEntityDirection.CounterClockwise)
            {
                a = a + (Math.PI / 2);
            }
            else
            {
                a = a + (Math.PI * 1.5);
            }

            points[0] = new PointD(center.X + radius * Math.Cos(a), center.Y + radius * Math.Sin(a));
        }
        #endregion

        /// <summary>
        /// Every point is placed by its tangent angle, so the mid point sits at the average of the
        /// two tangent angles.
        /// </summary>
        private void CalcPointsFromRadius()
        {
            // calculate start
            start = RecalcPoint(start, startAngle);

            // calculate mid
            points[0] = RecalcPoint(points[0], (startAngle + endAngle) / 2.0);

            // calculate end
            points[1] = RecalcPoint(points[1], endAngle);
        }
        /// <summary>
        /// The point argument is not read; the result depends only on centre, radius, direction and
        /// angle.
        /// </summary>
        private PointD RecalcPoint(PointD point, double angle)
        {
            if (direction == CircuitEntityDirection.CounterClockwise)
            {
                angle = angle + (Math.PI / 2);
            }
            else
            {
                angle = angle + (Math.PI * 1.5);
            }

            return new PointD(center.X + radius * Math.Cos(angle), center.Y + radius * Math.Sin(angle));
        }

        /// <summary>
        /// Rebuilds the circle and every derived angle from start, points[0] and points[1]. Any
        /// method that moves these points must call it afterwards.
        /// </summary>
        public void Finish()
        {
            entityType = CircuitEntityType.Arc;

            // calculate center
            PointD p2 = this.points[0];
            PointD p3 = this.points[1];

            // The centre solves the two perpendicular-bisector equations by Cramer's rule, with
            // mat as the determinant. For example, start (1,0), mid (0,1) and end (-1,0) give l1 =
            // 0, l2 = 0 and mat = 2, so the centre is (0,0) and the radius 1.
            double mat;
            double l1 = this.start.X * this.start.X - p2.X * p2.X + this.start.Y * this.start.Y - p2.Y * p2.Y;
            double l2 = p2.X * p2.X - p3.X * p3.X + p2.Y * p2.Y - p3.Y * p3.Y;
            // calculate matrix
            mat = (this.start.X - p2.X) * (p2.Y - p3.Y) - (this.start.Y - p2.Y) * (p2.X - p3.X);

            // if mat == 0, then points are on same line,
            if (Math.Abs(mat) < 0.0000001)
            {
                // For near-collinear points the centre is the midpoint of start and end. For
                // example, (0,0) and (4,0) give the centre (2,0) and radius 2.
                center = new PointD((this.start.X + p3.X) / 2.0, (this.start.Y + p3.Y) / 2.0);
            }
            else
            {
                // calculate determinates of Mx, My
                double mx = ((l1 * (p2.Y - p3.Y) - (this.start.Y - p2.Y) * l2) / 2.0);
                double my = (((this.start.X - p2.X) * l2 - l1 * (p2.X - p3.X)) / 2.0);

                // calculate center
                center = new PointD(mx / mat, my / mat);
            }

            // calculate direction
            double angle1 = Math.Atan2(this.start.Y - p2.Y, p2.X - this.start.X);
            double angle2 = Math.Atan2(this.start.Y - p3.Y, p3.X - this.start.X);

            // The bearings use negated Y differences. A gap over π means they straddle the ±π cut,
            // so the first choice is flipped. For example, start (1,0), mid (0,1) and end (-1,0)
            // give angle1 = -3π/4 and angle2 = π. Counterclockwise is set, and then
            // ReverseDirection runs because the gap is 7π/4.
            direction = (angle1 < angle2) ? CircuitEntityDirection.CounterClockwise : CircuitEntityDirection.Clockwise;
            if (Math.Abs(angle1 - angle2) > Math.PI)
            {
                ReverseDirection();
            }

            // calculate radius
            radius = Math.Sqrt((this.start.X - center.X) * (this.start.X - center.X) + (this.start.Y - center.Y) * (this.start.Y - center.Y));

            // calculate startT,endT,angles,sweep
            startT = Math.Atan2(this.start.Y - center.Y, this.start.X - center.X);
            // startT and endT are polar angles of start and end around the centre.
            endT = Math.Atan2(p3.Y - center.Y, p3.X - center.X);

            // Tangent angles are t + π/2 for Clockwise and t - π/2 for Counterclockwise.
            // startAngle is shifted by 2π so that endAngle ≥ startAngle for Clockwise and endAngle
            // ≤ startAngle for Counterclockwise.
            if (this.direction == CircuitEntityDirection.Clockwise)
            {
                startAngle = startT + (System.Math.PI / 2.0);
                endAngle = endT + (System.Math.PI / 2.0);
                if (endAngle < startAngle)
                {
                    startAngle -= (2.0 * System.Math.PI);
                }
            }
            else
            {
                startAngle = startT - (System.Math.PI / 2.0);
                endAngle = endT - (System.Math.PI / 2.0);
                if (endAngle > startAngle)
                {
                    startAngle += (2.0 * System.Math.PI);
                }
            }

            // endT is unwrapped so that a Counterclockwise arc has endT ≤ startT and a Clockwise
            // arc has endT ≥ startT.
            if (this.direction == CircuitEntityDirection.CounterClockwise)
            {
                if (endT > startT)
                {
                    endT -= (2.0 * System.Math.PI);
                }
            }
            else
            {
                if (endT < startT)
                {
                    endT += (2.0 * System.Math.PI);
                }
            }

            // The sign of sweep follows that unwrapping. For example, Counterclockwise with startT
            // 0 and endT π/2 becomes endT -3π/2 and sweep -3π/2. Clockwise with startT 0 and endT
            // -π/2 gives sweep 3π/2.
            sweep = endT - startT;
        }

        /// <summary>
        /// Finish refits through the new start and the old mid and end. A point off the current
        /// circle therefore changes the circle.
        /// </summary>
        public override void TrimStart(PointD point)
        {
            start = point;
            Finish();
        }

        public override void TrimEnd(PointD point)
        {
            // The mid point is moved halfway along the trimmed sweep, so it lies between the new
            // start and end and the circle stays the same.
            double t = Math.Atan2(point.Y - center.Y, point.X - center.X);
            // Unwraps t the same way Finish unwraps endT. For example, Counterclockwise with
            // startT 0 and the point at π/2 gives t = -3π/2 and the mid at -3π/4.
            if (direction == CircuitEntityDirection.CounterClockwise && t > startT)
                t -= 2 * Math.PI;
            if (direction == CircuitEntityDirection.Clockwise && t < startT)
                t += 2 * Math.PI;
            double m = (startT + t) / 2;
            points[0] = new PointD(center.X + radius * Math.Cos(m), center.Y + radius * Math.Sin(m));
            this.End = point;
            Finish();
        }

        /// <summary>
        /// Samples a copy of the arc through a temporary Circuit with a default Tool, turned into
        /// splines. Only spline entities contribute points.
        /// </summary>
        public override PointD[] GetTestPoints(RectangleF bounds, int numPoints)
        {
            Circuit testPath = new Circuit(new Tool(), 0);
            testPath.PathStart(start);
            testPath.PathArc(points[0], points[1]);
            // If the temporary path holds no points, nothing is converted and an empty array is
            // returned.
            if (testPath.Path.PointCount == 0)
            {
                return new PointD[0];
            }
            testPath.ArcToSpline();
            List<PointD> pCoords = new List<PointD>();
            foreach (CircuitEntity entity in testPath.Entities)
            {
                if (entity.EntityType == CircuitEntityType.Spline)
                {
                    pCoords.AddRange((entity as Spline).GetTestPoints(bounds, numPoints));
                }
            }

            return pCoords.ToArray();
        }
        /// <summary>
        /// Returns start, end, and every multiple of π/2 strictly inside the sweep (axis-extreme
        /// points), so a box over them contains the whole arc. A multiple exactly at startT is also
        /// added.
        /// </summary>
        public override PointD[] GetBoundsPoints()
        {
            List<PointD> pCoords = new List<PointD>();
            pCoords.Add(start);
            // add coords at 90 degree increments to test points
            double a = Math.PI / 2.0;
            if (startT < endT)
            {
                // Ascending case. For example, startT -0.3 and endT 2.0 with a step of π/2 add
                // points at 0 and π/2, and stop at π.
                double t = Math.Ceiling(startT / a) * a;
                while (t < endT)
                {
                    pCoords.Add(new PointD((radius * Math.Cos(t)) + center.X, (radius * Math.Sin(t)) + center.Y));
                    t += a;
                }
            }
            else
            {
                // Descending case: starts at the multiple at or below startT and steps down while
                // above endT.
                double t = Math.Floor(startT / a) * a;
                while (t > endT)
                {
                    pCoords.Add(new PointD((radius * Math.Cos(t)) + center.X, (radius * Math.Sin(t)) + center.Y));
                    t -= a;
                }

            }
            pCoords.Add(this.End);

            return pCoords.ToArray();
        }

        /// <summary>
        /// The distance from the center must be within tolerance of the radius. The point must also
        /// lie inside the box spanned by the endpoints and the quadrant points inside the sweep,
        /// padded by tolerance, so bulges beyond the endpoints are counted.
        /// </summary>
        public override bool ContainsPoint(PointD point, double tolerance)
        {
            // This local radius is the point's distance from the centre; this.radius is the arc's
            // own radius.
            double radius = MathUtil.Hypot(point.X - center.X, point.Y - center.Y);

            PointD[] boundsPts = GetBoundsPoints();
            double minX = boundsPts[0].X, maxX = boundsPts[0].X, minY = boundsPts[0].Y, maxY = boundsPts[0].Y;
            foreach (PointD p in boundsPts)
            {
                minX = Math.Min(minX, p.X);
                maxX = Math.Max(maxX, p.X);
                minY = Math.Min(minY, p.Y);
                maxY = Math.Max(maxY, p.Y);
            }

            return (radius >= (this.radius - tolerance) && radius <= (this.radius + tolerance) && point.X >= minX - tolerance && point.X <= maxX + tolerance && point.Y >= minY - tolerance && point.Y <= maxY + tolerance);
        }

    }

    /// <summary>
    /// Arc of an axis-aligned ellipse with semi-axes a (X) and b (Y), parameterized by t. The
    /// centre is in points[0] and the end in points[1].
    /// </summary>
    public class EllipticalArc : CircuitEntity
    {
        private double a;
        private double b;

        /// <summary>
        /// For example, start (5,3) with a 2, b 1, startT 0 and endT π/2 gives centre (3,3), end
        /// (3,4), Counterclockwise, startAngle π/2, endAngle π and sweep π/2.
        /// </summary>
        public EllipticalArc(PointD start, double a, double b, double startT, double endT)
        {

            double fSin, fCos;
            PointD center;
            double eSin, eCos;

            entityType = CircuitEntityType.EllipticalArc;
            this.a = a;
            this.b = b;
            this.startT = startT;
            this.endT = endT;

            // calculate a start coordinate
            fSin = Math.Sin(startT);
            fCos = Math.Cos(startT);
            // Inverts start = centre + (a·cos t, b·sin t) to find the centre.
            center = new PointD(start.X - (this.a * fCos), start.Y - (this.b * fSin));
            AddPoint(center);

            // calculate a end coordinate
            eSin = Math.Sin(endT);
            eCos = Math.Cos(endT);
            PointD endPt = new PointD(center.X + (this.a * eCos), center.Y + (this.b * eSin));
            AddPoint(endPt);


            // Here Counterclockwise means increasing t, and the sweep sign follows tangent angles
            // rather than t.
            direction = (endT > startT ? CircuitEntityDirection.CounterClockwise : CircuitEntityDirection.Clockwise);

            // Tangent direction is the derivative of the parameterization, (-a·sin t, b·cos t).
            startAngle = Math.Atan2(this.b * fCos, -1.0 * this.a * fSin);
            endAngle = Math.Atan2(this.b * eCos, -1.0 * this.a * eSin);

            // Travelling with decreasing t reverses the tangent, hence the shift by π.
            if (direction == CircuitEntityDirection.Clockwise)
            {
                startAngle -= Math.PI;
                endAngle -= Math.PI;
            }
            if (direction == CircuitEntityDirection.CounterClockwise)
            {
                if (endAngle < startAngle)
                {
                    endAngle += (2.0 * Math.PI);
                }
            }
            else
            {
                if (endAngle > startAngle)
                {
                    endAngle -= (2.0 * Math.PI);
                }
            }

            // Unlike Arc, sweep is the difference of tangent angles: non-negative for
            // Counterclockwise and non-positive for Clockwise.
            sweep = endAngle - startAngle;
        }


        /// <summary>
        /// Only the semi-axes are added beyond what the base copies.
        /// </summary>
        public EllipticalArc(EllipticalArc elArc)
            : base((CircuitEntity)elArc)
        {
            this.a = elArc.a;
            this.b = elArc.b;
        }


        #region Public Accessors

        public PointD Center
        {
            get
            {
                return this.points[0];
            }
        }

        public double A
        { get { return a; } set { a = value; } }
        public double B
        { get { return b; } set { b = value; } }

        #endregion
    }

    /// <summary>
    /// Full axis-aligned ellipse with semi-axes a (X) and b (Y). The centre is kept both in a field
    /// and in points[0]. It is always tangent, with no backup or overcut.
    /// </summary>
    public class Ellipse : CircuitEntity
    {
        private PointD center;
        private double a;
        private double b;

        #region Accessors

        public PointD Center
        {
            get { return center; }
            set { center = value; }
        }

        public double A
        {
            get { return a; }
            set { a = value; }
        }

        public double B
        {
            get { return b; }
            set { b = value; }
        }

        #endregion
        /// <summary>
        /// start is rebuilt from the copied centre and b, so it is always the lowest point of the
        /// ellipse.
        /// </summary>
        public Ellipse(Ellipse ellipse)
            : base((CircuitEntity)ellipse)
        {
            entityType = CircuitEntityType.Ellipse;
            center = ellipse.center;
            a = ellipse.a;
            b = ellipse.b;
            start = new PointD(center.X, center.Y - b);
        }

        /// <summary>
        /// start is the lowest point, (center.X, center.Y - b), in a Y-up frame.
        /// </summary>
        public Ellipse(PointD center, double a, double b)
        {
            entityType = CircuitEntityType.Ellipse;
            this.center = center;
            this.a = a;
            this.b = b;
            this.start = new PointD(center.X, center.Y - b);
            points = new PointD[] { center };


            // ellipse is always tangent
            startTan = true;
            // but there should not be any backup or overcut
            backup = 0.0;
            overcut = 0.0;
        }

        /// <summary>
        /// The centre field and the semi-axes are scaled here in addition to what the base scales,
        /// with a following xScale and b following yScale.
        /// </summary>
        public override void Scale(float xScale, float yScale)
        {
            base.Scale(xScale, yScale);

            // scale center
            center.X *= xScale;
            center.Y *= yScale;

            // scale a and b
            a *= xScale;
            b *= yScale;
        }

        /// <summary>
        /// Start, points[0] and the centre field are all reflected across x = matWidth / 2, so the
        /// two copies of the centre stay equal.
        /// </summary>
        public override void Mirror(float matWidth)
        {
            start.X = matWidth - start.X;
            points[0].X = matWidth - points[0].X;
            center.X = matWidth - center.X;
        }

        public override void Offset(double dist)
        {
            // Both axes shrink by dist, so the ellipse moves to the right of its travel as its
            // splines do; the centre, and points[0] with it, stay where they are.
            start.Y += dist;
            a -= dist;
            b -= dist;
        }

        /// <summary>
        /// Same sampling as Arc.GetTestPoints, but with no check for an empty path before
        /// conversion.
        /// </summary>
        public override PointD[] GetTestPoints(RectangleF bounds, int numPoints)
        {
            Circuit testPath = new Circuit(new Tool(), 0);
            testPath.PathStart(start);
            testPath.PathEllipse(center, new PointD(a, b));
            testPath.ArcToSpline();
            List<PointD> pCoords = new List<PointD>();
            foreach (CircuitEntity entity in testPath.Entities)
            {
                if (entity.EntityType == CircuitEntityType.Spline)
                {
                    pCoords.AddRange((entity as Spline).GetTestPoints(bounds, numPoints));
                }
            }

            return pCoords.ToArray();
        }

        /// <summary>
        /// The four axis extremes; for example, centre (0,0) with a 3 and b 2 gives (-3,0), (3,0),
        /// (0,2) and (0,-2).
        /// </summary>
        public override PointD[] GetBoundsPoints()
        {
            return new PointD[]{
				new PointD(center.X - a, center.Y),
				new PointD(center.X + a, center.Y),
				new PointD(center.X, center.Y + b),
				new PointD(center.X, center.Y - b)
			};
        }
    }
}
