// Imaging: colour swatches, colour samples and rotated crops taken from a picture, and region
// rectangles made upright.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Torriro.Common
{
	public static class Imaging
	{
		/// <summary>
		/// A square swatch of size by size pixels filled with the colour.
		/// </summary>
		public static Bitmap BitmapFromColor(this Color color, int size)
		{
			Bitmap bitmap = new Bitmap(size, size);
			using (Graphics g = Graphics.FromImage(bitmap))
			using (SolidBrush brush = new SolidBrush(color))
				g.FillRectangle(brush, 0, 0, size, size);
			return bitmap;
		}

		/// <summary>
		/// The average colour of the 5 by 5 pixels around target, clipped to the picture.
		/// </summary>
		public static Color AverageColorFromTarget(Bitmap bitmap, PointF target)
		{
			int r = 0, g = 0, b = 0, count = 0;
			for (int x = (int)target.X - 2; x <= (int)target.X + 2; x++)
			{
				for (int y = (int)target.Y - 2; y <= (int)target.Y + 2; y++)
				{
					if (x < 0 || y < 0 || x >= bitmap.Width || y >= bitmap.Height)
						continue;
					Color c = bitmap.GetPixel(x, y);
					r += c.R; g += c.G; b += c.B;
					count++;
				}
			}
			return count == 0 ? Color.Empty : Color.FromArgb(r / count, g / count, b / count);
		}

		/// <summary>
		/// The part of the picture under rect turned by rotation (radians) about its centre, as an
		/// upright bitmap of rect's size.
		/// </summary>
		public static Bitmap BitmapFromRotatedRectangle(Bitmap bitmap, RectangleF rect, float rotation)
		{
			Bitmap result = new Bitmap(Math.Max(1, (int)Math.Round(rect.Width)), Math.Max(1, (int)Math.Round(rect.Height)));
			using (Graphics g = Graphics.FromImage(result))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.TranslateTransform(result.Width / 2f, result.Height / 2f);
				g.RotateTransform((float)(-rotation * 180 / Math.PI));
				g.TranslateTransform(-(rect.X + rect.Width / 2f), -(rect.Y + rect.Height / 2f));
				g.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
			}
			return result;
		}

		/// <summary>
		/// Draws the text with its top-left corner at location on a half-transparent white box,
		/// so it reads over any picture.
		/// </summary>
		public static void DrawTextWithBackground(Graphics g, string text, Font font, PointF location)
		{
			SizeF size = g.MeasureString(text, font);
			using (Brush back = new SolidBrush(Color.FromArgb(160, Color.White)))
				g.FillRectangle(back, location.X, location.Y, size.Width, size.Height);
			g.DrawString(text, font, Brushes.Black, location);
		}

		/// <summary>
		/// The same rectangle with a positive width and height, as one dragged up or left gives.
		/// </summary>
		public static RectangleF GetAdjustedRegionLocation(RectangleF location)
		{
			return RectangleF.FromLTRB(Math.Min(location.Left, location.Right), Math.Min(location.Top, location.Bottom),
				Math.Max(location.Left, location.Right), Math.Max(location.Top, location.Bottom));
		}
	}
}
