// The trace canvas's control of its circuits, in the pattern of TraceGuideControl: it holds the
// TraceCircuits and their selection, and moves, resizes, rotates, snaps, orders and exports them.
// World coordinates here have Y up; the corner handles of a selection are named from its
// smallest corner, TopLeft = (left, smallest Y), as the trace viewer's resize code reads them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;

namespace Torriro.Common.Project.RenderEngine
{
    /// <summary>
    /// Holds trace elements in the inherited elements and selected lists and works only on the
    /// TraceCircuit entries among them. Temporary circuits are left out of counting, cut order,
    /// selection, resizing and export, but Mirror, Scale and ConvertArcsToSplines still change
    /// them.
    /// </summary>
    public class TraceCircuitControl : TraceElementControl
    {
        /// <summary>
        /// Compared with each control point, converted to PointF, with exact equality in SnapPoint,
        /// so it has to hold the world position of the point being dragged.
        /// </summary>
        private PointF selectedPoint;

        public TraceCircuitControl(TraceViewer traceViewer)
            : base(traceViewer)
        {
        }

        /// <summary>
        /// Cast with as, so it is null when the container is not a TraceViewer; every method that
        /// uses it needs the control to sit in a trace viewer.
        /// </summary>
        private TraceViewer Viewer
        {
            get { return Container as TraceViewer; }
        }

        /// <summary>
        /// The world point being edited, which snapping leaves out as a target.
        /// </summary>
        public PointF SelectedPoint
        {
            get { return selectedPoint; }
            set { selectedPoint = value; }
        }

        #region Copies
        /// <summary>
        /// Copies tool, layer, ActualLayer and Temporary, and passes each entity through
        /// CloneEntity. TraceCircuit.Clone and GetLayerPath work on the copy, so translating or
        /// scaling it does not move the circuit on screen.
        /// </summary>
        public static Circuit CloneCircuit(Circuit circuit)
        {
            Circuit clone = new Circuit(circuit.Tool, circuit.Layer);
            clone.ActualLayer = circuit.ActualLayer;
            clone.Temporary = circuit.Temporary;
            foreach (CircuitEntity entity in circuit.Entities)
                clone.Entities.Add(CloneEntity(entity));
            return clone;
        }

        /// <summary>
        /// The case is chosen by EntityType and the entity is cast with as, so EntityType has to
        /// match the runtime class for the right copy constructor to run. Kinds not listed fall
        /// back to the base CircuitEntity copy.
        /// </summary>
        public static CircuitEntity CloneEntity(CircuitEntity entity)
        {
            switch (entity.EntityType)
            {
                case CircuitEntityType.Start:
                    return new Start(entity as Start);
                case CircuitEntityType.Line:
                    return new Line(entity as Line);
                case CircuitEntityType.Arc:
                    return new Arc(entity as Arc);
                case CircuitEntityType.EllipticalArc:
                    return new EllipticalArc(entity as EllipticalArc);
                case CircuitEntityType.Ellipse:
                    return new Ellipse(entity as Ellipse);
                case CircuitEntityType.Spline:
                    return new Spline(entity as Spline);
                default:
                    return new CircuitEntity(entity);
            }
        }
        #endregion

        #region Queries
        /// <summary>
        /// Lazy: the list is filtered as the caller enumerates it. A caller that changes elements
        /// or selected inside its loop takes a ToList snapshot first, as SelectWhere does.
        /// </summary>
        private IEnumerable<TraceCircuit> Circuits(bool selectedOnly)
        {
            return (selectedOnly ? selected : elements).OfType<TraceCircuit>();
        }

        /// <summary>
        /// Returns the first TraceCircuit whose Circuit matches under ==, or null when no element
        /// wraps it.
        /// </summary>
        public TraceCircuit FindCircuit(Circuit circuit)
        {
            return Circuits(false).FirstOrDefault(c => c.Circuit == circuit);
        }

        public TraceCircuit FindSelectedCircuit(Circuit circuit)
        {
            return Circuits(true).FirstOrDefault(c => c.Circuit == circuit);
        }

        /// <summary>
        /// True when any selected circuit's entity list contains the entity, so an entity counts as
        /// selected through its whole circuit.
        /// </summary>
        public bool IsEntitySelected(CircuitEntity entity)
        {
            return Circuits(true).Any(c => c.Circuit.Entities.Contains(entity));
        }

        /// <summary>
        /// Temporary circuits are skipped. An empty selection gives false.
        /// </summary>
        public bool SelectedAnyClosed
        {
            get { return Circuits(true).Any(c => !c.Temporary && c.Circuit.Closed); }
        }

        /// <summary>
        /// Temporary circuits count as closed, so they never make this false. An empty selection
        /// gives true, because All over no items is true.
        /// </summary>
        public bool SelectedAllClosed
        {
            get { return Circuits(true).All(c => c.Temporary || c.Circuit.Closed); }
        }

        /// <summary>
        /// Layers are numbered from 0. The count is the highest non-temporary layer plus one, and
        /// at least 1 when there are no circuits: layers 0 and 2 give 3, so an empty layer 1 is
        /// still counted.
        /// </summary>
        public int TotalLayers
        {
            get
            {
                int layers = 1;
                foreach (TraceCircuit c in Circuits(false))
                    if (!c.Temporary)
                        layers = Math.Max(layers, c.Circuit.Layer + 1);
                return layers;
            }
        }

