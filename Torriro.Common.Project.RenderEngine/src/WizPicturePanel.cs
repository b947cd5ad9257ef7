/*
 * Shows an EditableBitmap scaled to fit the panel (zoomAdjustment) and then magnified by a user
 * zoom of at least 1 (zoomFactor), and lets the user select, drag and nudge region layers painted
 * on top. The visible part of the image is drawn into a cached background bitmap that OnPaint
 * copies to the screen. While scrolling, OnPaint instead draws straight from the image until the
 * next mouse press rebuilds the cache. Mouse handling has an object mode that hit-tests and moves
 * layers, and a one-drag zoom mode that zooms into a dragged rectangle. Regions can be cut out as
 * bitmaps and snapped to edges found by a convolution filter.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Text;
using Torriro.Common.Project.Drawing;

namespace Torriro.Common.Project.RenderEngine
{
    public class WizPicturePanel : DesignEditor
    {
        /// <summary>
        /// Off-screen copy of the visible image area; OnResize recreates it at the panel size, with
        /// backgroundGraphics drawing into it.
        /// </summary>
        private Bitmap background;
        private Graphics backgroundGraphics;

        /// <summary>
        /// Scroll size and position saved by the last resize that happened while not minimized; a
        /// resize while minimized uses these instead of the live values.
        /// </summary>
        private Size oldScrollSize;
        private Point oldScrollPos;

        public WizPicturePanel()
            : base()
        {
            layers = new IFVRegionControlCollection(this);

            // backgroundGraphics stays null until the first OnResize, so DrawImage() draws nothing
            // before then.
            background = new Bitmap(this.Width, this.Height);
        }

        /// <summary>
        /// Fit-to-panel scale from image pixels to unzoomed screen pixels, 1 without an image; the
        /// displayed size is image size × zoomAdjustment × zoomFactor.
        /// </summary>
        float zoomAdjustment = 1;
        EditableBitmap image;
        public EditableBitmap Image
        {
            get => image;
            set
            {
                image = value;
                if (image != null)
                {
                    // The scroll area matches the displayed image size, so scrollbars appear only
                    // once zoomFactor enlarges the image past the panel.
                    AutoScrollMinSize = new Size(Framework.ToInt<float>(image.Width * zoomAdjustment * zoomFactor), Framework.ToInt<float>(image.Height * zoomAdjustment * zoomFactor));
                }
                else
                {
                    AutoScrollMinSize = new Size(Width, Height);
                }

                // Without an image both zooms reset to 1. Otherwise the smaller scale is chosen so
                // the whole image fits: on an 800×600 panel, a 1600×1600 image scaled to width
                // would be 800 high, more than 600, so the scale is 600/1600 = 0.375; a 1600×400
                // image would be 200 high and uses 800/1600 = 0.5.
                if (image == null)
                {
                    zoomFactor = 1;
                    zoomAdjustment = 1;
                }
                else if (Height < image.Height * ((float)Width / (float)image.Width))
                {
                    zoomAdjustment = (float)Height / (float)image.Height;
                }
                else
                {
                    zoomAdjustment = (float)Width / (float)image.Width;
                }
                // UpdateViewer applies the same fit rule again and redraws the cache; Invalidate
                // then repaints.
                UpdateViewer();
                Invalidate();
            }
        }

        public float ZoomAdjustment => zoomAdjustment;

        /// <summary>
        /// Converts with zoomAdjustment only, leaving out zoomFactor and the scroll offset, so
        /// these map between image pixels and the fit-scaled coordinates that GetRegionBitmap
        /// assumes for layer positions.
        /// </summary>
        public PointF ScreenToImage(PointF p)
        {
            return new PointF(p.X / zoomAdjustment, p.Y / zoomAdjustment);
        }
        public RectangleF ScreenToImage(RectangleF r)
        {
            return new RectangleF(ScreenToImage(r.Location), new SizeF(r.Width / zoomAdjustment, r.Height / zoomAdjustment));
        }

        public PointF ImageToScreen(PointF p)
        {
            return new PointF(p.X * zoomAdjustment, p.Y * zoomAdjustment);
        }
        public RectangleF ImageToScreen(RectangleF r)
        {
            return new RectangleF(ImageToScreen(r.Location), new SizeF(r.Width * zoomAdjustment, r.Height * zoomAdjustment));
        }

        /// <summary>
        /// Gets or sets the current zoom factor to use when magnifying
        /// the supplied image
        /// </summary>
        public override float ZoomFactor
        {
            get
            {
                return base.ZoomFactor;
            }
            set
            {
                //Clamp value to >= 1
                value = Math.Max(value, 1);
                // Ratio of the new zoom to the old one, used to scale the content point under the
                // panel centre.
                float zoomDelta = value / ZoomFactor;

                //Calc scroll position 
                Point oldPos = new Point(ClientSize.Width / 2 - AutoScrollPosition.X,
                ClientSize.Height / 2 - AutoScrollPosition.Y);

                zoomFactor = value;
                if (image != null)
                {
                    AutoScrollMinSize = new Size(Framework.ToInt<float>(image.Width * zoomAdjustment * zoomFactor), Framework.ToInt<float>(image.Height * zoomAdjustment * zoomFactor));
                }

                // Keeps the same content point centred: going from zoom 1 to 2 with the centre at
                // content x 400 and Width 821 gives 800 - (821 - 21) / 2 = 400.
                AutoScrollPosition = new Point((int)(oldPos.X * zoomDelta) - (Width - 21) / 2, (int)(oldPos.Y * zoomDelta) - (Height - 21) / 2);
                // The cache is redrawn because the visible area changed; listeners are notified
                // last, once scroll and cache are current.
                DrawImage();
                Invalidate();
                OnZoomChanged();
            }
        }

        [Category("WizPicturePanel")]
        public event EventHandler SelectionChanged;
        /// <summary>
        /// The sender is the newly focused control, or null when focus was cleared, rather than the
        /// panel.
        /// </summary>
        internal void OnSelectionChanged(RegionControl control)
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(control, EventArgs.Empty);
            }
        }

        [Category("WizPicturePanel")]
        public event EventHandler SelectionUpdating;
        /// <summary>
        /// Raised on every drag step and every arrow-key nudge while a layer is being moved.
        /// </summary>
        void OnSelectionUpdating()
        {
            if (SelectionUpdating != null)
            {
                SelectionUpdating(this, EventArgs.Empty);
            }
        }

        [Category("WizPicturePanel")]
        public event EventHandler SelectionUpdated;
        /// <summary>
        /// Raised after a mouse drag ends, and only when the focused layer's position or rotation
        /// differs from its value at the press.
        /// </summary>
        internal void OnSelectionUpdated()
        {
            if (SelectionUpdated != null)
            {
                SelectionUpdated(this, EventArgs.Empty);
            }
        }

        [Category("WizPicturePanel")]
        public event EventHandler ZoomChanged;
        void OnZoomChanged()
        {
            if (ZoomChanged != null)
            {
                ZoomChanged(this, EventArgs.Empty);
            }
        }

        public RegionControl SelectedControl
        {
            // Null when there is no layer collection.
            get { return layers == null ? null : layers.FocusedControl; }
        }

        /// <summary>
        /// Set by scrolling; while true, OnPaint draws from the image because the cache no longer
        /// matches the scroll position. Cleared on the next mouse press, which redraws the cache.
        /// </summary>
        bool isScrolling;

        IFVRegionControlCollection layers;
        public IFVRegionControlCollection Layers
        {
            get
            {
                return layers;
            }
        }

        public void ClearLayers()
        {
            layers.Clear();
            // Clears focus without raising SelectionChanged.
            layers.FocusedControl = null;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (isScrolling)
                DrawImage(pe.Graphics);
            else
                pe.Graphics.DrawImage(background, new Point(0, 0));

            // The dashed rectangle appears only once a zoom drag has passed the 5-pixel threshold;
            // layers are painted last so they sit above both image and rectangle.
            if (dragMode == DesignEditor.DragSelectionMode.Zoom && isStartDragging)
            {
                Pen oPen = new Pen(Brushes.DimGray);
                oPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                pe.Graphics.DrawRectangle(oPen, Math.Min(startingPt.X, controlPt.X), Math.Min(startingPt.Y, controlPt.Y), Math.Abs(controlPt.X - startingPt.X), Math.Abs(controlPt.Y - startingPt.Y));
            }

            layers.PaintLayers(pe.Graphics);
        }

        void DrawImage()
        {
            DrawImage(backgroundGraphics);
        }
        /// <summary>
        /// Draws the visible part of the image at the current scroll and total scale: with
        /// zoomAdjustment 0.5, zoomFactor 2 and scroll x -100, the source starts at image x 100 /
        /// 0.5 / 2 = 100, and an 800-pixel-wide destination takes 800 image pixels.
        /// </summary>
        void DrawImage(Graphics g)
        {
            if (background == null || g == null)
            {
                return;
            }

            // The back colour is filled first, so areas beyond the image edge, or the whole panel
            // without an image, are cleared.
            g.FillRectangle(new SolidBrush(BackColor), ClientRectangle);

            if (image == null || image.Bitmap == null)
            {
                return;
            }

            RectangleF destRect = new RectangleF(0, 0,
                Math.Min(image.Bitmap.Width * zoomAdjustment * zoomFactor, ClientSize.Width),
                Math.Min(image.Bitmap.Height * zoomAdjustment * zoomFactor, ClientSize.Height));

            // A zero client size gives a zero destination, and nothing more is drawn.
            if (destRect.Width == 0 || destRect.Height == 0)
            {
                return;
            }

            RectangleF srcRect = new RectangleF(
                -AutoScrollPosition.X / zoomAdjustment / zoomFactor,
                -AutoScrollPosition.Y / zoomAdjustment / zoomFactor,
                destRect.Width / zoomAdjustment / zoomFactor,
                destRect.Height / zoomAdjustment / zoomFactor);
            
            g.DrawImage(image.Bitmap, destRect, srcRect, GraphicsUnit.Pixel);
        }

        protected override void OnResize(EventArgs e)
        {
            // A new bitmap is made on each resize, at least 1×1 because a Bitmap cannot have zero
            // size.
            backgroundGraphics?.Dispose();
            background?.Dispose();
            background = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1));
            backgroundGraphics = Graphics.FromImage(background);
            backgroundGraphics.InterpolationMode = InterpolationMode.Low;
            backgroundGraphics.CompositingQuality = CompositingQuality.HighSpeed;
            backgroundGraphics.SmoothingMode = SmoothingMode.HighSpeed;

            // While minimized, the live scroll values are not used; the values saved by the last
            // normal resize are used instead.
            Size oldMinSize = IsMinimized ? oldScrollSize : AutoScrollMinSize;
            Point oldPos = IsMinimized ? oldScrollPos : AutoScrollPosition;

            // UpdateViewer refits zoomAdjustment to the new size and changes AutoScrollMinSize, so
            // the ratio of new to old scroll size below shows how much the content was scaled.
            UpdateViewer();

            if (!IsMinimized)
            {
                oldScrollSize = oldMinSize;
                oldScrollPos = oldPos;
            }

            float deltaWidth = (float)(AutoScrollMinSize.Width) / (float)(oldMinSize.Width);
            float deltaHeight = (float)(AutoScrollMinSize.Height) / (float)(oldMinSize.Height);

            // Calc old scroll position, relative to size of client panel now
            Point extPos = new Point(ClientSize.Width / 2 - oldPos.X,
                ClientSize.Height / 2 - oldPos.Y);

            // Turns the old centre into content coordinates and scales its offset from half the
            // panel by the size ratio; a scroll size going from 1600 to 800 halves it.
            AutoScrollPosition = new Point((int)((extPos.X - (Width - 21) / 2) * deltaWidth),
                (int)((extPos.Y - (Height - 21) / 2) * deltaHeight));

            // Scroll settings are applied before base.OnResize runs and the control repaints.
            AutoScroll = true;
            base.OnResize(e);
            Invalidate();
        }

        /// <summary>
        /// Same fit rule as the Image setter; without an image, only the cache is redrawn. It does
        /// not invalidate, so callers must repaint.
        /// </summary>
        public void UpdateViewer()
        {
            if (image != null)
            {
                if (Height < image.Height * ((float)Width / (float)image.Width))
                {
                    zoomAdjustment = (float)Height / (float)image.Height;
                }
                else
                {
                    zoomAdjustment = (float)Width / (float)image.Width;
                }
                AutoScrollMinSize = new Size(Framework.ToInt<float>(image.Width * zoomAdjustment * zoomFactor), Framework.ToInt<float>(image.Height * zoomAdjustment * zoomFactor));
            }

            DrawImage();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            // Marks the cache as stale so OnPaint draws from the image at the new scroll position.
            isScrolling = true;
            base.OnScroll(se);
            Invalidate();
        }

        public override void ScrollView(Point point)
        {
            isScrolling = true;
            base.ScrollView(point);
            Invalidate();
        }

        /// <summary>
        /// Repaints the whole control; rect is not used.
        /// </summary>
        public override void Refresh(Rectangle rect)
        {
            Invalidate();
            Refresh();
        }

        public void RefreshViewer()
        {
            DrawImage();
        }

        /// <summary>
        /// Paints one pixel straight onto the control surface at the given coordinates, without
        /// converting them; the next OnPaint covers it because the cache is unchanged.
        /// </summary>
        public void SetPixel(Brush brush, int bmpX, int bmpY)
        {
            using (Graphics g = CreateGraphics())
            {
                g.FillRectangle(brush, new Rectangle(bmpX, bmpY, 1, 1));
            }
        }

        /// <summary>
        /// Starts a press on the given layer from code: records the start point and the layer's
        /// location, brings the layer to front and sets its hit state to Rotating for the moves
        /// that follow. A null layer only clears focus, and SelectionChanged is not raised.
        /// </summary>
        public void SetMouseDown(Point p, SizeRegionControl layer)
        {
            isMouseDown = true;
            startingPt = AdjustedLocation(p);

            layers.FocusedControl = layer;

            if (layer != null)
            {
                controlPt = layer.ScreenPosition.Location;

                layers.BringLayerToFront(layer);

                layer.CurrentHitState = HandleLocation.Rotating;
            }
        }

        /// <summary>
        /// When true, mouse presses and moves return before any selection, drag or zoom handling.
        /// </summary>
        bool ignoreMouse;
        public bool IgnoreMouse
        {
            get { return ignoreMouse; }
            set { ignoreMouse = value; }
        }


        /// <summary>
        /// Arrow keys are marked as input keys so they reach OnKeyDown instead of moving focus to
        /// another control.
        /// </summary>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            switch (e.KeyCode)
            {
                case Keys.Right:
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;
                default:
                    break;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            switch (e.KeyCode)
            {
                case Keys.Right:
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                    MoveSelectedRegion(e.KeyCode);
                    break;
                default:
                    break;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The panel takes focus so that arrow keys can nudge the selection afterwards.
            Focus();

            if (ignoreMouse)
                return;
            // A second press before release is ignored, which keeps the first drag's start points.
            if (isMouseDown)
                return;

            isMouseDown = true;

            // The cache is rebuilt at the current scroll before painting goes back to using it.
            if (isScrolling)
            {
                isScrolling = false;
                DrawImage();
            }

            // Zoom mode keeps the raw client point, because the zoom rectangle and ZoomView work
            // in client coordinates.
            if (dragMode == DesignEditor.DragSelectionMode.Zoom)
            {
                isStartDragging = false;
                startingPt = e.Location;
                return;
            }

            startingPt = AdjustedLocation((e.Location));

            // LayerHitTest returns the smallest visible layer that contains the point, or -1.
            int index = layers.LayerHitTest(startingPt);

            if (index > -1)
            {
                SizeRegionControl control = layers[index] as SizeRegionControl;
                controlPt = control.ScreenPosition.Location;
                // Position and rotation at the press are kept, so OnMouseUp raises
                // SelectionUpdated only on a real change.
                previousPosition = control.ScreenPosition;
                previousRotation = control.Rotation;

                layers.BringLayerToFront(control);

                // SelectionChanged is raised only when focus moves to a different layer; a click
                // on no layer clears focus and raises it with null.
                if (control != layers.FocusedControl)
                {
                    layers.FocusedControl = control;

                    OnSelectionChanged(control);
                }
            }
            else if (layers.FocusedControl != null)
            {
                layers.ClearFocus();

                OnSelectionChanged(null);
            }

            Refresh();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (!isMouseDown)
            {
                return;
            }

            // Zoom mode lasts for one drag: a started drag zooms, and any release switches back to
            // object mode.
            if (dragMode == DesignEditor.DragSelectionMode.Zoom)
            {
                if (isMouseDown && isStartDragging)
                {
                    ZoomView();
                }

                isMouseDown = false;
                isStartDragging = false;
                dragMode = DesignEditor.DragSelectionMode.Objects;

                Invalidate();
                return;
            }

            isMouseDown = false;

            if (layers.FocusedControl != null)
            {
                // One last move to the release point, then a check against the values saved at the
                // press.
                layers.LayerMove(startingPt, controlPt, AdjustedLocation(e.Location));

                if (!previousPosition.Equals(layers.FocusedControl.ScreenPosition) ||
                    previousRotation != (layers.FocusedControl as SizeRegionControl).Rotation)
                {
                    OnSelectionUpdated();
                }
            }
        }

        bool isStartDragging;
        PointF startingPt;
        PointF controlPt;

        RectangleF previousPosition;
        double previousRotation;

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (ignoreMouse)
                return;

            if (!isMouseDown)
            {
                //Find out overall rotation region if available
                layers.LayerHitTest(AdjustedLocation(e.Location));
                return;
            }

            if (dragMode == DesignEditor.DragSelectionMode.Zoom)
            {
                //Wait until convincing drag
                if (!isStartDragging)
                {
                    // The rectangle starts only once the pointer moves more than 5 pixels on
                    // either axis: from (100,100), a move to (104,103) is ignored and (106,100)
                    // starts it.
                    if (Math.Abs(startingPt.X - e.X) > 5 || Math.Abs(startingPt.Y - e.Y) > 5)
                    {
                        isStartDragging = true;
                    }
                    else
                    {
                        return;
                    }
                }

                // controlPt becomes the opposite corner of the rectangle, in client coordinates.
                controlPt = new Point(e.X, e.Y);
                Invalidate();
            }
            else
            {
                // startingPt and controlPt stay fixed through the drag, so each call gets the
                // press point and the layer's location at the press, along with the current point.
                layers.LayerMove(startingPt, controlPt, AdjustedLocation(e.Location));
                OnSelectionUpdating();
            }
        }

        /// <summary>
        /// Zooms so that the dragged rectangle fills the panel: with an 821×621 panel, zoom 1, no
        /// scroll and a 200×150 rectangle at (100,100), the aspect already matches, newZoom is
        /// min(800/200, 600/150) = 4, and the view scrolls to (400,400).
        /// </summary>
        private void ZoomView()
        {
            RectangleF rect = new RectangleF(Math.Min(startingPt.X, controlPt.X), Math.Min(startingPt.Y, controlPt.Y),
                Math.Abs(controlPt.X - startingPt.X), Math.Abs(controlPt.Y - startingPt.Y));

            // A zero width or height would divide by zero when the new zoom is computed.
            if (rect.Width == 0 || rect.Height == 0)
            {
                return;
            }

            rect = AdjustRectForAR(rect);

            //convert to unzoomed scaling
            rect.Width /= ZoomFactor;
            rect.Height /= ZoomFactor;
            //Set new origin
            rect.X = (rect.X - AutoScrollPosition.X) / ZoomFactor;
            rect.Y = (rect.Y - AutoScrollPosition.Y) / ZoomFactor;

            // The result is capped at 50, and the ZoomFactor setter raises anything below 1 to 1.
            float newZoom = (float)Math.Min((Width - 21) / rect.Width, (Height - 21) / rect.Height);

            //Limit zoom
            ZoomFactor = Math.Min(newZoom, 50);
            //Set new origin
            ScrollView(new Point((int)(rect.X * zoomFactor), (int)(rect.Y * zoomFactor)));
        }

        /// <summary>
        /// Grows the rectangle about its centre to the panel's aspect of (Width-21)/(Height-21): at
        /// an 800/600 aspect, a 100×150 rectangle becomes 200 wide and moves 50 to the left.
        /// </summary>
        RectangleF AdjustRectForAR(RectangleF rect)
        {
            float paneAR = (float)(Width - 21) / (float)(Height - 21);
            if (rect.Width / (float)rect.Height < paneAR)
            {
                float newWidth = rect.Height * paneAR;
                return new RectangleF(rect.X + (rect.Width - newWidth) / 2, rect.Y, newWidth, rect.Height);
            }
            else
            {
                float newHeight = rect.Width / paneAR;
                return new RectangleF(rect.X, rect.Y + (rect.Height - newHeight) / 2, rect.Width, newHeight);
            }
        }

        #region Image and Region extraction

        /// <summary>
        /// Panel-sized bitmap with the whole image drawn from the top-left at the fit scale,
        /// ignoring zoomFactor and scroll; null without an image or at zero size, and a 1×1 bitmap
        /// if drawing throws.
        /// </summary>
        public override Bitmap FlattenedBitmap
        {
            get
            {
                if (image == null || image.Bitmap == null || Width == 0 || Height == 0)
                {
                    return null;
                }

                try
                {
                    Bitmap retVal = new Bitmap(Framework.ToInt<int>(Width), Framework.ToInt<int>(Height));
                    using (Graphics g = Graphics.FromImage(retVal))
                    {
                        RectangleF destRect = new RectangleF(0, 0, image.Width * zoomAdjustment, image.Height * zoomAdjustment);
                        g.DrawImage(image.Bitmap, destRect, new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                    }
                    return retVal;
                }
                catch
                {
                    return new Bitmap(1, 1);
                }
            }
        }

        /// <summary>
        /// Divides the layer's position by zoomAdjustment to get image pixels (x 50 at scale 0.5 is
        /// image x 100), then cuts out that rectangle at the layer's rotation; null when the scale
        /// is 0.
        /// </summary>
        private Bitmap GetRegionBitmap(SizeRegionControl layer)
        {
            if (zoomAdjustment == 0)
            {
                return null;
            }

            RectangleF nonZoomedScreenPosition = layer.ScreenPosition;

            //Make non-zoomed Screen position by reversing zoom factors
            nonZoomedScreenPosition = new RectangleF(nonZoomedScreenPosition.X / zoomAdjustment, nonZoomedScreenPosition.Y / zoomAdjustment,
                nonZoomedScreenPosition.Width / zoomAdjustment, nonZoomedScreenPosition.Height / zoomAdjustment);

            return Imaging.BitmapFromRotatedRectangle(image.Bitmap, nonZoomedScreenPosition, (float)layer.Rotation);
        }

        /// <summary>
        /// Uses the last layer in the collection; null when there are none.
        /// </summary>
        public Bitmap GetImageFromLayer()
        {
            if (layers.Count == 0)
            {
                return null;
            }

            int numLayer = layers.Count - 1;
            SizeRegionControl layer = layers[numLayer] as SizeRegionControl;

            return GetRegionBitmap(layer);
        }

        /// <summary>
        /// Filters the layer's clip once as it is and once rotated 180°, scans both for bright edge
        /// pixels, and passes three results, scaled by zoomAdjustment, to UpdateRotation.
        /// </summary>
        public void SnapRegionLayerToImageEdges(SizeRegionControl layer)
        {
            if (layer == null)
                throw new ArgumentNullException("layer");

            Bitmap clip = GetRegionBitmap(layer);
            if (clip == null)
            {
                return;
            }
            // eded is filtered from a copy before RotateFlip changes clip in place, so it keeps
            // the unrotated orientation.
            Bitmap eded = ApplyConvMatrix(clip, EdgeDetections.EdgeDetect_Sobel3X3_DXDY(), 127, 0, 255);
            clip.RotateFlip(RotateFlipType.Rotate180FlipNone);
            Bitmap ed2i = ApplyConvMatrix(clip, EdgeDetections.EdgeDetect_Sobel3X3_DXDY(), 127, 0, 255);

            if (eded == null || ed2i == null)
                return;

            int top = 0;
            int left = 0;
            int bottom = 0;
            // The scans stay 10 pixels from the sides, and they start at 1 because ApplyConvMatrix
            // leaves the one-pixel border unfiltered.
            int testX = eded.Width - 10;

            //Scan top down
            float threshHold = .2f;
            // Both scans take the first row in column width-10 with brightness above 0.2. In the
            // rotated image that column is column 9 of the unrotated clip, and rows count up from
            // the bottom.
            for (int y = 1; y < eded.Height; y++)
            {
                if (eded.GetPixel(testX, y).GetBrightness() > threshHold)
                {
                    top = y;
                    break;
                }
            }

            for (int y = 1; y < ed2i.Height; y++)
            {
                if (ed2i.GetPixel(testX, y).GetBrightness() > threshHold)
                {
                    bottom = y;
                    break;
                }
            }

            // This loop walks down column 10, bounded by the height, and keeps the first bright
            // row.
            for (int x = 1; x < eded.Height; x++)
            {
                if (eded.GetPixel(10, x).GetBrightness() > threshHold)
                {
                    left = x;
                    break;
                }
            }

            // Results are in image pixels; multiplying by zoomAdjustment returns them to layer
            // coordinates, so 12 at 0.5 gives 6. A scan that finds nothing leaves 0.
            layer.UpdateRotation(Framework.ToInt<float>(top * zoomAdjustment),
                Framework.ToInt<float>(left * zoomAdjustment), Framework.ToInt<float>(bottom * zoomAdjustment));

            Invalidate();
        }//end of snap function

        /// <summary>
        /// Convolves each colour channel with CM, clamps the sums to clampMin..clampMax and returns
        /// a new bitmap. Pixels within CM.Center of any edge keep their source colour. Returns null
        /// when source is null or smaller than the kernel.
        /// </summary>
        private Bitmap ApplyConvMatrix(Bitmap source, ConvMatrix CM, int offset, byte clampMin, byte clampMax)
        {
            if (source == null)
                return null;

            Bitmap result;

            if (CM.Size > source.Width || CM.Size > source.Height)
            {
                return null;
            }

            // The filter writes into this copy while FilterBuffer holds copies of the rows it
            // still needs, so every sum uses unfiltered pixels.
            result = source.Clone(new RectangleF(0, 0, source.Width, source.Height), source.PixelFormat);

            int i, j, x, y, Pixel, Pixel1, Pixel2;

            int NB = CM.Center;
            FilterBuffer fb = new FilterBuffer(CM.Size, result);

            for (i = NB; i < result.Height - NB; ++i)
            {
                for (j = NB; j < result.Width - NB; ++j)
                {
                    Pixel = 0;
                    Pixel1 = 0;
                    Pixel2 = 0;
                    for (x = 0; x < CM.Size; ++x)
                    {
                        for (y = -NB; y <= NB; ++y)
                        {
                            // Window row x is image row i - NB + x, and y is the column offset.
                            // With the DX kernel, R of 10 on the left and 100 on the right in all
                            // three rows gives -40 + 400 = 360, clamped to 255.
                            Pixel += fb[j + y, x].R * CM[y + NB, x];
                            Pixel1 += fb[j + y, x].G * CM[y + NB, x];
                            Pixel2 += fb[j + y, x].B * CM[y + NB, x];
                        }
                    }

                    Pixel = Math.Max(Pixel, clampMin);
                    Pixel = Math.Min(Pixel, clampMax);

                    Pixel1 = Math.Max(Pixel1, clampMin);
                    Pixel1 = Math.Min(Pixel1, clampMax);

                    Pixel2 = Math.Max(Pixel2, clampMin);
                    Pixel2 = Math.Min(Pixel2, clampMax);

                    // Color.FromArgb with three channels gives an opaque colour, so the source
                    // alpha is not kept.
                    result.SetPixel(j, i, Color.FromArgb(Pixel, Pixel1, Pixel2));
                }
                // Rolling after each row moves the window so that it is centred on row i + 1.
                fb.Roll();
            }

            return result;
        }

        #endregion

        #region PreCut/precut implementation

        /// <summary>
        /// Nudges the focused layer by one unit per arrow key, with Up lowering y, through a
        /// LayerMove from its current location. This happens only when the selection is an
        /// IFVRegionControl. The hit state is set to Interior first, and only SelectionUpdating is
        /// raised.
        /// </summary>
        void MoveSelectedRegion(Keys direction)
        {
            if (SelectedControl is IFVRegionControl)
            {
                float x = 0;
                float y = 0;

                if (direction == Keys.Right)
                {
                    x++;
                }
                else if (direction == Keys.Left)
                {
                    x--;
                }
                else if (direction == Keys.Up)
                {
                    y--;
                }
                else if (direction == Keys.Down)
                {
                    y++;
                }

                (layers.FocusedControl as SizeRegionControl).CurrentHitState = HandleLocation.Interior;
                startingPt = layers.FocusedControl.ScreenPosition.Location;
                controlPt = startingPt;
                PointF targetPt = new PointF(startingPt.X + x, startingPt.Y + y);
                layers.LayerMove(startingPt, controlPt, targetPt);
                OnSelectionUpdating();

                startingPt = targetPt;
                controlPt = targetPt;
            }
        }

        #endregion
    }
}
