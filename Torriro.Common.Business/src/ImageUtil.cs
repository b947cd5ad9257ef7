// ImageUtil: pictures brought within the store's size limit before they are kept in a design.
namespace Torriro.Common.Business
{
	using System;
	using System.Drawing;

	public static class ImageUtil
	{
		/// <summary>
		/// The picture in a file, read into memory so the file is not kept open.
		/// </summary>
		public static Image GetImageFromFile(string path)
		{
			using (Image image = Image.FromFile(path))
				return new Bitmap(image);
		}

		/// <summary>
		/// The picture scaled to fit within width by height, keeping its proportions, centred
		/// on a clear bitmap of that size.
		/// </summary>
		public static Bitmap Resize(Image image, int width, int height)
		{
			Bitmap result = new Bitmap(width, height);
			float scale = Math.Min((float)width / image.Width, (float)height / image.Height);
			float w = image.Width * scale, h = image.Height * scale;
			using (Graphics g = Graphics.FromImage(result))
			{
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				g.DrawImage(image, (width - w) / 2, (height - h) / 2, w, h);
			}
			return result;
		}

		/// <summary>
		/// A new bitmap of the picture, scaled down so its longer side is at most the store's
		/// MaxImageDimension when LimitImageSize is on; otherwise a copy at full size.
		/// </summary>
		public static Bitmap GetLimitedSizeImage(Image image)
		{
			var setup = CommonGlobals.Store?.Settings?.StoreSetup;
			float scale = 1f;
			if (setup != null && setup.LimitImageSize && setup.MaxImageDimension > 0)
				scale = Math.Min(1f, (float)setup.MaxImageDimension / Math.Max(image.Width, image.Height));
			return new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
		}
	}
}