        /// <summary>
        /// True when a circuit's tool (V-groove, deboss, pen) has to be cut from the front.
        /// </summary>
        public bool CutFromFrontRequired
        {
            // Only non-temporary circuits count; one matching circuit is enough.
            get { return Circuits(false).Any(c => !c.Temporary && ToolUtil.FrontCutsRequired(c.Circuit.Tool)); }
        }

        /// <summary>
        /// Bevels only leaves out pens, deboss, vinyl and crease lines, which cut no bevel.
        /// </summary>
        private static bool IsBevel(Circuit circuit)
        {
            Tool tool = circuit.Tool;
            return !(ToolUtil.IsPen(tool) || ToolUtil.IsDeboss(tool) || ToolUtil.IsVinyl(tool) || ToolUtil.IsCrease(tool));
        }

        /// <summary>
        /// A circuit passes when temporary ones are allowed or it is not temporary, and when bevels
        /// are not required or IsBevel accepts it.
        /// </summary>
        private static Circuits ToCircuits(IEnumerable<TraceCircuit> list, bool bevelsOnly, bool includeTemporary)
        {
            Circuits circuits = new Circuits();
            foreach (TraceCircuit c in list)
                if ((includeTemporary || !c.Temporary) && (!bevelsOnly || IsBevel(c.Circuit)))
                    circuits.Add(c.Circuit);
            return circuits;
        }

        /// <summary>
        /// This overload leaves temporary circuits out.
        /// </summary>
        public Circuits GetCircuits(bool bevelsOnly)
        {
            return GetCircuits(bevelsOnly, false);
        }

        public Circuits GetCircuits(bool bevelsOnly, bool includeTemporary)
        {
            return ToCircuits(Circuits(false), bevelsOnly, includeTemporary);
        }

        public Circuits GetSelectedCircuits(bool bevelsOnly, bool includeTemporary)
        {
            return ToCircuits(Circuits(true), bevelsOnly, includeTemporary);
        }

        public List<TraceCircuit> GetTemporaryCircuits()
        {
            return Circuits(false).Where(c => c.Temporary).ToList();
        }

        /// <summary>
        /// The selected circuits a resize acts on.
        /// </summary>
        public Circuits GetResizeCircuits()
        {
            // Only non-temporary selected circuits count, so the resize bounds, the handles and
            // ResizeSelectedCircuits all work from the same set.
            return GetSelectedCircuits(false, false);
        }

        public RectangleF GetResizeBounds()
        {
            return GetResizeCircuits().GetBoundsRec(true);
        }

        public RectangleF GetBounds(bool bevelsOnly)
        {
            return GetCircuits(bevelsOnly).GetBoundsRec(true);
        }

        /// <summary>
        /// Temporary circuits and other layers are always skipped. With bevelAssigned, circuits
        /// whose tool maps to BevelType.Unspecified or BevelType.None are left out too; without it,
        /// every circuit on the layer is returned.
        /// </summary>
        public Circuits GetCircuitsByLayer(int layer, bool bevelAssigned)
        {
            Circuits circuits = new Circuits();
            foreach (TraceCircuit c in Circuits(false))
            {
                if (c.Temporary || c.Circuit.Layer != layer)
                    continue;
                BevelType bevel = CMCTool.BevelTypeFromTool(c.Circuit.Tool);
                if (!bevelAssigned || (bevel != BevelType.Unspecified && bevel != BevelType.None))
                    circuits.Add(c.Circuit);
            }
            return circuits;
        }
        #endregion

        #region Cut order
        /// <summary>
        /// Whether a circuit of the given bevel and tool number is cut by the cut-order tool: pens
        /// by their own number, and every opening bevel or every V-groove bevel together.
        /// </summary>
        public static bool IsCutOrderToolMatch(Tool cutOrderTool, BevelType bevel, int toolNumber)
        {
            // A null tool matches nothing. A pen tool matches only circuits with the same bevel
            // whose 1-based tool number equals its pen index plus one, so pen index 2 matches
            // number 3. An opening tool matches every opening bevel, a V-groove tool every
            // V-groove bevel, and any other tool only its own bevel.
            if (cutOrderTool == null)
                return false;
            BevelType toolBevel = CMCTool.BevelTypeFromTool(cutOrderTool);
            if (ToolUtil.IsPen(cutOrderTool))
                return bevel == toolBevel && toolNumber == ToolUtil.PenIndex(cutOrderTool) + 1;
            if (CMCTool.BevelIsOpening(toolBevel) && CMCTool.BevelIsOpening(bevel))
                return true;
            if (CMCTool.BevelIsVGroove(toolBevel) && CMCTool.BevelIsVGroove(bevel))
                return true;
            return bevel == toolBevel;
        }

        /// <summary>
        /// Every circuit's number is its PenIndex plus one, the same 1-based form that the pen
        /// branch of IsCutOrderToolMatch compares. The other branches ignore it.
        /// </summary>
        public List<TraceCircuit> GetCutOrderCircuits(Tool tool, int layer, bool sorted)
        {
            List<TraceCircuit> list = Circuits(false).Where(c => !c.Temporary && c.Circuit.Layer == layer
                && IsCutOrderToolMatch(tool, CMCTool.BevelTypeFromTool(c.Circuit.Tool), ToolUtil.PenIndex(c.Circuit.Tool) + 1)).ToList();
            if (sorted)
                list.Sort(new TraceCutOrderComparer());
            return list;
        }

