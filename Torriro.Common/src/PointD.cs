// PointD: a point in double precision.
using System;
using System.Drawing;

namespace Torriro.Common
{
	/// <summary>
	/// A double-precision counterpart of PointF, compared by exact coordinate values.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("X: {X}  Y: {Y}")]
	public struct PointD
	{
		#region Fields
		public double X;
		public double Y;
		#endregion

		#region ctor
		public PointD(double x, double y)
		{
			this.X = x;
			this.Y = y;
		}

		public PointD(PointF p)
		{
			this.X = p.X;
			this.Y = p.Y;
		}
		#endregion

		#region Overrides 
		/// <summary>
		/// Override of Object.GetHashCode.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// The hash combines both coordinates, so points that are equal under == get the same
			// hash.
			return this.X.GetHashCode() ^ Y.GetHashCode();
		}

		/// <summary>
		/// Override of Object.Equals.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			// The type is checked first so that the unboxing cast below cannot throw.
			if (obj == null || obj.GetType() != this.GetType()) return false;

			return ((PointD)obj == this);
		}
		#endregion

		#region Conversion
		/// <summary>
		/// Returns a PointF equivalent of PointD.
		/// </summary>
		/// <returns></returns>
		public PointF ToPointF()
		{
			// The narrowing to float loses precision beyond about seven significant digits.
			return new PointF(Framework.ToFloat(this.X), Framework.ToFloat(this.Y));
		}

		/// <summary>
		/// Sets this PointD from the PointF passed in.
		/// </summary>
		/// <param name="p"></param>
		public void FromPointF(PointF p)
		{
			// This changes the struct in place, so calling it on a copy has no effect on the
			// original.
			this.X = p.X;
			this.Y = p.Y;
		}
		#endregion

		#region Operator overloads
		/// <summary>
		/// Override of == operator.
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public static bool operator ==(PointD p1, PointD p2)
		{			
			return ((p1.X == p2.X) && (p1.Y == p2.Y));
		}

		/// <summary>
		/// Override of != operator
		/// </summary>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <returns></returns>
		public static bool operator !=(PointD p1, PointD p2)
		{
			return ((p1.X != p2.X) || (p1.Y == p2.Y) == false);
		}
		#endregion
		

		#region Static Methods
		public static PointD Empty
		{
			get { return new PointD(0.0, 0.0); }
		}

		/// <summary>
		/// Returns a bool that specifies whether two points are equal within a specified tolerance.
		/// </summary>
		/// <param name="point"></param>
		/// <param name="tolerance"></param>
		/// <returns></returns>
		public bool IsEqual(PointD point, double tolerance)
		{
			// The tolerance is inclusive on each axis independently, so it tests a square, not a
			// circle.
			return (Math.Abs(X - point.X) <= tolerance) && 
				   (Math.Abs(Y - point.Y) <= tolerance);
		}		

		// <summary>
		/// Returns a new PointD that is been translated by the amounts given in dX and dY.
		/// </summary>
		/// <param name="dX"></param>
		/// <param name="dY"></param>
		/// <returns></returns>
		public PointD Translate(double dX, double dY)
		{
			// This returns a new point and leaves the current one unchanged, since PointD is a
			// value type.
			return new PointD(X + dX, Y + dY);
		}
		#endregion
	}
}
