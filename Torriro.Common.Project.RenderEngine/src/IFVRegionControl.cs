using Torriro.Common.Core;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Torriro.Common.Project.RenderEngine
{
    /// <summary>
    /// SizeRegionControl implementation class for IFVRegion. This interface object is used to
    /// implement behaviors for the IFVRegion class
    /// </summary>
    public class IFVRegionControl: SizeRegionControl
    {
        WizPicturePanel viewer;
        IFVViewer parent;

        IFVRegion region;
        GraphicsPath samplePath;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewer">The WizPicturePanel instance this object is being used by. Initialization is required
        /// to set the viewer</param>
        public IFVRegionControl(WizPicturePanel viewer)
        {
            this.viewer = viewer;
            // Null when the viewer is not hosted in an IFVViewer; SnapSizeToGrid then returns its
            // input unchanged, so grid snapping is silently off.
            parent = viewer.Parent as IFVViewer;
        }

        /// <summary>
        /// Gets or sets the IFVRegion instance that is the subject of the IFVRegionControl
        /// </summary>
        public IFVRegion Region
        {
            get { return region; }
            set 
            {
                region = value;
                UpdateHandlePointsFromRegion();
            }
        }

        /// <summary>
        /// Returns true if this is a single point target
        /// </summary>
        public bool IsSinglePointTarget
        {
            get
            {
                if (region == null)
                    return false;
                return region.RegionType == IFVRegionType.Mat
                    || region.RegionType == IFVRegionType.Text;
            }
        }

        /// <summary>
        /// Updates the bounds of the control
        /// </summary>
        public override void UpdateBounds()
        {
            UpdateHandlePointsFromRegion();
        }

        /// <summary>
        /// Updates the handle points of this control instance from the region being modified
        /// </summary>
        void UpdateHandlePointsFromRegion()
        {
            if (region == null)
                return;

            // Rotation must be set before UpdateHandlePoints so the handle points are laid out at
            // the region's current angle.
            rotation = region.Rotation;
            screenPosition = viewer.ImageToScreen(region.Location);
            UpdateHandlePoints(screenPosition);
        }

        private PointF AdjustPt(PointF p)
        {
            // Handle points are stored unzoomed, so mouse coordinates are divided by the zoom
            // factor before being compared or moved. Paint applies the reverse by multiplying by
            // ZoomFactor and adding AutoScrollPosition.
            return new PointF(p.X / Container.ZoomFactor, p.Y / Container.ZoomFactor);
        }

        /// <summary>
        /// Updates the handle points based on a move using a mouse drag operation
        /// </summary>
        /// <param name="startPoint">Original mouse position</param>
        /// <param name="controlPoint">The handle point involved in the move</param>
        /// <param name="newPoint">Current mouse position</param>
        public override void Move(PointF startPoint, PointF controlPoint, PointF newPoint)
        {
            base.Move(AdjustPt(startPoint), controlPoint, AdjustPt(newPoint));
            // base.Move updates screenPosition and rotation; the region is then rebuilt from
            // those, so the region always follows the handle geometry and not the reverse.
            Resize(screenPosition, rotation);
        }

        /// <summary>
        /// Updates the image region based on the position of the WPAC region window parameters
        /// </summary>
        /// <param name="newPosition">Window position of the control</param>
        /// <param name="rotation">New rotation to be applied</param>
        public void Resize(RectangleF newPosition, double rotation)
        {
            // Save the new rotation
            region.Rotation = Convert.ToSingle(rotation);

            // Set the new position, converting to image pixel coordinates and snapping to grid
            region.Location = SnapSizeToGrid(viewer.ScreenToImage(newPosition));
            
            // Set as unsaved
            region.Unsaved = true;
        }

        /// <summary>
        /// Resizes the rectangle based on the available grid increment
        /// </summary>
        /// <param name="newPosition">New rectangle to snap</param>
        /// <returns>A RectangleF instance with its size snapped to the grid increment</returns>
        private RectangleF SnapSizeToGrid(RectangleF newPosition)
        {
            if (!viewer.EnableGrid || parent == null || parent.CurrentPicture == null)
                return newPosition;

            float scale = parent.CurrentPicture.Scale;

            // Dividing by the picture scale snaps in picture units rather than image pixels, so
            // the grid step is the same whatever the picture's scale. The size is multiplied by
            // scale again on return.
            SizeF sz = new SizeF(newPosition.Width / scale, newPosition.Height / scale);
            float incr = viewer.GridSize;
            
            // set width
            double n = Math.Truncate(sz.Width / incr);
            // Rounds to the nearest multiple of incr, and a tie goes up. With incr 0.5 and width
            // 1.3, n is 2, so the lower distance is 0.3 and the upper 0.2, giving 1.5. Width 1.25
            // is a tie at 0.25 each and also gives 1.5. A GridSize of zero makes n infinite or
            // NaN.
            sz.Width = (sz.Width - n * incr) < ((n + 1) * incr - sz.Width) ?
                Convert.ToSingle(n * incr) : Convert.ToSingle((n + 1) * incr);

            // set height
            n = Math.Truncate(sz.Height / incr);
            sz.Height = (sz.Height - n * incr) < ((n + 1) * incr - sz.Height) ?
                Convert.ToSingle(n * incr) : Convert.ToSingle((n + 1) * incr);

            // Only the size is snapped. X and Y keep the unsnapped position, so the origin never
            // moves onto the grid.
            return new RectangleF(newPosition.X, newPosition.Y, sz.Width * scale, sz.Height * scale);
        }

        /// <summary>
        /// Determines whether an image point is contained in the current control
        /// </summary>
        /// <param name="p">The point to test</param>
        /// <returns>One of the handle location enum values indicating whether the control was hit, and
        /// if so what part was hit ojn the control. Most implementations also automatically set the mouse
        /// cursor.</returns>
        public override HandleLocation HitTest(PointF p)
        {
            // samplePath holds the colour or texture sample drawn by the last Paint. A hit on it
            // reports Rotation, which is checked before the handles so the sample takes priority.
            // It is null until the first Paint and whenever no sample was drawn.
            if (samplePath != null && Geometry.PointInPolygon(samplePath.PathPoints, p))
            {
                currentHitState = HandleLocation.Rotation;
                SetCursor(currentHitState);
            }
            else if (IsSinglePointTarget)
            {
                // Mat and Text regions are hit only near handle 0, inside a square of
                // targetHandleSize in zoomed screen pixels. Dividing by ZoomFactor puts the
                // tolerance into the same unzoomed units as the handle points.
                float tolerance = SizeRegionControl.targetHandleSize / Container.ZoomFactor;
                PointF position = AdjustPt(p);
                currentHitState = HandleLocation.None;

                if (Math.Abs(handlePoints[0].X - position.X) <= tolerance
                    && Math.Abs(handlePoints[0].Y - position.Y) <= tolerance)
                    currentHitState = HandleLocation.Rotation;

                SetCursor(currentHitState);
            }
            else
                return base.HitTest(AdjustPt(p));

            return currentHitState;
        }

        /// <summary>
        /// Renders the shape onto the WPAC image
        /// </summary>
        /// <param name="g">The graphics object to use for rendering</param>
        public override void Paint(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Cleared first so a region that no longer draws a sample, or one whose drawing
            // throws, leaves no stale hit area from an earlier paint.
            samplePath = null;

            PointF[] ptAdjust = new PointF[handlePoints.Length];
            for (int i = 0; i < ptAdjust.Length; i++)
                ptAdjust[i] = new PointF(Container.AutoScrollPosition.X + handlePoints[i].X * Container.ZoomFactor,
                    Container.AutoScrollPosition.Y + handlePoints[i].Y * Container.ZoomFactor);

            // sample top center indicate length of box
            int l = (int)MathUtil.Hypot(ptAdjust[9].X - ptAdjust[1].X, ptAdjust[9].Y - ptAdjust[1].Y);
            // The sample is a 39×28 box centred over handle 9 and raised by l + 33 pixels. l is
            // the on-screen distance from handle 1 to handle 9, so the gap above the box grows
            // with the length of that line.
            Rectangle sampleLocation = new Rectangle(Framework.ToInt(ptAdjust[9].X - 19),
                Framework.ToInt(ptAdjust[9].Y - l - 33), 39, 28);

            if (IsSinglePointTarget)
            {
                if (IsFocused)
                    Drawing.RenderUtil.PaintHandle(g, ptAdjust[0], targetHandleSize, handleFillColor, false);
                else
                    PaintUnfocusedHandle(g, ptAdjust[0], handleFillColor);

                if (region.RegionType == IFVRegionType.Mat)
                    samplePath = PictureFrameRender.DrawMatSample(g, sampleLocation, region.GetColor(), null, Color.White);
            }
            else
            {
                // Corner handles are at the even indexes 0, 2, 4 and 6. Indexes 8 and 9 make up
                // the rotation line drawn only when focused.
                PointF[] ptCorners = new PointF[] { ptAdjust[0], ptAdjust[2], ptAdjust[4], ptAdjust[6] };

                // paint location - white background
                try
                {
                    // The 3px half-transparent black stroke goes first and the 1px white dash on
                    // top. This keeps the outline visible over both light and dark pictures.
                    using (Pen p = new Pen(Color.FromArgb(128, Color.Black), 3.0f))
                    {
                        g.DrawPolygon(p, ptCorners);
                        if (IsFocused)
                            g.DrawLine(p, ptAdjust[9], ptAdjust[8]);

                        p.Color = Color.White;
                        p.DashStyle = DashStyle.Dash;
                        p.Width = 1.0f;
                        g.DrawPolygon(p, ptCorners);
                        if (IsFocused)
                            g.DrawLine(p, ptAdjust[9], ptAdjust[8]);
                    }

                    // Single click doesn't need to show size, but resize and moves should show the new size
                    if (viewer.IsMouseDown && IsFocused)
                        DrawRegionSize(g, new PointF(ptCorners[2].X + 5 , ptCorners[2].Y + 5));

                    if (IsFocused)
                        PaintHandles(g, ptAdjust);
                    else
                        PaintUnfocusedHandles(g, ptAdjust);

                    // sample top center indicate length of box
                    switch (region.RegionType)
                    {
                        case IFVRegionType.Rectangle:
                            samplePath = PictureFrameRender.DrawMatSample(g, sampleLocation, region.GetColor(),
                                region.GetTexture(), Color.White);
                            break;
                        case IFVRegionType.Frame:
                        case IFVRegionType.FrameFillPhoto:
                            samplePath = PictureFrameRender.DrawFrameSample(g, sampleLocation.Location, 37, 6.0f, null,
                                string.Empty, region.GetTexture(), region.GetColor(), Color.White);
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void DrawRegionSize(Graphics g, PointF location)
        {
            // Only frame and backing regions show a readout. Backing types show width and height;
            // the others show height only.
            if (region.RegionType == IFVRegionType.Mat 
                || region.RegionType == IFVRegionType.Text 
                || region.RegionType == IFVRegionType.Rectangle
                || region.RegionType == IFVRegionType.MattingBorder
                || region.RegionType == IFVRegionType.MattingBorderPhoto)
                return;

            IFVViewer ifvViewer = viewer.Parent as IFVViewer;
            // Assumes the viewer's parent is an IFVViewer with a current picture. Unlike
            // SnapSizeToGrid there is no null check, but Paint's catch block swallows the
            // resulting exception.
            float scale = ifvViewer.CurrentPicture.Scale;

            using (Font f = new Font("Arial", 10))
            {
                string widthStr = Localization.GetLocaleString(1174) + ": " +
                    CoreGlobals.SizeValueToString(region.Location.Width / scale);
                string heightStr = Localization.GetLocaleString(1175) + ": " +
                    CoreGlobals.SizeValueToString(region.Location.Height / scale);
                string sizeStr = Region.RegionType == IFVRegionType.Backing
                    || Region.RegionType == IFVRegionType.BackingFillPhoto
                    ? widthStr + "  " + heightStr
                    : heightStr;
                Size sz = TextRenderer.MeasureText(sizeStr, f);

                // The box is 4px taller than the measured text so a 3px top offset leaves a
                // margin. The fill is inset by 1px so the black border stays visible.
                g.DrawRectangle(Pens.Black, location.X, location.Y, (float)sz.Width, (float)(sz.Height + 4));
                g.FillRectangle(Brushes.LightYellow, new RectangleF(new PointF(location.X + 1, location.Y + 1), new SizeF((float)(sz.Width - 2), (float)(sz.Height + 2))));
                g.DrawString(sizeStr, f, Brushes.Black, new PointF(location.X + 5, location.Y + 3));
            }
        }

        /// <summary>
        /// Paints the handles of a control to reflect an unfocused state
        /// </summary>
        /// <param name="g">The graphich object to use for rendering</param>
        /// <param name="adjustedHandlePoints">Handle points that have been adjusted for zoom amount of the WPAC</param>
        private void PaintUnfocusedHandles(Graphics g, PointF[] adjustedHandlePoints)
        {
            // The last two handle points, the rotation-line points 8 and 9, are not drawn when
            // unfocused.
            int n = adjustedHandlePoints.Length - 2;
            for (int i = 0; i < n; i++)
                PaintUnfocusedHandle(g, adjustedHandlePoints[i], handleFillColor);
        }

        /// <summary>
        /// Fills and draws the border of a single handle point
        /// </summary>
        /// <param name="g">The graphics object to use for rendering</param>
        /// <param name="point">A single handle point adjusted for the zoom factor of the WPAC</param>
        /// <param name="handleFillColor">The fill color to fill in the handle point</param>
        private void PaintUnfocusedHandle(Graphics g, PointF point, Color handleFillColor)
        {
            // A 5×5 handle centred on the point. The light translucent fill keeps it visible over
            // dark picture areas.
            RectangleF rc = new RectangleF(point.X - 2, point.Y - 2, 5, 5);
            using (var b = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
                g.FillRectangle(b, rc);

            g.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width, rc.Height);

            rc.Inflate(-1, -1);
            using (Pen p = new Pen(handleFillColor))
                g.DrawRectangle(p, rc.X, rc.Y, rc.Width, rc.Height);
        }

        /// <summary>
        /// Overrides the rotation evaluation and then calls the resize method to refresh the window
        /// </summary>
        public override void UpdateRotation(int yNE, int yNW, int ySW)
        {
            base.UpdateRotation(yNE, yNW, ySW);
            // The region is rebuilt after the base rotation update, the same way Move does it, so
            // the new angle is stored and the region is marked unsaved.
            Resize(screenPosition, rotation);
        }
    }
}
