// Picture box that, in Normal size mode, shows its image scaled by ZoomFactor and scrolled by
// HScrollPos and VScrollPos.
using System.ComponentModel;
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    public class WizPictureBox : PictureBox
    {
        private int hScrollPos;
        private int vScrollPos;
        /// <summary>
        /// Starts at 1, where, with both scroll positions at zero, the base PictureBox drawing is
        /// used unchanged.
        /// </summary>
        private double zoomFactor = 1;

        public WizPictureBox()
        {
        }

        public WizPictureBox(IContainer container)
        {
            // Adding itself to the container ties this control's disposal to the container's.
            container.Add(this);
        }

        public int HScrollPos
        {
            get { return hScrollPos; }
            set { hScrollPos = value; Invalidate(); }
        }

        public int VScrollPos
        {
            get { return vScrollPos; }
            set { vScrollPos = value; Invalidate(); }
        }

        public double ZoomFactor
        {
            get { return zoomFactor; }
            set { zoomFactor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (Image == null || SizeMode != PictureBoxSizeMode.Normal || (zoomFactor == 1 && hScrollPos == 0 && vScrollPos == 0))
            {
                base.OnPaint(pe);
                return;
            }
            // Draws the image scaled and shifted up and left by the scroll positions. For example,
            // a 200 by 100 image at zoom 2 with HScrollPos 50 is drawn 400 by 200 at x = -50, so
            // the left edge shows source column 25.
            pe.Graphics.DrawImage(Image, -hScrollPos, -vScrollPos, (float)(Image.Width * zoomFactor), (float)(Image.Height * zoomFactor));
        }
    }
}
