/*
 * Arc holds a circular arc as three points: start, a point it passes through (points[0]) and its
 * end (points[1]). Finish derives the centre, radius, direction, the polar angles startT and endT,
 * the tangent headings startAngle and endAngle, and the sweep from those points. Rotate, scale,
 * mirror, offset, trim and reverse all move the points first and then call Finish, so the derived
 * fields only match the points once it has run. The Radius setter works the other way: it keeps
 * the centre and moves the points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Torriro.Plugins.PluginUtil
{
    /// <summary>
    /// circuit entity, type arc
    /// </summary>
    public class Arc : CircuitEntity
    {
        PointD center;
        double radius;

        public Arc()
        {
            center = new PointD(0, 0);
            radius = 0;
        }

        /// <summary>
        /// Finish runs before the constructor returns, so the centre and angles are ready at once.
        /// </summary>
        public Arc(PointD start, PointD mid, PointD end) : this()
        {
            this.start = start;
            AddPoint(mid);
            AddPoint(end);
            Finish();
        }

        public Arc(Arc arc) : base(arc)
        {
            center = arc.center;
            radius = arc.radius;
        }

        public PointD Center
        {
            get { return center; }
        }

        public double Radius
        {
            get { return radius; }
            set
            {
                radius = value;
                // Finish is not called here. The centre stays put, and CalcPointsFromRadius places
                // all three points on the new circle at their current tangent headings.
                CalcPointsFromRadius();
            }
        }

        public override void DoRotate(double value, PointD centerPt)
        {
            base.DoRotate(value, centerPt);
            Finish();
        }

        /// <summary>
        /// reverse the direction of the arc
        /// </summary>
        public override void Reverse()
        {
            // Start and end change places; the passing point still lies between them on the same
            // circle, so it stays.
            PointD temp = points[1];
            points[1] = start;
            start = temp;

            PointD tempEnd = points[1];
            ReverseDirection();
            startT = Math.Atan2(start.Y - center.Y, start.X - center.X);
            endT = Math.Atan2(tempEnd.Y - center.Y, tempEnd.X - center.X);
            if (direction == CircuitEntityDirection.Clockwise)
            {
                startAngle = startT + Math.PI / 2;
                endAngle = endT + Math.PI / 2;
                if (endAngle < startAngle)
                    startAngle -= 2 * Math.PI;
            }
            else
            {
                startAngle = startT - Math.PI / 2;
                endAngle = endT - Math.PI / 2;
                if (endAngle > startAngle)
                    startAngle += 2 * Math.PI;
            }
            if (direction == CircuitEntityDirection.CounterClockwise && endT > startT)
                endT -= 2 * Math.PI;
            if (direction == CircuitEntityDirection.Clockwise && endT < startT)
                endT += 2 * Math.PI;
            sweep = endT - startT;

            // swap start tan and end tan
            bool tb = startTan;
            startTan = endTan;
            endTan = tb;
            // Finish derives the centre, direction, angles and sweep again from the swapped
            // points, replacing the values set above; only the tangency flags keep their swap.
            Finish();
        }

        public override void Scale(float xScale, float yScale)
        {
            base.Scale(xScale, yScale);
            Finish();
        }

        public override void Mirror(float matWidth)
        {
            start.X = matWidth - start.X;
            points[0].X = matWidth - points[0].X;
            points[1].X = matWidth - points[1].X;
            // Mirroring reverses the winding of the three points, so Finish picks the opposite
            // direction as well as a new centre.
            Finish();
        }

        public override void Offset(double dist)
        {
            // angle is the right-hand normal of the chord. For example, start (0,0) and end (10,0)
            // give atan2(-10, 0) = -π/2, so dy = -dist. All three points then move by that same
            // vector, which translates the arc without resizing it.
            double angle = Math.Atan2(start.X - End.X, End.Y - start.Y);
            double unpsi = Math.Sin(angle);
            double unpco = Math.Cos(angle);
            double dx = dist * unpco;
            double dy = dist * unpsi;

            start.X += dx;
            start.Y += dy;
            points[0].X += dx;
            points[0].Y += dy;
            points[1].X += dx;
            points[1].Y += dy;
            Finish();
        }

        private void CalcPointsFromRadius()
        {
            start = RecalcPoint(start, startAngle);
            // Finish keeps startAngle and endAngle unwrapped around each other, so their average
            // lies inside the sweep.
            points[0] = RecalcPoint(points[0], (startAngle + endAngle) / 2);
            points[1] = RecalcPoint(points[1], endAngle);
        }

        private PointD RecalcPoint(PointD point, double angle)
        {
            // Undoes Finish's heading rule. A CounterClockwise heading is T - π/2, so T = heading
            // + π/2; a Clockwise heading is T + π/2, so T = heading + 3π/2.
            angle = direction == CircuitEntityDirection.CounterClockwise
                ? angle + Math.PI / 2
                : angle + 3 * Math.PI / 2;
            return new PointD(
                center.X + radius * Math.Cos(angle),
                center.Y + radius * Math.Sin(angle));
        }

        /// <summary>
        /// set start and end angles etc
        /// </summary>
        public void Finish()
        {
            entityType = CircuitEntityType.Arc;
            PointD crossPt = points[0];
            PointD endPt = points[1];
            double d;
            // ax, ay and the chord determinant d give the circumcentre of the three points by
            // Cramer's rule. For example, (1,0), (0,1), (-1,0) give ax = 0, ay = 0 and d = 2, so
            // the centre is (0,0).
            double ax = start.X * start.X - crossPt.X * crossPt.X + start.Y * start.Y - crossPt.Y * crossPt.Y;
            double ay = crossPt.X * crossPt.X - endPt.X * endPt.X + crossPt.Y * crossPt.Y - endPt.Y * endPt.Y;
            d = (start.X - crossPt.X) * (crossPt.Y - endPt.Y) - (start.Y - crossPt.Y) * (crossPt.X - endPt.X);
            // A determinant below 1e-7 means the points are collinear, so no circle passes through
            // them; the midpoint of start and end is used instead of dividing by almost zero.
            if (Math.Abs(d) < 10e-8)
            {
                center = new PointD((start.X + endPt.X) / 2, (start.Y + endPt.Y) / 2);
            }
            else
            {
                double cenX = (ax * (crossPt.Y - endPt.Y) - (start.Y - crossPt.Y) * ay) / 2;
                double cenY = ((start.X - crossPt.X) * ay - ax * (crossPt.X - endPt.X)) / 2;
                center = new PointD(cenX / d, cenY / d);
            }
            // These are the headings, with Y negated, of the chords from start to mid and from
            // start to end. Comparing them tells which way the arc turns. A gap above π means the
            // comparison crossed the ±π seam, so the choice is turned round.
            double tStart = Math.Atan2(start.Y - crossPt.Y, crossPt.X - start.X);
            double tEnd = Math.Atan2(start.Y - endPt.Y, endPt.X - start.X);
            direction = tStart < tEnd ? CircuitEntityDirection.CounterClockwise : CircuitEntityDirection.Clockwise;
            if (Math.Abs(tStart - tEnd) > Math.PI)
                ReverseDirection();

            radius = Math.Sqrt((start.X - center.X) * (start.X - center.X) + (start.Y - center.Y) * (start.Y - center.Y));
            startT = Math.Atan2(start.Y - center.Y, start.X - center.X);
            endT = Math.Atan2(endPt.Y - center.Y, endPt.X - center.X);
            // Tangent heading is polar angle + π/2 for Clockwise and - π/2 for CounterClockwise.
            // startAngle shifts a full turn so the end heading stays on the side the arc turns
            // towards.
            if (direction == CircuitEntityDirection.Clockwise)
            {
                startAngle = startT + Math.PI / 2;
                endAngle = endT + Math.PI / 2;
                if (endAngle < startAngle)
                    startAngle -= 2 * Math.PI;
            }
            else
            {
                startAngle = startT - Math.PI / 2;
                endAngle = endT - Math.PI / 2;
                if (endAngle > startAngle)
                    startAngle += 2 * Math.PI;
            }
            // After this, sweep is positive for Clockwise and negative for CounterClockwise. For
            // example, Clockwise with startT 0 and endT -π/2 gives endT 3π/2 and sweep 3π/2.
            if (direction == CircuitEntityDirection.CounterClockwise && endT > startT)
                endT -= 2 * Math.PI;
            if (direction == CircuitEntityDirection.Clockwise && endT < startT)
                endT += 2 * Math.PI;
            sweep = endT - startT;
        }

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
            // This uses the same unwrapping rule as endT in Finish. For example, Clockwise with
            // startT 0 and a point at -π/2 gives t = 3π/2 and m = 3π/4.
            if (direction == CircuitEntityDirection.CounterClockwise && t > startT)
                t -= 2 * Math.PI;
            if (direction == CircuitEntityDirection.Clockwise && t < startT)
                t += 2 * Math.PI;
            double m = (startT + t) / 2;
            points[0] = new PointD(center.X + radius * Math.Cos(m), center.Y + radius * Math.Sin(m));
            End = point;
            Finish();
        }

        public override PointD[] GetTestPoints(RectangleF bounds, int numPoints)
        {
            // A temporary circuit turns the arc into splines, and their test points are reused; an
            // empty path yields no points.
            Circuit circuit = new Circuit(new Tool(), 0);
            circuit.PathStart(start);
            circuit.PathArc(points[0], points[1]);
            if (circuit.Path.PointCount == 0)
            {
                return new PointD[] { };
            }
            circuit.ArcToSpline();
            List<PointD> result = new List<PointD>();
            foreach (CircuitEntity entity in circuit.Entities)
            {
                if (entity.EntityType == CircuitEntityType.Spline)
                {
                    result.AddRange((entity as Spline).GetTestPoints(bounds, numPoints));
                }
            }
            return result.ToArray();
        }

        public override PointD[] GetBoundsPoints()
        {
            List<PointD> result = new List<PointD>();
            result.Add(start);
            // Every multiple of π/2 strictly between startT and endT is a leftmost, rightmost, top
            // or bottom point of the circle, where the arc can reach past its ends. For example,
            // startT 0.3 and endT 2.0 add only π/2, which is (center.X, center.Y + radius). If
            // startT is itself a multiple, start appears twice; this does not change a min/max
            // box.
            double period = Math.PI / 2;
            if (startT < endT)
            {
                double t = Math.Ceiling(startT / period) * period;
                while (t < endT)
                {
                    result.Add(new PointD(radius * Math.Cos(t) + center.X, radius * Math.Sin(t) + center.Y));
                    t += period;
                }
            }
            else
            {
                double t = Math.Floor(startT / period) * period;
                while (t > endT)
                {
                    result.Add(new PointD(radius * Math.Cos(t) + center.X, radius * Math.Sin(t) + center.Y));
                    t -= period;
                }
            }
            result.Add(End);
            return result.ToArray();
        }

        public override bool ContainsPoint(PointD point, double tolerance)
        {
            // The box formed by the end points and the quadrant points inside the sweep covers
            // the whole arc, including parts that bulge past the end points.
            double d = MathUtil.Hypot(point.X - center.X, point.Y - center.Y);
            PointD[] boundsPts = GetBoundsPoints();
            double xx1 = boundsPts[0].X;
            double xx2 = boundsPts[0].X;
            double yy1 = boundsPts[0].Y;
            double yy2 = boundsPts[0].Y;
            foreach (PointD p in boundsPts)
            {
                xx1 = Math.Min(xx1, p.X);
                xx2 = Math.Max(xx2, p.X);
                yy1 = Math.Min(yy1, p.Y);
                yy2 = Math.Max(yy2, p.Y);
            }
            // The circle test alone would also accept the part of the circle outside the sweep, so
            // the point must also fall inside the widened box.
            return (d >= radius - tolerance && d <= radius + tolerance) &&
                (point.X >= xx1 - tolerance && point.X <= xx2 + tolerance) &&
                (point.Y >= yy1 - tolerance && point.Y <= yy2 + tolerance);
        }
    }
}
