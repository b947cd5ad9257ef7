// The outlines the nesting view draws for the designs, boxes and paths placed on a sheet.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Plugins.Boxes;

namespace Torriro.Common.Project.Drawing
{
    public static partial class RenderUtil
    {
        /// <summary>
        /// Draws one mat layer of a design placed on a nesting sheet: its outside and the cuts of
        /// that layer. location is the screen point of the design's lower left corner. Returns the
        /// outline, for hit testing.
        /// </summary>
        public static GraphicsPath DrawDesignForNest(Graphics g, DesignProject design, PointF location, Color color, int layerNum, float scale, float rotation, bool cutFromFront)
        {
            // Without a design nothing is drawn and an empty outline is returned, so callers can
            // hit test the result without a null check.
            if (design == null)
                return new GraphicsPath();
            Circuits circuits = new Circuits();
            // The outside and the element cuts of the one layer go into the same circuits, so they
            // share one transform.
            PathStringUtil.Parse(design.OutsidePathString(), circuits, layerNum, true);
            PathStringUtil.Parse(PathStringUtil.Generate(design.Elements, layerNum, design.OutsideWidth, design.OutsideHeight), circuits, layerNum, true);
            // When cutFromFront is false the piece is drawn mirrored.
            return DrawCircuitsForNest(g, circuits, location, new SizeF(design.OutsideWidth, design.OutsideHeight), color, scale, rotation, !cutFromFront);
        }

        public static GraphicsPath DrawBoxForNest(Graphics g, BoxSetupInfo info, PointF location, Color color, float scale, float rotation, bool cutFromFront)
        {
            // A missing setup, or a box ID the plugin helper does not return, leaves box null and
            // gives an empty outline.
            BoxPluginBase box = info == null ? null : PluginManager.GetPluginsHelper().BoxByID(info.BoxID);
            if (box == null)
                return new GraphicsPath();
            Circuits circuits = new Circuits();
            PathStringUtil.Parse(box.PathString(info), circuits, 0, true);
            return DrawCircuitsForNest(g, circuits, location, new SizeF(box.TotalWidth(info), box.TotalHeight(info)), color, scale, rotation, !cutFromFront);
        }

        /// <summary>
        /// bounds is the screen rectangle of the path's unrotated outside.
        /// </summary>
        public static GraphicsPath DrawPathForNest(Graphics g, string fullPath, RectangleF bounds, Color color, float scale, float rotation, bool cutFromFront)
        {
            Circuits circuits = new Circuits();
            // An empty path string leaves the circuits empty, so only the outline rectangle is
            // drawn.
            if (!string.IsNullOrEmpty(fullPath))
                PathStringUtil.Parse(fullPath, circuits, 0, true);
            SizeF size = PathStringUtil.GetPathSize(fullPath);
            // Screen Y grows downward, so the bottom of bounds is the lower left corner where the
            // world origin is placed.
            return DrawCircuitsForNest(g, circuits, new PointF(bounds.X, bounds.Bottom), size, color, scale, rotation, !cutFromFront);
        }

        private static GraphicsPath DrawCircuitsForNest(Graphics g, Circuits circuits, PointF location, SizeF size, Color color, float scale, float rotation, bool mirror)
        {
            GraphicsPath path = GetCircuitsPath(circuits);
            GraphicsPath outline = new GraphicsPath();
            // The outline is the outside rectangle from the world origin, not the bounds of the
            // circuits.
            outline.AddRectangle(new RectangleF(0, 0, size.Width, size.Height));

            using (Matrix m = WorldToScreenMatrix(location, scale))
            {
                PointF center = new PointF(size.Width / 2f, size.Height / 2f);
                // RotateAt prepends, so the angle, given in radians, turns the world shape about
                // its outside's centre before the screen mapping.
                if (rotation != 0)
                    m.RotateAt(-(float)(rotation * 180.0 / Math.PI), center);
                if (mirror)
                {
                    // Both calls prepend, so a point is scaled first, then translated: x becomes
                    // width minus x (x 2 in width 10 becomes 8), mirroring the shape inside its
                    // own box.
                    m.Translate(size.Width, 0);
                    m.Scale(-1, 1);
                }
                path.Transform(m);
                outline.Transform(m);
            }

            using (Brush b = new SolidBrush(Color.FromArgb(64, color)))
                g.FillPath(b, outline);
            using (Pen p = new Pen(color))
            {
                g.DrawPath(p, outline);
                g.DrawPath(p, path);
            }
            // Only the cut path is disposed; the returned outline, now in screen pixels, belongs
            // to the caller.
            path.Dispose();
            return outline;
        }
    }
}
