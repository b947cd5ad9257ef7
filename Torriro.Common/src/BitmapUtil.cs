// BitmapUtil: corrections of camera pictures: a lens's barrel (spherical) distortion undone.
using System;
using System.Drawing;

namespace Torriro.Common
{
	public static class BitmapUtil
	{
		/// <summary>
		/// Each pixel of the result is read from the picture at its distance from the centre
		/// scaled by 1 + strength * r², r in half diagonals; pixels read from outside stay black.
		/// </summary>
		public static Bitmap SphericalCorrectImage(Bitmap source, float strength)
		{
			Bitmap result = new Bitmap(source.Width, source.Height);
			float centerX = source.Width / 2f, centerY = source.Height / 2f;
			float radius = (float)Math.Sqrt(centerX * centerX + centerY * centerY);
			for (int y = 0; y < source.Height; y++)
			{
				for (int x = 0; x < source.Width; x++)
				{
					float dx = (x - centerX) / radius, dy = (y - centerY) / radius;
					float scale = 1 + strength * (dx * dx + dy * dy);
					int sx = (int)Math.Round(centerX + dx * scale * radius), sy = (int)Math.Round(centerY + dy * scale * radius);
					if (sx >= 0 && sy >= 0 && sx < source.Width && sy < source.Height)
						result.SetPixel(x, y, source.GetPixel(sx, sy));
				}
			}
			return result;
		}
	}
}
