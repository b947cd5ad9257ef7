// ImageUtil: pictures brought within the store's size limit before they are kept in a design.
namespace Torriro.Common.Business
{
	using System;
	using System.Drawing;

	public static class ImageUtil
	{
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
