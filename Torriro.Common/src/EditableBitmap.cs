using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Torriro.Common
{
    public class EditableBitmap : IDisposable
    {
        private Bitmap bitmap; // Underlying Bitmap instance
        private bool disposed; // To keep track of disposal

        // Gets or sets the underlying Bitmap instance.
        public Bitmap Bitmap
        {
            get { return bitmap; }
            set { bitmap = value; }
        }
        // Gets the width of the underlying image, in pixels.
        public int Width
        {
            get
            {
                // Also -1 after an explicit Dispose, which clears the reference.
                if (bitmap == null) return -1;
                return bitmap.Width;
            }
        }
        // Gets the height of the underlying image, in pixels.
        public int Height
        {
            get
            {
                if (bitmap == null) return -1;
                return bitmap.Height;
            }
        }

        // Initializes a new instance of the EditableBitmap class as a copy of the source
        // with the source's dimensions and the specified pixel format.
        public EditableBitmap(Bitmap source, PixelFormat format)
        {
            // Create a new Bitmap of the specified pixel format
            bitmap = new Bitmap(source.Width, source.Height, format);
            // Graphics control for drawing
            using (Graphics gr = Graphics.FromImage(bitmap))
            {
                // Copy bitmap
                // Since we're dealing with very large bitmaps, GDI+ 
                // instabilities may occur. To avoid this, we copy the 
                // source bitmap in 1000x1000 chunks
                int step = 1000;
                for (int xx = 0; xx < source.Width; xx += step)
                {
                    for (int yy = 0; yy < source.Height; yy += step)
                    {
                        // Edge tiles are clipped to what remains, so a 2500-pixel-wide source
                        // gives columns at 0, 1000 and 2000 with widths 1000, 1000 and 500. One
                        // rectangle serves as source and destination, so pixels keep their
                        // positions.
                        Rectangle cropRect = new Rectangle(xx, yy,
                            Math.Min(step, source.Width - xx),
                            Math.Min(step, source.Height - yy));
                        // Draw
                        gr.DrawImage(source, cropRect, cropRect, GraphicsUnit.Pixel);
                    }
                }
            }
        }

        // Initializes a new instance of the EditableBitmap class as a copy of the source
        // with the same pixel format as the specified Bitmap.
        public EditableBitmap(Bitmap source)
            :
            this(source, source?.PixelFormat ?? 0)
        {
        }

        // To detect redundant calls
        public bool Disposed { get { return disposed; } }
        public void Dispose() { Dispose(true); }
        protected void Dispose(bool disposing)
        {
            if (disposed) return;
            // The bitmap is released on both explicit and finalizer paths; only the explicit path
            // also drops the reference.
            if (bitmap != null) bitmap.Dispose();

            // Once set, a later call, including from the finalizer, returns at the check above.
            disposed = true;

            // Release the reference in case this is a managed dispose
            if (disposing) bitmap = null;
        }
        ~EditableBitmap()
        {
            Dispose(false);
        }
    }
}
