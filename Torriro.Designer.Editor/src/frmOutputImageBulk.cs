// frmOutputImageBulk: the options of the browser's Render, which writes a picture of each selected
// design beside its file: the colours of the four mat layers, the largest side in pixels, whether
// the picture keeps the design's proportions, and the widths of the bevel line and the shadow.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;

namespace Torriro.Designer.Editor
{
	public class frmOutputImageBulk : frmWizBaseForm
	{
		private readonly WizButton[] btnColors = new WizButton[4];
		private readonly WizCheckBox cbConform = new WizCheckBox();
		private readonly WizUpDown2 edMaxDimension = new WizUpDown2();
		private readonly WizUpDown2 edBevelWidth = new WizUpDown2();
		private readonly WizUpDown2 edShadowWidth = new WizUpDown2();

		public frmOutputImageBulk()
		{
			Text = Localization.GetLocaleString(1590);
			ClientSize = new Size(330, 250);
			StartPosition = FormStartPosition.CenterParent;
			Color[] colors = { Color.White, Color.Black, Color.Gray, Color.Silver };
			for (int i = 0; i < btnColors.Length; i++)
			{
				btnColors[i] = new WizButton { Bounds = new Rectangle(20 + i * 74, 40, 66, 30), Text = (i + 1).ToString(), BackColor = colors[i] };
				btnColors[i].Click += btnColor_Click;
			}
			cbConform.Bounds = new Rectangle(20, 80, 280, 24);
			cbConform.Checked = true;
			edMaxDimension.Bounds = new Rectangle(200, 110, 100, 23);
			edMaxDimension.IntegerOnly = true;
			edMaxDimension.Value = 1000;
			edBevelWidth.Bounds = new Rectangle(200, 140, 100, 23);
			edBevelWidth.IntegerOnly = true;
			edBevelWidth.Value = 2;
			edShadowWidth.Bounds = new Rectangle(200, 170, 100, 23);
			edShadowWidth.IntegerOnly = true;
			edShadowWidth.Value = 8;
			WizButton btnOK = new WizButton { Bounds = new Rectangle(110, 206, 95, 30), Text = Localization.GetLocaleString(Localization.iOK), DialogResult = DialogResult.OK };
			btnOK.Click += (s, e) => { DialogResult = DialogResult.OK; Close(); };
			WizButton btnCancel = new WizButton { Bounds = new Rectangle(215, 206, 95, 30), Text = Localization.GetLocaleString(Localization.iCancel) };
			btnCancel.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
			Controls.AddRange(btnColors);
			Controls.AddRange(new Control[] { cbConform, edMaxDimension, edBevelWidth, edShadowWidth, btnOK, btnCancel });
		}

		/// <summary>
		/// The colours of mat layers 1 to 4, top first.
		/// </summary>
		public Color[] LayerColors
		{
			get { return Array.ConvertAll(btnColors, b => b.BackColor); }
		}

		public bool ConformToAspectRatio { get { return cbConform.Checked; } }
		public int MaxDimension { get { return (int)edMaxDimension.Value; } }
		public float BevelWidth { get { return edBevelWidth.Value; } }
		public float ShadowWidth { get { return edShadowWidth.Value; } }

		private void btnColor_Click(object sender, EventArgs e)
		{
			using (ColorDialog dialog = new ColorDialog { Color = ((Control)sender).BackColor })
			{
				if (dialog.ShowDialog() == DialogResult.OK)
					((Control)sender).BackColor = dialog.Color;
			}
		}
	}

	/// <summary>
	/// Pictures of designs for output: drawn by a design viewer, saved as PNG files.
	/// </summary>
	public static class OutputImageUtil
	{
		/// <summary>
		/// The design drawn with its longer side maxDimension pixels (square when it doesn't keep
		/// its proportions), a white bevel line of bevelWidth pixels round its edge and a shadow of
		/// shadowWidth pixels to the right and below.
		/// </summary>
		public static Image RenderOutput(ProjectViewer viewer, DesignProject design, List<PenData> pens,
			bool conformToAspectRatio, int maxDimension, Color backColor, float bevelWidth, float shadowWidth)
		{
			SizeF outside = new SizeF(design.OutsideWidth, design.OutsideHeight);
			Size size = new Size(maxDimension, maxDimension);
			if (conformToAspectRatio && outside.Width > 0 && outside.Height > 0)
				size = outside.Width >= outside.Height ? new Size(maxDimension, Math.Max(1, (int)(maxDimension * outside.Height / outside.Width)))
					: new Size(Math.Max(1, (int)(maxDimension * outside.Width / outside.Height)), maxDimension);

			viewer.Pens = pens;
			viewer.Design = design;
			viewer.BackColor = backColor;
			viewer.SetBounds(0, 0, size.Width, size.Height);
			viewer.UpdateViewer();
			int shadow = (int)Math.Max(0, shadowWidth);
			Bitmap output = new Bitmap(size.Width + shadow, size.Height + shadow);
			using (Bitmap picture = viewer.FlattenedBitmap)
			using (Graphics g = Graphics.FromImage(output))
			{
				using (Brush shade = new SolidBrush(Color.FromArgb(96, Color.Black)))
					g.FillRectangle(shade, shadow, shadow, size.Width, size.Height);
				g.DrawImage(picture, 0, 0, size.Width, size.Height);
				if (bevelWidth > 0)
				{
					using (Pen bevel = new Pen(Color.White, bevelWidth))
						g.DrawRectangle(bevel, bevelWidth / 2, bevelWidth / 2, size.Width - bevelWidth, size.Height - bevelWidth);
				}
			}
			return output;
		}

		/// <summary>
		/// Saves the picture as a PNG file, which is lossless, so the quality (0 to 100) that lossy
		/// formats take has nothing to set here.
		/// </summary>
		public static void SaveImage(Image image, string fileName, int quality)
		{
			image.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
		}
	}
}
