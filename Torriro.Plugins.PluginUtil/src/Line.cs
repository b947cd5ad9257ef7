/*
 * Line is a straight segment from start to points[0]. Its one heading is stored as both startAngle
 * and endAngle, and SetAngles recomputes it whenever the ends move in a way that can change it. It
 * also splits at an intersection, shifts sideways by a normal offset, supplies test points, and
 * tests whether a point lies on it.
 */
using System;
using System.Drawing;

namespace Torriro.Plugins.PluginUtil
{
    /// <summary>
    /// circuit entity, type straight line
    /// </summary>
    public class Line : CircuitEntity
    {
        public Line(PointD end)
        {
            entityType = CircuitEntityType.Line;
            AddPoint(end);
            // SetAngles reads the end, so it must follow AddPoint.
            SetAngles();
        }

        public override void SetAngles()
        {
            startAngle = Math.Atan2(End.Y - start.Y, End.X - start.X);
            endAngle = startAngle;
        }

        public override void DoRotate(double value, PointD centerPt)
        {
            base.DoRotate(value, centerPt);
            SetAngles();
        }

        /// <summary>
        /// reverse the direction of the line
        /// </summary>
        public override void Reverse()
        {
            ReverseDirection();
            PointD temp = points[0];
            points[0] = start;
            start = temp;
            SetAngles();

            bool tb = startTan;
            startTan = endTan;
            endTan = tb;
            // Swapping the ends reverses the heading, so the tangency flags and intersections are
            // swapped to match the new order.
            ReverseIntersects();
        }

        public override void Mirror(float matWidth)
        {
            start.X = matWidth - start.X;
            points[0].X = matWidth - points[0].X;
            SetAngles();
        }

        /// <summary>
        /// adjust the start and end points of the line perpendicular to its direction by value
        /// </summary>
        /// <param name="value">distance to adjust head, may be negative</param>
        public override void HeadAdj(double value)
        {
            double dx, dy;
            // Heading + π/2 is the left-hand normal. For example, start (0,0), end (10,0) and
            // value 2 move both ends to y = 2.
            double unpsi = Math.Sin(StartAngle + Math.PI / 2);
            double unpco = Math.Cos(StartAngle + Math.PI / 2);
            dx = value * unpco;
            dy = value * unpsi;

            start.X += dx;
            start.Y += dy;
            points[0].X += dx;
            points[0].Y += dy;
        }

        public override void Offset(double dist)
        {
            // atan2(-dx, dy) gives the heading minus pi/2, the right-hand normal Arc and Spline use,
            // opposite to HeadAdj; both ends move by the same amount, so the length stays the same.
            double angle = Math.Atan2(start.X - End.X, End.Y - start.Y);
            // With the same line, dist 2 gives angle -π/2 and moves both ends to y = -2.
            double unpsi = Math.Sin(angle);
            double unpco = Math.Cos(angle);
            double dx = dist * unpco;
            double dy = dist * unpsi;

            start.X += dx;
            start.Y += dy;
            points[0].X += dx;
            points[0].Y += dy;
        }

        public override CircuitEntity Split(CircuitEntityIntersect intersect, double iT)
        {
            // An intersection within 2 units of either end gives no split and returns null,
            // leaving the line unchanged.
            if (MathUtil.Hypot(intersect.Coord.X - start.X,
                intersect.Coord.Y - start.Y) < 2)
                return null;
            if (MathUtil.Hypot(intersect.Coord.X - points[0].X,
                intersect.Coord.Y - points[0].Y) < 2)
                return null;

            // The new piece is built from the old end before points[0] is overwritten. It copies
            // this line's heading, so both pieces run the same way.
            Line tempLine = new Line(points[0]) { start = intersect.Coord };
            points[0] = intersect.Coord;
            tempLine.startAngle = startAngle;
            tempLine.endAngle = endAngle;
            return tempLine;
        }

        public double Length
        {
            get { return MathUtil.Hypot(start.X - End.X, start.Y - End.Y); }
        }

        public PointD Mid
        {
            get
            {
                return new PointD((points[0].X + start.X) / 2, (points[0].Y + start.Y) / 2);
            }
        }

        public override PointD[] GetTestPoints(RectangleF bounds, int numPoints)
        {
            // RectangleF.Empty turns off the bounds check.
            if (bounds != RectangleF.Empty && !MathUtil.LineIntersectsRect(Start, End, bounds))
            {
                return new PointD[] { };
            }
            return new PointD[] { Start, Mid, End };
        }

        public override bool ContainsPoint(PointD point, double tolerance)
        {
            if (End.X != start.X)
            {
                // The tolerance is measured in Y against y = m·x + b, not perpendicular to the
                // line. For example, start (0,0) and end (10,5) give m = 0.5 and b = 0, so (4,
                // 2.1) with tolerance 0.2 passes, since Y = 2.
                double m = (End.Y - start.Y) / (End.X - start.X);
                double b = End.Y - End.X * m;
                double Y = point.X * m + b;
                double XX1 = Math.Min(start.X, End.X);
                double XX2 = Math.Max(start.X, End.X);
                return (point.Y >= Y - tolerance && point.Y <= Y + tolerance) &&
                       (point.X >= XX1 - tolerance && point.X <= XX2 + tolerance);
            }
            else
            {
                // A vertical line has no slope, so X is compared with start.X directly.
                double YY1 = Math.Min(start.Y, End.Y);
                double YY2 = Math.Max(start.Y, End.Y);
                return (point.X >= start.X - tolerance && point.X <= start.X + tolerance) &&
                       (point.Y >= YY1 - tolerance && point.Y <= YY2 + tolerance);
            }
        }
    }
}
