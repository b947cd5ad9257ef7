/*
 * Finds where line, arc and spline entities of circuits meet, and uses those points to trim
 * entities until they meet, to re-close offset circuits, to chain loose entities end to end and to
 * cut circuits at crossings. GetIntersect picks a solver by entity type. Line/line and arc/line
 * have closed forms, arc/arc is reduced to arc/line, and spline pairs use fixed-count Newton
 * iterations. OffsetCircuits offsets every entity, then calls JoinEntities on neighbours to close
 * the gaps. BreakIntersections links entities through shared CircuitEntityIntersect nodes, and
 * SplitBrokenCircuits reads those nodes, so it relies on BreakIntersections having run first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Torriro.Common;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class TraceIntersect
	{
		/// <summary>
		/// Mixed pairs are always passed to the solvers with the arc or line argument first,
		/// whichever order the caller used. A type other than Line, Arc or Spline on either side
		/// leaves the result null.
		/// </summary>
		public static CircuitEntityIntersect GetIntersect(CircuitEntity entity1, CircuitEntity entity2)
		{
			CircuitEntityIntersect circuitEntityIntersect = null;
			CircuitEntityType entityType = entity1.EntityType;
			switch (entityType)
			{
				case CircuitEntityType.Line:
					switch (entity2.EntityType)
					{
						case CircuitEntityType.Line:
							circuitEntityIntersect = LineLineIntersect(entity1 as Line, entity2 as Line);
							break;
						case CircuitEntityType.Arc:
							circuitEntityIntersect = ArcLineIntersect(entity2 as Arc, entity1 as Line);
							break;
						case CircuitEntityType.Spline:
							circuitEntityIntersect = LineSplineIntersect(entity1 as Line, entity2 as Spline);
							break;
					}
					break;
				case CircuitEntityType.Arc:
					switch (entity2.EntityType)
					{
						case CircuitEntityType.Line:
							circuitEntityIntersect = ArcLineIntersect(entity1 as Arc, entity2 as Line);
							break;
						case CircuitEntityType.Arc:
							circuitEntityIntersect = ArcArcIntersect(entity1 as Arc, entity2 as Arc);
							break;
						case CircuitEntityType.Spline:
							circuitEntityIntersect = ArcSplineIntersect(entity1 as Arc, entity2 as Spline);
							break;
					}
					break;
				case CircuitEntityType.Spline:
					switch (entity2.EntityType)
					{
						case CircuitEntityType.Line:
							circuitEntityIntersect = LineSplineIntersect(entity2 as Line, entity1 as Spline);
							break;
						case CircuitEntityType.Arc:
							circuitEntityIntersect = ArcSplineIntersect(entity2 as Arc, entity1 as Spline);
							break;
						case CircuitEntityType.Spline:
							circuitEntityIntersect = SplineSplineIntersect(entity1 as Spline, entity2 as Spline);
							break;
					}
					break;
			}
			return circuitEntityIntersect;
		}

		public static bool JoinEntities(CircuitEntity entity1, CircuitEntity entity2)
		{
			return JoinEntities(entity1, JoinPointType.Either, entity2, JoinPointType.Either);
		}

		/// <summary>
		/// Ends already within 0.001 of each other count as joined and nothing is trimmed.
		/// Otherwise each entity is trimmed to the intersect point. Start or End names the end that
		/// moves, and Either moves whichever endpoint is nearer the point, with ties going to End.
		/// If no intersect is found, both entities are left unchanged and false is returned.
		/// </summary>
		public static bool JoinEntities(CircuitEntity entity1, JoinPointType joinPoint1, CircuitEntity entity2, JoinPointType joinPoint2)
		{
			double minDistance = GetMinDistance(entity1, entity2);
			if (minDistance < 0.001)
			{
				return true;
			}
			CircuitEntityIntersect intersect = GetIntersect(entity1, entity2);
			if (intersect != null)
			{
				double startDistance = MathUtil.Hypot(intersect.Coord.X - entity1.Start.X, intersect.Coord.Y - entity1.Start.Y);
				double endDistance = MathUtil.Hypot(intersect.Coord.X - entity1.End.X, intersect.Coord.Y - entity1.End.Y);
				// Example: entity1 runs from (0,0) to (10,0) and the intersect is (9,1);
				// startDistance is about 9.06 and endDistance about 1.41, so the end is trimmed.
				if (joinPoint1 == JoinPointType.Start || (joinPoint1 == JoinPointType.Either && startDistance < endDistance))
				{
					entity1.TrimStart(intersect.Coord);
				}
				else if (joinPoint1 == JoinPointType.End || (joinPoint1 == JoinPointType.Either && startDistance >= endDistance))
				{
					entity1.TrimEnd(intersect.Coord);
				}
				startDistance = MathUtil.Hypot(intersect.Coord.X - entity2.Start.X, intersect.Coord.Y - entity2.Start.Y);
				endDistance = MathUtil.Hypot(intersect.Coord.X - entity2.End.X, intersect.Coord.Y - entity2.End.Y);
				if (joinPoint2 == JoinPointType.Start || (joinPoint2 == JoinPointType.Either && startDistance < endDistance))
				{
					entity2.TrimStart(intersect.Coord);
				}
				else if (joinPoint2 == JoinPointType.End || (joinPoint2 == JoinPointType.Either && startDistance >= endDistance))
				{
					entity2.TrimEnd(intersect.Coord);
				}
			}
			return intersect != null;
		}

		/// <summary>
		/// Trims only the join entity, and only when its opposite end does not already compare
		/// equal to an endpoint of its neighbour. With Start its end moves to the intersect, and
		/// with End its start moves. A circuit with a single entity is left alone.
		/// </summary>
		public static void TrimJoinEntity(Circuit circuit, CircuitEntity joinEntity, JoinPointType joinPoint)
		{
			if (circuit.Entities.Count == 1)
			{
				return;
			}
			// The neighbour is the second entity when the join entity is first, and the
			// second-to-last entity for any other position, so the join entity is expected to sit
			// at one end of the list.
			CircuitEntity neighbour = ((circuit.Entities.IndexOf(joinEntity) == 0) ? circuit.Entities[1] : circuit.Entities[circuit.Entities.Count - 2]);
			if (joinPoint == JoinPointType.Start)
			{
				if (!(joinEntity.End == neighbour.Start) && !(joinEntity.End == neighbour.End))
				{
					CircuitEntityIntersect intersect = GetIntersect(joinEntity, neighbour);
					if (intersect != null)
					{
						joinEntity.TrimEnd(intersect.Coord);
					}
				}
			}
			else if (joinPoint == JoinPointType.End && !(joinEntity.Start == neighbour.Start) && !(joinEntity.Start == neighbour.End))
			{
				CircuitEntityIntersect intersect = GetIntersect(joinEntity, neighbour);
				if (intersect != null)
				{
					joinEntity.TrimStart(intersect.Coord);
				}
			}
		}

		/// <summary>
		/// Each circuit's Closed flag is recorded before its arcs become splines, its splines are
		/// simplified and its direction is set clockwise. The recorded flag later decides whether
		/// the last entity is joined back to the first. After splines are split for the offset and
		/// every entity is offset, consecutive entities are joined by trimming them at their
		/// intersections.
		/// </summary>
		public static void OffsetCircuits(List<Circuit> circuits, double offset)
		{
			bool[] wasClosed = new bool[circuits.Count];
			int index;
			for (index = 0; index < circuits.Count; index++)
			{
				wasClosed[index] = circuits[index].Closed;
				circuits[index].ArcToSpline();
				circuits[index].FlatSplinesToLines();
				circuits[index].DownSplines();
				circuits[index].UpSplines();
				circuits[index].SetClockwise();
			}
			foreach (Circuit circuit in circuits)
			{
				circuit.SplineSplit(offset);
				foreach (CircuitEntity entity in circuit.Entities)
				{
					entity.Offset(offset);
				}
			}
			// With a zero offset the joining pass is skipped.
			if (offset == 0.0)
			{
				return;
			}
			for (index = 0; index < circuits.Count; index++)
			{
				CircuitEntity previousEntity;
				// For a circuit that was closed, the wrap-around seam between the last and first
				// entity is joined before the consecutive pairs.
				if (wasClosed[index])
				{
					CircuitEntity lastEntity = circuits[index].Entities.Last();
					CircuitEntity firstEntity = circuits[index].Entities[0];
					JoinEntities(lastEntity, firstEntity);
				}
				previousEntity = circuits[index].Entities[0];
				for (int i = 1; i < circuits[index].Entities.Count; i++)
				{
					CircuitEntity nextEntity = circuits[index].Entities[i];
					JoinEntities(previousEntity, nextEntity);
					previousEntity = circuits[index].Entities[i];
				}
			}
		}

		/// <summary>
		/// Circuits with fewer than 3 entities are not touched. Starting from one entity, it
		/// repeatedly appends the unplaced entity whose nearest endpoint is closest to the last
		/// placed one. Entities are reversed as needed so that each end leads into the next start.
		/// </summary>
		public static void OrderEntities(Circuit circuit, double tolerance)
		{
			if (circuit.Entities.Count >= 3)
			{
				Circuit unplaced = new Circuit(circuit.Tool, circuit.Layer);
				Circuit ordered = new Circuit(circuit.Tool, circuit.Layer);
				CircuitEntity firstEntity = circuit.Entities[0];
				// For an open circuit, the chain starts at the first entity that has fewer than
				// two other entities within tolerance of its endpoints, which is an end of the
				// chain. Closed circuits start from entity 0.
				if (!circuit.Closed)
				{
					int neighbourCount = 0;
					foreach (CircuitEntity entity in circuit.Entities)
					{
						neighbourCount = 0;
						foreach (CircuitEntity other in circuit.Entities)
						{
							if (entity != other && GetMinDistance(entity, other) < tolerance)
							{
								neighbourCount++;
							}
						}
						if (neighbourCount < 2)
						{
							firstEntity = entity;
							break;
						}
					}
				}
				ordered.Entities.Add(firstEntity);
				foreach (CircuitEntity entity in circuit.Entities)
				{
					if (entity != firstEntity)
					{
						unplaced.Entities.Add(entity);
					}
				}
				int index = 0;
				while (unplaced.Entities.Count > 0)
				{
					CircuitEntity nearest = null;
					double nearestDistance = 999999.0;
					for (int i = 0; i < unplaced.Entities.Count; i++)
					{
						double minDistance = GetMinDistance(ordered.Entities[index], unplaced.Entities[i]);
						if (minDistance < nearestDistance)
						{
							nearest = unplaced.Entities[i];
							nearestDistance = minDistance;
						}
					}
					if (nearest != null)
					{
						// Reversals by join type: StartStart reverses the last placed entity,
						// StartEnd reverses both, EndEnd reverses only the new one, and EndStart
						// needs none. After that, the last end meets the new start.
						EntityJoinType joinType = GetJoinType(ordered.Entities.Last(), nearest);
						if (joinType == EntityJoinType.StartStart || joinType == EntityJoinType.StartEnd)
						{
							ordered.Entities.Last().Reverse();
						}
						if (joinType == EntityJoinType.EndEnd || joinType == EntityJoinType.StartEnd)
						{
							nearest.Reverse();
						}
						ordered.Entities.Add(nearest);
						unplaced.Entities.Remove(nearest);
						index++;
					}
				}
				// The reordered entities replace the circuit's list in place, so the circuit keeps
				// the same entity objects.
				if (ordered.Entities.Count == circuit.Entities.Count)
				{
					circuit.Entities.Clear();
					{
						foreach (CircuitEntity entity in ordered.Entities)
						{
							circuit.Entities.Add(entity);
						}
						return;
					}
				}
			}
		}

		/// <summary>
		/// Each line is written as a·x + b·y = c, with a = Δy and b = −Δx, and solved as an
		/// infinite line, not clipped to its segment. A determinant below 0.0001 is treated as
		/// parallel.
		/// </summary>
		private static CircuitEntityIntersect LineLineIntersect(Line line1, Line line2)
		{
			double a1 = line1.End.Y - line1.Start.Y;
			double b1 = line1.Start.X - line1.End.X;
			double c1 = a1 * line1.Start.X + b1 * line1.Start.Y;
			double a2 = line2.End.Y - line2.Start.Y;
			double b2 = line2.Start.X - line2.End.X;
			double c2 = a2 * line2.Start.X + b2 * line2.Start.Y;
			CircuitEntityIntersect circuitEntityIntersect = new CircuitEntityIntersect();
			// In the parallel case, the gap is the nearer of line1.Start↔line2.End and
			// line1.End↔line2.Start, and the span runs between the other pair of endpoints. If
			// line1's length plus the gap equals the span, the lines lie end to end and
			// line1.Start is returned. Example: (0,0)-(10,0) and (-5,0)-(-1,0) give gap 1 and span
			// 11 = 10 + 1, so (0,0) is returned.
			if (Math.Abs(a2 * b1 - b2 * a1) < 0.0001)
			{
				double startToEnd = MathUtil.Hypot(line1.Start.X - line2.End.X, line1.Start.Y - line2.End.Y);
				double endToStart = MathUtil.Hypot(line1.End.X - line2.Start.X, line1.End.Y - line2.Start.Y);
				double gap;
				double span;
				if (startToEnd < endToStart)
				{
					gap = startToEnd;
					span = MathUtil.Hypot(line1.End.X - line2.End.X, line1.End.Y - line2.End.Y);
				}
				else
				{
					gap = endToStart;
					span = MathUtil.Hypot(line1.Start.X - line2.Start.X, line1.Start.Y - line2.Start.Y);
				}
				if (MathUtil.IsEqual(line1.Length + gap, span, 0.0001))
				{
					circuitEntityIntersect.Coord = line1.Start;
					return circuitEntityIntersect;
				}
				return null;
			}
			// By Cramer's rule, (0,0)-(2,2) and (0,2)-(2,0) give a1=2, b1=-2, c1=0, a2=-2, b2=-2,
			// c2=-4 and a determinant of 8, which yields x = 8/8 = 1 and y = -8/-8 = 1.
			double x = (c2 * b1 - b2 * c1) / (a2 * b1 - b2 * a1);
			double y = (c2 * a1 - a2 * c1) / (b2 * a1 - a2 * b1);
			circuitEntityIntersect.Coord = new PointD(x, y);
			return circuitEntityIntersect;
		}

		/// <summary>
		/// The starting parameter is 1 when the spline's start equals the arc's end and 0 when the
		/// spline's end equals the arc's start. Otherwise it is 0 when the spline's start is nearer
		/// the arc's end than the arc's start is to the spline's end, and 1 if not. The search is
		/// against the full circle, not the arc's sweep.
		/// </summary>
		private static CircuitEntityIntersect ArcSplineIntersect(Arc arc, Spline spline)
		{
			double t;
			if (spline.Start == arc.End)
			{
				t = 1.0;
			}
			else if (spline.End == arc.Start)
			{
				t = 0.0;
			}
			else
			{
				t = ((MathUtil.Hypot(spline.Start.X - arc.End.X, spline.Start.Y - arc.End.Y) < MathUtil.Hypot(arc.Start.X - spline.End.X, arc.Start.Y - spline.End.Y)) ? 0.0 : 1.0);
			}
			double step = 0.0;
			double x = 0.0;
			double y = 0.0;
			for (int i = 0; i < 15; i++)
			{
				x = spline.XofT(t);
				y = spline.YofT(t);
				double dx = x - arc.Center.X;
				double dy = y - arc.Center.Y;
				double distance = Math.Sqrt(dx * dx + dy * dy);
				// Newton step on distance(t) = radius. Here d' = (dx·x' + dy·y')/d, so step = (R −
				// d)·d / (dx·x' + dy·y'). It is clamped to [-0.1, 0.12] to keep t from jumping
				// across the curve.
				step = (arc.Radius * distance - dx * dx - dy * dy) / (dx * spline.DXofT(t) + dy * spline.DYofT(t));
				if (step > 0.12)
				{
					step = 0.12;
				}
				if (step < -0.1)
				{
					step = -0.1;
				}
				t += step;
			}
			// The point is the one evaluated before the last update, and it is returned whether or
			// not the 15 steps converged, so this solver never returns null.
			CircuitEntityIntersect circuitEntityIntersect = new CircuitEntityIntersect();
			circuitEntityIntersect.Coord = new PointD(x, y);
			return circuitEntityIntersect;
		}

		/// <summary>
		/// Works with squared radii. Coincident circles return arc1's end, and concentric circles
		/// of different radii return null. Otherwise, subtracting the two circle equations gives
		/// the radical line through both crossing points, which is handed to ArcLineIntersect with
		/// arc1. That method chooses between roots using the endpoints of this constructed line.
		/// </summary>
		private static CircuitEntityIntersect ArcArcIntersect(Arc arc1, Arc arc2)
		{
			double radius = arc1.Radius;
			double radius2 = arc2.Radius;
			double x = arc1.Center.X;
			double y = arc1.Center.Y;
			double x2 = arc2.Center.X;
			double y2 = arc2.Center.Y;
			radius *= radius;
			radius2 *= radius2;
			if (Math.Abs(radius - radius2) < 0.01 && Math.Abs(x - x2) < 0.01 && Math.Abs(y - y2) < 0.0001)
			{
				CircuitEntityIntersect circuitEntityIntersect = new CircuitEntityIntersect();
				circuitEntityIntersect.Coord = arc1.End;
				return circuitEntityIntersect;
			}
			Line line;
			// When the centres share a y value, the radical line is vertical at lineX, built from
			// y = -100 to 100. Example: centres (0,0) and (6,0) with radius 5 give lineX = (25 −
			// 25 + 0 − 36) / (−12) = 3. Otherwise it is y = slope·x + intercept, built from x = 0
			// to 1.
			if (Math.Abs(y - y2) < 0.001)
			{
				if (Math.Abs(x - x2) < 0.001)
				{
					return null;
				}
				double lineX = (radius2 - radius + x * x - x2 * x2) / ((x - x2) * 2.0);
				line = new Line(new PointD(lineX, 100.0));
				line.Start = new PointD(lineX, -100.0);
			}
			else
			{
				double slope = (x2 - x) / (y - y2);
				double intercept = (x * x - x2 * x2 + y * y - y2 * y2 + radius2 - radius) / (2.0 * (y - y2));
				line = new Line(new PointD(1.0, slope + intercept));
				line.Start = new PointD(0.0, intercept);
			}
			return ArcLineIntersect(arc1, line);
		}

		/// <summary>
		/// Substituting x = (c − b·y)/a into the circle gives (a²+b²)y² − 2·halfQuadB·y + quadC =
		/// 0, so the roots are y = (halfQuadB ± √(halfQuadB² − quadA·quadC)) / quadA. Each x then
		/// comes from the line equation.
		/// </summary>
		private static CircuitEntityIntersect ArcLineIntersect(Arc arc, Line line)
		{
			CircuitEntityIntersect circuitEntityIntersect = new CircuitEntityIntersect();
			double a = line.End.Y - line.Start.Y;
			double b = line.Start.X - line.End.X;
			double c = a * line.Start.X + b * line.Start.Y;
			double quadA = a * a + b * b;
			double halfQuadB = a * a * arc.Center.Y + c * b - b * a * arc.Center.X;
			double quadC = c * c + a * (arc.Center.X * (a * arc.Center.X - 2.0 * c) + a * arc.Center.Y * arc.Center.Y - a * arc.Radius * arc.Radius);
			double discriminant = halfQuadB * halfQuadB - quadA * quadC;
			// A negative discriminant, where the line misses the circle, is clamped to zero, so
			// both roots coincide and a point is still returned.
			discriminant = ((discriminant > 0.0) ? Math.Sqrt(discriminant) : 0.0);
			double root1Y = (halfQuadB + discriminant) / quadA;
			double root2Y = (halfQuadB - discriminant) / quadA;
			double root1X = 0.0;
			double root2X = 0.0;
			// For a horizontal line (a = 0), x cannot be recovered from y, so the symmetric
			// quadratic in x is solved instead. In that case the y roots both reduce to c/b.
			if (a == 0.0)
			{
				quadA = a * a + b * b;
				double halfQuadBX = b * b * arc.Center.X + c * a - b * a * arc.Center.Y;
				quadC = c * c + b * (arc.Center.Y * (b * arc.Center.Y - 2.0 * c) + b * arc.Center.X * arc.Center.X - b * arc.Radius * arc.Radius);
				discriminant = halfQuadBX * halfQuadBX - quadA * quadC;
				discriminant = ((discriminant > 0.0) ? Math.Sqrt(discriminant) : 0.0);
				root1X = (halfQuadBX + discriminant) / quadA;
				root2X = (halfQuadBX - discriminant) / quadA;
			}
			else
			{
				root1X = (c - b * root1Y) / a;
				root2X = (c - b * root2Y) / a;
			}
			// If the line approaches the arc's end (StartEnd or EndEnd), the root nearer arc.End
			// is chosen; otherwise the root nearer arc.Start is chosen. Ties go to the second
			// root.
			EntityJoinType joinType = GetJoinType(line, arc);
			if (joinType == EntityJoinType.StartEnd || joinType == EntityJoinType.EndEnd)
			{
				if (MathUtil.Hypot(arc.End.X - root1X, arc.End.Y - root1Y) < MathUtil.Hypot(arc.End.X - root2X, arc.End.Y - root2Y))
				{
					circuitEntityIntersect.Coord = new PointD(root1X, root1Y);
				}
				else
				{
					circuitEntityIntersect.Coord = new PointD(root2X, root2Y);
				}
			}
			else if (MathUtil.Hypot(arc.Start.X - root1X, arc.Start.Y - root1Y) < MathUtil.Hypot(arc.Start.X - root2X, arc.Start.Y - root2Y))
			{
				circuitEntityIntersect.Coord = new PointD(root1X, root1Y);
			}
			else
			{
				circuitEntityIntersect.Coord = new PointD(root2X, root2Y);
			}
			return circuitEntityIntersect;
		}

		/// <summary>
		/// The starting parameter is chosen as in ArcSplineIntersect. Then 15 Newton steps drive
		/// the spline point onto the infinite line through the segment.
		/// </summary>
		private static CircuitEntityIntersect LineSplineIntersect(Line line, Spline spline)
		{
			double t;
			if (spline.Start == line.End)
			{
				t = 1.0;
			}
			else if (spline.End == line.Start)
			{
				t = 0.0;
			}
			else
			{
				t = ((MathUtil.Hypot(spline.Start.X - line.End.X, spline.Start.Y - line.End.Y) < MathUtil.Hypot(line.Start.X - spline.End.X, line.Start.Y - spline.End.Y)) ? 0.0 : 1.0);
			}
			double a = line.End.Y - line.Start.Y;
			double b = line.Start.X - line.End.X;
			double step = 0.0;
			double x = 0.0;
			double y = 0.0;
			for (int i = 0; i < 15; i++)
			{
				x = spline.XofT(t);
				y = spline.YofT(t);
				double derivative = a * spline.DXofT(t) + b * spline.DYofT(t);
				// This is Newton on g(t) = a·(x − sx) + b·(y − sy): the step is −g/g′ with g′ =
				// a·x′ + b·y′, clamped to ±0.1.
				step = (a * (line.Start.X - x) + b * (line.Start.Y - y)) / derivative;
				if (step > 0.1)
				{
					step = 0.1;
				}
				if (step < -0.1)
				{
					step = -0.1;
				}
				t += step;
			}
			// A point is returned only when the last step is below 0.001; otherwise the result is
			// null.
			if (Math.Abs(step) < 0.001)
			{
				CircuitEntityIntersect circuitEntityIntersect = new CircuitEntityIntersect();
				circuitEntityIntersect.Coord = new PointD(x, y);
				return circuitEntityIntersect;
			}
			return null;
		}

		/// <summary>
		/// Alternates one Newton step on t1 and one on t2 for 20 rounds. Each step minimises the
		/// squared distance between the two curve points while the other parameter is held. The t2
		/// half negates spline2's derivatives because the difference is spline1 − spline2. This
		/// method never returns null.
		/// </summary>
		private static CircuitEntityIntersect SplineSplineIntersect(Spline spline1, Spline spline2)
		{
			double[] endPointDistances = GetEndPointDistances(spline1, spline2);
			double minDistance = GetMinDistance(spline1, spline2);
			// Distances are ordered start-start, start-end, end-start, end-end. t1 starts at 0
			// when the closest pair uses spline1's start (index 0 or 1), and t2 starts at 0 when
			// it uses spline2's start (index 0 or 2).
			double t1 = ((endPointDistances[0] == minDistance || endPointDistances[1] == minDistance) ? 0.0 : 1.0);
			double t2 = ((endPointDistances[0] == minDistance || endPointDistances[2] == minDistance) ? 0.0 : 1.0);
			double step = 0.0;
			for (int i = 0; i < 20; i++)
			{
				double dx = spline1.XofT(t1) - spline2.XofT(t2);
				double dy = spline1.YofT(t1) - spline2.YofT(t2);
				double dxdt = spline1.DXofT(t1);
				double dydt = spline1.DYofT(t1);
				double d2xdt2 = spline1.DDXofT(t1);
				double d2ydt2 = spline1.DDYofT(t1);
				double slope1 = dx * dxdt + dy * dydt;
				double slopeChange = dxdt * dxdt + dx * d2xdt2 + dydt * dydt + dy * d2ydt2;
				step = slope1 / slopeChange;
				t1 -= step;
				dx = spline1.XofT(t1) - spline2.XofT(t2);
				dy = spline1.YofT(t1) - spline2.YofT(t2);
				dxdt = 0.0 - spline2.DXofT(t2);
				dydt = 0.0 - spline2.DYofT(t2);
				d2xdt2 = 0.0 - spline2.DDXofT(t2);
				d2ydt2 = 0.0 - spline2.DDYofT(t2);
				double slope2 = dx * dxdt + dy * dydt;
				slopeChange = dxdt * dxdt + dx * d2xdt2 + dydt * dydt + dy * d2ydt2;
				step = slope2 / slopeChange;
				t2 -= step;
			}
			// The parameters are clamped to [-1, 2] before evaluation, and the midpoint of the two
			// curve points is returned.
			t1 = Math.Min(2.0, Math.Max(t1, -1.0));
			t2 = Math.Min(2.0, Math.Max(t2, -1.0));
			CircuitEntityIntersect circuitEntityIntersect = new CircuitEntityIntersect();
			circuitEntityIntersect.Coord = new PointD((spline1.XofT(t1) + spline2.XofT(t2)) / 2.0, (spline1.YofT(t1) + spline2.YofT(t2)) / 2.0);
			return circuitEntityIntersect;
		}

		/// <summary>
		/// Drops circuits whose bounds have zero width and height. It then converts arcs to splines
		/// and gives every entity enter and exit nodes shared with its neighbours before Merge adds
		/// crossing nodes.
		/// </summary>
		public static void BreakIntersections(List<Circuit> circuits)
		{
			// Iterating backwards keeps RemoveAt from skipping the circuit that slides into the
			// removed slot.
			for (int index = circuits.Count - 1; index >= 0; index--)
			{
				RectangleF boundsRec = circuits[index].GetBoundsRec();
				if (boundsRec.Width == 0f && boundsRec.Height == 0f)
				{
					circuits.RemoveAt(index);
				}
			}
			foreach (Circuit circuit in circuits)
			{
				circuit.ArcToSpline();
			}
			// In a closed circuit the last entity exits into the first entity's entry node. In an
			// open circuit, the first entry node has no in-entities and the last exit node has no
			// out-entities.
			foreach (Circuit circuit in circuits)
			{
				if (circuit.Closed)
				{
					CircuitEntity previous = circuit.Entities.Last();
					for (int i = 0; i < circuit.Entities.Count; i++)
					{
						CircuitEntity entity = circuit.Entities[i];
						CircuitEntityIntersect intersect = new CircuitEntityIntersect();
						intersect.Coord = entity.Start;
						entity.EnterIntersect = intersect;
						previous.ExitIntersect = intersect;
						intersect.InEntities.Add(previous);
						intersect.OutEntities.Add(entity);
						previous = entity;
					}
				}
				else
				{
					CircuitEntity entity = circuit.Entities[0];
					CircuitEntityIntersect intersect = new CircuitEntityIntersect();
					intersect.Coord = entity.Start;
					entity.EnterIntersect = intersect;
					intersect.OutEntities.Add(entity);
					CircuitEntity previous = entity;
					for (int j = 1; j < circuit.Entities.Count; j++)
					{
						entity = circuit.Entities[j];
						intersect = new CircuitEntityIntersect();
						intersect.Coord = entity.Start;
						entity.EnterIntersect = intersect;
						previous.ExitIntersect = intersect;
						intersect.InEntities.Add(previous);
						intersect.OutEntities.Add(entity);
						previous = entity;
					}
					intersect = new CircuitEntityIntersect();
					intersect.Coord = previous.End;
					previous.ExitIntersect = intersect;
					intersect.InEntities.Add(previous);
				}
			}
			foreach (Circuit circuit in circuits)
			{
				Merge.CircuitSelfIntersect(circuit);
			}
			// Each unordered pair of circuits is intersected once (l > k).
			for (int k = 0; k < circuits.Count; k++)
			{
				for (int l = k + 1; l < circuits.Count; l++)
				{
					Merge.CircuitIntersect(circuits[k], circuits[l]);
				}
			}
			// Rotates a closed circuit until its first entity starts at a node with more than one
			// outgoing entity. After Count rotations without such a node, the order is back where
			// it started.
			foreach (Circuit circuit in circuits)
			{
				if (!circuit.Closed)
				{
					continue;
				}
				for (int m = 0; m < circuit.Entities.Count; m++)
				{
					CircuitEntity first = circuit.Entities[0];
					if (first.EnterIntersect.OutEntities.Count == 1)
					{
						circuit.Entities.Remove(first);
						circuit.Entities.Add(first);
						continue;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Returns circuits cut at branch nodes, which needs the EnterIntersect and ExitIntersect
		/// nodes set by BreakIntersections. Temporary circuits are left out. The pieces reuse the
		/// original entity objects, each in a new circuit with a Source bevel tool and the original
		/// layer.
		/// </summary>
		public static List<Circuit> SplitBrokenCircuits(List<Circuit> circuits, double overlapTolerance)
		{
			List<Circuit> pieces = new List<Circuit>();
			bool needsSplit = false;
			foreach (Circuit circuit in circuits)
			{
				if (circuit.Temporary)
				{
					continue;
				}
				needsSplit = false;
				foreach (CircuitEntity entity in circuit.Entities)
				{
					// A circuit needs splitting when an entity's entry node has several incoming
					// entities, or its exit node has several incoming or outgoing ones.
					if (entity.EnterIntersect.InEntities.Count > 1 || entity.ExitIntersect.InEntities.Count > 1 || entity.ExitIntersect.OutEntities.Count > 1)
					{
						needsSplit = true;
						break;
					}
				}
				if (!needsSplit)
				{
					pieces.Add(circuit);
					continue;
				}
				// A circuit that overlaps another circuit within overlapTolerance is kept whole
				// even if it branches.
				for (int i = 0; i < circuits.Count; i++)
				{
					if (circuits[i] != circuit && circuits[i].IsOverlapping(circuit, overlapTolerance))
					{
						pieces.Add(circuit);
						needsSplit = false;
						break;
					}
				}
				if (!needsSplit)
				{
					continue;
				}
				// Closed circuits are cut without reordering. A new piece starts at entity 0 and
				// at each entity that starts at a branch node.
				if (circuit.Closed)
				{
					for (int j = 0; j < circuit.Entities.Count; j++)
					{
						if (StartAtIntersect(circuit.Entities[j]) || j == 0)
						{
							pieces.Add(new Circuit(new CMCBevelTool(BevelToolType.Source), circuit.Layer));
						}
						pieces.Last().Entities.Add(circuit.Entities[j]);
					}
					continue;
				}
				// Open circuits are first chained end to end, with a tolerance of 0.05 scaled by
				// the current unit's adjustment from inches.
				OrderEntities(circuit, 0.05 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
				for (int k = 0; k < circuit.Entities.Count; k++)
				{
					if (StartAtIntersect(circuit.Entities[k]) || k == 0)
					{
						pieces.Add(new Circuit(new CMCBevelTool(BevelToolType.Source), circuit.Layer));
					}
					pieces.Last().Entities.Add(circuit.Entities[k]);
				}
			}
			return pieces;
		}

		public static void TangifyAll(List<Circuit> circuits, double threshold)
		{
			foreach (Circuit circuit in circuits)
			{
				Tangify(circuit, threshold);
			}
		}

		/// <summary>
		/// Arcs are converted to splines and the splines are raised before the circuit's own
		/// Tangify runs, after which its start is moved.
		/// </summary>
		public static void Tangify(Circuit circuit, double threshold)
		{
			circuit.ArcToSpline();
			circuit.UpSplines();
			circuit.Tangify(threshold);
			circuit.MoveStart();
		}

		/// <summary>
		/// The order is entity1.Start↔entity2.Start, Start↔End, End↔Start, End↔End; GetJoinType and
		/// SplineSplineIntersect depend on these indexes.
		/// </summary>
		public static double[] GetEndPointDistances(CircuitEntity entity1, CircuitEntity entity2)
		{
			return new double[4]
			{
				MathUtil.Hypot(entity1.Start.X - entity2.Start.X, entity1.Start.Y - entity2.Start.Y),
				MathUtil.Hypot(entity1.Start.X - entity2.End.X, entity1.Start.Y - entity2.End.Y),
				MathUtil.Hypot(entity1.End.X - entity2.Start.X, entity1.End.Y - entity2.Start.Y),
				MathUtil.Hypot(entity1.End.X - entity2.End.X, entity1.End.Y - entity2.End.Y)
			};
		}

		public static double GetMinDistance(CircuitEntity entity1, CircuitEntity entity2)
		{
			double[] endPointDistances = GetEndPointDistances(entity1, entity2);
			return Math.Min(endPointDistances[0], Math.Min(endPointDistances[1], Math.Min(endPointDistances[2], endPointDistances[3])));
		}

		/// <summary>
		/// Ties resolve in the order StartStart, StartEnd, EndStart, EndEnd. Example: (0,0)-(5,0)
		/// and (5,0)-(5,5) give distances [5, 7.07, 0, 5], which returns EndStart.
		/// </summary>
		public static EntityJoinType GetJoinType(CircuitEntity entity1, CircuitEntity entity2)
		{
			double[] endPointDistances = GetEndPointDistances(entity1, entity2);
			double minDistance = Math.Min(endPointDistances[0], Math.Min(endPointDistances[1], Math.Min(endPointDistances[2], endPointDistances[3])));
			if (minDistance == endPointDistances[0])
			{
				return EntityJoinType.StartStart;
			}
			if (minDistance == endPointDistances[1])
			{
				return EntityJoinType.StartEnd;
			}
			if (minDistance == endPointDistances[2])
			{
				return EntityJoinType.EndStart;
			}
			return EntityJoinType.EndEnd;
		}

		/// <summary>
		/// Only the first entity's direction, after SetDirection, decides whether the whole circuit
		/// is reversed; an empty circuit is left as it is.
		/// </summary>
		public static void ForceClockwise(Circuit circuit)
		{
			circuit.SetDirection();
			if (circuit.Entities.Count > 0 && circuit.Entities[0].Direction == CircuitEntityDirection.Counterclockwise)
			{
				circuit.Reverse();
			}
		}

		/// <summary>
		/// True when the entity begins at a branch node, meaning its entry node has several
		/// incoming or several outgoing entities; SplitBrokenCircuits starts a new piece there.
		/// </summary>
		private static bool StartAtIntersect(CircuitEntity entity)
		{
			return entity.EnterIntersect.InEntities.Count > 1 || entity.EnterIntersect.OutEntities.Count > 1;
		}
	}
}
