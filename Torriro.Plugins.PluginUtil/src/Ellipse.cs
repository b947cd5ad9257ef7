/*
 * Ellipse is a full axis-aligned ellipse: its centre, its X semi-axis a and its Y semi-axis b. It
 * keeps the centre both in its own field and in points[0]. It samples through a temporary
 * circuit's splines and bounds itself by its four axis extremes.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Torriro.Plugins.PluginUtil
{
    /// <summary>
    /// circuit entity, type Ellipse
    /// </summary>
    public class Ellipse : CircuitEntity
    {
        PointD center;
        double a;
        double b;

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

        public Ellipse(PointD center, double a, double b)
        {
            this.entityType = CircuitEntityType.Ellipse;
            this.center = center;
            this.a = a;
            this.b = b;
            // The start point lies b below the centre in Y. points holds only the centre, not an
            // end point.
            start = new PointD(center.X, center.Y - b);
            points = new PointD[] { center };
            startTan = true;
            backup = 0;
            overcut = 0;
        }

        public override void Scale(float xScale, float yScale)
        {
            base.Scale(xScale, yScale);
            // The centre and axes are scaled here, on top of what base.Scale moves: a takes the X
            // factor and b the Y factor.
            center.X *= xScale;
            center.Y *= yScale;
            a *= xScale;
            b *= yScale;
        }

        public override void Mirror(float matWidth)
        {
            start.X = matWidth - start.X;
            points[0].X = matWidth - points[0].X;
            // A mirrored ellipse has the same shape, so only positions flip and a and b stay.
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

        public override PointD[] GetTestPoints(RectangleF bounds, int numPoints)
        {
            Circuit circuit = new Circuit(new Tool(), 0);
            circuit.PathStart(start);
            circuit.PathEllipse(center, new PointD(a, b));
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
            // Because the axes lie along X and Y, the box these four points span holds the whole
            // ellipse.
            return new PointD[]
            {
                new PointD(center.X - a, center.Y), new PointD(center.X + a, center.Y),
                new PointD(center.X, center.Y + b), new PointD(center.X, center.Y - b)
            };
        }
    }
}
