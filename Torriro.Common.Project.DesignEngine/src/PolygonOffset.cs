// The polygon types of the Clipper polygon offset (PolyPolygon.OffsetPolygons), moved out of
// Torriro.Common.Project.DesignEngine.cs: nothing calls them and the Clipper class they need is missing.
namespace Torriro.Common.Project.DesignEngine
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// A plain rectangle of doubles with no checks on its edges; OffsetPolygons pads one by
    /// subtracting from Top and adding to Bottom, so there Top is the smaller Y.
    /// </summary>
    public struct DoubleRect
    {
        
        private double left;
        
        private double top;
        
        private double right;
        
        private double bottom;
        
        /// <summary>
        /// left</summary>
        public double Left
        {
            get
            {
                return this.left;
            }
            set
            {
                this.left = value;
            }
        }
        
        /// <summary>
        /// top</summary>
        public double Top
        {
            get
            {
                return this.top;
            }
            set
            {
                this.top = value;
            }
        }
        
        /// <summary>
        /// right</summary>
        public double Right
        {
            get
            {
                return this.right;
            }
            set
            {
                this.right = value;
            }
        }
        
        /// <summary>
        /// bottom</summary>
        public double Bottom
        {
            get
            {
                return this.bottom;
            }
            set
            {
                this.bottom = value;
            }
        }
        
        /// <summary>
        /// Takes the four edges in left, top, right, bottom order, not a corner with a width and
        /// height.
        /// </summary>
        public DoubleRect(double left, double top, double right, double bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }
    }
    
    /// <summary>
    /// A ring of vertices: Area and OffsetPolygons always add the edge from the last vertex back to
    /// the first, and Direction adds it only when the two ends differ.
    /// </summary>
    public class Polygon : List<DoublePoint>
    {
        
        public Polygon()
        {
        }
        
        /// <summary>
        /// Only reserves room; Count stays 0.
        /// </summary>
        public Polygon(int capacity)
        {
            this.Capacity = capacity;
        }
        
        /// <summary>
        /// A null or empty array gives an empty polygon; otherwise each PointF is widened to
        /// doubles in the same order.
        /// </summary>
        public Polygon(PointF[] pathPoints)
        {
            if (((pathPoints == null) 
                        || (pathPoints.Length == 0)))
            {
                return;
            }
            foreach (PointF pt in pathPoints)
            {
                this.Add(new DoublePoint(pt.X, pt.Y));
            }
        }
        
        /// <summary>
        /// Copies the vertices backwards, so [a, b, c] gives [c, b, a] and the winding is reversed.
        /// </summary>
        public PointD[] ToPointFArray()
        {
            PointD[] retVal = new PointD[this.Count];
            for (int i = 0; (i < this.Count); i++)
            {
                retVal[((this.Count - i) 
                            - 1)].X = this[i].X;
                retVal[((this.Count - i) 
                            - 1)].Y = this[i].Y;
            }
            return retVal;
        }
        
        /// <summary>
        /// Sums (x2 − x1)(y2 + y1) over the edges; for (0,0),(1,0),(1,1),(0,1) the terms are 0, 0,
        /// −2, 0, so the sum is −2 and the result is CounterClockwise, while only a positive sum
        /// gives Clockwise.
        /// </summary>
        public CircuitEntityDirection Direction
        {
            get
            {
                double result = 0;
                for (int i = 0; (i < (this.Count - 1)); i++)
                {
                    result = (result + ((this[(i + 1)].X - this[i].X) 
                                * (this[(i + 1)].Y + this[i].Y)));
                }
                // When the ring repeats its first vertex at the end, this closing term would be
                // zero anyway, so it is skipped.
                if (((this[0].X != this[(this.Count - 1)].X) 
                            || (this[0].Y != this[(this.Count - 1)].Y)))
                {
                    result = (result + ((this[0].X - this[(this.Count - 1)].X) 
                                * (this[0].Y + this[(this.Count - 1)].Y)));
                }
                if ((result > 0))
                {
                    return CircuitEntityDirection.Clockwise;
                }
                return CircuitEntityDirection.CounterClockwise;
            }
        }
    }
    
    public class PolyPolygon : List<Polygon>
    {
        public PolyPolygon()
        {
        }
        
        public PolyPolygon(int capacity)
        {
            this.Capacity = capacity;
        }
        
        /// <summary>
        /// Gives half the Direction sum, so a positive area matches Clockwise; for the square
        /// (0,0),(1,0),(1,1),(0,1) the terms are 0, −2, 0, 0, giving −1.
        /// </summary>
        public static double Area(Polygon poly)
        {
            int cnt = (poly.Count - 1);
            // Rings of fewer than three vertices have area 0.
            if ((cnt < 2))
            {
                return 0;
            }
            double result = 0;
            int i = 0;
            for (i = 0; (i < cnt); i++)
            {
                result = (result + ((poly[i].X + poly[(i + 1)].X) 
                            * (poly[i].Y - poly[(i + 1)].Y)));
            }
            result = (result + ((poly[cnt].X + poly[0].X) 
                        * (poly[cnt].Y - poly[0].Y)));
            result = (result / 2);
            return result;
        }
        
        /// <summary>
        /// Returns points at radius r around pt from angle a1 to angle a2, both ends included.
        /// </summary>
        private static Polygon BuildArc(DoublePoint pt, double a1, double a2, double r)
        {
            // The count grows with the square root of the radius times the swept angle, with a
            // floor of 6; for r = 4 over π/2 it gives 2 × 1.571 ≈ 3.1, so 6 points with 5 steps of
            // π/10.
            int steps = ((int)(Math.Max(6, (Math.Sqrt(Math.Abs(r)) * Math.Abs((a2 - a1))))));
            Polygon result = new Polygon();
            result.Capacity = steps;
            int n = (steps - 1);
            double da = ((a2 - a1) 
                        / n);
            double a = a1;
            for (int i = 0; (i <= n); i++)
            {
                double x = (Math.Sin(a) * r);
                double y = (Math.Cos(a) * r);
                // Places the point at pt + r·(cos a, sin a); with a negative r it lands on the
                // opposite side, matching a vertex offset by a negative delta along the same
                // normal.
                result.Add(new DoublePoint((pt.X + y), (pt.Y + x)));
                a = (a + da);
            }
            return result;
        }
        
        /// <summary>
        /// Shifts every edge of each ring by delta along its unit normal, bridges wide corners with
        /// arcs, and then unions the rings, with separate paths for positive and negative delta.
        /// </summary>
        public static PolyPolygon OffsetPolygons(PolyPolygon pts, double delta)
        {
            // The area limit is delta squared, e.g. delta = −2 gives 4, so a ring whose area lies
            // between 0 and 4 is dropped while shrinking.
            double tolerance = (delta 
                        * delta);
            PolyPolygon result = new PolyPolygon(pts.Count);
            for (int i = 0; (i < pts.Count); i++)
            {
                int cnt = (pts[i].Count - 1);
                Polygon newPts = new Polygon((((cnt * 2) 
                                    + 2)));
                // The ring is added before any test, so a skipped input still leaves an empty
                // polygon in the result at the same index.
                result.Add(newPts);
                double area = Area(pts[i]);
                if ((delta < 0))
                {
                    if (((area > 0) 
                                && (area < tolerance)))
                    {
                        cnt = 0;
                    }
                }
                else
                {
                    if (((area < 0) 
                                && ((-area) < tolerance)))
                    {
                        cnt = 0;
                    }
                }
                // Skips rings of fewer than three vertices and those zeroed by the area test.
                if ((cnt < 2))
                {
                    continue;
                }

                // norms[0] is the normal of the closing edge from the last vertex to the first,
                // and norms[j] that of the edge from j − 1 to j, so there are cnt + 1 normals for
                // cnt + 1 edges.
                Polygon norms = new Polygon((cnt + 1));
                norms.Add(Clipper.GetUnitNormal(pts[i][cnt], pts[i][0]));
                for (int j = 1; (j <= cnt); j++)
                {
                    norms.Add(Clipper.GetUnitNormal(pts[i][(j - 1)], pts[i][j]));
                }
                // Each vertex gets two points, one moved along its incoming edge's normal and one
                // along its outgoing edge's normal; a triangle (cnt = 2) gives 6 points, filling
                // the capacity of 2·cnt + 2.
                for (int k = 0; (k < cnt); k++)
                {
                    newPts.Add(new DoublePoint((pts[i][k].X + (delta * norms[k].X)), (pts[i][k].Y + (delta * norms[k].Y))));
                    newPts.Add(new DoublePoint((pts[i][k].X + (delta * norms[(k + 1)].X)), (pts[i][k].Y + (delta * norms[(k + 1)].Y))));
                }
                // The last vertex's outgoing edge is the closing one, so it pairs norms[cnt] with
                // norms[0].
                newPts.Add(new DoublePoint((pts[i][cnt].X + (delta * norms[cnt].X)), (pts[i][cnt].Y + (delta * norms[cnt].Y))));
                newPts.Add(new DoublePoint((pts[i][cnt].X + (delta * norms[0].X)), (pts[i][cnt].Y + (delta * norms[0].Y))));
                // A positive cross product of the two normals times delta means the vertex's two
                // offset points pull apart, leaving a gap to fill.
                if ((((norms[cnt].X * norms[0].Y) 
                            - (norms[0].X * norms[cnt].Y)) 
                            * delta > 0))
                {
                    // Arcs are built only when the normals turn by more than about 10 degrees (cos
                    // ≈ 0.985); smaller turns keep the straight step between the two points.
                    if (((norms[0].X * norms[cnt].X) 
                                + (norms[0].Y * norms[cnt].Y)) 
                                < 0.985)
                    {
                        double a1 = Math.Atan2(norms[cnt].Y, norms[cnt].X);
                        double a2 = Math.Atan2(norms[0].Y, norms[0].X);
                        // Wraps a2 by a full turn so the arc sweeps upward for positive delta and
                        // downward for negative; a1 = 3, a2 = −3 with delta > 0 becomes a2 ≈ 3.28,
                        // a sweep of about 0.28 instead of −6.
                        if (((delta > 0) 
                                    && (a2 < a1)))
                        {
                            a2 = (a2 + 6.2831853071795862);
                        }
                        else if (((delta < 0) 
                                    && (a2 > a1)))
                        {
                            a2 = (a2 - 6.2831853071795862);
                        }
                                    Polygon arc = BuildArc(pts[i][cnt], a1, a2, delta);
                        // Index 2·cnt + 1 falls between the last vertex's two offset points.
                        newPts.InsertRange(((cnt * 2) 
                                        + 1), arc);
                    }
                }
                // Works from the last vertex down, so each insertion shifts only the points after
                // it and the indices of lower vertices stay valid.
                for (int j = cnt; (j > 0); j--)
                {
                    if (((((norms[(j - 1)].X * norms[j].Y) 
                                    - (norms[j].X * norms[(j - 1)].Y)) 
                                    * delta) 
                                    > 0))
                    {
                        if (((norms[j].X * norms[(j - 1)].X) 
                                    + (norms[j].Y * norms[(j - 1)].Y)) 
                                    < 0.985)
                        {
                            double a1 = Math.Atan2(norms[(j - 1)].Y, norms[(j - 1)].X);
                            double a2 = Math.Atan2(norms[j].Y, norms[j].X);
                            if (((delta > 0) 
                                        && (a2 < a1)))
                            {
                                a2 = (a2 + 6.2831853071795862);
                            }
                            else if (((delta < 0) 
                                        && (a2 > a1)))
                            {
                                a2 = (a2 - 6.2831853071795862);
                            }
                                            Polygon arc = BuildArc(pts[i][(j - 1)], a1, a2, delta);
                            // The index reduces to 2(j − 1) + 1, between vertex j − 1's two
                            // points; for j = 1 it is 1.
                            newPts.InsertRange((((j - 1) 
                                            + 2) 
                                            + ((j - 1) 
                                            - 1)), arc);
                        }
                    }
                }
            }
            // Every ring, empty ones included, goes in as one subject set.
            Clipper clpr = new Clipper();
            clpr.AddPolyPolygon(result, PolyType.Subject);
            if ((delta > 0))
            {
                // The union with non-zero fill merges overlapping rings; if Execute reports
                // failure, the result is emptied.
                if ((clpr.Execute(ClipType.Union, result, PolyFillType.NonZero, PolyFillType.NonZero) == false))
                {
                    result.Clear();
                }
            }
            else
            {
                // Bounds of the offset rings added so far.
                DoubleRect r = clpr.GetBounds();
                Polygon outer = new Polygon(4);
                // A rectangle 10 units beyond those bounds on every side, wound left-bottom,
                // right-bottom, right-top, left-top.
                outer.Add(new DoublePoint((r.Left - 10), (r.Bottom + 10)));
                outer.Add(new DoublePoint((r.Right + 10), (r.Bottom + 10)));
                outer.Add(new DoublePoint((r.Right + 10), (r.Top - 10)));
                outer.Add(new DoublePoint((r.Left - 10), (r.Top - 10)));
                clpr.AddPolygon(outer, PolyType.Subject);
                if ((clpr.Execute(ClipType.Union, result, PolyFillType.NonZero, PolyFillType.NonZero) == false))
                {
                    result.Clear();
                }
                else
                {
                    // Drops the first polygon of the union's output, which the code takes to be
                    // the enclosing rectangle.
                    result.RemoveAt(0);
                }
            }
            return result;
        }
    }
    
    /// <summary>
    /// A record of public fields with no behaviour; its Edge fields link instances to one another
    /// in several separate chains.
    /// </summary>
    internal class Edge
    {
        
        public double x;
        
        public double y;
        
        public double xbot;
        
        public double ybot;
        
        public double xtop;
        
        public double ytop;
        
        public double dx;
        
        public double tmpX;
        
        public bool nextAtTop;
        
        public PolyType polyType;
        
        public EdgeSide side;
        
        public int windDelta;
        
        public int windCnt;
        
        public int windCnt2;
        
        public int outIdx;
        
        public Edge next;
        
        public Edge prev;
        
        public Edge nextInLML;
        
        public Edge nextInAEL;
        
        public Edge prevInAEL;
        
        public Edge nextInSEL;
        
        public Edge prevInSEL;
    }
    
    /// <summary>
    /// Pairs two edges with a point and links to the nodes before and after it.
    /// </summary>
    internal class IntersectNode
    {
        
        public Edge edge1;
        
        public Edge edge2;
        
        public DoublePoint pt;
        
        public IntersectNode next;
        
        public IntersectNode prev;
    }
    
    /// <summary>
    /// Holds a Y value and two edges, linked one way through nextLm.
    /// </summary>
    internal class LocalMinima
    {
        public double Y;
        public Edge leftBound;
        public Edge rightBound;
        public LocalMinima nextLm;
    }
    
    /// <summary>
    /// A Y value linked one way through nextSb.
    /// </summary>
    internal class Scanbeam
    {
        public double Y;
        public Scanbeam nextSb;
    }
    
    internal class PolyPtList : List<PolyPt>
    {
    }
    
    /// <summary>
    /// Links both ways to its neighbours through next and prev and carries a point and flags.
    /// </summary>
    internal class PolyPt
    {
        public DoublePoint pt;
        public PolyPt next;
        public PolyPt prev;
        public OrientationFlag flags;
        public double dx;
    }
    
    internal class JoinList : List<JoinRec>
    {
    }
    
    /// <summary>
    /// Pairs two integer indexes with a point and a PolyPt.
    /// </summary>
    internal class JoinRec
    {
        public DoublePoint pt;
        public int idx1;
        public int idx2;
        public PolyPt outPPt;
    }
    
    /// <summary>
    /// Has a single prev link but an array of next links alongside an integer level.
    /// </summary>
    internal class SkipNode<T>
    {
        
        public T item;
        
        public int level;
        
        public SkipNode<T> prev;
        
        public SkipNode<T>[] next;
    }
}
