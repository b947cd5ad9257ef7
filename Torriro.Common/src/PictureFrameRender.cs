// PictureFrameRender: draws the small mat and frame moulding samples that the swatch controls,
// the sample stacks and the lists show, with the product code written on them.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Torriro.Common
{
	public static class PictureFrameRender
	{
		/// <summary>
		/// A mat sample: the bounds filled with the texture (stretched) or, without one, the colour,
		/// and outlined. Returns the outline.
		/// </summary>
		public static GraphicsPath DrawMatSample(Graphics g, Rectangle bounds, Color color, Image texture)
		{
			GraphicsPath path = new GraphicsPath();
			path.AddRectangle(bounds);
			if (texture != null)
				g.DrawImage(texture, bounds);
			else
				using (Brush brush = new SolidBrush(color))
					g.FillPath(brush, path);
			using (Pen pen = new Pen(Color.FromArgb(128, Color.Black)))
				g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
			return path;
		}

		/// <summary>
		/// A mat sample outlined in the given colour.
		/// </summary>
		public static GraphicsPath DrawMatSample(Graphics g, Rectangle bounds, Color color, Image texture, Color outlineColor)
		{
			GraphicsPath path = DrawMatSample(g, bounds, color, texture);
			using (Pen pen = new Pen(outlineColor))
				g.DrawPath(pen, path);
			return path;
		}

		public static GraphicsPath DrawMatSample(Graphics g, Rectangle bounds, Font font, string sku, Image texture, Color color)
		{
			GraphicsPath path = DrawMatSample(g, bounds, color, texture);
			DrawSkuText(g, bounds, sku, font, texture == null && color.GetBrightness() < 0.5f ? Color.White : Color.Black);
			return path;
		}

		/// <summary>
		/// A frame sample: a mitred corner of the moulding turned 45 degrees, a V of the given
		/// width whose legs are frameWidth thick, so it is width / 2 + frameWidth * sqrt(2) high.
		/// The product code sits at the top, inside the V. Returns the outline.
		/// </summary>
		public static GraphicsPath DrawFrameSample(Graphics g, int width, float frameWidth, Font font, string sku, Image texture, Color color)
		{
			float half = width / 2f;
			float thick = frameWidth * (float)Math.Sqrt(2);
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon(new PointF[] {
				new PointF(0, 0), new PointF(half, half), new PointF(width, 0),
				new PointF(width, thick), new PointF(half, half + thick), new PointF(0, thick) });
			using (Brush brush = texture != null ? (Brush)new TextureBrush(texture, WrapMode.Tile) : new SolidBrush(color))
				g.FillPath(brush, path);
			using (Pen pen = new Pen(Color.FromArgb(128, Color.Black)))
			{
				g.DrawPath(pen, path);
				g.DrawLine(pen, half, half, half, half + thick);
			}
			if (font != null)
				DrawSkuText(g, new Rectangle(0, 0, width, font.Height), sku, font, Color.Black);
			return path;
		}

		/// <summary>
		/// A frame sample placed at location and outlined in the given colour; the outline
		/// returned is at that place.
		/// </summary>
		public static GraphicsPath DrawFrameSample(Graphics g, Point location, int width, float frameWidth, Font font, string sku, Image texture, Color color, Color outlineColor)
		{
			GraphicsState state = g.Save();
			g.TranslateTransform(location.X, location.Y);
			GraphicsPath path = DrawFrameSample(g, width, frameWidth, font, sku, texture, color);
			using (Pen pen = new Pen(outlineColor))
				g.DrawPath(pen, path);
			g.Restore(state);
			using (Matrix m = new Matrix())
			{
				m.Translate(location.X, location.Y);
				path.Transform(m);
			}
			return path;
		}

		/// <summary>
		/// Writes text centred in the bounds on one line, cut short with an ellipsis.
		/// </summary>
		public static void DrawSkuText(Graphics g, Rectangle bounds, string text, Font font, Color color)
		{
			if (string.IsNullOrEmpty(text))
				return;
			using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
			using (Brush brush = new SolidBrush(color))
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				g.DrawString(text, font, brush, bounds, format);
			}
		}
	}
}
