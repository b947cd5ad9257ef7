// The part of the design viewer its other partials call: attaching a
// design, the sprites of its elements, drawing the stage (background, frames, the top mat,
// shadows, ruler, the design), the flattened renders, the keyboard moves, and the updates that
// keep attached V-grooves, tape measures and dynamic outsides in step.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
    public partial class ProjectViewer : DesignEditor
    {
        // Frames without a texture are drawn in this wood colour.
        private static readonly Color frameColor = Color.FromArgb(120, 80, 45);

        private DesignProject attachedDesign;

        #region Properties
        public bool ShowRuler
        {
            get { return showRuler; }
            set
            {
                showRuler = value;
                UpdateViewer();
            }
        }

        public bool ShowUncuttableRegion
        {
            get { return showUncuttableRegion; }
            set
            {
                showUncuttableRegion = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The world rectangle (Y = its bottom) that guides span: the stage, its frames and the
        /// ruler band around them.
        /// </summary>
        public RectangleF GuideWorldBoundary
        {
            get
            {
                RectangleF r = StageOnScreen(designStage);
                float band = (design == null ? 0 : design.CalcTotalFrameWidth() * designScale) + DEF_RulerWidth;
                r.Inflate(band, band);
                PointF topLeft = ScreenToWorld(r.Location);
                PointF bottomRight = ScreenToWorld(new PointF(r.Right, r.Bottom));
                return RectangleF.FromLTRB(topLeft.X, bottomRight.Y, bottomRight.X, topLeft.Y);
            }
        }
        #endregion

        #region Design and sprites
        /// <summary>
        /// Takes the design's layers and elements into the viewer. With refresh the viewer is
        /// laid out and painted again at once.
        /// </summary>
        private void AttachToDesign(bool refresh)
        {
            if (attachedDesign != null)
                attachedDesign.LayersChanged -= design_LayersChanged;
            attachedDesign = design;

            ClearSelections();
            designSprites.Clear();
            renderedLayers.Clear();
            if (design == null)
                return;

            design.LayersChanged += design_LayersChanged;
            design.DoUpdateMatLayers();
            RefreshDesign();
            borderControl.BordersSprite = designSprites.Find(s => s is BordersSprite) as BordersSprite;

            if (refresh)
                RefreshMatLayers(true);
            else
            {
                foreach (ProjectLayer layer in design.MatLayers)
                    renderedLayers.Add(new RenderedMatLayer(layer));
                SetDesignScale();
                designSprites.UpdateSprites();
            }
        }

        private void design_LayersChanged(object sender, EventArgs e)
        {
            RefreshMatLayers(false);
        }

        /// <summary>
        /// Adds the sprite of an element that is in the design already; an opening that has no
        /// cuts yet is built first.
        /// </summary>
        private OpeningSprite AddOpeningSprite(MatElement element)
        {
            OpeningElement opening = element as OpeningElement;
            if (opening != null && (opening.Circuits == null || opening.Circuits.Count == 0))
                opening.BuildElement();

            OpeningSprite sprite = new OpeningSprite(element, design, designStage, WorldToScreen, WorldToScreen, ScreenToWorld, design.MatLayers, renderedLayers, pens, BackColor, renderMode, designScale, zoomFactor, Width, Height, vinylColor, UseScrollPosition);
            designSprites.Add(sprite);
            return sprite;
        }

        private GuideSprite AddGuideSprite(Guide guide)
        {
            GuideSprite sprite = new GuideSprite(this, guide);
            designSprites.Add(sprite);
            return sprite;
        }

        private TapeMeasureSprite AddTapeMeasureSprite(TapeMeasure measure)
        {
            TapeMeasureSprite sprite = new TapeMeasureSprite(this, measure);
            designSprites.Add(sprite);
            return sprite;
        }

        private BordersSprite AddBordersSprite(BordersElement borders)
        {
            if (borders == null)
                return null;
            BordersSprite sprite = new BordersSprite(this, borders);
            designSprites.Add(sprite);
            return sprite;
        }

        /// <summary>
        /// Puts an opening into the design at the given place and turn, as a paste or an ungroup
        /// does; the addition is recorded for undo.
        /// </summary>
        public OpeningSprite AddOpening(OpeningElement opening, float x, float y, float rotation)
        {
            opening.X = x;
            opening.Y = y;
            opening.Rotation = rotation;
            design.AddOpening(opening);
            opening.BuildElement();

            OpeningSprite sprite = AddOpeningSprite(opening);
            AddElementsToUndo(opening, UndoType.ElementNew);
            OnDesignElementAdded(opening);
            return sprite;
        }

        /// <summary>
        /// Adds a template opening of width by height with its lower left corner at x, y on the
        /// current outside, with its layers and reveals. The outside is left as it is.
        /// </summary>
        public OpeningSprite AddTemplateOpening(Guid id, float x, float y, float width, float height, float rotation, int totalLayers, float[] reveals)
        {
            TemplateOpening opening = design.AddTemplateOpening(id, width, height);
            opening.TotalLayers = totalLayers;
            if (reveals != null)
                for (int i = 0; i < reveals.Length && i < opening.Reveals.Length; i++)
                    opening.Reveals[i] = reveals[i];
            opening.Rotation = rotation;
            opening.X = x;
            opening.Y = y;
            opening.BuildElement();
            design.DoUpdateMatLayers();

            return AddOpeningSprite(opening);
        }

        public OpeningSprite AddGroupedOpening(float x, float y, float width, float height, List<OpeningElement> openings, bool addUndo)
        {
            GroupedOpening group = design.AddGroupedOpening(width, height);
            group.X = x;
            group.Y = y;
            group.Openings.AddRange(openings);
            group.BuildElement();
            design.DoUpdateMatLayers();

            OpeningSprite sprite = AddOpeningSprite(group);
            if (addUndo)
                AddElementsToUndo(group, UndoType.ElementNew);
            OnDesignElementAdded(group);
            return sprite;
        }

        public OpeningSprite AddLetterMat(string text, string fontName, float x, float y, float width, float height, float kerning, float tracking, bool maintainRatio, bool addUndo, CutAsBevel cutAs, int penNumber, Color penColor)
        {
            LetterMatOpening letterMat = design.AddLetterMat(text, fontName, width, height, false);
            letterMat.X = x;
            letterMat.Y = y;
            letterMat.Kerning = kerning;
            letterMat.Tracking = tracking;
            letterMat.MaintainRatio = maintainRatio;
            letterMat.CutAs = cutAs;
            letterMat.PenNumber = penNumber;
            letterMat.PenColor = penColor;
            letterMat.BuildElement();

            OpeningSprite sprite = AddOpeningSprite(letterMat);
            if (addUndo)
                AddElementsToUndo(letterMat, UndoType.ElementNew);
            OnDesignElementAdded(letterMat);
            return sprite;
        }

        public GuideSprite AddGuide(GuideDirection direction, PointF location)
        {
            Guide guide = design.AddGuide(direction, location);
            GuideSprite sprite = AddGuideSprite(guide);
            AddElementsToUndo(guide, UndoType.ElementNew);
            OnDesignElementAdded(guide);
            Invalidate();
            return sprite;
        }

        /// <summary>
        /// A guide through an edge or the middle of the single selected opening; null without one.
        /// </summary>
        public GuideSprite AddGuide(GuideDirection direction, GuidePosition position)
        {
            if (selectionControl.Items.Count != 1)
                return null;
            RectangleF r = (selectionControl.Items[0] as OpeningSprite).Opening.Position;
            float x = r.X + r.Width / 2, y = r.Y + r.Height / 2;
            switch (position)
            {
                case GuidePosition.Left: x = r.Left; break;
                case GuidePosition.Right: x = r.Right; break;
                case GuidePosition.Top: y = r.Bottom; break;
                case GuidePosition.Bottom: y = r.Top; break;
            }
            return AddGuide(direction, new PointF(x, y));
        }

        public TapeMeasureSprite AddTapeMeasure(PointF location1, PointF location2)
        {
            TapeMeasure measure = design.AddTapeMeasure(location1, location2);
            TapeMeasureSprite sprite = AddTapeMeasureSprite(measure);
            AddElementsToUndo(measure, UndoType.ElementNew);
            OnDesignElementAdded(measure);
            Invalidate();
            return sprite;
        }
        #endregion

        #region Keeping things in step
        /// <summary>
        /// Lays the viewer out again for its size and zoom and redraws its background; with
        /// forceUpdate the openings are built again too.
        /// </summary>
        public void UpdateViewer()
        {
            UpdateViewer(false);
        }

        public void UpdateViewer(bool forceUpdate)
        {
            if (design == null)
                return;

            SetDesignScale();
            if (zoomFactor > 1)
                AutoScrollMinSize = new Size((int)(Width * zoomFactor), (int)(Height * zoomFactor));

            foreach (BaseSprite sprite in designSprites)
            {
                SurfaceSprite surface = sprite as SurfaceSprite;
                if (surface != null)
                {
                    surface.DesignScale = designScale;
                    surface.DesignStage = designStage;
                }
                sprite.UpdatePosition(forceUpdate);
            }
            controlLayers.UpdateLayers();
            DrawBackground();
            Invalidate();
        }

        /// <summary>
        /// Switches the sprites between scrolled and unscrolled screen positions.
        /// </summary>
        private void UpdateSpritePositions(bool useScrolledPosition)
        {
            UseScrollPosition = useScrolledPosition;
            designSprites.UpdateSprites();
        }

        /// <summary>
        /// Refits the outside around the openings when dynamic outsides are on, and lays the
        /// viewer out again when that moved or resized anything.
        /// </summary>
        public void DynamicOutsidesCheck()
        {
            if (design == null)
                return;
            SizeF oldSize = OutsideSize;
            bool moved = design.DynamicOutsidesCheck(applyBordersTo);
            if (moved || oldSize != OutsideSize)
            {
                UpdateViewer(false);
                UpdateSelection();
            }
        }

        /// <summary>
        /// Attached V-grooves follow the opening, outside or borders they are attached to.
        /// </summary>
        private void UpdateAttachedVGrooves()
        {
            if (design == null)
                return;
            foreach (BaseSprite sprite in designSprites)
            {
                OpeningSprite os = sprite as OpeningSprite;
                TemplateOpening groove = os == null ? null : os.Opening as TemplateOpening;
                if (groove == null || groove.Style != TemplateStyle.VGroove)
                    continue;
                RectangleF before = groove.Position;
                float rotation = groove.Rotation;
                design.UpdateVGrooveAttachment(groove);
                if (before != groove.Position || rotation != groove.Rotation)
                    os.UpdatePosition(before.Size != groove.Position.Size || rotation != groove.Rotation);
            }
        }

        /// <summary>
        /// Tape measure ends attached to an opening's handle stay on that handle.
        /// </summary>
        private void UpdateAttachedTapeMeasures()
        {
            foreach (BaseSprite sprite in designSprites)
            {
                TapeMeasureSprite tape = sprite as TapeMeasureSprite;
                if (tape == null)
                    continue;
                if (tape.AttachedElementSprite1 != null && (int)tape.AttachedToHandle1 < 10)
                    tape.Location1 = tape.AttachedElementSprite1.RotatedWorldHandlePoints[(int)tape.AttachedToHandle1];
                if (tape.AttachedElementSprite2 != null && (int)tape.AttachedToHandle2 < 10)
                    tape.Location2 = tape.AttachedElementSprite2.RotatedWorldHandlePoints[(int)tape.AttachedToHandle2];
            }
        }

        /// <summary>
        /// Arrow keys move the selection by one step, with Shift they resize it; Ctrl and Alt
        /// choose the larger and the smaller step.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            if ((key == Keys.Left || key == Keys.Right || key == Keys.Up || key == Keys.Down) && FocusedControlStyle != ControlLayerStyle.None)
            {
                bool ctrl = (keyData & Keys.Control) == Keys.Control;
                bool alt = (keyData & Keys.Alt) == Keys.Alt;
                if ((keyData & Keys.Shift) == Keys.Shift)
                    ResizeSelectedObjects(key, ctrl, alt);
                else
                    MoveSelectedObjects(key, ctrl, alt);
                DynamicOutsidesCheck();
                OnDesignElementMoved();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Drawing
        /// <summary>
        /// The stage where the sprites are: scrolled with them while scroll positions are used.
        /// </summary>
        private RectangleF StageOnScreen(RectangleF stage)
        {
            if (UseScrollPosition)
                stage.Offset(AutoScrollPosition.X, AutoScrollPosition.Y);
            return stage;
        }

        /// <summary>
        /// The background every paint starts from: the back colour over the viewer's size, clear
        /// for transparent renders.
        /// </summary>
        private void DrawBackground()
        {
            if (Width <= 0 || Height <= 0)
                return;
            if (background == null || background.Width != Width || background.Height != Height)
            {
                if (background != null)
                    background.Dispose();
                background = new Bitmap(Width, Height);
            }
            using (Graphics g = Graphics.FromImage(background))
                g.Clear(renderMode == ViewerRenderMode.Transparent ? Color.Transparent : BackColor);
        }

        private Bitmap GetOriginalBackground()
        {
            if (background == null)
                DrawBackground();
            return new Bitmap(background);
        }

        /// <summary>
        /// The design on its own: the sprites that are part of it, without the editing aids.
        /// </summary>
        private void DrawDesign(Graphics g)
        {
            foreach (BaseSprite sprite in designSprites)
            {
                if (sprite is OpeningSprite || editMode != ViewerEditMode.None)
                    sprite.Paint(g);
            }
        }

        /// <summary>
        /// Frames, mat and openings at unscrolled positions, for the flattened renders.
        /// </summary>
        private void DrawOriginalDesign(Graphics g)
        {
            bool scrolled = UseScrollPosition;
            UpdateSpritePositions(false);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            float borderWidth = DrawFrames(g, designScale, designStage);
            DrawMatTopLayer(g, designScale, designStage);
            if (renderMode != ViewerRenderMode.Wireframe && renderMode != ViewerRenderMode.DarkenFrameOnly && renderMode != ViewerRenderMode.Transparent)
            {
                DrawStageShadow(g, borderWidth, 0, 128);
                DrawStageShadow(g, borderWidth, 1, 96);
            }
            foreach (BaseSprite sprite in designSprites)
            {
                if (sprite is OpeningSprite)
                    sprite.Paint(g);
            }

            UpdateSpritePositions(scrolled);
        }

        /// <summary>
        /// The design with its frames in unscrolled pixels, cut to the viewer.
        /// </summary>
        private Rectangle GetClipRectangle()
        {
            if (design == null)
                return Rectangle.Empty;
            RectangleF r = designStage;
            float frames = design.CalcTotalFrameWidth() * designScale;
            r.Inflate(frames, frames);
            Rectangle clip = Rectangle.FromLTRB((int)Math.Floor(r.Left), (int)Math.Floor(r.Top), (int)Math.Ceiling(r.Right), (int)Math.Ceiling(r.Bottom));
            clip.Intersect(new Rectangle(0, 0, Width, Height));
            return clip;
        }

        /// <summary>
        /// Draws the frame layers outward from the stage, the first layer next to the mat, and
        /// returns their total width in pixels.
        /// </summary>
        private float DrawFrames(Graphics g, float scale, RectangleF stage)
        {
            if (design == null || design.FrameLayers == null)
                return 0;

            RectangleF inner = StageOnScreen(stage);
            float total = 0;
            foreach (ProjectLayer layer in design.FrameLayers)
            {
                FrameLayer frame = layer as FrameLayer;
                if (frame == null || frame.FrameWidth <= 0)
                    continue;
                float width = frame.FrameWidth * scale;
                RectangleF outer = inner;
                outer.Inflate(width, width);

                using (GraphicsPath ring = new GraphicsPath(FillMode.Alternate))
                {
                    ring.AddRectangle(outer);
                    ring.AddRectangle(inner);
                    if (renderMode != ViewerRenderMode.Wireframe)
                    {
                        using (Brush brush = FrameBrush(frame, scale, outer.Location))
                            g.FillPath(brush, ring);
                    }
                    using (Pen pen = new Pen(Color.FromArgb(160, Color.Black)))
                    {
                        g.DrawPath(pen, ring);
                        // The mitres from the inner to the outer corners.
                        g.DrawLine(pen, inner.Left, inner.Top, outer.Left, outer.Top);
                        g.DrawLine(pen, inner.Right, inner.Top, outer.Right, outer.Top);
                        g.DrawLine(pen, inner.Left, inner.Bottom, outer.Left, outer.Bottom);
                        g.DrawLine(pen, inner.Right, inner.Bottom, outer.Right, outer.Bottom);
                    }
                }
                inner = outer;
                total += width;
            }
            return total;
        }

        private Brush FrameBrush(FrameLayer frame, float scale, PointF origin)
        {
            if (frame.Texture != null && frame.Texture.TextureImage != null && frame.Texture.Scale > 0)
            {
                TextureBrush brush = new TextureBrush(frame.Texture.TextureImage, WrapMode.Tile);
                brush.TranslateTransform(origin.X, origin.Y);
                float s = scale / frame.Texture.Scale;
                brush.ScaleTransform(s, s);
                return brush;
            }
            return new SolidBrush(frameColor);
        }

        /// <summary>
        /// Fills the outside with the top mat, and marks the part a cutter of the board size
        /// cannot reach.
        /// </summary>
        private void DrawMatTopLayer(Graphics g, float scale, RectangleF stage)
        {
            RectangleF r = StageOnScreen(stage);
            if (r.Width <= 0 || r.Height <= 0)
                return;

            if (renderMode == ViewerRenderMode.Wireframe)
            {
                g.DrawRectangle(System.Drawing.Pens.Black, r.X, r.Y, r.Width, r.Height);
                return;
            }

            RenderedMatLayer top = renderedLayers.GetLayer(0);
            using (Brush brush = top != null ? top.CreateBrush(scale, r.Location) : new SolidBrush(ThemeSupport.DefaultMatColor))
                g.FillRectangle(brush, r);
            using (Pen pen = new Pen(Color.FromArgb(96, Color.Black)))
                g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);

            if (showUncuttableRegion && boardSize.Width > 0 && boardSize.Height > 0 && design != null)
            {
                // The cutter reaches boardSize.Width across and, above the rail, the board height
                // less railMin.
                float reachX = boardSize.Width * scale;
                float reachY = (boardSize.Height - railMin) * scale;
                using (Brush hatch = new HatchBrush(HatchStyle.BackwardDiagonal, Color.FromArgb(96, Color.Red), Color.Transparent))
                {
                    if (r.Width > reachX)
                        g.FillRectangle(hatch, r.X + reachX, r.Y, r.Width - reachX, r.Height);
                    if (r.Height > reachY)
                        g.FillRectangle(hatch, r.X, r.Y, Math.Min(r.Width, reachX), r.Height - reachY);
                }
            }
        }

        /// <summary>
        /// One step of the drop shadow on the right and bottom of the frames: a line offset
        /// pixels out with the given alpha.
        /// </summary>
        private void DrawStageShadow(Graphics g, float borderWidth, int offset, int alpha)
        {
            RectangleF r = StageOnScreen(designStage);
            if (r.Width <= 0 || r.Height <= 0)
                return;
            r.Inflate(borderWidth, borderWidth);
            float x = r.Right + offset;
            float y = r.Bottom + offset;
            using (Pen pen = new Pen(Color.FromArgb(alpha, Color.Black)))
            {
                g.DrawLine(pen, x, r.Top + offset + 2, x, y);
                g.DrawLine(pen, r.Left + offset + 2, y, x, y);
            }
        }

        /// <summary>
        /// Rulers along the top and the left of the frames, with a tick at every whole unit.
        /// </summary>
        private void DrawRuler(Graphics g, float scale, RectangleF stage)
        {
            if (design == null || scale <= 0)
                return;
            RectangleF r = StageOnScreen(stage);
            float frames = design.CalcTotalFrameWidth() * scale;
            r.Inflate(frames, frames);
            RectangleF top = new RectangleF(r.Left, r.Top - DEF_RulerWidth, r.Width, DEF_RulerWidth);
            RectangleF left = new RectangleF(r.Left - DEF_RulerWidth, r.Top, DEF_RulerWidth, r.Height);
            g.FillRectangle(Brushes.WhiteSmoke, top);
            g.FillRectangle(Brushes.WhiteSmoke, left);

            PointF origin = WorldToScreen(PointF.Empty);
            using (Font font = new Font(Font.FontFamily, 6.5f))
            {
                for (int i = 0; i <= Math.Ceiling(design.OutsideWidth); i++)
                {
                    float x = origin.X + i * scale;
                    g.DrawLine(System.Drawing.Pens.Gray, x, top.Bottom - 6, x, top.Bottom);
                    g.DrawString(i.ToString(), font, Brushes.Gray, x + 1, top.Top + 1);
                }
                for (int i = 0; i <= Math.Ceiling(design.OutsideHeight); i++)
                {
                    float y = origin.Y - i * scale;
                    g.DrawLine(System.Drawing.Pens.Gray, left.Right - 6, y, left.Right, y);
                    g.DrawString(i.ToString(), font, Brushes.Gray, left.Left + 1, y - 10);
                }
            }
        }
        #endregion
    }
}
