/*
 * Holds an optional pair of text labels and paints them as a pale yellow box with a soft shadow
 * near a given point, kept inside the control's bounds. SetLabels keeps a right label from being
 * set without a left one, so IsEmpty checks only the left label and Draw paints nothing when it is
 * empty.
 */
using System;
using System.Drawing;

namespace Torriro.Common.Project.RenderEngine
{
	public class InfoLabel
	{
		private string leftLabel;
		private string rightLabel;

		public string LeftLabel
		{
			get
			{
				return leftLabel;
			}

			set
			{
				leftLabel = value;
			}
		}
		public string RightLabel
		{
			get
			{
				return rightLabel;
			}
			set
			{
				rightLabel = value;
			}
		}

		public InfoLabel()
		{
			Clear();
		}

		public void SetLabels(string leftLabel, string rightLabel)
		{
			if (String.IsNullOrEmpty(leftLabel) && !String.IsNullOrEmpty(rightLabel))
			{
				throw new ArgumentException("leftLabel cannot be empty if right label is not empty");
			}
			this.leftLabel = leftLabel;
			this.rightLabel = rightLabel;
		}

		public void Clear()
		{
			leftLabel = String.Empty;
			rightLabel = String.Empty;
		}

		public bool IsEmpty
		{
			get { return String.IsNullOrEmpty(leftLabel); }
		}

		public void Draw(Graphics g, Font font, Size ctrlSize, Point p)
		{
			if (IsEmpty)
			{
				return;
			}

			// The box is sized from a fixed sample string, not from the label text; with two
			// labels each half is one sample wide.
			SizeF txtSize = String.IsNullOrEmpty(rightLabel) ? 
				g.MeasureString("-999999.9999 ", font) : g.MeasureString("999.9999 ", font);

			int width = Framework.ToInt<float>(txtSize.Width + (String.IsNullOrEmpty(rightLabel) ? 0f : txtSize.Width + 20f)) + 4;
			int height = Framework.ToInt<float>(txtSize.Height) + 2;

			// The box sits 24 pixels below the point, clamped inside the control with a 1-pixel
			// margin. For example, a control width of 300, a box width of 120 and p.X of 250 give
			// a left edge of 179.
			Rectangle infoRect = new Rectangle(Math.Min(Math.Max(p.X, 1), ctrlSize.Width - width - 1),
				Math.Min(Math.Max(p.Y + 24, 1), ctrlSize.Height - height - 1), width, height);

			SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(50, 0, 0, 0));
			// Three overlapping translucent fills, offset by 3, 2 and 1 pixels, build a shadow
			// that is darker nearer the box.
			g.FillRectangle(shadowBrush, infoRect.Left + 3, infoRect.Top + 3, infoRect.Width, infoRect.Height);
			g.FillRectangle(shadowBrush, infoRect.Left + 2, infoRect.Top + 2, infoRect.Width, infoRect.Height);
			g.FillRectangle(shadowBrush, infoRect.Left + 1, infoRect.Top + 1, infoRect.Width, infoRect.Height);

			// Paint on top of shadow.
			g.FillRectangle(Brushes.LemonChiffon, infoRect);
			g.DrawRectangle(Pens.Black, infoRect);

			g.DrawString(leftLabel, font, Brushes.Black, infoRect.Left + 3, infoRect.Top + 1);
			if (!String.IsNullOrEmpty(rightLabel))
			{
				// The right label starts at the midpoint of the box, plus the same 3-pixel padding
				// used for the left label.
				g.DrawString(rightLabel, font, Brushes.Black, infoRect.Left + (width / 2) + 3, infoRect.Top + 1);
			}

			shadowBrush.Dispose();
		}
	}
}
