// ThemeSupport: the program's colours, brushes and rounded outlines. The colours are the ones
// the forms' designers use: the gray of the controls, the orange of the banners, the green of
// the OK buttons, the charcoal of the form footers. Nothing turns the dark mode on.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Torriro.Common
{
	public static class ThemeSupport
	{
		public static readonly Color BaseColor = Color.FromArgb(213, 210, 206);
		public static readonly Color BaseColorDark = Color.FromArgb(189, 184, 181);
		public static readonly Color TorriroOrange = Color.FromArgb(220, 68, 5);
		public static readonly Color TorriroCharcoal = Color.FromArgb(60, 57, 52);
		public static readonly Color ButtonOKColor = Color.FromArgb(75, 185, 88);
		public static readonly Color CutPreviewHightlightColor = TorriroOrange;
		public static readonly Color DefaultMatColor = Color.White;
		public static readonly Color DefaultCoreColor = Color.White;

		public static readonly Brush BaseColorBrush = new SolidBrush(BaseColor);
		public static readonly Brush BaseColorDarkBrush = new SolidBrush(BaseColorDark);
		public static readonly Brush StatusBarBrush = new SolidBrush(BaseColorDark);

		public static bool IsDarkMode
		{
			get { return false; }
		}

		/// <summary>
		/// The colour to paint in place of a control's own colour in the current mode.
		/// </summary>
		public static Color AdjustedModeColor(Color color)
		{
			return IsDarkMode ? ColorUtil.Lighten(color, -128) : color;
		}

		/// <summary>
		/// A rounded outline of the given size, inset on every side by inset pixels.
		/// </summary>
		public static GraphicsPath GetRoundedRectPath(int width, int height, int radius, int inset = 0)
		{
			return RoundedRectangle.Create(inset, inset, width - 2 * inset, height - 2 * inset, radius);
		}

		public static Brush BuildFormGradientBrush(Rectangle bounds)
		{
			return new LinearGradientBrush(bounds, ColorUtil.Lighten(BaseColor, 25), BaseColorDark, 90f);
		}
	}
}
