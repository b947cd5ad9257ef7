/*
 * Maps trace entities to their draggable handle points and handle names, paints the editor's
 * layers and overlays, and decides per trace mode which circuits are visible, editable or
 * selectable. It also supplies bevel colors, localized names and cut-direction arrows. The handle
 * helpers share one index convention: GetHandlePoints orders points as Start, midpoints, End (or
 * the ellipse bounds points). GetEntityHandlePoint, GetEntityHandle and GetHandlePointType all
 * translate those same indices. Rendering reads shared editor state such as traceMode,
 * currentLayer, closestObject, zoomFactor and designScale. DrawOriginalLayers changes zoom and
 * scroll use for a while and restores them afterwards.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Torriro.Common.Core;
using Torriro.Common.Business;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using System.Runtime.CompilerServices;

namespace Torriro.Common.Project.RenderEngine
{
    public partial class TraceViewer : DesignEditor
    {
        #region Helpers

        /// <summary>
        /// Returns the two end points of an entity. For an ellipse the first point comes from the
        /// center offset by B along Y rather than from Start, so an ellipse with center (2, 3) and
        /// B = 1 yields (2, 4). Every other entity type returns Start and End as they are.
        /// </summary>
        private PointD[] GetEndPoints(CircuitEntity entity)
        {
            if (entity.EntityType == CircuitEntityType.Ellipse)
            {
                Ellipse ellipse = (Ellipse)entity;

                return new[] { new PointD(ellipse.Center.X, ellipse.Center.Y + ellipse.B), entity.End };
            }

            return new[] { entity.Start, entity.End };
        }

        /// <summary>
        /// Resolves a handle to its coordinate by indexing the array from GetHandlePoints, so the
        /// index used for each handle here must match the order built there. A handle the entity
        /// type does not have, or an unknown entity type, falls through to PointD.Empty.
        /// </summary>
        public PointD GetEntityHandlePoint(CircuitEntity entity, EntityHandle handle)
        {
            PointD[] handlePoints = GetHandlePoints(entity);

            switch (entity.EntityType)
            {
                case CircuitEntityType.Arc:
                case CircuitEntityType.Line:
                    // Line and arc arrays hold three points: start, middle, end.
                    switch (handle)
                    {
                        case EntityHandle.Start:
                            return handlePoints[0];
                        case EntityHandle.Mid1:
                            return handlePoints[1];
                        case EntityHandle.End:
                            return handlePoints[2];
                    }
                    break;
                case CircuitEntityType.Spline:
                    switch (handle)
                    {
                        case EntityHandle.Start:
                            return handlePoints[0];
                        case EntityHandle.Mid1:
                            return handlePoints[1];
                        case EntityHandle.Mid2:
                            return handlePoints[2];
                        case EntityHandle.End:
                            // A spline with one midpoint has three points, so its End sits at
                            // index 2. With two midpoints End is at index 3, and index 2 is Mid2.
                            return handlePoints.Length == 3 ? handlePoints[2] : handlePoints[3];
                    }
                    break;
                case CircuitEntityType.Ellipse:
                    // Ellipse indices follow the order returned by GetBoundsPoints as this code
                    // reads it: left, right, bottom, top.
                    switch (handle)
                    {
                        case EntityHandle.Left:
                            return handlePoints[0];
                        case EntityHandle.Right:
                            return handlePoints[1];
                        case EntityHandle.Bottom:
                            return handlePoints[2];
                        case EntityHandle.Top:
                            return handlePoints[3];
                    }
                    break;
            }

            return PointD.Empty;
        }

        /// <summary>
        /// Hit-tests a world point against the entity's handles and returns the first handle within
        /// tolerance, testing in array order. When handles coincide, as on a zero-length line whose
        /// start, middle and end are the same point, Start wins. Returns None when no handle is
        /// close enough.
        /// </summary>
        public EntityHandle GetEntityHandle(CircuitEntity entity, PointD point)
        {
            PointD[] handlePoints = GetHandlePoints(entity);

            // The tolerance is 0.001 scaled by the current unit adjustment factor; with a factor
            // of 1, a point must lie within 0.001 of a handle.
            double spacing = 0.001 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            switch (entity.EntityType)
            {
                case CircuitEntityType.Line:
                case CircuitEntityType.Arc:
                    if (point.IsEqual(handlePoints[0], spacing))
                        return EntityHandle.Start;
                    if (point.IsEqual(handlePoints[1], spacing))
                        return EntityHandle.Mid1;
                    if (point.IsEqual(handlePoints[2], spacing))
                        return EntityHandle.End;
                    break;
                case CircuitEntityType.Spline:
                    if (point.IsEqual(handlePoints[0], spacing))
                        return EntityHandle.Start;
                    if (point.IsEqual(handlePoints[1], spacing))
                        return EntityHandle.Mid1;
                    // Index 2 has two meanings for splines: it is Mid2 when the spline has two
                    // midpoints and End when it has only one.
                    if (point.IsEqual(handlePoints[2], spacing))
                    {
                        if (handlePoints.Length == 4)
                            return EntityHandle.Mid2;
                        else
                            return EntityHandle.End;
                    }
                    // The length check keeps index 3 from being read on a three-point spline.
                    if (handlePoints.Length == 4 && point.IsEqual(handlePoints[3], spacing))
                        return EntityHandle.End;
                    break;
                case CircuitEntityType.Ellipse:
                    if (point.IsEqual(handlePoints[0], spacing))
                        return EntityHandle.Left;
                    if (point.IsEqual(handlePoints[1], spacing))
                        return EntityHandle.Right;
                    if (point.IsEqual(handlePoints[2], spacing))
                        return EntityHandle.Bottom;
                    if (point.IsEqual(handlePoints[3], spacing))
                        return EntityHandle.Top;
                    break;
            }

            return EntityHandle.None;
        }

        /// <summary>
        /// Builds the handle array whose index order the lookup methods depend on. A null entity
        /// yields null, and so does an entity type the switch does not handle, so callers that
        /// index the result need a known type.
        /// </summary>
        public PointD[] GetHandlePoints(CircuitEntity entity)
        {
            if (entity == null)
                return null;

            PointD[] handlePoints = null;

            switch (entity.EntityType)
            {
                case CircuitEntityType.Line:
                    handlePoints = new PointD[3];
                    handlePoints[0] = entity.Start;
                    handlePoints[1] = ((Line)entity).Mid;
                    handlePoints[2] = entity.End;

                    break;
                case CircuitEntityType.Spline:
                    Spline spline = (Spline)entity;

                    // Sized from AllPoints, so a spline with n midpoints gets n + 2 slots. The
                    // midpoints fill slots 1 to n and End takes the last slot.
                    handlePoints = new PointD[entity.AllPoints.Length];

                    handlePoints[0] = entity.Start;

                    for (int i = 0; i < spline.MidPoints.Length; i++)
                        handlePoints[i + 1] = spline.MidPoints[i];

                    handlePoints[entity.AllPoints.Length - 1] = entity.End;

                    break;
                case CircuitEntityType.Arc:
                    // Arc handles come straight from AllPoints, which the handle lookups treat as
                    // start, middle, end.
                    handlePoints = entity.AllPoints;

                    break;
                case CircuitEntityType.Ellipse:
                    handlePoints = ((Ellipse)entity).GetBoundsPoints();

                    break;
            }

            return handlePoints;
        }

        /// <summary>
        /// Produces a fixed four-slot handle layout for lines, splines and arcs; ellipses return
        /// the GetBoundsPoints array instead.
        /// </summary>
        public PointD[] GetEntityHandlePoints(CircuitEntity entity)
        {
            if (entity == null)
                return null;

            PointD[] handlePoints = new PointD[4];

            switch (entity.EntityType)
            {
                case CircuitEntityType.Line:

                    // A line has one middle point, so Mid is written to both slot 1 and slot 2 to
                    // fill the four-slot layout.
                    handlePoints[0] = entity.Start;
                    handlePoints[1] = ((Line)entity).Mid;
                    handlePoints[2] = ((Line)entity).Mid;
                    handlePoints[3] = entity.End;

                    break;
                case CircuitEntityType.Spline:
                    Spline spline = (Spline)entity;

                    handlePoints[0] = entity.Start;

                    for (int i = 0; i < spline.MidPoints.Length; i++)
                        handlePoints[i + 1] = spline.MidPoints[i];

                    // End goes to slot 3 regardless of how many midpoints the spline has.
                    handlePoints[3] = entity.End;
                    break;
                case CircuitEntityType.Arc:
                    // The arc's single Mid is duplicated into slots 1 and 2, as for lines.
                    handlePoints[0] = entity.Start;
                    handlePoints[1] = ((Arc)entity).Mid;
                    handlePoints[2] = ((Arc)entity).Mid;
                    handlePoints[3] = entity.End;

                    break;
                case CircuitEntityType.Ellipse:
                    handlePoints = ((Ellipse)entity).GetBoundsPoints();
                    break;
            }

            return handlePoints;
        }

        /// <summary>
        /// Converts a position in a handle array back to its handle name, using the same index
        /// convention as GetHandlePoints. totalPoints matters only for splines at index 2, where 4
        /// means Mid2 and any other count means End. Indices outside the mapping give None.
        /// </summary>
        private EntityHandle GetHandlePointType(CircuitEntityType entityType, int pointIndex, int totalPoints)
        {
            switch (entityType)
            {
                case CircuitEntityType.Line:
                case CircuitEntityType.Arc:
                    switch (pointIndex)
                    {
                        case 0:
                            return EntityHandle.Start;
                        case 1:
                            return EntityHandle.Mid1;
                        case 2:
                            return EntityHandle.End;
                    }
                    break;
                case CircuitEntityType.Spline:
                    switch (pointIndex)
                    {
                        case 0:
                            return EntityHandle.Start;
                        case 1:
                            return EntityHandle.Mid1;
                        case 2:
                            return totalPoints == 4 ? EntityHandle.Mid2 : EntityHandle.End;
                        case 3:
                            return EntityHandle.End;
                    }
                    break;
                case CircuitEntityType.Ellipse:
                    switch (pointIndex)
                    {
                        case 0:
                            return EntityHandle.Left;
                        case 1:
                            return EntityHandle.Right;
                        case 2:
                            return EntityHandle.Bottom;
                        case 3:
                            return EntityHandle.Top;
                    }
                    break;
            }

            return EntityHandle.None;
        }

        #endregion

        #region Rendering

        /// <summary>
        /// Returns true for exactly eight bevel types and false for all others, including Mat and
        /// every Line-prefixed type.
        /// </summary>
        private bool IsAllowedFragmentBevel(BevelType bevel)
        {
            switch (bevel)
            {
                case BevelType.ChiselOutside:
                case BevelType.Chisel:
                case BevelType.FlutedAndRouted:
                case BevelType.Rout:
                case BevelType.ChiselInside:
                case BevelType.ChiselOutsideEdge:
                case BevelType.RoutAndReverse:
                case BevelType.Hollowed:
                    return true;
            }

            return false;
        }

        #region Layers

        /// <summary>
        /// Paints the interactive view from back to front. The ruler comes first so the layers draw
        /// over it, then the layers, then the selection, partial-image, bevel-cursor, snap and
        /// move-connection overlays. The info label comes last so it sits above everything. A null
        /// Graphics skips all drawing.
        /// </summary>
        private void RenderLayers(Graphics g)
        {
            if (g == null)
                return;

            if (showRulers)
                DrawRuler(g);

            DrawLayers(g, false);

            DrawSelectionRect(g);
            DrawPartialImageRect(g);
            DrawBevelCursor(g);
            DrawSnaps(g);
            DrawMoveConnection(g);

            // The label receives the control size and the cursor position converted to client
            // coordinates.
            infoLabel.Draw(g, this.Font, new Size(this.Width, this.Height),
                this.PointToClient(Cursor.Position));
        }

        /// <summary>
        /// Draws the circuit layers, preceded by a crosshair while a point is dragged with Control
        /// held. flattened is passed unchanged to each control's Paint.
        /// </summary>
        private void DrawLayers(Graphics g, bool flattened)
        {
            // While a point is moved with Control down, a dashed yellow crosshair spans the design
            // stage through the anchor point, and a small circle marks the anchor.
            if (isMovingPoint && IsModifierKeyDown(Keys.Control))
            {
                PointF point = WorldToScreen(clickPoint);

                // For a single line being moved, the anchor is End when midPoint equals End in
                // both coordinates, and Start otherwise.
                if (moveEntities.Count == 1 && moveEntities[0] is Line)
                    point = WorldToScreen(midPoint.X == moveEntities[0].End.X && midPoint.Y == moveEntities[0].End.Y ? moveEntities[0].End : moveEntities[0].Start);

                using (Pen pen = new Pen(Color.FromArgb(200, Color.Yellow)))
                {
                    // Custom dashes run 2 on and 2 off, scaled by pen width; the color is yellow
                    // at alpha 200 of 255.
                    pen.DashStyle = DashStyle.Custom;
                    pen.DashPattern = new[] { 2f, 2f };

                    g.DrawLine(pen, this.designStage.X, point.Y, this.designStage.Right, point.Y);
                    g.DrawLine(pen, point.X, this.designStage.Y, point.X, this.designStage.Bottom);
                }

                // Offset by 3 and sized 6, so the circle of radius 3 is centered on the point.
                g.DrawEllipse(Pens.Yellow, new RectangleF(point.X - 3, point.Y - 3, 6, 6));
            }

            circuitControl.Paint(g, flattened);
            tempCircuit.Paint(g, flattened);

            // The tape measure and guides appear only in Default and Edit modes.
            if (traceMode == TraceMode.Default || traceMode == TraceMode.Edit)
            {
                tapeMeasureControl.Paint(g, flattened);
                guideControl.Paint(g, flattened);
            }
        }

        /// <summary>
        /// Renders the layers into a bitmap at zoom 1 with no scroll offset, then restores the
        /// previous zoom and scroll use.
        /// </summary>
        private void DrawOriginalLayers(Bitmap bitmap)
        {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The current zoom is saved for restoring. SetDesignScale runs after each zoom
                // change so that designScale and the world-to-screen mapping follow it.
                float zoomfactor = this.zoomFactor;

                this.zoomFactor = 1.0f;
                this.SetDesignScale();

                // Turning off the scroll position means the bitmap drawing ignores where the view
                // is currently scrolled.
                this.UseScrollPosition = false;

                if (showRulers)
                    DrawRuler(g);

                // flattened is true here, unlike on the interactive RenderLayers path.
                DrawLayers(g, true);

                this.UseScrollPosition = true;

                this.zoomFactor = zoomfactor;
                this.SetDesignScale();
            }
        }

        /// <summary>
        /// Draws each registration target as a black circle outline; a null target list draws
        /// nothing.
        /// </summary>
        private void RenderTargets(Graphics g)
        {
            if (targets == null)
                return;

            foreach (RegistrationTarget target in targets)
            {
                PointF point = this.WorldToScreen(target.CenterPt);

                // designScale converts the world radius to pixels: a radius of 0.5 at a scale of
                // 100 draws a 50-pixel radius inside a 100-pixel square centered on the target.
                float radius = (float)target.Radius * this.designScale;

                g.DrawEllipse(Pens.Black, new RectangleF(point.X - radius, point.Y - radius, radius * 2, radius * 2));
            }
        }

        /// <summary>
        /// Decides visibility by trace mode. Drawing and editing modes show everything, and
        /// SetBevels shows the current layer plus any Mat object on other layers. OrderCuts and
        /// ChangeStart show only non-Mat objects on the current layer. Any mode not listed,
        /// including Default, returns false.
        /// </summary>
        public bool IsObjectVisible(BevelType bevel, int layer)
        {
            switch (traceMode)
            {
                case TraceMode.Draw:
                case TraceMode.Edit:
                case TraceMode.MirrorLine:
                case TraceMode.LetterMat:
                case TraceMode.Vectorize:
                case TraceMode.SplitLine:
                    return true;
                case TraceMode.SetBevels:
                    return (layer == this.currentLayer || bevel == BevelType.Mat);
                case TraceMode.OrderCuts:
                case TraceMode.ChangeStart:
                    return layer == this.currentLayer && bevel != BevelType.Mat;
            }

            return false;
        }

        /// <summary>
        /// Decides whether a circuit can be edited in the current trace mode, deriving a bevel and
        /// a one-based tool number from the circuit's tool.
        /// </summary>
        private bool IsObjectEditable(Circuit circuit)
        {
            BevelType bevel = CMCTool.BevelTypeFromTool(circuit.Tool);
            // PenIndex is offset by one, so index 0 becomes tool number 1 for the cut-order match.
            int toolNumber = ToolUtil.PenIndex(circuit.Tool) + 1;

            switch (traceMode)
            {
                case TraceMode.Draw:
                case TraceMode.Edit:
                case TraceMode.MirrorLine:
                case TraceMode.SetBevels:
                case TraceMode.SplitLine:
                    return true;
                case TraceMode.OrderCuts:
                    // In OrderCuts a circuit must also match the chosen cut-order tool, so only
                    // cuts belonging to that tool qualify.
                    return circuit.Layer == this.currentLayer && bevel != BevelType.Mat && TraceCircuitControl.IsCutOrderToolMatch(this.cutOrderTool, bevel, toolNumber);
                case TraceMode.ChangeStart:
                    return circuit.Layer == this.currentLayer && bevel != BevelType.Mat;
            }

            // LetterMat, Vectorize, Default and any other unlisted mode fall through to false.
            return false;
        }

        /// <summary>
        /// Selection follows editability, except that LetterMat mode allows any circuit to be
        /// selected even though none is editable there.
        /// </summary>
        private bool IsObjectSelectable(Circuit circuit)
        {
            if (traceMode == TraceMode.LetterMat)
                return true;

            return IsObjectEditable(circuit);
        }

        /// <summary>
        /// Checks only the first selected circuit: returns true when it wraps a circuit with
        /// exactly one entity and that entity is a line.
        /// </summary>
        public bool IsSingleLineSelected()
        {
            if (SelectedCircuits.Count == 0)
                return false;

            TraceCircuit circuit = SelectedCircuits[0] as TraceCircuit;

            if (circuit.Circuit != null && circuit.Circuit.Entities.Count == 1)
            {
                return circuit.Circuit.Entities[0].EntityType == CircuitEntityType.Line;
            }

            return false;
        }

        #endregion

        #region Bevel Colors

        /// <summary>
        /// Opaque variant that passes alpha 255.
        /// </summary>
        public Color GetBevelColor(BevelType bevel)
        {
            return GetBevelColor(bevel, 255);
        }

        /// <summary>
        /// Gives each group of bevel types one shared color, so related plain and Line variants
        /// look alike; unlisted types such as Mat fall to black. For example, Rout with alpha 128
        /// gives ARGB (128, 0, 255, 0).
        /// </summary>
        public Color GetBevelColor(BevelType bevel, int alpha)
        {
            switch (bevel)
            {
                case BevelType.Cut:
                case BevelType.LineCut:
                    return Color.FromArgb(alpha, 0, 0, 255);
                case BevelType.CutBevel:
                case BevelType.LineCutBevel:
                case BevelType.EasedEdge:
                    return Color.FromArgb(alpha, 0, 0, 128);
                case BevelType.CutInside:
                case BevelType.LineCutInside:
                    return Color.FromArgb(alpha, 255, 0, 0);
                case BevelType.CutOutside:
                case BevelType.LineCutOutside:
                    return Color.FromArgb(alpha, 128, 0, 0);
                case BevelType.Flute:
                case BevelType.FluteAndRoute:
                case BevelType.FluteAndRouteBevel:
                    return Color.FromArgb(alpha, 159, 79, 79);
                case BevelType.Rout:
                case BevelType.LineRout:
                    return Color.FromArgb(alpha, 0, 255, 0);
                case BevelType.ChiselOutside:
                case BevelType.RoutAndReverse:
                case BevelType.ChiselOutside_Boss:
                case BevelType.LineChiselOutside:
                case BevelType.FlutedBevel:
                case BevelType.LineRoutAndReverse:
                    return Color.FromArgb(alpha, 255, 0, 255);
                case BevelType.FlutedAndRouted:
                    return Color.FromArgb(alpha, 255, 255, 0);
                case BevelType.Chisel:
                case BevelType.ChiselInside:
                case BevelType.ChiselOutsideEdge:
                    return Color.FromArgb(alpha, 255, 136, 17);
                case BevelType.Engrave:
                case BevelType.Shovel:
                    return Color.FromArgb(alpha, 0, 128, 128);
                case BevelType.Hollowed:
                    return Color.FromArgb(alpha, 100, 100, 100);
                default:
                    return Color.FromArgb(alpha, 0, 0, 0);
            }
        }

        /// <summary>
        /// Looks up the localized display name for each bevel type. Only FlutedAndRouted appends
        /// the pen number after a space, and unlisted bevels give an empty string.
        /// </summary>
        public string GetBevelName(BevelType bevel, int penNumber)
        {
            switch (bevel)
            {
                case BevelType.Cut:
                    return Localization.GetLocaleString(291);
                case BevelType.LineCut:
                    return Localization.GetLocaleString(292);
                case BevelType.CutBevel:
                    return Localization.GetLocaleString(300);
                case BevelType.EasedEdge:
                    return Localization.GetLocaleString(22171);
                case BevelType.LineCutBevel:
                    return Localization.GetLocaleString(301);
                case BevelType.CutInside:
                    return Localization.GetLocaleString(302);
                case BevelType.LineCutInside:
                    return Localization.GetLocaleString(303);
                case BevelType.CutOutside:
                    return Localization.GetLocaleString(304);
                case BevelType.LineCutOutside:
                    return Localization.GetLocaleString(305);
                case BevelType.Flute:
                    return Localization.GetLocaleString(306);
                case BevelType.FluteAndRoute:
                    return Localization.GetLocaleString(307);
                case BevelType.FluteAndRouteBevel:
                    return Localization.GetLocaleString(308);
                case BevelType.Rout:
                    return Localization.GetLocaleString(309);
                case BevelType.LineRout:
                    return Localization.GetLocaleString(310);
                case BevelType.ChiselOutside:
                    return Localization.GetLocaleString(311);
                case BevelType.RoutAndReverse:
                    return Localization.GetLocaleString(312);
                case BevelType.ChiselOutside_Boss:
                    return Localization.GetLocaleString(313);
                case BevelType.LineRoutAndReverse:
                    return Localization.GetLocaleString(314);
                case BevelType.LineChiselOutside:
                    return Localization.GetLocaleString(315);
                case BevelType.FlutedBevel:
                    return Localization.GetLocaleString(316);
                case BevelType.FlutedAndRouted:
                    return Localization.GetLocaleString(260) + " " + penNumber.ToString();
                case BevelType.Chisel:
                    return Localization.GetLocaleString(22054);
                case BevelType.ChiselInside:
                    return Localization.GetLocaleString(22055);
                case BevelType.ChiselOutsideEdge:
                    return Localization.GetLocaleString(22056);
                case BevelType.Engrave:
                    return Localization.GetLocaleString(18704);
                case BevelType.Shovel:
                    return Localization.GetLocaleString(18738);
                case BevelType.Hollowed:
                    return Localization.GetLocaleString(22057);
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Builds a label from the entity-type word, a space, then the handle word. An unknown
        /// entity type gives no prefix and an unknown handle no suffix, so the result can be empty.
        /// </summary>
        private String GetHandleName(CircuitEntity entity, EntityHandle handle)
        {
            string text = string.Empty;

            switch (entity.EntityType)
            {
                case CircuitEntityType.Line:
                    text = Localization.GetLocaleString(1617) + " ";

                    break;
                case CircuitEntityType.Arc:
                    text = Localization.GetLocaleString(22012) + " ";

                    break;
                case CircuitEntityType.Spline:
                    text = Localization.GetLocaleString(22031) + " ";

                    break;
                case CircuitEntityType.Ellipse:
                    text = Localization.GetLocaleString(2110) + " ";

                    break;
            }

            switch (handle)
            {
                case EntityHandle.Start:
                    text += Localization.GetLocaleString(17841);
                    break;
                case EntityHandle.Mid1:
                    text += Localization.GetLocaleString(1165);
                    // The suffix 1 is added only for a spline with two midpoints, so its middles
                    // read as 1 and 2; a one-midpoint spline, a line or an arc shows no number.
                    text += entity.EntityType == CircuitEntityType.Spline && ((Spline)entity).MidPoints.Length == 2 ? "1" : string.Empty;
                    break;
                case EntityHandle.Mid2:
                    text += Localization.GetLocaleString(1165) + "2";
                    break;
                case EntityHandle.End:
                    text += Localization.GetLocaleString(22085);
                    break;
                case EntityHandle.Top:
                    text += Localization.GetLocaleString(1658);
                    break;
                case EntityHandle.Bottom:
                    text += Localization.GetLocaleString(1659);
                    break;
                case EntityHandle.Left:
                    text += Localization.GetLocaleString(1660);
                    break;
                case EntityHandle.Right:
                    text += Localization.GetLocaleString(1661);
                    break;
            }

            return text;
        }

        #endregion

        #region Cut Direction

        /// <summary>
        /// Shows a cut-direction arrow for the circuit closest to the cursor, only in SetBevels and
        /// ChangeStart modes and only when such a circuit exists.
        /// </summary>
        private void DrawBevelCursor(Graphics g)
        {
            if ((traceMode != TraceMode.SetBevels && traceMode != TraceMode.ChangeStart) || closestObject.Circuit == null)
                return;

            BevelType bevel = CMCTool.BevelTypeFromTool(closestObject.Circuit.Tool);

            // For an open circuit the arrow appears only at a free end. With several entities,
            // that means the Start of the first entity or the End of the last one.
            if (!closestObject.Circuit.Closed)
            {
                if (closestObject.Circuit.Entities.Count > 1)
                {
                    if (closestObject.Circuit.Entities[0] == closestObject.Entity)
                        DrawEntityCutDirection(g, closestObject.Circuit, closestObject.Entity, closestObject.Entity.Start, bevel, 255);
                    else if (closestObject.Circuit.Entities.Last() == closestObject.Entity)
                        DrawEntityCutDirection(g, closestObject.Circuit, closestObject.Entity, closestObject.Entity.End, bevel, 255);
                }
                else
                {
                    // With a single entity, the hovered point must match Start or End; anywhere
                    // else no arrow is drawn.
                    if (closestObject.Point == closestObject.Entity.Start)
                        DrawEntityCutDirection(g, closestObject.Circuit, closestObject.Entity, closestObject.Entity.Start, bevel, 255);
                    else if (closestObject.Point == closestObject.Entity.End)
                        DrawEntityCutDirection(g, closestObject.Circuit, closestObject.Entity, closestObject.Entity.End, bevel, 255);
                }
            }
            else
                DrawEntityCutDirection(g, closestObject.Circuit, closestObject.Entity, closestObject.Point, bevel, 255);
        }

        /// <summary>
        /// Draws an arrow at point, angled by the bevel group and by the entity touching that
        /// point. ChiselOutside and RoutAndReverse also get a second arrow pointing the opposite
        /// way. colorAlpha replaces the alpha of the bevel color, and Mat bevels draw nothing.
        /// </summary>
        public void DrawEntityCutDirection(Graphics g, Circuit circuit, CircuitEntity entity, PointD point, BevelType bevel, int colorAlpha)
        {
            if (bevel == BevelType.Mat)
                return;

            // The matching tolerance is 0.05 scaled by the unit adjustment factor, fifty times the
            // handle hit-test tolerance.
            double spacing = 0.05 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            double startAngle = 0;
            double endAngle = 0;
            // A circuit made of one ellipse is handled separately: its arrow is angled only when
            // point matches index 2 of its handle array, the Bottom handle under the lookup
            // convention.
            var singleRect = circuit.Entities.Count == 1 && circuit.Entities[0].EntityType == CircuitEntityType.Ellipse;
            var lineCenter = PointD.Empty;
            if (singleRect)
            {
                var rect = GetHandlePoints(circuit.Entities[0]);
                lineCenter = rect[2];
            }


            // If no entity end matches point within tolerance, startAngle stays 0 and the arrow
            // points along angle 0; bevels not listed here also keep 0.
            switch (bevel)
            {
                // These bevels point back along the entity that ends at point, so an entity with
                // EndAngle 0 gives an arrow angle of pi.
                case BevelType.CutBevel:
                case BevelType.CutInside:
                case BevelType.LineChiselOutside:
                case BevelType.LineCutBevel:
                case BevelType.LineCutInside:
                case BevelType.FlutedBevel:
                    if (!singleRect)
                    {
                        for (int i = 0; i < circuit.Entities.Count; i++)
                        {
                            if (circuit.Entities[i].End.IsEqual(point, spacing))
                            {
                                startAngle = circuit.Entities[i].EndAngle + Math.PI;
                                break;
                            }
                        }
                    }
                    else if (lineCenter.IsEqual(point, spacing))
                    {
                        startAngle = circuit.Entities[0].StartAngle;
                    }
                    break;
                // These bevels point along the entity that starts at point; for the single
                // ellipse, the start angle is reversed by pi instead.
                case BevelType.LineCut:
                case BevelType.Cut:
                case BevelType.CutOutside:
                case BevelType.Flute:
                case BevelType.FluteAndRoute:
                case BevelType.FluteAndRouteBevel:
                case BevelType.ChiselOutside_Boss:
                case BevelType.LineCutOutside:
                case BevelType.LineRoutAndReverse:
                case BevelType.Engrave:
                case BevelType.Shovel:
                    if (!singleRect)
                    {
                        for (int i = 0; i < circuit.Entities.Count; i++)
                        {
                            if (circuit.Entities[i].Start.IsEqual(point, spacing))
                            {
                                startAngle = circuit.Entities[i].StartAngle;
                                break;
                            }
                        }
                    }
                    else if (lineCenter.IsEqual(point, spacing))
                    {
                        startAngle = circuit.Entities[0].StartAngle + Math.PI;
                    }
                    break;
                // These bevels accept an entity that either ends or starts at point, and each
                // entity's end is tested before its start. endAngle is the reverse of startAngle,
                // so a startAngle of 0.5 gives an endAngle of about 3.64.
                case BevelType.ChiselOutside:
                case BevelType.RoutAndReverse:
                    if (!singleRect)
                    {
                        for (int i = 0; i < circuit.Entities.Count; i++)
                        {
                            if (circuit.Entities[i].End.IsEqual(point, spacing))
                            {
                                startAngle = circuit.Entities[i].EndAngle + Math.PI;
                                break;
                            }
                            if (circuit.Entities[i].Start.IsEqual(point, spacing))
                            {
                                startAngle = circuit.Entities[i].StartAngle;
                                break;
                            }
                        }
                    }
                    else if (lineCenter.IsEqual(point, spacing))
                    {
                        startAngle = circuit.Entities[0].StartAngle;
                    }
                    endAngle = startAngle + Math.PI;
                    break;
                case BevelType.Rout:
                case BevelType.LineRout:
                case BevelType.Chisel:
                case BevelType.ChiselInside:
                case BevelType.ChiselOutsideEdge:
                case BevelType.FlutedAndRouted:
                case BevelType.Hollowed:
                    // In open circuits an entity ending at point is checked before its start;
                    // closed circuits match only on entity starts.
                    if (!singleRect)
                    {
                        for (int i = 0; i < circuit.Entities.Count; i++)
                        {
                            if (circuit.Closed == false)
                            {
                                if (circuit.Entities[i].End.IsEqual(point, spacing))
                                {
                                    startAngle = circuit.Entities[i].EndAngle + Math.PI;
                                    break;
                                }
                            }
                            if (circuit.Entities[i].Start.IsEqual(point, spacing))
                            {
                                startAngle = circuit.Entities[i].StartAngle;
                                break;
                            }
                        }
                    }
                    else if (lineCenter.IsEqual(point, spacing))
                    {
                        startAngle = circuit.Entities[0].StartAngle;
                    }
                    break;

            }

            // When not viewing from the front, the single-ellipse arrow angle is turned by pi.
            if (singleRect && !viewFromFront)
                startAngle += Math.PI;

            // Color.FromArgb with an alpha and a color keeps the bevel's RGB and swaps in
            // colorAlpha.
            DrawArrow(g, GetArrowPoints(point, startAngle), Color.FromArgb(colorAlpha, GetBevelColor(bevel)));

            // The second arrow uses endAngle, which is set only for these two bevels.
            if (bevel == BevelType.ChiselOutside || bevel == BevelType.RoutAndReverse)
                DrawArrow(g, GetArrowPoints(point, endAngle), Color.FromArgb(colorAlpha, GetBevelColor(bevel)));
        }
        #endregion

        #endregion
    }
}
