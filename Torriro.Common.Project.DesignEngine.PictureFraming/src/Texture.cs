/*
 * Holds an image together with a scale divisor and a region index, and reports the image height
 * divided by that scale. The scale is 72 unless a constructor or the setter gives another, and
 * disposing the texture disposes the held image.
 */
using System;
using System.Drawing;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class Texture : IDisposable
	{
		private Image textureImage;

		private int regionIndex;

		private float scale = 72f;

		public Image TextureImage
		{
			get
			{
				return textureImage;
			}
			set
			{
				textureImage = value;
			}
		}

		public float Scale
		{
			get
			{
				return scale;
			}
			set
			{
				scale = value;
			}
		}

		public int RegionIndex
		{
			get
			{
				return regionIndex;
			}
			set
			{
				regionIndex = value;
			}
		}

		public float ScaledHeight
		{
			get
			{
				// With no image or a zero scale this returns 0 rather than dividing; for example,
				// a 144-pixel-high image at scale 72 gives 2.
				if (textureImage == null || scale == 0f)
				{
					return 0f;
				}
				return (float)textureImage.Height / scale;
			}
		}

		public Texture()
		{
		}

		public Texture(Image image, float scale)
		{
			textureImage = image;
			this.scale = scale;
		}

		public Texture(Image image)
			: this(image, 72f)
		{
		}

		public void Dispose()
		{
			if (textureImage != null)
			{
				textureImage.Dispose();
			}
		}
	}
}
