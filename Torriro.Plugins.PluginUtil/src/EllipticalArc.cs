/*
 * EllipticalArc is a segment of an axis-aligned ellipse between parameters startT and endT. The
 * constructor derives the centre and end point from the start point and stores them in points[0]
 * and points[1]. It then sets the direction from the order of the parameters, the tangent headings
 * at both ends, and the sweep.
 */
using System;

namespace Torriro.Plugins.PluginUtil
{
    /// <summary>
    /// circuit entity, type Elliptical Arc
    /// </summary>
    public class EllipticalArc : CircuitEntity
    {
        double a, b;

        public PointD Center
        {
            get { return points[0]; }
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

        public EllipticalArc(PointD start, double a, double b, double startT, double endT)
        {
            entityType = CircuitEntityType.EllipticalArc;
            this.a = a;
            this.b = b;
            this.startT = startT;
            this.endT = endT;
            double sinT = Math.Sin(startT);
            double cosT = Math.Cos(startT);
            // Start is the centre plus (a cos t, b sin t) at t = startT, so subtracting that
            // offset gives the centre.
            PointD center = new PointD(
                 start.X - a * cosT,
                 start.Y - b * sinT);
            AddPoint(center);
            double sinET = Math.Sin(endT);
            double cosET = Math.Cos(endT);
            PointD end = new PointD(
                 center.X + a * cosET,
                 center.Y + b * sinET);
            AddPoint(end);
            direction = endT > startT ? CircuitEntityDirection.CounterClockwise : CircuitEntityDirection.Clockwise;
            // (-a sin t, b cos t) is the derivative of the point, so these are headings for
            // increasing t; Clockwise turns them by π. For example, a = 2, b = 1, startT 0 and
            // endT π/2 give startAngle π/2, endAngle π and sweep π/2.
            startAngle = Math.Atan2(b * cosT, -a * sinT);
            endAngle = Math.Atan2(b * cosET, -a * sinET);
            if (direction == CircuitEntityDirection.Clockwise)
            {
                startAngle = startAngle - Math.PI;
                endAngle = endAngle - Math.PI;
            }
            if (direction == CircuitEntityDirection.CounterClockwise && endAngle < startAngle)
                endAngle += 2 * Math.PI;
            if (direction == CircuitEntityDirection.Clockwise && endAngle > startAngle)
                endAngle -= 2 * Math.PI;
            sweep = endAngle - startAngle;
        }

        public EllipticalArc(EllipticalArc elArc) : base(elArc)
        {
            this.a = elArc.a;
            this.b = elArc.b;
        }
    }
}
