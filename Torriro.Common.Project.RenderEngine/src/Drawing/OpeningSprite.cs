// The sprite of an opening (a MatElement) in a design viewer: it draws the window the opening
// cuts through each mat layer, with the layer below showing through and the bevel along the cut,
// and maps selection drags back onto the opening's position, size and rotation.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.Drawing
{
    public class OpeningSprite : SurfaceSprite
    {
        // What shows through the deepest window: the backing behind the mats.
        private static readonly Color backingColor = Color.FromArgb(200, 200, 200);
        // The visible width of a bevel, in inches.
        private const float bevelWidth = 0.06f;

        private OpeningElement opening;
        private DesignProject design;
        private Func<PointF, PointF> worldToScreen;
        private Func<RectangleF, RectangleF> worldToScreenRect;
        private Func<PointF, PointF> screenToWorld;
        private RenderedLayers renderedLayers;
        private List<PenData> pens;
        private Color backColor;
        private ViewerRenderMode renderMode;
        private int vinylColor;
        // The size and turn the opening's cuts were last built for.
        private SizeF builtSize;
        private float builtRotation;

        public OpeningSprite(MatElement opening, DesignProject design, RectangleF designStage,
            Func<PointF, PointF> worldToScreen, Func<RectangleF, RectangleF> worldToScreenRect, Func<PointF, PointF> screenToWorld,
            ProjectLayers matLayers, RenderedLayers renderedLayers, List<PenData> pens, Color backColor, ViewerRenderMode renderMode,
            float designScale, float zoomFactor, int width, int height, int vinylColor, bool useScrollPosition)
            : base(opening, designScale, designStage)
        {
            this.opening = (OpeningElement)opening;
            this.design = design;
            this.worldToScreen = worldToScreen;
            this.worldToScreenRect = worldToScreenRect;
            this.screenToWorld = screenToWorld;
            this.renderedLayers = renderedLayers;
            this.pens = pens;
            this.backColor = backColor;
            this.renderMode = renderMode;
            this.vinylColor = vinylColor;
            builtSize = this.opening.Position.Size;
            builtRotation = this.opening.Rotation;
            UpdatePosition();
        }

        public OpeningElement Opening
        {
            get { return opening; }
        }

        public override float Rotation
        {
            get { return opening.Rotation; }
        }

        public override BaseSprite Clone()
        {
            return new OpeningSprite((OpeningElement)opening.Clone(), design, DesignStage, worldToScreen, worldToScreenRect, screenToWorld,
                design == null ? null : design.MatLayers, renderedLayers, pens, backColor, renderMode, DesignScale, 1, 0, 0, vinylColor, true);
        }

        public override RectangleF HitTestScreenPosition
        {
            get { return RotatedScreenBounds; }
        }

        /// <summary>
        /// Takes the screen rectangle from the opening, and builds its cuts again when its size
        /// or turn has changed since they were built.
        /// </summary>
        public override void UpdatePosition()
        {
            if (opening.Position.Size != builtSize || opening.Rotation != builtRotation)
                DoSizeUpdate();
            screenPosition = worldToScreenRect(opening.Position);
        }

        /// <summary>
        /// Builds the opening's cuts again, after a change of size, rotation or of the parameters
        /// they are made from.
        /// </summary>
        public override void DoSizeUpdate()
        {
            opening.BuildElement();
            builtSize = opening.Position.Size;
            builtRotation = opening.Rotation;
            ClearSurface();
        }

        /// <summary>
        /// Maps a world point with the given scale and stage, shifted as far as the viewer is
        /// scrolled.
        /// </summary>
        public PointF WorldPtToScreen(PointF worldPt, float scale, RectangleF stage)
        {
            PointF origin = worldToScreen(PointF.Empty);
            float scrollX = origin.X - DesignStage.X;
            float scrollY = origin.Y - DesignStage.Bottom;
            return new PointF(stage.X + worldPt.X * scale + scrollX, stage.Bottom - worldPt.Y * scale + scrollY);
        }

        /// <summary>
        /// The opening's handle points in world units, indexed by HandleLocation from TopLeft to
        /// Center and turned with the opening.
        /// </summary>
        public PointF[] RotatedWorldHandlePoints
        {
            get
            {
                RectangleF r = opening.Position;
                PointF[] points = new PointF[10];
                points[(int)HandleLocation.TopLeft] = new PointF(r.Left, r.Bottom);
                points[(int)HandleLocation.TopCenter] = new PointF(r.X + r.Width / 2, r.Bottom);
                points[(int)HandleLocation.TopRight] = new PointF(r.Right, r.Bottom);
                points[(int)HandleLocation.RightCenter] = new PointF(r.Right, r.Y + r.Height / 2);
                points[(int)HandleLocation.BottomRight] = new PointF(r.Right, r.Top);
                points[(int)HandleLocation.BottomCenter] = new PointF(r.X + r.Width / 2, r.Top);
                points[(int)HandleLocation.BottomLeft] = new PointF(r.Left, r.Top);
                points[(int)HandleLocation.LeftCenter] = new PointF(r.Left, r.Y + r.Height / 2);
                points[(int)HandleLocation.Rotate] = new PointF(r.Right, r.Y + r.Height / 2);
                points[(int)HandleLocation.Center] = opening.Center;
                for (int i = 0; i < points.Length; i++)
                    points[i] = Util.RotatePoint(points[i], opening.Center, opening.Rotation);
                return points;
            }
        }

        /// <summary>
        /// Moves the opening by the world distance between two screen points.
        /// </summary>
        public void Relocate(PointF oldLocation, PointF newLocation)
        {
            PointF oldWorld = screenToWorld(oldLocation);
            PointF newWorld = screenToWorld(newLocation);
            opening.X += newWorld.X - oldWorld.X;
            opening.Y += newWorld.Y - oldWorld.Y;
            UpdatePosition();
        }

        /// <summary>
        /// Takes the opening's position, size and rotation from the unrotated screen rectangle of
        /// a selection. An opening with a locked size keeps its size and follows the rectangle's
        /// centre.
        /// </summary>
        public void Resize(RectangleF screenRect, double rotation, HandleLocation handle)
        {
            PointF bottomLeft = screenToWorld(new PointF(screenRect.Left, screenRect.Bottom));
            PointF topRight = screenToWorld(new PointF(screenRect.Right, screenRect.Top));
            float width = Math.Max(0, topRight.X - bottomLeft.X);
            float height = Math.Max(0, topRight.Y - bottomLeft.Y);
            if (opening.LockSize)
            {
                opening.Center = new PointF(bottomLeft.X + width / 2, bottomLeft.Y + height / 2);
            }
            else
            {
                opening.Width = width;
                opening.Height = height;
                opening.Location = bottomLeft;
            }
            opening.Rotation = (float)rotation;
            UpdatePosition();
        }

        private Matrix ScreenMatrix()
        {
            return RenderUtil.WorldToScreenMatrix(worldToScreen(opening.Location), DesignScale);
        }

        /// <summary>
        /// The outline of the cuts of one layer in screen pixels; pens and vinyl lines are left
        /// out, since they cut nothing.
        /// </summary>
        private GraphicsPath LayerPath(OpeningElement element, int layer)
        {
            GraphicsPath path = new GraphicsPath(FillMode.Alternate);
            foreach (Circuit circuit in element.Circuits)
            {
                if (circuit.Layer == layer && !(circuit.Tool is CMCPenTool))
                    RenderUtil.AddCircuitPath(path, circuit);
            }
            using (Matrix m = ScreenMatrix())
                path.Transform(m);
            return path;
        }

        private PointF[] ScreenCorners()
        {
            RectangleF r = screenPosition;
            PointF[] corners = new PointF[] { r.Location, new PointF(r.Right, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) };
            // A turn counter-clockwise in the world is one by minus the angle on the screen, whose
            // Y axis points down.
            Geometry.Rotate(ref corners, -opening.Rotation, new PointF(r.X + r.Width / 2, r.Y + r.Height / 2));
            return corners;
        }

        public override HitTestType HitTest(PointF p, bool testAlpha)
        {
            OpeningElement element = opening;
            if (testAlpha && element != null && element.Circuits != null && element.Circuits.Count > 0)
            {
                int top = int.MaxValue;
                foreach (Circuit circuit in element.Circuits)
                    top = Math.Min(top, circuit.Layer);
                using (GraphicsPath path = LayerPath(element, top))
                {
                    if (path.PointCount > 0)
                    {
                        if (path.IsVisible(p))
                            return HitTestType.Inside;
                        using (Pen pen = new Pen(Color.Black, 6))
                            return path.IsOutlineVisible(p, pen) ? HitTestType.EdgeHit : HitTestType.None;
                    }
                }
            }
            return Geometry.PointInPolygon(ScreenCorners(), p) ? HitTestType.Inside : HitTestType.None;
        }

        public override void Paint(Graphics g)
        {
            OpeningElement element = opening;
            if (element == null || element.Circuits == null || element.Circuits.Count == 0)
            {
                // An opening with nothing to cut yet shows as its dashed outline.
                using (Pen pen = new Pen(Color.Gray) { DashStyle = DashStyle.Dash })
                    g.DrawPolygon(pen, ScreenCorners());
                return;
            }

            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            SortedSet<int> layers = new SortedSet<int>();
            foreach (Circuit circuit in element.Circuits)
                layers.Add(circuit.Layer);

            // Each layer's window is painted with what lies below it, the top layer first, so
            // the smaller windows of deeper layers are painted over it.
            foreach (int layer in layers)
            {
                using (GraphicsPath path = LayerPath(element, layer))
                {
                    if (path.PointCount == 0)
                        continue;
                    if (renderMode == ViewerRenderMode.Wireframe)
                    {
                        g.DrawPath(Pens.Black, path);
                        continue;
                    }
                    RenderedMatLayer below = renderedLayers == null ? null : renderedLayers.GetLayer(layer + 1);
                    PointF origin = worldToScreen(PointF.Empty);
                    using (Brush fill = below != null ? below.CreateBrush(DesignScale, origin) : new SolidBrush(backingColor))
                        g.FillPath(fill, path);

                    RenderedMatLayer cut = renderedLayers == null ? null : renderedLayers.GetLayer(layer);
                    Color core = cut != null ? cut.CoreColor : Color.White;
                    using (Pen bevel = new Pen(core, Math.Max(1f, bevelWidth * DesignScale * 2)))
                    {
                        // Only the half of the wide line that lies inside the window shows.
                        Region clip = g.Clip;
                        g.SetClip(path, CombineMode.Intersect);
                        g.DrawPath(bevel, path);
                        g.Clip = clip;
                    }
                    using (Pen edge = new Pen(Color.FromArgb(96, Color.Black)))
                        g.DrawPath(edge, path);
                }
            }

            PaintPenLines(g, element);
            g.SmoothingMode = mode;
        }

        private void PaintPenLines(Graphics g, OpeningElement element)
        {
            foreach (Circuit circuit in element.Circuits)
            {
                CMCPenTool penTool = circuit.Tool as CMCPenTool;
                if (penTool == null)
                    continue;
                Color color = Color.Black;
                if (penTool.Pen == PenToolType.VinylDrop || penTool.Pen == PenToolType.VinylOpening)
                    color = Color.FromArgb(vinylColor);
                else if (pens != null && penTool.PenNumber > 0 && penTool.PenNumber <= pens.Count)
                    color = Color.FromArgb(pens[penTool.PenNumber - 1].Color);
                using (GraphicsPath path = new GraphicsPath())
                {
                    RenderUtil.AddCircuitPath(path, circuit);
                    using (Matrix m = ScreenMatrix())
                        path.Transform(m);
                    using (Pen pen = new Pen(Color.FromArgb(255, color)))
                        g.DrawPath(pen, path);
                }
            }
        }
    }
}
