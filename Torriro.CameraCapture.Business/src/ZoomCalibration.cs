/*
 * Estimates the radius of a roughly circular dark boundary around a point in a zoom-preview frame,
 * and marks the search on the frame. The lightness range along the center row gives a threshold.
 * Scans go left, right and up from the center until a pixel darker than that threshold is found.
 * ComputeCenter then fits a circle through those three points, and CalibrateImage returns a third
 * of the distance from the new center to the left point. ac carries the center from one call to
 * the next.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Torriro.Common;

namespace Torriro.CameraCapture.Business
{
    /*
     * This is an attempt to calibrate the camera's sensors for the current zoom level
     * Implemented as a cursory attempt to compute the radius of the iris.
     * 
     * The image that is input is from the Zoom preview window
     */
    public class ZoomCalibration
    {
        /// <summary>
        /// An ac of Point.Empty starts from the image center. On return, ac holds the fitted center
        /// truncated to whole pixels, ready for the next frame. The source bitmap is drawn on.
        /// </summary>
        public static double CalibrateImage(Bitmap source, ref Point ac)
        {
            LockableBitmap bitmap = new LockableBitmap(source);

            Point center = ac == Point.Empty ?
                new Point(source.Width / 2, source.Height / 2) : ac;

            // Lightness lies in 0..1, so these starting values are replaced by the first pixel.
            float max = 0.00f;
            float min = 1.00f;
            for (int x = 0; x < source.Width; x++)
            {
                float h, s, l;
                RGBToHSL(bitmap.Pixel[x, center.Y], out h, out s, out l);

                if (l < min) min = l;
                if (l > max) max = l;
            }

            // The cutoff is 40% of the row's lightness span, measured from min.
            // For example min 0.2 and max 0.7 give 0.4, so a dark but not black row can still
            // cross it.
            float ITRESHOLD = min + (max - min) * 0.4f;
            
            // If no pixel in the row falls below the threshold, the point stays at the left
            // border.
            PointF l1 = new PointF(0, center.Y);
            for (int x = center.X - 1; x >= 0; x--)
            {
                float h, s, l;
                RGBToHSL(bitmap.Pixel[x, center.Y], out h, out s, out l);

                // Each pixel is painted red before the test, so the scanned path, including the
                // stopping pixel, stays visible.
                bitmap.Pixel[x, center.Y] = Color.Red;
                if (l < ITRESHOLD)
                {
                    // If no pixel falls below the threshold, the point stays at the image border
                    // in this row, the nearest the edge can lie.
                    l1 = new PointF(x, center.Y);
                    break;
                }
            }

            PointF l2 = new PointF(source.Width - 1, center.Y);
            for (int x = center.X + 1; x < source.Width; x++)
            {
                float h, s, l;
                RGBToHSL(bitmap.Pixel[x, center.Y], out h, out s, out l);

                bitmap.Pixel[x, center.Y] = Color.Red;
                if (l < ITRESHOLD)
                {
                    l2 = new PointF(x, center.Y);
                    break;
                }
            }

            // Only three boundary points are sought: left, right and up.
            PointF l3 = new PointF(center.X, 0);
            for (int y = center.Y - 1; y >= 0; y--)
            {
                float h, s, l;
                RGBToHSL(bitmap.Pixel[center.X, y], out h, out s, out l);

                bitmap.Pixel[center.X, y] = Color.Red;
                if (l < ITRESHOLD)
                {
                    l3 = new PointF(center.X, y);
                    break;
                }
            }

            // l1 and l2 share a Y, so for the usual case (l3 above the row) ComputeCenter takes
            // its second branch. Example: l1 (100,200), l2 (300,200) and l3 (200,100) give center
            // (200,200) and radius 100.
            PointF newCenter = ComputeCenter(l1, l2, l3);
            center = new Point((int)newCenter.X, (int)newCenter.Y);

            // Marks the center and its four diagonal neighbours in blue.
            bitmap.Pixel[center.X, center.Y] = Color.Blue;
            bitmap.Pixel[center.X + 1, center.Y + 1] = Color.Blue;
            bitmap.Pixel[center.X - 1, center.Y + 1] = Color.Blue;
            bitmap.Pixel[center.X + 1, center.Y - 1] = Color.Blue;
            bitmap.Pixel[center.X - 1, center.Y - 1] = Color.Blue;

            Graphics graphics = Graphics.FromImage(source);
            Pen radiusPen = new Pen(Color.Blue);
            // Draws the radius from the new center to the left boundary point.
            graphics.DrawLine(radiusPen, center.X, center.Y, (int)l1.X, (int)l1.Y);
            radiusPen.Dispose();

            bitmap.Dispose();

            ac = center;
            // Uses the unrounded center. Example: radius 100 returns about 33.3.
            var ret = ComputeRadius(newCenter, l1)/3; //        ->compensate for nyquist

            // and zooming in on the area of interest
            if (ret > 0)
            {
                Bitmap target = new Bitmap(source.Width, source.Height);
                double zoom = ret * 0.25; //influence on user experience
                int deltaWidth = Framework.ToInt(zoom);
                // Keeps the source's aspect ratio. The Math.Max guard avoids dividing by zero for
                // a zero-width image.
                int deltaHeight = Framework.ToInt(zoom * source.Height / Math.Max(source.Width, 1));
                
                if (deltaHeight < source.Height)
                {
                    deltaWidth /= 2;
                    deltaHeight /= 2;

                    // The crop around the center is clamped to the image bounds.
                    Rectangle clip = Rectangle.FromLTRB(
                        Math.Max(0, center.X - deltaWidth),
                        Math.Max(0, center.Y - deltaHeight),
                        Math.Min(source.Width, center.X + deltaWidth),
                        Math.Min(source.Height, center.Y + deltaHeight));

                    Graphics graph = Graphics.FromImage(target);
                    graph.SmoothingMode = SmoothingMode.AntiAlias;
                    graph.DrawImage(source, new Rectangle(0, 0, target.Width, target.Height),
                                            clip, GraphicsUnit.Pixel);

                    source = target;
                    graph.Dispose();
                }
                target.Dispose();
            }

            graphics.Dispose();

            return ret;
        }

        /// <summary>
        /// Converts to HSL with every component in 0..1, where hue is a fraction of a full turn.
        /// Example: pure red (255,0,0) gives luminance 0.5, saturation 1 and hue 0. Any gray gives
        /// hue 0 and saturation 0.
        /// </summary>
        public static void RGBToHSL(Color color, out float hue, out float saturation, out float luminance)
        {
            float r = color.R / 255f;
            float g = color.G / 255f;
            float b = color.B / 255f;

            float min = Math.Min(r, Math.Min(g, b));
            float max = Math.Max(r, Math.Max(g, b));

            luminance = (max + min) / 2;

            if (max != min)
            {
                var di = max - min;
                saturation = (luminance < 0.5) ? di / (max + min) : di / (2 - max - min);
                hue = r == max ? (g - b) / di :
                      g == max ? 2 + (b - r) / di : 4 + (r - g) / di;
                hue /= 6;

                if (hue < 0) hue += 1;
            }
            else
            {
                hue = 0;
                saturation = 0;
            }
        }

        /// <summary>
        /// Finds the center of the circle through three points by intersecting perpendicular
        /// bisectors of the chords start-mid and mid-end. Each k is the slope of a bisector, the
        /// negative reciprocal of the chord's slope. A horizontal chord has a vertical bisector, so
        /// x0 is that chord's midpoint. If both chords are horizontal, mid is returned. Parallel
        /// bisectors fall back to x0 = mid.X.
        /// </summary>
        public static PointF ComputeCenter(PointF start, PointF mid, PointF end)
        {
            double x0 = 0, y0 = 0;
            double kstart, kstop;
            
            // compute
            //  y0 = kstart(x-mid.x) + (mid.y + start.y)/2 .. intersection of perpendicular-bisector and secant
            // & y0 = kstop(x-mid.x) + (mid.y + stop.y)/2
            // .. do infere x0 and y0 as the center

            if (start.Y != mid.Y && end.Y == mid.Y)
            {
                kstart = (start.X - mid.X) / (mid.Y - start.Y);
                x0 = (end.X + mid.X) / 2;
                y0 = kstart * x0 + ((mid.Y + start.Y) / 2 - kstart * ((mid.X + start.X) / 2));
            }
            else if (start.Y == mid.Y && end.Y != mid.Y)
            {
                kstop = (end.X - mid.X) / (mid.Y - end.Y);
                x0 = (start.X + mid.X) / 2;
                y0 = kstop * x0 + ((mid.Y + end.Y) / 2 - kstop * ((mid.X + end.X) / 2));
            }
            else if (start.Y != mid.Y && end.Y != mid.Y)
            {
                kstart = (start.X - mid.X) / (mid.Y - start.Y);
                kstop = (end.X - mid.X) / (mid.Y - end.Y);
                double d1 = (mid.Y + start.Y) / 2 - kstart * ((mid.X + start.X) / 2);
                double d2 = kstart - kstop;
                x0 = d2 == 0 ? mid.X : ((mid.Y + end.Y) / 2 - kstop * (mid.X + end.X) / 2 - d1) / d2;
                y0 = kstart * (x0) + d1;
            }
            else { x0 = mid.X; y0 = mid.Y; }

            return new PointF((float)x0, (float)y0);
        }

        /// <summary>
        /// Plain Euclidean distance between the two points.
        /// </summary>
        public static double ComputeRadius(PointF center, PointF p)
        {
            return Math.Sqrt((center.X - p.X) * (center.X - p.X) + (center.Y - p.Y) * (center.Y - p.Y));
        }
    }
}
