// Shows a box plugin's flat pattern (the cuts and creases of a box) fitted into the control,
// for the box thumbnails and the new-design preview.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;
using Torriro.Plugins.Boxes;

namespace Torriro.Common.Project.RenderEngine
{
    public class BoxViewer : DesignEditor
    {
        private const int rulerWidth = 18;

        private Circuits circuits = new Circuits();
        private SizeF boxSize = SizeF.Empty;
        private int renderMargin = 4;
        private bool showRulers = true;

        /// <summary>
        /// Pixels kept free around the box.
        /// </summary>
        public int RenderMargin
        {
            get { return renderMargin; }
            set { renderMargin = value; }
        }

        public bool ShowRulers
        {
            get { return showRulers; }
            set { showRulers = value; }
        }

        /// <summary>
        /// Shows the flat pattern of the box for the setup.
        /// </summary>
        public void ViewBox(BoxSetupInfo info, BoxPluginBase box)
        {
            // Each call starts from a new, empty circuit collection, so paths from the previous
            // box never linger. A null info or box leaves the view empty, and DrawBox then draws
            // nothing.
            circuits = new Circuits();
            boxSize = SizeF.Empty;
            if (info != null && box != null)
            {
                PathStringUtil.Parse(box.PathString(info), circuits, 0, true);
                boxSize = new SizeF(box.TotalWidth(info), box.TotalHeight(info));
                // When the plugin reports no positive total width or height, the size falls back
                // to the bounds of the parsed circuits.
                if (boxSize.Width <= 0 || boxSize.Height <= 0)
                    boxSize = circuits.GetBoundsRec(true).Size;
            }
            // The fit must be recomputed before the repaint so that OnPaint uses the new box size.
            SetDesignScale();
            Invalidate();
        }

        /// <summary>
        /// Fits the box into the control inside the margin and the rulers.
        /// </summary>
        public override void SetDesignScale()
        {
            // The margin and the ruler strip are reserved on both sides of each axis. For example,
            // with a 300x200 control, a margin of 4 and rulers shown, the area is 256x156.
            float rulers = showRulers ? rulerWidth : 0;
            float width = Width - 2 * (renderMargin + rulers);
            float height = Height - 2 * (renderMargin + rulers);
            // With no box, or a control too small for the margin and rulers, the base editor's
            // scaling is used instead.
            if (boxSize.Width <= 0 || boxSize.Height <= 0 || width <= 0 || height <= 0)
            {
                base.SetDesignScale();
                return;
            }
            // The smaller ratio makes both sides fit. A 10x5 box in 256x156 gives min(25.6, 31.2)
            // = 25.6 pixels per unit, so it draws at 256x128.
            designScale = Math.Min(width / boxSize.Width, height / boxSize.Height) * zoomFactor;
            float w = boxSize.Width * designScale, h = boxSize.Height * designScale;
            // The stage is centred in the control scaled by zoomFactor. At zoom 1 the example
            // above gives x = (300-256)/2 = 22 and y = (200-128)/2 = 36.
            designStage = new RectangleF((Width * zoomFactor - w) / 2, (Height * zoomFactor - h) / 2, w, h);
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // The fit depends on Width and Height, so every resize refits the box and repaints.
            SetDesignScale();
            Invalidate();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            DrawBox(e.Graphics);
        }

        public override Bitmap FlattenedBitmap
        {
            get
            {
                if (Width <= 0 || Height <= 0)
                    return default(Bitmap);
                Bitmap bitmap = new Bitmap(Width, Height);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(BackColor);
                    // Scrolling is switched off while drawing, so the bitmap shows the unscrolled
                    // stage. The previous setting is restored afterwards.
                    bool scrolled = UseScrollPosition;
                    UseScrollPosition = false;
                    DrawBox(g);
                    UseScrollPosition = scrolled;
                }
                return bitmap;
            }
        }

        /// <summary>
        /// The board filled where the closed cuts enclose it, with the cuts drawn solid and the
        /// creases dashed.
        /// </summary>
        private void DrawBox(Graphics g)
        {
            if (circuits.Count == 0)
                return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // This matrix maps circuit coordinates in world units to pixels, using the screen
            // point of the world origin and designScale.
            using (Matrix m = RenderUtil.WorldToScreenMatrix(WorldToScreen(PointF.Empty), designScale))
            {
                // With alternate filling, a closed cut nested inside another closed cut encloses
                // an unfilled hole, so inner cut-outs show the background.
                using (GraphicsPath board = new GraphicsPath(FillMode.Alternate))
                {
                    foreach (Circuit circuit in circuits)
                        if (circuit.Closed && !ToolUtil.IsCrease(circuit.Tool))
                            RenderUtil.AddCircuitPath(board, circuit);
                    board.Transform(m);
                    using (Brush brush = new SolidBrush(Color.FromArgb(235, 220, 190)))
                        g.FillPath(brush, board);
                }
                // In a second pass, every circuit, open or closed, is stroked over the fill.
                foreach (Circuit circuit in circuits)
                {
                    using (GraphicsPath path = new GraphicsPath())
                    using (Pen pen = new Pen(Color.Black))
                    {
                        RenderUtil.AddCircuitPath(path, circuit);
                        path.Transform(m);
                        if (ToolUtil.IsCrease(circuit.Tool))
                            pen.DashStyle = DashStyle.Dash;
                        g.DrawPath(pen, path);
                    }
                }
            }
            if (showRulers)
                DrawRulers(g);
        }

        private void DrawRulers(Graphics g)
        {
            // The rulers sit just outside the box's screen rectangle, on its top and left, each
            // rulerWidth pixels thick. This is the space SetDesignScale reserved.
            RectangleF r = WorldToScreen(new RectangleF(PointF.Empty, boxSize));
            RectangleF top = new RectangleF(r.Left, r.Top - rulerWidth, r.Width, rulerWidth);
            RectangleF left = new RectangleF(r.Left - rulerWidth, r.Top, rulerWidth, r.Height);
            g.FillRectangle(Brushes.WhiteSmoke, top);
            g.FillRectangle(Brushes.WhiteSmoke, left);
            // Ticks are one world unit apart, drawn designScale pixels apart, from 0 up to the
            // rounded-up size. The left ruler counts upward from the box's bottom edge.
            for (int i = 0; i <= Math.Ceiling(boxSize.Width); i++)
                g.DrawLine(Pens.Gray, r.Left + i * designScale, top.Bottom - 6, r.Left + i * designScale, top.Bottom);
            for (int i = 0; i <= Math.Ceiling(boxSize.Height); i++)
                g.DrawLine(Pens.Gray, left.Right - 6, r.Bottom - i * designScale, left.Right, r.Bottom - i * designScale);
        }
    }
}
