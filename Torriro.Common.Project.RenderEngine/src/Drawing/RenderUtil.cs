// Drawing helpers the viewers share: selection handles, three-point arcs, product textures and
// the display paths of circuits, used by the render engine, the cut engine UI and the designer
// business part.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.Drawing
{
    public static partial class RenderUtil
    {
        /// <summary>
        /// A square handle of the given size centred on the point; a highlighted handle (the
        /// leader of a selection) gets a thicker outline.
        /// </summary>
        public static void PaintHandle(Graphics g, PointF center, int size, Color fillColor, bool highlight)
        {
            RectangleF r = new RectangleF(center.X - size / 2f, center.Y - size / 2f, size, size);
            using (Brush b = new SolidBrush(fillColor))
                g.FillRectangle(b, r);
            using (Pen p = new Pen(Color.Black, highlight ? 3 : 1))
                g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
        }

        /// <summary>
        /// Adds the circular arc that starts at p1, passes through p2 and ends at p3. Points on
        /// one line give a straight line.
        /// </summary>
        public static void AddPathArc(PointF p1, PointF p2, PointF p3, GraphicsPath path)
        {
            double d = 2 * (p1.X * (p2.Y - p3.Y) + p2.X * (p3.Y - p1.Y) + p3.X * (p1.Y - p2.Y));
            if (Math.Abs(d) < 1e-9)
            {
                path.AddLine(p1, p3);
                return;
            }
            double s1 = p1.X * p1.X + p1.Y * p1.Y, s2 = p2.X * p2.X + p2.Y * p2.Y, s3 = p3.X * p3.X + p3.Y * p3.Y;
            double cx = (s1 * (p2.Y - p3.Y) + s2 * (p3.Y - p1.Y) + s3 * (p1.Y - p2.Y)) / d;
            double cy = (s1 * (p3.X - p2.X) + s2 * (p1.X - p3.X) + s3 * (p2.X - p1.X)) / d;
            double r = Math.Sqrt((p1.X - cx) * (p1.X - cx) + (p1.Y - cy) * (p1.Y - cy));

            double a1 = Degrees(Math.Atan2(p1.Y - cy, p1.X - cx));
            double a2 = Degrees(Math.Atan2(p2.Y - cy, p2.X - cx));
            double a3 = Degrees(Math.Atan2(p3.Y - cy, p3.X - cx));
            double sweep = Normalize(a3 - a1);
            // The sweep runs the way that passes the middle point.
            if (Normalize(a2 - a1) > sweep)
                sweep -= 360;
            path.AddArc((float)(cx - r), (float)(cy - r), (float)(2 * r), (float)(2 * r), (float)a1, (float)sweep);
        }

        private static double Degrees(double radians)
        {
            return radians * 180.0 / Math.PI;
        }

        private static double Normalize(double degrees)
        {
            degrees %= 360;
            return degrees < 0 ? degrees + 360 : degrees;
        }

        /// <summary>
        /// The product's picture as a texture, at the picture's own resolution; null without one.
        /// </summary>
        public static Texture GetProductTexture(TProductRec product)
        {
            if (product == null || product.ImageRec == null)
                return null;
            Image image = product.ImageRec.GetImageData();
            if (image == null)
                return null;
            return product.ImageRec.PPI > 0 ? new Texture(image, product.ImageRec.PPI) : new Texture(image);
        }

        /// <summary>
        /// The display path of the circuits in their own (world) units.
        /// </summary>
        public static GraphicsPath GetCircuitsPath(Circuits circuits)
        {
            GraphicsPath path = new GraphicsPath(FillMode.Alternate);
            if (circuits == null)
                return path;
            foreach (Circuit circuit in circuits)
                AddCircuitPath(path, circuit);
            return path;
        }

        public static void AddCircuitPath(GraphicsPath path, Circuit circuit)
        {
            if (circuit == null || circuit.Entities.Count == 0)
                return;
            // A copy replays the entities, so the display path follows moves and rotations.
            GraphicsPath circuitPath = new Circuit(circuit).Path;
            if (circuitPath.PointCount == 0)
                return;
            if (circuit.Closed)
                circuitPath.CloseAllFigures();
            path.AddPath(circuitPath, false);
        }

        /// <summary>
        /// The matrix that maps world units with Y up, placed with their origin on the screen
        /// point origin, to screen pixels with Y down.
        /// </summary>
        public static Matrix WorldToScreenMatrix(PointF origin, float scale)
        {
            return new Matrix(scale, 0, 0, -scale, origin.X, origin.Y);
        }
    }
}
