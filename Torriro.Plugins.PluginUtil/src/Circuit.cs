/*
 * Builds a 2-D outline as an ordered list of circuit entities (start marker, lines, circular and
 * elliptical arcs, ellipses, cubic splines) and mirrors each drawable piece into a GDI+
 * GraphicsPath for display. The Path* methods share one current point, lastPoint, which each reads
 * as its start and most advance to their end, so they must be called in drawing order after
 * PathStart. Later passes rewrite the entity list in place: ArcToSpline turns arcs and ellipses
 * into Bézier splines, UpSplines, DownSplines, FlatSplinesToLines and SplineSplit reshape splines,
 * and SetClockwise fixes the traversal direction. These passes change only the entities, not the
 * GraphicsPath.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using Torriro.Plugins;

namespace Torriro.Plugins.PluginUtil
{
    public class Circuit
    {
        /// <summary>
        /// Scalar function of a spline parameter, passed to ZeroApprox so the same bisection step
        /// can search for zeros of either S.Curve or S.DCurve.
        /// </summary>
        private delegate double ZAFunc(double value);

        #region Private Members

        /// <summary>
        /// End point of the last piece added; each Path* method starts its geometry here. It stays
        /// at the origin until PathStart or the copy constructor sets it.
        /// </summary>
        private PointD lastPoint = new PointD(0, 0);
        /// <summary>
        /// Geometry model in drawing order; the transform passes insert and remove items here while
        /// they iterate by index.
        /// </summary>
        private List<CircuitEntity> entities;
        private Tool tool;
        private int layer;
        /// <summary>
        /// Drawable mirror of the pieces added through the Path* methods; later edits to entities
        /// do not reach it.
        /// </summary>
        private GraphicsPath path;

        #endregion

        #region Constructors

        /// <summary>
        /// Starts an empty outline; lastPoint stays at (0,0) until PathStart is called.
        /// </summary>
        public Circuit(Tool tool, int layerNum)
        {
            this.tool = tool;
            this.layer = layerNum;
            this.entities = new List<CircuitEntity>();
            this.path = new GraphicsPath();
        }

        /// <summary>
        /// Makes a copy by replaying each source entity through the Path* methods, so the new
        /// entity objects and the GraphicsPath are rebuilt from the geometry.
        /// </summary>
        public Circuit(Circuit circuit)
        {
            this.tool = circuit.tool;
            this.layer = circuit.layer;
            this.entities = new List<CircuitEntity>();
            this.path = new GraphicsPath();
            if (circuit.entities.Count == 0)
                return;
            // Without a leading Start entity the replay would begin at (0,0); seeding lastPoint
            // with the first entity's Start keeps the first segment anchored where it was.
            if (circuit.entities[0].EntityType != CircuitEntityType.Start)
                this.lastPoint = circuit.entities[0].Start;
            foreach (CircuitEntity entity in circuit.entities)
            {
                // Entity types not listed are skipped. Arcs replay from Points[0] and Points[1],
                // with the running lastPoint as the third defining point; elliptical arcs replay
                // from semi-axes and parameter range; ellipses replay from center and semi-axes.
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
            // Figures are closed only when the path's final point equals its first exactly; an
            // empty path or an open chain is left as it is.
            if (this.path.PointCount <= 0 || this.path.PathPoints[this.path.PathPoints.Length - 1] != this.path.PathPoints[0])
                return;
            this.path.CloseAllFigures();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the live list, so edits by callers change this circuit directly.
        /// </summary>
        public List<CircuitEntity> Entities
        {
            get { return this.entities; }
        }

        /// <summary>
        /// Null when the list is empty.
        /// </summary>
        public CircuitEntity LastEntity
        {
            get
            {
                if (this.entities.Count > 0)
                    return this.entities[this.entities.Count - 1];
                return null;
            }
        }

        public Tool Tool
        {
            get { return this.tool; }
            set { this.tool = value; }
        }

        public int Layer
        {
            get { return this.layer; }
            set { this.layer = value; }
        }

        public GraphicsPath Path
        {
            get { return this.path; }
            set { this.path = value; }
        }

        /// <summary>
        /// Tests whether the chain of entities returns to its start, with endpoints matching within
        /// 0.005.
        /// </summary>
        public bool Closed
        {
            get
            {
                if (this.entities.Count == 0)
                    return false;
                double dist = 0.005;
                // A leading Start marker has no extent, so it is skipped and end counts only the
                // drawable entities; e.g. [Start, Line, Arc] gives start 1 and end 2.
                int start = this.entities[0].EntityType == CircuitEntityType.Start ? 1 : 0;
                int end = this.entities[0].EntityType == CircuitEntityType.Start ? this.entities.Count - 1 : this.entities.Count;
                if (end > 2)
                {
                    // Forward chain: the first start meets the last end, and each entity's End
                    // meets the next entity's Start.
                    if (this.entities[start].Start.IsEqual(this.entities.Last().End, dist))
                    {
                        for (int i = start; i < this.entities.Count - 1; i++)
                        {
                            if (!this.entities[i].End.IsEqual(this.entities[i + 1].Start, dist))
                                return false;
                        }
                        return true;
                    }
                    else if (this.entities[start].End.IsEqual(this.entities.Last().Start, dist))
                    {
                        // Backward chain: walking down from the last entity, each entity's End
                        // must meet its predecessor's Start.
                        for (int i = this.entities.Count - 1; i > start; i--)
                        {
                            if (!this.entities[i].End.IsEqual(this.entities[i - 1].Start, dist))
                                return false;
                        }
                        return true;
                    }
                    return false;
                }
                else if (end == 2)
                {
                    // Two entities, such as a pair of arcs, close only when both endpoint pairs
                    // match, in either pairing.
                    if (this.entities[start].Start.IsEqual(this.entities.Last().End, dist))
                        return this.entities[start].End.IsEqual(this.entities.Last().Start, dist);
                    else if (this.entities[start].End.IsEqual(this.entities.Last().Start, dist))
                        return this.entities[start].Start.IsEqual(this.entities.Last().End, dist);
                    return false;
                }
                else if (end == 1)
                {
                    // A lone entity counts as closed only when it is a full Ellipse; with no
                    // drawable entity the result is false.
                    return this.entities[start].EntityType == CircuitEntityType.Ellipse;
                }
                return false;
            }
        }

        public PointD LastPoint
        {
            get { return this.lastPoint; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Begins a new figure by moving the current point and recording a Start marker; it draws
        /// nothing.
        /// </summary>
        public void PathStart(PointD point)
        {
            this.lastPoint = point;
            this.entities.Add(new Start(this.lastPoint));
        }

        /// <summary>
        /// Zero-length moves (exact coordinate equality) are dropped. The path gets
        /// single-precision coordinates, while the Line entity keeps the double values and has its
        /// Start set to the previous current point.
        /// </summary>
        public void PathLine(PointD point)
        {
            if (this.lastPoint.X == point.X && this.lastPoint.Y == point.Y)
                return;
            this.path.AddLine(new System.Drawing.PointF(Convert.ToSingle(this.lastPoint.X), Convert.ToSingle(this.lastPoint.Y)),
                new System.Drawing.PointF(Convert.ToSingle(point.X), Convert.ToSingle(point.Y)));
            this.entities.Add(new Line(point));
            this.entities[this.entities.Count - 1].Start = this.lastPoint;
            this.lastPoint = point;
        }

        /// <summary>
        /// Adds a circular arc defined by three points: the current point, point1 and the end
        /// point2. Center, start angle and sweep come from MathUtil in radians and are converted to
        /// degrees for GraphicsPath.AddArc, whose bounding square has its corner at the center
        /// minus r on each axis and side 2r.
        /// </summary>
        public void PathArc(PointD point1, PointD point2)
        {
            // Both points at the origin is treated as an empty arc, so nothing is recorded.
            if (point1.X == 0 && point1.Y == 0 && point2.X == 0 && point2.Y == 0)
                return;
            this.entities.Add(new Arc(this.lastPoint, point1, point2));
            PointD cen = MathUtil.ComputeCenter(this.lastPoint, point1, point2);
            MathUtil.CalcCircularArcAngles(this.lastPoint, point1, point2, cen, out double start_angle, out double sweep_angle);
            start_angle = MathUtil.RadiansToDegrees(start_angle);
            sweep_angle = MathUtil.RadiansToDegrees(sweep_angle);
            double r = MathUtil.ComputeRadius(this.lastPoint, cen);
            double x1 = cen.X - r;
            double y1 = cen.Y - r;
            // A degenerate result (zero radius and zero angles) leaves the Arc entity in the list
            // but adds nothing to the path and keeps lastPoint where it was.
            if (r == 0 && start_angle == 0 && sweep_angle == 0)
                return;
            path.AddArc(
                Convert.ToSingle(x1),
                Convert.ToSingle(y1),
                Convert.ToSingle(r * 2.0),
                Convert.ToSingle(r * 2.0),
                Convert.ToSingle(start_angle),
                Convert.ToSingle(sweep_angle));
            this.lastPoint = point2;
        }

        /// <summary>
        /// Adds an axis-aligned elliptical arc: point1 carries the semi-axes (a, b) and point2 the
        /// start and end parameters (t0, t1) in radians. The center is solved from the current
        /// point lying at t0, as current − (a·cos t0, b·sin t0), and the current point then moves
        /// to the point at t1. E.g. current (5,0), a=5, b=3, t0=0, t1=π/2 gives center (0,0) and a
        /// new current point near (0,3), up to single-precision rounding of sine and cosine.
        /// </summary>
        public void PathEllipArc(PointD point1, PointD point2)
        {
            this.entities.Add(new EllipticalArc(this.lastPoint, point1.X, point1.Y, point2.X, point2.Y));
            float sin, cos;
            sin = Convert.ToSingle(Math.Sin(point2.X));
            cos = Convert.ToSingle(Math.Cos(point2.X));
            PointD cen = new PointD((this.lastPoint.X - (cos * point1.X)), this.lastPoint.Y - (sin * point1.Y));
            sin = Convert.ToSingle(Math.Sin(point2.Y));
            cos = Convert.ToSingle(Math.Cos(point2.Y));
            this.lastPoint = new PointD(cen.X + (cos * point1.X), cen.Y + (sin * point1.Y));
            // Before AddArc, each parameter t is turned into the polar angle of its ellipse point,
            // atan2(b·sin t, a·cos t). The magnitude is kept and the sign of t restored. E.g. a=2,
            // b=1, t=π/4 gives atan2(0.707, 1.414) ≈ 0.4636 rad.
            if (point2.X < 0)
            {
                point2.X = -Convert.ToSingle(Math.Abs(Math.Atan2(Math.Sin(point2.X) * point1.Y, Math.Cos(point2.X) * point1.X)));
            }
            else
            {
                point2.X = Convert.ToSingle(Math.Abs(Math.Atan2(Math.Sin(point2.X) * point1.Y, Math.Cos(point2.X) * point1.X)));
            }
            // End parameters below −π lie past a half turn, so 2π is subtracted from the converted
            // magnitude; with a=b, t = −3π/2 gives π/2 − 2π = −3π/2.
            if (point2.Y < -Math.PI)
            {
                point2.Y = Convert.ToSingle(Math.Abs(Math.Atan2(Math.Sin(point2.Y) * point1.Y, Math.Cos(point2.Y) * point1.X))) - 2 * Convert.ToSingle(Math.PI);
            }
            else if (point2.Y < 0)
            {
                point2.Y = -Convert.ToSingle(Math.Abs(Math.Atan2(Math.Sin(point2.Y) * point1.Y, Math.Cos(point2.Y) * point1.X)));
            }
            else
            {
                point2.Y = Convert.ToSingle(Math.Abs(Math.Atan2(Math.Sin(point2.Y) * point1.Y, Math.Cos(point2.Y) * point1.X)));
            }
            // Any exception from AddArc is swallowed, so the entity and the new current point
            // stand even when the path gets no arc.
            try
            {
                path.AddArc(
                    Convert.ToSingle(cen.X - point1.X),
                    Convert.ToSingle(cen.Y - point1.Y),
                    Convert.ToSingle(point1.X * 2.0),
                    Convert.ToSingle(point1.Y * 2.0),
                    Convert.ToSingle(MathUtil.RadiansToDegrees(point2.X)),
                    Convert.ToSingle(MathUtil.RadiansToDegrees(point2.Y - point2.X)));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Four-number form of the elliptical arc call (semi-axes, then parameter range); the copy
        /// constructor replays elliptical arcs through it.
        /// </summary>
        public void PathEllipArc(double a, double b, double startT, double endT)
        {
            PathEllipArc(new PointD(a, b), new PointD(startT, endT));
        }

        /// <summary>
        /// Adds a full axis-aligned ellipse with center dp1 and semi-axes dp2. Its bounding box
        /// starts at the center minus the semi-axes and measures 2a by 2b. The current point does
        /// not move.
        /// </summary>
        public void PathEllipse(PointD dp1, PointD dp2)
        {
            this.entities.Add(new Ellipse(dp1, dp2.X, dp2.Y));
            float x = Framework.ToFloat((dp1.X - dp2.X));
            float y = Framework.ToFloat((dp1.Y - dp2.Y));
            float w = Framework.ToFloat((dp2.X * 2d));
            float h = Framework.ToFloat((dp2.Y * 2d));
            path.AddEllipse(x, y, w, h);
        }

        /// <summary>
        /// Appends cubic Bézier segments that start at the current point; points holds the control
        /// points and end of each segment, three per segment. A null array or one with fewer than
        /// two points is ignored.
        /// </summary>
        public void PathSpline(PointD[] points)
        {
            if (points == null || points.Length < 2)
                return;
            // Two points are read as a quadratic control Q and end P2, raised to a cubic with
            // controls (P0+2Q)/3 and (P2+2Q)/3. E.g. current (0,0), Q (3,3) and end (6,0) give
            // controls (2,2) and (4,2).
            if (points.Length == 2)
            {
                PointD[] newPoints = new PointD[3];
                newPoints[0].X = (this.lastPoint.X + 2 * points[0].X) / 3;
                newPoints[0].Y = (this.lastPoint.Y + 2 * points[0].Y) / 3;
                newPoints[1].X = (points[1].X + 2 * points[0].X) / 3;
                newPoints[1].Y = (points[1].Y + 2 * points[0].Y) / 3;
                newPoints[2] = points[1];
                points = newPoints;
            }
            // The Spline entity starts at the current point and stores every supplied point,
            // including the end.
            this.entities.Add(new Spline());
            this.entities[this.entities.Count - 1].Start = this.lastPoint;
            for (int i = 0; i < points.Length; i++)
                this.entities[this.entities.Count - 1].AddPoint(points[i]);
            // AddBeziers receives the current point followed by the three-per-segment points. The
            // finally block moves the current point to the last point even if AddBeziers throws,
            // and the exception still propagates.
            try
            {
                System.Drawing.PointF[] path_points = new System.Drawing.PointF[points.Length + 1];
                for (int i = 1; i < path_points.Length; i++)
                    path_points[i] = points[i - 1].ToPointF();
                path_points[0] = this.lastPoint.ToPointF();
                this.path.AddBeziers(path_points);
            }
            finally
            {
                this.lastPoint = points[points.Length - 1];
            }
        }

        /// <summary>
        /// Replaces every Arc, EllipticalArc and Ellipse in the entity list with cubic Spline
        /// entities. The pieces are inserted where the source entity stood, and the source is then
        /// removed; the GraphicsPath is not updated.
        /// </summary>
        public void ArcToSpline()
        {
            {
                for (int i = 0; i < entities.Count; i++)
                {
                    CircuitEntity e = entities[i];
                    if (e.EntityType == CircuitEntityType.Arc)
                    {
                        Arc a = (Arc)e;
                        a.Finish();
                        // One Bézier piece per quarter turn of sweep, with 0.03 slack so a sweep a
                        // little over π/2 still takes a single piece. A sweep of π gives
                        // ceil(1.97)=2, and 3π/2 gives ceil(2.97)=3.
                        int n = Framework.ToInt(Math.Ceiling((2.0 * Math.Abs(a.Sweep)) / Math.PI - 0.03));
                        if (n == 0) n = 1;
                        PointD start = a.Start;
                        for (int j = 0; j < n; j++)
                        {
                            Spline S = new Spline();
                            S.Start = start;
                            // Handle length for this piece is the radius times MathUtil.Kappa of
                            // the piece's absolute sweep. The first control sits h from the piece
                            // start along the direction at angle, rounded to 4 decimals.
                            double h = a.Radius * MathUtil.Kappa(Math.Abs(a.Sweep) / n);
                            double angle = a.StartAngle + (a.Sweep / n) * j;
                            double ang = angle;
                            double s = Math.Sin(angle), c = Math.Cos(angle);
                            PointD cp = new PointD(Math.Round(start.X + h * c, 4), Math.Round(start.Y + h * s, 4));
                            S.AddPoint(cp);
                            // The piece end comes from rotating the current start about the center
                            // by sweep/n, so each piece continues from the previous piece's
                            // rounded end.
                            angle = Math.Atan2(start.Y - a.Center.Y, start.X - a.Center.X) + a.Sweep / n;
                            s = Math.Sin(angle); c = Math.Cos(angle);
                            PointD ap = new PointD(Math.Round(a.Radius * c + a.Center.X, 4), Math.Round(a.Radius * s + a.Center.Y, 4));
                            angle = ang + a.Sweep / n;
                            s = Math.Sin(angle); c = Math.Cos(angle);
                            // The second control sits h back from the piece end, along the
                            // direction at ang + sweep/n.
                            cp = new PointD(Math.Round(ap.X - h * c, 4), Math.Round(ap.Y - h * s, 4));
                            S.AddPoint(cp);
                            S.AddPoint(ap);
                            S.Finish();
                            start = ap;
                            // Each piece goes in before e and i steps past it, so e stays at index
                            // i. After e is removed, i is decreased so the outer loop resumes just
                            // after the new pieces; e.g. an arc at index 2 with n=2 yields pieces
                            // at 2 and 3, and the scan continues at 4.
                            entities.Insert(i, S);
                            i++;
                        }
                        entities.Remove(e);
                        i = i - 1;
                    }
                    else if (e.EntityType == CircuitEntityType.EllipticalArc)
                    {
                        // Elliptical arcs are worked on the unit circle. The start, middle and end
                        // parameters give three unit-circle points, and an Arc through them
                        // supplies the start angle and sweep. Each computed point is then scaled
                        // by (A, B) and shifted by Center.
                        EllipticalArc a = (EllipticalArc)e;
                        double s = Math.Sin(a.StartT), c = Math.Cos(a.StartT);
                        PointD start = new PointD(c, s);
                        s = Math.Sin(((a.StartT + a.EndT) / 2.0)); c = Math.Cos(((a.StartT + a.EndT) / 2.0));
                        PointD m = new PointD(c, s);
                        s = Math.Sin(a.EndT); c = Math.Cos(a.EndT);
                        PointD end = new PointD(c, s);
                        Arc A = new Arc(start, m, end);
                        // As in the circular case, n is raised to at least 1.
                        int n = Framework.ToInt(Math.Ceiling((2 * Math.Abs(A.Sweep)) / Math.PI - 0.03));
                        if (n == 0) n = 1;
                        for (int j = 0; j < n; j++)
                        {
                            PointD tmp = start;
                            tmp.X *= a.A;
                            tmp.Y *= a.B;
                            tmp.X += a.Center.X;
                            tmp.Y += a.Center.Y;
                            Spline S = new Spline();
                            S.Start = tmp;
                            // The radius is 1 here, so the handle length is Kappa alone; the
                            // scaling to A and B is applied per point.
                            double h = MathUtil.Kappa(Math.Abs(A.Sweep) / n);
                            double angle = A.StartAngle + (A.Sweep / n) * j;
                            double ang = angle;
                            s = Math.Sin(angle); c = Math.Cos(angle);
                            tmp = new PointD(start.X + h * c, start.Y + h * s);
                            tmp.X *= a.A;
                            tmp.Y *= a.B;
                            tmp.X += a.Center.X;
                            tmp.Y += a.Center.Y;
                            S.AddPoint(tmp);
                            // The next unit-circle point is the current start's angle plus
                            // sweep/n; end_ keeps it unscaled to seed the next piece.
                            angle = Math.Atan2(start.Y, start.X) + A.Sweep / n;
                            s = Math.Sin(angle); c = Math.Cos(angle);
                            end = new PointD(c, s);
                            PointD end_ = end;
                            angle = ang + A.Sweep / n;
                            s = Math.Sin(angle); c = Math.Cos(angle);
                            tmp = new PointD(end.X - h * c, end.Y - h * s);
                            tmp.X *= a.A;
                            tmp.Y *= a.B;
                            tmp.X += a.Center.X;
                            tmp.Y += a.Center.Y;
                            S.AddPoint(tmp);
                            tmp = end;
                            tmp.X *= a.A;
                            tmp.Y *= a.B;
                            tmp.X += a.Center.X;
                            tmp.Y += a.Center.Y;
                            S.AddPoint(tmp);
                            S.Finish();
                            start = end_;
                            entities.Insert(i, S);
                            i++;
                        }
                        entities.Remove(e);
                        i = i - 1;
                    }
                    else if (e.EntityType == CircuitEntityType.Ellipse)
                    {
                        // A full ellipse becomes four cubic pieces. They run from the point at
                        // center minus B in Y, through center minus A in X, center plus B in Y and
                        // center plus A in X, and back to the start. The handles are 0.551915
                        // times the semi-axis along each side.
                        Ellipse ellipse = (Ellipse)e;
                        double args = 0.551915 * ellipse.A;
                        double argc = 0.551915 * ellipse.B;
                        PointD P1 = new PointD(0, 0);
                        P1.X = ellipse.Center.X;
                        P1.Y = ellipse.Center.Y - ellipse.B;
                        Spline S = new Spline();
                        S.Start = P1;
                        P1.X = ellipse.Center.X - args;
                        P1.Y = ellipse.Center.Y - ellipse.B;
                        S.AddPoint(P1);
                        P1.X = ellipse.Center.X - ellipse.A;
                        P1.Y = ellipse.Center.Y - argc;
                        S.AddPoint(P1);
                        P1.X = ellipse.Center.X - ellipse.A;
                        P1.Y = ellipse.Center.Y;
                        S.AddPoint(P1);
                        S.Finish();
                        // Insert(i++) keeps e just after the inserted pieces; after all four, e is
                        // removed and i stepped back as in the arc cases.
                        entities.Insert(i++, S);
                        S = new Spline();
                        S.Start = P1;
                        P1.X = ellipse.Center.X - ellipse.A;
                        P1.Y = ellipse.Center.Y + argc;
                        S.AddPoint(P1);
                        P1.X = ellipse.Center.X - args;
                        P1.Y = ellipse.Center.Y + ellipse.B;
                        S.AddPoint(P1);
                        P1.X = ellipse.Center.X;
                        P1.Y = ellipse.Center.Y + ellipse.B;
                        S.AddPoint(P1);
                        S.Finish();
                        entities.Insert(i++, S);
                        S = new Spline();
                        S.Start = P1;
                        P1.X = ellipse.Center.X + args;
                        P1.Y = ellipse.Center.Y + ellipse.B;
                        S.AddPoint(P1);
                        P1.X = ellipse.Center.X + ellipse.A;
                        P1.Y = ellipse.Center.Y + argc;
                        S.AddPoint(P1);
                        P1.X = ellipse.Center.X + ellipse.A;
                        P1.Y = ellipse.Center.Y;
                        S.AddPoint(P1);
                        S.Finish();
                        entities.Insert(i++, S);
                        S = new Spline();
                        S.Start = P1;
                        P1.X = ellipse.Center.X + ellipse.A;
                        P1.Y = ellipse.Center.Y - argc;
                        S.AddPoint(P1);
                        P1.X = ellipse.Center.X + args;
                        P1.Y = ellipse.Center.Y - ellipse.B;
                        S.AddPoint(P1);
                        P1.X = ellipse.Center.X;
                        P1.Y = ellipse.Center.Y - ellipse.B;
                        S.AddPoint(P1);
                        S.Finish();
                        entities.Insert(i++, S);
                        entities.Remove(e);
                        i = i - 1;
                    }
                }
            }
        }

        /// <summary>
        /// Uses a tolerance of 0.001.
        /// </summary>
        public void FlatSplinesToLines()
        {
            FlatSplinesToLines(true, 0.001);
        }

        /// <summary>
        /// Replaces a spline by a straight Line from Start to End when all its stored points share
        /// the start's X, or all share its Y, within diff. Other splines are left as they are. E.g.
        /// start (0,0) with points (0.0005,1), (0,2) and (0,3) becomes a vertical line.
        /// </summary>
        public void FlatSplinesToLines(bool convertUOM, double diff)
        {
            // Scale applied to diff; it stays 1 here, so the tolerance is diff itself.
            double convert_k = 1;
            int xEq = 0, yEq = 0;
            for (int i = 0; i < entities.Count; i++)
            {
                if (entities[i].EntityType == CircuitEntityType.Spline)
                {
                    xEq = 0;
                    yEq = 0;
                    for (int j = 0; j < entities[i].Points.Length; j++)
                    {
                        if (Math.Abs(entities[i].Start.X - entities[i].Points[j].X) < diff * convert_k)
                            xEq++;
                        if (Math.Abs(entities[i].Start.Y - entities[i].Points[j].Y) < diff * convert_k)
                            yEq++;
                    }
                    if (xEq == entities[i].Points.Length || yEq == entities[i].Points.Length)
                    {
                        Line n = new Line(entities[i].End);
                        n.Start = entities[i].Start;
                        n.SetAngles();
                        entities[i] = n;
                    }
                }
            }
        }

        /// <summary>
        /// Normalizes splines in place. A spline with three entries in AllPoints is raised to a
        /// cubic, and a spline whose SweepSum exceeds 1.6 is cut into n pieces inserted after it.
        /// </summary>
        public void UpSplines()
        {
            Spline S;
            PointD P2, P3;
            double T;
            int n;
            CircuitEntityIntersect I = new CircuitEntityIntersect();
            {
                for (int i = 0; i < entities.Count; i++)
                {
                    if (entities[i].EntityType == CircuitEntityType.Spline)
                    {
                        S = entities[i] as Spline;
                        // Appending End makes room for a second control. Points[0] and Points[1]
                        // are then overwritten with (A0+2A1)/3 and (A2+2A1)/3 from AllPoints, the
                        // same degree raising as in PathSpline.
                        if (S.AllPoints.Length == 3)
                        {
                            S.AddPoint(S.End);
                            P2.X = (S.AllPoints[0].X + 2 * S.AllPoints[1].X) / 3.0;
                            P2.Y = (S.AllPoints[0].Y + 2 * S.AllPoints[1].Y) / 3.0;

                            P3.X = (S.AllPoints[2].X + 2 * S.AllPoints[1].X) / 3.0;
                            P3.Y = (S.AllPoints[2].Y + 2 * S.AllPoints[1].Y) / 3.0;

                            S.Points[0] = P2;
                            S.Points[1] = P3;
                            S.Finish();
                        }
                        if (S.SweepSum > 1.6)
                        {
                            // This is the same piece count as in ArcToSpline; e.g. a SweepSum of
                            // 2.0 gives ceil(1.243)=2. Each pass cuts at T = 1/n, and S then
                            // refers to the piece inserted after it, so n=3 cuts at 1/3 and then
                            // at 1/2 of the next piece.
                            n = (int)Math.Ceiling(2.0 * Math.Abs(S.SweepSum) / Math.PI - 0.03);
                            while (n > 1)
                            {
                                T = 1.0 / n;
                                I.Coord = new PointD(S.XofT(T), S.YofT(T));
                                var P1 = S.Split(I, T);
                                if (P1 != null)
                                {
                                    entities.Insert(i + 1, P1);
                                    S = entities[i + 1] as Spline;
                                }
                                // i advances with each cut, so the outer loop does not revisit the
                                // inserted pieces.
                                n = n - 1; i++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes a control point that exactly equals its neighbouring end point, first at the
        /// front (AllPoints[0] == AllPoints[1]) and then at the back. When only two points remain,
        /// the spline is replaced by a straight Line from Start to End; otherwise it is finished
        /// again.
        /// </summary>
        public void DownSplines()
        {
            {
                for (int i = 0; i < entities.Count; i++)
                {
                    if (entities[i].EntityType == CircuitEntityType.Spline)
                    {
                        Spline S = entities[i] as Spline;
                        if (S.AllPoints[0] == S.AllPoints[1])
                        {
                            S.RemovePoint(0);
                            if (S.AllPoints.Count() == 2)
                            {
                                Line n = new Line(entities[i].End);
                                n.Start = entities[i].Start;
                                n.SetAngles();
                                entities[i] = n;
                            }
                            else
                                S.Finish();
                        }
                        if (S.AllPoints[S.AllPoints.Count() - 2] == S.AllPoints[S.AllPoints.Count() - 1])
                        {
                            S.RemovePoint(S.AllPoints.Count() - 2);
                            if (S.AllPoints.Count() == 2)
                            {
                                Line n = new Line(entities[i].End);
                                n.Start = entities[i].Start;
                                n.SetAngles();
                                entities[i] = n;
                            }
                            else
                                S.Finish();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits splines using S.Curve sampled at nine parameters 0, 1/8, …, 1. Cuts are made
        /// where Curve changes sign, and where a DCurve sign change marks a turning point whose
        /// Curve magnitude reaches |1/offset|. A second pass then trims the spline ends.
        /// </summary>
        public void SplineSplit(double offset)
        {
            double EPS = 1.0E-7;
            List<CircuitEntityIntersect> intersects = new List<CircuitEntityIntersect>();
            CircuitEntityIntersect I;
            Spline S, S1;
            double[] c = new double[9];
            double[] dc = new double[9];
            double[] t = new double[3];
            double[] f = new double[3];
            double T;
            bool found = false;
            for (int i = 0; i < entities.Count; i++)
            {
                if (i < 0)
                    i = 0;
                if (entities[i].EntityType == CircuitEntityType.Spline)
                {
                    S = entities[i] as Spline;
                    for (int j = 0; j <= 8; j++)
                    {
                        T = j / 8.0;
                        c[j] = S.Curve(T);
                    }
                    found = false;
                    for (int j = 0; j < 9; j++)
                    {
                        // A spline is processed only if some sample has the same sign as offset
                        // (zero counts as non-negative) or has |1/c| above |offset|; otherwise it
                        // is skipped whole.
                        if (offset < 0 == c[j] < 0)
                        {
                            found = true;
                            break;
                        }
                        else if (Math.Abs(1 / c[j]) > Math.Abs(offset))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        // Sign changes are sought only between samples 1 and 7, so crossings next
                        // to either end are not split. The test a < 0 == b > 0 holds for opposite
                        // signs and also whenever a ≥ 0 and b ≤ 0. EPS rules out pairs that are
                        // nearly equal.
                        for (int j = 1; j <= 6; j++)
                        {
                            if (c[j] < 0 == c[j + 1] > 0 && Math.Abs(c[j] - c[j + 1]) > EPS)
                            {
                                t[0] = j * 1.0 / 8.0;
                                f[0] = c[j];
                                t[2] = (j + 1) * 1.0 / 8.0;
                                f[2] = c[j + 1];
                                // Ten bisection steps start from the 1/8-wide bracket; the
                                // midpoint left in t[1] is taken as the crossing parameter.
                                for (int k = 0; k < 10; k++)
                                    ZeroApprox(t, f, (value) => S.Curve(value));
                                I = new CircuitEntityIntersect();
                                I.T1 = t[1];
                                I.Coord = new PointD(S.XofT(t[1]), S.YofT(t[1]));
                                intersects.Add(I);
                            }
                        }

                        for (int j = 0; j <= 8; j++)
                        {
                            T = j / 8.0;
                            dc[j] = S.DCurve(T);
                        }

                        // A DCurve sign change where Curve has the opposite sign to offset
                        // brackets a turning point. It becomes a cut only if Curve there has a
                        // magnitude of at least |1/offset|.
                        for (int j = 0; j <= 7; j++)
                        {
                            if (dc[j] < 0 == dc[j + 1] > 0)
                            {
                                if (c[j] < 0 != offset < 0)
                                {
                                    t[0] = j / 8.0;
                                    f[0] = dc[j];
                                    t[2] = (j + 1) / 8.0;
                                    f[2] = dc[j + 1];
                                    for (int k = 0; k < 10; k++)
                                        ZeroApprox(t, f, (value) => S.DCurve(value));
                                    f[1] = S.Curve(t[1]);
                                    if (Math.Abs(f[1]) < Math.Abs(1.0 / offset)) continue;
                                    I = new CircuitEntityIntersect();
                                    I.T1 = t[1];
                                    I.Coord = new PointD(S.XofT(t[1]), S.YofT(t[1]));
                                    intersects.Add(I);
                                }
                            }
                        }

                        if (intersects.Count == 0)
                            continue;

                        // Cuts are made from the lowest T1 upward, and S becomes the returned
                        // piece after each cut. The remaining parameters are rescaled to that
                        // piece with (T1 − T)/(1 − T); e.g. with cuts at 0.25 and 0.5, the second
                        // becomes (0.5−0.25)/0.75 = 1/3 after the first cut. i also steps past
                        // each inserted piece.
                        intersects.Sort(new IntersectComparer());

                        for (int j = 0; j < intersects.Count; j++)
                        {
                            T = intersects[j].T1;
                            S1 = S.Split(intersects[j], T) as Spline;

                            if (S1 != null)
                            {
                                i++;
                                entities.Insert(i, S1);
                                S = S1;
                            }

                            for (int k = 0; k < intersects.Count; k++)
                                intersects[k].T1 = (intersects[k].T1 - T) / (1 - T);
                        }
                        intersects.Clear();
                    }
                }
            }

            // Second pass over all splines. When the first sample has the opposite sign to offset
            // and |1/c0| is below |offset|, the first passing sample from 1 to 7 is found and the
            // spline is split there. The returned piece then takes S's place in the list.
            for (int j = 0; j < entities.Count; j++)
            {
                if (entities[j].EntityType == CircuitEntityType.Spline)
                {
                    S = entities[j] as Spline;
                    for (int k = 0; k <= 8; k++)
                        c[k] = S.Curve(k / 8.0);

                    if (offset < 0 != c[0] < 0)
                    {
                        if (Math.Abs(1 / c[0]) < Math.Abs(offset))
                        {
                            for (int i = 1; i <= 7; i++)
                            {
                                if (offset < 0 == c[i] < 0 || Math.Abs(1 / c[i]) > Math.Abs(offset))
                                {
                                    T = i / 8.0;
                                    I = new CircuitEntityIntersect();
                                    I.T1 = T;
                                    I.T2 = T;
                                    I.Coord = new PointD(S.XofT(T), S.YofT(T));
                                    S1 = S.Split(I, T) as Spline;
                                    entities.Insert(j, S1);
                                    entities.Remove(S);
                                    S = S1;
                                    break;
                                }
                            }
                        }
                    }

                    // Runs the same check at the last sample, scanning down from 7 for the last
                    // passing sample and splitting there.
                    if (offset < 0 != c[8] < 0)
                    {
                        if (Math.Abs(1 / c[8]) < Math.Abs(offset))
                        {
                            for (int i = 7; i >= 1; i--)
                            {
                                if (offset < 0 == c[i] < 0 || Math.Abs(1 / c[i]) > Math.Abs(offset))
                                {
                                    T = i / 8.0;
                                    I = new CircuitEntityIntersect();
                                    I.T1 = T;
                                    I.T2 = T;
                                    I.Coord = new PointD(S.XofT(T), S.YofT(T));
                                    S1 = S.Split(I, T) as Spline;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does one bisection step on the bracket t[0]..t[2]. The midpoint goes into t[1] and its
        /// value into c[1]. The end whose value shows a crossing toward the midpoint, by the same
        /// sign test as in SplineSplit, is then moved onto it.
        /// </summary>
        private void ZeroApprox(double[] t, double[] c, ZAFunc func)
        {
            t[1] = (t[0] + t[2]) / 2.0;
            c[1] = func(t[1]);
            if (c[0] < 0 == c[1] > 0)
                t[2] = t[1];
            if (c[1] < 0 == c[2] > 0)
                t[0] = t[1];
        }

        /// <summary>
        /// Sums the turning of the outline. For each entity it adds the angle from the previous
        /// entity's EndAngle to its StartAngle, wrapped into [−π, π], plus the entity's Sweep;
        /// starting from LastEntity counts the joint that closes the loop. A positive total,
        /// rounded to 6 decimals, reverses every entity and mirrors the list order. E.g. four
        /// joints turning +π/2 with zero sweeps total 2π, which triggers the reversal; an empty
        /// list does nothing.
        /// </summary>
        public void SetClockwise()
        {
            int count = this.entities.Count;
            double a;
            double dir = 0;
            CircuitEntity item, last_item = LastEntity;
            for (int index = 0; index < count; index++)
            {
                item = this.entities[index];
                a = item.StartAngle - last_item.EndAngle;
                if (a < -Math.PI)
                    a += Math.PI * 2;
                if (a > Math.PI)
                    a -= Math.PI * 2;
                // A joint of exactly ±π has an ambiguous turn sign. It is resolved from the
                // neighbours' sweeps or arc radii; for two straight pieces, the turn is measured
                // around the shorter piece through the neighbour beyond it.
                if (Math.Abs(a) < Math.PI)
                    dir += a;
                else
                {
                    if ((item.Sweep < 0 && last_item.Sweep > 0) || (item.Sweep > 0 && last_item.Sweep < 0))
                    {
                        // For two arcs bending opposite ways, −π is counted when the current arc
                        // has the larger radius and positive sweep, or the smaller radius and
                        // negative sweep; otherwise +π is counted.
                        if (item.EntityType == CircuitEntityType.Arc && last_item.EntityType == CircuitEntityType.Arc)
                        {
                            if (((Arc)item).Radius > ((Arc)last_item).Radius == (item.Sweep > 0))
                                dir -= Math.PI;
                            else
                                dir += Math.PI;
                        }
                        else if (item.Sweep > 0 || last_item.Sweep > 0)
                            dir -= Math.PI;
                        else if (item.Sweep < 0 || last_item.Sweep < 0)
                            dir += Math.PI;
                    }
                    else if (item.Sweep > 0 || last_item.Sweep > 0)
                        dir -= Math.PI;
                    else if (item.Sweep < 0 || last_item.Sweep < 0)
                        dir += Math.PI;
                    else if (MathUtil.Hypot(item.Start.X - item.End.X, item.Start.Y - item.End.Y) < MathUtil.Hypot(last_item.Start.X - last_item.End.X, last_item.Start.Y - last_item.End.Y))
                    {
                        // % count wraps the index, so the entity after the last is the first;
                        // likewise (index − 2 + count) % count wraps to the entity before
                        // last_item.
                        CircuitEntity tmp = this.entities[(index + 1) % count];
                        a = tmp.StartAngle - last_item.EndAngle;
                        if (a < -Math.PI)
                            a += Math.PI * 2;
                        if (a > Math.PI)
                            a -= Math.PI * 2;
                        dir += a;
                        a = tmp.StartAngle - item.EndAngle;
                        if (a < -Math.PI)
                            a += Math.PI * 2;
                        if (a > Math.PI)
                            a -= Math.PI * 2;
                        dir -= a;
                    }
                    else
                    {
                        CircuitEntity tmp = this.entities[(index - 2 + count) % count];
                        a = item.StartAngle - tmp.EndAngle;
                        if (a < -Math.PI)
                            a += Math.PI * 2;
                        if (a > Math.PI)
                            a -= Math.PI * 2;
                        dir += a;
                        a = last_item.StartAngle - tmp.EndAngle;
                        if (a < -Math.PI)
                            a += Math.PI * 2;
                        if (a > Math.PI)
                            a -= Math.PI * 2;
                        dir -= a;
                    }
                }
                dir += item.Sweep;
                last_item = item;
            }

            if (Math.Round(dir, 6) > 0)
            {
                for (int i = 0; i < this.entities.Count; i++)
                    this.entities[i].Reverse();
                // count/2 swaps mirror the order, and with an odd count the middle entity stays
                // put; e.g. 5 entities take 2 swaps.
                for (int i = 0; i < this.entities.Count / 2; i++)
                    Exchange(i, this.entities.Count - i - 1);
            }
        }

        /// <summary>
        /// Swaps two entities in place; equal indices are a no-op, and out-of-range indices throw
        /// from the list indexer.
        /// </summary>
        public void Exchange(int index1, int index2)
        {
            if (index1 == index2)
                return;
            CircuitEntity tmp = this.entities[index1];
            this.entities[index1] = this.entities[index2];
            this.entities[index2] = tmp;
        }
        #endregion
    }
}