        /// <summary>
        /// The highest cut order among non-temporary circuits on the layer, or 0 when none has one.
        /// AddPath numbers new circuits from here.
        /// </summary>
        public int GetMaxCutOrder(int layer)
        {
            int max = 0;
            foreach (TraceCircuit c in Circuits(false))
                if (!c.Temporary && c.Circuit.Layer == layer)
                    max = Math.Max(max, c.CutOrder);
            return max;
        }

        /// <summary>
        /// Numbers the cut order of every layer again from 1 without gaps, keeping the order;
        /// with includeUnordered, circuits without an order are numbered after the others.
        /// </summary>
        public void SetCutOrder(bool includeUnordered)
        {
            // TotalLayers is read again on each pass. A layer with no circuits gives an empty list
            // and changes nothing.
            for (int layer = 0; layer < TotalLayers; layer++)
                SetLayerCutOrder(layer, includeUnordered);
        }

        public void SetLayerCutOrder(int layer, bool includeUnordered)
        {
            // Example: cut orders 3, 0, 7, 3 in that element order. The ordered circuits sort to
            // 3, 3, 7, with the tie broken by Index, and are numbered 1, 2, 3. With
            // includeUnordered, the 0 circuit was in the list and becomes 4. Without it, the 0
            // circuit was never picked up and keeps 0.
            List<TraceCircuit> list = Circuits(false).Where(c => !c.Temporary && c.Circuit.Layer == layer
                && (includeUnordered || c.CutOrder > 0)).ToList();
            // Ordered circuits keep their order, unordered ones follow in element order.
            List<TraceCircuit> ordered = list.Where(c => c.CutOrder > 0).OrderBy(c => c.CutOrder).ThenBy(c => c.Index).ToList();
            ordered.AddRange(list.Where(c => c.CutOrder <= 0));
            for (int i = 0; i < ordered.Count; i++)
                ordered[i].CutOrder = i + 1;
        }

        /// <summary>
        /// Puts the selection in cutting order: by layer, cut order and index.
        /// </summary>
        public void OrderSelection()
        {
            // Elements that are not circuits sort as layer 0 with no cut order. Circuits without a
            // cut order go after the numbered ones of their layer, and Index breaks every tie, so
            // the sort is fully determined. RefreshSelectionOrder runs once the list holds the new
            // order.
            List<TraceElement> sorted = selected.OrderBy(e => e is TraceCircuit ? (e as TraceCircuit).Circuit.Layer : 0)
                .ThenBy(e => e is TraceCircuit && (e as TraceCircuit).CutOrder > 0 ? (e as TraceCircuit).CutOrder : int.MaxValue)
                .ThenBy(e => e.Index).ToList();
            selected.Clear();
            selected.AddRange(sorted);
            RefreshSelectionOrder();
        }
        #endregion

        #region Selection
        public void SelectAllCircuits()
        {
            // Selects the closed non-temporary circuits; SelectAllFragments below takes the open
            // ones.
            SelectWhere(c => c.Circuit.Closed);
        }

        public void SelectAllFragments()
        {
            SelectWhere(c => !c.Circuit.Closed);
        }

        private void SelectWhere(Func<TraceCircuit, bool> test)
        {
            // The old selection is cleared first, so the result replaces it rather than adding to
            // it. The ToList snapshot keeps the loop off the live list while SelectElement runs.
            ClearSelected();
            foreach (TraceCircuit c in Circuits(false).ToList())
                if (!c.Temporary && test(c))
                    SelectElement(c);
        }
        #endregion

        #region Layers and whole-design changes
        public void IncrementLayers()
        {
            // Every non-temporary layer number goes up by one, which leaves layer 0 empty.
            // Temporary circuits keep their layer.
            foreach (TraceCircuit c in Circuits(false))
                if (!c.Temporary)
                    c.Circuit.Layer++;
        }

        /// <summary>
        /// Removes the circuits of a layer; the layers above move down one.
        /// </summary>
        public void RemoveLayer(int layer)
        {
            // Walks backwards so RemoveAt does not shift elements not yet visited. Each removed
            // circuit also leaves the selection.
            for (int i = elements.Count - 1; i >= 0; i--)
            {
                TraceCircuit c = elements[i] as TraceCircuit;
                if (c != null && !c.Temporary && c.Circuit.Layer == layer)
                {
                    selected.Remove(c);
                    elements.RemoveAt(i);
                }
            }
            // Runs once after all removals. The renumbering below then closes the gap: with layer
            // 1 removed, layer 2 becomes 1 and layer 3 becomes 2.
            elements.ReIndex(0);
            foreach (TraceCircuit c in Circuits(false))
                if (!c.Temporary && c.Circuit.Layer > layer)
                    c.Circuit.Layer--;
        }

        public void ConvertArcsToSplines()
        {
            // Temporary circuits are converted too. Screen positions are not updated here.
            foreach (TraceCircuit c in Circuits(false))
                c.Circuit.ArcToSpline();
        }

        public void TangifyAll(double threshold)
        {
            foreach (TraceCircuit c in Circuits(false))
                if (!c.Temporary)
                    TraceIntersect.Tangify(c.Circuit, threshold);
        }

        /// <summary>
        /// Mirrors every circuit across the design width.
        /// </summary>
        public void Mirror(float width)
        {
            // Every circuit, temporary ones included, is changed and then gets UpdatePosition,
            // because screenPosition is kept from the world bounds and would otherwise go stale.
            foreach (TraceCircuit c in Circuits(false))
            {
                c.Circuit.Mirror(width);
                c.UpdatePosition();
            }
        }

