/*
 * Finds bright marker blobs in a scanned image and profiles their outlines. ProcImage takes a
 * bitmap, or a file that it first shrinks to one twentieth. It filters a 32-bit copy so that only
 * near-white pixels stay non-black, then runs a blob counter and packs each blob's bounding box
 * and four edge point lists into a BlobData. The blobs come back with the filtered copy, in a
 * dictionary keyed by pixel area, largest first. BlobData.ProfileBlobData must be called on a blob
 * before its BottomLeft and BottomRight hold anything but (0,0). Rotation(PointF, …) turns a blob
 * center and a target into an angle in degrees.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Accord.Imaging;
using Accord.Imaging.Filters;
using Accord.Math.Geometry;
using Accord;
using Point = System.Drawing.Point;

namespace Torriro.CutEngine.Business
{
    public class PenTest
    {
        /// <summary>
        /// Pairs the filtered bitmap with the blobs found in it. The constructor stores both
        /// references as given, so callers share the same Bitmap and dictionary.
        /// </summary>
        public class ReturnObject
        {
            public Bitmap bmp;
            public SortedDictionary<int, BlobData> blobs;
            public ReturnObject(Bitmap bmp, SortedDictionary<int, BlobData> blobs)
            {
                this.bmp = bmp;
                this.blobs = blobs;
            }
        }

        public enum HighlightType
        {
            ConvexHull,
            LeftAndRightEdges,
            TopAndBottomEdges,
            Quadrilateral,
        }

        public class Shape
        {
            public int width;
            public int height;
            public Point topLeft;
            public Point center;
            public Shape(int width, int height, Point topLeft, Point center)
            {
                this.width = width;
                this.height = height;
                this.topLeft = topLeft;
                this.center = center;
            }
        }

        // image resize ratio from scanned bitmap to bitmap used for pentest detection
        private static float scale = 0.05f;
        /// <summary>
        /// Fixed at 0.05, the same one-twentieth ratio the file overload of ProcImage uses when
        /// shrinking; for example, 4000 pixels become 200.
        /// </summary>
        public static float Scale
        {
            get
            {
                return scale;
            }
        }

        private static float borderMarkerDistance = 50;
        /// <summary>
        /// BorderMarkerDistance and PPI are static, so one value is shared by every caller in the
        /// process. PPI stays null until something assigns it.
        /// </summary>
        public static float BorderMarkerDistance
        {
            get { return borderMarkerDistance; }
            set { borderMarkerDistance = value; }
        }

        private static float? ppi = null;
        public static float? PPI
        {
            get { return ppi; }
            set { ppi = value; }
        }

        /// <summary>
        /// Resize image to bitmap
        /// </summary>
        /// <param name="bitmap">bitmap to resize</param>
        /// <param name="width">width to resize to</param>
        /// <param name="height">height to resize to</param>
        public static Bitmap ResizeImage(Bitmap bitmap, int width, int height)
        {
            // ResizeBilinear returns a new bitmap of exactly width x height. The aspect ratio is
            // kept only if the caller passes proportional sizes.
            var resize = new ResizeBilinear(width, height);
            return resize.Apply(bitmap);
        }

        public static Bitmap heightenContrast(Bitmap bitmap)
        {
            var contrastEdit = new ContrastCorrection();
            return null;
        }

        /// <summary>
        /// Processes the given scanned image
        /// </summary>
        public static ReturnObject ProcImage(Bitmap bitmap, int contrastAdjustment)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap");
            }

            // The filters are configured here and then run in a fixed order on the locked pixels:
            // contrast first, then HSL, then RGB. contrastAdjustment goes straight into
            // ContrastCorrection.
            var contrastEdit = new ContrastCorrection(contrastAdjustment);
            var hslFilter = new HSLFiltering();
            // With FillOutsideRange false, HSLFiltering paints FillColor, which is black, onto the
            // pixels whose saturation and luminance both fall between 0.99 and 1.0. Every other
            // pixel is left as it is.
            hslFilter.Saturation = new Accord.Range(0.99f, 1.0f);
            hslFilter.Luminance = new Accord.Range(0.99f, 1.0f);
            hslFilter.FillOutsideRange = false;
            hslFilter.FillColor = new HSL(0, 0, 0);
            var colorFiltering = new ColorFiltering();
            // With FillOutsideRange true, ColorFiltering keeps only pixels whose red, green and
            // blue all lie in 240 to 255 (ranges set below) and blackens the rest. For example,
            // (250,245,242) survives while (250,245,200) turns black.
            colorFiltering.FillOutsideRange = true;
            colorFiltering.FillColor = new RGB(Color.Black);

            // Clone makes a separate 32bpp ARGB copy, so the caller's bitmap is not filtered and
            // the filters always see one pixel format. This copy is the bitmap that ReturnObject
            // hands back.
            Bitmap bmp = bitmap.Clone(new Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            // The bits stay locked while all three filters and the blob counter work directly on
            // the BitmapData. They are unlocked before the blob details are read.
            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat);
            contrastEdit.ApplyInPlace(bmpData);
            hslFilter.ApplyInPlace(bmpData);
            colorFiltering.Red = new IntRange(240, 255);
            colorFiltering.Green = new IntRange(240, 255);
            colorFiltering.Blue = new IntRange(240, 255);
            colorFiltering.ApplyInPlace(bmpData);

            // Each connected region of non-black pixels counts as one blob. With
            // CoupledSizeFiltering false, a blob is dropped when either its width or its height is
            // under 5 pixels; for example, a 20 x 4 streak is discarded.
            BlobCounter counter = new BlobCounter();
            counter.FilterBlobs = true;
            counter.CoupledSizeFiltering = false;
            counter.MinHeight = 5;
            counter.MinWidth = 5;
            counter.ProcessImage(bmpData);
            bmp.UnlockBits(bmpData);
            Blob[] blobs = counter.GetObjectsInformation();
            Console.WriteLine("Blobs length: " + blobs.Length + ", contrast value: " + contrastAdjustment);
            Console.WriteLine("Bitmap height, width: " + bmpData.Height + ", " + bmpData.Width);

            Dictionary<int, List<IntPoint>> leftEdgePoints = new Dictionary<int, List<IntPoint>>();
            Dictionary<int, List<IntPoint>> rightEdgePoints = new Dictionary<int, List<IntPoint>>();
            Dictionary<int, List<IntPoint>> topEdgePoints = new Dictionary<int, List<IntPoint>>();
            Dictionary<int, List<IntPoint>> bottomEdgePoints = new Dictionary<int, List<IntPoint>>();

            // sort by filter area so that the marker blobs with the most area are in the beginning of the sorted list
            SortedDictionary<int, BlobData> blobData = new SortedDictionary<int, BlobData>(new DescendingComparer<int>());
            // For each blob, the counter supplies left, right, top and bottom edge point lists,
            // which go into a BlobData along with the blob's bounding rectangle.
            foreach (var blob in blobs)
            {
                // get blob edges
                List<IntPoint> leftEdges = new List<IntPoint>();
                List<IntPoint> rightEdges = new List<IntPoint>();
                List<IntPoint> topEdges = new List<IntPoint>();
                List<IntPoint> bottomEdges = new List<IntPoint>();
                counter.GetBlobsLeftAndRightEdges(blob, out leftEdges, out rightEdges);
                counter.GetBlobsTopAndBottomEdges(blob, out topEdges, out bottomEdges);
                leftEdgePoints.Add(blob.ID, leftEdges);
                rightEdgePoints.Add(blob.ID, rightEdges);
                topEdgePoints.Add(blob.ID, topEdges);
                bottomEdgePoints.Add(blob.ID, bottomEdges);

                var listPoints = new List<IntPoint>();
                listPoints.AddRange(leftEdges);
                listPoints.AddRange(rightEdges);
                // The key is the blob's pixel area, so two blobs with the same area collide. Add
                // throws ArgumentException, which is caught and logged, and only the first blob
                // with that area is kept; for example, areas 120, 80 and 120 yield keys 120 and
                // 80.
                try
                {
                    blobData.Add(blob.Area, new BlobData(blob.Rectangle, leftEdges, topEdges, rightEdges, bottomEdges));
                }
                catch (ArgumentException)
                {
                    Console.WriteLine("Duplicate key encountered: " + blob.CenterOfGravity.X + ", " + blob.CenterOfGravity.Y);
                }
            }

            // DescendingComparer makes the dictionary enumerate the largest area first. None of
            // the BlobData entries have been profiled yet.
            return new ReturnObject(bmp, blobData);
        }

        /// <summary>
        /// Processes the given scanned image
        /// </summary>
        public static ReturnObject ProcImage(string filename, int contrastAdjustment)
        {
            // Reads the whole file into memory and decodes it with Image.FromStream, then copies
            // it into a new Bitmap. That copy is shrunk to a twentieth in each dimension using
            // integer division, so a 4010 x 3005 scan becomes 200 x 150.
            byte[] b = File.ReadAllBytes(filename);
            MemoryStream stream = new MemoryStream(b);
            Bitmap bitmap = new Bitmap(System.Drawing.Image.FromStream(stream));
            return ProcImage(ResizeImage(bitmap, bitmap.Width / 20, bitmap.Height / 20), contrastAdjustment);
        }

        /// <summary>
        /// Calculates the angle
        /// </summary>
        public static double Rotation(PointF target1, float blobWidth, float blobHeight, Accord.Point blobCenter)
        {
            return Rotation(target1, blobWidth, blobHeight, new PointF(blobCenter.X, blobCenter.Y));
        }

        public static double Rotation(PointF target1, float blobWidth, float blobHeight, PointF blobCenter)
        {
            // A target of exactly (0,0), which equals PointF.Empty, yields NaN instead of an
            // angle.
            if (target1 == PointF.Empty)
            {
                Console.WriteLine("At least one of the targets is not valid");
                return double.NaN;
            }
            PointF center = new PointF(blobCenter.X, blobCenter.Y);
            // Both angles are slopes to the blob center, converted from radians to degrees. angle1
            // is measured from (blobWidth/2, blobHeight/2) and angle2 from target1. Math.Atan only
            // spans -90 to 90, so opposite directions give the same angle. Example: width 10,
            // height 10, center (10,10) and target (20,10) give angle1 = atan(5/5) = 45 and angle2
            // = atan(0/-10) = 0, so the result is 45.
            double angle1 = Math.Atan((center.Y - (blobHeight / 2)) / (center.X - (blobWidth / 2))) * (180 / Math.PI);
            // When the X difference is zero the quotient is infinite and the angle becomes plus or
            // minus 90. When both differences are zero the quotient is NaN.
            double angle2 = Math.Atan((center.Y - target1.Y) / (center.X - target1.X)) * (180 / Math.PI);
            return angle1 - angle2;
        }

        public static float Rotation(List<IntPoint> leftEdge, List<IntPoint> topEdge)
        {
            PointF p = new PointF(float.MaxValue, float.MaxValue);
            PointF q = new PointF(float.MaxValue, 0);
            foreach (IntPoint point in leftEdge.Concat(topEdge))
            {
                if (point.X < p.X && point.Y > p.Y)
                {
                    q = new PointF(point.X, point.Y);
                }
                else if (point.X < p.Y && point.Y > p.Y)
                {
                    p = new PointF(point.X, point.Y);
                }
            }
            return (0f);
        }

        public static Bitmap CalibrateAndDraw(int count, Bitmap origImage, BlobData blob, PointF target1, PointF target2)
        {
            return origImage;
        }

        /// <summary>
        /// Defines a Data structure that contains edge data 
        /// for a blob on the edges of the scanned image
        /// </summary>
        public class BlobData
        {
            private Rectangle bounds;
            private List<IntPoint> leftEdge;
            private List<IntPoint> topEdge;
            private List<IntPoint> rightEdge;
            private List<IntPoint> bottomEdge;
            /// <summary>
            /// bottomLeft and bottomRight are filled only by ProfileBlobData and stay Point.Empty
            /// until it runs.
            /// </summary>
            private Point bottomLeft;
            private Point bottomRight;

            public Rectangle Bounds
            {
                get { return bounds; }
            }

            public List<IntPoint> LeftEdge
            {
                get { return leftEdge; }
            }

            public List<IntPoint> TopEdge
            {
                get { return topEdge; }
            }

            public List<IntPoint> RightEdge
            {
                get { return rightEdge; }
            }

            public List<IntPoint> BottomEdge
            {
                get { return bottomEdge; }
            }

            public Point BottomLeft
            {
                get { return bottomLeft; }
            }

            public Point BottomRight
            {
                get { return bottomRight; }
            }

            public Point Center
            {
                // Integer midpoint of the bounding box; for example, X 10 with Width 5 gives 12.
                get { return new Point(bounds.X + bounds.Width/2, bounds.Y + bounds.Height/2); }
            }

            public BlobData()
            {
                bounds = Rectangle.Empty;
                leftEdge = new List<IntPoint>();
                rightEdge = new List<IntPoint>();
                topEdge = new List<IntPoint>();
                bottomEdge = new List<IntPoint>();
                bottomLeft = Point.Empty;
                bottomRight = Point.Empty;
            }

            /// <summary>
            /// Stores the given edge lists by reference, without copying them or checking for null.
            /// The corners are left at Point.Empty until ProfileBlobData runs.
            /// </summary>
            public BlobData(Rectangle bounds, List<IntPoint> leftEdge, List<IntPoint> topEdge, List<IntPoint> rightEdge, List<IntPoint> bottomEdge)
            {
                this.bounds = bounds;
                this.leftEdge = leftEdge;
                this.topEdge = topEdge;
                this.rightEdge = rightEdge;
                this.bottomEdge = bottomEdge;
            }

            /// <summary>
            /// Public method that profiles the blob and finds its two lowest points
            /// </summary>
            public void ProfileBlobData()
            {
                // Both corners are reset first, so a call that returns early leaves them at
                // Point.Empty rather than at an earlier result.
                this.bottomLeft = Point.Empty;
                this.bottomRight = Point.Empty;
                if (this.bounds.Width == 0 || this.bounds.Height == 0)
                {
                    return;
                }
                if (this.leftEdge == null || this.rightEdge == null || this.bottomEdge == null || this.topEdge == null) {
                    return;
                }

                // FindEdges keeps only the edge points that lie on the border of the bounding box.
                List<IntPoint> leftPoints = FindEdges(this.leftEdge);
                List<IntPoint> rightPoints = FindEdges(this.rightEdge);
                List<IntPoint> topPoints = FindEdges(this.topEdge);
                List<IntPoint> bottomPoints = FindEdges(this.bottomEdge);
                // If any side of the box is touched along a span of more than 30 pixels, the box's
                // own bottom corners are used instead of searching. Right and Bottom are one past
                // the blob's last pixel column and row.
                if (IsOnEdge(leftPoints) || IsOnEdge(topPoints) || IsOnEdge(rightPoints) || IsOnEdge(bottomPoints)) {
                    this.bottomLeft = new Point(this.bounds.X, this.bounds.Bottom);
                    this.bottomRight = new Point(this.bounds.Right, this.bounds.Bottom);
                    return;
                }

                // The border points from all four sides are merged into clusters, so several
                // pixels around the same corner count as one point.
                List<IntPoint> edgePts = new List<IntPoint>();
                AddEdges(edgePts, leftPoints);
                AddEdges(edgePts, rightPoints);
                AddEdges(edgePts, topPoints);
                AddEdges(edgePts, bottomPoints);

                // Picks the merged point closest to the box's bottom-left (X, Bottom) by
                // MathUtil.Distance. Ties keep the earlier point, and if edgePts is empty the
                // corner stays (0,0).
                double distance = double.MaxValue;
                IntPoint nearestPoint = new IntPoint(0,0);
                PointF portLeft = new PointF(this.bounds.X, this.bounds.Bottom);
                foreach (IntPoint point in edgePts) {
                    double currDist = Torriro.Common.MathUtil.Distance(portLeft, new PointF(point.X, point.Y));
                    if (currDist < distance) {
                        distance = currDist;
                        nearestPoint = point;
                    }
                }
                bottomLeft = new Point(nearestPoint.X, nearestPoint.Y);

                distance = double.MaxValue;
                nearestPoint = new IntPoint(0, 0);
                // Repeats the same nearest-point search against the bottom-right corner (Right,
                // Bottom).
                portLeft = new PointF(this.bounds.Right, this.bounds.Bottom);
                foreach (IntPoint point in edgePts) {
                    double currDist = Torriro.Common.MathUtil.Distance(portLeft, new PointF(point.X, point.Y));
                    if (currDist < distance) {
                        distance = currDist;
                        nearestPoint = point;
                    }
                }
                bottomRight = new Point(nearestPoint.X, nearestPoint.Y);
            }

            /// <summary>
            /// Assigns each point to the first box side it lies on, checked in the order left, top,
            /// right, bottom. Returns true when any side's first and last recorded coordinates are
            /// more than 30 apart. Only the first and last entries are compared, not the minimum
            /// and maximum: left-side Y values 12, 20, 50 differ by 38 and return true, while 12,
            /// 80, 30 differ by 18 and return false.
            /// </summary>
            private bool IsOnEdge(List<IntPoint> points) {
                if (points == null || points.Count == 0) return false;
                List<int> leftPoints = new List<int>();
                List<int> topPoints = new List<int>();
                List<int> rightPoints = new List<int>();
                List<int> bottomPoints = new List<int>();
                foreach (IntPoint point in points) {
                    if (point.X == this.bounds.Left) {
                        leftPoints.Add(point.Y);
                    }
                    else if (point.Y == this.bounds.Top) {
                        topPoints.Add(point.X);
                    }
                    else if (point.X == this.bounds.Right-1) {
                        rightPoints.Add(point.Y);
                    }
                    else if (point.Y == this.bounds.Bottom-1) {
                        bottomPoints.Add(point.X);
                    }
                }
                int diffThreshold = 30;
                if (leftPoints.Count > 1 && Math.Abs(leftPoints[0] - leftPoints[leftPoints.Count-1]) > diffThreshold) {
                    return true;
                }
                if (topPoints.Count > 1 && Math.Abs(topPoints[0] - topPoints[topPoints.Count-1]) > diffThreshold) {
                    return true;
                }
                if (rightPoints.Count > 1 && Math.Abs(rightPoints[0] - rightPoints[rightPoints.Count-1]) > diffThreshold) {
                    return true;
                }
                if (bottomPoints.Count > 1 && Math.Abs(bottomPoints[0] - bottomPoints[bottomPoints.Count-1]) > diffThreshold) {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Each incoming point is compared with every existing entry. Any entry within 10
            /// pixels on both axes is replaced by the integer midpoint of the two, so one point can
            /// pull several entries toward it; for example, (100,50) and (106,54) merge to
            /// (103,52). A point that matches no entry is appended, which makes the result depend
            /// on the order the points arrive in.
            /// </summary>
            private void AddEdges(List<IntPoint> edgePts, List<IntPoint> edge) {
                foreach (IntPoint point in edge) {
                    bool found = false;
                    for (int i = 0; i < edgePts.Count; i++) {
                        if (Math.Abs(edgePts[i].X - point.X) <= 10 && Math.Abs(edgePts[i].Y - point.Y) <= 10) {
                            edgePts[i] = new IntPoint((edgePts[i].X + point.X) / 2, (edgePts[i].Y + point.Y) / 2);
                            found = true;
                        }
                    }
                    if (!found) {
                        edgePts.Add(point);
                    }
                }
            }

            /// <summary>
            /// Private method that filters outside edges
            /// </summary>
            private List<IntPoint> FindEdges(List<IntPoint> edge)
            {
                List<IntPoint> edgePts = new List<IntPoint>();
                foreach (var pt in edge)
                {
                    // Right and Bottom are exclusive, hence the minus one. A point qualifies if it
                    // sits on any of the four border rows or columns; for a box at X 10 with Width
                    // 20, both X 10 and X 29 pass.
                    if (pt.X == this.bounds.X || pt.X == this.bounds.Right-1 || pt.Y == this.bounds.Y
                        || pt.Y == this.Bounds.Bottom-1)
                    {
                        edgePts.Add(pt);
                    }
                }
                return edgePts;
            }
        }

        /// <summary>
        /// Compares y to x, reversing the natural order, so a SortedDictionary using this comparer
        /// lists its largest keys first.
        /// </summary>
        private class DescendingComparer<T> : IComparer<T> where T : IComparable<T>
        {
            public int Compare(T x, T y)
            {
                return y.CompareTo(x);
            }
        }
    }
}
