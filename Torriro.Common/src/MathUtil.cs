// MathUtil: plane geometry and rounding used by the cut paths, the editors and the cutter code.
// Angles are in radians unless a name says degrees.
using System;
using System.Drawing;

namespace Torriro.Common
{
	public static class MathUtil
	{
		public static double Hypot(double x, double y)
		{
			return Math.Sqrt(x * x + y * y);
		}

		public static double Distance(PointD p1, PointD p2)
		{
			return Hypot(p2.X - p1.X, p2.Y - p1.Y);
		}

		public static float Distance(PointF p1, PointF p2)
		{
			return (float)Hypot(p2.X - p1.X, p2.Y - p1.Y);
		}

		public static PointF MidPoint(PointF p1, PointF p2)
		{
			return new PointF((p1.X + p2.X) / 2f, (p1.Y + p2.Y) / 2f);
		}

		public static double RadiansToDegrees(double radians)
		{
			return radians * 180.0 / Math.PI;
		}

		public static double DegreesToRadians(double degrees)
		{
			return degrees * Math.PI / 180.0;
		}

		/// <summary>
		/// The angle of the line from p1 to p2.
		/// </summary>
		public static double LineAngle(PointF p1, PointF p2)
		{
			return Math.Atan2(p2.Y - p1.Y, p2.X - p1.X);
		}

		public static bool IsEqual(double value1, double value2, double tolerance)
		{
			return Math.Abs(value1 - value2) <= tolerance;
		}

		/// <summary>
		/// The length of the handles of a cubic Bezier curve that follows a circular arc of the
		/// given sweep on a circle of radius 1.
		/// </summary>
		public static double Kappa(double sweep)
		{
			return 4.0 / 3.0 * Math.Tan(sweep / 4.0);
		}

		/// <summary>
		/// The next multiple of multiple at or above value when roundUp is set, else the one at or
		/// below it.
		/// </summary>
		public static float NearestMultiple(float value, float multiple, bool roundUp)
		{
			double steps = value / multiple;
			return (float)((roundUp ? Math.Ceiling(steps) : Math.Floor(steps)) * multiple);
		}

		public static float RoundToNearest(float value, float increment)
		{
			return (float)(Math.Round(value / increment) * increment);
		}

		public static SizeF RoundToNearest(SizeF size, float increment)
		{
			return new SizeF(RoundToNearest(size.Width, increment), RoundToNearest(size.Height, increment));
		}

		public static float RoundUp(float value, float increment)
		{
			return (float)(Math.Ceiling(value / increment) * increment);
		}

		public static RectangleF UnionRectangles(RectangleF rect1, RectangleF rect2)
		{
			return RectangleF.Union(rect1, rect2);
		}

		public static double ComputeRadius(PointD point, PointD center)
		{
			return Distance(point, center);
		}

		public static float ComputeRadius(PointF point, PointF center)
		{
			return Distance(point, center);
		}

		/// <summary>
		/// The center of the circle through three points; for points on one line, the midpoint of
		/// the first and the last.
		/// </summary>
		public static PointD ComputeCenter(PointD p1, PointD p2, PointD p3)
		{
			double d = 2.0 * (p1.X * (p2.Y - p3.Y) + p2.X * (p3.Y - p1.Y) + p3.X * (p1.Y - p2.Y));
			if (Math.Abs(d) < 0.0000001)
				return new PointD((p1.X + p3.X) / 2.0, (p1.Y + p3.Y) / 2.0);

			double s1 = p1.X * p1.X + p1.Y * p1.Y;
			double s2 = p2.X * p2.X + p2.Y * p2.Y;
			double s3 = p3.X * p3.X + p3.Y * p3.Y;
			return new PointD(
				(s1 * (p2.Y - p3.Y) + s2 * (p3.Y - p1.Y) + s3 * (p1.Y - p2.Y)) / d,
				(s1 * (p3.X - p2.X) + s2 * (p1.X - p3.X) + s3 * (p2.X - p1.X)) / d);
		}

		/// <summary>
		/// The angle of start seen from center, and the signed sweep from start to end that passes
		/// through mid: positive in the direction of growing angles.
		/// </summary>
		public static void CalcCircularArcAngles(PointD start, PointD mid, PointD end, PointD center, out double startAngle, out double sweep)
		{
			startAngle = Math.Atan2(start.Y - center.Y, start.X - center.X);
			double toEnd = NormalizeAngle(Math.Atan2(end.Y - center.Y, end.X - center.X) - startAngle);
			double toMid = NormalizeAngle(Math.Atan2(mid.Y - center.Y, mid.X - center.X) - startAngle);
			sweep = (toMid <= toEnd) ? toEnd : toEnd - 2.0 * Math.PI;
		}

		private static double NormalizeAngle(double angle)
		{
			angle %= 2.0 * Math.PI;
			return (angle < 0) ? angle + 2.0 * Math.PI : angle;
		}

		public static double DistanceToLineSegment(PointD point, PointD start, PointD end)
		{
			double dx = end.X - start.X;
			double dy = end.Y - start.Y;
			double lengthSquared = dx * dx + dy * dy;
			if (lengthSquared == 0)
				return Distance(point, start);

			double t = Math.Max(0, Math.Min(1, ((point.X - start.X) * dx + (point.Y - start.Y) * dy) / lengthSquared));
			return Distance(point, new PointD(start.X + t * dx, start.Y + t * dy));
		}

		/// <summary>
		/// True when the segment from start to end has any point inside or on the rectangle.
		/// </summary>
		public static bool LineIntersectsRect(PointD start, PointD end, RectangleF rect)
		{
			if (Contains(rect, start) || Contains(rect, end))
				return true;

			PointD topLeft = new PointD(rect.Left, rect.Top), topRight = new PointD(rect.Right, rect.Top);
			PointD bottomLeft = new PointD(rect.Left, rect.Bottom), bottomRight = new PointD(rect.Right, rect.Bottom);
			return SegmentsIntersect(start, end, topLeft, topRight) || SegmentsIntersect(start, end, topRight, bottomRight) ||
				SegmentsIntersect(start, end, bottomRight, bottomLeft) || SegmentsIntersect(start, end, bottomLeft, topLeft);
		}

		private static bool Contains(RectangleF rect, PointD p)
		{
			return p.X >= rect.Left && p.X <= rect.Right && p.Y >= rect.Top && p.Y <= rect.Bottom;
		}

		private static bool SegmentsIntersect(PointD a1, PointD a2, PointD b1, PointD b2)
		{
			double d1 = Cross(b1, b2, a1), d2 = Cross(b1, b2, a2), d3 = Cross(a1, a2, b1), d4 = Cross(a1, a2, b2);
			return ((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0));
		}

		private static double Cross(PointD o, PointD a, PointD b)
		{
			return (a.X - o.X) * (b.Y - o.Y) - (a.Y - o.Y) * (b.X - o.X);
		}
	}
}