        /// <summary>
        /// Scales world coordinates with no anchor, unlike ResizeSelectedCircuits, which moves to
        /// an anchor before scaling and back after.
        /// </summary>
        public void Scale(float scaleX, float scaleY)
        {
            foreach (TraceCircuit c in Circuits(false))
            {
                c.Circuit.Scale(scaleX, scaleY);
                c.UpdatePosition();
            }
        }

        /// <summary>
        /// Centres all circuits in the design across the given dimension.
        /// </summary>
        public void CenterAll(LayerDimension dimension, SizeF designSize)
        {
            // Example: design width 20, bounds X 2 and width 6. dX = (20 - 6) / 2 - 2 = 5, so the
            // bounds start at 7 and leave 7 on each side. Vertical keeps dX at 0 and Horizontal
            // keeps dY at 0; any other dimension centres both. Moving through MoveElement makes
            // attached tape measures follow.
            RectangleF bounds = GetCircuits(false).GetBoundsRec(true);
            if (bounds.IsEmpty)
                return;
            double dX = dimension == LayerDimension.Vertical ? 0 : (designSize.Width - bounds.Width) / 2 - bounds.X;
            double dY = dimension == LayerDimension.Horizontal ? 0 : (designSize.Height - bounds.Height) / 2 - bounds.Y;
            foreach (TraceCircuit c in Circuits(false))
                if (!c.Temporary)
                    MoveElement(c, dX, dY);
        }
        #endregion

        #region Paths
        /// <summary>
        /// Reads one layer of a path string into circuits on the given layer, shifted by origin.
        /// </summary>
        public void AddPath(string path, int layer, PointF origin, bool reverseCircuits, bool optimizeSplines)
        {
            // Parsed circuits are shifted by origin before any spline optimising or reversing.
            Circuits circuits = new Circuits();
            PathStringUtil.Parse(path, circuits, layer, true);
            circuits.Translate(origin.X, origin.Y);
            if (optimizeSplines)
                circuits.OptimizeSplines();
            // New circuits continue the layer's cut order. With a current maximum of 4, three new
            // circuits get 5, 6 and 7. Empty circuits are skipped and use no number.
            int cutOrder = GetMaxCutOrder(layer);
            foreach (Circuit circuit in circuits)
            {
                if (circuit.Entities.Count == 0)
                    continue;
                if (reverseCircuits)
                    circuit.Reverse();
                // The layer is set on each circuit after parsing, whatever the parse gave it.
                circuit.Layer = layer;
                TraceCircuit traceCircuit = new TraceCircuit(Viewer, circuit);
                traceCircuit.CutOrder = ++cutOrder;
                AddElement(traceCircuit);
            }
        }

        /// <summary>
        /// The path string of one layer, relative to viewRect, with spi units per inch (per
        /// design unit without scaleByUOM).
        /// </summary>
        public string GetLayerPath(RectangleF viewRect, int layer, double spi, bool cutArt, bool bevelsOnly, bool scaleByUOM)
        {
            // Copies are exported so the shifting and scaling below leave the displayed circuits
            // alone. OrderBy keeps element order among equal cut orders, and circuits without one
            // (0) come first.
            Circuits circuits = new Circuits();
            foreach (TraceCircuit c in Circuits(false).Where(c => !c.Temporary && c.Circuit.Layer == layer && (!bevelsOnly || IsBevel(c.Circuit))).OrderBy(c => c.CutOrder))
                circuits.Add(CloneCircuit(c.Circuit));

            // Example with scaleByUOM off: spi 1000 gives a factor of 1000. A view rect at (2, 3),
            // 10 by 8, moves every circuit by (-2, -3) before scaling, and the size entry carries
            // 10000 and 8000.
            float factor = (float)spi / (scaleByUOM ? CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches : 1f);
            circuits.Translate(-viewRect.X, -viewRect.Y);
            circuits.Scale(factor, factor);

            string path = PathStringUtil.Generate(circuits, (float)spi);
            string size = "B:" + Util.FloatToSafeString(viewRect.Width * factor, 3) + "," + Util.FloatToSafeString(viewRect.Height * factor, 3) + ";";
            // The size entry is inserted after the first ';' of the generated string. If there
            // were none, IndexOf gives -1, afterScale becomes 0, and the entry goes at the front.
            int afterScale = path.IndexOf(';') + 1;
            return path.Substring(0, afterScale) + size + path.Substring(afterScale);
        }
        #endregion

        #region Moving and editing
        /// <summary>
        /// The element has to be a TraceCircuit. The offset is in world units. Relocate moves the
        /// circuit and refreshes its screen position before the tape measures are moved to the new
        /// handle points.
        /// </summary>
        public override void MoveElement(TraceElement element, double dX, double dY)
        {
            TraceCircuit c = element as TraceCircuit;
            c.Relocate(dX, dY);
            c.UpdateAttachedTapeMeasures();
        }

        /// <summary>
        /// Puts a changed entity in the place of the original in its circuit, and moves the tape
        /// measures attached to it along.
        /// </summary>
        public void ReplaceEntity(CircuitEntity original, CircuitEntity entity)
        {
            // Only the first circuit that holds the original is changed, and the loop returns
            // after it. If no circuit holds it, nothing happens. Replacing at the same index keeps
            // the entity's place in the path.
            foreach (TraceCircuit c in Circuits(false))
            {
                int index = c.Circuit.Entities.IndexOf(original);
                if (index == -1)
                    continue;
                c.Circuit.Entities[index] = entity;
                c.UpdatePosition();
                foreach (TraceElement element in Viewer.TapeMeasures)
                    (element as TraceTapeMeasure).UpdateAttached(original, entity);
                return;
            }
        }

