/*
 * A transparent, double-buffered control that shows one frame sample. All drawing is handed to
 * PictureFrameRender.DrawFrameSample. Every property setter invalidates, so changing the color,
 * texture, width or SKU repaints the sample.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Torriro.Common.Controls
{
	public class WizFrameSample : Control
	{
		private Image swatchTexture;
		private Color swatchColor;
		private float frameWidth;

		private string sku;


		public WizFrameSample()
		{ 
			swatchColor = Color.White;
			frameWidth = 12;
			sku = string.Empty;

			this.DoubleBuffered = true;
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;
		}

		public Color SwatchColor
		{
			get { return swatchColor; }
			set { swatchColor = value; Invalidate(); }
		}

		public float FrameWidth
		{
			get { return frameWidth; }
			set { frameWidth = value; Invalidate(); }
		}

		public Image SwatchTexture
		{
			get { return swatchTexture; }
			set { swatchTexture = value; Invalidate(); }
		}

		public string SKU
		{
			get { return sku; }
			set { sku = value; Invalidate(); }
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			// Only the control's Width is passed as the drawing size, so the control's height does
			// not reach the renderer.
			PictureFrameRender.DrawFrameSample(e.Graphics, Width, frameWidth, this.Font, sku, swatchTexture, swatchColor);
		}
    }

}
