// ColorUtil: lighter and darker shades, colours stored as numbers, and small swatch images.
using System;
using System.Drawing;

namespace Torriro.Common
{
	public static class ColorUtil
	{
		/// <summary>
		/// The colour with amount added to each of red, green and blue, kept within 0..255; a
		/// negative amount darkens. Alpha is kept.
		/// </summary>
		public static Color Lighten(this Color color, int amount)
		{
			return Color.FromArgb(color.A, Clamp(color.R + amount), Clamp(color.G + amount), Clamp(color.B + amount));
		}

		private static int Clamp(int value)
		{
			return Math.Max(0, Math.Min(255, value));
		}

		/// <summary>
		/// A colour stored as its ARGB number; without useAlpha it is made opaque.
		/// </summary>
		public static Color FromInt(int argb, bool useAlpha)
		{
			Color color = Color.FromArgb(argb);
			return useAlpha ? color : Color.FromArgb(255, color);
		}

		/// <summary>
		/// A checkerboard of four by four squares of cellSize pixels, in the colour and light gray,
		/// that stands for a transparent colour.
		/// </summary>
		public static Bitmap GetCheckerBoard(int cellSize, Color color)
		{
			Bitmap bitmap = new Bitmap(cellSize * 4, cellSize * 4);
			using (Graphics g = Graphics.FromImage(bitmap))
			using (Brush light = new SolidBrush(color))
			using (Brush dark = new SolidBrush(Color.LightGray))
			{
				for (int row = 0; row < 4; row++)
					for (int col = 0; col < 4; col++)
						g.FillRectangle((row + col) % 2 == 0 ? light : dark, col * cellSize, row * cellSize, cellSize, cellSize);
			}
			return bitmap;
		}

		/// <summary>
		/// A swatch of the colour with a dark gray border.
		/// </summary>
		public static Bitmap GetColorSwatch(Color color, int width, int height)
		{
			Bitmap bitmap = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				using (Brush brush = new SolidBrush(color))
					g.FillRectangle(brush, 0, 0, width, height);
				g.DrawRectangle(Pens.DimGray, 0, 0, width - 1, height - 1);
			}
			return bitmap;
		}
	}
}