        /// <summary>
        /// The world point the mouse moves a handle to, under the extend mode: orthogonal keeps
        /// it on the horizontal or vertical through the old point, maintain slope keeps a single
        /// line's direction.
        /// </summary>
        private PointD ConstrainPoint(List<CircuitEntity> entities, List<EntityHandle> handles, PointD newPoint, PointD oldPoint, ExtendLineMode extendMode)
        {
            // Keeps the axis with the larger move: old (0, 0) and new (5, 2) give (5, 0). On a
            // tie, X is held and Y moves.
            if (extendMode == ExtendLineMode.Orthogonal)
                return Math.Abs(newPoint.X - oldPoint.X) > Math.Abs(newPoint.Y - oldPoint.Y) ? new PointD(newPoint.X, oldPoint.Y) : new PointD(oldPoint.X, newPoint.Y);
            // Projects the mouse point onto the line through the fixed end. length is the squared
            // length, so t is the projection ratio. Anchor (0, 0), moving end (2, 0), mouse (3,
            // 4): t = 6 / 4 = 1.5, giving (3, 0). A zero-length line has no direction, so the
            // point passes through unchanged.
            if (extendMode == ExtendLineMode.MaintainSlope && entities.Count == 1 && entities[0].EntityType == CircuitEntityType.Line)
            {
                PointD anchor = handles[0] == EntityHandle.Start ? entities[0].End : entities[0].Start;
                PointD moving = handles[0] == EntityHandle.Start ? entities[0].Start : entities[0].End;
                double dx = moving.X - anchor.X, dy = moving.Y - anchor.Y;
                double length = dx * dx + dy * dy;
                if (length == 0)
                    return newPoint;
                double t = ((newPoint.X - anchor.X) * dx + (newPoint.Y - anchor.Y) * dy) / length;
                return new PointD(anchor.X + t * dx, anchor.Y + t * dy);
            }
            return newPoint;
        }

        /// <summary>
        /// Moves a handle of the entities to the point, snapped to a guide or to another
        /// circuit's point within the snap distance, and returns the snaps taken.
        /// </summary>
        public Snaps MoveCircuitHandlePoint(List<CircuitEntity> entities, List<EntityHandle> handles, PointD newPoint, PointD oldPoint, ExtendLineMode extendMode)
        {
            Snaps snaps = new Snaps();
            if (entities.Count == 0)
                return snaps;

            // entities and handles are read in pairs and must not be empty. With MaintainSlope the
            // snap step is skipped, so a snap cannot pull the point off the line.
            PointD target = ConstrainPoint(entities, handles, newPoint, oldPoint, extendMode);
            if (extendMode != ExtendLineMode.MaintainSlope)
                target = SnapPoint(target, entities, snaps);

            // MoveHandlePoint takes an offset, so the target is turned into the distance from the
            // first entity's current handle point.
            PointD current = Viewer.GetEntityHandlePoint(entities[0], handles[0]);
            Viewer.MoveHandlePoint(entities, handles, target.X - current.X, target.Y - current.Y);
            return snaps;
        }

        /// <summary>
        /// The nearest guide line or circuit point within the snap distance of a world point,
        /// each axis on its own; the snap is added for display.
        /// </summary>
        private PointD SnapPoint(PointD point, List<CircuitEntity> movingEntities, Snaps snaps)
        {
            // Distances are measured in screen pixels against SnapThreshold. Circuit points are
            // tried first. A found point sets both axes and returns at once, so guides are only
            // tried when no point is within reach.
            TraceViewer viewer = Viewer;
            PointF screen = viewer.WorldToScreen(point);
            PointD result = point;

            // A point of another circuit takes both axes.
            double best = SnapThreshold;
            PointD? found = null;
            foreach (TraceCircuit c in Circuits(false))
            {
                if (c.Temporary || !c.Visible)
                    continue;
                foreach (PointD p in c.GetControlPoints())
                {
                    // Skipped points: the exact start or end of an entity being moved, and the
                    // selected point, so the handle cannot snap onto itself.
                    if (movingEntities.Any(e => e.Start == p || e.End == p) || p.ToPointF() == selectedPoint)
                        continue;
                    PointF ps = viewer.WorldToScreen(p);
                    double d = MathUtil.Hypot(ps.X - screen.X, ps.Y - screen.Y);
                    // <= lets a later point at the same distance win, and a point at exactly the
                    // threshold still counts.
                    if (d <= best)
                    {
                        best = d;
                        found = p;
                    }
                }
            }
            if (found.HasValue)
            {
                result = found.Value;
                PointF target = viewer.WorldToScreen(result);
                snaps.Add(new Snap(SnapLocation.CenterX, SnapTargetType.Point, HandleLocation.Move, true, target, target, HandleLocation.Center, null));
                return result;
            }

            // Vertical guides can only set X and horizontal guides only Y, each kept to its own
            // nearest guide, so one point can snap to two guides at once.
            double bestX = SnapThreshold, bestY = SnapThreshold;
            foreach (TraceElement element in viewer.Guides)
            {
                TraceGuide guide = element as TraceGuide;
                PointF g = viewer.WorldToScreen(guide.Location);
                if (guide.Direction == GuideDirection.Vertical && Math.Abs(g.X - screen.X) <= bestX)
                {
                    bestX = Math.Abs(g.X - screen.X);
                    result.X = guide.Location.X;
                }
                else if (guide.Direction == GuideDirection.Horizontal && Math.Abs(g.Y - screen.Y) <= bestY)
                {
                    bestY = Math.Abs(g.Y - screen.Y);
                    result.Y = guide.Location.Y;
                }
            }
            // One snap is recorded for display. It is marked CenterX whenever X changed, even when
            // Y changed as well.
            if (result != point)
            {
                PointF target = viewer.WorldToScreen(result);
                snaps.Add(new Snap(result.X != point.X ? SnapLocation.CenterX : SnapLocation.CenterY, SnapTargetType.Guide, HandleLocation.Move, true, target, target, HandleLocation.Center, null));
            }
            return result;
        }

