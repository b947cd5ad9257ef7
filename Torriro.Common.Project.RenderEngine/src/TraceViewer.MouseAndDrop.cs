/*
 * Handles pointer, drag-and-drop and insertion input for the trace editor. OnMouseDown records the
 * drag origin as a screen point (startingPt) and a world point (dragStart), settles focus and
 * selection among the layered controls, and fills the move state that OnMouseMove reads:
 * moveObject, moveEntities, moveHandles, movePoint, startBounds and resizeHandle. OnMouseMove does
 * nothing until the pointer has travelled 4 pixels, records one undo entry, and then sends each
 * new position to tape measures, guides, the partial image region or circuits, depending on the
 * selection and the trace mode. Dropped image files become the trace image, and the public methods
 * clone or add elements and refresh the viewer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;


using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.UI;

using CMCTool = Torriro.Common.Project.DesignEngine.PictureFraming.CMCTool;

namespace Torriro.Common.Project.RenderEngine
{
    public partial class TraceViewer : DesignEditor
    {
        #region Event Handlers

        /// <summary>
        /// Each move event first passes the drag threshold test, then hit-tests the closest object,
        /// then applies at most one kind of edit. The tape measure and guide branches return early;
        /// every other path collects its repaint need in needsInvalidation and repaints once at the
        /// end.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // World coordinates are used for all geometry below, but the drag threshold is
            // measured in screen pixels.
            PointD point = new PointD(ScreenToWorld(e.Location));
            Keys keyData = ModifierKeys;
            bool isControlDown = (keyData & Keys.Control) == Keys.Control;
            bool isAltDown = (keyData & Keys.Alt) == Keys.Alt;
            bool isShiftDown = (keyData & Keys.Shift) == Keys.Shift;
            // The world drag origin is converted back to screen space, so the 4-pixel threshold
            // does not change with zoom.
            PointF start = WorldToScreen(dragStart);

            if (isMouseDown && !isStartDragging)
            {
                // For example, after a press at (100,100), a move to (103,102) returns early with
                // no hover or cursor update, while a move to (104,100) starts the drag.
                if (Math.Abs(e.Location.X - start.X) >= 4
                    || Math.Abs(e.Location.Y - start.Y) >= 4)
                {
                    // OnMouseDown resets isStartDragging on each press, so this block runs, and
                    // records its undo, only once per drag rather than on every move event.
                    isStartDragging = true;
                    if (dragMode == DragSelectionMode.None)
                    {
                        // Only one undo kind is recorded: selected tape measures take priority
                        // over guides, and circuits are only recorded in Edit mode.
                        if (tapeMeasureControl.Selected.Count > 0)
                            AddUndoForSelectedTapeMeasures(TraceUndoType.ElementChange);
                        else if (guideControl.Selected.Count > 0)
                            AddUndoForSelectedGuides(TraceUndoType.ElementChange);
                        else if (traceMode == TraceMode.Edit)
                            AddUndoForSelectedCircuits(TraceUndoType.ElementChange);
                    }
                }
                else
                    return;
            }

            // A zoom drag only asks for a repaint; no hit testing or element movement happens.
            if (dragMode == DragSelectionMode.Zoom)
            {
                Invalidate();
                return;
            }

            TraceObject closest = null;
            switch (traceMode)
            {
                case TraceMode.Draw:
                case TraceMode.MirrorLine:
                case TraceMode.SplitLine:
                    closest = FindClosestObject(point, EntityPoints.All, true, visibleObjects);
                    break;

                // While an Edit drag is in progress, or a point is being moved with Ctrl or Alt,
                // or a resize handle is active, no search is made and closest stays null. The
                // exception is a drag of selected tape measures, which still needs a target to
                // attach to.
                case TraceMode.Edit:
                    if (!isStartDragging && !(isMovingPoint && (isControlDown || isAltDown))
                        && resizeHandle == HandleLocation.None)
                        closest = FindClosestObject(point, EntityPoints.All, !isMovingPoint, visibleObjects);
                    else if (tapeMeasureControl.Selected.Count > 0 && isStartDragging)
                        closest = FindClosestObject(point, EntityPoints.All, true, visibleObjects);
                    break;

                default:
                    closest = FindClosestObject(point, EntityPoints.All, true, visibleObjects);
                    break;
            }

            bool needsInvalidation = false;

            // A repaint is needed when the hovered target changes, and on every Vectorize drag
            // step.
            if (!closestObject.IsEqual(closest)
              || (traceMode == TraceMode.Vectorize && isStartDragging))
                needsInvalidation = true;
            // A null result does not clear closestObject, so the last hit stays available to the
            // code below and to OnMouseDown.
            if (closest != null)
                closestObject = closest;

            // Resize handles are only hit-tested while hovering, so the handle picked at drag
            // start stays fixed for the whole drag.
            if (!isStartDragging)
            {
                resizeHandle = circuitControl.BoundsHitTest(e.Location);
                if (resizeHandle != HandleLocation.None)
                {
                    // don't allow vertical/horizontal resize
                    RectangleF bounds2 = circuitControl.GetResizeCircuits().GetBoundsRec();
                    // A selection with zero height, such as a single horizontal line, cannot be
                    // stretched vertically, so Top and Bottom are ignored; likewise Left and Right
                    // are ignored at zero width.
                    if ((bounds2.Height == 0) && ((resizeHandle == HandleLocation.Bottom) || (resizeHandle == HandleLocation.Top))
                      || (bounds2.Width == 0) && ((resizeHandle == HandleLocation.Left) || (resizeHandle == HandleLocation.Right)))
                        resizeHandle = HandleLocation.None;
                }
            }
            // SetCursor runs after resizeHandle is updated, so the cursor reflects the handle now
            // under the pointer.
            SetCursor(point);

            if (traceMode != TraceMode.MirrorLine)
                DisplayObjectStatus(point);

            // Holding Ctrl skips the tape measure and guide moves, and the event falls through to
            // the mode handling below.
            if (tapeMeasureControl.Selected.Count > 0 && isStartDragging && !isControlDown)
            {
                if (tapeMeasureControl.SelectedHandle != TraceTapeMeasureHandle.None)
                {
                    // The handle is moved first, then attached to the closest entity, then snapped
                    // to a guide, so the guide snap has the last word on the handle's position.
                    tapeMeasureControl.MoveSelectedHandle(point);

                    if (closestObject.Entity != null)
                        tapeMeasureControl.AttachEntity(closestObject.Entity, closestObject.Point);

                    tapeMeasureControl.SnapSelectedHandleToGuide();
                    isMovingPoint = true;
                }
                else
                {
                    RectangleF bounds2 = tapeMeasureControl.GetSelectedBounds();
                    // Target offset = start origin + pointer travel − current origin. For example,
                    // with startBounds.X 10, dragStart.X 50, point.X 53 and current bounds.X 12,
                    // the result is 10+53−50−12 = 1. Movement therefore stays tied to the drag
                    // start rather than adding up per event.
                    PointD pt2 = new PointD(
                        startBounds.X + point.X - dragStart.X - bounds2.X,
                        startBounds.Y + point.Y - dragStart.Y - bounds2.Y);
                    snaps = tapeMeasureControl.MoveSelectedElements(pt2.X, pt2.Y, true);
                    isMovingObject = true;
                }
                Invalidate();
                return;
            }

            if (guideControl.Selected.Count > 0 && isStartDragging && !isControlDown)
            {
                RectangleF bounds3 = guideControl.GetSelectedBounds();
                // This is the same world point as point; the offset is built the same way as for
                // tape measures.
                PointD pt2 = new PointD(ScreenToWorld(e.Location));
                PointD pt3 = new PointD(
                    startBounds.X + pt2.X - dragStart.X - bounds3.X,
                    startBounds.Y + pt2.Y - dragStart.Y - bounds3.Y);
                circuitControl.UpdateBounds();
                snaps = guideControl.MoveSelectedElements(pt3.X, pt3.Y, true);
                isMovingObject = true;
                Invalidate();
                return;
            }

            // The partial image region is moved or resized in screen coordinates (e.Location), not
            // world ones. Move uses the press location and the region's location captured in
            // OnMouseDown.
            if (traceMode == TraceMode.Vectorize && isStartDragging && partialImageSelected)
            {
                if (partialImageRegion.IsMoving)
                    partialImageRegion.Move(startingPt, controlPt, e.Location);
                else if (partialImageRegion.IsResizing)
                    partialImageRegion.Resize(partialImageRegion.CurrentHitState, e.Location);
                needsInvalidation = true;
            }

            switch (traceMode)
            {
                case TraceMode.Draw:
                case TraceMode.MirrorLine:
                case TraceMode.SplitLine:
                    // The rubber-band preview appears only after the first click has fixed the
                    // start point; Ctrl is passed on to SetTempCircuit.
                    if (clicksReceived > 0)
                    {
                        SetTempCircuit(point, isControlDown);
                        needsInvalidation = true;
                    }
                    break;

                case TraceMode.ChangeStart:
                    // A circuit whose tool maps to FitToolOrbital is dropped from the hover
                    // target. OnMouseDown needs closestObject.Circuit to equal the selected
                    // circuit, so such a circuit cannot get a new start point.
                    if ((closestObject.Circuit != null)
                      && (CMCTool.BevelTypeFromTool(closestObject.Circuit.Tool) == BevelType.FitToolOrbital))
                    {
                        closestObject.Circuit = null;
                        needsInvalidation = true;
                    };
                    break;

                case TraceMode.SetBevels:
                case TraceMode.OrderCuts:
                    if (isStartDragging)
                        needsInvalidation = true;
                    break;

                case TraceMode.Edit:
                    if (isStartDragging)
                    {
                        // A plain drag with no modifiers recomputes the moved object's control
                        // point and keeps screen copies of it and of the nearest control point.
                        if ((moveObject != null) && !isShiftDown && !isControlDown && !isAltDown)
                        {
                            moveObject.Point = GetMoveControlPoint(moveObject);
                            moveCtrlPoint = WorldToScreen(moveObject.Point);
                            destCtrlPoint = WorldToScreen(FindClosestControlPoint(moveObject));
                        }

                        // If the dragged object belongs to a temporary circuit, the drag moves the
                        // baseline and the other Edit branches are skipped.
                        if ((moveObject != null) && (moveObject.Parent != null) && moveObject.Parent.Temporary)
                        {
                            MoveBaseline(point);
                            needsInvalidation = true;
                        }
                        else if (isMovingPoint)
                        {
                            // With Alt held, the step rotation is added and the total is wrapped
                            // into about ±π. For example, 3.0 + 0.3 = 3.3 becomes 3.3 − 2π ≈
                            // −2.98. The label shows degrees with the sign flipped, so −π/2 shows
                            // as 90.
                            if (isAltDown && !isShiftDown)
                            {
                                double rotation;
                                circuitControl.RotateCircuitHandlePoint(moveEntities, moveHandles, rotateCenter, point, out rotation);
                                objectRotation += rotation;
                                if (objectRotation > Math.PI)
                                    objectRotation -= 2 * Math.PI;
                                else if (objectRotation < -Math.PI)
                                    objectRotation += 2 * Math.PI;
                                infoLabel.SetLabels(rotationLabel + ": " + (objectRotation / -Math.PI * 180).ToString("0.#"), string.Empty);
                            }
                            else
                            {
                                PointD newCtrlPoint = point;
                                PointD oldCtrlPoint = movePoint;

                                ExtendLineMode extendMode = ExtendLineMode.None;
                                // Shift+Ctrl maintains the slope only for a single line; with
                                // several entities it gives None, because the Orthogonal case
                                // requires Shift up. Ctrl alone gives Orthogonal.
                                if (isShiftDown && isControlDown && (moveEntities.Count == 1) && (moveEntities[0].EntityType == CircuitEntityType.Line))
                                    extendMode = ExtendLineMode.MaintainSlope;
                                else if (isControlDown && !isShiftDown)
                                    extendMode = ExtendLineMode.Orthogonal;
                                snaps = circuitControl.MoveCircuitHandlePoint(moveEntities, moveHandles, newCtrlPoint, oldCtrlPoint, extendMode);
                                // Tangent state is refreshed for every entity that shares the
                                // moved handle.
                                foreach (CircuitEntity entity in moveEntities)
                                    UpdateTangentState(entity);
                            }

                            needsInvalidation = true;
                        }
                        else if (isShiftDown && !isAltDown && (moveEntities.Count > 1) && circuitControl.IsEntitySelected(moveEntities[0]))
                        {
                            PointD newPoint = new PointD(
                                movePoint.X + point.X - dragStart.X - moveEntities[0].Start.X,
                                movePoint.Y + point.Y - dragStart.Y - moveEntities[0].Start.Y);
                            snaps = circuitControl.MoveAttachedEntity(moveEntities, newPoint.X, newPoint.Y);
                            if (circuitControl.Selected.Count > 0)
                                isMovingObject = true;
                            needsInvalidation = true;
                        }
                        else if (resizeHandle != HandleLocation.None)
                        {
                            // dX and dY are measured from the anchor set in OnMouseDown. Left and
                            // top handles subtract them, because moving those edges outward makes
                            // the size larger. For example, TopLeft on a 100×50 box with dX −10
                            // and dY 5 gives 110×45.
                            PointD dPoint = point;
                            float dX = (float)(dPoint.X - movePoint.X);
                            float dY = (float)(dPoint.Y - movePoint.Y);
                            switch (resizeHandle)
                            {
                                case HandleLocation.TopLeft:
                                    snaps = circuitControl.ResizeSelectedCircuits(resizeHandle, startBounds.Width - dX, startBounds.Height - dY, true, true);
                                    break;
                                case HandleLocation.BottomLeft:
                                    snaps = circuitControl.ResizeSelectedCircuits(resizeHandle, startBounds.Width - dX, startBounds.Height + dY, true, true);
                                    break;
                                case HandleLocation.BottomRight:
                                    snaps = circuitControl.ResizeSelectedCircuits(resizeHandle, startBounds.Width + dX, startBounds.Height + dY, true, true);
                                    break;
                                case HandleLocation.TopRight:
                                    snaps = circuitControl.ResizeSelectedCircuits(resizeHandle, startBounds.Width + dX, startBounds.Height - dY, true, true);
                                    break;
                                case HandleLocation.Bottom:
                                    snaps = circuitControl.ResizeSelectedCircuits(resizeHandle, startBounds.Width, startBounds.Height + dY, true, true);
                                    break;
                                case HandleLocation.Top:
                                    snaps = circuitControl.ResizeSelectedCircuits(resizeHandle, startBounds.Width, startBounds.Height - dY, true, true);
                                    break;
                                case HandleLocation.Right:
                                    snaps = circuitControl.ResizeSelectedCircuits(resizeHandle, startBounds.Width + dX, startBounds.Height, true, true);
                                    break;
                                case HandleLocation.Left:
                                    snaps = circuitControl.ResizeSelectedCircuits(resizeHandle, startBounds.Width - dX, startBounds.Height, true, true);
                                    break;
                            }
                            UpdateTangentStates(circuitControl.Selected);
                            needsInvalidation = true;
                        }
                        else
                        {
                            // This is a plain move of the selection. With Ctrl held, the move is
                            // limited to the larger axis: from dragStart (0,0), a pointer at (5,2)
                            // becomes (5,0). The offset is then built as in the tape measure
                            // branch.
                            RectangleF bounds = circuitControl.GetSelectedBounds();
                            PointD ptEnd = point;
                            if (isControlDown)
                            {
                                ptEnd = Math.Abs(point.X - dragStart.X) > Math.Abs(point.Y - dragStart.Y)
                                  ? new PointD(point.X, dragStart.Y)
                                  : new PointD(dragStart.X, point.Y);
                            }
                            PointD pt = new PointD(
                              startBounds.X + ptEnd.X - dragStart.X - bounds.X,
                              startBounds.Y + ptEnd.Y - dragStart.Y - bounds.Y);
                            snaps = circuitControl.MoveSelectedElements(pt.X, pt.Y, true);
                            if (circuitControl.Selected.Count > 0)
                                isMovingObject = true;
                            needsInvalidation = true;
                        }
                    }
                    break;

                // In LetterMat only a temporary baseline moves, but any drag still repaints.
                case TraceMode.LetterMat:
                    if (isStartDragging)
                    {
                        if ((moveObject != null) && (moveObject.Parent != null) && moveObject.Parent.Temporary)
                        {
                            MoveBaseline(point);
                        }
                        needsInvalidation = true;
                    }
                    break;
            } 

            if (needsInvalidation)
                Invalidate();
        }

        /// <summary>
        /// A press resets the drag state, stores both drag origins, updates focus and selection,
        /// and, per trace mode, counts drawing clicks, changes a circuit's start point, or prepares
        /// Edit move and resize state.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Returning before isMouseDown is set means OnMouseMove never starts a drag in
            // read-only mode.
            if (readOnly)
                return;

            if (CanFocus)
                Focus();

            // Snap results from the previous drag are cleared at each press.
            if (snaps != null)
                snaps.Clear();

            isMouseDown = true;
            isStartDragging = false;
            // movePoint stays empty unless an Edit branch below sets an anchor.
            movePoint = PointD.Empty;

            bool isControlDown = IsModifierKeyDown(Keys.Control);
            bool isAltDown = IsModifierKeyDown(Keys.Alt);
            bool isShiftDown = IsModifierKeyDown(Keys.Shift);

            PointD point = new PointD(ScreenToWorld(e.Location));

            clickPoint = point;

            // startingPt (screen) and dragStart (world) are the two origins that OnMouseMove
            // compares against.
            startingPt = e.Location;
            dragStart.FromPointF(ScreenToWorld(startingPt));

            // do not handle other mouse actions if in zoom mode
            if (dragMode == DragSelectionMode.Zoom)
                return;

            // if an existing object is selected for drawing, make it the starting point
            if (((traceMode == TraceMode.Draw)
              || (traceMode == TraceMode.MirrorLine)
              || (traceMode == TraceMode.SplitLine))
              && (e.Button == MouseButtons.Right))
            {   
                // A right-click in the drawing modes snaps to the nearest object point; if no
                // circuit is near, the rest of the handling is skipped.
                closestObject = FindClosestObject(point, EntityPoints.All, true, visibleObjects);
                if (closestObject.Circuit == null)
                    return;

                // The snapped point becomes the start on the first click, or replaces the click
                // point on later clicks.
                if (clicksReceived == 0)
                    startPoint = closestObject.Point;
                else
                    point = closestObject.Point;
            }
            else if (traceMode == TraceMode.Vectorize && partialImageSelected && 
                partialImageRegion.HitTest(startingPt)==HandleLocation.None)
                    partialImageSelected = false;
            else if (clicksReceived == 0)
                startPoint = new PointD(ScreenToWorld(startingPt));

            // A press in the ruler band creates a guide. The drag origin and the system cursor are
            // moved to that guide, and startBounds is taken from the guide selection, so the
            // ensuing drag positions the new guide.
            if (PointInRuler(startingPt))
            {
                startingPt = AddGuideFromRuler(e.Location);
                dragStart.FromPointF(ScreenToWorld(startingPt));
                Cursor.Position = PointToScreen(new Point((int)startingPt.X, (int)startingPt.Y));
                startBounds = guideControl.GetSelectedBounds();
                controlCollection.FocusedControl = guideControl;
            }

            // Mirror and split modes keep the current selection and focus untouched.
            if ((traceMode != TraceMode.MirrorLine) && (traceMode != TraceMode.SplitLine))
            {
                if (traceMode != TraceMode.Draw)
                    AddSelectionUndo();

                if ((traceMode != TraceMode.Draw) || (clicksReceived == 0))
                {
                    // The circuit selection count is taken before hit testing, so a change in
                    // selection can be detected and reordered afterwards.
                    int selectedCount = circuitControl.Selected.Count;
                    int layer = controlCollection.LayerHitTest(startingPt);
                    if ((layer > -1) && (dragMode == DragSelectionMode.None))
                    {
                        // In Draw mode, a hit on the circuit layer does not focus the circuit
                        // control. A circuit-layer hit with no nearby circuit clears the circuit
                        // selection unless a resize handle is active. A press on no layer clears
                        // focus and all selections.
                        if ((controlCollection[layer] != circuitControl)
                          || ((traceMode != TraceMode.Draw) && (closestObject.Circuit != null)))
                        {
                            controlCollection.FocusedControl = controlCollection[layer] as TraceElementControl;
                            startBounds = controlCollection.FocusedControl.GetSelectedBounds();
                            if ((controlCollection.FocusedControl == circuitControl) && (selectedCount != circuitControl.Selected.Count))
                                circuitControl.OrderSelection();
                        }
                        else if (resizeHandle == HandleLocation.None)
                            circuitControl.ClearSelected();
                    }
                    else
                    {
                        controlCollection.ClearFocus();
                        ClearSelections();
                    }
                }

                OnSelectionChanged();

                // When tape measures or guides are selected, circuit move state is not prepared;
                // OnMouseMove handles these through their own branches.
                if ((tapeMeasureControl.Selected.Count > 0) || (guideControl.Selected.Count > 0))
                {
                    Invalidate();
                    return;
                }
            }

            if ((traceMode == TraceMode.Edit) || (traceMode == TraceMode.LetterMat))
                moveObject = closestObject;

            // Only the first selected circuit is used by ChangeStart below.
            Circuit circuit = circuitControl.Selected.Count > 0 ? (circuitControl.Selected[0] as TraceCircuit).Circuit : null;
            if ((traceMode == TraceMode.Draw)
              || (traceMode == TraceMode.MirrorLine)
              || (traceMode == TraceMode.SplitLine))
            {
                // Lines are added on the second click. Arcs take a control point on the second
                // click and are added on the third. Curves take two control points and are added
                // on the fourth. The first click counts only on the design stage.
                if (clicksReceived == 0)
                {
                    // capture the starting point
                    if (PointOnDesignStage(startingPt))
                        clicksReceived++;
                }
                else
                {
                    if ((clicksReceived == 1)
                      && ((drawingMode == DrawingMode.DrawArc)
                          || (drawingMode == DrawingMode.DrawCurve)))
                    {
                        // allow the user to set the second control point for the Bézier curve or 
                        // the arc control point so a second click generates the element
                        midPoint = isControlDown ? GetOrthogonalPoint(startPoint, point) : point;
                        clicksReceived++;
                    }
                    else if ((clicksReceived == 2) && (drawingMode == DrawingMode.DrawCurve))
                    {
                        midPoint2 = point;
                        clicksReceived++;
                    }
                    else if (startPoint != point)
                        AddEntity(point, e.Button);

                }
            }
            else if ((traceMode == TraceMode.ChangeStart) && (circuit != null) && (closestObject.Circuit == circuit))
            {
                // After one undo entry, the entities are ordered using a tolerance of 0.05 scaled
                // by the unit adjustment factor, the start point is set to the hovered point, and
                // the mode switches to OrderCuts.
                AddElementUndo(circuitControl.Selected[0], TraceUndoType.ElementChange);
                TraceIntersect.OrderEntities(circuit, 0.05 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
                circuit.SetStart(closestObject.Point);
                traceMode = TraceMode.OrderCuts;
            }
            else if (traceMode == TraceMode.Edit)
            {
                // don't allow vertical/horizontal resize
                resizeHandle = circuitControl.BoundsHitTest(e.Location);
                // GetBoundsRec is called here with true, unlike the hover test in OnMouseMove.
                RectangleF bounds2 = circuitControl.GetResizeCircuits().GetBoundsRec(true);
                // As in the hover check, edge handles on a zero dimension are ruled out here.
                if ((bounds2.Height == 0) && ((resizeHandle == HandleLocation.Bottom) || (resizeHandle == HandleLocation.Top))
                  || (bounds2.Width == 0) && ((resizeHandle == HandleLocation.Left) || (resizeHandle == HandleLocation.Right)))
                    resizeHandle = HandleLocation.None;

                if ((closestObject.Circuit != null) && IsObjectEditable(closestObject.Circuit))
                {
                    // A press near the hovered point starts a point move. All entities sharing
                    // that point, and their matching handles, move together, and midPoint keeps a
                    // single line's end. With Alt held, the rotation center is fixed at this point
                    // in time.
                    if (PointsAreNear(closestObject.Point, point))
                    {
                        moveEntities = FindEntitiesByPoint(closestObject.Circuit.Entities, point);
                        moveHandles = FindHandlesByPoint(moveEntities, closestObject.Point);
                        movePoint = closestObject.Point;
                        isMovingPoint = true;
                        if ((moveEntities.Count == 1) && (moveEntities[0].EntityType == CircuitEntityType.Line))
                            midPoint = moveEntities[0].End;
                        if (isAltDown)
                            SetRotateCenter();
                    }
                    else
                    {
                        // The anchor is the corner for corner handles. For edge handles it keeps
                        // the pointer's coordinate along the edge: with the Right handle, X 10,
                        // width 40 and pointer y 25, the anchor is (50,25).
                        if (resizeHandle != HandleLocation.None)
                        {
                            startBounds = circuitControl.GetResizeCircuits().GetBoundsRec(true);
                            switch (resizeHandle)
                            {
                                case HandleLocation.TopLeft:
                                    movePoint = new PointD(startBounds.X, startBounds.Y); break;
                                case HandleLocation.BottomLeft:
                                    movePoint = new PointD(startBounds.X, startBounds.Y + startBounds.Height); break;
                                case HandleLocation.BottomRight:
                                    movePoint = new PointD(startBounds.X + startBounds.Width, startBounds.Y + startBounds.Height); break;
                                case HandleLocation.TopRight:
                                    movePoint = new PointD(startBounds.X + startBounds.Width, startBounds.Y); break;
                                case HandleLocation.Bottom:
                                    movePoint = new PointD(point.X, startBounds.Y + startBounds.Height); break;
                                case HandleLocation.Top:
                                    movePoint = new PointD(point.X, startBounds.Y); break;
                                case HandleLocation.Right:
                                    movePoint = new PointD(startBounds.X + startBounds.Width, point.Y); break;
                                case HandleLocation.Left:
                                    movePoint = new PointD(startBounds.X, point.Y); break;
                            }
                        }
                        else 
                        {
                            // A press on a circuit's body collects the hit entity first, followed
                            // by its attached entities; movePoint is that first entity's start,
                            // which the Shift branch in OnMouseMove relies on.
                            if (closestObject.Circuit.Entities.Count >= 1)
                            {
                                startBounds = circuitControl.GetSelectedBounds();
                                moveEntities = FindAttachedEntities(closestObject.Circuit.Entities, closestObject.Entity);
                                moveEntities.Insert(0, closestObject.Entity);
                                movePoint = moveEntities[0].Start;
                            }
                        }
                    }

                    OnSelectionChanged();
                }
                else if (resizeHandle != HandleLocation.None)
                {
                    // When no editable circuit is hovered, the resize anchor comes from
                    // GetResizeBounds using the same handle rules.
                    startBounds = circuitControl.GetResizeBounds();
                    switch (resizeHandle)
                    {
                        case HandleLocation.TopLeft:
                            movePoint = new PointD(startBounds.X, startBounds.Y); break;
                        case HandleLocation.BottomLeft:
                            movePoint = new PointD(startBounds.X, startBounds.Y + startBounds.Height); break;
                        case HandleLocation.BottomRight:
                            movePoint = new PointD(startBounds.X + startBounds.Width, startBounds.Y + startBounds.Height); break;
                        case HandleLocation.TopRight:
                            movePoint = new PointD(startBounds.X + startBounds.Width, startBounds.Y); break;
                        case HandleLocation.Bottom:
                            movePoint = new PointD(point.X, startBounds.Y + startBounds.Height); break;
                        case HandleLocation.Top:
                            movePoint = new PointD(point.X, startBounds.Y); break;
                        case HandleLocation.Right:
                            movePoint = new PointD(startBounds.X + startBounds.Width, point.Y); break;
                        case HandleLocation.Left:
                            movePoint = new PointD(startBounds.X, point.Y); break;
                    }
                }
            }
            else if (traceMode == TraceMode.Vectorize)
            {
                // The region's screen location is kept so a later move can be computed from it and
                // the press location.
                controlPt = partialImageRegion.ScreenPosition.Location;
            }
            Invalidate();
        }

        /// <summary>
        /// Any file-drop payload is accepted as a copy; extensions are only checked on drop.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);

            e.Effect = DragDropEffects.None;
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files != null)
                e.Effect = DragDropEffects.Copy;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);

            // Only the first dropped file is used. Its lower-cased extension must be in the list,
            // or the drop is silently ignored.
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            string exts = ".bmp,.dib,.jpg,.jpeg,.jpe,.jfif,.png,.tif,.tiff,.gif";
            if (files != null && files.Length > 0)
            {
                string ext = Path.GetExtension(files[0]).ToLower();
                if (exts.Split(',').Contains(ext))
                {
                    TraceImage = Image.FromFile(files[0]) as Bitmap;
                    imageSource = ImageSource.File;
                    imageName = Path.GetFileName(files[0]);
                    // A fully transparent trace image is raised to 50 opacity so the new image can
                    // be seen.
                    if (imageOpacity == 0)
                        ImageOpacity = 50;
                    OnImageChanged();
                }
            }
        }

        /// <summary>
        /// Undo queue should notify that the file has changed
        /// </summary>
        private void undoStack_Changed(object sender, EventArgs e)
        {
            // needSave tracks whether any undo entry exists, and turns false again when the stack
            // empties.
            needSave = undoStack.Count > 0;
        }

        #endregion

        #region[Private Methods]

        /// <summary>
        /// The rotation center is the mean of all handle points of the selected, non-temporary
        /// circuits. For example, (0,0), (4,0) and (4,2) give (8/3, 2/3). With no such points both
        /// sums are 0, and 0/0 yields NaN coordinates.
        /// </summary>
        private void SetRotateCenter()
        {
            double sumX = 0;
            double sumY = 0;
            int count = 0;
            foreach (TraceCircuit circuit in circuitControl.Selected)
                if (!circuit.Temporary)
                    foreach (PointD pt in circuit.GetHandlePoints())
                    {
                        sumX += pt.X;
                        sumY += pt.Y;
                        count++;
                    }

            rotateCenter = new PointD(sumX / count, sumY / count);
        }

        /// <summary>
        /// designStage is offset by AutoScrollPosition, so the returned rectangle is in the
        /// scrolled client coordinates used for mouse hit tests.
        /// </summary>
        public RectangleF GetScrolledDesignRect()
        {
            RectangleF rect = designStage;
            rect.Offset(AutoScrollPosition);
            return rect;
        }

        /// <summary>
        /// Update the viewport, visible objects and redraw on scroll
        /// </summary>
        public override void ScrollView(Point point)
        {
            // Layers, the viewport and the visible objects are recomputed in that order before the
            // full repaint, because visible objects are found after the viewport is updated.
            base.ScrollView(point);

            controlCollection.UpdateLayers();
            viewPort = GetViewPort();
            visibleObjects = FindVisibleObjects();
            Refresh(Bounds);
        }

        /// <summary>
        /// The ruler is an 18-pixel band around the design stage after it has been padded by
        /// BoundsPadding at the current scale, and only in Draw and Edit. For example, a stage at
        /// (50,50) sized 200×100 with padding 10 gives an inner box of (40,40,220×120) and an outer
        /// box of (22,22,256×156); the point (30,60) is in the ruler.
        /// </summary>
        private bool PointInRuler(PointF point)
        {
            if ((traceMode != TraceMode.Draw) && (traceMode != TraceMode.Edit))
                return false;

            RectangleF rect1 = GetScrolledDesignRect();
            int padding = (BoundsPadding * designScale).ToInt();
            rect1.Inflate(padding, padding);
            RectangleF rect2 = rect1;
            rect2.Inflate(18, 18);
            return (rect2.Contains(point) && !rect1.Contains(point));
        }

        #endregion

        #region[Public Methods]

        /// <summary>
        /// Each element is cloned, offset by (dX, dY), and appended to its control, with an index
        /// equal to that control's count before the add. Circuits get the layer's highest cut order
        /// plus one, and keep the source's Temporary flag. The clones are returned in source order.
        /// </summary>
        public TraceElements AddElements(TraceElements elements, double dX, double dY)
        {
            TraceElements newElements = new TraceElements();
            foreach(TraceElement element in elements)
            {
                switch(element.ElementType)
                {
                    case TraceElementType.Circuit:
                        TraceCircuit srcCircuit = element as TraceCircuit;
                        TraceCircuit newCircuit = new TraceCircuit(this, TraceCircuitControl.CloneCircuit(srcCircuit.Circuit));
                        newCircuit.Index = circuitControl.Elements.Count;
                        newCircuit.CutOrder = circuitControl.GetMaxCutOrder(newCircuit.Circuit.Layer) + 1;
                        newCircuit.Temporary = srcCircuit.Temporary;
                        circuitControl.MoveElement(newCircuit, dX, dY);
                        circuitControl.Elements.Add(newCircuit);
                        newElements.Add(newCircuit);
                        break;
                    case TraceElementType.Guide:
                        TraceGuide srcGuide = element as TraceGuide;
                        TraceGuide newGuide = new TraceGuide(this, new Guide(srcGuide.Direction, srcGuide.Location.ToPointF()));
                        newGuide.Index = guideControl.Elements.Count;
                        guideControl.MoveElement(newGuide, dX, dY);
                        guideControl.Elements.Add(newGuide);
                        newElements.Add(newGuide);
                        break;
                    case TraceElementType.TapeMeasure:
                        TraceTapeMeasure srcTapeMeasure = element as TraceTapeMeasure;
                        TraceTapeMeasure newTapeMeasure = new TraceTapeMeasure(this, 
                            new TapeMeasure(srcTapeMeasure.Location1.ToPointF(), srcTapeMeasure.Location2.ToPointF()));
                        newTapeMeasure.Index = tapeMeasureControl.Elements.Count;
                        tapeMeasureControl.MoveElement(newTapeMeasure, dX, dY);
                        tapeMeasureControl.Elements.Add(newTapeMeasure);
                        newElements.Add(newTapeMeasure);
                        break;
                }
            }

            // need to call cut order AFTER assigning indexes
            if (elements[0].ElementType == TraceElementType.Circuit)
                circuitControl.SetCutOrder(true);

            UpdateViewer(true);
            
            return newElements;
        }

        /// <summary>
        /// Every circuit in the list is added, then a single ElementAdd undo entry covers the whole
        /// batch before the viewer is refreshed and listeners are notified.
        /// </summary>
        public void AddCircuits(List<TraceCircuit> circuits)
        {
            TraceElements circuitsCre = new TraceElements();
            foreach (TraceCircuit circuit in circuits)
            {
                circuitsCre.Add(circuit);
                circuitControl.AddElement(circuitsCre.Last());
            }
            
            AddUndoForElements(circuitsCre, TraceUndoType.ElementAdd);
            UpdateViewer(true);
            
            OnObjectAdded();
        }


        /// <summary>
        /// Add circuits to the current editor
        /// </summary>
        public void AddCircuits(Circuits circuits)
        {
            // Each model circuit is wrapped for this viewer, then handed to the list overload, so
            // undo and notification happen once.
            List<TraceCircuit> temp = new List<TraceCircuit>();
            foreach (Circuit circuit in circuits)
                temp.Add(new TraceCircuit(this, circuit));
            AddCircuits(temp);
        }

        /// <summary>
        /// The entity is wrapped in a new circuit using the FitToolOrbital tool and made visible.
        /// No undo entry, viewer update or add notification is made, unlike AddCircuits.
        /// </summary>
        public void AddEntity(CircuitEntity entity)
        {
            Circuit circuit = new Circuit(CMCTool.ToolFromBevelType(BevelType.FitToolOrbital), 0);
            circuit.Entities.Add(entity);
            TraceCircuit newCircuit = new TraceCircuit(this, circuit);
            circuitControl.AddElement(newCircuit);
            AddVisibleObject(newCircuit);
        }

        #endregion
    }
}
