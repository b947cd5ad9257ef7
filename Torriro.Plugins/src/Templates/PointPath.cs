/*
 * Builds a 2D outline as a flat list of points with a parallel list saying what each point is: a
 * start, a line end, an arc's middle and end point, or a curve's two control points and end point.
 * The Add methods append to both lists together, so index i in one always matches index i in the
 * other. Offset turns the outline into circuit entities, offsets them with TraceIntersect, repairs
 * the joints so neighbouring entities meet again, and reads the result back into a new PointPath.
 * GetPathString writes the same layout as the semicolon-separated text used by the box plugins,
 * and GetBounds gives the box around the stored points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Torriro.Common;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Plugins.PluginUtil;

namespace Torriro.Plugins.Templates {
    /// <summary>
    /// Each segment takes one point for a line, two for an arc and three for a curve; its start is
    /// always the point stored just before it.
    /// </summary>
    public class PointPath {
        private List<PointF> pathPoints;
        private List<PointType> pointTypes;
        public List<PointF> PathPoints { get { return pathPoints; } }
        public List<PointType> PointTypes { get { return pointTypes; } }

        /// <summary>
        /// An empty path yields (NaN, NaN), and every comparison with NaN is false.
        /// </summary>
        public PointF LastPoint {
            get {
                if (pathPoints.Count > 0) return pathPoints[pathPoints.Count - 1];
                return new PointF(float.NaN, float.NaN);
            }
        }

        public int PointCount { get { return pathPoints.Count; } }
        public bool Empty { get { return pathPoints.Count == 0; } }
        public PointPath() {
            this.pathPoints = new List<PointF>();
            this.pointTypes = new List<PointType>();
        }

        /// <summary>
        /// Copies the elements, so later changes to the caller's lists do not reach this path; the
        /// two lists are expected to have the same length.
        /// </summary>
        public PointPath(List<PointF> pathPoints, List<PointType> pointTypes) : this() {
            this.pathPoints.AddRange(pathPoints);
            this.pointTypes.AddRange(pointTypes);
        }

        public void PathStart(PointF start) {
            AddPointAndType(start, PointType.Start);
        }

        /// <summary>
        /// Requires at least one point. A last point further than 1e-4 from the first in X or Y
        /// gets a closing line; a nearer one is replaced by an exact copy of the first, so
        /// (0.00005, 0) against a start of (0, 0) becomes (0, 0) without adding a segment.
        /// </summary>
        public void PathClose() {
            if (LastPoint != pathPoints[0]) {
                if (Math.Abs(LastPoint.X - pathPoints[0].X) > 1e-4 || (Math.Abs(LastPoint.Y - pathPoints[0].Y) > 1e-4)) {
                    AddLine(pathPoints[0]);
                } else {
                    pathPoints[pathPoints.Count - 1] = new PointF(pathPoints[0].X, pathPoints[0].Y);
                }
            }
        }

        public void Clear() {
            pathPoints.Clear();
            pointTypes.Clear();
        }

        public void AddLine(PointF end) {
            AddPointAndType(end, PointType.Line);
        }

        /// <summary>
        /// Stores the midpoint and then the end, both typed Arc; readers take the two points as one
        /// segment.
        /// </summary>
        public void AddArc(PointF mid, PointF end) {
            AddPointAndType(mid, PointType.Arc);
            AddPointAndType(end, PointType.Arc);
        }

        /// <summary>
        /// Stores both control points and then the end, all typed Curve, matching the three-point
        /// layout Offset and GetPathString expect.
        /// </summary>
        public void AddCurve(PointF control1, PointF control2, PointF end) {
            AddPointAndType(control1, PointType.Curve);
            AddPointAndType(control2, PointType.Curve);
            AddPointAndType(end, PointType.Curve);
        }

        /// <summary>
        /// Returns a new path shifted sideways by offset; the sign chooses the side, and this path
        /// is left unchanged. The first point must be a Start, because each segment reads the point
        /// before it, and only the first closed loop is processed.
        /// </summary>
        public PointPath Offset(float offset) {
            // Holds the entities built from the points; the tool and the 0 are passed only to
            // satisfy the Circuit constructor.
            Circuit c = new Circuit(new CMCBevelTool(default(BevelToolType)), 0);
            // Start points add no entity; for arcs and curves the index is moved past the extra
            // points here, so the loop never sees an arc end or curve control point on its own.
            for (int i = 0; i < pathPoints.Count; i++) {
                switch (pointTypes[i]) {
                    case PointType.Line:
                        Line line = new Line(new PointD(pathPoints[i].X, pathPoints[i].Y));
                        // The line's start is the previous stored point, which is what links
                        // consecutive entities into a chain.
                        line.Start = new PointD(pathPoints[i - 1]);
                        c.Entities.Add(line);
                        break;
                    case PointType.Arc:
                        // The ++i inside the call moves past the arc's end point so the next pass
                        // starts on the following segment.
                        Arc arc = new Arc(new PointD(pathPoints[i - 1]), new PointD(pathPoints[i]), new PointD(pathPoints[++i]));
                        c.Entities.Add(arc);
                        break;
                    case PointType.Curve:
                        Spline spline = new Spline();
                        spline.Start = new PointD(pathPoints[i - 1]);
                        spline.AddPoint(new PointD(pathPoints[i].X, pathPoints[i].Y));
                        // C# evaluates arguments left to right, so ++i runs before pathPoints[i].Y
                        // is read and both coordinates come from the same, advanced point.
                        spline.AddPoint(new PointD(pathPoints[++i].X, pathPoints[i].Y));
                        spline.AddPoint(new PointD(pathPoints[++i].X, pathPoints[i].Y));
                        spline.Finish();
                        c.Entities.Add(spline);
                        break;
                }
            }

            // Offsetting works on a copy of c inside a list, because OffsetCircuits takes a list
            // of circuits.
            List<Circuit> circuits = new List<Circuit>();
            circuits.Add(new Circuit(c));

            // Line angles and spline data are refreshed on the copy before offsetting, since the
            // entities were built point by point.
            foreach (CircuitEntity ce in circuits[0].Entities) {
                if (ce.EntityType == CircuitEntityType.Line) {
                    (ce as Line).SetAngles();
                } else if (ce.EntityType == CircuitEntityType.Spline) {
                    (ce as Spline).Finish();
                }
            }
            // The sign is inverted here, so a positive offset to this method is passed as a
            // negative distance to OffsetCircuits.
            TraceIntersect.OffsetCircuits(circuits, -offset);

            CircuitEntity prevEntity, currEntity, nextEntity, next2Entity;
            // Repair pass: after offsetting, neighbouring entities can overlap or leave gaps, and
            // every joint whose end and next start differ by 1e-3 or more is rebuilt. The
            // previous, next and second-next neighbours wrap around to the front of the list.
            for (int i = 0; i < circuits[0].Entities.Count; i++) {
                prevEntity = (i > 0) ? circuits[0].Entities[i - 1] : circuits[0].LastEntity;
                currEntity = circuits[0].Entities[i];
                nextEntity = (i < circuits[0].Entities.Count - 1) ? circuits[0].Entities[i + 1] : circuits[0].Entities[0];
                next2Entity = (i < circuits[0].Entities.Count - 2) ? circuits[0].Entities[i + 2] : circuits[0].Entities[1];
                // Joints that already meet within 1e-3 are kept as they are.
                if (!circuits[0].Entities[i].End.IsEqual(nextEntity.Start, 1e-3)) {
                    CircuitEntityIntersect intersect = TraceIntersect.GetIntersect(circuits[0].Entities[i], nextEntity);
                    if (intersect != null) {
                        if (circuits[0].Entities[i].EntityType == CircuitEntityType.Line) {
                            // When the intersection lands on the line's own start, the start is
                            // realigned with the previous entity's end: a vertical line takes the
                            // previous end's Y, a horizontal one its X.
                            if (circuits[0].Entities[i].Start.IsEqual(intersect.Coord, 1e-3)) {
                                if (Math.Abs(circuits[0].Entities[i].End.X - intersect.Coord.X) < 1e-3) {
                                    circuits[0].Entities[i].Start = new PointD(circuits[0].Entities[i].Start.X, prevEntity.End.Y);
                                } else if (Math.Abs(circuits[0].Entities[i].End.Y - intersect.Coord.Y) < 1e-3) {
                                    circuits[0].Entities[i].Start = new PointD(prevEntity.End.X, circuits[0].Entities[i].Start.Y);
                                }
                            }
                            // Both entities are trimmed or extended to the common point so the
                            // outline stays continuous.
                            circuits[0].Entities[i].End = intersect.Coord;
                            // If the next entity would shrink to nothing (its end is already at
                            // the intersection) it is not moved, and it is dropped when the entity
                            // after it also starts there.
                            if (!nextEntity.End.IsEqual(intersect.Coord, 1e-3)) {
                                nextEntity.Start = intersect.Coord;
                            } else if (next2Entity.Start.IsEqual(intersect.Coord, 1e-3)) {
                                // Removing shortens the list during the loop, so the next pass
                                // reaches the following entity.
                                circuits[0].Entities.Remove(nextEntity);
                            }
                        } else if (circuits[0].Entities[i].EntityType == CircuitEntityType.Spline && nextEntity.EntityType == CircuitEntityType.Spline) {
                            circuits[0].Entities[i].End = intersect.Coord;
                            nextEntity.Start = intersect.Coord;
                        }
                    } else if ((Math.Abs(currEntity.Start.X - currEntity.End.X) < 1e-3 && Math.Abs(currEntity.Start.X - nextEntity.Start.X) < 1e-3)
                        || (Math.Abs(currEntity.Start.Y - currEntity.End.Y) < 1e-3 && Math.Abs(currEntity.Start.Y - nextEntity.Start.Y) < 1e-3)) {
                        // No intersection found: a vertical or horizontal line in line with the
                        // next start is simply extended to reach it, bridging the gap.
                        circuits[0].Entities[i].End = nextEntity.Start;
                    }
                }
            }

            // The seam between the last and first entities is outside the loop's pairs and is
            // closed here by entity type.
            if (!circuits[0].Entities[0].Start.IsEqual(circuits[0].LastEntity.End, 1e-3)) {
                currEntity = circuits[0].LastEntity;
                nextEntity = circuits[0].Entities[0];
                // Two lines: the last line's end is moved to line up with the first start, along
                // whichever axis already agrees within 1e-3.
                if (circuits[0].Entities[0].EntityType == CircuitEntityType.Line && circuits[0].LastEntity.EntityType == CircuitEntityType.Line) {
                    if (Math.Abs(circuits[0].Entities[0].Start.X - circuits[0].LastEntity.End.X) < 1e-3) {
                        circuits[0].LastEntity.End = new PointD(circuits[0].LastEntity.End.X, circuits[0].Entities[0].Start.Y);
                    } else if (Math.Abs(circuits[0].Entities[0].Start.Y - circuits[0].LastEntity.End.Y) < 1e-3) {
                        circuits[0].LastEntity.End = new PointD(circuits[0].Entities[0].Start.X, circuits[0].LastEntity.End.Y);
                    }
                } else if (circuits[0].Entities[0].EntityType == CircuitEntityType.Spline && circuits[0].LastEntity.EntityType == CircuitEntityType.Spline) {
                    // Two splines: both are cut back or extended to their common intersection,
                    // when one exists.
                    CircuitEntityIntersect intersect = TraceIntersect.GetIntersect(circuits[0].LastEntity, circuits[0].Entities[0]);
                    if (intersect != null) {
                        circuits[0].LastEntity.End = intersect.Coord;
                        circuits[0].Entities[0].Start = intersect.Coord;
                    }
                } else if (circuits[0].Entities[0].EntityType == CircuitEntityType.Spline && circuits[0].LastEntity.EntityType == CircuitEntityType.Line) {
                    // Line into spline: same straight-axis extension as in the loop, moving the
                    // line's end onto the spline's start.
                    if ((Math.Abs(currEntity.Start.X - currEntity.End.X) < 1e-3 && Math.Abs(currEntity.Start.X - nextEntity.Start.X) < 1e-3)
                        || (Math.Abs(currEntity.Start.Y - currEntity.End.Y) < 1e-3 && Math.Abs(currEntity.Start.Y - nextEntity.Start.Y) < 1e-3)) {
                        circuits[0].LastEntity.End = nextEntity.Start;
                    }
                }
            }

            // Rebuilt with the input's layout: a Start from the first entity's start, then one
            // point per line, two per arc and three per spline, taken from each entity's Points in
            // order.
            PointPath resultPath = new PointPath();
            resultPath.PathStart(circuits[0].Entities[0].Start.ToPointF());
            for (int i = 0; i < circuits[0].Entities.Count; i++) {
                CircuitEntity e = circuits[0].Entities[i];
                switch (e.EntityType) {
                    case CircuitEntityType.Line:
                        resultPath.AddLine(e.Points[0].ToPointF());
                        break;
                    case CircuitEntityType.Arc:
                        resultPath.AddArc(e.Points[0].ToPointF(), e.Points[1].ToPointF());
                        break;
                    case CircuitEntityType.Spline:
                        resultPath.AddCurve(e.Points[0].ToPointF(), e.Points[1].ToPointF(), e.Points[2].ToPointF());
                        break;
                }
            }
            return resultPath;
        }

        /// <summary>
        /// Serialises the path, e.g. token "F0" with Start (0,0) and Line (1,0) gives
        /// "U:1;F0:0,0;L:1,0;*". Every Start point writes its own "U:1;" header, and "*" always
        /// ends the string, so an empty path gives just "*".
        /// </summary>
        public string GetPathString(string startToken) {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < pathPoints.Count; i++) {
                switch (pointTypes[i]) {
                    case PointType.Start:
                        sb.Append("U:1;");
                        sb.Append(startToken + ":");
                        sb.Append(PluginGlobals.FloatToString(pathPoints[i].X) + "," +
                    PluginGlobals.FloatToString(pathPoints[i].Y) + ";");
                        break;
                    case PointType.Line:
                        sb.Append("L:");
                        sb.Append(PluginGlobals.FloatToString(pathPoints[i].X) + "," +
                        PluginGlobals.FloatToString(pathPoints[i].Y) + ";");
                        break;
                    case PointType.Arc:
                        // An arc is written only when its second point is also typed Arc;
                        // otherwise that point produces no output.
                        if (i + 1 < pathPoints.Count && pointTypes[i + 1] == PointType.Arc) {
                            sb.Append("A:");
                            sb.Append(PluginGlobals.FloatToString(pathPoints[i].X) + "," +
                            PluginGlobals.FloatToString(pathPoints[i].Y) + "," +
                            PluginGlobals.FloatToString(pathPoints[++i].X) + "," +
                            PluginGlobals.FloatToString(pathPoints[i].Y) + ";");
                        }
                        break;
                    case PointType.Curve:
                        // A curve needs three consecutive Curve points, written as one "Z:" entry;
                        // a shorter run near the end of the list is skipped.
                        if (i + 2 < pathPoints.Count) {
                            if (pointTypes[i + 1] == PointType.Curve && pointTypes[i + 2] == PointType.Curve) {
                                sb.Append("Z:");
                                sb.Append(PluginGlobals.FloatToString(pathPoints[i].X) + "," +
                                PluginGlobals.FloatToString(pathPoints[i].Y) + "," +
                                PluginGlobals.FloatToString(pathPoints[++i].X) + "," +
                                PluginGlobals.FloatToString(pathPoints[i].Y) + "," +
                                PluginGlobals.FloatToString(pathPoints[++i].X) + "," +
                                PluginGlobals.FloatToString(pathPoints[i].Y) + ";");
                            }
                            break;
                        }
                        break;
                }
            }
            sb.Append("*");
            return sb.ToString();
        }

        /// <summary>
        /// Only the final point counts as closing, so this returns the last point and updates index
        /// when index lies before it, and null otherwise.
        /// </summary>
        private PointF? GetClosingPoint(ref int index) {
            for (int i = index + 1; i < pathPoints.Count; i++) {
                if (IsClosingPoint(i)) { index = i; return pathPoints[i]; }
            }
            return null;
        }

        /// <summary>
        /// Walks backwards to the nearest Start before index, moving index onto it; null when none
        /// exists.
        /// </summary>
        private PointF? GetStartingPoint(ref int index) {
            for (int i = index - 1; i >= 0; i--) {
                if (IsStartingPoint(i)) { index = i; return pathPoints[i]; }
            }
            return null;
        }

        /// <summary>
        /// For a Start point the predecessor is the path's last point when it differs; when it
        /// coincides with the start, the search continues from that last point, which yields the
        /// point before it. Other points simply return the stored point before them.
        /// </summary>
        private PointF GetPreviousPoint(int index) {
            if (IsStartingPoint(index)) {
                int i = index;
                PointF? p = GetClosingPoint(ref i);
                if (p != null) {
                    if (p != pathPoints[index]) return p.Value;
                    return GetPreviousPoint(i);
                }
            } else return pathPoints[index - 1];

            PointF vp = pathPoints[index], vn = pathPoints[index + 1];
            return VectorF.Add(vp, VectorF.Substract(vp, vn));
        }

        /// <summary>
        /// Mirror of GetPreviousPoint: the last point wraps to the nearest preceding Start. When a
        /// point has no following point in its subpath, a point is extrapolated from the previous
        /// one with VectorF.
        /// </summary>
        private PointF GetNextPoint(int index) {
            if (IsClosingPoint(index)) {
                int i = index;
                PointF? p = GetStartingPoint(ref i);
                if (p != null) {
                    if (p != pathPoints[index]) return p.Value;
                    return GetNextPoint(i);
                }
            } else if (index != pathPoints.Count - 1 && !IsStartingPoint(index + 1))
                return pathPoints[index + 1];

            PointF vp = pathPoints[index], vn = pathPoints[index - 1];
            return VectorF.Add(vp, VectorF.Substract(vp, vn));
        }

        /// <summary>
        /// Box around the stored points, arc midpoints and curve control points included, not
        /// around the drawn curves.
        /// </summary>
        public RectangleF GetBounds() {
            float minX = float.MaxValue, minY = float.MaxValue;
            float maxX = float.MinValue, maxY = float.MinValue;
            foreach (PointF p in pathPoints) {
                if (p.X < minX) minX = p.X;
                if (p.Y < minY) minY = p.Y;
                if (p.X > maxX) maxX = p.X;
                if (p.Y > maxY) maxY = p.Y;
            }
            // On an empty path the extremes keep their starting values, so width and height come
            // out negative infinite.
            return new RectangleF(minX, minY, maxX - minX, maxY - minY);
        }

        /// <summary>
        /// Only the final point of the whole list counts as closing, not the end of each subpath.
        /// </summary>
        private bool IsClosingPoint(int index) { return index == pathPoints.Count - 1; }

        private bool IsStartingPoint(int index) { return pointTypes[index] == PointType.Start; }

        /// <summary>
        /// Moves the corner at current sideways by offset: the segment current→next and the segment
        /// prev→current are each shifted along a perpendicular of length |offset|, and the returned
        /// point is where the two shifted lines meet.
        /// </summary>
        private PointF OffsetPoint(PointF prev, PointF current, PointF next,
            float offset) {
            VectorF v = VectorF.Substract(next, current);
            v = v.DegreeRotate(Math.Sign(offset) * 90);
            v = v.Normalize() * Math.Abs(offset);
            PointF ptempA1 = current + v;
            PointF ptempA2 = next + v;
            VectorF direction = VectorF.Substract(prev, current);
            direction = direction.DegreeRotate(-Math.Sign(offset) * 90);
            direction = direction.Normalize() * Math.Abs(offset);
            PointF ptempB1 = current + direction;
            PointF ptempB2 = prev + direction;
            PointF pint = VectorF.GetIntersection(ptempA1, ptempA2, ptempB1,
            ptempB2);
            // When GetIntersection reports NaN for both coordinates, the corner falls back to
            // current shifted along the outgoing segment's perpendicular.
            if (pint.X.Equals(float.NaN) && pint.Y.Equals(float.NaN))
                pint = current + v;
            return pint;
        }

        /// <summary>
        /// The only place points are added, so pathPoints and pointTypes always grow together and
        /// stay index-aligned.
        /// </summary>
        private void AddPointAndType(PointF point, PointType pointType) {
            pathPoints.Add(point);
            pointTypes.Add(pointType);
        }
    }
}
