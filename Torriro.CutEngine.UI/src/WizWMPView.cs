/*
 * Shows a zone's cut job as a scrollable, zoomable preview and lets the user shift the zone origin
 * with arrow keys. Refresh sizes the view from the zone, parses each layer's command text into
 * point lists and repaints. Painting then draws the sheet, the fixtures for the active hardware
 * flavor, the registration targets and the cut paths, with the current layer drawn last so it sits
 * on top. Zoom state (zoomFactor), the scale and the parsed command lists are shared by every
 * drawing helper, so the zone must be set and Refresh called before painting shows any paths. A
 * drag-selection rectangle zooms into the selected area on mouse-up, and OnResize rescales the
 * scroll position so the view stays centred.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;
using Torriro.CutEngine.Business;

namespace Torriro.CutEngine.UI {
    /// <summary>
    /// Preview control built on DesignEditor. Drag handling here uses the inherited dragMode,
    /// startingPt, isStartDragging and isMouseDown fields.
    /// </summary>
    public class WizWMPView : DesignEditor {
        /// <summary>
        /// Shared by PaintLayers and LoadCMCData to write debug messages when painting or parsing
        /// fails.
        /// </summary>
        private static readonly Logger logger =
            new Logger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Upper bound enforced by ZoomView. ZoomView does nothing once zoomFactor already equals
        /// it.
        /// </summary>
        public const Int32 MaxZoom = 500;
        /// <summary>
        /// DoPaintLayer draws cut segments of the current layer in white when their Waypoint is
        /// below this value. ResetWaypoints sets it back to -1.
        /// </summary>
        private Int32 waypointIndex = -1;
        /// <summary>
        /// Pixel padding around the drawing. SetScale subtracts it from both sides of the available
        /// size, and the world-to-screen conversions add it once as the left and bottom inset.
        /// </summary>
        private const Int32 MARGIN = 8;

        private Color Color_Sheet = Color.White;
        /// <summary>
        /// The constructor replaces this value with the theme highlight colour.
        /// </summary>
        private Color Color_CurrentLayer = Color.RoyalBlue;
        /// <summary>
        /// Colour for cut segments on layers other than the current one.
        /// </summary>
        private Color Color_Layer = Color.Gray;
	    /// <summary>
	    /// One command list per layer index, filled by LoadCommands from zone.CmcLayers[i].Commands
	    /// and read by DoPaintLayer.
	    /// </summary>
	    private List<List<CMCCommand>> commands;
        /// <summary>
        /// Parallel to commands, built from each layer's PreviousCommands. DoPaintLayer draws these
        /// in grey beneath the current paths when the zone is not zoomed.
        /// </summary>
        private List<List<CMCCommand>> previousCommands;
        /// <summary>
        /// Draws the rubber-band rectangle during a drag and supplies ScreenPosition to ZoomView.
        /// </summary>
        private DragSelectionControl dragSelection;
        /// <summary>
        /// Holds pixels per unit (PPI), the centring offsets X and Y, and the View rectangle.
        /// SetScale recomputes all of these.
        /// </summary>
        private Scale scale;
        /// <summary>
        /// OnResize uses this, together with oldScrollPos, in place of the live scroll state while
        /// the control is minimized.
        /// </summary>
        private Size oldScrollSize;
        private Point oldScrollPos;
        /// <summary>
        /// DrawFlexZones draws nothing unless this is true.
        /// </summary>
        private Boolean hasFlexPen;
        /// <summary>
        /// Supplies sheet size, units (SPU/SPI), layers, mirror point and boundary-failure flags.
        /// PaintLayers checks it for null before any drawing helper runs.
        /// </summary>
        private Zone zone;
        private TargetingData registration;
        /// <summary>
        /// When true, PaintLayers draws only the current layer. Setting it does not repaint by
        /// itself.
        /// </summary>
        private Boolean showCurrentLayerOnly;
        /// <summary>
        /// When true, pen-up moves and cut-start markers are drawn as well as the cuts.
        /// </summary>
        private Boolean showMoves;
        private IContainer components;

        public Boolean ShowMoves {
            get {
                return showMoves;
            }

            // Changing this recomputes the scale and scroll size, raises ZoomChanged and then
            // repaints.
            set {
                showMoves = value;
                UpdateView();
                Invalidate();
            }
        }

        /// <summary>
        /// Both parsed-command lists start empty, so nothing is drawn until Refresh loads them.
        /// </summary>
        public WizWMPView() {
            InitializeComponent();
            commands = new List<List<CMCCommand>>();
            previousCommands = new List<List<CMCCommand>>();
            dragSelection = new DragSelectionControl(this);
            scale = new Scale();
            showCurrentLayerOnly = false;
            Color_CurrentLayer = ThemeSupport.CutPreviewHightlightColor;
        }

        /// <summary>
        /// Registers the control with the container so that the container disposes it.
        /// </summary>
        public WizWMPView(IContainer container)
            : this() {
            container.Add(this);
        }

        #region Properties
        public event EventHandler ZoomChanged;

        /// <summary>
        /// Raised by UpdateView and after a drag-selection zoom so that listeners can read the new
        /// ZoomFactor or PPI.
        /// </summary>
        private void OnZoomChanged() {
            if (ZoomChanged != null) { ZoomChanged(this, System.EventArgs.Empty); }
        }

        public event EventHandler OriginChanged;

        /// <summary>
        /// Raised after each arrow-key move of the zone origin.
        /// </summary>
        private void OnOriginChanged() {
            if (OriginChanged != null) {
                OriginChanged(this, System.EventArgs.Empty);
            }
        }

        public Zone Zone {
            get { return zone; }
            set { zone = value; }
        }

        public TargetingData Registration {
            get { return registration; }
            set { registration = value; }
        }

        public Int32 WaypointIndex {
            get { return waypointIndex; }
            // The setter repaints so that the white "already passed" colouring follows the new
            // index.
            set {
                waypointIndex = value;
                Invalidate();
            }
        }

        public Boolean ShowCurrentLayerOnly {
            get { return showCurrentLayerOnly; }
            set { showCurrentLayerOnly = value; }
        }

        /// <summary>
        /// Pixels per sheet unit, as last computed by SetScale.
        /// </summary>
        public Single PPI {
            get { return scale.PPI; }
        }
        #endregion

        /// <summary>
        /// Clears waypoint progress so that no cut segment is drawn in the passed colour.
        /// </summary>
        public void ResetWaypoints() {
            waypointIndex = -1;
            Invalidate();
        }

        /// <summary>
        /// Needs zone to be set, because LoadCommands locks zone.CmcLayers. Invalidate comes last
        /// so the repaint uses both the new scale and the new commands.
        /// </summary>
        public override void Refresh() {
            SetScale();
            LoadCommands();
            Invalidate();
        }

        #region Zoom/Scrolling
        /// <summary>
        /// Fits the view rectangle into the zoomed client area and picks the limiting dimension.
        /// For example, a 48×96 view in an 800×600 control at zoom 1 gives an area of 784×584.
        /// Because 48 is not greater than 96×(784/584)≈128.9, PPI = 584/96 ≈ 6.08. Then X =
        /// (784−292)/2 = 246 and Y = 0.
        /// </summary>
        private void SetScale() {
            if(zone == null) { return; }
            // A zoomed zone shows only the area up to MirrorPt. Otherwise the whole sheet is
            // shown.
            if(zone.Zoomed) {
                scale.View.Size = new SizeF(zone.MirrorPt.X, zone.MirrorPt.Y);
            } else {
                scale.View.Size = new SizeF(zone.State.SheetSize.Width, zone.State.SheetSize.Height);
            }
            
            Single view_width = scale.View.Right - scale.View.Left;
            Single view_height = scale.View.Bottom - scale.View.Top;

            // Leaves the previous PPI unchanged for an empty view, which also avoids dividing by
            // zero below.
            if(view_width <= 0 || view_height <= 0) { return; }

            // The area grows with zoomFactor, so zooming enlarges the drawing canvas instead of
            // shrinking the view. AutoScrollMinSize is set to the same zoomed size.
            Single width = (Int32)Width * zoomFactor - MARGIN * 2;
            Single height = (Int32)Height * zoomFactor - MARGIN * 2;

            // Compares the two aspect ratios. A view that is wider than the area's ratio is
            // limited by width, otherwise by height.
            if(view_width > view_height * (width / height))
                scale.PPI = width / view_width;
            else
                scale.PPI = height / view_height;

            // Splits the unused pixels evenly on both sides so the view is centred inside the
            // margins.
            scale.X = (Int32)((width - Math.Round((Double)(scale.PPI * view_width))) / 2);
            scale.Y = (Int32)((height - Math.Round((Double)(scale.PPI * view_height))) / 2);
        }

        /// <summary>
        /// Converts a command position in steps to screen pixels. Unlike WorldToScreenPt, it can
        /// mirror X and shift right-side zones. Commands from a previous cut are never mirrored.
        /// </summary>
        private PointF ScaleXY(CMCCommand cmd, Boolean previousCut) {
            // Home position converted from steps to units. Only its X value is used, in the
            // right-zone adjustment below.
            PointF origin = new PointF((float)zone.Configs.xHome / zone.SPU, -(float)(zone.Configs.yHome / zone.SPU));
            PointF point = new PointF((cmd.X) / zone.SPU, cmd.Y / zone.SPU);

            Int32 layerIdx = zone.CurrentLayerIndex;
            // Mirroring happens when the command's Back flag equals CutFromFront for the current
            // layer, meaning back-side commands on a front-cut layer or front-side commands on a
            // back-cut layer.
            Boolean reverseX = previousCut ? false : ((cmd.Back && zone.CutFromFront[layerIdx]) || (!cmd.Back && !zone.CutFromFront[layerIdx]));

            if (ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.FlexCut) {
                reverseX = false;
            }

            Single PPU = scale.PPI;

            if(reverseX) {
                // Mirrored X is measured back from MirrorPt.X, so the path is flipped about the
                // mirror line.
                point.X = (zone.MirrorPt.X - point.X - scale.View.Left) * PPU + MARGIN + scale.X;
            }
            else {
                Single width = (Single)zone.State.SheetSize.Width * zone.SPU;
                // The zone side is compared by reference with the Left singleton. A left zone
                // needs no shift. Any other side is shifted left by the board width minus the
                // sheet width plus the home X, converted from steps to pixels.
                Single leftZoneAdjust = (Object)zone.Side == (Object)Torriro.Common.Core.Types.CMC.Zone.Left.instance ? 0 : (Single)(ControllerGlobals.Spooler.BoardIni.BoardWidth - width + origin.X) / zone.SPU * PPU;
                point.X = (point.X - scale.View.Left) * PPU - leftZoneAdjust + MARGIN + scale.X;
            }
            // Mirrored paths that are not cut outside are pulled left by twice RailMin.X,
            // converted to pixels.
            if(reverseX && !zone.State.CutOutside){
                point.X -= (Single)(zone.State.RailMin.X / zone.SPU * PPU * 2);
            }

            // Flips Y, because world Y grows upward while screen Y grows downward from the bottom
            // of the zoomed canvas.
            point.Y = Height * zoomFactor - (point.Y - scale.View.Top) * PPU - MARGIN - scale.Y;

            // PaintOriginalLayers turns UseScrollPosition off so that the flattened bitmap is not
            // shifted by the current scroll.
            return UseScrollPosition ? new PointF(point.X + AutoScrollPosition.X, point.Y + AutoScrollPosition.Y) : point;
        }

        public override Single ZoomFactor {
            get { return base.ZoomFactor; }
            // Keeps the point at the centre of the client area fixed while zooming. For example,
            // going from zoom 1 to 2 with Width 821, centre (400,300) and no scroll gives a new X
            // scroll of 400×2 − (821−21)/2 = 400.
            set {
                // The equality test runs before clamping, so repeating the current zoom does
                // nothing. Values below 1 are raised to 1.
                if(value == zoomFactor) { return; }
                value = Math.Max(value, 1f);
                Single ratio = value / zoomFactor;
                Point center = new Point(ClientSize.Width / 2 - AutoScrollPosition.X, ClientSize.Height / 2 - AutoScrollPosition.Y);
                zoomFactor = value;
                // The scroll range must be enlarged before AutoScrollPosition is assigned, so that
                // the new position fits inside it.
                AutoScrollMinSize = new Size((Int32)(Width * zoomFactor), (Int32)(Height * zoomFactor));
                AutoScrollPosition = new Point((Int32)(center.X * ratio) - (Width - 21) / 2, (Int32)(center.Y * ratio) - (Height - 21) / 2);
                UpdateView();
                Invalidate();
            }
        }

        public Point GetScrollAdjustedPoint(Point input) {
            return AdjustedLocation(input);
        }

        /// <summary>
        /// Called after any change to size, zoom or ShowMoves. It keeps PPI, the scroll canvas size
        /// and ZoomChanged listeners in step.
        /// </summary>
        public void UpdateView() {
            SetScale();
            AutoScrollMinSize = new Size((Int32)(Width * zoomFactor), (Int32)(Height * zoomFactor));
            OnZoomChanged();
        }
        #endregion

        #region Rendering
        /// <summary>
        /// Renders at zoom 1 without scroll offset into a bitmap the size of the control. Returns
        /// null when the control has no area.
        /// </summary>
        public override Bitmap FlattenedBitmap {
            get {
                if(Width == 0 || Height == 0) { return null; }
                Bitmap bitmap = new Bitmap(Width, Height);
                PaintOriginalLayers(bitmap);
                return bitmap;
            }
        }

        private PointF WorldToScreenPt(PointF value) {
            return WorldToScreenPt(value, false);
        }

        /// <summary>
        /// Converts steps to pixels without mirroring. The scroll offset is applied only above zoom
        /// 1. adjScrollY negates the Y scroll, which GetSheetBounds uses for the far corner.
        /// </summary>
        private PointF WorldToScreenPt(PointF value, Boolean adjScrollY) {
            Int32 screenHeight = Framework.ToInt<Single>((Single)Height * zoomFactor);
            PointF point = new PointF(value.X / zone.SPU, value.Y / zone.SPU);

            float scrollPosX = zoomFactor > 1 ? AutoScrollPosition.X : 0;
            float scrollPosY = zoomFactor > 1 ? (adjScrollY ? -AutoScrollPosition.Y : AutoScrollPosition.Y) : 0;

            point.X = (point.X - scale.View.Left) * scale.PPI + MARGIN + scale.X + scrollPosX;
            point.Y = screenHeight - (point.Y - scale.View.Top) * scale.PPI - MARGIN - scale.Y + scrollPosY;
            return point;
        }

        public RectangleF GetSheetBounds() {
            PointF ltPt = PointF.Empty;
            PointF rbPt = PointF.Empty;
            if(zone.Zoomed) {
                ltPt = WorldToScreenPt(new PointF(0f, 0f));
                rbPt = WorldToScreenPt(new PointF(zone.MirrorPt.X * zone.SPU, zone.MirrorPt.Y * zone.SPU), true);
            } else {
                ltPt = WorldToScreenPt(new PointF(0f, 0f));
                rbPt = WorldToScreenPt(new PointF((float)zone.State.SheetSize.Width * (float)zone.SPU, (float)zone.State.SheetSize.Height * (float)zone.SPU), true);
            }
            // World (0,0) maps to the bottom-left of the sheet, so rbPt.Y is the top edge and
            // ltPt.Y − rbPt.Y is the height.
            return new RectangleF(ltPt.X, rbPt.Y, rbPt.X - ltPt.X, ltPt.Y - rbPt.Y);
        }

        /// <summary>
        /// Draws a translucent white sheet and its four edges. Each edge turns red when its Side
        /// boundary index fails: 0 is the left edge, 3 the bottom, 1 the right and 2 the top.
        /// </summary>
        private void DrawSheet(Graphics g) {
            PointF ltPt = WorldToScreenPt(new PointF(0, 0));
            PointF rbPt = WorldToScreenPt(new PointF((Single)zone.State.SheetSize.Width * zone.SPU, (Single)zone.State.SheetSize.Height * zone.SPU));

            g.SmoothingMode = SmoothingMode.AntiAlias;

            using(Brush brush = new SolidBrush(Color.FromArgb(180, Color.White))) {
                g.FillRectangle(brush, ltPt.X, rbPt.Y, rbPt.X - ltPt.X, ltPt.Y - rbPt.Y);
            }

            Pen pen = new Pen(Color_Sheet, 1.5f);
            Pen redPen = new Pen(Color.Red, 2.5f);

            g.DrawLine(zone.Configs.IsFailed(ConvertConfig.BoundaryType.Side, 0, zone.CurrentLayerIndex) ? redPen : pen, ltPt.X, ltPt.Y, ltPt.X, rbPt.Y);
            g.DrawLine(zone.Configs.IsFailed(ConvertConfig.BoundaryType.Side, 3, zone.CurrentLayerIndex) ? redPen : pen, ltPt.X, ltPt.Y, rbPt.X, ltPt.Y);
            g.DrawLine(zone.Configs.IsFailed(ConvertConfig.BoundaryType.Side, 1, zone.CurrentLayerIndex) ? redPen : pen, rbPt.X, ltPt.Y, rbPt.X, rbPt.Y);
            g.DrawLine(zone.Configs.IsFailed(ConvertConfig.BoundaryType.Side, 2, zone.CurrentLayerIndex) ? redPen : pen, ltPt.X, rbPt.Y, rbPt.X, rbPt.Y);

            pen.Dispose();
            redPen.Dispose();
        }

        /// <summary>
        /// The horizontal rail shares Side failure index 3 (bottom edge) and the vertical rail
        /// shares index 0 (left edge), so each rail turns red together with its sheet edge.
        /// </summary>
        private void DrawRails(Graphics g) {
            if(!CMCRec.UsesRails(ControllerGlobals.Spooler.HardwareFlavor)) {
                return;
            }

            g.SmoothingMode = SmoothingMode.None;

            DrawHorizontalRail(g, zone.Configs.IsFailed(ConvertConfig.BoundaryType.Side, 3, zone.CurrentLayerIndex) ? Color.Red : Color.White);
            DrawVerticalRail(g, zone.Configs.IsFailed(ConvertConfig.BoundaryType.Side, 0, zone.CurrentLayerIndex) ? Color.Red : Color.White);
            g.SmoothingMode =  SmoothingMode.AntiAlias;
        }

        /// <summary>
        /// Rail sizes are written in inches, multiplied by m for the current unit and by SPU for
        /// steps. It first draws a translucent band from X 0 to min(62, sheet width) and up to
        /// 1.375, then a darker rail body from X 1 to 61 and Y −0.875 to 0.375. Each extent is at
        /// least 5 px so it stays visible when zoomed out.
        /// </summary>
        private void DrawHorizontalRail(Graphics g, Color color) {
            float m = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            PointF p = WorldToScreenPt(new PointF(0f, 0f));
            PointF d = WorldToScreenPt(new PointF(Math.Min(62f, zone.State.SheetSize.Width) * m * zone.SPU, 1.375f * m * zone.SPU));

            using (Brush brush = new SolidBrush(Color.FromArgb(96, color))) {
                g.FillRectangle(brush, p.X, d.Y, Math.Max(d.X - p.X, 5f), Math.Max(p.Y - d.Y, 5f));
            }

            p = WorldToScreenPt(new PointF(1f * m * zone.SPU, -0.875f * m * zone.SPU));
            d = WorldToScreenPt(new PointF(61f * m * zone.SPU, 0.375f * m * zone.SPU));
            using (Brush brush = new SolidBrush(ColorUtil.Lighten(color, -35))) {
                g.FillRectangle(brush, p.X, d.Y, Math.Max(d.X - p.X, 5f), Math.Max(p.Y - d.Y, 5f));
            }

            g.DrawRectangle(Pens.Gray, p.X, d.Y, Math.Max(d.X - p.X, 5), Math.Max(p.Y - d.Y, 5));
        }

        /// <summary>
        /// Mirror of DrawHorizontalRail along the left edge. The band runs from Y 1.375 to
        /// min(41.5, sheet height) and the body from Y 3.25 to 40.5, both scaled by m and SPU.
        /// </summary>
        private void DrawVerticalRail(Graphics g, Color color) {
            float m = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            PointF p = WorldToScreenPt(new PointF(0f, 1.375f * m * zone.SPU));
            PointF d = WorldToScreenPt(new PointF(1.375f * m * zone.SPU, Math.Min(41.5f, zone.State.SheetSize.Height) * m * zone.SPU));

            using (Brush brush = new SolidBrush(Color.FromArgb(96, color))) {
                g.FillRectangle(brush, p.X, d.Y, Math.Max(d.X - p.X, 5f), Math.Max(p.Y - d.Y, 5f));
            }

            p = WorldToScreenPt(new PointF(-0.875f * m * zone.SPU, 3.25f * m * zone.SPU));
            d = WorldToScreenPt(new PointF(0.375f * m * zone.SPU, 40.5f * m * zone.SPU));

            using (Brush brush = new SolidBrush(ColorUtil.Lighten(color, -35))) {
                g.FillRectangle(brush, p.X, d.Y, Math.Max(d.X - p.X, 5f), Math.Max(p.Y - d.Y, 5f));
            }
            g.DrawRectangle(Pens.Gray, p.X, d.Y, Math.Max(d.X - p.X, 5), Math.Max(p.Y - d.Y, 5));
        }

        /// <summary>
        /// Marks the strip along the left edge that is PenExcludeLeftDistance wide, at full sheet
        /// height, using SPI instead of SPU. It skips right zones and returns when the width is
        /// zero or negative.
        /// </summary>
        private void DrawFlexZones(Graphics g) {
            if(!hasFlexPen || zone == null || zone.State.IsRightZone) { return; }
            float flexStripSize = (float)ControllerGlobals.Spooler.BoardIni.PenExcludeLeftDistance * zone.SPI;
            if(flexStripSize <= 0) {
                return;
            }

            PointF ltPt = WorldToScreenPt(new PointF(0f, 0f));
            PointF rbPt = WorldToScreenPt(new PointF(flexStripSize, zone.State.SheetSize.Height * zone.SPI));
            Color color = zone.Configs.IsFailed(ConvertConfig.BoundaryType.FlexCutCut, 0, zone.CurrentLayerIndex) ? Color.Red : Color.White;
            using(Brush brush = new SolidBrush(Color.FromArgb(96, color))) {
                g.FillRectangle(brush, ltPt.X, rbPt.Y, Math.Max(rbPt.X - ltPt.X, 5), Math.Max(ltPt.Y - rbPt.Y, 5));
            }
        }
        /// <summary>
        /// Horizontal clamps are checked against Bar boundaries and vertical clamps against Clamp
        /// boundaries, each by array index. A failed clamp is drawn in red and labelled with its
        /// ClampNumber. A Main boundary failure adds a red 0.875-unit square at the sheet origin.
        /// </summary>
        private void DrawClamps(Graphics g) {
            if(ControllerGlobals.Spooler.Clamps == null) { return; }
            ButtonClampSetup bcs = ControllerGlobals.Spooler.Clamps;

            Single width = bcs.ClampWidth;
            Single height = bcs.ClampHeight;
            Single exWidth = bcs.HeadExclusion + bcs.Padding;

            for(Int32 i = 0; i < bcs.HorizontalClamps.Length; ++i) {
                Boolean failureCondition = zone.Configs.IsFailed(ConvertConfig.BoundaryType.Bar, i, zone.CurrentLayerIndex);
                Int32? clampNumber = failureCondition ? bcs.ClampNumber(ConvertConfig.BoundaryType.Bar, i) : (Int32?)null;
                DrawHorzClamp(g, bcs.HorizontalClamps[i], width, height, exWidth, failureCondition ? Color.Red : Color.White, clampNumber);
            }
            for(Int32 i = 0; i < bcs.VerticalClamps.Length; ++i) {
                Boolean failureCondition = zone.Configs.IsFailed(ConvertConfig.BoundaryType.Clamp, i, zone.CurrentLayerIndex);
                Int32? clampNumber = failureCondition ? bcs.ClampNumber(ConvertConfig.BoundaryType.Clamp, i) : (Int32?)null;
                DrawVertClamp(g, bcs.VerticalClamps[i], width, height, exWidth, failureCondition ? Color.Red : Color.White, clampNumber);
            }

            if(zone.Configs.IsFailed(ConvertConfig.BoundaryType.Main, 0, zone.CurrentLayerIndex)) {
                PointF ltPt = WorldToScreenPt(new PointF(0f, 0f));
                PointF rbPt = WorldToScreenPt(new PointF(0.875f * zone.SPI, 0.875f * zone.SPI));
                using(Brush brush = new SolidBrush(Color.FromArgb(96, Color.Red))) {
                    g.FillRectangle(brush, ltPt.X, rbPt.Y, Math.Max(rbPt.X - ltPt.X, 5), Math.Max(ltPt.Y - rbPt.Y, 5));
                }
            }
        }

        /// <summary>
        /// x is the clamp's X position. The method draws a t-bolt circle below the sheet, then a
        /// translucent exclusion rectangle widened by ex on each side, then the rounded clamp body
        /// from Y −w to h − w. The label is drawn only when number is set.
        /// </summary>
        private void DrawHorzClamp(Graphics g, float x, float w, float h, float ex, Color color, Int32? number) {
            float hW = w / 2;
            float adj_3_4 = 0.5625f * zone.SPU; //T-Bolt head: (3/4)/2 + 3/16
            float adj_pad = 0.215f * zone.SPU; //Extra to move the t-bolt head so it is inline with the pad

            // draw t-bolt
            PointF ltPt = WorldToScreenPt(new PointF(x - adj_3_4, (adj_3_4 - hW - adj_pad)));
            PointF rbPt = WorldToScreenPt(new PointF(x + adj_3_4, (-hW - adj_3_4 - adj_pad)));

            using(Brush brush = new SolidBrush(this.BackColor.Lighten(-20))) {
                g.FillEllipse(brush, new RectangleF(ltPt.X, rbPt.Y, rbPt.X - ltPt.X, ltPt.Y - rbPt.Y));
            }
            using(Pen pen = new Pen(Color.DimGray, 2)) {
                g.DrawEllipse(pen, new RectangleF(ltPt.X, rbPt.Y, rbPt.X - ltPt.X, ltPt.Y - rbPt.Y));
            }

            g.DrawEllipse(Pens.Silver, new RectangleF(ltPt.X, rbPt.Y, rbPt.X - ltPt.X, ltPt.Y - rbPt.Y));


            // Exclusion area: X from x−hW−ex to x+hW+ex, Y from −hW to ex+(h−w).
            ltPt = WorldToScreenPt(new PointF(x - hW - ex, -hW));
            rbPt = WorldToScreenPt(new PointF(x + hW + ex, ex + (h - w)));

            using(Brush brush = new SolidBrush(Color.FromArgb(96, color))) {
                g.FillRectangle(brush, ltPt.X, rbPt.Y, Math.Max(rbPt.X - ltPt.X, 5), Math.Max(ltPt.Y - rbPt.Y, 5));
            }

            ltPt = WorldToScreenPt(new PointF(x - hW, -w));
            rbPt = WorldToScreenPt(new PointF(x + hW, h - w));

            // lPaddingAdj insets the bottom curve by 10% of the body height. tPaddingAdj is half
            // the body width, so each end arc peaks at the body's centre line.
            float lPaddingAdj = .1f * (ltPt.Y - rbPt.Y);
            float tPaddingAdj = (rbPt.X - ltPt.X) / 2;

            using(GraphicsPath clampPath = new GraphicsPath()) {
                // Start at {bottom, inside edge}
                RenderUtil.AddPathArc(new PointF(ltPt.X, rbPt.Y + lPaddingAdj), new PointF(ltPt.X + tPaddingAdj, rbPt.Y), new PointF(rbPt.X, rbPt.Y + lPaddingAdj), clampPath);
                clampPath.AddLine(new PointF(rbPt.X, rbPt.Y + lPaddingAdj), new PointF(rbPt.X, ltPt.Y - tPaddingAdj));
                RenderUtil.AddPathArc(new PointF(rbPt.X, ltPt.Y - tPaddingAdj), new PointF(ltPt.X + tPaddingAdj, ltPt.Y), new PointF(ltPt.X, ltPt.Y - tPaddingAdj), clampPath);
                clampPath.AddLine(new PointF(ltPt.X, ltPt.Y - tPaddingAdj), new PointF(ltPt.X, rbPt.Y + lPaddingAdj));
                clampPath.CloseFigure();

                // Draw clamp
                using(Brush brush = new SolidBrush(color.Lighten(-35))) {
                    g.FillPath(brush, clampPath);
                }
                g.DrawPath(Pens.Gray, clampPath);
            }

            // Draw Label
            if(number == null) { return; }
            using(Font font = new Font(Font.FontFamily, 12f, FontStyle.Bold)) {
                String output = number.Value.ToString();
                Size textSize = output.MeasureString(font);
                // The label sits left of the exclusion area at sheet Y 0. Moving left by the text
                // width minus 4 puts the text's right edge 4 px past that corner.
                ltPt = WorldToScreenPt(new PointF(x - hW - ex, 0f));
                ltPt.X -= textSize.Width - 4;
                ltPt.Y -= textSize.Height;

                using(Brush b = new SolidBrush(Color.FromArgb(212, color))) {
                    g.DrawString(output, font, b, ltPt);
                }
            }
        }

        /// <summary>
        /// Same drawing as DrawHorzClamp with the axes swapped. y is the clamp's position along the
        /// left edge, and the t-bolt sits left of the sheet.
        /// </summary>
        private void DrawVertClamp(Graphics g, float y, float w, float h, float ex, Color color, Int32? number) {
            float hW = w / 2;
            float adj_3_4 = 0.5625f * zone.SPU;
            float adj_pad = 0.215f * zone.SPU;

            // draw t-bolt
            PointF ltPt = WorldToScreenPt(new PointF((-adj_3_4 - hW - adj_pad), (y - adj_3_4)));
            PointF rbPt = WorldToScreenPt(new PointF((adj_3_4 - hW - adj_pad), (y + adj_3_4)));

            using(Brush brush = new SolidBrush(this.BackColor.Lighten(-20))) {
                g.FillEllipse(brush, new RectangleF(ltPt.X, rbPt.Y, rbPt.X - ltPt.X, ltPt.Y - rbPt.Y));
            }
            using(Pen pen = new Pen(Color.DimGray, 2)) {
                g.DrawEllipse(pen, new RectangleF(ltPt.X, rbPt.Y, rbPt.X - ltPt.X, ltPt.Y - rbPt.Y));
            }
            g.DrawEllipse(Pens.Silver, new RectangleF(ltPt.X, rbPt.Y, rbPt.X - ltPt.X, ltPt.Y - rbPt.Y));

            // draw clamp
            ltPt = WorldToScreenPt(new PointF(-hW, y - hW - ex));
            rbPt = WorldToScreenPt(new PointF(ex + (h - w), y + hW + ex));

            using(Brush brush = new SolidBrush(Color.FromArgb(96, color))) {
                g.FillRectangle(brush, ltPt.X, rbPt.Y, Math.Max(rbPt.X - ltPt.X, 5), Math.Max(ltPt.Y - rbPt.Y, 5));
            }

            ltPt = WorldToScreenPt(new PointF(-w, y - hW));
            rbPt = WorldToScreenPt(new PointF(h - w, y + hW));

            // The axes are swapped relative to DrawHorzClamp: the 10% inset uses the body width
            // and the arc offset is half the body height.
            float lPaddingAdj = .1f * (rbPt.X - ltPt.X);
            float tPaddingAdj = (ltPt.Y - rbPt.Y) / 2;

            // Create clamp
            using(GraphicsPath clampPath = new GraphicsPath()) {
                // Start at {bottom, inside edge}
                RenderUtil.AddPathArc(new PointF(rbPt.X - lPaddingAdj, ltPt.Y), new PointF(rbPt.X, ltPt.Y - tPaddingAdj), new PointF(rbPt.X - lPaddingAdj, rbPt.Y), clampPath);
                clampPath.AddLine(new PointF(rbPt.X - lPaddingAdj, rbPt.Y), new PointF(ltPt.X + tPaddingAdj, rbPt.Y));
                RenderUtil.AddPathArc(new PointF(ltPt.X + tPaddingAdj, rbPt.Y), new PointF(ltPt.X, ltPt.Y - tPaddingAdj), new PointF(ltPt.X + tPaddingAdj, ltPt.Y), clampPath);
                clampPath.AddLine(new PointF(ltPt.X + tPaddingAdj, ltPt.Y), new PointF(rbPt.X - lPaddingAdj, ltPt.Y));
                clampPath.CloseFigure();

                // Draw clamp
                using(Brush brush = new SolidBrush(color.Lighten(-35))) {
                    g.FillPath(brush, clampPath);
                }
                g.DrawPath(Pens.Gray, clampPath);
            }

            // Draw label
            if(number == null) { return; }
            using(Font font = new Font(Font.FontFamily, 12f, FontStyle.Bold)) {
                var output = number.Value.ToString();
                Size textSize = output.MeasureString(font);
                // The label is placed at screen X for sheet X 0, at the lower edge of the
                // exclusion area.
                ltPt = WorldToScreenPt(new PointF(0f, y - hW - ex));

                using(Brush b = new SolidBrush(Color.FromArgb(212, color))) {
                    g.DrawString(output, font, b, ltPt);
                }
            }
        }

        /// <summary>
        /// Target coordinates are in units and are converted with SPI. Each target is a red 7 px
        /// square drawn around its screen point.
        /// </summary>
        private void DrawRegistration(Graphics g) {
            if(registration == null) { return; }

            PointF pt;

            pt = WorldToScreenPt(new PointF(registration.Target1.X * zone.SPI, registration.Target1.Y * zone.SPI));
            g.FillRectangle(Brushes.Red, pt.X - 4, pt.Y - 4, 7, 7);
            g.DrawRectangle(Pens.DimGray, pt.X - 4, pt.Y - 4, 7, 7);

            pt = WorldToScreenPt(new PointF(registration.Target2.X * zone.SPI, registration.Target2.Y * zone.SPI));
            g.FillRectangle(Brushes.Red, pt.X - 4, pt.Y - 4, 7, 7);
            g.DrawRectangle(Pens.DimGray, pt.X - 4, pt.Y - 4, 7, 7);
        }    

        private void DrawSelectionRect(Graphics g) {
            // Draws only in Selection mode, and only after OnMouseMove has passed the 5-pixel drag
            // threshold.
            if(dragMode != DragSelectionMode.Selection || !isStartDragging) { return; }
            PointF ltPt = startingPt;
            // AutoScrollPosition is zero or negative, so subtracting it moves client coordinates
            // onto the scrolled canvas.
            ltPt.X -= AutoScrollPosition.X;
            ltPt.Y -= AutoScrollPosition.Y;
            PointF rbPt = ((Control)dragSelection.Container).PointToClient(System.Windows.Forms.Cursor.Position);
            rbPt.X -= AutoScrollPosition.X;
            rbPt.Y -= AutoScrollPosition.Y;
            dragSelection.SetPositionFromPoints(ltPt, rbPt);

            dragSelection.Paint(g);

        }

        /// <summary>
        /// Paints in this order: background, sheet, then rails, flex strip or clamps depending on
        /// hardware flavor, registration targets, and finally layers. Any exception is logged at
        /// debug level, leaving a partly drawn frame.
        /// </summary>
        public void PaintLayers(Graphics g) {
            if(Width == 0 || Height == 0) { return; }
            try {
                g.Clear(BackColor);
                // Nothing beyond the background is drawn without a zone, an index other than −1,
                // and at least one layer.
                if(zone != null && zone.CurrentLayerIndex != -1 && zone.LayerCount > 0) {
                    DrawSheet(g);
                    if(CMCRec.UsesRails(ControllerGlobals.Spooler.HardwareFlavor)) {
                        DrawRails(g);
                    }
                    else if(ControllerGlobals.Spooler.HardwareFlavor == WizHardwareFlavor.FlexCut) {
                        DrawFlexZones(g);
                    }
                    else {
                        DrawClamps(g);
                    }
                    DrawRegistration(g);

                    if(!showCurrentLayerOnly) {
                        // The current layer is index CurrentLayerIndex − 1, and both loops skip
                        // it. For example, with CurrentLayerIndex 2 and four layers, layers 0, 2
                        // and 3 are drawn first and layer 1 last, on top.
                        for(Int32 i = 0; i < zone.CurrentLayerIndex - 1; ++i) {
                            DoPaintLayer(g, i);
                        }
                        for(Int32 i = zone.CurrentLayerIndex; i < zone.LayerCount; ++i) {
                            DoPaintLayer(g, i);
                        }
                    }

                    // With CurrentLayerIndex 0 this passes −1, which DoPaintLayer ignores.
                    DoPaintLayer(g, zone.CurrentLayerIndex - 1);
                }
            } catch(Exception e) {
                logger.Debug("WizWMPView.PaintLayers: " + e.Message);
            }
        }

        private void DoPaintLayer(Graphics g, Int32 layer) {
            // Ignores out-of-range layers and layers that have not been parsed yet.
            if(zone.CmcLayers.Count == 0 || layer < 0 || layer >= zone.CmcLayers.Count) { return; }
            if(commands[layer].Count == 0) { return; }

            // first command that cuts
            Int32 firstCut = -1;
            // The search starts at 1 because command 0 only sets the starting point. If every
            // command is pen-up, firstCut stays −1 and all moves are drawn green.
            for(Int32 i = 1; i < commands[layer].Count; ++i) {
                if(!commands[layer][i].PU) {
                    firstCut = i;
                    break;
                }
            }

            Pen pen = new Pen(Color.Black);
            Brush brush = new SolidBrush(Color.Blue);
            Int32 cutNumber = 0;
            // Cut-start markers are half-sized at 0.015 units, but never less than 1 pixel.
            Single markSize = 0.015f * scale.PPI;
            if(markSize < 1) {
                markSize = 1;
            }
            PointF lastPt = PointF.Empty;
            PointF pt = PointF.Empty;
            Boolean penUp;

            // The previous cut is drawn in grey underneath, unmirrored, and only when the zone is
            // not zoomed.
            if(previousCommands[layer].Count > 0 && !zone.Zoomed) {
                lastPt = ScaleXY(previousCommands[layer][0], true);
                pen.Color = Color.FromArgb(160, 160, 160);
                for(Int32 i = 1; i < previousCommands[layer].Count; ++i) {
                    pt = ScaleXY(previousCommands[layer][i], true);
                    if((lastPt.X != pt.X || lastPt.Y != pt.Y) && !previousCommands[layer][i].PU) {
                        g.DrawLine(pen, lastPt.X, lastPt.Y, pt.X, pt.Y);
                    }
                    lastPt = pt;
                }
            }

            lastPt = ScaleXY(commands[layer][0], false);
            // Starting as pen-up means the first pen-down command is treated as the start of a
            // cut. penUp is only updated while showMoves is on.
            penUp = true;
            for(Int32 i = 1; i < commands[layer].Count; ++i) {
                CMCCommand cmd = commands[layer][i];
                pt = ScaleXY(cmd, false);

                // On each pen-up to pen-down transition, a blue square is drawn around the point
                // where the cut begins. On the current layer the cut is also numbered from 1.
                if(cmd.PU != penUp && showMoves) {
                    penUp = cmd.PU;
                    if(!penUp) {
                        // mark the start of a cut
                        pen.Color = Color.Blue;
                        g.DrawLine(pen, lastPt.X - markSize, lastPt.Y - markSize, lastPt.X + markSize, lastPt.Y - markSize);
                        g.DrawLine(pen, lastPt.X + markSize, lastPt.Y - markSize, lastPt.X + markSize, lastPt.Y + markSize);
                        g.DrawLine(pen, lastPt.X + markSize, lastPt.Y + markSize, lastPt.X - markSize, lastPt.Y + markSize);
                        g.DrawLine(pen, lastPt.X - markSize, lastPt.Y + markSize, lastPt.X - markSize, lastPt.Y - markSize);
                        if(layer == zone.CurrentLayerIndex - 1) {
                            cutNumber++;
                            g.DrawString(cutNumber.ToString(), Font, brush, lastPt);
                        }
                    }
                }

                // Moves before the first cut are yellow and later moves green. Cuts on the current
                // layer, or in a single-layer zone, are white once their waypoint is below
                // waypointIndex and highlighted otherwise. Other layers are gray.
                if(cmd.PU) {
                    pen.Color = i < firstCut ? Color.Yellow : Color.Green;
                }
                else if(layer == zone.CurrentLayerIndex - 1 || zone.LayerCount == 1) {
                    pen.Color = cmd.Waypoint < waypointIndex ? Color.White : Color_CurrentLayer;
                }
                else {
                    pen.Color = Color_Layer;
                }

                // Zero-length segments are skipped, and pen-up moves are drawn only when showMoves
                // is on.
                if((lastPt.X != pt.X || lastPt.Y != pt.Y) && (!cmd.PU || showMoves)) {
                    g.DrawLine(pen, lastPt.X, lastPt.Y, pt.X, pt.Y);
                }
                lastPt = pt;
            }

            brush.Dispose();
            pen.Dispose();
        }
        #endregion

        #region WMP Data
        /// <summary>
        /// Locks zone.CmcLayers while reading. It adds one empty pair of lists per layer before
        /// parsing, and stops after adding the pair at the first index with no CmcLayers entry.
        /// DoPaintLayer's range check skips any such layer.
        /// </summary>
        private void LoadCommands() {
            lock(zone.CmcLayers) {
                commands.Clear();
                previousCommands.Clear();
                for(Int32 i = 0; i < zone.LayerCount; i++) {
                    commands.Add(new List<CMCCommand>());
                    previousCommands.Add(new List<CMCCommand>());
                    if(zone.CmcLayers.Count <= i) {
                        return;
                    }
                    LoadCMCData(zone.CmcLayers[i].Commands, commands[i]);
                    LoadCMCData(zone.CmcLayers[i].PreviousCommands, previousCommands[i]);
                }
            }
        }

        /// <summary>
        /// Turns command text lines into CMCCommand points using a small state machine. OR sets an
        /// offset applied only to UPOS/POS. BC/FC set the back flag and #EO sets eo. !PU/#PU raise
        /// the pen, and !PD/#PD/#PT lower it. Absolute moves use the current pen state. Lines
        /// starting with "MP" and unknown commands add nothing. Only IOException is caught, so
        /// number-format errors reach the caller.
        /// </summary>
        private Boolean LoadCMCData(List<String> lines, List<CMCCommand> commands) {
            Int32 x0 = 0;
            Int32 y0 = 0;
            Int32 x = 0;
            Int32 y = 0;
            Int32 eo = 0;
            Boolean back = true;
            Boolean pu = false;

            try {
                String[] tokens;
                foreach(String l in lines) {
                    if(!l.StartsWith("MP")) {
                        // Tokens are split on space, comma and semicolon. OR, BC, FC and #EO must
                        // match the whole first token, while the rest are matched by prefix.
                        tokens = l.Split(" ,;".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        if(tokens[0] == "OR") {
                            x0 = Int32.Parse(tokens[1]);
                            y0 = Int32.Parse(tokens[2]);
                        }
                        else if(tokens[0] == "BC") {
                            back = true;
                        }
                        else if(tokens[0] == "FC") {
                            back = false;
                        }
                        else if(tokens[0] == "#EO") {
                            eo = Int32.Parse(tokens[1]);
                        }
                        else if(l.StartsWith("UPOS")) {
                            // UPOS always adds a pen-up point and POS a pen-down point, whatever
                            // the current pen state, both shifted by the OR offset.
                            x = Int32.Parse(tokens[1]);
                            y = Int32.Parse(tokens[2]);
                            commands.Add(new CMCCommand(true, x + x0, y + y0, back, eo));
                        }
                        else if(l.StartsWith("POS")) {
                            x = Int32.Parse(tokens[1]);
                            y = Int32.Parse(tokens[2]);
                            commands.Add(new CMCCommand(false, x + x0, y + y0, back, eo));
                        }
                        else if(l.StartsWith("!PU")) {
                            pu = true;
                        }
                        else if(l.StartsWith("!PD")) {
                            pu = false;
                        }
                        else if(l.StartsWith("#PU")) {
                            pu = true;
                        }
                        else if(l.StartsWith("#PD")) {
                            pu = false;
                        }
                        else if(l.StartsWith("#PT")) {
                            // Laser is ON - tack point
                            pu = false;
                        }
                        else if(l.StartsWith("!PA")) {
                            // Two tokens means the first coordinate is attached to the command, as
                            // in "!PA100,200". Splitting again on 'A', ',' and ';' yields "!P",
                            // "100", "200", so the indexes below still hold.
                            if(tokens.Length == 2) {
                                tokens = l.Split("A,;".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            }
                            x = Int32.Parse(tokens[1]);
                            y = Int32.Parse(tokens[2]);
                            commands.Add(new CMCCommand(pu, x, y, back, eo));
                        }
                        else if(l.StartsWith("!AA")) {
                            // "!AA" takes a centre and an angle in degrees and sweeps an arc from
                            // the current point (x, y). With three tokens, as in "!AA10,20,90",
                            // splitting again yields "!", "10", "20", "90".
                            if(tokens.Length == 3) {
                                tokens = l.Split("A,;".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            }
                            //Parse parameters
                            Int32 cx = Int32.Parse(tokens[1]);
                            Int32 cy = Int32.Parse(tokens[2]);
                            Int32 ang = Int32.Parse(tokens[3]);

                            Double dir = Math.Atan2(y - cy, x - cx);
                            Double ra = MathUtil.Hypot(x - cx, y - cy);

                            // One segment is made per 8 degrees, plus one. For a 90 degree arc
                            // that gives 90/8 + 1 = 12 points, and the loop adds i = 1 to 12,
                            // so the last point lands at the full angle.
                            Int32 points = Math.Abs(ang) / 8 + 1;
                            for(Int32 i = 1; i <= points; ++i) {
                                // Each step adds ang/points degrees. Casting to Int32 truncates
                                // toward zero, and x and y keep the arc's end so the next move
                                // continues from it.
                                Double aa = dir + i * ang * Math.PI / (180 * points);

                                x = ((Int32)(ra * Math.Cos(aa))) + cx;
                                y = ((Int32)(ra * Math.Sin(aa))) + cy;
                                commands.Add(new CMCCommand(pu, x, y, back, eo));
                            }
                        } else if(l.StartsWith("#MA")) {
                            // Same re-split rule as "!AA", for "#MA" moves to an absolute point.
                            if(tokens.Length == 3) {
                                tokens = l.Split("A,;".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            }
                            x = Int32.Parse(tokens[1]);
                            y = Int32.Parse(tokens[2]);
                            commands.Add(new CMCCommand(pu, x, y, back, eo));
                        }
                        else if(l.StartsWith("#PA")) {
                            if(tokens.Length == 2) {
                                tokens = l.Split("A,;".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            }
                            x = Int32.Parse(tokens[1]);
                            y = Int32.Parse(tokens[2]);
                            commands.Add(new CMCCommand(pu, x, y, back, eo));
                        }
                        else if(l.StartsWith("#AA")) {
                            // Five tokens means the centre is attached to the command, as in
                            // "#AA10,20,90,30,40". Re-splitting yields "#", "10", "20", "90",
                            // "30", "40".
                            if(tokens.Length == 5) {
                                tokens = l.Split("A,;".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            }
                            //Parse parameters
                            Int32 cx = Int32.Parse(tokens[1]);
                            Int32 cy = Int32.Parse(tokens[2]);
                            Int32 ang = Int32.Parse(tokens[3]);

                            Double dir = Math.Atan2(y - cy, x - cx);
                            Double ra = MathUtil.Hypot(x - cx, y - cy);

                            // Uses one point per 2 degrees. The loop stops before the full sweep,
                            // and the explicit end point from tokens 4 and 5 replaces it. For 90
                            // degrees there are 46 points, intermediates at i = 1 to 45 about 1.96
                            // degrees apart, and the last one at about 88 degrees.
                            Int32 points = Math.Abs(ang) / 2 + 1;
                            for(Int32 i = 1; i < points; ++i) {
                                Double aa = dir + i * ang * Math.PI / (180 * points);

                                x = ((Int32)(ra * Math.Cos(aa))) + cx;
                                y = ((Int32)(ra * Math.Sin(aa))) + cy;
                                commands.Add(new CMCCommand(pu, x, y, back, eo));
                            }

                            // The arc finishes exactly at the given end point, even where the
                            // computed sweep would land elsewhere.
                            x = Int32.Parse(tokens[4]);
                            y = Int32.Parse(tokens[5]);
                            commands.Add(new CMCCommand(pu, x, y, back, eo));
                        }
                    }
                }
            }
            catch(IOException) {
                logger.Debug("LoadWMPData: IOException");
                return false;
            }

            return true;
        }

        #endregion

        #region Original Paint Functions

        /// <summary>
        /// Temporarily sets zoom to 1 and turns off scroll offsets so the bitmap shows the whole
        /// view at the control's own size. It then restores the zoom and recomputes the scale for
        /// on-screen painting.
        /// </summary>
        private void PaintOriginalLayers(Bitmap bitmap) {
            Graphics g = Graphics.FromImage(bitmap);
            Single temp = zoomFactor;
            zoomFactor = 1;
            SetScale();
            UseScrollPosition = false;
            PaintLayers(g);
            UseScrollPosition = true;
            zoomFactor = temp;
            SetScale();
            g.Dispose();
        }
        #endregion

        #region OnPaint
        protected override void OnPaint(PaintEventArgs e) {
            // Exceptions while painting are swallowed, so a failed frame leaves only what was
            // drawn before the failure.
            try { RenderView(e.Graphics); } catch (Exception) { }
        }

        private void RenderView(Graphics g) {
            if(g == null) { return; }

            PaintLayers(g);
            // The selection rectangle is drawn after the layers so it stays visible on top of
            // them.
            DrawSelectionRect(g);
        }

        #endregion

        #region OnResize
        protected override void OnResize(EventArgs eventargs) {
            // While minimized, the stored oldScrollSize and oldScrollPos are used instead of the
            // live scroll values. They are reassigned only to themselves below.
            Size lastScrollSize = IsMinimized ? oldScrollSize : AutoScrollMinSize;
            Point lastScrollPoint = IsMinimized ? oldScrollPos : AutoScrollPosition;

            UpdateView();

            if(IsMinimized) {
                oldScrollSize = lastScrollSize;
                oldScrollPos = lastScrollPoint;
            }

            // These are the ratios of the new canvas size to the old one. For example, a width
            // going from 800 to 1600 gives xDiff 2, which doubles the scroll X so the same content
            // stays centred.
            Single xDiff = (Single)AutoScrollMinSize.Width / (Single)lastScrollSize.Width;
            Single yDiff = (Single)AutoScrollMinSize.Height / (Single)lastScrollSize.Height;
            
            // Converts the client centre into canvas coordinates under the old scroll.
            Point cornerLoc = new Point(ClientSize.Width / 2 - lastScrollPoint.X, ClientSize.Height / 2 - lastScrollPoint.Y);
            AutoScrollPosition = new Point((Int32)((cornerLoc.X - (Width - 21) / 2) * xDiff), (Int32)((cornerLoc.Y - (Height - 21) / 2) * yDiff));
            AutoScroll = true;

            base.OnResize(eventargs);

            Invalidate();
        }
       #endregion

        #region OnMouseWheel
        protected override void OnMouseWheel(MouseEventArgs e) {
            base.OnMouseWheel(e);
            // After the base handling, the scale and scroll size are recomputed so that any zoom
            // change there is reflected.
            UpdateView();
            Invalidate();
        }
        #endregion

        #region OnMouse Handlers
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            // Taking focus lets OnKeyDown receive arrow keys after a click.
            if(CanFocus) {
                Focus();
            }

            if(dragMode == DragSelectionMode.None) { return; }
            
            // A drag counts as started only once OnMouseMove sees at least 5 pixels of movement
            // from this point.
            startingPt = e.Location;
            isStartDragging = false;
            isMouseDown = true;
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if(dragMode == DragSelectionMode.None || startingPt.IsEmpty) { return; }

            // The 5-pixel threshold keeps a plain click from being treated as a drag selection.
            Boolean moved = (Math.Abs(e.Location.X - startingPt.X) >= 5 || Math.Abs(e.Location.Y - startingPt.Y) >= 5);

            if(isMouseDown && !isStartDragging && moved) {
                isStartDragging = true;
            }
            controlPt = e.Location;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            if(dragMode == DragSelectionMode.None) { return; }
            // if you have been dragging then process
            if(isMouseDown && isStartDragging && dragMode == DragSelectionMode.Selection) {
                ZoomView();
                OnZoomChanged();
            }
            dragMode = DragSelectionMode.None;
            isStartDragging = false;
            isMouseDown = false;
            Invalidate();
        }
        #endregion

        #region Processing Helpers
        /// <summary>
        /// Takes the selection, matches it to the client aspect ratio and converts it to zoom-1
        /// canvas coordinates. The new zoom is the largest that fits it. For example, with an
        /// 821×621 control and a 200×150 selection at zoom 1, maxZoom = min(800/200, 600/150) = 4.
        /// </summary>
        private void ZoomView() {
            if(zoomFactor == MaxZoom) return;

            RectangleF r = AdjustRectForAR(dragSelection.ScreenPosition);
            r.Width /= ZoomFactor;
            r.Height /= ZoomFactor;
            r.X = r.X / ZoomFactor;
            r.Y = r.Y / ZoomFactor;

            Single maxZoom = (Single)Math.Min((Width - 21) / r.Width, (Height - 21) / r.Height);
            ZoomFactor = Math.Min(maxZoom, MaxZoom);

            if(maxZoom > MaxZoom) {
                // When the fit would pass MaxZoom, the rectangle is grown about its centre so that
                // scrolling still centres the selected area.
                r = EnlargeRect(r, maxZoom / MaxZoom);
            }
     
            ScrollView(new Point((Int32)(r.X * zoomFactor), (Int32)(r.Y * zoomFactor)));
            UpdateView();
            dragMode = DragSelectionMode.None;
        }

        /// <summary>
        /// Widens or heightens the rectangle about its centre to match the client aspect ratio. For
        /// example, with ar = 800/600 ≈ 1.333, a 100×100 rectangle becomes 133.3 wide and its X
        /// moves 16.7 left.
        /// </summary>
        private RectangleF AdjustRectForAR(RectangleF rect) {
            Single ar = (Single)(Width - 21) / (Single)(Height - 21);
            Single width;
            Single height;
            if(rect.Width / rect.Height < ar) {
                width = rect.Height * ar;
                return new RectangleF(rect.X + (rect.Width - width) / 2, rect.Y, width, rect.Height);
            }
            else {
                height = rect.Width / ar;
                return new RectangleF(rect.X, rect.Y + (rect.Height - height) / 2, rect.Width, height);
            }
        }

        /// <summary>
        /// Scales a rectangle about its centre. For example, 100×75 with factor 2 becomes 200×150,
        /// with X moved 50 left and Y moved 37.5 up.
        /// </summary>
        private RectangleF EnlargeRect(RectangleF rect, Single factor) {
            RectangleF result = new RectangleF(rect.Location, rect.Size);
            SizeF tempSize = new SizeF(result.Width, result.Height);
            result.Width *= factor;
            result.Height *= factor;
            result.X -= (result.Width - tempSize.Width) / 2;
            result.Y -= (result.Height - tempSize.Height) / 2;
            return result;
        }
        #endregion

        #region Keys Event Handlers
        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);

            // Without a zone only Escape is handled, because every arrow-key branch dereferences
            // zone.
            if(zone == null && e.KeyCode != Keys.Escape) { return; }
            Single spu = zone != null ? zone.SPU : 0;
            Single xKeyMove = 0;
            Single yKeyMove = 0;

            // Step sizes in the current unit: inches move 1 or 0.25, centimetres 2 or 0.5, and any
            // other unit 20 or 5. The arrow-key handlers multiply these by SPU to get steps.
            switch(CoreGlobals.CurrentUnitOfMeasureIndex) {
                case CoreGlobals.INDEX_INCHES: {
                    xKeyMove = 1;
                    yKeyMove = 0.25f;
                    break;
                }
                case CoreGlobals.INDEX_CENTIMETERS: {
                    xKeyMove = 2;
                    yKeyMove = 0.5f;
                    break;
                }
                default: {
                    xKeyMove = 20;
                    yKeyMove = 5;
                    break;
                }
            }

            // A plain arrow uses the large step and Alt the small step. Control calls the zone's
            // argument-free Inc/Dec methods. Each arrow raises OriginChanged afterwards.
            switch(e.KeyCode) {
                default:
                    break;
                case Keys.Escape:
                    // Escape hides the selection rectangle but leaves dragMode as it is.
                    isStartDragging = false;
                    Invalidate();
                    break;
                case Keys.Right:
                    if(e.Control)
                        zone.IncOriginX();
                    else if(e.Alt)
                        zone.IncOriginX(yKeyMove * spu);
                    else
                        zone.IncOriginX(xKeyMove * spu);
                    OnOriginChanged();
                    break;
                case Keys.Left:
                    if(e.Control)
                        zone.DecOriginX();
                    else if(e.Alt)
                        zone.DecOriginX(yKeyMove * spu);
                    else
                        zone.DecOriginX(xKeyMove * spu);
                    OnOriginChanged();
                    break;
                case Keys.Up:
                    if(e.Control)
                        zone.IncOriginY();
                    else if(e.Alt)
                        zone.IncOriginY(yKeyMove * spu);
                    else
                        zone.IncOriginY(xKeyMove * spu);

                    OnOriginChanged();
                    break;
                case Keys.Down:
                    if(e.Control)
                        zone.DecOriginY();
                    else if(e.Alt)
                        zone.DecOriginY(yKeyMove * spu);
                    else
                        zone.DecOriginY(xKeyMove * spu);
                    OnOriginChanged();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the component container created in InitializeComponent before the base
        /// disposal.
        /// </summary>
        protected override void Dispose(Boolean disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new Container();
        }
    }
}
