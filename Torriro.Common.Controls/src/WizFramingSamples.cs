/*
 * Paints a vertical stack of the samples held in Samples. CalcYPaintStart adds up the steps taken
 * by every sample but the last to find the last one's Y. OnPaint then walks the list backwards,
 * stepping up by the same amounts, so index 0 ends at the top and is painted last, over the
 * others. In grouped mode a frame or fillet steps by FrameWidth times sqrt2 and a mat by 5 px,
 * instead of SampleHeight. Frames are rendered to a bitmap and copied; mats are drawn directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Torriro.Common;
using System.Drawing.Drawing2D;

namespace Torriro.Common.Controls
{
	public class WizFramingSamples : Control
	{
        public enum SampleStyle
        {
            Frame,
            Mat,
            MatFillet,
            /// <summary>
            /// Fillet has the same value as MatFillet, so every switch treats it as MatFillet.
            /// </summary>
            Fillet = MatFillet
        }

        public struct FramingSample
        {
            private SampleStyle style;
            private Color swatchColor;
            private float frameWidth;
            private Image swatchTexture;
            private string sku;

            public FramingSample(SampleStyle style, Color color, Image image, float sampleWidth, string sku)
            {
                this.style = style;
                swatchColor = color;
                frameWidth = sampleWidth;
                swatchTexture = image;
                this.sku = sku;
            }

            public SampleStyle Style { get { return style; } set { style = value; } }
            public Color SwatchColor { get { return swatchColor; } set { swatchColor = value; } }
            public float FrameWidth { get { return frameWidth; } set { frameWidth = value; } }
            public Image SwatchTexture { get { return swatchTexture; } set { swatchTexture = value; } }
            public string SKU { get { return sku; } set { sku = value; } }
        }

        private List<FramingSample> samples;

        private bool groupedPresentation;

        private int headerHeight = 10;
        private int sampleHeight = 30;
        private int sampleSeparation = 8;
        private int frameSampleIndent = 10;

        /// <summary>
        /// Scales FrameWidth into a vertical step, e.g. width 10 gives about 14.14 px.
        /// </summary>
        private float sqrt2 = Framework.ToFloat(Math.Sqrt(2));

        public WizFramingSamples()
		{
            DoubleBuffered = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;

            samples = new List<FramingSample>();
        }

        /// <summary>
        /// Editing this list, like setting FrameSampleIndent or GroupedPresentation, does not
        /// request a repaint; the change shows at the next paint.
        /// </summary>
        public List<FramingSample> Samples { get { return samples; } }

        public int HeaderHeight { get { return headerHeight; } set { headerHeight = value; Invalidate(); } }
        public int SampleHeight { get { return sampleHeight; } set { sampleHeight = value; Invalidate(); } }
        public int SampleSeparation { get { return sampleSeparation; } set { sampleSeparation = value; Invalidate(); } }
        public int FrameSampleIndent { get { return frameSampleIndent; } set { frameSampleIndent = value; } }
        public bool GroupedPresentation { get { return groupedPresentation; } set { groupedPresentation = value; } }


		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			float paintY = CalcYPaintStart();
            float xThinOffset = 0;

            int fw;
            float tw = 0;

			// Reverse order matches CalcYPaintStart: paintY begins at the last sample's position
			// and moves up. An empty list paints nothing.
			for(int ii = samples.Count - 1; ii > -1; ii--)
			{
				FramingSample smp = samples[ii];

                switch (smp.Style)
                {
                    case SampleStyle.Frame:
                    case SampleStyle.MatFillet:
                        // E.g. Width 200 and indent 10 give fw 180. The bitmap is then about 180/2
                        // + 14.14 + 1, roughly 105 px tall.
                        fw = Width - frameSampleIndent * 2;
                        tw = smp.FrameWidth * sqrt2;
                        // The last sample (first drawn) is already at its start Y. Each earlier
                        // one steps up by its own width before drawing.
                        if (groupedPresentation && ii < samples.Count - 1)
                        {
                            paintY -= tw;
                        }

                        // Used as a vertical shift added to paintY for MatFillet in grouped mode,
                        // e.g. Width 200 and sampleHeight 30 give 171.
                        xThinOffset = groupedPresentation && smp.Style == SampleStyle.MatFillet ? Width - sampleHeight + 1 : 0;

					    Bitmap smpBmp = new Bitmap(fw, Framework.ToInt(fw/2f + tw + 1));
					    PictureFrameRender.DrawFrameSample(Graphics.FromImage(smpBmp), fw, smp.FrameWidth, this.Font, smp.SKU, smp.SwatchTexture, smp.SwatchColor);
					
					    // Ungrouped, the bitmap is centred in the sampleHeight slot with integer
					    // division: (30 - 105)/2 = -37, so a tall bitmap extends above its slot.
					    e.Graphics.DrawImage(smpBmp, frameSampleIndent, groupedPresentation ? paintY + xThinOffset : paintY + (sampleHeight - smpBmp.Height)/2);
                        break;
                    case SampleStyle.Mat:
                        if (groupedPresentation && ii < samples.Count - 1)
                        {
                            paintY -= 5;
                        }

                        // Ungrouped, the mat starts 2 px higher and is sampleHeight + 4 tall,
                        // overhanging its slot by 2 px on each side.
                        PictureFrameRender.DrawMatSample(e.Graphics, new Rectangle(0, Framework.ToInt(groupedPresentation ? paintY : paintY - 2), Width, sampleHeight + 4), smp.SwatchColor, smp.SwatchTexture);
                        break;
                }

                // In grouped mode the step was already taken before drawing, so only the
                // separation is subtracted.
                if (!groupedPresentation)
                {
                    paintY -= sampleHeight;
                }

				paintY -= sampleSeparation;
			}
		}

		/// <summary>
		/// Returns headerHeight plus, for each sample before the last, its step and
		/// sampleSeparation. With no samples or one sample, this is just headerHeight.
		/// </summary>
		private float CalcYPaintStart()
		{
			float y = headerHeight;
            for (int ii = 0; ii < samples.Count - 1; ii++)
			{
				FramingSample smp = samples[ii];
                if (!groupedPresentation)
                {
                    y += sampleHeight;
                }
                else
                {
                    switch (smp.Style)
                    {
                        case SampleStyle.Frame:
                        case SampleStyle.MatFillet:
                            y += smp.FrameWidth * sqrt2;
                            break;
                        case SampleStyle.Mat:
                            y += 5;
                            break;
                    }
                }
                y += sampleSeparation;
			}

			return y;
		}
	}
}