        /// <summary>
        /// The world offset that brings the first of the snap points onto a guide or circuit
        /// point within the snap distance; with includeSelected the selected circuits' points
        /// count as targets too.
        /// </summary>
        public Snaps GetSnapPositionChange(HandleLocation handle, Dictionary<PointD, HandleLocation> snapPoints, bool includeSelected, out float dx, out float dy)
        {
            // dx and dy start at 0 and stay 0 for a null dictionary or when no snap point moves.
            // Snap points are tried in the dictionary's order, and the first one that moves sets
            // the offset in world units.
            Snaps snaps = new Snaps();
            dx = 0;
            dy = 0;
            if (snapPoints == null)
                return snaps;
            foreach (KeyValuePair<PointD, HandleLocation> snapPoint in snapPoints)
            {
                // With includeSelected the exclude list is empty, so points of the selected
                // circuits can be targets; otherwise every selected entity's ends are left out.
                PointD snapped = SnapPoint(snapPoint.Key, includeSelected ? new List<CircuitEntity>() : SelectedEntities(), snaps);
                if (snapped != snapPoint.Key)
                {
                    dx = (float)(snapped.X - snapPoint.Key.X);
                    dy = (float)(snapped.Y - snapPoint.Key.Y);
                    break;
                }
            }
            return snaps;
        }

        private List<CircuitEntity> SelectedEntities()
        {
            // Collects the entities of all selected circuits, temporary ones included, for
            // SnapPoint to leave out.
            List<CircuitEntity> entities = new List<CircuitEntity>();
            foreach (TraceCircuit c in Circuits(true))
                entities.AddRange(c.Circuit.Entities);
            return entities;
        }

        /// <summary>
        /// Moves the first entity by the offset and stretches the entities attached to it, so the
        /// path stays joined.
        /// </summary>
        public Snaps MoveAttachedEntity(List<CircuitEntity> entities, double dX, double dY)
        {
            // The moving entity's ends are read before anything moves, so attachment is tested
            // against its old position.
            if (entities.Count == 0)
                return new Snaps();
            CircuitEntity moving = entities[0];
            PointD oldStart = moving.Start, oldEnd = moving.End;

            for (int i = 1; i < entities.Count; i++)
            {
                CircuitEntity attached = entities[i];
                List<CircuitEntity> one = new List<CircuitEntity> { attached };
                List<EntityHandle> handles = new List<EntityHandle>();
                // Ends within 0.0001 count as joined. End is tested before Start, so an entity
                // joined at both ends only has its end moved. An entity joined at neither is left
                // alone.
                if (attached.End.IsEqual(oldStart, 0.0001) || attached.End.IsEqual(oldEnd, 0.0001))
                    handles.Add(EntityHandle.End);
                else if (attached.Start.IsEqual(oldStart, 0.0001) || attached.Start.IsEqual(oldEnd, 0.0001))
                    handles.Add(EntityHandle.Start);
                else
                    continue;
                Viewer.MoveHandlePoint(one, handles, dX, dY);
                // The entity left in the one-item list after MoveHandlePoint is written back into
                // entities.
                entities[i] = one[0];
            }

            // The first entity moves last, after its neighbours have been stretched by the same
            // offset. The returned Snaps is always empty.
            moving.Translate((float)dX, (float)dY);
            foreach (TraceCircuit c in Circuits(false))
                if (c.Circuit.Entities.Contains(moving))
                    c.UpdateAttachedTapeMeasures();
            UpdateBounds();
            return new Snaps();
        }

        /// <summary>
        /// Turns the selected circuits about the centre by the angle from the handle point to the
        /// mouse point, and returns that angle.
        /// </summary>
        public void RotateCircuitHandlePoint(List<CircuitEntity> entities, List<EntityHandle> handles, PointD rotateCenter, PointD point, out double rotation)
        {
            rotation = 0;
            if (entities.Count == 0)
                return;
            PointD handlePoint = Viewer.GetEntityHandlePoint(entities[0], handles[0]);
            // The turn is the mouse point's angle about the centre minus the handle point's angle.
            // Handle at 170° and mouse at -170° give -340°, which is brought into [-π, π] as +20°.
            rotation = Math.Atan2(point.Y - rotateCenter.Y, point.X - rotateCenter.X) - Math.Atan2(handlePoint.Y - rotateCenter.Y, handlePoint.X - rotateCenter.X);
            if (rotation > Math.PI)
                rotation -= 2 * Math.PI;
            else if (rotation < -Math.PI)
                rotation += 2 * Math.PI;

            // Only the first entity and handle give the reference point; the rotation is applied
            // to every non-temporary selected circuit, not to the entities list.
            foreach (TraceCircuit c in Circuits(true))
            {
                if (c.Temporary)
                    continue;
                // Arcs are turned into splines before DoRotate.
                c.Circuit.ArcToSpline();
                c.Circuit.DoRotate(rotation, rotateCenter);
                c.UpdatePosition();
                c.UpdateAttachedTapeMeasures();
            }
        }

