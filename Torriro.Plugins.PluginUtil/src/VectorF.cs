using System;
using System.Drawing;

namespace Torriro.Plugins.PluginUtil
{
	/// <summary>
	/// A 2D vector in float coordinates, used by PointPath to offset corner points.
	/// </summary>
	public struct VectorF
	{
		public float X;
		public float Y;

		public VectorF(float x, float y)
		{
			this.X = x;
			this.Y = y;
		}

		public static VectorF Substract(PointF p1, PointF p2)
		{
			return new VectorF(p1.X - p2.X, p1.Y - p2.Y);
		}

		public static PointF Add(PointF p, VectorF v)
		{
			return new PointF(p.X + v.X, p.Y + v.Y);
		}

		public static PointF operator +(PointF p, VectorF v)
		{
			return Add(p, v);
		}

		public static VectorF operator *(VectorF v, float factor)
		{
			return new VectorF(v.X * factor, v.Y * factor);
		}

		/// <summary>
		/// Rotates counterclockwise by the given degrees.
		/// </summary>
		public VectorF DegreeRotate(double degrees)
		{
			double a = degrees * Math.PI / 180.0;
			double cos = Math.Cos(a), sin = Math.Sin(a);
			return new VectorF((float)(X * cos - Y * sin), (float)(X * sin + Y * cos));
		}

		public VectorF Normalize()
		{
			float length = (float)Math.Sqrt(X * X + Y * Y);
			return new VectorF(X / length, Y / length);
		}

		/// <summary>
		/// Where the line through a1, a2 meets the line through b1, b2; (NaN, NaN) when they are parallel.
		/// </summary>
		public static PointF GetIntersection(PointF a1, PointF a2, PointF b1, PointF b2)
		{
			VectorF a = Substract(a2, a1), b = Substract(b2, b1);
			float denominator = a.X * b.Y - a.Y * b.X;
			if (denominator == 0) return new PointF(float.NaN, float.NaN);
			float t = ((b1.X - a1.X) * b.Y - (b1.Y - a1.Y) * b.X) / denominator;
			return a1 + a * t;
		}
	}
}
