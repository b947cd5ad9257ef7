/*
 * Keeps a contour as an ordered list of CircuitEntity segments (an optional leading Start marker,
 * then lines, arcs, elliptical arcs, ellipses and cubic splines) alongside a GDI+ GraphicsPath.
 * The Path* builders share the lastPoint cursor: each new segment begins there, is appended to
 * both the entity list and the GraphicsPath, and moves the cursor to its end; the cursor starts at
 * (0,0) until PathStart moves it. A second group edits only the entity list in place: it converts
 * arcs and ellipses to splines, splits, merges and straightens splines, smooths joints, and
 * rotates or reverses the order; apart from Reverse, these leave the GraphicsPath as it was built.
 * The remaining members read the list to judge closure, orientation, bounds, length, containment
 * and overlap, assign start and end speeds in a forward then a backward pass, and write a text
 * path from lines and splines. Many methods index entities[0] or the last entity directly and need
 * a non-empty list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine
{
    public class Circuit
    {
        /// <summary>
        /// Signature for a real function of a spline parameter; ZeroApprox bisects such a function,
        /// and SplineSplit passes spline.Curve and spline.DCurve to it.
        /// </summary>
        private delegate double ZAFunc(double value);

        /// <summary>
        /// Ordered segments of the contour; for a connected circuit each entity's Start equals the
        /// previous entity's End, and index 0 may hold a Start marker, which several members skip
        /// or remove.
        /// </summary>
        private List<CircuitEntity> entities;
        private Tool tool = null;
        /// <summary>
        /// Both layer fields are set from the same constructor argument and afterwards change only
        /// through their own properties; this class only copies them.
        /// </summary>
        private int layer = 0;
        private int actualLayer = 0;
        /// <summary>
        /// Figure built in step with the Path* builders; later edits to the entity list are not
        /// replayed into it, and the copy constructor builds a fresh one.
        /// </summary>
        private GraphicsPath path = null;
        private bool temporary = false;
        /// <summary>
        /// Pen cursor shared by the Path* builders: each new segment begins here and the cursor
        /// then moves to that segment's end point, except PathEllipse, which leaves it unchanged.
        /// </summary>
        private PointD lastPoint = new PointD(0, 0);

        //constructors
        public Circuit(Tool tool, int layerNum)
        {
            // Starts with an empty entity list and an empty GraphicsPath; the cursor stays at
            // (0,0) until PathStart or a segment moves it.
            this.tool = tool;
            this.layer = layerNum;
            actualLayer = layerNum;
            entities = new List<CircuitEntity>();
            path = new GraphicsPath();
        }

        public Circuit(Circuit circuit)
        {
            // Rebuilds the other circuit by replaying each entity through the Path* builders, so
            // this copy gets new entity objects and its own GraphicsPath while sharing the same
            // Tool reference; Temporary is not copied and stays false.
            tool = circuit.tool;
            layer = circuit.layer;
            actualLayer = circuit.actualLayer;

            entities = new List<CircuitEntity>();
            path = new GraphicsPath();

            if (circuit.entities.Count == 0) return;

            // Without a leading Start marker nothing would set the cursor, so it is seeded from
            // the first entity's start; otherwise the replayed Start sets it.
            if (circuit.entities[0].EntityType != CircuitEntityType.Start)
                lastPoint = circuit.entities[0].Start;

            foreach (CircuitEntity entity in circuit.entities)
            {
                // Each case calls the builder that would have produced the entity, passing its
                // stored points; entity types without a case are left out of the copy.
                switch (entity.EntityType)
                {
                    case CircuitEntityType.Start:
                        PathStart(entity.Points[0]);
                        break;
                    case CircuitEntityType.Arc:
                        PathArc(entity.Points[0], entity.Points[1]);
                        break;
                    case CircuitEntityType.Ellipse:
                        PathEllipse(entity.Points[0], new PointD(((Ellipse)entity).A, ((Ellipse)entity).B));
                        break;
                    case CircuitEntityType.EllipticalArc:
                        // The elliptical arc is rebuilt from its semi-axes and parameter angles,
                        // and PathEllipArc derives its centre again from the current cursor.
                        PathEllipArc(((EllipticalArc)entity).A, ((EllipticalArc)entity).B, entity.StartT, entity.EndT);
                        break;
                    case CircuitEntityType.Line:
                        PathLine(entity.Points[0]);
                        break;
                    case CircuitEntityType.Spline:
                        PathSpline(entity.Points);
                        break;
                }
            }
            // Figures are closed only when the last path point equals the first exactly, so a
            // replayed closed contour draws as a closed outline, while any float difference leaves
            // it open.
            if (path.PointCount > 0)
            {
                if (path.PathPoints[path.PathPoints.Length - 1] == path.PathPoints[0])
                    path.CloseAllFigures();
            }
        }


        //Properties
        public List<CircuitEntity> Entities
        {
            get { return entities; }
        }

        /// <summary>
        /// Null for an empty list, so callers that dereference it need at least one entity.
        /// </summary>
        public CircuitEntity LastEntity
        {
            get
            {
                if (entities.Count > 0)
                    return entities[entities.Count - 1];
                else
                    return null;
            }
        }

        public Tool Tool
        {
            get { return tool; }
            set { tool = value; }
        }

        public int Layer
        {
            get { return layer; }
            set { layer = value; }
        }

        public int ActualLayer
        {
            get { return actualLayer; }
            set { actualLayer = value; }
        }

        public GraphicsPath Path
        {
            get { return path; }
            set { path = value; }
        }

        public bool Temporary
        {
            get { return temporary; }
            set { temporary = value; }
        }

        /// <summary>
        /// True only when every entity has StartTan set; an empty list gives true.
        /// </summary>
        public bool AllTan
        {
            get
            {
                bool allTan = true;

                foreach (CircuitEntity entity in entities)
                {
                    if (!entity.StartTan)
                    {
                        allTan = false;
                        break;
                    }
                }

                return allTan;
            }
        }

        /// <summary>Determines if the Circuit's start and end points are equal.</summary>
        public bool Closed
        {
            get
            {
                // The closure tolerance is 0.005 in inches, multiplied by the current unit factor;
                // with a factor of 1, points up to 0.005 apart count as meeting.
                double stepFactor = 0.005 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
                if (entities.Count == 0) return false;

                bool c;
                // A leading Start marker is skipped: for [Start, L1, L2, L3], startIndex is 1 and
                // endIndex is 3, the number of real segments.
                int startIndex = entities[0].EntityType == CircuitEntityType.Start ? 1 : 0;
                int endIndex = entities[0].EntityType == CircuitEntityType.Start ? entities.Count - 1 : entities.Count;

                // With three or more segments the first and last must meet and every joint must
                // chain, tested in stored order first and, failing that, as if the segments ran
                // head-to-tail in reverse.
                if (endIndex > 2)
                {

                    if (entities[startIndex].Start.IsEqual(entities.Last().End, stepFactor)) //first entities start == last entities end
                    {
  
                        for (int i = startIndex; i < entities.Count - 1; i++)
                        {
                            if (!entities[i].End.IsEqual(entities[i + 1].Start, stepFactor))
                            {//check that each entity's end point matches the next entities start point
                                return false;
                            }
                        }
                        c = true;
                    }
                    else if (entities[startIndex].End.IsEqual(entities.Last().Start, stepFactor)) //first entities end == last entities start
                    {
                        // Reverse chaining: walking back from the last entity, each one's End must
                        // meet its predecessor's Start.
                        for (int i = entities.Count - 1; i > startIndex; i--)
                        {
                            if (!entities[i].End.IsEqual(entities[i - 1].Start, stepFactor))//check that each entity's end point matches the previous entities start point
                            {
                                return false;
                            }
                        }
                        c = true;
                    }
                    else
                    {
                        c = false;
                    }
                }
                else if (endIndex == 2)
                {
                    // Two segments close only when the first start meets the last end and the
                    // first end meets the last start, such as two arcs forming a circle; each
                    // branch tests the pair the other tested first.
                    if (entities[startIndex].Start.IsEqual(entities.Last().End, stepFactor)) //first entities start == last entities end
                    {
                        c = entities[startIndex].End.IsEqual(entities.Last().Start, stepFactor); //first entities end == last entities start
                    }
                    else if (entities[startIndex].End.IsEqual(entities.Last().Start, stepFactor)) //first entities end == last entities start
                    {
                        c = entities[startIndex].Start.IsEqual(entities.Last().End, stepFactor); //first entities start == last entities end
                    }
                    else
                    {
                        c = false;
                    }
                }
                else if (endIndex == 1 && entities[startIndex].EntityType == CircuitEntityType.Ellipse)
                {
                    // A lone Ellipse is closed by itself; any other single segment, or a list
                    // holding only a Start marker (endIndex 0), falls to the open case.
                    c = true;
                }
                else //only 1 entity? no way to close this.
                {
                    c = false;
                }

                return c;
            }
        }

        /// <summary>Determines if the Circuit contains only lines.</summary>
        public bool LinesOnly
        {
            get
            {
	            // Empty gives false, and a Start marker counts as a non-line, so a circuit that
	            // begins with one also gives false.
	            if ( entities.Count == 0 ) return false;

	            foreach ( CircuitEntity entity in entities ) 
		            if ( entity.EntityType != CircuitEntityType.Line) 
			            return false;
	            
	            return true;
            }
        }

        public PointD LastPoint
        {
            get { return lastPoint; }
        }


        //methods      
        public void PathStart (PointD point)
        {
	        // Moves the cursor and records a Start marker only; nothing is added to the
	        // GraphicsPath.
	        lastPoint = point;
	        entities.Add(new Start(lastPoint));
        }

        public void PathStart (float x, float y)
        {
	        PathStart(new PointD (x, y));
        }

        public void PathLine (PointD point)
        {
	        // A segment of exactly zero length is dropped, with no entity, no path figure and the
	        // cursor unchanged; PathRect with x1 equal to x2 therefore yields fewer lines.
	        if (lastPoint.X == point.X && lastPoint.Y == point.Y) return;
            // GraphicsPath works in float, so the double coordinates are narrowed here while the
            // entity keeps full precision.
            path.AddLine(new PointF(Convert.ToSingle(lastPoint.X), Convert.ToSingle(lastPoint.Y)), new PointF(Convert.ToSingle(point.X), Convert.ToSingle(point.Y)));

            entities.Add(new Line(point));
	        // The Line is built from its end point only, and its Start is then set from the cursor
	        // before the cursor moves on.
	        entities[entities.Count - 1].Start = lastPoint;
	        lastPoint = point;
        }

        public void PathLine (float x, float y)
        {
	        PathLine(new PointD (x, y));
        }

        public void PathArc (PointD point1, PointD point2) 
        {
	        // Both points within 0.0001 of the origin are taken as an empty call and ignored,
	        // leaving entities, path and cursor as they were.
	        if ( Math.Abs(point1.X) < 0.0001 && Math.Abs(point1.Y) < 0.0001 && Math.Abs(point2.X) < 0.0001 && Math.Abs(point2.Y) < 0.0001 ) return;

	        // The arc is defined by three points on one circle: the cursor as start, point1 on the
	        // way, and point2 as end.
	        entities.Add(new Arc(lastPoint, point1, point2));

	        PointD center = MathUtil.ComputeCenter(lastPoint, point1, point2);
	        double startAngle;
	        double sweep;
	        MathUtil.CalcCircularArcAngles(lastPoint, point1, point2, center, out startAngle, out sweep);

	        // GraphicsPath.AddArc takes angles in degrees, so the radian results are converted.
	        startAngle = MathUtil.RadiansToDegrees(startAngle);
	        sweep = MathUtil.RadiansToDegrees(sweep);

	        double radius = MathUtil.ComputeRadius(lastPoint, center);

	        // AddArc needs the bounding square of the whole circle, whose corner is the centre
	        // less the radius and whose side is twice the radius: centre (5,5) with radius 2 gives
	        // the square at (3,3) with side 4.
	        double X = center.X - radius;
	        double Y = center.Y - radius;

            // When radius, start angle and sweep all come out zero, no figure is added and the
            // cursor does not move.
            if (radius == 0 && startAngle == 0 && sweep == 0)
            {
                return;
            }

	        path.AddArc(Convert.ToSingle(X), Convert.ToSingle(Y), Convert.ToSingle(radius*2.0), Convert.ToSingle(radius * 2.0), Convert.ToSingle(startAngle), Convert.ToSingle(sweep));

	        lastPoint = point2;
        }
        public void PathArc (float x1, float y1, float x2, float y2)
        {
	        PathArc(new PointD (x1, y1), new PointD (x2, y2));
        }

        /// <summary>
        /// Lets GDI+ approximate the ellipse in the rectangle and copies the result: the code reads
        /// 13 path points, the first as a Start and then four groups of three as cubic splines, so
        /// the ellipse enters both the entity list and the GraphicsPath as four Bezier segments.
        /// </summary>
        public void EllipseToSplines(RectangleF rect)
        {
            GraphicsPath temp = new GraphicsPath();
            temp.AddEllipse(rect);
            PointD[] points = new PointD[3];

            PathStart(temp.PathPoints[0].X, temp.PathPoints[0].Y);

            points[0] = new PointD(temp.PathPoints[1]); 
            points[1] = new PointD(temp.PathPoints[2]);
            points[2] = new PointD(temp.PathPoints[3]);
            PathSpline(points);

            points[0] = new PointD(temp.PathPoints[4]);
            points[1] = new PointD(temp.PathPoints[5]);
            points[2] = new PointD(temp.PathPoints[6]);
            PathSpline(points);

            points[0] = new PointD(temp.PathPoints[7]);
            points[1] = new PointD(temp.PathPoints[8]);
            points[2] = new PointD(temp.PathPoints[9]);
            PathSpline(points);

            points[0] = new PointD(temp.PathPoints[10]);
            points[1] = new PointD(temp.PathPoints[11]);
            points[2] = new PointD(temp.PathPoints[12]);
            PathSpline(points);
        }

        /// <summary>
        /// Appends an axis-aligned elliptical arc: point1 carries the semi-axes (a, b) and point2
        /// the start and end parameter angles in radians, so the ellipse point for t is centre + (a
        /// cos t, b sin t).
        /// </summary>
        public void PathEllipArc (PointD point1, PointD point2) 
        {
            entities.Add(new EllipticalArc(lastPoint, point1.X, point1.Y, point2.X, point2.Y));
            
            float sin, cos;
            sin = Convert.ToSingle(Math.Sin(point2.X));
	        cos = Convert.ToSingle(Math.Cos(point2.X));
            
	        // The centre is recovered from the cursor, which is taken to lie at the start
	        // parameter: with the cursor at (3,0), a=2, b=1 and start 0, the centre is (1,0).
	        PointD tempPoint1 = new PointD(lastPoint.X - (cos * point1.X), lastPoint.Y - (sin * point1.Y));

	        sin = Convert.ToSingle(Math.Sin(point2.Y));
	        cos = Convert.ToSingle(Math.Cos(point2.Y));
	        // The cursor moves to the point at the end parameter on the same ellipse.
	        lastPoint = new PointD(tempPoint1.X + (cos * point1.X), tempPoint1.Y + (sin * point1.Y));

	        // Both parameter angles in point2 are rewritten as the polar angle of the same ellipse
	        // point, atan2(b sin t, a cos t), keeping the sign of the input; for a=2, b=1 and
	        // t=π/4 that is atan(0.5), about 0.4636 rad.
	        if(point2.X < 0)
                        point2.X = -Convert.ToSingle(Math.Abs(Math.Atan2(Math.Sin(point2.X) * point1.Y, Math.Cos(point2.X) * point1.X)));
            else
                        point2.X = Convert.ToSingle(Math.Abs(Math.Atan2(Math.Sin(point2.X) * point1.Y, Math.Cos(point2.X) * point1.X)));

            // An end angle below -π gets the polar angle minus 2π so the winding survives: endT =
            // -3π/2 gives atan2(b, 0) = π/2, then π/2 - 2π = -3π/2.
            if (point2.Y < -Math.PI)
                    point2.Y = Convert.ToSingle(Math.Abs(Math.Atan2(Math.Sin(point2.Y) * point1.Y, Math.Cos(point2.Y) * point1.X)))
                                                    - 2 * Convert.ToSingle(Math.PI);
            else if (point2.Y < 0)
                    point2.Y = -Convert.ToSingle(Math.Abs(Math.Atan2(Math.Sin(point2.Y) * point1.Y, Math.Cos(point2.Y) * point1.X)));
            else
                    point2.Y = Convert.ToSingle(Math.Abs(Math.Atan2(Math.Sin(point2.Y) * point1.Y, Math.Cos(point2.Y) * point1.X)));
            
            try
            {
                // The bounding rectangle is the centre less the semi-axes with size 2a by 2b, and
                // the sweep is end minus start, both in degrees; any exception AddArc throws is
                // discarded after the entity and cursor have already been updated.
                this.path.AddArc(Convert.ToSingle(tempPoint1.X - point1.X), Convert.ToSingle(tempPoint1.Y - point1.Y)
                    , Convert.ToSingle(point1.X * 2.0), Convert.ToSingle(point1.Y * 2.0)
                    , Convert.ToSingle(MathUtil.RadiansToDegrees(point2.X)), Convert.ToSingle(MathUtil.RadiansToDegrees(point2.Y - point2.X)));
            }
            catch (Exception) { }
        }
        public void PathEllipArc(double a, double b, double startT, double endT)
        {
            PathEllipArc(new PointD(a, b), new PointD(startT, endT));
        }

        /// <summary>
        /// Traces (x1,y1), (x1,y2), (x2,y2), (x2,y1) and back to (x1,y1) as a Start plus four
        /// lines; because PathLine drops zero-length edges, x1 equal to x2 leaves only two lines.
        /// </summary>
        public void PathRect(float x1, float y1, float x2, float y2)
        {
            PathStart(x1, y1);
            PathLine(x1, y2);
            PathLine(x2, y2);
            PathLine(x2, y1);
            PathLine(x1, y1);
        }

        /// <summary>
        /// dp1 is the centre and dp2 the semi-axes; the full ellipse is added as its own figure and
        /// the cursor is not moved.
        /// </summary>
        public void PathEllipse(PointD dp1, PointD dp2)
        {
            entities.Add(new Ellipse(dp1, dp2.X, dp2.Y));

            float x1 = Framework.ToFloat(dp1.X - dp2.X);
            float y1 = Framework.ToFloat(dp1.Y - dp2.Y);
            float width = Framework.ToFloat(dp2.X * 2.0);
            float height = Framework.ToFloat(dp2.Y * 2.0);

            path.AddEllipse(x1, y1, width, height);
        }

        public void PathSpline(PointD[] points)
        {
	        // Fewer than two points cannot form a curve and are ignored.
	        if ( points == null || points.Length < 2) return;

            // Two points are read as a quadratic Bezier (control Q, end P2) and raised to a cubic
            // with controls (P0 + 2Q)/3 and (P2 + 2Q)/3; from cursor (0,0) with (3,3) and (6,0)
            // this gives (2,2), (4,2), (6,0).
            if (points.Length == 2)
            {
                PointD[] tempPoints = new PointD[3];
                tempPoints[0].X = (lastPoint.X + (2.0 * points[0].X)) / 3.0;
                tempPoints[0].Y = (lastPoint.Y + (2.0 * points[0].Y)) / 3.0;
                tempPoints[1].X = (points[1].X + (2.0 * points[0].X)) / 3.0;
                tempPoints[1].Y = (points[1].Y + (2.0 * points[0].Y)) / 3.0;
                tempPoints[2] = points[1];
                points = tempPoints;
            }

            // The Spline starts at the cursor and receives the given points as its control and end
            // points.
            entities.Add(new Spline());
            entities[entities.Count - 1].Start = lastPoint;

	        for (int i = 0;  i < points.Length;  i++) 
                entities[entities.Count - 1].AddPoint(points[i]);

	        try 
	        {
                // AddBeziers takes a start point followed by three points per cubic, so the array
                // is the cursor plus the given points; three given points give the four a single
                // segment needs.
                PointF[] pf = new PointF[points.Length + 1];
                for (int i = 1;  i < pf.Length;  i++) pf[i] = points[i - 1].ToPointF();
                pf[0] = lastPoint.ToPointF();
                path.AddBeziers(pf);
	        }
	        finally 
	        {
		       // The cursor advances to the last point even when AddBeziers throws, keeping it at
		       // the end of the entity just appended; the exception still propagates.
		       lastPoint = points[points.Length - 1];
	        }
        }

        public void PathClose()
        {
            // Closes back to entities[0].End; with a leading Start marker that End is where the
            // next entity begins, as ArcToSpline and Reverse keep it. A line is added only when
            // the last entity ends elsewhere, and the list must be non-empty.
            PointD first = entities[0].End;
            PointD last = LastEntity.End;
            if (first.X != last.X || first.Y != last.Y)
                PathLine(first);

            path.CloseAllFigures();
        }

        /// <summary>
        /// Rotates each entity about centerPt; the GraphicsPath is not rotated.
        /// </summary>
        public void DoRotate(double value, PointD centerPt)
        {
            foreach (CircuitEntity ent in Entities)
                ent.DoRotate(value, centerPt);
        }

        /// <summary>
        /// Checks all entities, and converts arcs, elliptical arcs and ellipses to a series of splines
        /// </summary>
        public void ArcToSpline()
        {
            // Replacement splines are inserted before the original with i advanced past each, then
            // the original is removed and i stepped back, so the loop resumes at the entity that
            // followed it: a two-piece arc in [X, Arc, Y] becomes [X, S1, S2, Y] with the next
            // iteration at Y.
            for (int i = 0; i < entities.Count; i++)
            {
                CircuitEntity ent = entities[i];

                if (ent.EntityType == CircuitEntityType.Arc)
                {

                    Arc arc = (Arc)ent;
                    // Finish is called before Sweep, StartAngle, Radius and Center are read.
                    arc.Finish();

                    // Roughly one cubic per quarter turn, ceil(2|sweep|/π - 0.03): a half turn
                    // gives 2 pieces, and 1.6 rad gives ceil(0.989) = 1, so a sweep just over a
                    // quarter turn still fits one piece; a zero sweep is raised to one.
                    int k = Convert.ToInt32(Math.Ceiling((2 * Math.Abs((arc).Sweep)) / Math.PI - .03));
                    if ((k) == 0) k = 1;
                    PointD p1, p2, p3, p0;
                    double kappa;
                    p0 = arc.Start;
                    for (int q = 0; q < k; q++)
                    {
                        Spline temp = new Spline();
                        temp.Start = p0;
                        // Handle length for one piece: the radius times MathUtil.Kappa of that
                        // piece's sweep.
                        kappa = arc.Radius * MathUtil.Kappa(Math.Abs(arc.Sweep) / k);
                        // The first handle leaves p0 along angle theta1, which advances by one
                        // piece's sweep each step; coordinates are rounded to four decimals.
                        double theta1 = arc.StartAngle + (arc.Sweep / k) * q;
                        double sin, cos;
                        sin = Math.Sin(theta1);
                        cos = Math.Cos(theta1);
                        p1 = new PointD((Math.Round(p0.X + kappa * cos, 4)),
                                                    Math.Round(p0.Y + kappa * sin, 4));
                        temp.AddPoint(p1);

                        // The piece's end lies on the circle at p0's polar angle about the centre
                        // plus one piece's sweep.
                        double theta2 = Math.Atan2(p0.Y - arc.Center.Y, p0.X - arc.Center.X) + arc.Sweep / k;
                        sin = Math.Sin(theta2);
                        cos = Math.Cos(theta2);
                        p3 = new PointD(Math.Round(arc.Radius * cos + arc.Center.X, 4),
                                                    Math.Round(arc.Radius * sin + arc.Center.Y, 4));

                        double theta3 = theta1 + arc.Sweep / k;
                        sin = Math.Sin(theta3);
                        cos = Math.Cos(theta3);
                        // The second handle is set back from p3 against direction theta3, the
                        // following piece's starting angle.
                        p2 = new PointD(Math.Round(p3.X - kappa * cos, 4),
                                                    Math.Round(p3.Y - kappa * sin, 4));
                        temp.AddPoint(p2);
                        temp.AddPoint(p3);
                        temp.Finish();
                        p0 = p3;
                        entities.Insert(i, temp);
                        i++;
                    }
                    entities.Remove(ent);
                    i--;
                }

                else if (ent.EntityType == CircuitEntityType.EllipticalArc)
                {
                    // An axis-aligned elliptical arc is the unit circle stretched by A and B and
                    // shifted to Center, so the pieces are built on the unit circle and each point
                    // is mapped through that stretch; Bezier curves keep their form under such an
                    // affine map.
                    EllipticalArc ellipArc = (EllipticalArc)ent;

                    double sin = Math.Sin(ellipArc.StartT);
                    double cos = Math.Cos(ellipArc.StartT);
                    PointD start = new PointD(cos, sin);
                    sin = Math.Sin((ellipArc.StartT + ellipArc.EndT) / 2.0);
                    cos = Math.Cos((ellipArc.StartT + ellipArc.EndT) / 2.0);
                    PointD mid = new PointD(cos, sin);
                    sin = Math.Sin(ellipArc.EndT);
                    cos = Math.Cos(ellipArc.EndT);
                    PointD end = new PointD(cos, sin);

                    // Three unit-circle points at the start, middle and end parameters give a
                    // circular Arc whose Sweep and StartAngle drive the same piece count and
                    // handles as the circular case.
                    Arc circleArc = new Arc(start, mid, end);
                    int numCurves = Convert.ToInt32(Math.Ceiling((2 * Math.Abs((circleArc).Sweep)) / Math.PI - .03));
                    if (numCurves == 0) numCurves = 1;

                    PointD p0, p1, p2, p3;

                    double kappa;
                    for (int q = 0; q < numCurves; q++)
                    {
                        p0 = start;
                        p0.X *= ellipArc.A;
                        p0.Y *= ellipArc.B;
                        p0.X += ellipArc.Center.X;
                        p0.Y += ellipArc.Center.Y;

                        Spline temp = new Spline();
                        temp.Start = p0;
                        // On the unit circle the handle length is Kappa alone, with no radius
                        // factor.
                        kappa = MathUtil.Kappa(Math.Abs(circleArc.Sweep) / numCurves);

                        double theta1 = circleArc.StartAngle + (circleArc.Sweep / numCurves) * q;
                        sin = Math.Sin(theta1);
                        cos = Math.Cos(theta1);
                        p1 = new PointD(start.X + kappa * cos, start.Y + kappa * sin);
                        p1.X *= ellipArc.A;
                        p1.Y *= ellipArc.B;
                        p1.X += ellipArc.Center.X;
                        p1.Y += ellipArc.Center.Y;
                        temp.AddPoint(p1);

                        // p3 stays in unit-circle coordinates so it can serve as the next piece's
                        // start; only the copy written into the spline is stretched and shifted.
                        double theta2 = Math.Atan2(start.Y, start.X) + circleArc.Sweep / numCurves;
                        sin = Math.Sin(theta2);
                        cos = Math.Cos(theta2);
                        p3 = new PointD(cos, sin);

                        double theta3 = theta1 + circleArc.Sweep / numCurves;
                        sin = Math.Sin(theta3);
                        cos = Math.Cos(theta3);
                        p2 = new PointD(p3.X - kappa * cos, p3.Y - kappa * sin);
                        p2.X *= ellipArc.A;
                        p2.Y *= ellipArc.B;
                        p2.X += ellipArc.Center.X;
                        p2.Y += ellipArc.Center.Y;
                        temp.AddPoint(p2);

                        end = p3;
                        end.X *= ellipArc.A;
                        end.Y *= ellipArc.B;
                        end.X += ellipArc.Center.X;
                        end.Y += ellipArc.Center.Y;
                        temp.AddPoint(end);
                        temp.Finish();
                        start = p3;
                        entities.Insert(i, temp);
                        i++;
                    }
                    entities.Remove(ent);
                    i--;
                }

                else if (ent.EntityType == CircuitEntityType.Ellipse)
                {
                    Ellipse ellipse = (Ellipse)ent;
                    // 0.551915 of each semi-axis is the handle length for every quarter; the four
                    // splines run from (cx, cy-B) through (cx-A, cy), (cx, cy+B) and (cx+A, cy)
                    // back to the first point.
                    double x = 0.551915 * ellipse.A;
                    double y = 0.551915 * ellipse.B;

                    PointD temp = new PointD(0, 0);
                    temp.X = ellipse.Center.X;
                    temp.Y = ellipse.Center.Y - ellipse.B;

                    Spline spline = new Spline();
                    spline.Start = temp;
                    temp.X = ellipse.Center.X - x;
                    temp.Y = ellipse.Center.Y - ellipse.B;
                    spline.AddPoint(temp);

                    temp.X = ellipse.Center.X - ellipse.A;
                    temp.Y = ellipse.Center.Y - y;
                    spline.AddPoint(temp);

                    temp.X = ellipse.Center.X - ellipse.A;
                    temp.Y = ellipse.Center.Y;
                    spline.AddPoint(temp);
                    spline.Finish();
                    // Each spline is inserted at i with i post-incremented, so the four stay in
                    // order ahead of the ellipse, which is removed afterwards.
                    entities.Insert(i++, spline);

                    spline = new Spline();
                    spline.Start = temp;
                    temp.X = ellipse.Center.X - ellipse.A;
                    temp.Y = ellipse.Center.Y + y;
                    spline.AddPoint(temp);

                    temp.X = ellipse.Center.X - x;
                    temp.Y = ellipse.Center.Y + ellipse.B;
                    spline.AddPoint(temp);

                    temp.X = ellipse.Center.X;
                    temp.Y = ellipse.Center.Y + ellipse.B;
                    spline.AddPoint(temp);
                    spline.Finish();
                    entities.Insert(i++, spline);

                    spline = new Spline();
                    spline.Start = temp;
                    temp.X = ellipse.Center.X + x;
                    temp.Y = ellipse.Center.Y + ellipse.B;
                    spline.AddPoint(temp);

                    temp.X = ellipse.Center.X + ellipse.A;
                    temp.Y = ellipse.Center.Y + y;
                    spline.AddPoint(temp);

                    temp.X = ellipse.Center.X + ellipse.A;
                    temp.Y = ellipse.Center.Y;
                    spline.AddPoint(temp);
                    spline.Finish();
                    entities.Insert(i++, spline);

                    spline = new Spline();
                    spline.Start = temp;
                    temp.X = ellipse.Center.X + ellipse.A;
                    temp.Y = ellipse.Center.Y - y;
                    spline.AddPoint(temp);
                    temp.X = ellipse.Center.X + x;
                    temp.Y = ellipse.Center.Y - ellipse.B;
                    spline.AddPoint(temp);
                    temp.X = ellipse.Center.X;
                    temp.Y = ellipse.Center.Y - ellipse.B;
                    spline.AddPoint(temp);
                    spline.Finish();
                    entities.Insert(i++, spline);

                    entities.Remove(ent);
                    i--;

                    // If a Start marker leads the list, its End is moved onto the following
                    // entity's start when they differ by more than 0.001, keeping the marker
                    // joined to the new first spline.
                    if (entities[0].EntityType == CircuitEntityType.Start)
                    {
                        if (!(entities[0].End.IsEqual(entities[1].Start, .001)))
                            entities[0].End = entities[1].Start;
                    }
                }
            }
        }

        public void FlatSplinesToLines()
        {
            FlatSplinesToLines(true, 0.001);
        }

        public void FlatSplinesToLines(bool convertUOM)
        {
            FlatSplinesToLines(convertUOM, 0.001);
        }

        /// <summary>
        /// A spline becomes a Line from its start to its end when every control and end point lies
        /// within diff of the start in X, or every one lies within diff in Y, so only axis-aligned
        /// splines are caught; start (0,0) with (0,1), (0.0005,2), (0,3) becomes a line, while a
        /// straight diagonal spline is kept.
        /// </summary>
        public void FlatSplinesToLines(bool convertUOM, double diff)
        {
            // diff is multiplied by the current unit factor only when convertUOM is true.
            double uom = convertUOM ? CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches : 1.0;
            int flatX = 0;
            int flatY = 0;
            for (int i = 0; i < entities.Count; i++)
            {
                if (entities[i].EntityType == CircuitEntityType.Spline)
                {
                    flatX = 0;
                    flatY = 0;
                    for (int j = 0; j < entities[i].Points.Length; j++)
                    {
                        if (Math.Abs(entities[i].Start.X - entities[i].Points[j].X) < diff * uom) flatX++;
                        if (Math.Abs(entities[i].Start.Y - entities[i].Points[j].Y) < diff * uom) flatY++;
                    }

                    if (flatX == entities[i].Points.Length || flatY == entities[i].Points.Length)
                    {
                        Line tempLine = new Line(entities[i].End);
                        tempLine.Start = entities[i].Start;
                        tempLine.SetAngles();
                        entities[i] = tempLine;
                    }
                }
            }
        }

        /// <summary>
        /// Assigns StartSpeed and EndSpeed in two passes: forward, where the speed carried over a
        /// joint depends on how sharply direction turns there, and backward, where an entity's
        /// EndSpeed can only be lowered. Lines and splines then compute their own envelopes, while
        /// other types keep only the values set here; the list must be non-empty.
        /// </summary>
        public void ContourSpeed(double lineSpeed, double arcSpeed, double baseSpeed, double lineAccelSpeed, 
                                                        double arcAccelSpeed, double accelSpeed, double lowCurveThresh, 
                                                        double highCurveThresh, double maxRotRate, bool usingPen)
        {
            double lastSpeed = baseSpeed;
            // The first entity is compared with its own start angle, so it sees no turn.
            double lastAngle = entities[0].StartAngle;
            double angleChange = 0;

            for (int i = 0; i < entities.Count; i++)
            {
                CircuitEntity entity = entities[i];

                //forward pass
                if (entity.StartTan)
                {
                    // The turn is folded into 0..π; above 0.1 rad the speed drops to baseSpeed,
                    // and below it the previous speed is scaled by 10(0.1 - turn), a factor of 1
                    // for a straight joint and 0.5 for a 0.05 rad turn, never going below
                    // baseSpeed.
                    angleChange = Math.Abs(lastAngle - entity.StartAngle);
                    if (angleChange >= Math.PI) angleChange = (2 * Math.PI) - angleChange;
                    if (angleChange > 0.1) lastSpeed = baseSpeed;
                    else lastSpeed = (10f * (0.1 - angleChange) * lastSpeed);
                    if (lastSpeed < baseSpeed) lastSpeed = baseSpeed;
                    entity.StartSpeed = lastSpeed;
                }
                else
                {
                    // Joints not marked tangent always restart at baseSpeed.
                    entity.StartSpeed = baseSpeed;
                }

                if (entity.EntityType == CircuitEntityType.Line)
                {
                    ((Line)entity).CalcForwardEnvelope(lineSpeed, lineAccelSpeed, arcSpeed, arcAccelSpeed, accelSpeed, usingPen);
                }
                else if (entity.EntityType == CircuitEntityType.Spline)
                {
                    ((Spline)entity).CalcForwardEnvelope(arcSpeed, baseSpeed, arcAccelSpeed, lowCurveThresh, highCurveThresh, maxRotRate);
                }

                // The envelope may have changed EndSpeed, so the next entity carries on from the
                // value left here.
                lastSpeed = entity.EndSpeed;
                lastAngle = entity.EndAngle;
            }

            lastSpeed = baseSpeed;
            lastAngle = entities[entities.Count - 1].StartAngle;

            for (int i = entities.Count - 1; i >= 0; i--)
            {
                CircuitEntity entity = entities[i];

                //reverse pass
                if (entity.EndTan)
                {
                    angleChange = Math.Abs(lastAngle - entity.EndAngle);
                    if (angleChange >= Math.PI) angleChange = (2 * Math.PI) - angleChange;
                    if (angleChange > 0.1) lastSpeed = baseSpeed;
                    else lastSpeed = (10f * (0.1 - angleChange) * lastSpeed);
                    if (lastSpeed < baseSpeed) lastSpeed = baseSpeed;
                    // In this pass the speed only caps the existing EndSpeed and never raises it.
                    if (lastSpeed < entity.EndSpeed) entity.EndSpeed = lastSpeed;
                }
                else
                {
                    entity.EndSpeed = baseSpeed;
                }

                if (entity.EntityType == CircuitEntityType.Line)
                {
                    ((Line)entity).CalcReverseEnvelope(lineSpeed, lineAccelSpeed, arcSpeed, arcAccelSpeed, accelSpeed, usingPen);
                }
                else if (entity.EntityType == CircuitEntityType.Spline)
                {
                    ((Spline)entity).CalcReverseEnvelope(arcSpeed, baseSpeed, arcAccelSpeed, lowCurveThresh, highCurveThresh, maxRotRate);
                }

                // Carried backwards: the preceding entity's end is compared with this entity's
                // start.
                lastSpeed = entity.StartSpeed;
                lastAngle = entity.StartAngle;

            }
        }

        /// <summary>
        /// Smooths joints whose direction changes by less than threshold degrees: both sides are
        /// flagged tangent and, by entity type, handles are rotated or lines rebuilt as splines.
        /// When the first start equals the last end exactly, the wrap-around joint from the last
        /// entity to the first is handled first; otherwise processing begins at the joint between
        /// entities 0 and 1.
        /// </summary>
        public void Tangify(double threshold)
        {
            if (entities.Count <= 1) return;

            //Set up initial thisEntity, nextEntity
            CircuitEntity thisEntity,
                          nextEntity;
            Spline thisSpline,
                    nextSpline;
            Line thisLine,
                    nextLine;
            PointD tempPoint;
            double deltaTheta, cosTheta, sinTheta, increment;
            int startInt;

            if (entities[0].Start == LastEntity.End)
            {
                thisEntity = LastEntity;
                startInt = 0;
            }
            else
            {
                thisEntity = entities[0];
                startInt = 1;
            }
            tempPoint = new PointD(0, 0);

            for (int i = startInt; i < entities.Count; i++)
            {
                //Get next entity
                nextEntity = entities[i];

                //Compare angles
                deltaTheta = nextEntity.StartAngle - thisEntity.EndAngle;

                // deltaTheta is wrapped into -π..π and then tested in degrees: with threshold 10,
                // a 0.1 rad (5.73 degree) turn qualifies.
                if (deltaTheta > Math.PI) deltaTheta = deltaTheta - (2 * Math.PI);
                if (deltaTheta < -Math.PI) deltaTheta = deltaTheta + (2 * Math.PI);

                if (Math.Abs(deltaTheta * 180 / Math.PI) < threshold)
                {
                    thisEntity.EndTan = true;
                    nextEntity.StartTan = true;

                    //Line Line -move points to average
                    if (thisEntity.EntityType == CircuitEntityType.Line)
                    {
                        thisLine = (Line)thisEntity;

                        if (nextEntity.EntityType == CircuitEntityType.Line)
                        {
                            // Practically collinear lines (under 0.0015 rad) merge: the next line
                            // takes this line's start and this line is removed; the removed one
                            // sat at i - 1, so i steps back, while at i = 0 it was the last entity
                            // and nothing shifts.
                            if (Math.Abs(deltaTheta) < 0.0015)
                            {
                                nextEntity.Start = thisEntity.Start;
                                entities.Remove(thisEntity);
                                nextEntity.StartTan = false;
                                if (i > 0) i--;
                            }
                            else
                            {
                                nextLine = (Line)nextEntity;

                                //Average this point and last point
                                thisSpline = new Spline();
                                // Each line becomes a cubic with handles at one quarter and three
                                // quarters of its length, keeping its shape: (0,0)-(4,0) gets
                                // handles (1,0) and (3,0).
                                thisSpline.Start = thisLine.Start;
                                tempPoint.X = 3 * thisLine.Start.X;
                                tempPoint.X += thisLine.End.X;
                                tempPoint.X /= 4;

                                tempPoint.Y = 3 * thisLine.Start.Y;
                                tempPoint.Y += thisLine.End.Y;
                                tempPoint.Y /= 4;

                                thisSpline.AddPoint(tempPoint);

                                tempPoint.X = thisLine.Start.X;
                                tempPoint.X += 3 * thisLine.End.X;
                                tempPoint.X /= 4;

                                tempPoint.Y = thisLine.Start.Y;
                                tempPoint.Y += 3 * thisLine.End.Y;
                                tempPoint.Y /= 4;

                                thisSpline.AddPoint(tempPoint);
                                thisSpline.AddPoint(thisLine.End);
                                thisSpline.Finish();

                                // The line before nextEntity sits at i - 1, or, for the
                                // wrap-around joint at i = 0, at the end of the list.
                                if (i > 0)
                                {
                                    entities[i - 1] = thisSpline;
                                }
                                else
                                {
                                    entities[entities.Count - 1] = thisSpline;
                                }



                                //Average this point and next point
                                nextSpline = new Spline();
                                nextSpline.Start = nextLine.Start;
                                tempPoint.X = 3 * nextLine.Start.X;
                                tempPoint.X += nextLine.End.X;
                                tempPoint.X /= 4;

                                tempPoint.Y = 3 * nextLine.Start.Y;
                                tempPoint.Y += nextLine.End.Y;
                                tempPoint.Y /= 4;

                                nextSpline.AddPoint(tempPoint);

                                tempPoint.X = nextLine.Start.X;
                                tempPoint.X += 3 * nextLine.End.X;
                                tempPoint.X /= 4;

                                tempPoint.Y = nextLine.Start.Y;
                                tempPoint.Y += 3 * nextLine.End.Y;
                                tempPoint.Y /= 4;

                                nextSpline.AddPoint(tempPoint);
                                nextSpline.AddPoint(nextLine.End);
                                nextSpline.Finish();

                                entities[i] = nextSpline;

                                //set this equal to the first Spline
                                nextEntity = thisSpline;

                                // With thisSpline made current and i stepped back, the loop
                                // revisits the same joint as spline to spline, and the branch
                                // below aligns the handles.
                                i--;
                            }
                        }
                        else if (nextEntity.EntityType == CircuitEntityType.Spline)
                        {
                            nextSpline = (Spline)nextEntity;
                            // The spline's first handle keeps its length but is turned to the
                            // line's end direction, making the joint tangent.
                            double xDist = nextSpline.AllPoints[0].X - nextSpline.AllPoints[1].X;
                            double yDist = nextSpline.AllPoints[0].Y - nextSpline.AllPoints[1].Y;
                            double distTotal = Math.Sqrt(xDist * xDist + yDist * yDist);

                            sinTheta = Math.Sin(thisEntity.EndAngle);
                            cosTheta = Math.Cos(thisEntity.EndAngle);

                            nextSpline.Points[0].X = nextSpline.Start.X + (distTotal * cosTheta);
                            nextSpline.Points[0].Y = nextSpline.Start.Y + (distTotal * sinTheta);
                            nextSpline.Finish();
                        }
                    }
                    else if (thisEntity.EntityType == CircuitEntityType.Spline)
                    {
                        thisSpline = (Spline)thisEntity;
                        if (nextEntity.EntityType == CircuitEntityType.Line)
                        {
                            thisSpline = (Spline)thisEntity;
                            // The spline's last handle keeps its length but is turned to the
                            // line's start direction.
                            double xDist = thisSpline.End.X - thisSpline.AllPoints[thisSpline.AllPoints.Length - 2].X;
                            double yDist = thisSpline.End.Y - thisSpline.AllPoints[thisSpline.AllPoints.Length - 2].Y;
                            double distTotal = Math.Sqrt(xDist * xDist + yDist * yDist);

                            sinTheta = Math.Sin(nextEntity.StartAngle);
                            cosTheta = Math.Cos(nextEntity.StartAngle);

                            thisSpline.Points[thisSpline.Points.Length - 2].X = thisSpline.End.X - (distTotal * cosTheta);
                            thisSpline.Points[thisSpline.Points.Length - 2].Y = thisSpline.End.Y - (distTotal * sinTheta);
                            thisSpline.Finish();
                        }
                        else if (nextEntity.EntityType == CircuitEntityType.Spline)
                        {
                            nextSpline = (Spline)nextEntity;

                            double xDist = thisSpline.End.X - thisSpline.Points[thisSpline.Points.Length - 2].X;
                            double yDist = thisSpline.End.Y - thisSpline.Points[thisSpline.Points.Length - 2].Y;
                            double distTotal = Math.Sqrt(xDist * xDist + yDist * yDist);
                            double xDist2 = nextSpline.AllPoints[0].X - nextSpline.AllPoints[1].X;
                            double yDist2 = nextSpline.AllPoints[0].Y - nextSpline.AllPoints[1].Y;
                            double distTotal2 = Math.Sqrt(xDist2 * xDist2 + yDist2 * yDist2);

                            double theta;
                            // Both handles are turned to the mean of the two directions; when
                            // these are more than π apart the mean is flipped by π onto the short
                            // side, so 170 and -170 degrees average to 0, which becomes 180.
                            theta = (thisSpline.EndAngle + nextSpline.StartAngle) / 2.0;
                            if (Math.Abs(thisSpline.EndAngle - nextSpline.StartAngle) > Math.PI)
                            {
                                theta += Math.PI;
                            }

                            sinTheta = Math.Sin(theta);
                            cosTheta = Math.Cos(theta);

                            //Reset Second-To-Last points
                            thisSpline.Points[thisSpline.Points.Length - 2].X = thisSpline.End.X - (distTotal * cosTheta);
                            thisSpline.Points[thisSpline.Points.Length - 2].Y = thisSpline.End.Y - (distTotal * sinTheta);
                            thisSpline.Finish();

                            //Reset Second points
                            nextSpline.Points[0].X = nextSpline.Start.X + (distTotal2 * cosTheta);
                            nextSpline.Points[0].Y = nextSpline.Start.Y + (distTotal2 * sinTheta);
                            nextSpline.Finish();
                        }
                    }
                }
                // The possibly rebuilt next entity becomes the left side of the next joint.
                thisEntity = nextEntity;
            }
        }

        /// <summary>
        /// At every point where four or more entities meet, finds the candidates turning most and
        /// least relative to the current entity's exit. If the following entity is neither of them,
        /// reverses the run from it up to the entity that re-enters that point and puts that run in
        /// reverse order.
        /// </summary>
        public void Deloop()
        {
            CircuitEntity seg;
            CircuitEntity other;
            CircuitEntity maxSeg = null;
            CircuitEntity minSeg = null;

            for (int i = 0; i < entities.Count; i++)
            {
                seg = entities[i];
                CircuitEntityIntersect end = seg.ExitIntersect;

                if (end.InEntities.Count + end.OutEntities.Count >= 4)
                {
                    double maxAngle = seg.EndAngle;
                    double minDrift = -Math.PI;
                    double maxDrift = Math.PI;
                    double drift;

                    for (int j = 0; j < end.InEntities.Count; j++)
                    {
                        other = end.InEntities[j];
                        if (other != seg)
                        {
                            // Incoming entities are turned around (EndAngle + π) so every
                            // candidate is measured as a direction leaving the point, relative to
                            // seg's end direction and wrapped into -π..π; maxSeg takes the largest
                            // drift and minSeg the smallest.
                            drift = other.EndAngle + Math.PI - maxAngle;
                            if (drift > Math.PI) drift = drift - 2 * Math.PI;
                            if (drift < -Math.PI) drift = drift + 2 * Math.PI;
                            if (drift > minDrift)
                            {
                                minDrift = drift;
                                maxSeg = other;

                            }
                            if (drift < maxDrift)
                            {
                                maxDrift = drift;
                                minSeg = other;
                            }
                        }
                    }

                    for (int j = 0; j < end.OutEntities.Count; j++)
                    {
                        other = end.OutEntities[j];
                        if (other != seg)
                        {
                            drift = other.StartAngle - maxAngle;
                            if (drift > Math.PI) drift = drift - 2 * Math.PI;
                            if (drift < -Math.PI) drift = drift + 2 * Math.PI;
                            if (drift > minDrift)
                            {
                                minDrift = drift;
                                maxSeg = other;

                            }
                            if (drift < maxDrift)
                            {
                                maxDrift = drift;
                                minSeg = other;
                            }
                        }
                    }
                    // Indices wrap with a modulo, so the list is walked as a ring.
                    int next = (i + 1) % entities.Count;
                    other = entities[next];
                    if (other != maxSeg && other != minSeg)
                    {
                        // Entities are reversed one by one from next onward until the following
                        // one enters at seg's exit point; that one is left as it is.
                        do
                        {
                            other.Reverse();
                            next = (next + 1) % entities.Count;
                            other = entities[next];
                            end = other.EnterIntersect;
                        }
                        while (end != seg.ExitIntersect);
                        // The run between i and next is then put in reverse order by pairwise
                        // swaps: i = 2 and next = 7 swap 3 with 6 and 4 with 5.
                        int n = (next - i - 1) / 2;
                        for (int k = 0; k < n; k++)
                            Exchange(i + 1 + k, next - 1 - k);
                    }
                }
            }
        }

        /// <summary>
        /// First raises each quadratic spline (three points in all) to a cubic with the same (P0 +
        /// 2Q)/3 and (P2 + 2Q)/3 controls as PathSpline. Then a spline whose SweepSum exceeds 1.6
        /// rad is cut into as many pieces as ArcToSpline would use for that sweep, each right part
        /// inserted after the current one.
        /// </summary>
        public void UpSplines()
        {
            Spline spline;
            PointD newPoint1, newPoint2;
            double t;
            int parts;
            CircuitEntityIntersect parm = new CircuitEntityIntersect();
            CircuitEntity ent;

            for (int i = 0; i < entities.Count; i++)
            {
                if (entities[i].EntityType == CircuitEntityType.Spline)
                {
                    spline = (entities[i] as Spline);
                    if (spline.AllPoints.Length == 3)
                    {
                        // Appending the end once more makes room for four points; the two middle
                        // ones are then overwritten with the cubic controls.
                        spline.AddPoint(spline.End);
                        newPoint1.X = (spline.AllPoints[0].X + (2 * spline.AllPoints[1].X)) / 3;
                        newPoint1.Y = (spline.AllPoints[0].Y + (2 * spline.AllPoints[1].Y)) / 3;
                        newPoint2.X = (spline.AllPoints[2].X + (2 * spline.AllPoints[1].X)) / 3;
                        newPoint2.Y = (spline.AllPoints[2].Y + (2 * spline.AllPoints[1].Y)) / 3;
                        spline.Points[0] = newPoint1;
                        spline.Points[1] = newPoint2;
                        spline.Finish();
                    }
                    if (spline.SweepSum > 1.6)
                    {
                        parts = Convert.ToInt32(Math.Ceiling((2 * Math.Abs((spline.SweepSum))) / Math.PI - .03));
                        // Each cut is at t = 1/parts of what remains and the right part becomes
                        // the current spline, giving equal parameter steps: 3 parts cut at 1/3,
                        // then the remainder at 1/2. i moves with each inserted part so it is not
                        // visited again.
                        while (parts > 1)
                        {
                            t = 1.0 / parts;
                            parm.Coord = new PointD(spline.XofT(t), spline.YofT(t));
                            ent = ((CircuitEntity)spline).Split(parm, t);
                            if (ent != null)
                            {
                                entities.Insert(i + 1, ent);
                                spline = (entities[i + 1] as Spline);
                            }
                            parts--;
                            i++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Removes a handle that sits exactly on its end point at either end of a spline; a spline
        /// left with two points becomes a straight Line between the same ends, and otherwise it is
        /// finished again. The comparisons are exact, with no tolerance.
        /// </summary>
        public void DownSplines()
        {
            for (int i = 0; i < entities.Count; i++)
            {
                if (entities[i].EntityType == CircuitEntityType.Spline)
                {
                    Spline spline = (entities[i] as Spline);
                    if (spline.AllPoints[0] == spline.AllPoints[1])
                    {
                        spline.RemovePoint(0);
                        if (spline.AllPoints.Count() == 2)
                        {
                            Line newLine = new Line(entities[i].End);
                            newLine.Start = entities[i].Start;
                            newLine.SetAngles();
                            entities[i] = newLine;
                        }
                        else
                        {
                            spline.Finish();
                        }
                    }
                    if (spline.AllPoints[spline.AllPoints.Count() - 2] == spline.AllPoints[spline.AllPoints.Count() - 1])
                    {
                        spline.RemovePoint(spline.AllPoints.Count() - 2);
                        if (spline.AllPoints.Count() == 2)
                        {
                            Line newLine = new Line(entities[i].End);
                            newLine.Start = entities[i].Start;
                            newLine.SetAngles();
                            entities[i] = newLine;
                        }
                        else
                        {
                            spline.Finish();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rotates the list so the first entity without StartTan comes first, keeping cyclic order:
        /// [A, B, C] where only C lacks StartTan becomes [C, A, B]. If every entity is tangent, or
        /// the first is not, nothing moves.
        /// </summary>
        public void MoveStart()
        {
            int index = 0;
            for (int i = 0; i < entities.Count; i++)
            {
                if (!(entities[i].StartTan))
                {
                    index = i;
                    break;
                }
            }
            for (int i = 0; i < index; i++)
            {
                entities.Add(entities[0]);
                entities.RemoveAt(0);
            }
        }

        /// <summary>
        /// For a closed circuit, rotates the list so the entity whose Start equals point exactly
        /// comes first, and does nothing if none matches. For an open circuit point is ignored and
        /// the direction is reversed instead, with one entity alone reversed in place.
        /// </summary>
        public void SetStart(PointD point)
        {
            if (Closed)
            {
                int index = -1;
                for (int i = 0; i < entities.Count; i++)
                {
                    if (entities[i].Start == point)
                    {
                        index = i;
                        break;
                    }
                }
                if (index == -1) return;
                for (int i = 0; i < index; i++)
                {
                    entities.Add(entities[0]);
                    entities.RemoveAt(0);
                }
            }
            else
            {
                if (entities.Count > 1) Reverse();
                else entities[0].Reverse();
            }
        }

        /// <summary>
        /// Takes a spline and compares the curvature at small intervals.  If the curvature changes direction, or is higher than the offset, 
        /// the entity is split at the coordinates where this occurs.
        /// </summary>
        public void SplineSplit(double offset)
        {
            // Curvature is sampled at t = 0, 1/8, ..., 1, and cuts are found where it changes sign
            // between interior samples and where it peaks with magnitude at least 1/|offset| on
            // the side opposite offset's sign. Each is located by ten bisection steps on a
            // one-eighth interval, which narrows t to about 0.00012.
            double accuracy = 1.0E-7;
            var parms = new List<CircuitEntityIntersect>();
            CircuitEntityIntersect parm;
            Spline spline;
            Spline right;
            double[] c = new double[9];
            double[] d = new double[9];
            double[] t = new double[3];
            double[] y = new double[3];
            double t1;

            bool temp = false;

            for (int i = 0; i < entities.Count; i++)
            {
                if (i < 0) i = 0;
                if (entities[i].EntityType == CircuitEntityType.Spline)
                {


                    spline = (entities[i] as Spline);

                    for (int j = 0; j <= 8; j++)
                    {
                        t1 = j / 8.0;
                        c[j] = spline.Curve(t1);
                    }
                    temp = false;

                    for (int j = 0; j < 9; j++)
                    {
                        // A spline is examined further when any sample has curvature on the same
                        // side as offset's sign or a radius 1/|c| larger than |offset|.
                        if (offset < 0 == c[j] < 0) { temp = true; break; }
                        if (Math.Abs(1.0 / c[j]) > Math.Abs(offset)) { temp = true; break; }
                    }
                    if (temp)
                    {
                        for (int j = 1; j <= 6; j++)
                        {
                            // Only pairs from j = 1 to 7 are compared, so a sign change in the
                            // first or last eighth is not used, and the two samples must also
                            // differ by more than 1e-7.
                            if ((c[j] < 0) == (c[j + 1] > 0) && Math.Abs(c[j] - c[j + 1]) > accuracy)
                            {
                                t[0] = (j) / 8.0;
                                y[0] = c[j];

                                t[2] = (j + 1.0) / 8.0;
                                y[2] = c[j + 1];

                                for (int k = 0; k < 10; k++) ZeroApprox(t, y, spline.Curve);

                                parm = new CircuitEntityIntersect();
                                parm.T1 = t[1];
                                parm.Coord = new PointD(spline.XofT(t[1]), spline.YofT(t[1]));
                                parms.Add(parm);
                            }
                        }
                        for (int j = 0; j <= 8; j++)
                        {
                            t1 = j / 8.0;
                            d[j] = spline.DCurve(t1);
                        }
                        for (int j = 0; j <= 7; j++)
                        {
                            if ((d[j] < 0) == (d[j + 1] > 0) && (c[j] < 0) != (offset < 0))
                            {
                                t[0] = (j) / 8.0;
                                y[0] = d[j];
                                t[2] = (j + 1.0) / 8.0;
                                y[2] = d[j + 1];
                                for (int k = 0; k < 10; k++) ZeroApprox(t, y, spline.DCurve);
                                y[1] = spline.Curve(t[1]);
                                // A curvature peak is kept only when its magnitude is at least
                                // 1/|offset|, meaning a radius no larger than |offset|.
                                if (!(Math.Abs(y[1]) < Math.Abs(1.0 / offset)))
                                {
                                    parm = new CircuitEntityIntersect();
                                    parm.T1 = t[1];
                                    parm.Coord = new PointD(spline.XofT(t[1]), spline.YofT(t[1]));
                                    parms.Add(parm);
                                }
                            }
                        }
                        if (parms.Count != 0)
                        {
                            // Cut points are handled in increasing t. After each cut, the
                            // remaining parameters are mapped with (t - t1)/(1 - t1).
                            parms.Sort(new IntersectComparer());
                            // Each split hands back the right-hand part, which is inserted after
                            // the current spline and becomes the next one to cut; i follows it so
                            // the outer loop does not resample those parts.
                            for (int j = 0; j < parms.Count; j++)
                            {
                                t1 = parms[j].T1;
                                right = (Spline)((CircuitEntity)spline).Split((CircuitEntityIntersect)parms[j], t1);
                                if (right != null)
                                {
                                    i++;
                                    entities.Insert(i, right);
                                    spline = right;
                                }
                                for (int k = 0; k < parms.Count; k++) parms[k].T1 = (parms[k].T1 - t1) / (1 - t1);
                            }
                            parms.Clear();
                        }
                    }
                }
            }

            for (int i = 0; i < entities.Count; i++)
            {
                if (entities[i].EntityType == CircuitEntityType.Spline)
                {
                    spline = (entities[i] as Spline);
                    
                    for (int j = 0; j <= 8; j++)
                    {
                        t1 = j / 8.0;
                        c[j] = spline.Curve(t1);
                    }

                    // A spline whose curvature at t = 0 is on the side opposite offset, with a
                    // radius under |offset|, is cut at the first sample from t = 1/8 that is not,
                    // and the piece Split returns takes the spline's place in the list.
                    if ((offset < 0) != (c[0] < 0) && Math.Abs(1.0 / c[0]) < Math.Abs(offset))
                    {
                        for (int j = 1; j <= 7; j++)
                        {
                            if ((offset < 0) == (c[j] < 0) || Math.Abs(1.0 / c[j]) > Math.Abs(offset))
                            {
                                t1 = j / 8.0;
                                parm = new CircuitEntityIntersect();
                                parm.T1 = t1;
                                parm.T2 = t1;
                                parm.Coord = new PointD(spline.XofT(t1), spline.YofT(t1));
                                right = (Spline)((CircuitEntity)spline).Split(parm, t1);
                                entities.Insert(i, right);
                                entities.Remove(spline);
                                spline = right;
                                break;
                            }
                        }
                    }

                    if ((offset < 0) != (c[8] < 0) && Math.Abs(1.0 / c[8]) < Math.Abs(offset))
                    {
                        for (int j = 7; j >= 1; j--)
                        {
                            if ((offset < 0) == (c[j] < 0) || Math.Abs(1.0 / c[j]) > Math.Abs(offset))
                            {
                                t1 = j / 8.0;
                                parm = new CircuitEntityIntersect();
                                parm.T1 = t1;
                                parm.T2 = t1;
                                parm.Coord = new PointD(spline.XofT(t1), spline.YofT(t1));
                                right = (Spline)((CircuitEntity)spline).Split(parm, t1);
                                break;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// One bisection step: t[0] and t[2] bracket a sign change, t[1] becomes their midpoint and
        /// c[1] its value, and the half whose ends still differ in sign is kept. c[0] and c[2] are
        /// not refreshed, but their signs still match the current bracket ends; ten calls shrink
        /// the bracket by a factor of 1024.
        /// </summary>
        private void ZeroApprox(double[] t, double[] c, ZAFunc func)
        {
             
	        t[1] = (t[0] + t[2]) / 2.0;
            c[1] = func((double)(t[1]));
	        if ((c[0] < 0) == (c[1] > 0)) t[2] = t[1];
	        if ((c[1] < 0) == (c[2] > 0)) t[0] = t[1];
        }

        /// <summary>
        /// Adds up the turning around the loop, taking the last entity as predecessor of the first:
        /// at each joint the direction change wrapped into -π..π, plus each entity's own Sweep. A
        /// positive total reverses every entity and the order, which flips the sign of that sum.
        /// </summary>
        public void SetClockwise()
        {
            int cnt = entities.Count;

            double cross_sum = 0;
            double ad;
            CircuitEntity seg;
            CircuitEntity last = LastEntity;
            CircuitEntity next;
            for(int i=0;i<cnt;i++)
            {
	            seg = entities[i];
	            ad = seg.StartAngle - last.EndAngle;
	            if ( ad < -Math.PI ) ad += 2 * Math.PI;
                if ( ad > Math.PI ) ad -= 2 * Math.PI;
                // A change of exactly ±π, a full reversal, has no sign of its own. It is settled
                // below: arcs of opposite sweep by comparing radii, otherwise by the sign of
                // either sweep, and for two straight entities by measuring via a neighbour, the
                // one after when seg is shorter than last, else the one before last.
                if (Math.Abs(ad) < Math.PI) cross_sum += ad;
	            else
	            {
		            if (((seg.Sweep < 0 && last.Sweep > 0)||(seg.Sweep > 0 && last.Sweep < 0))
                        && seg.EntityType == CircuitEntityType.Arc && last.EntityType == CircuitEntityType.Arc)
		            {
                        if (((Arc)seg).Radius > ((Arc)last).Radius == seg.Sweep > 0) 
				            cross_sum -= Math.PI;
			            else cross_sum += Math.PI;
		            }
                    else if(seg.Sweep > 0 || last.Sweep > 0) cross_sum -= Math.PI;
		            else if(seg.Sweep < 0 || last.Sweep < 0) cross_sum += Math.PI;
		            else if(MathUtil.Hypot(seg.Start.X - seg.End.X, seg.Start.Y - seg.End.Y)
			            <MathUtil.Hypot(last.Start.X - last.End.X, last.Start.Y - last.End.Y))
		            {
			            next = entities[(i+1)%cnt];
			            ad = next.StartAngle - last.EndAngle;
			            if(ad < -Math.PI) ad += 2*Math.PI;
			            if(ad > Math.PI) ad -= 2*Math.PI;
			            cross_sum += ad;
			            ad = next.StartAngle - seg.EndAngle;
			            if(ad < -Math.PI) ad += 2*Math.PI;
			            if(ad > Math.PI) ad -= 2*Math.PI;
			            cross_sum -= ad;
		            }
		            else
		            {
			            next = entities[(i - 2 + cnt) % cnt];
			            ad = seg.StartAngle - next.EndAngle;
			            if(ad < -Math.PI) ad += 2*Math.PI;
			            if(ad > Math.PI) ad -= 2*Math.PI;
			            cross_sum += ad;
			            ad = last.StartAngle - next.EndAngle;
			            if(ad < -Math.PI) ad += 2*Math.PI;
			            if(ad > Math.PI) ad -= 2*Math.PI;
			            cross_sum -= ad;
		            }
	            }
                cross_sum += seg.Sweep;
	            last = seg;
            }
            if(cross_sum > 0)
            {
	            // Reversing each entity and then swapping the list end for end makes the circuit
	            // run the other way.
	            for(int i=0;i<entities.Count;i++)	entities[i].Reverse();
	            for(int i=0;i<entities.Count/2;i++)	Exchange(i, entities.Count - i - 1);
            }
        }

        /// <summary>
        /// Runs backwards so RemoveAt does not shift unvisited entries. Start markers are removed,
        /// and each arc, elliptical arc, line and spline is replaced by a new object of its class
        /// built from its Start and Points, with angles set for lines and Finish called for
        /// splines; ellipses are kept as they are.
        /// </summary>
        public void UpdateEntityTypes()
        {
            for (int i = entities.Count - 1; i >= 0; i--)
            {
                switch (entities[i].EntityType)
                {
                    case CircuitEntityType.Start:
                        entities.RemoveAt(i);
                        break;
                    case CircuitEntityType.Arc:
                        Arc tempArc = new Arc(entities[i].Start, entities[i].Points[0], entities[i].Points[1]);
                        entities[i] = tempArc;
                        break;
                    case CircuitEntityType.EllipticalArc:
                        EllipticalArc tempElArc = new EllipticalArc(entities[i].Start, entities[i].Points[0].X, entities[i].Points[0].Y, entities[i].Points[1].X, entities[i].Points[1].Y);
                        entities[i] = tempElArc;
                        break;
                    case CircuitEntityType.Line:
                        Line tempLine = new Line(entities[i].Points[0]);
                        tempLine.Start = entities[i].Start;
                        entities[i] = tempLine;
                        tempLine.SetAngles();
                        break;
                    case CircuitEntityType.Spline:
                        Spline tempSpline = new Spline();
                        tempSpline.Start = entities[i].Start;
                        foreach (PointD point in entities[i].Points)
                            tempSpline.AddPoint(point);
                        tempSpline.Finish();
                        entities[i] = tempSpline;
                        break;
                }
            }
        }

        /// <summary>
        /// After each entity scales itself, splines and arcs are finished again so their derived
        /// values follow the new points; null entries are skipped.
        /// </summary>
        public void Scale(float xScale, float yScale)
        {
            foreach (CircuitEntity entity in entities)
            {
                if (entity != null)
                {
                    entity.Scale(xScale, yScale);
                    if (entity.EntityType == CircuitEntityType.Spline)
                    {
                        ((Spline)entity).Finish();
                    }
                    else if (entity.EntityType == CircuitEntityType.Arc)
                    {
                        (entity as Arc).Finish();
                    }
                }
            }
        }

        /// <summary>
        /// Rounds each entity's coordinates to the given number of decimals, then finishes splines
        /// and arcs again.
        /// </summary>
        public void Round(int digits)
        {
            foreach (CircuitEntity entity in entities)
            {
                entity.Round(digits);
                if (entity.EntityType == CircuitEntityType.Spline)
                {
                    ((Spline)entity).Finish();
                }
                else if (entity.EntityType == CircuitEntityType.Arc)
                {
                    (entity as Arc).Finish();
                }
            }
        }

        /// <summary>
        /// Moves every entity by (dX, dY); splines and arcs are finished again, and an ellipse also
        /// has its Center shifted here.
        /// </summary>
        public void Translate (float dX, float dY) 
        {
	        foreach (CircuitEntity entity in entities)
	        {
		        entity.Translate (dX, dY);
                if (entity.EntityType == CircuitEntityType.Spline)
                {
                    ((Spline)entity).Finish();
                }
                else if (entity.EntityType == CircuitEntityType.Arc)
                {
                    (entity as Arc).Finish();
                }
                else if (entity.EntityType == CircuitEntityType.Ellipse)
                {
                    Ellipse el = entity as Ellipse;
                    el.Center = new PointD(el.Center.X + dX, el.Center.Y + dY);
                }
            }
        }

        /// <summary>
        /// Multiplies Start and every stored point of each entity by (sX, sY) directly rather than
        /// calling entity.Scale, then finishes arcs and splines again.
        /// </summary>
        public void Resize(float sX, float sY)
        {
            foreach (CircuitEntity entity in entities)
            {
                entity.Start = new PointD(entity.Start.X * sX, entity.Start.Y * sY);
                for (int i = 0; i < entity.Points.Length; i++)
                {
                    entity.Points[i] = new PointD(entity.Points[i].X * sX, entity.Points[i].Y * sY);
                }
                if (entity.EntityType == CircuitEntityType.Arc)
                {
                    (entity as Arc).Finish();
                }
                else if (entity.EntityType == CircuitEntityType.Spline)
                {
                    (entity as Spline).Finish();
                }
            }
        }
        
        /// <summary>
        /// Applies the matrix to each entity; only splines are finished again afterwards.
        /// </summary>
        public void Transform(Matrix matrix)
        {
            foreach (CircuitEntity entity in entities)
            {
                entity.Transform(matrix);
                if (entity.EntityType == CircuitEntityType.Spline)
                {
                    ((Spline)entity).Finish();
                }
            }
        }
        
        /// <summary>
        /// Reverses each real segment, then swaps mirrored positions so the order flips while a
        /// leading Start marker stays at index 0: [S, a, b, c, d] gives stopIndex 3, swapping 1
        /// with 4 and 2 with 3 to yield [S, d, c, b, a], while [a, b, c, d] swaps 0 with 3 and 1
        /// with 2.
        /// </summary>
        public void Reverse ()
        {
            if (entities.Count > 0)
            {
                int startInt = entities[0].EntityType == CircuitEntityType.Start ? 1 : 0;

                for (int i = startInt;  i < entities.Count;  i++) 
		        {
                    entities[i].Reverse();
		        }

                int stopIndex = Convert.ToInt32(Math.Ceiling(entities.Count / 2.0));
                for (int i = startInt; i < stopIndex; i++)
		        {
			        Exchange(i, entities.Count - i + (startInt - 1));
                }

                // The marker is re-pointed at the new first segment's start.
                if (entities.Count >= 2 && entities[0].EntityType == CircuitEntityType.Start)
                {
                    entities[0].End = entities[1].Start;
                }
            }
            // The GraphicsPath is reversed as well, even when the list is empty.
            path.Reverse();
        }

        /// <summary>
        /// Refreshes every entity's angles, then sums the turns at joints and within entities, each
        /// wrapped into -π..π. A sum above zero after rounding to six places marks every entity
        /// CounterClockwise; zero or below marks them all Clockwise.
        /// </summary>
        public void SetDirection()
        {
            if (entities.Count == 0) return;
            for (int i = 0; i < entities.Count; i++)
                entities[i].SetAngles();
            double a, b, c, sum;
            a = entities[entities.Count - 1].EndAngle;
            sum = 0;
            for (int i = 1; i < entities.Count; i++)
            {
                c = entities[i].StartAngle - a;
                if (c > Math.PI) c -= 2 * Math.PI;
                if (c < -Math.PI) c += 2 * Math.PI;
                b = entities[i].EndAngle - entities[i].StartAngle;
                if (b > Math.PI) b -= 2 * Math.PI;
                if (b < -Math.PI) b += 2 * Math.PI;
                sum = sum + c + b;
                a = entities[i].EndAngle;
            }
            CircuitEntityDirection endAngle = CircuitEntityDirection.Clockwise;
            if (Math.Round(sum, 6) > 0) endAngle = CircuitEntityDirection.CounterClockwise;
            foreach (CircuitEntity entity in entities)
                entity.Direction = endAngle;
        }

        public void Mirror(float matWidth)
        {
            foreach (CircuitEntity entity in entities)
                entity.Mirror(matWidth);
        }

        /// <summary>
        /// Runs backwards so the splines that replace an ellipse are inserted at its index without
        /// being visited again; every other entity has its points reflected in place.
        /// </summary>
        public void Mirror(Line axis)
        {
            Ellipse ellipse;
            for (int i = entities.Count - 1; i >= 0; i--)
            {
                if (entities[i].EntityType == CircuitEntityType.Ellipse)
                {
                    ellipse = entities[i] as Ellipse;
                    entities.RemoveAt(i);
                    entities.InsertRange(i, MirrorEllipse(ellipse, axis));
                }
                else
                {
                    MirrorEntity(entities[i], axis);
                }
            }
        }

        /// <summary>
        /// An ellipse is mirrored by converting it to splines inside a separate circuit and
        /// reflecting those; the returned list holds those same spline objects.
        /// </summary>
        private List<CircuitEntity> MirrorEllipse(Ellipse ellipse, Line axis)
        {
            List<CircuitEntity> splines = new List<CircuitEntity>();
            Circuit temp = new Circuit(new Tool(), 0);
            temp.Entities.Add(ellipse);
            temp.ArcToSpline();

            // The foreach casts each entry to Spline; after ArcToSpline on a lone ellipse the list
            // holds only splines.
            foreach (Spline sp in temp.Entities)
            {
                MirrorEntity(sp, axis);
                splines.Add(sp);
            }



            return splines;
        }

        /// <summary>
        /// Reflects Start and each stored point across the axis, then finishes arcs and splines
        /// again so values derived from their points follow.
        /// </summary>
        private void MirrorEntity(CircuitEntity entity, Line axis)
        {
            entity.Start = MirrorPoint(entity.Start, axis);
            for (int i = 0; i < entity.Points.Length; i++)
                entity.Points[i] = MirrorPoint(entity.Points[i], axis);

            if (entity.EntityType == CircuitEntityType.Arc)
                (entity as Arc).Finish();
            if (entity.EntityType == CircuitEntityType.Spline)
                (entity as Spline).Finish();
        }

        /// <summary>
        /// Writes the axis as a·x + b·y = d and the perpendicular through the point as b·x - a·y =
        /// c, solves both for their meeting point (px, py), and reflects the point through it. Axis
        /// (0,0)-(0,1) and point (3,2) give a=1, b=0, d=0, c=-2, foot (0,2) and result (-3,2); a
        /// zero-length axis makes D zero.
        /// </summary>
        private PointD MirrorPoint(PointD point, Line axis)
        {
            double a = axis.End.Y - axis.Start.Y;
            double b = axis.Start.X - axis.End.X;
            double d = a * axis.End.X + b * axis.End.Y;
            double c = b * point.X - a * point.Y;
            double D = a * a + b * b;
            double px = (d * a + c * b) / D;
            double py = (d * b - c * a) / D;

            return new PointD(2.0 * px - point.X, 2.0 * py - point.Y);
        }

        /// <summary>
        /// Swaps two entries; equal indices are left alone.
        /// </summary>
        public void Exchange(int index1, int index2)
        {
            if (index1 == index2) return;

            CircuitEntity temp = entities[index1];
            entities[index1] = entities[index2];
            entities[index2] = temp;
        }

        /// <summary>
        /// Builds the tool's PathStartToken, a colon and the first entity's start as "x,y;", then
        /// "L:x,y;" for each line's end and "Z:" followed by a spline's control points and end,
        /// comma-separated. Other entity types are left out, numbers use the "0.###" pattern, and
        /// the list must be non-empty.
        /// </summary>
        public string GetPath()
        {
            string result = tool.PathStartToken + ":";
            result += entities[0].Start.X.ToSafeString("0.###") + "," + entities[0].Start.Y.ToSafeString("0.###") + ";";
            foreach (CircuitEntity entity in entities)
            {
                if (entity.EntityType == CircuitEntityType.Line)
                {
                    result += "L:" + entity.End.X.ToSafeString("0.###") + "," + entity.End.Y.ToSafeString("0.###") + ";";
                }
                else if (entity.EntityType == CircuitEntityType.Spline)
                {

                    Spline s = entity as Spline;
                    result += "Z:";
                    for (int i = 0; i < s.Points.Length - 1; i++)
                        result += s.Points[i].X.ToSafeString("0.###") + "," + s.Points[i].Y.ToSafeString("0.###") + ",";
                    result += s.End.X.ToSafeString("0.###") + "," + s.End.Y.ToSafeString("0.###") + ";";
                }
            }
            return result;
        }

        public System.Drawing.RectangleF GetBoundsRec()
        {
            return GetBoundsRec(false);
        }

        /// <summary>
        /// A lone ellipse is measured from its centre and semi-axes. Otherwise the extremes of
        /// every non-Start entity's points are collected: GetBoundsPoints when useBoundsPoints is
        /// set, DecompPoints for splines, and AllPoints for the rest.
        /// </summary>
        public System.Drawing.RectangleF GetBoundsRec(bool useBoundsPoints)
        {
            double left, top, right, bottom;
            PointD[] points = null;
            Spline s = null;

            //special case: if this circuit only has an ellipse, the bounds is two times a, b
            if (entities.Count == 1 && entities[0].EntityType == CircuitEntityType.Ellipse)
            {
                Ellipse temp = entities[0] as Ellipse;
                System.Drawing.PointF center = temp.Center.ToPointF();
                float a = Math.Abs((float)temp.A), b = Math.Abs((float)temp.B);
                return new System.Drawing.RectangleF(center.X - a, center.Y - b, a * 2, b * 2);
            }

            // If no entity contributes, these seeds remain and the rectangle comes back at
            // (1000000, 1000000) with width and height -2000000.
            left = 1000000; top = left;
            right = -1000000; bottom = right;
            foreach (CircuitEntity entity in entities)
            {
                if (entity.EntityType != CircuitEntityType.Start)
                {
                    if (entity.EntityType == CircuitEntityType.Spline)
                    {
                        s = entity as Spline;
                        // Coefficients are built by Finish when missing, before the spline's
                        // points are read.
                        if (s.XCoeff == null || s.YCoeff == null) s.Finish();
                    }
                    if (useBoundsPoints) points = entity.GetBoundsPoints();
                    else if (entity.EntityType == CircuitEntityType.Spline) points = s.DecompPoints;
                    else points = entity.AllPoints;
                    foreach (PointD point in points)
                    {
                        if (point.X < left) left = point.X;
                        if (point.Y < top) top = point.Y;
                        if (point.X > right) right = point.X;
                        if (point.Y > bottom) bottom = point.Y;
                    }
                }
            }

            return new System.Drawing.RectangleF(Convert.ToSingle(left), Convert.ToSingle(top), Convert.ToSingle(right - left), Convert.ToSingle(bottom - top));
        }

        public bool IsInside(System.Drawing.RectangleF bounds)
        {
            return IsInside(bounds, 10, false);
        }

        /// <summary>
        /// Returns as soon as an entity's answer equals allowPartial: strict mode (false) fails on
        /// the first entity not inside, and partial mode (true) succeeds on the first one inside.
        /// If the loop ends, strict mode returns true and partial false, so a circuit with no real
        /// entities counts as inside only in strict mode.
        /// </summary>
        public bool IsInside(System.Drawing.RectangleF bounds, int numTestPoints, bool allowPartial)
        {
            bool result = false;
            foreach (CircuitEntity entity in entities)
            {
                if (entity.EntityType != CircuitEntityType.Start)
                {
                    result = entity.IsInside(bounds, numTestPoints, allowPartial);
                        if (allowPartial == result) return result;
                }
            }

            return !allowPartial;
        }

        /// <summary>
        /// Adds line lengths and approximate spline lengths only, so arcs, elliptical arcs and
        /// ellipses add nothing; a spline with no length yet is finished first.
        /// </summary>
        public double GetLength()
        {
            double result = 0;
            Spline s;
            foreach (CircuitEntity entity in entities)
            {
                if (entity.EntityType == CircuitEntityType.Line)
                {
                    result += (entity as Line).Length;
                }
                else if (entity.EntityType == CircuitEntityType.Spline)
                {
                    s = entity as Spline;
                    if (s.LengthApprox == 0) s.Finish();
                    result += s.LengthApprox;
                }
            }

            return result;
        }

        /// <summary>
        /// Puts each entity into its own new circuit with newTool and layer 0, sharing the entity
        /// objects rather than copying them. A lone ellipse is first turned into splines, which
        /// also changes this circuit's own list.
        /// </summary>
        public Circuits Explode(Tool newTool)
        {
            //if circuit is an ellipse, convert to spline so it can be exploded
            if (entities.Count == 1 && entities[0].EntityType == CircuitEntityType.Ellipse)
                ArcToSpline();

            Circuits circuits = new Circuits();
            foreach (CircuitEntity entity in entities)
            {
                Circuit cir = new Circuit(newTool, 0);
                cir.Entities.Add(entity);
                circuits.Add(cir);
            }
            return circuits;
        }


        public bool ContainsEntity(CircuitEntityType entityType)
        {
            foreach (CircuitEntity c in entities)
            {
                if (c.EntityType == entityType)
                {
                    return true;
                }
            }

            return false;

        }


        /// <summary>
        /// Returns whether the circuit contains only entities of the input type, or the start type which is always allowed
        /// </summary>
        public bool ContainsOnlyEntity(CircuitEntityType entityType)
        {
            foreach (CircuitEntity c in entities)
            {
                if (c.EntityType != entityType && c.EntityType != CircuitEntityType.Start)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True when both circuits have the same entity count and each entity of the other circuit
        /// finds one here of the same type and point count whose points match within tolerance,
        /// each point either at the same index or at the mirrored index, so a reversed copy also
        /// matches. One entity here may satisfy several of the other's entities.
        /// </summary>
        public bool IsOverlapping(Circuit circuit, double tolerance)
        {
            if (circuit.Entities.Count != entities.Count) return false;
            int finds = 0;
            foreach (CircuitEntity ent1 in circuit.Entities)
            {
                foreach (CircuitEntity ent2 in entities)
                {
                    if (ent1.EntityType == ent2.EntityType && ent1.AllPoints.Length == ent2.AllPoints.Length)
                    {
                        bool pointsMatch = true;
                        for (int i = 0; i < ent1.AllPoints.Length; i++)
                        {
                            if (!(ent1.AllPoints[i].IsEqual(ent2.AllPoints[i], tolerance)) && !(ent1.AllPoints[i].IsEqual(ent2.AllPoints[(ent1.AllPoints.Length - i) - 1], tolerance)))
                            {
                                pointsMatch = false;
                                break;
                            }
                        }
                        if (pointsMatch)
                        {
                            finds++;
                            break;
                        }
                    }
                }
            }
            return (finds == circuit.Entities.Count);
        }

        /// <summary>
        /// Leaves the start alone when the joint from the last entity to the first is already a
        /// corner; otherwise starts at the entity after the first corner found, through SetStart,
        /// which reverses an open circuit instead of rotating it.
        /// </summary>
        public void OptimizeStartPoint(double tangifyThreshold)
        {
            if (CornerFound(entities, entities.Count - 1, 0, tangifyThreshold))
                return;

            for (int i = 0; i < entities.Count - 1; i++)
                if (CornerFound(entities, i, i + 1, tangifyThreshold))
                {
                    SetStart(entities[i + 1].Start);
                    return;
                }
        }

        /// <summary>
        /// A corner needs the sign of the X or Y chord component to flip between the two entities,
        /// with the components differing by more than 0.01, and an angle change above twice the
        /// threshold in degrees: threshold 10 requires more than 20 degrees, about 0.349 rad.
        /// </summary>
        private bool CornerFound(List<CircuitEntity> list, int index1, int index2, double tangifyThreshold)
        {
            if (index1 < 0 || index1 > list.Count - 1 || index2 < 0 || index2 > list.Count - 1) return false;
            double deltaX1 = list[index1].End.X - list[index1].Start.X;
            double deltaY1 = list[index1].End.Y - list[index1].Start.Y;
            double deltaX2 = list[index2].End.X - list[index2].Start.X;
            double deltaY2 = list[index2].End.Y - list[index2].Start.Y;

            bool deltaXchanged = (Math.Abs(deltaX1 - deltaX2) > .01 && ((deltaX1 >= 0 && deltaX2 < 0) || (deltaX2 >= 0 && deltaX1 < 0)));
            bool deltaYchanged = (Math.Abs(deltaY1 - deltaY2) > .01 && ((deltaY1 >= 0 && deltaY2 < 0) || (deltaY2 >= 0 && deltaY1 < 0)));

            double angleChange = GetAngleChange(list[index1], list[index2]);

            return (deltaXchanged || deltaYchanged) && angleChange * 180 > (2 * tangifyThreshold * Math.PI);
        }

        private double GetAngleChange(CircuitEntity entity1, CircuitEntity entity2)
        {

            // An entity whose start and end angles are both zero is taken as having no angles, and
            // -1 is returned, which never passes the corner test.
            if ((entity1.StartAngle == 0 && entity1.EndAngle == 0) || (entity2.StartAngle == 0 && entity2.EndAngle == 0)) return -1;

            double a1, a2;
            // If entity1 ends where entity2 starts (within 0.05) the joint is entity1's end to
            // entity2's start, otherwise the reverse joint is used; angles of differing sign are
            // both moved into 0..2π first, so 170 and -170 degrees become 170 and 190, a change of
            // 20.
            if (entity1.End.IsEqual(entity2.Start, .05))
            {
                if (Math.Sign(entity2.StartAngle) == Math.Sign(entity1.EndAngle))
                {
                    a1 = entity2.StartAngle;
                    a2 = entity1.EndAngle;
                }
                else
                {
                    a1 = entity2.StartAngle >= 0 ? entity2.StartAngle : 2 * Math.PI + entity2.StartAngle;
                    a2 = entity1.EndAngle >= 0 ? entity1.EndAngle : 2 * Math.PI + entity1.EndAngle;
                }
            }
            else
            {
                if (Math.Sign(entity1.StartAngle) == Math.Sign(entity2.EndAngle))
                {
                    a1 = entity1.StartAngle;
                    a2 = entity2.EndAngle;
                }
                else
                {
                    a1 = entity1.StartAngle >= 0 ? entity1.StartAngle : 2 * Math.PI + entity1.StartAngle;
                    a2 = entity2.EndAngle >= 0 ? entity2.EndAngle : 2 * Math.PI + entity2.EndAngle;
                }

            }
            return Math.Abs(a2 - a1);
        }

        /// <summary>
        /// Drops a leading Start marker, then repeats micro-spline merging and axis-aligned
        /// flattening, without unit scaling, until a round leaves the entity count unchanged. It
        /// ends with a final merge pass at half the average length and a merge of near-collinear
        /// lines; the list must be non-empty.
        /// </summary>
        public void OptimizeSplines(System.Drawing.RectangleF bounds)
        {
            //remove first entity if it is a start entity
            if (entities[0].EntityType == CircuitEntityType.Start)
                entities.RemoveAt(0);

            bool done = false;
            int oldCount;
            while (!done)
            {
                oldCount = entities.Count;
                MergeMicroSplines();
                FlatSplinesToLines(false);
                done = entities.Count == oldCount;
            }

            MergeMicroSplinesFinal();
            MergeColinearLines();
        }

        /// <summary>
        /// Lines in the run are first rewritten in the given list as splines with both handles at
        /// the line's midpoint. A single entry is just finished and returned; otherwise one cubic
        /// runs from the first start to the last end, with handles at the points one third and two
        /// thirds along the run's length.
        /// </summary>
        private Spline MergeSplines(List<CircuitEntity> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].EntityType == CircuitEntityType.Line)
                {
                    Spline line = new Spline();
                    Line tempLine = list[i] as Line;
                    line.Start = tempLine.Start;
                    line.AddPoint(tempLine.Mid);
                    line.AddPoint(tempLine.Mid);
                    line.AddPoint(tempLine.End);
                    list[i] = line;
                }
            }

            if (list.Count == 1)
            {
                Spline spline = list[0] as Spline;
                spline.Finish();
                return spline;
            }

            PointD mid1, mid2;
            FindSplineMidPoints(list, out mid1, out mid2);
            Spline newSpline = new Spline();
            newSpline.Start = list[0].Start;
            newSpline.AddPoint(mid1);
            newSpline.AddPoint(mid2);
            newSpline.AddPoint(list.Last().End);
            newSpline.Finish();

            // For a spline longer than 0.25 with positive SweepSum, each handle is also written to
            // MidPoints and passed to Recalc.
            if(newSpline.LengthApprox > .25 && newSpline.SweepSum > 0)
            {
                newSpline.MidPoints[0] = newSpline.Points[0];
                newSpline.Recalc(newSpline.Points[0]);
                newSpline.MidPoints[1] = newSpline.Points[1];
                newSpline.Recalc(newSpline.Points[1]);
            }

            return newSpline;
        }

        /// <summary>
        /// Walks the cumulative length to the spline holding one third, then two thirds, of the
        /// total, turns the leftover distance into a local t by linear proportion, adds the shift
        /// and samples the point. Two splines of length 3 give t = 0.667 in the first and t = 0.333
        /// in the second; a point never reached stays PointD.Empty.
        /// </summary>
        private void FindSplineMidPoints(List<CircuitEntity> splines, out PointD p1, out PointD p2)
        {

            p1 = PointD.Empty;
            p2 = PointD.Empty;

            double totalLength = GetSplineTotalLength(splines);
            double shiftFactor = GetMidPointShift(splines, totalLength);

            double sumDist = 0;
            double t = 0;
            bool found1 = false;

            foreach (Spline spline in splines)
            {
                sumDist += spline.LengthApprox;
                if (sumDist > totalLength / 3 && !found1)
                {
                    t = (totalLength / 3 - sumDist + spline.LengthApprox) / spline.LengthApprox;
                    t += shiftFactor;
                    p1 = new PointD(spline.XofT(t), spline.YofT(t));
                    found1 = true;

                }
                if (sumDist > (2 * totalLength) / 3)
                {
                    t = ((2 * totalLength) / 3 - sumDist + spline.LengthApprox) / spline.LengthApprox;
                    t += shiftFactor;
                    p2 = new PointD(spline.XofT(t), spline.YofT(t));
                    break;
                }
            }
        }

        /// <summary>
        /// Sums LengthApprox of splines only, finishing any spline whose length is still zero.
        /// </summary>
        private double GetSplineTotalLength(List<CircuitEntity> list)
        {
            double dist = 0;
            Spline s;
            
            foreach (CircuitEntity entity in list)
            {
                if (entity.EntityType == CircuitEntityType.Spline)
                {
                    s = entity as Spline;
                    if (s.LengthApprox == 0) s.Finish();
                    dist += s.LengthApprox;
                }
            }
            return dist;
        }

        private int GetSplineCount(List<CircuitEntity> list)
        {
            int count = 0;
            foreach (CircuitEntity entity in list)
            {
                if (entity.EntityType == CircuitEntityType.Spline) count++;
            }

            return count;
        }

        /// <summary>
        /// Counts splines longer than average in the first half of the length (largeDrift) and in
        /// the second half (smallDrift). When both are present the shift is the smaller count over
        /// the larger, divided by the spline count, negative when the first half has more: counts 2
        /// and 1 over 4 splines give -0.125; otherwise the shift is 0.
        /// </summary>
        private double GetMidPointShift(List<CircuitEntity> splines, double totalLength)
        {
            double avgSize = totalLength / splines.Count;
            double totalTemp = 0;
            double largeDrift = 0;
            double smallDrift = 0;

            foreach (Spline spline in splines)
            {
                totalTemp += spline.LengthApprox;
                if (totalTemp < totalLength / 2)
                {
                    if (spline.LengthApprox > avgSize) largeDrift++;
                }
                else if (spline.LengthApprox > avgSize) smallDrift++;
            }

            if (largeDrift > 0 && smallDrift > 0)
            {
                return (largeDrift > smallDrift ? -1.0 * (smallDrift / largeDrift) / splines.Count : (largeDrift / smallDrift) / splines.Count);
            }
            return 0;
        }

        /// <summary>
        /// Walks backwards collecting a run of splines shorter than the average that keep the same
        /// chord direction and dominant axis as their predecessor, and replaces a run of two or
        /// more with one merged spline. A single short spline is merged with the spline before it,
        /// and any other spline reached is finished again.
        /// </summary>
        private void MergeMicroSplines()
        {
            double avgSize = GetAverageSplineSize(entities);
            List<CircuitEntity> list = new List<CircuitEntity>();
            int i = entities.Count - 1;
            while (i > 0)
            {
                while (i > 0 && (IsMicroSpline(entities[i], avgSize)))
                {
                    if (!DirectionChanged(entities, i, i - 1) && !TrendChanged(entities, i, i - 1))
                    {
                        list.Insert(0, entities[i--]);
                    }
                    else
                        break;
                }

                // After the inner loop i points at the entity before the run, so the merged spline
                // goes in at i + 1: with C and D short in [A, B, C, D], the run [C, D] becomes one
                // spline at index 2.
                if (list.Count > 1)
                {
                    foreach (CircuitEntity entity in list)
                        entities.Remove(entity);
                    entities.Insert(i + 1, MergeSplines(list));
                }
                else if (entities[i].EntityType == CircuitEntityType.Spline)
                {
                    if (list.Count == 1)
                    {
                        list.Insert(0, entities[i]);
                        foreach (CircuitEntity entity in list)
                            entities.Remove(entity);
                        entities.Insert(i, MergeSplines(list));
                    }
                    else
                    {
                        (entities[i] as Spline).Finish();
                    }
                }
                list.Clear();
                i--;
            }
        }

        /// <summary>
        /// Uses half the average spline length. Each short spline is merged with the following
        /// entity when the chord direction does not change, else with the preceding one, wrapping
        /// around the ends; splines left unmerged are finished again.
        /// </summary>
        private void MergeMicroSplinesFinal()
        {
            //half avg spline size to account for unstable sizes
            double avgSize = GetAverageSplineSize(entities) / 2.0;
            List<CircuitEntity> list = new List<CircuitEntity>();
            for (int i = 0; i < entities.Count; i++)
            {
                int index = -1;
                if (IsMicroSpline(entities[i], avgSize))
                {
                    list.Add(entities[i]);
                    int next = (i < entities.Count - 1 ? i + 1 : 0), prev = (i > 0 ? i - 1 : entities.Count - 1);
                    if (!DirectionChanged(entities, i, next))
                    {
                        list.Add(entities[next]);
                        // The post-decrement supplies the removed spline's index for the insert
                        // while stepping i back, so the merged spline is examined again; when the
                        // next entity wrapped to 0, the merged spline goes in at 0.
                        index = next <= 0 ? 0 : i--;
                        foreach (CircuitEntity entity in list)
                            entities.Remove(entity);
                        entities.Insert(index, MergeSplines(list));

                    }
                    else if (!DirectionChanged(entities, i, prev))
                    {
                        list.Insert(0, entities[prev]);
                        index = prev >= entities.Count - 1 ? 0 : --i;
                        foreach (CircuitEntity entity in list)
                            entities.Remove(entity);
                        entities.Insert(index, MergeSplines(list));
                    }

                }
                if (index == -1 && entities[i].EntityType == CircuitEntityType.Spline)
                    (entities[i] as Spline).Finish();
                list.Clear();
            }
        }

        /// <summary>
        /// Walks backwards so removals do not shift unvisited entries; neighbouring lines whose
        /// start angles differ by at most 1 degree are joined, the earlier one extended to the
        /// later one's end.
        /// </summary>
        private void MergeColinearLines()
        {
            double threshold;

            foreach (CircuitEntity entity in entities)
                if (entity.EntityType == CircuitEntityType.Line)
                    (entity as Line).SetAngles();

            threshold = (1 * Math.PI / 180);
            for (int i = entities.Count - 1; i > 0; i--)
            {
                if (entities[i].EntityType == CircuitEntityType.Line && entities[i - 1].EntityType == CircuitEntityType.Line)
                {
                    if (Math.Abs(entities[i - 1].StartAngle - entities[i].StartAngle) <= threshold)
                    {
                        entities[i - 1].End = entities[i].End;
                        entities.RemoveAt(i);
                    }
                }
            }

        }

        /// <summary>
        /// Average spline length over the whole entity list; with no splines it is 0/0, which is
        /// NaN, so IsMicroSpline then finds nothing.
        /// </summary>
        private double GetAverageSplineSize(List<CircuitEntity> list)
        {
            double totalSize = GetSplineTotalLength(entities);
            int splineCount = GetSplineCount(entities);
            return totalSize / splineCount;
        }

        /// <summary>
        /// Only splines can qualify.
        /// </summary>
        private bool IsMicroSpline(CircuitEntity entity, double size)
        {
            if(entity.EntityType != CircuitEntityType.Spline) return false;
            return (entity as Spline).LengthApprox < size;
        }

        /// <summary>
        /// Compares the chords (end minus start) of two entities: a sign flip in X or Y counts only
        /// when both components exceed 0.005 in size and differ by more than 0.01, so chords (1,
        /// 0.2) and (-1, 0.3) flip in X. Out-of-range indices and Start markers give false.
        /// </summary>
        private bool DirectionChanged(List<CircuitEntity> list, int index1, int index2)
        {
            if (index1 < 0 || index1 > list.Count - 1 || list[index1].EntityType == CircuitEntityType.Start 
                || index2 < 0 || index2 > list.Count - 1 || list[index2].EntityType == CircuitEntityType.Start) return false;
            double deltaX1 = list[index1].End.X - list[index1].Start.X;
            double deltaY1 = list[index1].End.Y - list[index1].Start.Y;
            double deltaX2 = list[index2].End.X - list[index2].Start.X;
            double deltaY2 = list[index2].End.Y - list[index2].Start.Y;

            bool deltaXchanged = (Math.Abs(deltaX1) > .005 && Math.Abs(deltaX2) > .005 && Math.Abs(deltaX1 - deltaX2) > .01 && ((deltaX1 >= 0 && deltaX2 < 0) || (deltaX2 >= 0 && deltaX1 < 0)));
            bool deltaYchanged = (Math.Abs(deltaY1) > .005 && Math.Abs(deltaY2) > .005 && Math.Abs(deltaY1 - deltaY2) > .01 && ((deltaY1 >= 0 && deltaY2 < 0) || (deltaY2 >= 0 && deltaY1 < 0)));

            return deltaXchanged || deltaYchanged;
        }

        /// <summary>
        /// Determines whether the spline's height or width becomes larger than it's width or height, (sign change of height-width on the rect defined by end points of the spline)
        /// </summary>
        private bool TrendChanged(List<CircuitEntity> list, int index1, int index2)
        {
            // Chords (3,1) then (1,2) switch dominant axis and give true; equal components never
            // count as a switch.
            if (index1 < 0 || index1 > list.Count - 1 || list[index1].EntityType == CircuitEntityType.Start ||
                index2 < 0 || index2 > list.Count - 1 || list[index2].EntityType == CircuitEntityType.Start) return false;
            double deltaX1 = Math.Abs(list[index1].End.X - list[index1].Start.X);
            double deltaY1 = Math.Abs(list[index1].End.Y - list[index1].Start.Y);
            double deltaX2 = Math.Abs(list[index2].End.X - list[index2].Start.X);
            double deltaY2 = Math.Abs(list[index2].End.Y - list[index2].Start.Y);

            return (deltaX1 > deltaY1 && deltaX2 < deltaY2) || (deltaX1 < deltaY1 && deltaX2 > deltaY2);
        }
    }
}
