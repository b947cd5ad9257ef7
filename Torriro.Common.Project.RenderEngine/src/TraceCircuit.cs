// A circuit (a DesignEngine Circuit: one path of lines, arcs, splines and ellipses) on the trace canvas,
// in the pattern of TraceGuide: its bounds, painting, hit distance, movement and cut order.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;

namespace Torriro.Common.Project.RenderEngine
{
    public class TraceCircuit : TraceElement
    {
        // Pixels from the path within which a click hits the circuit.
        private const double hitDistance = 6;

        private Circuit circuit;
        private int cutOrder;
        private bool visible = true;

        public TraceCircuit(TraceViewer traceViewer, Circuit circuit)
            : base(traceViewer, null, TraceElementType.Circuit)
        {
            this.circuit = circuit;
            UpdatePosition();
        }

        public Circuit Circuit
        {
            get { return circuit; }
        }

        public override bool Temporary
        {
            get { return circuit.Temporary; }
            set { circuit.Temporary = value; }
        }

        /// <summary>
        /// The place of the circuit in the cutting order of its layer, from 1; 0 until a bevel is
        /// set.
        /// </summary>
        public int CutOrder
        {
            get { return cutOrder; }
            set { cutOrder = value; }
        }

        /// <summary>
        /// Hidden circuits are neither painted nor hit.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public override TraceElement Clone()
        {
            return new TraceCircuit(traceViewer, TraceCircuitControl.CloneCircuit(circuit))
            {
                screenPosition = this.screenPosition,
                selected = this.selected,
                index = this.index,
                selectionOrder = this.selectionOrder,
                cutOrder = this.cutOrder,
                visible = this.visible
            };
        }

        public bool IsHorizontalLine()
        {
            return circuit.Entities.Count == 1 && circuit.Entities[0].EntityType == CircuitEntityType.Line
                && circuit.Entities[0].Start.Y == circuit.Entities[0].End.Y;
        }

        public bool IsVerticalLine()
        {
            return circuit.Entities.Count == 1 && circuit.Entities[0].EntityType == CircuitEntityType.Line
                && circuit.Entities[0].Start.X == circuit.Entities[0].End.X;
        }

        public override RectangleF GetBoundsRec()
        {
            if (circuit == null || circuit.Entities.Count == 0)
                return RectangleF.Empty;
            return circuit.GetBoundsRec();
        }

        public override void UpdatePosition()
        {
            if (circuit == null)
                return;
            screenPosition = (traceViewer as DesignEditor).WorldToScreen(GetBoundsRec());
        }

        /// <summary>
        /// The handle points of every entity: ends, mid points and ellipse bounds.
        /// </summary>
        public List<PointD> GetHandlePoints()
        {
            List<PointD> points = new List<PointD>();
            foreach (CircuitEntity entity in circuit.Entities)
            {
                PointD[] handles = traceViewer.GetHandlePoints(entity);
                if (handles != null)
                    points.AddRange(handles);
            }
            return points;
        }

        /// <summary>
        /// The points another circuit's moving point can join: the entity ends, and the bounds
        /// points of ellipses.
        /// </summary>
        public List<PointD> GetControlPoints()
        {
            List<PointD> points = new List<PointD>();
            foreach (CircuitEntity entity in circuit.Entities)
            {
                if (entity.EntityType == CircuitEntityType.Ellipse)
                    points.AddRange(entity.GetBoundsPoints());
                else if (entity.EntityType != CircuitEntityType.Start)
                {
                    points.Add(entity.Start);
                    points.Add(entity.End);
                }
            }
            return points;
        }

        /// <summary>
        /// The corner of the bounds that the handle drags (Top is the larger Y), as the point to
        /// snap.
        /// </summary>
        public Dictionary<PointD, HandleLocation> GetSnapPoints(HandleLocation handle, RectangleF bounds)
        {
            Dictionary<PointD, HandleLocation> points = new Dictionary<PointD, HandleLocation>();
            switch (handle)
            {
                case HandleLocation.TopLeft:
                    points[new PointD(bounds.Left, bounds.Bottom)] = handle;
                    break;
                case HandleLocation.TopRight:
                    points[new PointD(bounds.Right, bounds.Bottom)] = handle;
                    break;
                case HandleLocation.BottomLeft:
                    points[new PointD(bounds.Left, bounds.Top)] = handle;
                    break;
                case HandleLocation.BottomRight:
                    points[new PointD(bounds.Right, bounds.Top)] = handle;
                    break;
            }
            return points;
        }

        /// <summary>
        /// 0 when the screen point lies within the circuit's bounds grown by the bounds inflate,
        /// -1 otherwise.
        /// </summary>
        public int BoundsHitTest(PointF screenPoint)
        {
            RectangleF bounds = screenPosition;
            bounds.Inflate(TraceViewer.BoundsInflate, TraceViewer.BoundsInflate);
            return bounds.Contains(screenPoint) ? 0 : -1;
        }