        /// <summary>
        /// Scales the selected circuits to the width and height, keeping the corner or edge
        /// opposite the handle in place; with snap the dragged side snaps to guides.
        /// </summary>
        public Snaps ResizeSelectedCircuits(HandleLocation handle, float width, float height, bool snap, bool updateAttached)
        {
            Snaps snaps = new Snaps();
            Circuits circuits = GetResizeCircuits();
            RectangleF bounds = circuits.GetBoundsRec(true);
            if (circuits.Count == 0)
                return snaps;

            // Per the file header, Top names the smallest Y, so low is true for the Top handles
            // and the anchor is then the larger-Y side.
            bool left = handle == HandleLocation.TopLeft || handle == HandleLocation.BottomLeft || handle == HandleLocation.Left;
            bool low = handle == HandleLocation.TopLeft || handle == HandleLocation.TopRight || handle == HandleLocation.Top;

            if (snap)
            {
                // The moving sides snap to guides across.
                PointD side = new PointD(left ? bounds.Right - width : bounds.X + width, low ? bounds.Bottom - height : bounds.Y + height);
                PointD snapped = SnapPoint(side, SelectedEntities(), snaps);
                width += (float)(left ? side.X - snapped.X : snapped.X - side.X);
                height += (float)(low ? side.Y - snapped.Y : snapped.Y - side.Y);
            }

            // Top and Bottom handles keep scaleX at 1, Left and Right keep scaleY at 1, and
            // zero-size bounds also give 1. A size of zero or less stops the resize with nothing
            // changed.
            float scaleX = bounds.Width > 0 && handle != HandleLocation.Top && handle != HandleLocation.Bottom ? width / bounds.Width : 1;
            float scaleY = bounds.Height > 0 && handle != HandleLocation.Left && handle != HandleLocation.Right ? height / bounds.Height : 1;
            if (scaleX <= 0 || scaleY <= 0)
                return snaps;

            // The anchor is the side opposite the handle. Each circuit is moved so the anchor sits
            // at the origin, scaled, then moved back. Bounds X 2 to 10 and width 12 give scaleX
            // 1.5, so x 10 goes to (10 - 2) × 1.5 + 2 = 14 while x 2 stays.
            float anchorX = left ? bounds.Right : bounds.X;
            float anchorY = low ? bounds.Bottom : bounds.Y;
            foreach (TraceCircuit c in Circuits(true))
            {
                if (c.Temporary)
                    continue;
                c.Circuit.Translate(-anchorX, -anchorY);
                c.Circuit.Scale(scaleX, scaleY);
                c.Circuit.Translate(anchorX, anchorY);
                c.UpdatePosition();
                if (updateAttached)
                    c.UpdateAttachedTapeMeasures();
            }
            UpdateBounds();
            return snaps;
        }

        /// <summary>
        /// The resize handle of the selection's bounds under the screen point, or None.
        /// </summary>
        public HandleLocation BoundsHitTest(Point point)
        {
            // A handle is hit within half its size plus one pixel on each axis, a square test. The
            // first handle found within reach is returned.
            if (selected.Count == 0)
                return HandleLocation.None;
            foreach (KeyValuePair<HandleLocation, PointF> handle in ResizeHandles())
            {
                if (Math.Abs(handle.Value.X - point.X) <= targetHandleSize / 2f + 1 && Math.Abs(handle.Value.Y - point.Y) <= targetHandleSize / 2f + 1)
                    return handle.Key;
            }
            return HandleLocation.None;
        }

        /// <summary>
        /// The screen points of the resize handles around the selected circuits.
        /// </summary>
        private Dictionary<HandleLocation, PointF> ResizeHandles()
        {
            // BoundsInflate is in pixels. Dividing by DesignScale, the pixels per world unit,
            // turns it into world units: at 4 pixels per unit, each pixel of inflate adds 0.25
            // units. The Max guard avoids dividing by zero.
            Dictionary<HandleLocation, PointF> handles = new Dictionary<HandleLocation, PointF>();
            Circuits circuits = GetResizeCircuits();
            if (circuits.Count == 0)
                return handles;
            RectangleF b = circuits.GetBoundsRec(true);
            TraceViewer viewer = Viewer;
            float inflate = TraceViewer.BoundsInflate / Math.Max(viewer.DesignScale, 0.0001f);
            b.Inflate(inflate, inflate);
            float midX = b.X + b.Width / 2, midY = b.Y + b.Height / 2;
            // b.Top is the rectangle's Y, its smallest Y, so the TopLeft handle sits at the
            // smallest corner, as the header says.
            handles[HandleLocation.TopLeft] = viewer.WorldToScreen(new PointD(b.Left, b.Top));
            handles[HandleLocation.TopRight] = viewer.WorldToScreen(new PointD(b.Right, b.Top));
            handles[HandleLocation.BottomLeft] = viewer.WorldToScreen(new PointD(b.Left, b.Bottom));
            handles[HandleLocation.BottomRight] = viewer.WorldToScreen(new PointD(b.Right, b.Bottom));
            handles[HandleLocation.Top] = viewer.WorldToScreen(new PointD(midX, b.Top));
            handles[HandleLocation.Bottom] = viewer.WorldToScreen(new PointD(midX, b.Bottom));
            handles[HandleLocation.Left] = viewer.WorldToScreen(new PointD(b.Left, midY));
            handles[HandleLocation.Right] = viewer.WorldToScreen(new PointD(b.Right, midY));
            return handles;
        }

