/*
 * Locates a circular target in an image and reports its center as an offset from the image center,
 * in target-size units with Y pointing up. FindTarget inverts and contrast-corrects the caller's
 * bitmap in place and counts blobs at least 50 x 50 pixels. It returns the first blob that
 * SimpleShapeChecker accepts as a circle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Business;

using Accord.Imaging;
using Accord.Imaging.Filters;
using Accord.Math.Geometry;
using Accord;

namespace Torriro.CutEngine.Business
{
    public class Targeting
    {
        /// <summary>
        /// Finds the center bull for targeting
        /// </summary>
        public static PointF FindTarget(Bitmap bitmap, float targetSize, int contrastAdjustment)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap");
            }
            if (targetSize == 0)
            {
                throw new ArgumentOutOfRangeException("targetSize is zero");
            }

            // The filters run on the caller's own pixels, so the bitmap stays inverted and
            // contrast-corrected after the call.
            BitmapData bmpData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            Invert invertFilter = new Invert();
            invertFilter.ApplyInPlace(bmpData);
            ContrastCorrection cFilter = new ContrastCorrection(contrastAdjustment);
            cFilter.ApplyInPlace(bmpData);

            BlobCounter counter = new BlobCounter();
            counter.FilterBlobs = true;
            counter.MinHeight = 50;
            counter.MinWidth = 50;
            counter.ProcessImage(bmpData);

            Blob[] blobs = counter.GetObjectsInformation();
            bitmap.UnlockBits(bmpData);

            // More than 20 blobs returns PointF.Empty without any shape test.
            if (blobs == null || blobs.Length > 20)
            {
                return PointF.Empty;
            }

            // check for shapes
            SimpleShapeChecker shapeChecker = new SimpleShapeChecker();
            List<IntPoint> edgePoints;
            foreach (Blob blob in blobs)
            {
                edgePoints = counter.GetBlobsEdgePoints(blob);
                Accord.Point center;
                float radius;
                if (shapeChecker.IsCircle(edgePoints, out center, out radius))
                {
                    // scaleFactor is pixels per target unit: radius 50 with targetSize 2 gives 50.
                    // Then a 1000 x 800 image with center (600,300) yields (2, 2). An exact center
                    // also returns (0,0), the same value as not found.
                    float scaleFactor = (radius * 2) / targetSize;
                    PointF ptCenter = new PointF(bitmap.Width / 2f, bitmap.Height / 2f);
                    return new PointF((center.X - ptCenter.X) / scaleFactor,
                                      -(center.Y - ptCenter.Y) / scaleFactor);
                }
            }

            return PointF.Empty;
        }
    }
}