        /// <summary>
        /// Tape measure ends attached to this circuit's entities follow their handles.
        /// </summary>
        public void UpdateAttachedTapeMeasures()
        {
            UpdateAttachedTapeMeasures(circuit.Entities);
        }

        public void UpdateAttachedTapeMeasures(List<CircuitEntity> entities)
        {
            foreach (TraceElement element in traceViewer.TapeMeasures)
            {
                TraceTapeMeasure tape = element as TraceTapeMeasure;
                if (tape.AttachedEntity1 != null && entities.Contains(tape.AttachedEntity1))
                    tape.Location1 = traceViewer.GetEntityHandlePoint(tape.AttachedEntity1, tape.AttachedToHandle1);
                if (tape.AttachedEntity2 != null && entities.Contains(tape.AttachedEntity2))
                    tape.Location2 = traceViewer.GetEntityHandlePoint(tape.AttachedEntity2, tape.AttachedToHandle2);
            }
        }

        /// <summary>
        /// The circuit's display path in screen pixels.
        /// </summary>
        internal GraphicsPath GetScreenPath()
        {
            GraphicsPath path = new GraphicsPath();
            RenderUtil.AddCircuitPath(path, circuit);
            using (Matrix m = RenderUtil.WorldToScreenMatrix((traceViewer as DesignEditor).WorldToScreen(PointF.Empty), traceViewer.DesignScale))
                path.Transform(m);
            return path;
        }

        public override void Paint(Graphics g, bool flattened)
        {
            if (!visible || circuit.Entities.Count == 0)
                return;

            BevelType bevel = CMCTool.BevelTypeFromTool(circuit.Tool);
            bool shown = traceViewer.IsObjectVisible(bevel, circuit.Layer);
            Color color = Temporary ? Color.Gray : traceViewer.GetBevelColor(bevel, shown ? 255 : 64);

            SmoothingMode mode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = GetScreenPath())
            using (Pen pen = new Pen(color, selected && !flattened ? 2 : 1))
            {
                if (Temporary)
                    pen.DashStyle = DashStyle.Dash;
                if (path.PointCount > 0)
                    g.DrawPath(pen, path);
            }

            if (!flattened && shown && !Temporary)
            {
                // A path read from a path string begins with a Start entity that holds its point.
                CircuitEntity first = circuit.Entities[0];
                PointF start = traceViewer.WorldToScreen(first.EntityType == CircuitEntityType.Start ? first.Points[0] : first.Start);
                if (traceViewer.ShowStartPoints)
                    g.FillEllipse(Brushes.Green, start.X - 3, start.Y - 3, 6, 6);
                if (traceViewer.ShowCutOrder && cutOrder > 0)
                    g.DrawString(cutOrder.ToString(), traceViewer.Font, Brushes.Black, start.X + 4, start.Y + 2);
                if (selected && traceViewer.ShowControlPoints)
                {
                    foreach (PointD point in GetHandlePoints())
                        RenderUtil.PaintHandle(g, traceViewer.WorldToScreen(point), 5, Color.White, false);
                }
            }
            g.SmoothingMode = mode;
        }

        /// <summary>
        /// The distance in pixels from the screen point to the path, or MaxDistance when it is
        /// farther than the hit distance.
        /// </summary>
        public override double HitTest(PointD point)
        {
            if (!visible || circuit.Entities.Count == 0)
                return TraceElementControl.MaxDistance;

            PointD world = new PointD(traceViewer.ScreenToWorld(point.ToPointF()));
            double nearest = TraceElementControl.MaxDistance;
            foreach (CircuitEntity entity in circuit.Entities)
            {
                if (entity.EntityType == CircuitEntityType.Start)
                    continue;
                nearest = Math.Min(nearest, entity.GetDistanceFromPoint(world, RectangleF.Empty, traceViewer.TestPointCount));
            }
            double pixels = nearest * traceViewer.DesignScale;
            return pixels <= hitDistance ? pixels : TraceElementControl.MaxDistance;
        }

        public override PointD GetPositionDelta()
        {
            RectangleF boundsSR = (traceViewer as DesignEditor).WorldToScreen(GetBoundsRec());
            return new PointD(
                (screenPosition.X - boundsSR.X) / traceViewer.DesignScale,
                (boundsSR.Y - screenPosition.Y) / traceViewer.DesignScale);
        }

        public override bool IsBoundedBy(RectangleF bounds)
        {
            RectangleF boundsSR = (traceViewer as DesignEditor).WorldToScreen(GetBoundsRec());
            return bounds.Contains(boundsSR) || bounds.IntersectsWith(boundsSR);
        }

        /// <summary>
        /// Moves the circuit by a world distance.
        /// </summary>
        internal void Relocate(double dX, double dY)
        {
            circuit.Translate((float)dX, (float)dY);
            UpdatePosition();
        }
    }
}