        /// <summary>
        /// Resize handles are painted only in edit mode, and never into a flattened image.
        /// </summary>
        public override void Paint(Graphics g, bool flattened)
        {
            base.Paint(g, flattened);
            if (flattened || Viewer.TraceMode != TraceMode.Edit)
                return;
            foreach (PointF p in ResizeHandles().Values)
                RenderUtil.PaintHandle(g, p, targetHandleSize, Color.White, false);
        }
        #endregion

        #region Snapping
        /// <summary>
        /// While the selection is dragged its edges snap to guides and to the edges of the other
        /// circuits; the snaps move the selection as a whole.
        /// </summary>
        public override Snaps CheckForSnaps()
        {
            Snaps snaps = new Snaps();
            TraceViewer viewer = Viewer;
            // Guide snap lines are drawn across this world boundary, the full length of each
            // guide.
            RectangleF guidesRect = viewer.GuideWorldBoundary;

            foreach (TraceElement element in viewer.Guides)
            {
                TraceGuide guide = element as TraceGuide;
                if (guide.Direction == GuideDirection.Horizontal)
                {
                    // A horizontal guide can catch either the top or the bottom edge of the
                    // dragged selection, a vertical one the left or right edge. Deltas are screen
                    // pixels.
                    AddSnap(snaps, BottomMost.Y - guide.ScreenPosition.Y, SnapLocation.Bottom, SnapTargetType.Guide, viewer.WorldToScreen(new PointD(guidesRect.Left, guide.Location.Y)), viewer.WorldToScreen(new PointD(guidesRect.Right, guide.Location.Y)));
                    AddSnap(snaps, TopMost.Y - guide.ScreenPosition.Y, SnapLocation.Top, SnapTargetType.Guide, viewer.WorldToScreen(new PointD(guidesRect.Left, guide.Location.Y)), viewer.WorldToScreen(new PointD(guidesRect.Right, guide.Location.Y)));
                }
                else
                {
                    AddSnap(snaps, LeftMost.X - guide.ScreenPosition.X, SnapLocation.Left, SnapTargetType.Guide, viewer.WorldToScreen(new PointD(guide.Location.X, guidesRect.Top)), viewer.WorldToScreen(new PointD(guide.Location.X, guidesRect.Bottom)));
                    AddSnap(snaps, RightMost.X - guide.ScreenPosition.X, SnapLocation.Right, SnapTargetType.Guide, viewer.WorldToScreen(new PointD(guide.Location.X, guidesRect.Top)), viewer.WorldToScreen(new PointD(guide.Location.X, guidesRect.Bottom)));
                }
            }

            foreach (TraceCircuit c in Circuits(false))
            {
                // Selected circuits move with the drag, so they cannot be targets. Temporary and
                // hidden circuits are skipped too.
                if (c.Selected || c.Temporary || !c.Visible)
                    continue;
                RectangleF r = c.ScreenPosition;
                AddSnap(snaps, LeftMost.X - r.Left, SnapLocation.Left, SnapTargetType.Circuit, new PointF(r.Left, r.Top), new PointF(r.Left, r.Bottom));
                AddSnap(snaps, RightMost.X - r.Right, SnapLocation.Right, SnapTargetType.Circuit, new PointF(r.Right, r.Top), new PointF(r.Right, r.Bottom));
                AddSnap(snaps, TopMost.Y - r.Top, SnapLocation.Top, SnapTargetType.Circuit, new PointF(r.Left, r.Top), new PointF(r.Right, r.Top));
                AddSnap(snaps, BottomMost.Y - r.Bottom, SnapLocation.Bottom, SnapTargetType.Circuit, new PointF(r.Left, r.Bottom), new PointF(r.Right, r.Bottom));
            }

            // The nearest snap on each axis is processed first.
            snaps.Sort((a, b) => Distance(a).CompareTo(Distance(b)));
            // Snaps are processed nearest first; ProcessSnaps and CleanUp come after the sort.
            snaps.ProcessSnaps(this);
            snaps.CleanUp();
            return snaps;
        }

        /// <summary>
        /// Gives back the pixel distance on the snap's own axis. Reference shares that coordinate
        /// with the target edge for guide and circuit snaps alike. Every location other than Left,
        /// Right and Top falls to the Bottom branch.
        /// </summary>
        private float Distance(Snap snap)
        {
            switch (snap.Location)
            {
                case SnapLocation.Left: return Math.Abs(LeftMost.X - snap.Reference.X);
                case SnapLocation.Right: return Math.Abs(RightMost.X - snap.Reference.X);
                case SnapLocation.Top: return Math.Abs(TopMost.Y - snap.Reference.Y);
                default: return Math.Abs(BottomMost.Y - snap.Reference.Y);
            }
        }

        private void AddSnap(Snaps snaps, float delta, SnapLocation location, SnapTargetType type, PointF target, PointF reference)
        {
            // The threshold is inclusive, so an edge exactly SnapThreshold pixels away still
            // snaps.
            if (Math.Abs(delta) <= SnapThreshold)
                snaps.Add(new Snap(location, type, HandleLocation.Move, false, target, reference, HandleLocation.Center, this));
        }
        #endregion
    }
}
