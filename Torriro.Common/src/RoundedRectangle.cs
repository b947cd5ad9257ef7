// RoundedRectangle: the outline of a rectangle with rounded corners, for buttons, panels and tabs.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Torriro.Common
{
	public static class RoundedRectangle
	{
		[Flags]
		public enum RectangleCorners
		{
			None = 0,
			TopLeft = 1,
			TopRight = 2,
			BottomLeft = 4,
			BottomRight = 8,
			All = TopLeft | TopRight | BottomLeft | BottomRight
		}

		public const float DefaultRadius = 5f;

		/// <summary>
		/// A closed path around the rectangle whose chosen corners are arcs of the given radius.
		/// </summary>
		public static GraphicsPath Create(float x, float y, float width, float height, float radius = DefaultRadius, RectangleCorners corners = RectangleCorners.All)
		{
			// d is the arc diameter: twice the radius, capped by the shorter side and never below
			// zero. For example, radius 5 on a 30×6 rectangle gives d = 6.
			float d = Math.Max(0f, Math.Min(2 * radius, Math.Min(width, height)));
			GraphicsPath path = new GraphicsPath();
			// A zero radius or a zero side gives a plain rectangle.
			if (d <= 0)
			{
				path.AddRectangle(new RectangleF(x, y, width, height));
				return path;
			}

			float right = x + width, bottom = y + height;
			// Corners are visited clockwise from top left. A square corner adds a zero-length line
			// at the corner point, so the outline still passes through it.
			if ((corners & RectangleCorners.TopLeft) != 0)
				path.AddArc(x, y, d, d, 180, 90);
			else
				path.AddLine(x, y, x, y);
			if ((corners & RectangleCorners.TopRight) != 0)
				path.AddArc(right - d, y, d, d, 270, 90);
			else
				path.AddLine(right, y, right, y);
			if ((corners & RectangleCorners.BottomRight) != 0)
				path.AddArc(right - d, bottom - d, d, d, 0, 90);
			else
				path.AddLine(right, bottom, right, bottom);
			if ((corners & RectangleCorners.BottomLeft) != 0)
				path.AddArc(x, bottom - d, d, d, 90, 90);
			else
				path.AddLine(x, bottom, x, bottom);
			path.CloseFigure();
			return path;
		}

		public static GraphicsPath Create(RectangleF rect, float radius = DefaultRadius, RectangleCorners corners = RectangleCorners.All)
		{
			return Create(rect.X, rect.Y, rect.Width, rect.Height, radius, corners);
		}
	}
}
