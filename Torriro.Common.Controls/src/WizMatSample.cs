/*
 * A swatch control that paints a material sample through PictureFrameRender from its color,
 * texture and SKU, and repaints whenever one of them changes. When a context menu is attached it
 * also draws a drop-down glyph.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Torriro.Common.Controls {
	public class WizMatSample : Control {
		private Image		swatchTexture;
		private Color		swatchColor = Color.White;
		private string		sku = string.Empty;
		
		public WizMatSample() {
			DoubleBuffered = true;
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
		}

		public Color SwatchColor {
			get { return swatchColor; }
			set {
				swatchColor = value;
				Invalidate();
			}
		}

		public Image SwatchTexture {
			get { return swatchTexture; }
			set {
				// The control disposes the image it held when a different one is assigned, so
				// callers must not keep using the old image; reassigning the same instance keeps
				// it.
				if (swatchTexture != null && swatchTexture != value) {
					swatchTexture.Dispose();
					swatchTexture = null;
				}
				swatchTexture = value;
				Invalidate();
			}
		}

		public string SKU {
			get { return sku; }
			set {
				sku = value;
				Invalidate();
			}
		}
	
		#region Overridden methods
	
		protected override void OnPaint(PaintEventArgs e) {
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			PictureFrameRender.DrawMatSample(e.Graphics, new Rectangle(0, 0, Width, Height), Font, sku, swatchTexture, swatchColor);
			if (ContextMenuStrip != null) {
				var image = Resources.BUTTON_Glyph_Down;
				// The glyph sits 4 px from the right edge and is centred vertically: a 30 px tall
				// control with a 16 px glyph places it at y = 7.
				e.Graphics.DrawImage(image, new Rectangle(Width - image.Width - 4, (Height - image.Height) / 2, image.Width, image.Height), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
			}
		}			
		
		#endregion
	}
}
