// VideoSourcePlayer: the control that shows a camera's live picture (a video source) with a
// border, and hands out the frame on show. The camera library here is a stand-in that finds no
// device, so no source delivers a frame: the player runs and stops as told and stays empty.
using System.Drawing;
using System.Windows.Forms;
using Accord.Video;

namespace Torriro.CameraCapture
{
    public class VideoSourcePlayer : Control
    {
        private Bitmap currentFrame;

        public Color BorderColor { get; set; } = Color.Black;
        public bool KeepAspectRatio { get; set; }
        public IVideoSource VideoSource { get; set; }
        public bool IsRunning { get; private set; }

        public void Start()
        {
            IsRunning = VideoSource != null;
        }

        public void SignalToStop()
        {
            IsRunning = false;
        }

        public void Stop()
        {
            IsRunning = false;
        }

        /// <summary>
        /// A copy of the frame on show, or null when the source has delivered none.
        /// </summary>
        public Bitmap GetCurrentVideoFrame()
        {
            return currentFrame == null ? null : new Bitmap(currentFrame);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle area = new Rectangle(0, 0, Width - 1, Height - 1);
            if (currentFrame != null)
                e.Graphics.DrawImage(currentFrame, area);
            using (Pen border = new Pen(BorderColor))
                e.Graphics.DrawRectangle(border, area);
            base.OnPaint(e);
        }
    }
}
