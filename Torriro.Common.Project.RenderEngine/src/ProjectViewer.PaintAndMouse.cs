/*
 * Paints the project viewer and turns mouse input into selection, move, resize, rotate, guide and
 * zoom actions. RenderProject draws everything in a fixed order: background, ruler, frames, mat,
 * stage shadow, unfocused control layers, rotation outlines, design, focused control layers,
 * handles, rubber band, snap lines, index numbers and the info label. It checks IsCancelled
 * between steps so a cancelled render stops early. Mouse handling is a down/move/up sequence that
 * shares isMouseDown, isStartDragging, startingPt, controlPt and previousSelectionState.
 * OnMouseDown arms a gesture, OnMouseMove starts the drag past a 5-pixel threshold and forwards it
 * to the control layers, and OnMouseUp commits it to undo and raises events. With editing off,
 * only the rectangle-zoom gesture is active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.UI;

using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using Point = System.Drawing.Point;
using PointF = System.Drawing.PointF;
using RectangleF = System.Drawing.RectangleF;
using SizeF = System.Drawing.SizeF;
using Torriro.Common.Business;

namespace Torriro.Common.Project.RenderEngine
{
    public partial class ProjectViewer : DesignEditor
    {
        #region Exposed Methods

        /// <summary>
        /// Measures the label in the given font and places it inside bounds. Centring ignores the
        /// adjustment, while left/right and top/bottom inset the text by hAdj or vAdj. Example:
        /// bounds X=10, Width=100, text 40 wide gives x=40 when centred and x=10+100-40-5=65 when
        /// right-aligned with hAdj 5. An alignment value not listed leaves that coordinate at 0,
        /// the graphics origin rather than the bounds edge.
        /// </summary>
        private void DrawOpeningLabel(Graphics g, Font font, string label, RectangleF bounds, AlignmentMode hAlign, float hAdj, AlignmentMode vAlign, float vAdj)
        {
            SizeF s = g.MeasureString(label, font);

            float x = 0;
            switch (hAlign)
            {
                case AlignmentMode.CenterAligned:
                    x = bounds.X + ( (bounds.Width - s.Width) / 2 );
                    break;
                case AlignmentMode.LeftAligned:
                    x = bounds.X + hAdj;
                    break;
                case AlignmentMode.RightAligned:
                    x = bounds.X + bounds.Width - s.Width - hAdj;
                    break;
            }

            float y = 0;
            switch (vAlign)
            {
                case AlignmentMode.MiddleAligned:
                    y = bounds.Y + ( (bounds.Height - s.Height) / 2 );
                    break;
                case AlignmentMode.TopAligned:
                    y = bounds.Y + vAdj;
                    break;
                case AlignmentMode.BottomAligned:
                    y = bounds.Y + bounds.Height - s.Height - vAdj;
                    break;
            }

            Imaging.DrawTextWithBackground(g, label, font, new PointF(x, y));
        }

        /// <summary>
        /// RenderProject calls this twice, with focused false before DrawDesign and true after it,
        /// so the two passes land below and above the design. With editing off, neither pass draws.
        /// </summary>
        private void DrawControlLayers(Graphics g, bool focused)
        {
            if (this.editMode == ViewerEditMode.None)
                return;

            controlLayers.PaintLayers(g, focused);
        }


        /// <summary>
        /// Runs only while a new opening is being dragged in. It sizes the preview from the
        /// opening's world size times designScale, e.g. 10x8 at scale 20 gives 200x160 pixels.
        /// </summary>
        private void DrawDragRect(Graphics g)
        {
            if (!this.isDraggingNewOpening)
                return;

            dragSelection.SetPositionFromSize( new SizeF(dragOpening.Width * this.designScale, dragOpening.Height * this.designScale));

            // AutoScrollPosition is zero or negative in WinForms, so subtracting it moves the
            // preview right and down by the scrolled amount. For example, X 100 scrolled to -50
            // becomes 150.
            dragSelection.ScreenPosition = new RectangleF(new PointF(dragSelection.ScreenPosition.Location.X - this.AutoScrollPosition.X,
                dragSelection.ScreenPosition.Location.Y - this.AutoScrollPosition.Y), dragSelection.ScreenPosition.Size);

            dragSelection.Paint(g);
        }


        /// <summary>
        /// Draws four size-9 white handles on the corners of the scrolled stage rectangle. They are
        /// skipped when editing is off, when the stage has zero width or height, or when the
        /// focused control already holds items, so that control's own handles are the only ones
        /// shown.
        /// </summary>
        private void DrawHandles(Graphics g)
        {
            SpriteSelectionControl ssc = controlLayers.FocusedControl;
            if (this.editMode == ViewerEditMode.None || this.designStage.Width == 0 || this.designStage.Height == 0 || (ssc != null && ssc.Items.Count > 0))
                return;

            RectangleF r = GetScrolledDesignRect();

            // upper-left
            RenderUtil.PaintHandle(g, new PointF(r.X, r.Y), 9, Color.White, false);
            // lower-left
            RenderUtil.PaintHandle(g, new PointF(r.X, r.Bottom), 9, Color.White, false);
            // upper-right
            RenderUtil.PaintHandle(g, new PointF(r.Right, r.Y), 9, Color.White, false);
            // lower-right
            RenderUtil.PaintHandle(g, new PointF(r.Right, r.Bottom), 9, Color.White, false);
        }

        /// <summary>
        /// Returns designStage shifted by the scroll offset, but only when UseScrollPosition is set
        /// and zoomFactor is above 1. At zoom 1 or below the stage is returned unchanged. Example:
        /// stage at (20,20) with AutoScrollPosition (-100,-40) gives (-80,-20). Handles, ruler hit
        /// testing and guide direction all use this rectangle.
        /// </summary>
        public RectangleF GetScrolledDesignRect()
        {
            RectangleF r = this.designStage;
            Point p = (this.UseScrollPosition && zoomFactor > 1) ? this.AutoScrollPosition : Point.Empty;
            r.Offset(p.X, p.Y);
            return r;
        }

        /// <summary>
        /// Draws the rubber band from the press point to the live cursor once a drag has started.
        /// While a control is focused it draws only in Zoom mode, because a drag on a focused
        /// control moves that control instead of selecting.
        /// </summary>
        private void DrawSelectionRect(Graphics g)
        {
            if (!isStartDragging || (controlLayers.FocusedControl != null && dragMode != DragSelectionMode.Zoom))
                return;

            // Both corners get the same scroll correction, so the band keeps its size and only its
            // position follows the scroll.
            PointF pt1 = startingPt;
            pt1.X -= this.AutoScrollPosition.X;
            pt1.Y -= this.AutoScrollPosition.Y;

            // Reads the live cursor rather than a mouse event, because painting happens outside
            // the event that moved the mouse.
            PointF pt2 = (PointF)dragSelection.Container.PointToClient(Cursor.Position);
            pt2.X -= this.AutoScrollPosition.X;
            pt2.Y -= this.AutoScrollPosition.Y;

            dragSelection.SetPositionFromPoints(pt1, pt2);

            dragSelection.Paint(g);
       }

        /// <summary>
        /// In Full edit mode, draws a white dashed outline (4 on, 4 off) around the unrotated
        /// position of each opening sprite with a nonzero Rotation whose element is an
        /// OpeningElement. This shows the box that the rotated shape turns within.
        /// </summary>
        private void DrawRotationBounds(Graphics g)
        {
            if (this.editMode != ViewerEditMode.Full)
                return;

            using (Pen p = new Pen(Color.White))
            {
                p.DashStyle = DashStyle.Custom;
                p.DashPattern = new float[] { 4, 4 };

                foreach (BaseSprite sprite in this.designSprites)
                {
                    var os = sprite as OpeningSprite;
                    if (os != null && os.Rotation != 0)
                    {
                        var oe = sprite.Element as OpeningElement;
                        if (oe != null)
                        {
                            RectangleF r = WorldToScreen(oe.Position, this.designScale, this.designStage);
                            g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ZoomView raises this after a rectangle zoom. ZoomCenter changes ZoomFactor without
        /// raising it.
        /// </summary>
        public event EventHandler ZoomFactorChanged;
        protected void OnZoomFactorChanged()
        {
            if (this.ZoomFactorChanged != null)
                ZoomFactorChanged(this, EventArgs.Empty);
        }
        #endregion


        #region Methods
        
        /// <summary>
        /// Runs on mouse up after a rubber-band drag in Objects mode with no focused control. It
        /// rebuilds the selection from every opening sprite that the band contains or merely
        /// touches, so partial overlap is enough. Hit testing runs between
        /// UpdateSpritePositions(false) and UpdateSpritePositions(true), the latter being the same
        /// call RenderProject makes before drawing.
        /// </summary>
        private void SelectBoundedOpenings()
        {
            previousSelectionState = design.SelectionState;
            selectionControl.Clear();

            UpdateSpritePositions(false);

            OpeningSprite bs;
            foreach (BaseSprite sprite in this.designSprites)
            {
                bs = sprite as OpeningSprite;
                if (bs != null)
                {
                    if (dragSelection.ScreenPosition.Contains(sprite.ScreenBounds) ||
                        sprite.IntersectsWith(dragSelection.ScreenPosition))
                    {
                        selectionControl.SelectSprite(bs, true);
                    }
                }
            }

            UpdateSpritePositions(true);

            // The band is emptied so that the next paint does not redraw it.
            dragSelection.ScreenPosition = RectangleF.Empty;

            // automatically focus on the selection control
            controlLayers.FocusedControl = selectionControl;

            // make sure stage is sized/positioned correctly
            UpdateSelection();

            // Records the new selection as a snapshot, which OnMouseUp later compares with
            // previousSelectionState to decide whether an undo entry is needed.
            design.SelectionState = new SelectionState((int)FocusedControlStyle, SaveSelectionState());
        }

        /// <summary>
        /// Builds the snapshot stored in SelectionState. It holds the result of Clone for each
        /// focused item's element rather than the live element, and is an empty list when no
        /// control has focus.
        /// </summary>
        private List<BaseElement> SaveSelectionState()
        {
            List<BaseElement> savedState = new List<BaseElement>();

            if (controlLayers.FocusedControl == null)
                return savedState;

            foreach (BaseSprite bsOriginal in controlLayers.FocusedControl.Items)
                savedState.Add(bsOriginal.Element.Clone() as BaseElement);

            return savedState;
        }

        /// <summary>
        /// Compares a stored SelectionState with the live focused control by unpacking it into the
        /// overload below.
        /// </summary>
        private bool CurrentSelectionIsEqual(SelectionState selectionState)
        {
            return CurrentSelectionIsEqual(selectionState.Selection, selectionState.ControlLayerStyle);
        }

        /// <summary>
        /// Checks for equality in three steps: same control style, same item count, then each
        /// stored element's Index found among the focused items. Matching uses Index rather than
        /// object identity, because the stored elements are clones. With no focused control, the
        /// selection counts as equal only to an empty stored list.
        /// </summary>
        private bool CurrentSelectionIsEqual(List<BaseElement> selection, int selectionStyle)
        {
            if (selectionStyle != (int)this.FocusedControlStyle)
                return false;

            if (controlLayers.FocusedControl != null)
            {
                if (controlLayers.FocusedControl.Items.Count != selection.Count)
                {
                    return false;
                }
            }

            if (controlLayers.FocusedControl == null)
                return (selection.Count == 0);

            foreach (BaseElement element in selection)
            {
                bool found = false;
                foreach (BaseSprite sprite in controlLayers.FocusedControl.Items)
                {
                    if (sprite.Element.Index == element.Index)
                        found = true;
                }
                if (!found)
                    return false;
            }
            return true;
        }


        /// <summary>
        /// Sets the zoom and refreshes the selection without changing the scroll position or
        /// raising ZoomFactorChanged.
        /// </summary>
        public void ZoomCenter(float factor)
        {
            this.ZoomFactor = factor;
            this.UpdateSelection();
        }

        /// <summary>
        /// Zooms so that the rubber band fills the view. The band is first widened or heightened to
        /// the view's aspect ratio, then divided by the current zoom to get unzoomed coordinates.
        /// </summary>
        private void ZoomView()
        {
            RectangleF newRect = AdjustRectForAR(this.DragSelection.ScreenPosition);

            newRect.Width /= this.ZoomFactor;
            newRect.Height /= this.ZoomFactor;
            newRect.X /= this.ZoomFactor;
            newRect.Y /= this.ZoomFactor;
            // Chooses the largest factor at which the band fits the view less 21 pixels on each
            // axis. Example: an 821x621 control gives 800x600, so a 200x150 band at zoom 1 yields
            // min(4,4)=4.
            float newFactor = (float)Math.Min(((this.Width - 21) / newRect.Width), ((this.Height - 21) / newRect.Height));
            
            // Above MaxZoom the factor is clamped, and the rectangle grows by newFactor/MaxZoom
            // about its centre. The scroll target then stays centred on the area the user dragged.
            if (newFactor <= MaxZoom)
            {
                this.ZoomFactor = newFactor;
            }
            else
            {
                this.ZoomFactor = MaxZoom;
                newRect = this.EnlargeRect(newRect, newFactor / MaxZoom);
            }

            // Scrolls to the rectangle's origin multiplied by the new zoom, which is where that
            // point lands in the zoomed canvas.
            this.ScrollView(new Point((int)(newRect.X * this.zoomFactor),
                                            (int)(newRect.Y * this.zoomFactor)));
            this.UpdateSelection();

            // Zoom is a one-shot mode: after one rectangle zoom, dragging returns to object
            // selection.
            this.dragMode = DragSelectionMode.Objects;

            this.OnZoomFactorChanged();
        }

        /// <summary>
        /// Expands the rectangle to the view's aspect ratio (Width-21)/(Height-21) and keeps it
        /// centred on the axis it grows. Example: with ratio 800/600, a 100x100 rect at X 0 becomes
        /// 133.3 wide at X -16.7. Because the rectangle only ever grows, the dragged area stays
        /// inside it.
        /// </summary>
        private RectangleF AdjustRectForAR(RectangleF rect)
        {
            float ar = (float)(this.Width - 21) / (float)(this.Height - 21);

            if (rect.Width / rect.Height < ar)
            {
                float width = rect.Height * ar;

                return new RectangleF(rect.X + (rect.Width - width) / 2, rect.Y, width, rect.Height);
            }
            else
            {
                float height = rect.Width / ar;
                return new RectangleF(rect.X, rect.Y + (rect.Height - height)/ 2, rect.Width, height);
            }
        }

        /// <summary>
        /// Scales a rectangle about its centre. Example: 100x50 at (0,0) with factor 2 becomes
        /// 200x100 at (-50,-25).
        /// </summary>
        private RectangleF EnlargeRect(RectangleF rect, float factor)
        {
            RectangleF newRect = new RectangleF(rect.Location, rect.Size);
            SizeF size = new SizeF(newRect.Width, newRect.Height);
            newRect.Width *= factor;
            newRect.Height *= factor;
            newRect.X -= (newRect.Width - size.Width) / 2;
            newRect.Y -= (newRect.Height - size.Height) / 2;
            return newRect;
        }

        /// <summary>
        /// Shows snap links only while the mouse is held. Each link is a line from target to
        /// reference in screen space, with a colour chosen by snap type. Any other type keeps
        /// Color.Empty, whose alpha is 0, so only the shadow line shows.
        /// </summary>
        protected void PaintSnaps(Graphics g)
        {
            if (!IsMouseDown)
                return;
            
            foreach (Snap snap in this.snaps)
            {
                Color c = Color.Empty;
                switch (snap.Type)
                {
                    case SnapTargetType.Borders:
                        c = Color.LimeGreen;
                        break;
                    case SnapTargetType.Element:
                        c = Color.Blue;
                        break;
                    case SnapTargetType.Guide:
                        c = Color.Red;
                        break;
                    case SnapTargetType.Outside:
                        c = Color.White;
                        break;
                }

                PointF pt1 = this.WorldToScreen(snap.Target);
                PointF pt2 = this.WorldToScreen(snap.Reference);

                // A wider translucent white line is drawn first, so the 2-pixel coloured line
                // drawn over it stays readable on dark or busy artwork.
                using (Pen shadow = new Pen(Color.FromArgb(100, Color.White), 3f))
                    g.DrawLine(shadow, pt1, pt2);

                using (Pen pen = new Pen(c, 2f))
                {
                    g.DrawLine(pen, pt1, pt2);
                }

                // draw markers
                float ellipseSize = 3;

                // Each end gets a marker: a filled circle at alpha 190 in the link colour,
                // outlined in translucent white.
                using (Brush b = new SolidBrush(Color.FromArgb(190, c)))
                {
                    g.FillEllipse(b, new RectangleF(pt1.X - ellipseSize, pt1.Y - 3, ellipseSize * 2, ellipseSize * 2));
                    g.FillEllipse(b, new RectangleF(pt2.X - ellipseSize, pt2.Y - 3, ellipseSize * 2, ellipseSize * 2));
                }

                using (Pen p = new Pen(Color.FromArgb(150, Color.White)))
                {
                    g.DrawEllipse(p, new RectangleF(pt1.X - ellipseSize, pt1.Y - 3, ellipseSize * 2, ellipseSize * 2));
                    g.DrawEllipse(p, new RectangleF(pt2.X - ellipseSize, pt2.Y - 3, ellipseSize * 2, ellipseSize * 2));
                }
            }
        }

        /// <summary>
        /// A new ElementIndexControl is built on every paint from the current attachable sprites
        /// and attacher, so the numbers always match the current state. Nothing is drawn unless
        /// showOpeningIndexes is set.
        /// </summary>
        private void DrawIndexNumbers(Graphics g)
        {
            if (!this.showOpeningIndexes)
                return;

            ElementIndexControl eic = new ElementIndexControl(this);
            eic.Items = this.AttachableSprites();
            eic.Attacher = this.attacher;
            eic.Paint(g);
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Keeps the view centred across a resize. When minimized, the stored scroll size and
        /// position stand in for the live ones.
        /// </summary>
        protected override void OnResize(EventArgs eventargs)
        {
            Size size = this.IsMinimized ? this.oldScrollSize : this.AutoScrollMinSize;
            Point pos = this.IsMinimized ? this.oldScrollPos : this.AutoScrollPosition;

            if (this.IsMinimized)
            {
                this.oldScrollSize = size;
                this.oldScrollPos = pos;
            }

            // is it smaller or larger than what it is now?
            float widthRatio = (float)this.AutoScrollMinSize.Width / (float)size.Width;
            float heightRatio = (float)this.AutoScrollMinSize.Height / (float)size.Height;
            // Because pos is zero or negative, this is the client centre plus the scroll offset,
            // which is the canvas point at the view's centre.
            Point upperleft = new Point(this.ClientSize.Width / 2 - pos.X, this.ClientSize.Height / 2 - pos.Y);

            // Example: with client 800x600, Width 821, Height 621 and scroll (-200,-100),
            // upperleft is (600,400), giving (600-400, 400-300) = (200,100), the same position. At
            // zoom 1 or below, the scroll resets to the origin.
            this.AutoScrollPosition = zoomFactor > 1
                ? new Point((int)((upperleft.X - (this.Width - 21) / 2) * widthRatio),
                    (int)((upperleft.Y - (this.Height - 21) / 2) * heightRatio))
                : Point.Empty;

            // Any exception from refreshing layers, sprites or the viewer is caught and dropped,
            // so handle points, AutoScroll and the base resize still run.
            try
            {
                controlLayers.UpdateLayers();
                designSprites.UpdateSprites();
                UpdateViewer();
            }
            catch
            {

            }
            selectionControl.UpdateHandlePointsFromSprites();
            
            this.AutoScroll = true;
            base.OnResize(eventargs);
            this.Invalidate();
        }

        /// <summary>
        /// After the base class scrolls, the background is rebuilt and layer and sprite screen
        /// positions are recomputed for the new offset before a synchronous Refresh.
        /// </summary>
        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            this.DrawBackground();
            controlLayers.UpdateLayers();
            designSprites.UpdateSprites();
            this.Refresh(this.Bounds);
        }

        /// <summary>
        /// Follows a programmatic scroll with the same refresh steps as OnScroll, so ZoomView's
        /// scroll repositions overlays too.
        /// </summary>
        public override void ScrollView(Point point)
        {
            base.ScrollView(point);

            controlLayers.UpdateLayers();
            designSprites.UpdateSprites();
            this.Refresh(this.Bounds);
        }

        /// <summary>
        /// Without a background image, paints only the back colour and skips both RenderProject and
        /// base.OnPaint. Any exception during painting is caught and dropped.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                if (this.background == null)
                {
                    using (Brush brush = new SolidBrush(this.BackColor))
                    {
                        e.Graphics.FillRectangle(brush, new Rectangle(0, 0, this.Width, this.Height));
                    }
                }
                else
                {
                    RenderProject(e.Graphics, true);
                    base.OnPaint(e);
                }
            }
            catch { }
        }

        /// <summary>
        /// Draws the whole view. Order matters because each later step paints over earlier ones,
        /// and the info label comes last so it is never covered.
        /// </summary>
        private void RenderProject(Graphics g, bool useScrolledPosition)
        {
            if (g == null)
                return;

            if (this.background != null)
            {
                if (this.background.Width > 0 && this.background.Height > 0)
                {
                    RectangleF dest = new RectangleF(0, 0, (float)this.Width, (float)this.Height);
                    RectangleF source = new RectangleF(0, 0, this.background.Width, this.background.Height);

                    try
                    {
                        // The background is stretched to the full control size. An
                        // OutOfMemoryException from DrawImage is logged and the rest of the render
                        // continues.
                        g.DrawImage(this.background, dest, source, GraphicsUnit.Pixel);
                    }
                    catch (OutOfMemoryException ex)
                    {
                        CoreGlobals.LogException(ex);
                    }
                }
            }

            if (this.IsCancelled())
                return;
                        
            this.UpdateSpritePositions(true);
                        
            if (this.showRuler && this.editMode == ViewerEditMode.Full)
                this.DrawRuler(g, designScale, this.designStage);

            if (this.IsCancelled())
                return;

            // DrawFrames returns a border width, which the stage shadow passes below use.
            float borderWidth = this.DrawFrames(g, designScale, this.designStage);

            if (this.IsCancelled())
                return;
                        
            this.DrawMatTopLayer(g, designScale, this.designStage);
            
            if (this.IsCancelled())
                return;
            
            // The shadow is skipped when the ruler is shown in Full mode and in the Wireframe and
            // DarkenFrameOnly render modes. Otherwise there are four passes with steps 0 to 3 and
            // values 128, 96, 64 and 32.
            if (!(this.showRuler && this.editMode == ViewerEditMode.Full))
            {
                if (this.renderMode != ViewerRenderMode.Wireframe  && 
                    this.renderMode != ViewerRenderMode.DarkenFrameOnly)
                {
                    this.DrawStageShadow(g, borderWidth, 0, 128);
                    this.DrawStageShadow(g, borderWidth, 1, 96);
                    this.DrawStageShadow(g, borderWidth, 2, 64);
                    this.DrawStageShadow(g, borderWidth, 3, 32);
                }
            }
            
            this.DrawControlLayers(g, false);
            if (this.IsCancelled())
                return;

            this.DrawRotationBounds(g);

            this.DrawDesign(g);
            
            if (this.IsCancelled())
                return;

            this.DrawControlLayers(g, true);
                        
            if (this.IsCancelled())
                return;

            this.DrawHandles(g);

            this.DrawSelectionRect(g);
            
            if (this.IsCancelled())
                return;

            this.DrawDragRect(g);

            if (this.IsCancelled())
                return;

            this.PaintSnaps(g);
            
            if (this.IsCancelled())
                return;

            this.DrawIndexNumbers(g);

            if (this.IsCancelled())
                return;
            
            infoLabel.Draw(g, this.Font, new Size(this.Width, this.Height), this.PointToClient(Cursor.Position));
        }

        protected override void OnGotFocus(EventArgs e)
        {
            this.DrawBackground();
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            this.DrawBackground();
            this.Invalidate();
        }

        /// <summary>
        /// Mask test on the current modifier state. It returns true only when every bit of key is
        /// held, and other modifiers held as well do not matter.
        /// </summary>
        bool IsModifierKeyDown(Keys key)
        {
            return (Control.ModifierKeys & key) == key;
        }

        /// <summary>
        /// Starts a gesture. It decides what was hit, updates focus and selection, then arms the
        /// drag state that OnMouseMove and OnMouseUp read.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // With editing off, only Zoom mode responds. It arms a rubber band from the press
            // point and returns without touching selection.
            if (this.editMode == ViewerEditMode.None)
            {
                if (this.dragMode != DragSelectionMode.Zoom)
                    return;

                // invalidate before moving the selection rect so we can draw over the whole selection area
                this.Invalidate();
                isMouseDown = true;
                isStartDragging = false;
                startingPt = e.Location;
                dragSelection.ScreenPosition = RectangleF.Empty;
                return;
            }
            
            if (this.CanFocus)
                this.Focus();

            // Snap lines from the previous gesture are cleared so that PaintSnaps shows only new
            // ones.
            snaps.Clear();

            //Save the initial state of the selection so we can check for changes on mouse up
            this.previousSelectionState = design.SelectionState;

            // first check to see if mouse down in a focused control
            HandleLocation loc = HandleLocation.None;
            // A press on a handle of the focused control starts that control's resize, move or
            // rotate at once. The snapshot taken here is what OnMouseUp pushes to undo. A press on
            // Mass falls through to sprite hit testing, while a miss (None) hides the focused
            // control.
            if (controlLayers.FocusedControl != null && dragMode != DragSelectionMode.Zoom)
            {
                loc = controlLayers.FocusedControl.HitTest(e.Location);
                if (loc != HandleLocation.None && loc != HandleLocation.Mass)
                {
                    design.SelectionState = new SelectionState((int)FocusedControlStyle, SaveSelectionState());

                    isMouseDown = true;
                    isStartDragging = false;
                    startingPt = e.Location;
                    controlPt = controlLayers.ControlPoint(e.Location);
                    return;
                }
                else if (loc == HandleLocation.None)
                {
                    controlLayers.FocusedControl.Visible = false;
                }
            }
            else
            {
                startingPt = e.Location;
                dragSelection.ScreenPosition = RectangleF.Empty;
            }

            // In Objects mode, a sprite hit focuses the selection control that owns the sprite.
            // Shift or Ctrl adds to the selection instead of replacing it. OnSelectionChanging
            // fires only when SelectSprite reports a change, and the hit sprite is raised to the
            // top.
            int spriteHit = this.designSprites.SpriteHitTest(e.Location, true);
            if (spriteHit > -1 && dragMode == DragSelectionMode.Objects)
            {
                BaseSprite selectedSprite = designSprites[spriteHit] as BaseSprite;

                bool multiSelect = IsModifierKeyDown(Keys.Shift) || IsModifierKeyDown(Keys.Control);
                SpriteSelectionControl control = this.SelectionControlFromSprite(selectedSprite);

                controlLayers.FocusedControl = control;

                if (control != null)
                {
                    if (control.SelectSprite(selectedSprite, multiSelect))
                        OnSelectionChanging();
                }
                designSprites.BringToFront(spriteHit);
            }

            else
            {      
                // else check the control layers to see if we hit a SpriteControl
                int controlHit = this.controlLayers.LayerHitTest(e.Location);
                if (controlHit > -1 && dragMode == DragSelectionMode.Objects)
                {
                    controlLayers.FocusedControl = controlLayers[controlHit] as SpriteSelectionControl;
                }

                // nothing was hit, deselect all selection controls
                else if (dragMode != DragSelectionMode.Zoom)
                {
                    controlLayers.ClearFocus();
                    ClearSelections();
                }

                // A press on the ruler ring adds a guide at that world point. It is Horizontal
                // when the press lies vertically within the stage (the left or right strips) and
                // Vertical otherwise. The guide is then selected and the guide control focused and
                // raised.
                if (PointInRuler(e.Location))
                {
                    RectangleF lr = GetScrolledDesignRect();

                    GuideDirection dir = GuideDirection.Vertical;
                    if (e.Location.Y > lr.Top && e.Location.Y < lr.Bottom)
                        dir =  GuideDirection.Horizontal;

                    GuideSprite sprite = this.AddGuide(dir, this.ScreenToWorld(e.Location));
                    SelectSprite(ControlLayerStyle.Guides, sprite);

                    controlLayers.FocusedControl = this.guideControl;
                    controlLayers.BringLayerToFront(this.guideControl);
                }
            }

            // Records the selection after this press. The drag state is armed last, so controlPt
            // is read after focus has settled on the control that will receive LayerMove.
            design.SelectionState = new SelectionState((int)FocusedControlStyle, SaveSelectionState());
            if (editMode == ViewerEditMode.Full && e.Button == MouseButtons.Right)
            {
                this.DisplayContextMenu(e.Location);
            }
            // invalidate before moving the selection rect so we can draw over the whole selection area
            this.Invalidate();
            isMouseDown = true;
            isStartDragging = false;
            startingPt = e.Location;
            controlPt = controlLayers.ControlPoint(e.Location);
        }

        /// <summary>
        /// Forwards every double click as a design element double click, without a hit test here.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            this.OnDesignElementDoubleClick();
        }

        /// <summary>
        /// Ends a gesture. In view-only Zoom mode it applies the zoom if the mouse was dragged,
        /// then clears the flags. The rest of the method then only clears the info label, closes
        /// the undo group and reorders tape measures.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (this.editMode == ViewerEditMode.None)
            {
                if (this.dragMode != DragSelectionMode.Zoom)
                    return;
                
                if (isMouseDown && isStartDragging)
                    this.ZoomView();

                isMouseDown = false;
                isStartDragging = false;
                this.Invalidate();
            }
            infoLabel.Clear();
            
            if (isMouseDown)
            {
                if (isStartDragging)
                {
                    // A final LayerMove to the release point makes sure the last mouse position is
                    // applied even if no move event arrived for it.
                    if (dragMode != DragSelectionMode.Zoom)
                    {
                        controlLayers.LayerMove(startingPt, controlPt, e.Location);

                        if (FocusedControlStyle == ControlLayerStyle.Selection)
                        {
                            UpdateAttachedVGrooves();
                            UpdateAttachedTapeMeasures();
                        }

                        this.DeleteOrphanedGuides();
                    }

                    // For a focused control that actually moved, resized or rotated, the snapshot
                    // saved on mouse down is pushed as an ElementChange undo entry. Dependent
                    // parts are then refreshed and the openings pulled back inside the design. A
                    // rotation raises the moved event.
                    if (dragMode == DragSelectionMode.Zoom)
                    {
                        this.ZoomView();
                    }
                    else if (controlLayers.FocusedControl != null)
                    {
                        
                        if (controlLayers.FocusedControl.IsResizing || controlLayers.FocusedControl.IsMoving || controlLayers.FocusedControl.IsRotating)
                        {
                            this.AddElementsToUndo(design.SelectionState.Selection, UndoType.ElementChange);
                            this.DynamicOutsidesCheck();
                            this.UpdateAttachedVGrooves();
                            this.EnforceDesignBounds();
                        }

                        if (controlLayers.FocusedControl.IsResizing)
                        {
                            this.OnDesignElementResized();
                        }
                        else if (controlLayers.FocusedControl.IsMoving || controlLayers.FocusedControl.IsRotating)
                        {
                            this.OnDesignElementMoved();
                        }
                    }
                    else if (dragMode == DragSelectionMode.Objects)
                    {
                        SelectBoundedOpenings();
                    }
                }

                // Only a real change of selection creates an undo entry. The previous selection is
                // pushed, or an empty list with the current style when there was none, and
                // previousSelectionState advances.
                if (previousSelectionState == null || !this.CurrentSelectionIsEqual(previousSelectionState))
                {
                    
                    if (previousSelectionState != null)
                        AddSelectionToUndo(previousSelectionState.Selection, previousSelectionState.ControlLayerStyle);
                    else
                        AddSelectionToUndo(new List<BaseElement>(), (int)FocusedControlStyle);

                   this.OnSelectionChanged();
                   previousSelectionState = design.SelectionState;
                }

                // Alt-release with exactly one element selected adds a horizontal and a vertical
                // guide through its middle.
                if (design.SelectionState.Selection.Count == 1 && IsModifierKeyDown(Keys.Alt))
                {
                    // adds a double crosshair through the selected element
                    this.AddGuide(GuideDirection.Horizontal, GuidePosition.Middle);
                    this.AddGuide(GuideDirection.Vertical, GuidePosition.Middle);
                }

            }
            // Closes the undo group on every release, so all entries added during this gesture
            // undo together.
            design.UndoStack.CloseGroup();

            // Walks from the last sprite to the first and raises every tape measure sprite, so
            // measures stay above openings after any reordering during the gesture.
            for (int i = designSprites.Count - 1; i >= 0; i--)
            {
                if (designSprites[i] is TapeMeasureSprite)
                    designSprites.BringToFront(designSprites[i] as TapeMeasureSprite);
            }
            isMouseDown = false;
            isStartDragging = false;
            this.Invalidate();
        }

        /// <summary>
        /// With editing off, it acts only during a zoom drag. The band begins once the pointer
        /// moves more than 5 pixels on either axis from the press (5 does not count, 6 does).
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (this.editMode == ViewerEditMode.None)
            {
                if (this.dragMode != DragSelectionMode.Zoom)
                    return;

                if (!isMouseDown)
                    return;

                if (!isStartDragging)
                {
                    if (Math.Abs(startingPt.X - e.X) > 5 || Math.Abs(startingPt.Y - e.Y) > 5)
                        isStartDragging = true;
                    else
                        return;
                }

                // need to invalidate to trigger a PAINT event to clear the old selection rect
                this.Invalidate();
            }

            // While hovering with no button down, it reports the object under the cursor and sets
            // the cursor: Hand over a sprite, SizeAll over the ruler, Default elsewhere. Over a
            // control layer the cursor is left alone. Dragging a new opening skips both hover and
            // the 5-pixel threshold.
            if (this.isDraggingNewOpening == false)
            {
                if (!isMouseDown)
                {
                    this.OnObjectHover(this.GetObjectDescription(e.Location));
                    if (controlLayers.LayerHitTest(e.Location) > -1)
                        return;

                    if (this.designSprites.SpriteHitTest(e.Location, false) > -1)
                        this.Cursor = Cursors.Hand;
                    else if (PointInRuler(e.Location))
                        this.Cursor = Cursors.SizeAll;
                    else
                        this.Cursor = Cursors.Default;
                    return;
                }
                else
                {
                    if (!isStartDragging)
                    {
                        if (Math.Abs(startingPt.X - e.X) > 5 || Math.Abs(startingPt.Y - e.Y) > 5)
                            isStartDragging = true;
                        else
                            return;
                    }
                }
            }

            // Live drag: the focused layer follows the pointer from startingPt and controlPt.
            // Resizing or moving raises the matching in-progress event and flags the selected
            // openings as user-modified, and the info label shows the current values.
            if (dragMode != DragSelectionMode.Zoom)
            {
                controlLayers.LayerMove(startingPt, controlPt, e.Location);

                if (FocusedControlStyle == ControlLayerStyle.Selection)
                {
                    UpdateAttachedVGrooves();
                    UpdateAttachedTapeMeasures();
                }

                if (controlLayers.FocusedControl != null)
                {
                    if (controlLayers.FocusedControl.IsResizing)
                    {
                        this.OnDesignElementResizing();
                        this.SetSelectedAsModified();
                    }
                    else if (controlLayers.FocusedControl.IsMoving || controlLayers.FocusedControl.IsRotating)
                    {
                        this.OnDesignElementMoving();
                        this.SetSelectedAsModified();
                    }


                    if (controlLayers.FocusedControl.Items.Count > 0)
                    {
                        controlLayers.FocusedControl.SetInfoLabel(infoLabel);
                    }
                }
            }
            
            // Only Objects and Zoom modes repaint on every move, because those are the modes that
            // draw a band.
            if (dragMode == DragSelectionMode.Objects || 
                dragMode == DragSelectionMode.Zoom)
                this.Invalidate();
        }

        /// <summary>
        /// After the base class scrolls with the wheel, layer and sprite positions are recomputed
        /// and the view refreshed synchronously.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // need to invalidate to trigger a PAINT event to clear the old selection rect
            controlLayers.UpdateLayers();
            designSprites.UpdateSprites();
            this.Refresh(this.Bounds);
        }

        #endregion

        /// <summary>
        /// Flags each selected opening whose Opening is an OpeningElement as user-modified.
        /// </summary>
        private void SetSelectedAsModified()
        {
            foreach (OpeningSprite os in this.selectionControl.Items)
            {
                if (os.Opening is OpeningElement)
                    (os.Opening as OpeningElement).UserModified = true;
            }
        }

        /// <summary>
        /// Pulls each selected opening back inside OutsideWidth and OutsideHeight. At most one
        /// horizontal and one vertical rule applies per opening. When top and bottom extents are
        /// equal, the rotated bounds are shifted by their overshoot. Otherwise X must stay at least
        /// TopExtents.Left and X+Width+TopExtents.Right at most OutsideWidth, and Y likewise uses
        /// TopExtents.Bottom and TopExtents.Top.
        /// </summary>
        private void EnforceDesignBounds()
        {
            bool changed = false;
            bool shouldUpdateSelection = false;
                        
            foreach (OpeningSprite ssc in this.selectionControl.Items)
            {
                MatElement me = ssc.Opening;

                RectangleF rotated = me.RotatedBounds;
                if (me.TopExtents.IsEqual(me.BottomExtents) && rotated.X < 0)
                {
                    // is below 0 on left side
                    me.Location = new PointF(me.X - rotated.X, me.Y);
                    changed = true;
                }
                else if ((me.X - me.TopExtents.Left < 0))
                {
                    me.Location = new PointF(me.TopExtents.Left, me.Y);
                    changed = true;
                }
                else if (me.TopExtents.IsEqual(me.BottomExtents) && (rotated.X + rotated.Width > design.OutsideWidth))
                {
                    // Example: with OutsideWidth 20, X 15, Width 6 and rotated bounds at 14.5 with
                    // width 7, the right edge 21.5 is over. The new X is 20-6-15+14.5=13.5, which
                    // moves the rotated box to 13 to 20.
                    me.Location = new PointF(design.OutsideWidth - me.Width - me.X + rotated.X, me.Y);
                    changed = true;
                } 
                else if ((me.X + me.Width + me.TopExtents.Right > design.OutsideWidth))
                {
                    me.Location = new PointF(design.OutsideWidth - me.Width - me.TopExtents.Right, me.Y);
                    changed = true;
                }

                if (me.TopExtents.IsEqual(me.BottomExtents) && rotated.Y < 0)
                {
                    me.Location = new PointF(me.X, me.Y - rotated.Y);
                    changed = true;
                } 
                else if ((me.Y - me.TopExtents.Bottom < 0))
                {
                    me.Location = new PointF(me.X, me.TopExtents.Bottom);
                    changed = true;
                }
                else if (me.TopExtents.IsEqual(me.BottomExtents) && (rotated.Y + rotated.Height > design.OutsideHeight))
                {
                    me.Location = new PointF(me.X, design.OutsideHeight - me.Height - me.Y + rotated.Y);
                    changed = true;
                }
                else if ((me.Y + me.Height + me.TopExtents.Top > design.OutsideHeight))
                {
                    me.Location = new PointF(me.X, design.OutsideHeight - me.Height - me.TopExtents.Top);
                    changed = true;
                }
                // Moved sprites refresh their screen position, and the selection is updated once
                // after the loop rather than once per opening.
                if (changed)
                {
                    ssc.UpdatePosition();
                    shouldUpdateSelection = true;
                }
            }
            if (shouldUpdateSelection)
                UpdateSelection();
        }

        /// <summary>
        /// True only inside a ring 18 pixels wide just outside the frame, in Full edit mode. The
        /// frame width is the total frame width times designScale, rounded by Framework.ToInt.
        /// Example: frame 2 at scale 10 gives 20 pixels, so the ring runs from 20 to 38 pixels
        /// outside the scrolled stage.
        /// </summary>
        private bool PointInRuler(Point point)
        {
            if (this.editMode != ViewerEditMode.Full)
                return false;
            
            RectangleF lr = GetScrolledDesignRect();
            int rulerSize = Framework.ToInt(design.CalcTotalFrameWidth() * this.designScale);
            
            lr.Inflate(rulerSize, rulerSize);
            RectangleF outlineRect = lr;
            outlineRect.Inflate(18f, 18f);

            return outlineRect.Contains(point) && !lr.Contains(point);
        }
    }
}
