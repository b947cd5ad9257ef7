using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

using Torriro.Common;


namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class ProjectPicturesOld : List<PictureOld>
	{
		public ProjectPicturesOld()
		{
		}
		
		public Texture TextureFromRegion(PictureRegionOld region)
		{
			return this.TextureFromRegion(region, null);
		}
		
		/// <summary>
		/// Returns an empty Texture when the region has zero size or there is no source image.
		/// Extents are scaled by the picture scale, then added around the rect.
		/// </summary>
		public Texture TextureFromRegion(PictureRegionOld region, EdgeRect? extents)
		{
			Texture retVal = new Texture();
			
			if (region == null || region.Location.Width == 0 || region.Location.Height == 0)
				return retVal;
			
			PictureOld parent = region.Parent;
			
			if (parent == null || parent.Source == null)
				return retVal;
			
			RectangleF rect = region.Location;
			
			if (extents != null)
			{
				// scale extents to image scale
				EdgeRect ex = extents.Value.Scale(parent.Scale);
				
				rect = new RectangleF(rect.Left - ex.Left, rect.Top - ex.Top, rect.Width + ex.TotalHorz, rect.Height + ex.TotalVert);
			}
			
			// A 1x1 rect is widened to 10x10 but keeps its origin.
			if (rect.Width == 1.0 && rect.Height == 1.0)
			{
				rect.Width = 10.0F;
				rect.Height = 10.0F;
			}
			
			// Create a new bitmap forthe region
			Bitmap texture = new Bitmap(Convert.ToInt32(rect.Width), Convert.ToInt32(rect.Height));
			
			// See if this is a simple request
			if (region.Rotation == 0)
			{
				Graphics g = Graphics.FromImage(texture);
				g.DrawImage(parent.Source, new RectangleF(0, 0, texture.Width, texture.Height), rect, GraphicsUnit.Pixel);
				g.Dispose();
			}
			else
			{
				// Grab the center of the image
				PointF center = new PointF(rect.Left + (rect.Width / 2f), rect.Top + (rect.Height / 2.0F));
		
				// Calculate the radius around this for the Zoomed In Image
				float radius = Common.MathUtil.ComputeRadius(center, new PointF(rect.Left, rect.Top));
				
				// Find the four corners of the 'circle'
				PointF sz = new PointF(center.X - radius, center.Y - radius);
				PointF lg = new PointF(center.X + radius, center.Y + radius);
				
				// Create a temporary bitmap to hold the rotated image
				Bitmap rotated = new Bitmap(Convert.ToInt32(radius * 2f), Convert.ToInt32(radius * 2f));
				
				// Make Some Rectangles to Help us copy
				RectangleF copyTo = RectangleF.Empty;
				
				// Where the circle extends past the source image, copyTo moves inward and copyFrom
				// is clamped, which keeps both rectangles the same size. For example, sz.X = -4
				// gives copyTo.X = 4 and copyFrom.X = 0.
				copyTo.Location = new PointF(sz.X < 0 ? -sz.X : 0, sz.Y < 0 ? -sz.Y : 0);
				copyTo.Size = new SizeF(lg.X > parent.Source.Width ? rotated.Width - (lg.X - parent.Source.Width) - copyTo.Left : rotated.Width - copyTo.Left, lg.Y > parent.Source.Height ? rotated.Height - (lg.Y - parent.Source.Height) - copyTo.Top : rotated.Height - copyTo.Top);
				
				RectangleF copyFrom = Rectangle.Empty;
				
				copyFrom.Location = new PointF(sz.X < 0 ? 0 : sz.X, sz.Y < 0 ? 0 : sz.Y);
				copyFrom.Size = new SizeF(lg.X > parent.Source.Width ? parent.Source.Width - copyFrom.X : lg.X - copyFrom.X, lg.Y > (parent.Source.Height) ? (parent.Source.Height) - copyFrom.Y : lg.Y - copyFrom.Y);
	
				// Copy the Pic from the Original Image into the Rotated Bitmap
				Graphics g = Graphics.FromImage(rotated);
				System.Drawing.Drawing2D.Matrix m = new System.Drawing.Drawing2D.Matrix();
				
				// Rotation is stored in radians. The matrix rotates about the centre of the
				// square.
				m.RotateAt(Convert.ToSingle(MathUtil.RadiansToDegrees(region.Rotation)), new PointF(rotated.Width / 2, rotated.Height / 2), System.Drawing.Drawing2D.MatrixOrder.Append);
				
				g.Transform = m;
				g.DrawImage(parent.Source, copyTo, copyFrom, GraphicsUnit.Pixel);
				g.Dispose();
				
				// Copy this rotated ROI to the Texture
				// Set the X, and Y Offset to Grab the Center
				// Of the Image
				float xOff = radius - (center.X - rect.Left);
				float yOff = radius - (center.Y - rect.Top);
		
				Graphics final = Graphics.FromImage(texture);

				final.DrawImage(
					rotated,
					new RectangleF(0, 0, texture.Width, texture.Height),
					new RectangleF(xOff, yOff, texture.Width, texture.Height),
					GraphicsUnit.Pixel);

				final.Dispose();
			}
			
			// Set the Results into the Return Value
			retVal.TextureImage = texture;
			retVal.Scale = parent.Scale;
			
			return retVal;
		}
		
		public void ParseProjectXML(XmlElement xRoot)
		{
		}
	}
}
