/*
 * A GroupBox that skips the standard frame and draws its caption and a horizontal rule itself, in
 * one of three styles. Many WizGroupBoxStyle names alias Normal or Bold, so only Normal, Bold and
 * Touch have drawing code. At run time, background painting recolours BackColor and ForeColor
 * through ThemeSupport before clearing. Both paint methods do nothing when width or height is
 * zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    public class WizGroupBox : GroupBox
    {
        public enum WizGroupBoxStyle
        {
            Normal,
            Bold,
            Touch,
            /// <summary>
            /// These aliases share values with the first three, so the Normal and Bold cases in
            /// OnPaint handle all of them.
            /// </summary>
            BoldUnderscore = Bold, Borland2007 = Normal, ControlHost = Normal, Default = Normal,
            Flat = Normal, Group = Normal, Header = Normal, Label = Normal, NoneToLines = Normal,
            OutlineWithCaption = Normal, Rounded = Normal, RoyalSapphire = Normal, Shadow = Normal,
            Simple = Normal, Standard = Normal, System = Normal, ThickLine = Normal, TORRIRO = Normal
        }

        private WizGroupBoxStyle style;
        /// <summary>
        /// Stays null until the first run-time background paint, then holds the BackColor seen at
        /// that moment. Later paints adjust from this stored colour rather than from the already
        /// adjusted BackColor.
        /// </summary>
        private Color? origBackColor;

        public WizGroupBox() : base() { }

        public WizGroupBoxStyle Style {
            get { return style; } 
            set
            {
                style = value;
                Invalidate();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The edited CreateParams take effect when the window handle is created.
                cp.ExStyle &= ~0x00010000;
                return cp;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (this.Width == 0 || this.Height == 0)
            {
                return;
            }
            try
            {
                // Theme colours are applied only at run time, so the designer keeps the colours
                // set on the control.
                if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
                {
                    if (origBackColor == null)
                    {
                        origBackColor = this.BackColor;
                    }
                    this.BackColor = ThemeSupport.AdjustedModeColor(origBackColor.Value);
                    this.ForeColor = ThemeSupport.IsDarkMode ? System.Drawing.Color.White : System.Drawing.Color.Black;
                }
                // The background image is centred at its natural size, not stretched. For example,
                // a 50x40 image in a 200x100 box is drawn at (75,30).
                e.Graphics.Clear(this.BackColor);
                if (this.BackgroundImage != null)
                {
                    e.Graphics.DrawImage(this.BackgroundImage,
                        new Rectangle((this.Width - this.BackgroundImage.Width) / 2,
                            (this.Height - this.BackgroundImage.Height) / 2,
                            this.BackgroundImage.Width,
                            this.BackgroundImage.Height),
                        new Rectangle(0, 0, this.BackgroundImage.Width, this.BackgroundImage.Height),
                        GraphicsUnit.Pixel);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// base.OnPaint is not called, so the standard GroupBox border and caption never appear;
        /// only the chosen style's drawing does.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.Width == 0 || this.Height == 0)
            {
                return;
            }
            switch (style)
            {
                case WizGroupBoxStyle.Normal: DrawNormal(e); break;
                case WizGroupBoxStyle.Bold: DrawBold(e); break;
                case WizGroupBoxStyle.Touch: DrawTouch(e); break;
            }
        }

        private void DrawNormal(PaintEventArgs e)
        {
            // The rule is drawn 8 px from the top, about the middle of the caption line.
            int localY = 8;

            // Dark mode forces white caption text; otherwise ForeColor is used.
            Color foreColor = ThemeSupport.IsDarkMode ? System.Drawing.Color.White : this.ForeColor;

            System.Drawing.Pen pen = new Pen(ThemeSupport.IsDarkMode ? System.Drawing.Color.FromArgb(20, 20, 20) : System.Drawing.Color.FromArgb(164, 164, 164));

            if (string.IsNullOrEmpty(this.Text))
            {
                e.Graphics.DrawLine(pen, new Point(0, localY), new Point(this.Width, localY));
            }
            else
            {
                Font stringFont = this.Font;
                SizeF stringSize = e.Graphics.MeasureString(this.Text, stringFont);
                int stringWidth = Framework.ToInt(stringSize.Width);

                // The rule is broken around the caption: it runs from 0 to 4, the text starts at
                // 5, and the rule resumes at 5 + width + 2. A 60 px caption resumes the rule at
                // 67.
                e.Graphics.DrawLine(pen, new Point(0, localY), new Point(4, localY));
                e.Graphics.DrawLine(pen, new Point(5 + stringWidth + 2, localY), new Point(this.Width, localY));

                e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                e.Graphics.DrawString(this.Text, stringFont, new SolidBrush(foreColor), new PointF(5, 0));
            }
        }

        /// <summary>
        /// Touch style draws the caption in upper case, shifted to (-4,-7), and a blue rule at the
        /// measured text height minus 10, never below 0. A 25 px high caption puts the rule at 15.
        /// </summary>
        private void DrawTouch(PaintEventArgs e)
        {
            Font stringFont = this.Font;
            string upperText = this.Text.ToUpper();
            SizeF stringSize = e.Graphics.MeasureString(upperText, stringFont);
            int stringWidth = Framework.ToInt(stringSize.Width);

            TextRenderer.DrawText(e.Graphics, Text.ToUpper(), stringFont, new Point(-4, -7), this.ForeColor);

            float localY = Math.Max(stringSize.Height - 10, 0);
            Pen pen = new Pen(Color.FromArgb(62, 121, 211), 1);
            e.Graphics.DrawLine(pen, new PointF(0, localY), new PointF(this.Width, localY));
        }

        /// <summary>
        /// Bold style has no left rule segment: the caption sits at x 0 in a bold copy of Font and
        /// the rule starts at width + 2. Both the grey pen and the black caption brush are fixed,
        /// so this style does not follow dark mode.
        /// </summary>
        private void DrawBold(PaintEventArgs e)
        {
            int localY = 8;

            System.Drawing.Pen pen = new Pen(Color.FromArgb(164, 164, 164));

            if (string.IsNullOrEmpty(this.Text))
            {
                e.Graphics.DrawLine(pen, new Point(0, localY), new Point(this.Width, localY));
            }
            else
            {
                Font stringFont = new Font(this.Font, FontStyle.Bold);
                SizeF stringSize = e.Graphics.MeasureString(this.Text, stringFont);
                int stringWidth = Framework.ToInt(stringSize.Width);

                e.Graphics.DrawLine(pen, new Point(stringWidth + 2, localY), new Point(this.Width, localY));
                
                e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                e.Graphics.DrawString(this.Text, stringFont, Brushes.Black, new PointF(0, 0));
                
            }
        }
    }

}
