/*
 * A panel whose look is chosen by PanelType. The background pass either copies the matching area
 * of an ancestor's background image or clears to BackColor with a border. The paint pass then
 * draws the chosen style on top: a caption bar, a nine-slice bitmap frame, rounded, gradient or
 * tinted fills, or nothing. Setting Caption, PanelType or Radius triggers a repaint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System;

namespace Torriro.Common.Controls {
	public class WizPanel : Panel {
		#region [  Fields  ]

		public string Caption {
			get { return caption; }
			set {
				caption = value;
				// Refresh repaints at once, while the other setters use Invalidate, which only
				// queues a repaint.
				Refresh();
			}
		}

		private string caption = string.Empty;

		/// <summary>
		/// Source slices of a nine-slice frame in a 3 × 3 grid, row by row: columns start at x 0,
		/// 20 and 154, and rows start at y 0, 20 and 24 with heights 18, 1 and 11. Only the left
		/// column is used by NormalNoCaption.
		/// </summary>
		private Rectangle[] SR = new Rectangle[9];

		private Font fCap = new Font("Tahoma", 9.0f, FontStyle.Bold);

		public WizPanelType PanelType {
			get { return panelType; }
			set {
				panelType = value;
				Invalidate();
			}
		}

		private WizPanelType panelType;
		
		private int radius = 10;
		public int Radius {
			get { return radius; }
			set {
				radius = value;
				Invalidate();
			}
		}
		
		#endregion 
		
		public WizPanel() {
			BackColor = Color.FromArgb(213, 210, 206);
			DoubleBuffered = true;
			Margin = new Padding(2);

			SR[0] = new Rectangle(0, 0, 20, 18);
			SR[1] = new Rectangle(20, 0, 134, 18);
			SR[2] = new Rectangle(154, 0, 20, 18);
			SR[3] = new Rectangle(0, 20, 20, 1);
			SR[4] = new Rectangle(20, 20, 134, 1);
			SR[5] = new Rectangle(154, 20, 20, 1);
			SR[6] = new Rectangle(0, 24, 20, 11);
			SR[7] = new Rectangle(20, 24, 134, 11);
			SR[8] = new Rectangle(154, 24, 20, 11);
			// A top padding of 19 keeps docked children below the 18 px caption bar drawn by the
			// Normal style.
			Padding = new Padding(5, 19, 5, 5);
		}
		
		protected override CreateParams CreateParams {
			get {
				var cp = base.CreateParams;
				// Clears one extended window style bit from the defaults before the panel's window
				// is created.
				cp.ExStyle &= ~0x00010000;

				return cp;
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e) {
			Control parentForm;
			// These two styles sample the top-level ancestor's background image; the others use
			// the direct parent's.
			if (panelType == WizPanelType.SemiTransparent || panelType == WizPanelType.RoundedFillSolid) {
				parentForm = GetTopmostParent(this.Parent);
			} else {
				parentForm = this.Parent;
			}

			// SolidColor clears here but does not return, so it still reaches the check below.
			if (panelType == WizPanelType.SolidColor) {
				e.Graphics.Clear(this.BackColor);
			}

			if (panelType == WizPanelType.Solid || parentForm == null || parentForm.BackgroundImage == null) {
				e.Graphics.Clear(this.BackColor);
				e.Graphics.DrawRectangle(new Pen(this.ForeColor), 0, 0, this.Width - 1, this.Height - 1);
				return;
			}

			// Copies the part of the ancestor's background image that lies under this panel, so
			// the panel seems to show through to it.
			e.Graphics.DrawImage(parentForm.BackgroundImage, this.ClientRectangle, this.GetAdjustedBounds(), GraphicsUnit.Pixel);
		}

		private Control GetTopmostParent(Control control) {
			if (control.Parent == null)
				return control;
			return GetTopmostParent(control.Parent);
		}

		private Rectangle GetAdjustedBounds() {
			if (panelType != WizPanelType.SemiTransparent)
				return this.Bounds;

			Rectangle result = this.Bounds;
			Control current = this.Parent;
			// Adds each intermediate container's offset and stops before the top-level one: a
			// panel at (10, 5) in a group box at (30, 40) on a form gives (40, 45), its position
			// in the form's client area.
			while (current != null && current.Parent != null) {
				result.Location = new Point(current.Left + result.Left, current.Top + result.Top);
				current = current.Parent;
			}
			return result;
		}

		protected override void OnPaint(PaintEventArgs e) {
			if (this.Width == 0 || this.Height == 0) {//do not render when there is nothing to render
				return;
			}
			GraphicsPath path = null;
			Rectangle rect;
			switch (panelType) {
				case WizPanelType.Normal:
					e.Graphics.Clear(this.BackColor);
					// Dark 18 px caption bar across the top, with Caption drawn over it in bold
					// white.
					e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(44, 44, 44)), new Rectangle(0, 0, this.Width, 18));
					e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
					e.Graphics.DrawString(Caption, fCap, Brushes.White, new PointF(6, 2f));
					break;
				case WizPanelType.NormalNoCaption: {
					// The slices come from the PANEL_Sub2 bitmap. The left ones are taken from SR,
					// the middle ones are 1 px wide so they stretch evenly, and the right ones are
					// the bitmap's last 20 columns, so they follow its actual width.
					using (var bitmap = Resources.PANEL_Sub2) {
						Rectangle[] sourceRects = new Rectangle[9];
						sourceRects[0] = SR[0];
						sourceRects[3] = SR[3];
						sourceRects[6] = SR[6];
						sourceRects[1] = new Rectangle(20, 0, 1, 18);
						sourceRects[2] = new Rectangle(bitmap.Width - 20, 0, 20, 18);
						sourceRects[5] = new Rectangle(bitmap.Width - 20, 20, 20, 1);
						sourceRects[7] = new Rectangle(20, 24, 1, 11);
						sourceRects[8] = new Rectangle(bitmap.Width - 20, 24, 20, 11);
						DrawPanel(e.Graphics, bitmap, sourceRects);
						// Jumps to the Transparent case, which only breaks.
						goto case WizPanelType.Transparent;
                    }
				}
				case WizPanelType.Solid:
					// Only the base panel painting; the fill and border come from
					// OnPaintBackground.
					base.OnPaint(e);
					break;
				case WizPanelType.SolidColor:
					rect = new Rectangle(0, 0, this.Width, this.Height);
					if (this.BackgroundImage != null) {
						e.Graphics.FillRectangle(new TextureBrush(this.BackgroundImage), rect);
					} else {
						e.Graphics.FillRectangle(new SolidBrush(this.BackColor), rect);
					}
					break;
				case WizPanelType.RoundedFill:
					path = ThemeSupport.GetRoundedRectPath(this.Width, this.Height, this.radius);
					e.Graphics.FillPath(new LinearGradientBrush(
						new Rectangle(0, 0, this.Width, this.Height),
						Color.WhiteSmoke, Color.Gray, 90f),
						path);
					// Three strokes centred on the same path, 6, 4 and 2 px wide. Each narrower
					// stroke covers the middle of the wider one, leaving 1 px of the dark stroke
					// and 1 px of the gray stroke visible on each side of the white line.
					e.Graphics.DrawPath(new Pen(Color.FromArgb(80, Color.Black), 6), path);
					e.Graphics.DrawPath(new Pen(Brushes.Gray, 4), path);
					e.Graphics.DrawPath(new Pen(Brushes.White, 2), path);
					break;
				case WizPanelType.RoundedFillSolid:
					if (this.Parent != null) {
						// Paints the parent's color first, so the areas outside the rounded
						// corners match the parent.
						e.Graphics.FillRectangle(new SolidBrush(this.Parent.BackColor), new Rectangle(0, 0, this.Width, this.Height));
					}
					GraphicsPath solidPath = ThemeSupport.GetRoundedRectPath(this.Width, this.Height, this.radius);
					e.Graphics.FillPath(new SolidBrush(this.BackColor), solidPath);
					e.Graphics.DrawPath(Pens.Black, solidPath);
					break;
				case WizPanelType.SemiTransparent:
					path = ThemeSupport.GetRoundedRectPath(this.Width, this.Height, this.radius);
					e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					e.Graphics.FillPath(new SolidBrush(Color.FromArgb(88, Color.Black)), path);
					e.Graphics.DrawPath(new Pen(Color.FromArgb(0, Color.Black), 2f), path);
					break;
				case WizPanelType.RoundedFillBlack:
					var corners = RoundedRectangle.RectangleCorners.All;
					// The shape is inset by 1 px on the left, top and right and by 2 px at the
					// bottom.
					path = RoundedRectangle.Create(1, 1, this.Width - 2, this.Height - 3, this.radius, corners);
					e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					e.Graphics.FillPath(new SolidBrush(Color.FromArgb(250, 76, 76, 76)), path);
					e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
					if (this.BackgroundImage != null) {
						try {
							// An image the texture brush cannot use is skipped, which leaves just
							// the dark fill.
							e.Graphics.FillPath(new TextureBrush(this.BackgroundImage), path);
						} catch (Exception) { }
					}
					path.Dispose();
					break;
				case WizPanelType.RoundedFillGray:
					GraphicsPath grayPath = ThemeSupport.GetRoundedRectPath(this.Width, this.Height, this.radius);
					e.Graphics.FillPath(new LinearGradientBrush(
						new Rectangle(0, 0, this.Width, this.Height),
						ColorUtil.Lighten(this.BackColor, -20), ColorUtil.Lighten(this.BackColor, 20), 90f),
						grayPath);
					e.Graphics.DrawPath(new Pen(new SolidBrush(Color.FromArgb(25, 25, 25)), 2), grayPath);
					break;
				case WizPanelType.BlendWizOrangeRight:
					// The width minus the radius is split into thirds. With Width 310 and Radius
					// 10 each third is 100, and the orange strip runs from x 200 to the right
					// edge. The gradient is defined over 0–100 and tiles, so over 200–300 it runs
					// from BackColor to orange. The left two thirds keep BackColor.
					float segmentWidth = (this.Width - this.radius) / 3f;
					LinearGradientBrush linBrush = new LinearGradientBrush(
						new RectangleF(0, 0, segmentWidth, this.Height),
						this.BackColor, ThemeSupport.TorriroOrange,
						LinearGradientMode.Horizontal);
					e.Graphics.Clear(this.BackColor);
					e.Graphics.FillRectangle(new SolidBrush(ThemeSupport.TorriroOrange), new RectangleF(segmentWidth * 2, 0, segmentWidth + radius, this.Height));
					e.Graphics.FillRectangle(linBrush, new RectangleF(segmentWidth * 2, 0, segmentWidth, this.Height));
					break;
				case WizPanelType.MultiEditor:
					var form = GetTopmostParent(this.Parent) as Form;
					var active = Form.ActiveForm;
					e.Graphics.Clear(this.BackColor);
					// The header is black only while the panel's top-level form is the active
					// form, and dark gray otherwise.
					using (SolidBrush headerBrush = new SolidBrush(form != null && form == active ? Color.Black : Color.FromArgb(61, 57, 52))) {
						e.Graphics.FillRectangle(headerBrush, new Rectangle(0, 0, this.Width, 7));
					}
					using (var topRuleLine = new Pen(Color.FromArgb(170, 18, 0))) {
						// The fixed bands by row are: header 0–6, red rule at 7, gray 8–9,
						// BackColor 10–46, gray 47–48, and a dark fill from 49 to the bottom.
						e.Graphics.DrawLine(topRuleLine, 0, 7, this.Width, 7);
					}
					using (SolidBrush accentLine1 = new SolidBrush(Color.FromArgb(120, 120, 120))) {
						e.Graphics.FillRectangle(accentLine1, new Rectangle(0, 8, this.Width, 2));
					}
					using (SolidBrush accentLine2 = new SolidBrush(Color.FromArgb(125, 125, 125))) {
						e.Graphics.FillRectangle(accentLine2, new Rectangle(0, 47, this.Width, 2));
					}
					using (SolidBrush panelColor = new SolidBrush(Color.FromArgb(44, 44, 44))) {
						e.Graphics.FillRectangle(panelColor, new Rectangle(0, 49, this.Width, this.Height - 49));
					}
					goto case WizPanelType.Transparent;
				case WizPanelType.Transparent:
				// These styles draw nothing here and show only what OnPaintBackground produced.
				case WizPanelType.Progression:
					break;
			}
		}

		/// <summary>
		/// Fills the interior with BackColor, stretches the four edge slices along the sides, then
		/// draws the corners last over the edge ends. For a 200 × 100 panel with the
		/// NormalNoCaption slices, the interior spans x 20–180 and y 18–89, and the top edge is
		/// stretched to 160 × 18.
		/// </summary>
		private void DrawPanel(Graphics graphics, Bitmap bitmap, Rectangle[] rect) {
			graphics.FillRectangle(new SolidBrush(this.BackColor), new Rectangle(rect[3].Width, rect[1].Height, this.Width - rect[3].Width - rect[5].Width, this.Height - rect[1].Height - rect[7].Height));
			graphics.DrawImage(bitmap, new Rectangle(rect[0].Width, 0, this.Width - rect[2].Width - rect[0].Width, rect[1].Height), rect[1], GraphicsUnit.Pixel);
			graphics.DrawImage(bitmap, new Rectangle(0, rect[0].Height, rect[3].Width, this.Height - rect[0].Height - rect[6].Height), rect[3], GraphicsUnit.Pixel);
			graphics.DrawImage(bitmap, new Rectangle(this.Width - rect[5].Width, rect[2].Height, rect[5].Width, this.Height - rect[0].Height - rect[8].Height), rect[5], GraphicsUnit.Pixel);
			graphics.DrawImage(bitmap, new Rectangle(rect[6].Width, this.Height - rect[7].Height, this.Width - rect[8].Width - rect[6].Width, rect[7].Height), rect[7], GraphicsUnit.Pixel);

			//Corners
			graphics.DrawImage(bitmap, new Rectangle(0, 0, rect[0].Width, rect[0].Height), rect[0], GraphicsUnit.Pixel);
			graphics.DrawImage(bitmap, new Rectangle(this.Width - rect[2].Width, 0, rect[2].Width, rect[2].Height), rect[2], GraphicsUnit.Pixel);
			graphics.DrawImage(bitmap, new Rectangle(0, this.Height - rect[6].Height, rect[6].Width, rect[6].Height), rect[6], GraphicsUnit.Pixel);
			graphics.DrawImage(bitmap, new Rectangle(this.Width - rect[8].Width, this.Height - rect[8].Height, rect[8].Width, rect[8].Height), rect[8], GraphicsUnit.Pixel);
		}
	}
}
