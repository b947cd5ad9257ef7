// The part of the trace viewer its other partials call: ending a mouse drag
// (box selection, zoom, finished moves), stopping a drawing, the drawing helpers for the ruler,
// the selection box, the partial image region and the snaps, and the start values of its
// options.
using System;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.Drawing;

namespace Torriro.Common.Project.RenderEngine
{
    /// <summary>
    /// The values a new trace viewer starts with.
    /// </summary>
    public static class ApplicationPreferences
    {
        public const double OffsetDistance = 0.25;
        // Degrees: joints turning less than this count as tangent.
        public const double TangifyThreshold = 6;
        public const bool ContinuousDrawing = true;
        public const bool AutoAlignCircuit = true;
        public const bool ShowControlPoints = true;
        public const bool ShowStartPoints = true;
        public const bool ShowCutOrder = true;
        public const bool TraceRulers = true;
        public const float ImageOpacity = 50;
    }

    public partial class TraceViewer : DesignEditor
    {
        /// <summary>
        /// The margin around the design, in design units, that the view keeps free.
        /// </summary>
        public float BoundsPadding
        {
            get { return useBoundsPadding ? borderPadding : 0; }
        }

        private bool IsModifierKeyDown(Keys key)
        {
            return (ModifierKeys & key) == key;
        }

        /// <summary>
        /// The end point moved onto the horizontal or vertical through the start, whichever is
        /// nearer.
        /// </summary>
        private PointD GetOrthogonalPoint(PointD start, PointD end)
        {
            return Math.Abs(end.X - start.X) >= Math.Abs(end.Y - start.Y) ? new PointD(end.X, start.Y) : new PointD(start.X, end.Y);
        }

        private bool PointOnDesignStage(PointF point)
        {
            RectangleF rect = GetScrolledDesignRect();
            float padding = BoundsPadding * designScale;
            rect.Inflate(padding, padding);
            return rect.Contains(point);
        }

        /// <summary>
        /// Ends the drawing in progress: the preview is dropped and the next click starts anew.
        /// </summary>
        public void StopDrawing()
        {
            if (drawCircuit != null && drawCircuit.Circuit.Entities.Count > 0)
                DynamicOutsidesCheck();
            drawCircuit = null;
            tempCircuit.Circuit.Entities.Clear();
            clicksReceived = 0;
            snapPoint = PointD.Empty;
            Invalidate();
        }

        /// <summary>
        /// Leaves the mirror and split modes for editing, once their line is drawn.
        /// </summary>
        public void StopMirror()
        {
            TraceMode = TraceMode.Edit;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (controlCollection == null)
                return;
            UpdateViewer(true);
            controlCollection.UpdateLayers();
        }

        /// <summary>
        /// Ends a drag: a zoom box zooms, a move or edit is finished and checked against the
        /// design edge, a box over empty space selects what it covers.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (readOnly)
                return;

            if (isMouseDown && isStartDragging)
            {
                if (dragMode == DragSelectionMode.Zoom)
                    ZoomView();
                else if (isMovingPoint || isMovingObject || (traceMode == TraceMode.Edit && resizeHandle != HandleLocation.None))
                {
                    DeleteOrphanedGuides();
                    UpdateTangentStates(circuitControl.Elements);
                    DynamicOutsidesCheck();
                    OnObjectChanged();
                }
                else if (traceMode == TraceMode.Edit || traceMode == TraceMode.SetBevels || traceMode == TraceMode.OrderCuts)
                    SelectBounded();
            }

            isMouseDown = false;
            isStartDragging = false;
            isMovingPoint = false;
            isMovingObject = false;
            objectRotation = 0;
            moveObject = null;
            moveCtrlPoint = PointF.Empty;
            destCtrlPoint = PointF.Empty;
            infoLabel.Clear();
            if (snaps != null)
                snaps.Clear();
            visibleObjects = FindVisibleObjects();
            Invalidate();
        }

        #region Drawing
        /// <summary>
        /// Rulers along the top and left of the padded design, with a tick at every whole unit.
        /// </summary>
        private void DrawRuler(Graphics g)
        {
            if (designScale <= 0 || designStage.IsEmpty)
                return;
            RectangleF r = GetScrolledDesignRect();
            float padding = BoundsPadding * designScale;
            r.Inflate(padding, padding);
            RectangleF top = new RectangleF(r.Left, r.Top - 18, r.Width, 18);
            RectangleF left = new RectangleF(r.Left - 18, r.Top, 18, r.Height);
            g.FillRectangle(Brushes.WhiteSmoke, top);
            g.FillRectangle(Brushes.WhiteSmoke, left);

            PointF origin = WorldToScreen(new PointF(0, 0));
            using (Font font = new Font(Font.FontFamily, 6.5f))
            {
                for (int i = 0; i <= Math.Ceiling(designSize.Width); i++)
                {
                    float x = origin.X + i * designScale;
                    g.DrawLine(Pens.Gray, x, top.Bottom - 6, x, top.Bottom);
                    g.DrawString(i.ToString(), font, Brushes.Gray, x + 1, top.Top + 1);
                }
                for (int i = 0; i <= Math.Ceiling(designSize.Height); i++)
                {
                    float y = origin.Y - i * designScale;
                    g.DrawLine(Pens.Gray, left.Right - 6, y, left.Right, y);
                    g.DrawString(i.ToString(), font, Brushes.Gray, left.Left + 1, y - 10);
                }
            }
        }

        /// <summary>
        /// The box of a zoom or of a selection by box, while it is dragged over nothing that
        /// moves.
        /// </summary>
        private void DrawSelectionRect(Graphics g)
        {
            if (!isMouseDown || !isStartDragging || isMovingPoint || isMovingObject || resizeHandle != HandleLocation.None)
                return;
            if (dragMode != DragSelectionMode.Zoom && traceMode != TraceMode.Edit && traceMode != TraceMode.SetBevels && traceMode != TraceMode.OrderCuts)
                return;

            PointF pt1 = startingPt;
            pt1.X -= AutoScrollPosition.X;
            pt1.Y -= AutoScrollPosition.Y;
            PointF pt2 = PointToClient(Cursor.Position);
            pt2.X -= AutoScrollPosition.X;
            pt2.Y -= AutoScrollPosition.Y;
            dragSelection.SetPositionFromPoints(pt1, pt2);
            dragSelection.Paint(g);
        }

        private void DrawPartialImageRect(Graphics g)
        {
            if (traceMode == TraceMode.Vectorize && partialImageRegion.ScreenPosition != RectangleF.Empty)
                partialImageRegion.Paint(g);
        }

        /// <summary>
        /// The snaps of the current drag, in screen points.
        /// </summary>
        private void DrawSnaps(Graphics g)
        {
            if (snaps == null || !isMouseDown)
                return;
            foreach (Snap snap in snaps)
            {
                Color color = snap.Type == SnapTargetType.Guide ? Color.Red : Color.Blue;
                using (Pen pen = new Pen(color))
                {
                    if (snap.Target == snap.Reference)
                        g.DrawEllipse(pen, snap.Target.X - 4, snap.Target.Y - 4, 8, 8);
                    else
                        g.DrawLine(pen, snap.Target, snap.Reference);
                }
            }
        }
        #endregion
    }
}
