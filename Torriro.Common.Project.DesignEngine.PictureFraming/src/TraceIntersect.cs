using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Torriro.Common;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	/// <summary>
	/// Finds crossings between lines, arcs and splines, and trims, joins, offsets, orders and
	/// splits circuits built from them.
	/// </summary>
	public class TraceIntersect
	{
		/// <summary>
		/// Returns null for any pair of entity types not listed. Mixed pairs are passed with the
		/// line or arc first, so each helper covers both orders.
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
		/// Endpoints already closer than 0.001 count as joined and nothing is trimmed. Otherwise
		/// each entity is trimmed at the crossing on the requested end, or with Either on whichever
		/// end lies nearer.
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
				double num = MathUtil.Hypot(intersect.Coord.X - entity1.Start.X, intersect.Coord.Y - entity1.Start.Y);
				double num2 = MathUtil.Hypot(intersect.Coord.X - entity1.End.X, intersect.Coord.Y - entity1.End.Y);
				if (joinPoint1 == JoinPointType.Start || (joinPoint1 == JoinPointType.Either && num < num2))
				{
					entity1.TrimStart(intersect.Coord);
				}
				else if (joinPoint1 == JoinPointType.End || (joinPoint1 == JoinPointType.Either && num >= num2))
				{
					entity1.TrimEnd(intersect.Coord);
				}
				num = MathUtil.Hypot(intersect.Coord.X - entity2.Start.X, intersect.Coord.Y - entity2.Start.Y);
				num2 = MathUtil.Hypot(intersect.Coord.X - entity2.End.X, intersect.Coord.Y - entity2.End.Y);
				if (joinPoint2 == JoinPointType.Start || (joinPoint2 == JoinPointType.Either && num < num2))
				{
					entity2.TrimStart(intersect.Coord);
				}
				else if (joinPoint2 == JoinPointType.End || (joinPoint2 == JoinPointType.Either && num >= num2))
				{
					entity2.TrimEnd(intersect.Coord);
				}
			}
			return intersect != null;
		}

		public static void TrimJoinEntity(Circuit circuit, CircuitEntity joinEntity, JoinPointType joinPoint)
		{
			// A circuit of one entity has no neighbour to trim against.
			if (circuit.Entities.Count == 1)
			{
				return;
			}
			// The neighbour is the second entity when joinEntity comes first, otherwise the second
			// to last.
			CircuitEntity entity = ((circuit.Entities.IndexOf(joinEntity) == 0) ? circuit.Entities[1] : circuit.Entities[circuit.Entities.Count - 2]);
			if (joinPoint == JoinPointType.Start)
			{
				if (!(joinEntity.End == entity.Start) && !(joinEntity.End == entity.End))
				{
					CircuitEntityIntersect intersect = GetIntersect(joinEntity, entity);
					if (intersect != null)
					{
						joinEntity.TrimEnd(intersect.Coord);
					}
				}
			}
			else if (joinPoint == JoinPointType.End && !(joinEntity.Start == entity.Start) && !(joinEntity.Start == entity.End))
			{
				CircuitEntityIntersect intersect2 = GetIntersect(joinEntity, entity);
				if (intersect2 != null)
				{
					joinEntity.TrimStart(intersect2.Coord);
				}
			}
		}

		public static void OffsetCircuits(List<Circuit> circuits, double offset)
		{
			// Closed flags are saved before the conversions and offset run, so the closing join
			// below uses the state as it was on entry.
			bool[] array = new bool[circuits.Count];
			int num;
			for (num = 0; num < circuits.Count; num++)
			{
				array[num] = circuits[num].Closed;
				circuits[num].ArcToSpline();
				circuits[num].FlatSplinesToLines();
				circuits[num].DownSplines();
				circuits[num].UpSplines();
				// Every circuit runs clockwise before offsetting, so one sign of offset moves all
				// of them to the same side.
				circuits[num].SetClockwise();
			}
			foreach (Circuit circuit in circuits)
			{
				circuit.SplineSplit(offset);
				foreach (CircuitEntity entity in circuit.Entities)
				{
					entity.Offset(offset);
				}
			}
			// With zero offset the entities still meet, so no rejoining is needed.
			if (offset == 0.0)
			{
				return;
			}
			for (num = 0; num < circuits.Count; num++)
			{
				CircuitEntity circuitEntity2;
				// A closed circuit also joins its last entity back to its first.
				if (array[num])
				{
					CircuitEntity circuitEntity = circuits[num].Entities.Last();
					circuitEntity2 = circuits[num].Entities[0];
					JoinEntities(circuitEntity, circuitEntity2);
				}
				circuitEntity2 = circuits[num].Entities[0];
				for (int i = 1; i < circuits[num].Entities.Count; i++)
				{
					CircuitEntity circuitEntity3 = circuits[num].Entities[i];
					JoinEntities(circuitEntity2, circuitEntity3);
					circuitEntity2 = circuits[num].Entities[i];
				}
			}
		}

		/// <summary>
		/// Chains the entities into one path, each starting where the previous ended. Circuits of
		/// fewer than three entities stay as they are.
		/// </summary>
		public static void OrderEntites(Circuit circuit, double tolerance)
		{
			if (circuit.Entities.Count >= 3)
			{
				Circuit circuit2 = new Circuit(circuit.Tool, circuit.Layer);
				Circuit circuit3 = new Circuit(circuit.Tool, circuit.Layer);
				CircuitEntity circuitEntity = circuit.Entities[0];
				// An open circuit starts from an entity that has fewer than two neighbours within
				// tolerance, that is a free end. If none is found, the first entity is used.
				if (!circuit.Closed)
				{
					int num = 0;
					foreach (CircuitEntity entity in circuit.Entities)
					{
						num = 0;
						foreach (CircuitEntity entity2 in circuit.Entities)
						{
							if (entity != entity2 && GetMinDistance(entity, entity2) < tolerance)
							{
								num++;
							}
						}
						if (num < 2)
						{
							circuitEntity = entity;
							break;
						}
					}
				}
				circuit3.Entities.Add(circuitEntity);
				foreach (CircuitEntity entity3 in circuit.Entities)
				{
					if (entity3 != circuitEntity)
					{
						circuit2.Entities.Add(entity3);
					}
				}
				int index = 0;
				// Repeatedly picks the unplaced entity whose nearest endpoint is closest to the
				// last placed one, then reverses either one so that end meets start.
				while (circuit2.Entities.Count > 0)
				{
					CircuitEntity circuitEntity2 = null;
					double num2 = 999999.0;
					for (int i = 0; i < circuit2.Entities.Count; i++)
					{
						double minDistance = GetMinDistance(circuit3.Entities[index], circuit2.Entities[i]);
						if (minDistance < num2)
						{
							circuitEntity2 = circuit2.Entities[i];
							num2 = minDistance;
						}
					}
					if (circuitEntity2 != null)
					{
						EntityJoinType joinType = GetJoinType(circuit3.Entities.Last(), circuitEntity2);
						if (joinType == EntityJoinType.StartStart || joinType == EntityJoinType.StartEnd)
						{
							circuit3.Entities.Last().Reverse();
						}
						if (joinType == EntityJoinType.EndEnd || joinType == EntityJoinType.StartEnd)
						{
							circuitEntity2.Reverse();
						}
						circuit3.Entities.Add(circuitEntity2);
						circuit2.Entities.Remove(circuitEntity2);
						index++;
					}
				}
				// The circuit's own list is replaced only when every entity was placed.
				if (circuit3.Entities.Count == circuit.Entities.Count)
				{
					circuit.Entities.Clear();
					{
						foreach (CircuitEntity entity4 in circuit3.Entities)
						{
							circuit.Entities.Add(entity4);
						}
						return;
					}
				}
			}
		}

		private static CircuitEntityIntersect LineLineIntersect(Line line1, Line line2)
		{
			double num = line1.End.Y - line1.Start.Y;
			double num2 = line1.Start.X - line1.End.X;
			double num3 = num * line1.Start.X + num2 * line1.Start.Y;
			double num4 = line2.End.Y - line2.Start.Y;
			double num5 = line2.Start.X - line2.End.X;
			double num6 = num4 * line2.Start.X + num5 * line2.Start.Y;
			CircuitEntityIntersect circuitEntityIntersect = new CircuitEntityIntersect();
			// Parallel or collinear lines. They count as meeting only when they touch end to end
			// along one line, and line1's start is returned.
			if (Math.Abs(num4 * num2 - num5 * num) < 0.0001)
			{
				double num7 = MathUtil.Hypot(line1.Start.X - line2.End.X, line1.Start.Y - line2.End.Y);
				double num8 = MathUtil.Hypot(line1.End.X - line2.Start.X, line1.End.Y - line2.Start.Y);
				double x;
				double num9;
				if (num7 < num8)
				{
					x = num7;
					num9 = MathUtil.Hypot(line1.End.X - line2.End.X, line1.End.Y - line2.End.Y);
				}
				else
				{
					x = num8;
					num9 = MathUtil.Hypot(line1.Start.X - line2.Start.X, line1.Start.Y - line2.Start.Y);
				}
				if (MathUtil.IsEqual(line1.Length + x, num9, 0.0001))
				{
					circuitEntityIntersect.Coord = line1.Start;
					return circuitEntityIntersect;
				}
				return null;
			}
			// Cramer's rule on a·x + b·y = c for both lines.
			double num10 = (num6 * num2 - num5 * num3) / (num4 * num2 - num5 * num);
			double y = (num6 * num - num4 * num3) / (num5 * num - num4 * num2);
			circuitEntityIntersect.Coord = new PointD(num10, y);
			return circuitEntityIntersect;
		}

		/// <summary>
		/// Newton steps on the spline parameter toward the arc's radius, starting at the end next
		/// to the arc. Each step is clamped to the range -0.1 to 0.12, and there are always 15
		/// steps. A point is always returned, even when it has not converged.
		/// </summary>
		private static CircuitEntityIntersect ArcSplineIntersect(Arc arc, Spline spline)
		{
			double num;
			if (spline.Start == arc.End)
			{
				num = 1.0;
			}
			else if (spline.End == arc.Start)
			{
				num = 0.0;
			}
			else
			{
				num = ((MathUtil.Hypot(spline.Start.X - arc.End.X, spline.Start.Y - arc.End.Y) < MathUtil.Hypot(arc.Start.X - spline.End.X, arc.Start.Y - spline.End.Y)) ? 0.0 : 1.0);
			}
			double num2 = 0.0;
			double x = 0.0;
			double y = 0.0;
			for (int i = 0; i < 15; i++)
			{
				x = spline.XofT(num);
				y = spline.YofT(num);
				double num3 = x - arc.Center.X;
				double num4 = y - arc.Center.Y;
				double num5 = Math.Sqrt(num3 * num3 + num4 * num4);
				num2 = (arc.Radius * num5 - num3 * num3 - num4 * num4) / (num3 * spline.DXofT(num) + num4 * spline.DYofT(num));
				if (num2 > 0.12)
				{
					num2 = 0.12;
				}
				if (num2 < -0.1)
				{
					num2 = -0.1;
				}
				num += num2;
			}
			CircuitEntityIntersect circuitEntityIntersect = new CircuitEntityIntersect();
			circuitEntityIntersect.Coord = new PointD(x, y);
			return circuitEntityIntersect;
		}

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
			// Nearly the same circle. The end of arc1 stands in for the crossing.
			if (Math.Abs(radius - radius2) < 0.01 && Math.Abs(x - x2) < 0.01 && Math.Abs(y - y2) < 0.0001)
			{
				CircuitEntityIntersect circuitEntityIntersect = new CircuitEntityIntersect();
				circuitEntityIntersect.Coord = arc1.End;
				return circuitEntityIntersect;
			}
			// The two circles cross on their radical line. It is built as a line and then
			// intersected with arc1.
			Line line;
			if (Math.Abs(y - y2) < 0.001)
			{
				if (Math.Abs(x - x2) < 0.001)
				{
					// Same centre with different radii: no crossing.
					return null;
				}
				double num = (radius2 - radius + x * x - x2 * x2) / ((x - x2) * 2.0);
				line = new Line(new PointD(num, 100.0));
				line.Start = new PointD(num, -100.0);
			}
			else
			{
				double num2 = (x2 - x) / (y - y2);
				double num3 = (x * x - x2 * x2 + y * y - y2 * y2 + radius2 - radius) / (2.0 * (y - y2));
				line = new Line(new PointD(1.0, num2 + num3));
				line.Start = new PointD(0.0, num3);
			}
			return ArcLineIntersect(arc1, line);
		}

		private static CircuitEntityIntersect ArcLineIntersect(Arc arc, Line line)
		{
			CircuitEntityIntersect circuitEntityIntersect = new CircuitEntityIntersect();
			double num = line.End.Y - line.Start.Y;
			double num2 = line.Start.X - line.End.X;
			double num3 = num * line.Start.X + num2 * line.Start.Y;
			double num4 = num * num + num2 * num2;
			double x = num * num * arc.Center.Y + num3 * num2 - num2 * num * arc.Center.X;
			double num5 = num3 * num3 + num * (arc.Center.X * (num * arc.Center.X - 2.0 * num3) + num * arc.Center.Y * arc.Center.Y - num * arc.Radius * arc.Radius);
			double num6 = x * x - num4 * num5;
			num6 = ((num6 > 0.0) ? Math.Sqrt(num6) : 0.0);
			double num7 = (x + num6) / num4;
			double num8 = (x - num6) / num4;
			double x2 = 0.0;
			double y = 0.0;
			// A horizontal line has a zero y-difference, so the roots are taken the other way to
			// avoid dividing by it.
			if (num == 0.0)
			{
				num4 = num * num + num2 * num2;
				double x3 = num2 * num2 * arc.Center.X + num3 * num - num2 * num * arc.Center.Y;
				num5 = num3 * num3 + num2 * (arc.Center.Y * (num2 * arc.Center.Y - 2.0 * num3) + num2 * arc.Center.X * arc.Center.X - num2 * arc.Radius * arc.Radius);
				num6 = x3 * x3 - num4 * num5;
				num6 = ((num6 > 0.0) ? Math.Sqrt(num6) : 0.0);
				x2 = (x3 + num6) / num4;
				y = (x3 - num6) / num4;
			}
			else
			{
				x2 = (num3 - num2 * num7) / num;
				y = (num3 - num2 * num8) / num;
			}
			// Of the two roots, the one nearer the arc end the line meets is kept. A negative
			// discriminant is treated as zero, so a miss still gives the nearest point rather than
			// null.
			EntityJoinType joinType = GetJoinType(line, arc);
			if (joinType == EntityJoinType.StartEnd || joinType == EntityJoinType.EndEnd)
			{
				if (MathUtil.Hypot(arc.End.X - x2, arc.End.Y - num7) < MathUtil.Hypot(arc.End.X - y, arc.End.Y - num8))
				{
					circuitEntityIntersect.Coord = new PointD(x2, num7);
				}
				else
				{
					circuitEntityIntersect.Coord = new PointD(y, num8);
				}
			}
			else if (MathUtil.Hypot(arc.Start.X - x2, arc.Start.Y - num7) < MathUtil.Hypot(arc.Start.X - y, arc.Start.Y - num8))
			{
				circuitEntityIntersect.Coord = new PointD(x2, num7);
			}
			else
			{
				circuitEntityIntersect.Coord = new PointD(y, num8);
			}
			return circuitEntityIntersect;
		}

		/// <summary>
		/// Newton steps on the spline parameter toward the line's equation, clamped to ±0.1 per
		/// step, 15 steps. It fails with null unless the last step is below 0.001.
		/// </summary>
		private static CircuitEntityIntersect LineSplineIntersect(Line line, Spline spline)
		{
			double num;
			if (spline.Start == line.End)
			{
				num = 1.0;
			}
			else if (spline.End == line.Start)
			{
				num = 0.0;
			}
			else
			{
				num = ((MathUtil.Hypot(spline.Start.X - line.End.X, spline.Start.Y - line.End.Y) < MathUtil.Hypot(line.Start.X - spline.End.X, line.Start.Y - spline.End.Y)) ? 0.0 : 1.0);
			}
			double num2 = line.End.Y - line.Start.Y;
			double num3 = line.Start.X - line.End.X;
			double x = 0.0;
			double num4 = 0.0;
			double y = 0.0;
			for (int i = 0; i < 15; i++)
			{
				num4 = spline.XofT(num);
				y = spline.YofT(num);
				double num5 = num2 * spline.DXofT(num) + num3 * spline.DYofT(num);
				x = (num2 * (line.Start.X - num4) + num3 * (line.Start.Y - y)) / num5;
				if (x > 0.1)
				{
					x = 0.1;
				}
				if (x < -0.1)
				{
					x = -0.1;
				}
				num += x;
			}
			if (Math.Abs(x) < 0.001)
			{
				CircuitEntityIntersect circuitEntityIntersect = new CircuitEntityIntersect();
				circuitEntityIntersect.Coord = new PointD(num4, y);
				return circuitEntityIntersect;
			}
			return null;
		}

		/// <summary>
		/// Each spline starts from its end nearest the other. The steps alternately move each
		/// parameter to shorten the gap between the two curves. The results are held within -1 to
		/// 2, and the midpoint of the two curve points is returned.
		/// </summary>
		private static CircuitEntityIntersect SplineSplineIntersect(Spline spline1, Spline spline2)
		{
			double[] endPointDistances = GetEndPointDistances(spline1, spline2);
			double minDistance = GetMinDistance(spline1, spline2);
			double num = ((endPointDistances[0] == minDistance || endPointDistances[1] == minDistance) ? 0.0 : 1.0);
			double num2 = ((endPointDistances[0] == minDistance || endPointDistances[2] == minDistance) ? 0.0 : 1.0);
			double num3 = 0.0;
			for (int i = 0; i < 20; i++)
			{
				double num4 = spline1.XofT(num) - spline2.XofT(num2);
				double num5 = spline1.YofT(num) - spline2.YofT(num2);
				double num6 = spline1.DXofT(num);
				double num7 = spline1.DYofT(num);
				double num8 = spline1.DDXofT(num);
				double num9 = spline1.DDYofT(num);
				double num10 = num4 * num6 + num5 * num7;
				double num11 = num6 * num6 + num4 * num8 + num7 * num7 + num5 * num9;
				num3 = num10 / num11;
				num -= num3;
				num4 = spline1.XofT(num) - spline2.XofT(num2);
				num5 = spline1.YofT(num) - spline2.YofT(num2);
				num6 = 0.0 - spline2.DXofT(num2);
				num7 = 0.0 - spline2.DYofT(num2);
				num8 = 0.0 - spline2.DDXofT(num2);
				num9 = 0.0 - spline2.DDYofT(num2);
				double num12 = num4 * num6 + num5 * num7;
				num11 = num6 * num6 + num4 * num8 + num7 * num7 + num5 * num9;
				num3 = num12 / num11;
				num2 -= num3;
			}
			num = Math.Min(2.0, Math.Max(num, -1.0));
			num2 = Math.Min(2.0, Math.Max(num2, -1.0));
			CircuitEntityIntersect circuitEntityIntersect = new CircuitEntityIntersect();
			circuitEntityIntersect.Coord = new PointD((spline1.XofT(num) + spline2.XofT(num2)) / 2.0, (spline1.YofT(num) + spline2.YofT(num2)) / 2.0);
			return circuitEntityIntersect;
		}

		public static void BreakIntersections(List<Circuit> circuits)
		{
			// Circuits whose bounds are a single point are removed first. Walking backwards keeps
			// the indices valid while removing.
			for (int num = circuits.Count - 1; num >= 0; num--)
			{
				RectangleF boundsRec = circuits[num].GetBoundsRec();
				if (boundsRec.Width == 0f && boundsRec.Height == 0f)
				{
					circuits.RemoveAt(num);
				}
			}
			foreach (Circuit circuit in circuits)
			{
				circuit.ArcToSpline();
			}
			// Links each entity to its neighbours through shared intersect nodes, so the Merge
			// calls can attach further entities wherever paths cross. The ends of an open circuit
			// get nodes with one side only.
			foreach (Circuit circuit2 in circuits)
			{
				if (circuit2.Closed)
				{
					CircuitEntity circuitEntity = circuit2.Entities.Last();
					for (int i = 0; i < circuit2.Entities.Count; i++)
					{
						CircuitEntity circuitEntity2 = circuit2.Entities[i];
						CircuitEntityIntersect circuitEntityIntersect = new CircuitEntityIntersect();
						circuitEntityIntersect.Coord = circuitEntity2.Start;
						circuitEntity2.EnterIntersect = circuitEntityIntersect;
						circuitEntity.ExitIntersect = circuitEntityIntersect;
						circuitEntityIntersect.InEntities.Add(circuitEntity);
						circuitEntityIntersect.OutEntities.Add(circuitEntity2);
						circuitEntity = circuitEntity2;
					}
				}
				else
				{
					CircuitEntity circuitEntity3 = circuit2.Entities[0];
					CircuitEntityIntersect circuitEntityIntersect2 = new CircuitEntityIntersect();
					circuitEntityIntersect2.Coord = circuitEntity3.Start;
					circuitEntity3.EnterIntersect = circuitEntityIntersect2;
					circuitEntityIntersect2.OutEntities.Add(circuitEntity3);
					CircuitEntity circuitEntity4 = circuitEntity3;
					for (int j = 1; j < circuit2.Entities.Count; j++)
					{
						circuitEntity3 = circuit2.Entities[j];
						circuitEntityIntersect2 = new CircuitEntityIntersect();
						circuitEntityIntersect2.Coord = circuitEntity3.Start;
						circuitEntity3.EnterIntersect = circuitEntityIntersect2;
						circuitEntity4.ExitIntersect = circuitEntityIntersect2;
						circuitEntityIntersect2.InEntities.Add(circuitEntity4);
						circuitEntityIntersect2.OutEntities.Add(circuitEntity3);
						circuitEntity4 = circuitEntity3;
					}
					circuitEntityIntersect2 = new CircuitEntityIntersect();
					circuitEntityIntersect2.Coord = circuitEntity4.End;
					circuitEntity4.ExitIntersect = circuitEntityIntersect2;
					circuitEntityIntersect2.InEntities.Add(circuitEntity4);
				}
			}
			foreach (Circuit circuit3 in circuits)
			{
				Merge.CircuitSelfIntersect(circuit3);
			}
			for (int k = 0; k < circuits.Count; k++)
			{
				for (int l = k + 1; l < circuits.Count; l++)
				{
					Merge.CircuitIntersect(circuits[k], circuits[l]);
				}
			}
			// Rotates each closed circuit so it begins at a node with more than one outgoing
			// entity, if one exists. There are at most as many rotations as entities.
			foreach (Circuit circuit4 in circuits)
			{
				if (!circuit4.Closed)
				{
					continue;
				}
				for (int m = 0; m < circuit4.Entities.Count; m++)
				{
					CircuitEntity circuitEntity5 = circuit4.Entities[0];
					if (circuitEntity5.EnterIntersect.OutEntities.Count == 1)
					{
						circuit4.Entities.Remove(circuitEntity5);
						circuit4.Entities.Add(circuitEntity5);
						continue;
					}
					break;
				}
			}
		}

		public static List<Circuit> SplitBrokenCircuits(List<Circuit> circuits, double overlapTolerance)
		{
			List<Circuit> list = new List<Circuit>();
			bool flag = false;
			foreach (Circuit circuit in circuits)
			{
				if (circuit.Temporary)
				{
					continue;
				}
				flag = false;
				foreach (CircuitEntity entity in circuit.Entities)
				{
					// Circuits with no crossing node are kept whole.
					if (entity.EnterIntersect.InEntities.Count > 1 || entity.ExitIntersect.InEntities.Count > 1 || entity.ExitIntersect.OutEntities.Count > 1)
					{
						flag = true;
						break;
					}
				}
				if (!flag)
				{
					list.Add(circuit);
					continue;
				}
				for (int i = 0; i < circuits.Count; i++)
				{
					if (circuits[i] != circuit && circuits[i].IsOverlapping(circuit, overlapTolerance))
					{
						list.Add(circuit);
						flag = false;
						break;
					}
				}
				if (!flag)
				{
					continue;
				}
				if (circuit.Closed)
				{
					for (int j = 0; j < circuit.Entities.Count; j++)
					{
						if (StartAtIntersect(circuit.Entities[j]) || j == 0)
						{
							// A new cut starts at each crossing node and at the first entity, and
							// each new cut gets a source bevel tool.
							list.Add(new Circuit(new CMCBevelTool(BevelToolType.Source), circuit.Layer));
						}
						list.Last().Entities.Add(circuit.Entities[j]);
					}
					continue;
				}
				// An open circuit is ordered first, so its pieces are split along one continuous
				// path.
				OrderEntites(circuit, 0.05 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
				for (int k = 0; k < circuit.Entities.Count; k++)
				{
					if (StartAtIntersect(circuit.Entities[k]) || k == 0)
					{
						list.Add(new Circuit(new CMCBevelTool(BevelToolType.Source), circuit.Layer));
					}
					list.Last().Entities.Add(circuit.Entities[k]);
				}
			}
			return list;
		}

		public static void TangifyAll(List<Circuit> circuits, double threshold)
		{
			foreach (Circuit circuit in circuits)
			{
				Tangify(circuit, threshold);
			}
		}

		public static void Tangify(Circuit circuit, double threshold)
		{
			circuit.ArcToSpline();
			circuit.UpSplines();
			circuit.Tangify(threshold);
			circuit.MoveStart();
		}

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
		/// Named by which ends lie closest: the first word is entity1's end and the second is
		/// entity2's. Ties resolve in the order shown.
		/// </summary>
		public static EntityJoinType GetJoinType(CircuitEntity entity1, CircuitEntity entity2)
		{
			double[] endPointDistances = GetEndPointDistances(entity1, entity2);
			double num = Math.Min(endPointDistances[0], Math.Min(endPointDistances[1], Math.Min(endPointDistances[2], endPointDistances[3])));
			if (num == endPointDistances[0])
			{
				return EntityJoinType.StartStart;
			}
			if (num == endPointDistances[1])
			{
				return EntityJoinType.StartEnd;
			}
			if (num == endPointDistances[2])
			{
				return EntityJoinType.EndStart;
			}
			return EntityJoinType.EndEnd;
		}

		public static void ForceClockwise(Circuit circuit)
		{
			circuit.SetDirection();
			// Direction is judged from the first entity after SetDirection. An empty circuit is
			// left as it is.
			if (circuit.Entities.Count > 0 && circuit.Entities[0].Direction == CircuitEntityDirection.Counterclockwise)
			{
				circuit.Reverse();
			}
		}

		private static bool StartAtIntersect(CircuitEntity entity)
		{
			return entity.EnterIntersect.InEntities.Count > 1 || entity.EnterIntersect.OutEntities.Count > 1;
		}
	}
}
