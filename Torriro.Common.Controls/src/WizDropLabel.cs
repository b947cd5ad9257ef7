/*
 * A label that paints its text over a drop shadow. By default it has a transparent background and
 * white 48-point Impact text. Each appearance setter invalidates, so a change repaints at once.
 * OnPaint draws the shadow layers first and the text last, so the text sits on top.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Torriro.Common.Controls
{
    public class WizDropLabel : Label
    {
        private int shadowOffset = 1;
        private DropLabelShadowType dropType = DropLabelShadowType.Simple;
        private Color shadowColor = Color.Black;

        public WizDropLabel()
            : base()
        {
            this.BackColor = Color.Transparent;
            this.ForeColor = Color.White;
            this.Font = new Font("Impact", 48);
        }

        [Category("Appearance")]
        public int ShadowOffset
        {
            get { return shadowOffset; }
            set { shadowOffset = value; Invalidate(); }
        }

        [Category("Appearance")]
        public DropLabelShadowType DropType
        {
            get { return dropType; }
            set { dropType = value; Invalidate(); }
        }

        [Category("Appearance")]
        public Color ShadowColor
        {
            get { return shadowColor; }
            set { shadowColor = value; Invalidate(); }
        }

        /// <summary>
        /// Simple draws one shadow copy at (offset, offset) in full shadowColor. Smooth draws three
        /// copies. Any other DropLabelShadowType value draws no shadow.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            DropLabelShadowType dType = this.dropType;
            if (dType != DropLabelShadowType.Smooth)
            {
                if (dType == DropLabelShadowType.Simple)
                {
                    TextRenderer.DrawText(e.Graphics, Text, Font, new Point(shadowOffset, shadowOffset), shadowColor, this.BackColor);
                }
            }
            else
            {
                // With offset 1, the layers land at (3,3), (2,2) and (1,1), each at alpha 50, so
                // where they overlap the shadow darkens toward the text.
                TextRenderer.DrawText(e.Graphics, Text, Font, new Point(shadowOffset + 2, shadowOffset + 2), Color.FromArgb(50, shadowColor), this.BackColor);
                TextRenderer.DrawText(e.Graphics, Text, Font, new Point(shadowOffset + 1, shadowOffset + 1), Color.FromArgb(50, shadowColor), this.BackColor);
                TextRenderer.DrawText(e.Graphics, Text, Font, new Point(shadowOffset, shadowOffset), Color.FromArgb(50, shadowColor), this.BackColor);
            }

            // Base Label painting is not called, so this call is the only place the text is drawn.
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(0, 0), ForeColor, this.BackColor);
        }
    }
}
