// Stand-in for Accord.Imaging: the blob counter finds no blob, the colour filters leave the image
// as it is; only the bilinear resize does its work, through System.Drawing.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Accord.Imaging
{
	public class Blob
	{
		public int ID;
		public int Area;
		public Rectangle Rectangle;
		public Accord.Point CenterOfGravity;
	}

	public class BlobCounter
	{
		public bool FilterBlobs { get; set; }
		public bool CoupledSizeFiltering { get; set; }
		public int MinHeight { get; set; }
		public int MinWidth { get; set; }

		/// <summary>
		/// Does nothing in this stub, unlike Accord, which labels the blobs of the image.
		/// </summary>
		public void ProcessImage(BitmapData imageData)
		{
		}

		public Blob[] GetObjectsInformation()
		{
			// Always empty in this stub; Accord returns the blobs ProcessImage found.
			return new Blob[0];
		}

		public List<IntPoint> GetBlobsEdgePoints(Blob blob)
		{
			return new List<IntPoint>();
		}

		public void GetBlobsLeftAndRightEdges(Blob blob, out List<IntPoint> leftEdge, out List<IntPoint> rightEdge)
		{
			leftEdge = new List<IntPoint>();
			rightEdge = new List<IntPoint>();
		}

		public void GetBlobsTopAndBottomEdges(Blob blob, out List<IntPoint> topEdge, out List<IntPoint> bottomEdge)
		{
			topEdge = new List<IntPoint>();
			bottomEdge = new List<IntPoint>();
		}
	}

	public class HSL
	{
		public int Hue;
		public float Saturation;
		public float Luminance;

		public HSL(int hue, float saturation, float luminance)
		{
			Hue = hue;
			Saturation = saturation;
			Luminance = luminance;
		}
	}

	public class RGB
	{
		public Color Color;

		public RGB(Color color)
		{
			Color = color;
		}
	}
}

namespace Accord.Imaging.Filters
{
	public class InPlaceFilter
	{
		/// <summary>
		/// Leaves the pixels as they are in this stub, unlike Accord's filters, which change them.
		/// </summary>
		public void ApplyInPlace(BitmapData imageData)
		{
		}
	}

	public class ContrastCorrection : InPlaceFilter
	{
		public int Factor { get; set; }

		public ContrastCorrection()
		{
		}

		public ContrastCorrection(int factor)
		{
			Factor = factor;
		}
	}

	public class Invert : InPlaceFilter
	{
	}

	public class HSLFiltering : InPlaceFilter
	{
		public Range Saturation { get; set; }
		public Range Luminance { get; set; }
		public bool FillOutsideRange { get; set; }
		public HSL FillColor { get; set; }
	}

	public class ColorFiltering : InPlaceFilter
	{
		public IntRange Red { get; set; }
		public IntRange Green { get; set; }
		public IntRange Blue { get; set; }
		public bool FillOutsideRange { get; set; }
		public RGB FillColor { get; set; }
	}

	public class ResizeBilinear
	{
		private readonly int width;
		private readonly int height;

		public ResizeBilinear(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public Bitmap Apply(Bitmap image)
		{
			var result = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(result))
			{
				g.InterpolationMode = InterpolationMode.Bilinear;
				g.DrawImage(image, 0, 0, width, height);
			}
			return result;
		}
	}
}

namespace Accord.Math.Geometry
{
	public class SimpleShapeChecker
	{
		public bool IsCircle(List<IntPoint> edgePoints, out Accord.Point center, out float radius)
		{
			center = new Accord.Point();
			radius = 0;
			// Always false in this stub; Accord tests whether the edge points fit a circle.
			return false;
		}
	}
}
