/*
 * Adds editing commands to the trace viewer and defines the helper types those commands use. The
 * commands on selected circuits, guides and tape measures mostly share one pattern: record the
 * selection and element snapshots on undoStack, often under one shared group Guid, change the
 * element controls, then raise OnObjectAdded, OnObjectChanged or OnSelectionChanged and call
 * Invalidate. The letter methods parse path strings into circuits, scale them, lay them out in a
 * grid and resize the design around them. TraceElementControlCollection tracks the focused element
 * control, while TraceUndoStack and the TraceUndo classes hold the history.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.UI;

using IOPath = System.IO.Path;

#endregion

namespace Torriro.Common.Project.RenderEngine
{
    public partial class TraceViewer : DesignEditor
    {
        #region Constants

        private static float borderPadding = 1f;

        public static readonly int[] ValidPolygonSides = new int[] { 3, 4, 5, 6, 7, 8 };
        public static readonly int[] ValidStarPoints = new int[] { 4, 5, 6, 7, 8, 9 };

        #endregion

        #region Variables

        /// <summary>
        /// Static, so one value is shared by every TraceViewer instance, and changing it affects
        /// all of them at once.
        /// </summary>
        internal static int badTanThreshold = 10;
        internal static bool showTangents = false;

        #endregion

        #region Explode

        /// <summary>
        /// Replaces each selected non-temporary circuit with the separate circuits its Explode call
        /// returns, giving them the LetterMatOpeningWithBevel2 tool. The selection, deletions and
        /// additions are recorded under one group ID.
        /// </summary>
        public void ExplodeSelectedCircuits()
        {
            if (circuitControl.Selected.Count == 0) return;

            Guid groupID = Guid.NewGuid();

            AddSelectionUndo(groupID);

            // Copies the selection into its own collection and sorts it by ascending index, so the
            // delete records follow the elements' order in the control.
            TraceElements deletedElements = new TraceElements(circuitControl.Selected);
            deletedElements.SortByIndex(SortDirection.Ascending);
            // Recorded before RemoveSelectedElements runs, so the records describe the circuits as
            // they were before the explode.
            AddUndoForElements(deletedElements, TraceUndoType.ElementDelete, groupID);

            TraceElements addedElements = new TraceElements();
            foreach (TraceCircuit circuit in circuitControl.Selected)
            {
                // Temporary circuits produce no exploded pieces.
                if (!circuit.Temporary)
                {
                    List<Circuit> circuits = circuit.Circuit.Explode(
                        CMCTool.ToolFromBevelType(BevelType.LetterMatOpeningWithBevel2)) as List<Circuit>;
                    foreach (Circuit circuitEx in circuits)
                    {
                        TraceCircuit newCircuit = new TraceCircuit(this, circuitEx);
                        circuitControl.AddElement(newCircuit);
                        addedElements.Add(newCircuit);
                    }
                }
            }
            // The originals are removed only after their pieces have been added, and the pieces
            // are added to the control but not to the selection list being walked.
            circuitControl.RemoveSelectedElements(0);

            // Each push clones the new element at this point, so the add records capture the
            // finished pieces.
            foreach (TraceElement addedElement in addedElements)
                undoStack.Push(new TraceUndoElement(addedElement, TraceUndoType.ElementAdd, groupID));

            OnObjectAdded();
            OnSelectionChanged();
            // Recomputed because the set of elements has changed.
            visibleObjects = FindVisibleObjects();
            Invalidate();
        }

        #endregion

        #region Offset

        /// <summary>
        /// Adds offset copies of the selected non-temporary circuits and leaves the originals in
        /// place. A zero distance or an empty selection does nothing. Each copy gets the
        /// LetterMatOpeningWithBevel2 tool, is ordered and forced clockwise, then is scaled up by
        /// 1000 / uom before offsetting and scaled back afterwards. The added circuits form one
        /// undo record with no shared group ID.
        /// </summary>
        public void OffsetSelectedCircuits(double distance)
        {
            if ((circuitControl.Selected.Count == 0) || (distance == 0.0)) return;

            List<Circuit> newCircuits = new List<Circuit>();
            foreach (TraceCircuit circuit in circuitControl.Selected)
                if (!circuit.Temporary)
                {
                    // Working on clones keeps the selected circuits unchanged when their copies
                    // are scaled and offset.
                    newCircuits.Add(TraceCircuitControl.CloneCircuit(circuit.Circuit));
                    newCircuits.Last().Tool = CMCTool.ToolFromBevelType(BevelType.LetterMatOpeningWithBevel2);
                }

            // Read once so the same factor scales the circuits up and back down and the round trip
            // returns to the same units.
            float uomAdjustment = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            foreach (Circuit circuit in newCircuits)
            {
                // The ordering tolerance is 0.05 times the unit adjustment, so it is 0.05 when the
                // adjustment is 1.
                TraceIntersect.OrderEntities(circuit, 0.05 * 
                    CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
                TraceIntersect.ForceClockwise(circuit);
                // move to microns before offsetting to preserve accuracy
                circuit.Scale(1000.0f / uomAdjustment, 1000.0f / uomAdjustment);
            }

            // The distance is scaled by the same 1000 / uom factor as the geometry. With an
            // adjustment of 1, a distance of 0.25 becomes 250 against circuits that were also
            // multiplied by 1000.
            TraceIntersect.OffsetCircuits(newCircuits, distance * 1000.0 / uomAdjustment);

            TraceElements traceElements = new TraceElements();
            foreach (Circuit circuit in newCircuits)
            {
                // Inverse of the earlier scale, which returns the offset result to current units
                // before it becomes a TraceCircuit.
                circuit.Scale(uomAdjustment / 1000.0f, uomAdjustment / 1000.0f);

                TraceCircuit newCircuit = new TraceCircuit(this, circuit);
                circuitControl.AddElement(newCircuit);
                traceElements.Add(newCircuit);
            }
            UpdateTangentStates(traceElements);

            AddUndoForElements(traceElements, TraceUndoType.ElementAdd);

            DynamicOutsidesCheck();

            OnObjectAdded();
            OnSelectionChanged();
            visibleObjects = FindVisibleObjects();
            Invalidate();
        }

        #endregion

        #region Shortcuts

        /// <summary>
        /// Applies a bevel tool and pen to every selected circuit that can take it, and returns
        /// false if any circuit was rejected. An empty selection returns true without changes.
        /// Accepted circuits move to the current layer and receive cut orders, after which the
        /// control's cut orders are reset and the selection is cleared.
        /// </summary>
        public bool SetSelectedBevelType(BevelType bevel, int penNumber)
        {
            bool result = true;

            if (circuitControl.Selected.Count == 0) return result;

            List<int> artworkLayers;

            Guid groupID = Guid.NewGuid();

            AddSelectionUndo(groupID);

            TraceElements elements = new TraceElements();
            foreach (TraceElement element in circuitControl.Selected)
                elements.Add(element);

            artworkLayers = new List<int>();

            // Collects each distinct layer used by the selection.
            foreach (TraceCircuit element in elements)
            {

                if (artworkLayers.IndexOf(element.Circuit.Layer) == -1)
                {
                    artworkLayers.Add(element.Circuit.Layer);
                }
            }

            //Group CutOrder

            foreach (TraceCircuit element in circuitControl.Elements)
            {
                // Adds every unselected circuit that shares a layer with the selection, so the
                // change record also covers those neighbours, whose cut order can shift when
                // SetCutOrder runs.
                if (artworkLayers.IndexOf(element.Circuit.Layer) != -1
                    && elements.IndexOf(element) == -1)
                {
                    elements.Add(element);
                }
            }

            AddUndoForElements(elements, TraceUndoType.ElementChange, groupID);

            // Taken once before the loop and pre-incremented, so newly numbered circuits get
            // consecutive values in selection order. With a maximum of 4, two circuits that need
            // numbers get 5 and 6.
            int lastCutOrder = circuitControl.GetMaxCutOrder(currentLayer);

            foreach (TraceCircuit circuit in circuitControl.Selected)
            {
                Circuit newCircuit = circuit.Circuit;
                // A circuit is accepted if it is closed or the bevel is an allowed fragment bevel.
                // LetterMatOpeningWithBevel7 additionally needs a circuit made only of lines. For
                // example, an open circuit containing an arc is rejected for Bevel7 even if Bevel7
                // is allowed for fragments.
                if ((newCircuit.Closed || IsAllowedFragmentBevel(bevel))
                    && ((bevel != BevelType.LetterMatOpeningWithBevel7)
                        || ((bevel == BevelType.LetterMatOpeningWithBevel7) && (newCircuit.LinesOnly))))
                {
                    newCircuit.Tool = CMCTool.ToolFromBevelType(bevel, penNumber);

                    //if this is the first time for a new layer the assign new CutOrder
                    //in this method we will changed exsiting cut order
                    if (circuit.CutOrder == 0 || newCircuit.Layer != currentLayer)
                    {
                        // Only circuits with no cut order yet, or circuits coming from another
                        // layer, are renumbered. A circuit already on the current layer keeps its
                        // number.
                        circuit.CutOrder = ++lastCutOrder;
                    }

                    //Assign Layer number
                    newCircuit.Layer = currentLayer;

                    if (viewFromFront)
                    {
                        // check clockwise
                        newCircuit.SetClockwise();
                        // SetClockwise first fixes a known direction, so Reverse always starts
                        // from clockwise whatever the circuit's previous direction was.
                        newCircuit.Reverse();
                    }
                }
                else
                    result = false;
            }
            circuitControl.SetCutOrder(true);

            circuitControl.ClearSelected();

            OnObjectChanged();
            OnSelectionChanged();
            Invalidate();
            return result;
        }
        #endregion

        #region Snap

        /// <summary>
        /// Returns the nearest point on another entity of the first selected circuit, leaving out
        /// the first entity being moved so a point does not snap to itself. Returns PointD.Empty
        /// when nothing is selected, nothing is moving or no entity is found.
        /// </summary>
        private PointD GetSelectedCircuitSnapPoint(PointD point)
        {
            if ((circuitControl.Selected.Count == 0) || (moveEntities.Count == 0))
                return PointD.Empty;

            List<CircuitEntity> entities = new List<CircuitEntity>();
            Circuit circuit = (circuitControl.Selected[0] as TraceCircuit).Circuit;

            entities.AddRange(circuit.Entities);
            entities.Remove(moveEntities[0]);

            double distance;
            CircuitEntity entity = FindClosestEntity(entities, point, viewPort, out distance);
            if (entity == null) return PointD.Empty;

            return FindClosestEntityPoint(entity, point, EntityPoints.All);
        }

        #endregion
        #region Order Cuts

        /// <summary>
        /// cutOrderCircuits is walked in list order. Earlier swaps the selected circuit with the
        /// one before it, and an index of 0 or -1 does nothing.
        /// </summary>
        public void CutSelectedEarlier()
        {
            int index = GetSelectedCutOrderIndex();
            if (index > 0) SwapCutOrder(index, index - 1);
        }

        public void CutSelectedLater()
        {
            int index = GetSelectedCutOrderIndex();
            // Guards against both "not found" and the last position, which has no later neighbour.
            if ((index != -1) && (index < cutOrderCircuits.Count - 1))
                SwapCutOrder(index, index + 1);
        }

        /// <summary>
        /// Only the first selected circuit is used. Returns -1 when nothing is selected or its cut
        /// order is not in the list.
        /// </summary>
        private int GetSelectedCutOrderIndex()
        {
            if (circuitControl.Selected.Count > 0)
                return GetCutOrderIndex((circuitControl.Selected[0] as TraceCircuit).CutOrder);

            return -1;
        }

        private int GetCutOrderIndex(int cutOrder)
        {
            for (int i = 0; i < cutOrderCircuits.Count; i++)
                if (cutOrderCircuits[i].CutOrder == cutOrder)
                    return i;

            return -1;
        }

        /// <summary>
        /// Swaps the CutOrder values of two entries and then their positions in cutOrderCircuits,
        /// after recording both as one change. Both callers pass adjacent indices, which the
        /// position move relies on.
        /// </summary>
        private void SwapCutOrder(int index1, int index2)
        {
            TraceElements elements = new TraceElements();
            elements.Add(cutOrderCircuits[index1]);
            elements.Add(cutOrderCircuits[index2]);
            AddUndoForElements(elements, TraceUndoType.ElementChange);

            int tempCutOrder = cutOrderCircuits[index1].CutOrder;
            cutOrderCircuits[index1].CutOrder = cutOrderCircuits[index2].CutOrder;
            cutOrderCircuits[index2].CutOrder = tempCutOrder;

            // Trace with [A,B,C] and swap(0,1): Insert(0,B) gives [B,A,B,C], and RemoveAt(2) drops
            // the old B, leaving [B,A,C]. In the other branch, swap(2,1) inserts C at 1 to give
            // [A,C,B,C], and RemoveAt(3) leaves [A,C,B].
            if (index2 > index1)
            {
                cutOrderCircuits.Insert(index1, cutOrderCircuits[index2]);
                cutOrderCircuits.RemoveAt(index2 + 1);
            }
            else
            {
                cutOrderCircuits.Insert(index2, cutOrderCircuits[index1]);
                cutOrderCircuits.RemoveAt(index1 + 1);
            }

            Invalidate();
        }

        #endregion

        #region Selection

        /// <summary>
        /// Records the prior selection first, so undo can restore it, then selects each given
        /// circuit and ends any drawing in progress.
        /// </summary>
        public void SelectCircuits(List<TraceCircuit> circuits)
        {
            AddSelectionUndo();

            foreach (TraceCircuit circuit in circuits)
                circuitControl.SelectElement(circuit);

            StopDrawing();
            OnSelectionChanged();
            this.Invalidate();
        }

        /// <summary>
        /// If an element control has focus, only that control selects everything. Otherwise the
        /// circuit control does so and takes focus. OrderSelection runs only when circuits are the
        /// ones selected.
        /// </summary>
        public void SelectAll(bool applyToTemp)
        {
            AddSelectionUndo();

            if (CanFocus) Focus();

            if (controlCollection.FocusedControl != null)
            {
                controlCollection.FocusedControl.SelectAll(applyToTemp);
                if (controlCollection.FocusedControl == circuitControl) circuitControl.OrderSelection();
            }
            else
            {
                circuitControl.SelectAll(applyToTemp);
                circuitControl.OrderSelection();
                controlCollection.FocusedControl = circuitControl;
            }

            StopDrawing();
            OnSelectionChanged();
            Invalidate();
        }

        public void SelectAllCircuits()
        {
            AddSelectionUndo();
            circuitControl.SelectAllCircuits();
            circuitControl.OrderSelection();
            StopDrawing();
            OnSelectionChanged();
            Invalidate();
        }

        public void SelectAllFragments()
        {
            AddSelectionUndo();
            circuitControl.SelectAllFragments();
            circuitControl.OrderSelection();
            StopDrawing();
            OnSelectionChanged();
            Invalidate();
        }

        public void SelectNone()
        {
            AddSelectionUndo();
            ClearSelections();
            controlCollection.FocusedControl = null;
            StopDrawing();
            OnSelectionChanged();
            Invalidate();
        }

        /// <summary>
        /// Drags under 10 screen pixels in either direction are ignored. Otherwise the rectangle is
        /// moved by the scroll position and tested against tape measures, then guides, then
        /// circuits. The first control that selects anything takes focus, and the later ones are
        /// not tested.
        /// </summary>
        private void SelectBounded()
        {
           if ((dragSelection.ScreenPosition.Width < 10) || (dragSelection.ScreenPosition.Height < 10))
               return;
           
            AddSelectionUndo();

            RectangleF bounds = dragSelection.ScreenPosition;
            bounds.Offset(AutoScrollPosition.X, AutoScrollPosition.Y);
            ClearSelections();
            tapeMeasureControl.SelectBounded(bounds, false);
            if (tapeMeasureControl.Selected.Count > 0)
                controlCollection.FocusedControl = tapeMeasureControl;
            else
            {
                guideControl.SelectBounded(bounds, false);
                if (guideControl.Selected.Count > 0)
                    controlCollection.FocusedControl = guideControl;
                else
                {
                    // In OrderCuts mode the circuit control is passed true, so its bounded
                    // selection can differ in that mode.
                    circuitControl.SelectBounded(bounds, traceMode == TraceMode.OrderCuts);
                    circuitControl.OrderSelection();
                    if (circuitControl.Selected.Count > 0)
                        controlCollection.FocusedControl = circuitControl;
                    else
                        controlCollection.FocusedControl = null;
                }
            }
            dragSelection.ScreenPosition = RectangleF.Empty;
            Invalidate();
            OnSelectionChanged();
        }

        #endregion

        #region Measure

        /// <summary>
        /// Adds a tape measure running diagonally from (W - width)/2, (H - width)/2 across a width
        /// by width square. For a 20 by 16 design and width 4, it runs from (8,6) to (12,10). The
        /// new measure becomes the only selection and gets focus.
        /// </summary>
        public void AddTapeMeasure(float width)
        {
            Guid groupID = Guid.NewGuid();

            AddSelectionUndo(groupID);

            ClearSelections();
            PointF measureLocation = new PointF((designSize.Width - width) / 2,
                (designSize.Height - width) / 2);
            TraceTapeMeasure tapeMeasure = new TraceTapeMeasure(this, new TapeMeasure(measureLocation,
                new PointF(measureLocation.X + width, measureLocation.Y + width)));
            tapeMeasureControl.AddElement(tapeMeasure);
            tapeMeasureControl.SelectElement(tapeMeasure);
            controlCollection.FocusedControl = tapeMeasureControl;

            AddElementUndo(tapeMeasure, TraceUndoType.ElementAdd, groupID);
            // A new action clears redo, as in DeleteOrphanedGuides.
            redoStack.Clear();

            OnObjectAdded();
            OnSelectionChanged();
            Invalidate();
        }

        #endregion

        #region Rulers

        /// <summary>
        /// Adds a guide and selects it. The selection record and the add record share one group ID,
        /// and redo is cleared.
        /// </summary>
        public void AddGuide(GuideDirection direction, PointF location)
        {
            Guid groupID = Guid.NewGuid();

            AddSelectionUndo(groupID);

            ClearSelections();
            TraceGuide guide = new TraceGuide(this, new Guide(direction, location));
            guideControl.AddElement(guide);
            guideControl.SelectElement(guide);

            AddElementUndo(guide, TraceUndoType.ElementAdd, groupID);
            redoStack.Clear();

            OnObjectAdded();
            Invalidate();
        }

        /// <summary>
        /// A point whose Y lies strictly between the scrolled design's top and bottom makes a
        /// vertical guide, and any other point makes a horizontal one. The point is converted to
        /// world coordinates for the guide and returned unchanged.
        /// </summary>
        public Point AddGuideFromRuler(Point point)
        {
            RectangleF bounds = GetScrolledDesignRect();
            GuideDirection direction = (point.Y > bounds.Top) && (point.Y < bounds.Bottom)
                ? GuideDirection.Vertical : GuideDirection.Horizontal;
            AddGuide(direction, ScreenToWorld(point));
            return point;
        }

        /// <summary>
        /// Deletes each selected guide whose position, mapped to the screen, falls inside a ruler.
        /// A vertical guide is tested at (X, 0) and a horizontal one at (0, Y). All deletions share
        /// one group ID.
        /// </summary>
        private void DeleteOrphanedGuides()
        {
            Guid groupID = Guid.NewGuid();
            bool deleted = false;
            // Walks backwards so removing a guide does not shift the entries that have not been
            // visited yet.
            for (int i = guideControl.Selected.Count - 1; i >= 0; i--)
            {
                TraceGuide guide = guideControl.Selected[i] as TraceGuide;
                if (((guide.Direction == GuideDirection.Vertical) &&
                    PointInRuler(WorldToScreen(new PointD(guide.Location.X, 0)))) ||
                    ((guide.Direction == GuideDirection.Horizontal) &&
                    PointInRuler(WorldToScreen(new PointD(0, guide.Location.Y)))))
                {
                    undoStack.Push(new TraceUndoElement(guide, TraceUndoType.ElementDelete, groupID));
                    guideControl.RemoveElement(guide);
                    deleted = true;
                }
            }

            // Redo is cleared only when something was actually deleted, so a release with nothing
            // to delete leaves redo intact.
            if (deleted)
            {
                redoStack.Clear();
            }
        }

        #endregion

        #region Private Methods

        public void ClearNeedSave()
        {
            needSave = false;
        }

        /// <summary>
        /// Every circuit ends up clockwise except those with bevel types 2 through 6, which are
        /// reversed after being made clockwise.
        /// </summary>
        public void SetCircuitDirection()
        {
            foreach (TraceCircuit traceCircuit in circuitControl.Elements)
                traceCircuit.Circuit.SetClockwise();

            foreach (TraceCircuit traceCircuit in circuitControl.Elements)
            {
                BevelType bevelType = CMCTool.BevelTypeFromTool(traceCircuit.Circuit.Tool);
                if ((bevelType == BevelType.LetterMatOpeningWithBevel2) ||
                    (bevelType == BevelType.LetterMatOpeningWithBevel3) ||
                    (bevelType == BevelType.LetterMatOpeningWithBevel4) ||
                    (bevelType == BevelType.LetterMatOpeningWithBevel5) ||
                    (bevelType == BevelType.LetterMatOpeningWithBevel6))
                {
                    traceCircuit.Circuit.Reverse();
                }
            }
        }

        #region Letters

        /// <summary>
        /// Replaces all layers with the given characters laid out in rows of seven. Each character
        /// has a vertical dash and each row has a horizontal rule, and the design is then resized
        /// to the letters' bounds. Characters the letter mat cannot supply use a fallback path with
        /// width 1.
        /// </summary>
        public void SetDesignToFontLetters(string characters)
        {
            if (currentLetterMat.FontName == string.Empty) return;

            ClearLayers();

            int lettersPerLine = 7;
            List<LMXLetter> lmxChars = new List<LMXLetter>();
            LMXLetter? lmxChar;
            // Starts at 2 and grows to the widest letter, and every column is then stepped by
            // (maxX + 0.75) units, so all columns are equally wide.
            float maxX = 2f;
            string madeUp = "U:1;F0:0,0;L:0,1;L:1,1;L:1,0;L:0,0;";
            for (int i = 0; i < characters.Length; i++)
            {
                lmxChar = currentLetterMat.GetLMXLetter(characters[i]);
                if (!lmxChar.HasValue)
                    lmxChar = new LMXLetter(characters[i], madeUp, 1f); //unknow letters formed 
                lmxChars.Add(lmxChar.Value);
                if (lmxChar.Value.Width > maxX) maxX = lmxChar.Value.Width;
            }
            Circuits newCircuits = new Circuits();

            float uomAdjustment = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            float xPos = 1.0f * uomAdjustment;
            float letterSpacing = 2f;
            // Worked example with an adjustment of 1 and 10 characters: lines = ceil(10/7) = 2, so
            // the first row starts at y = 1 + 1 * 2.75 = 3.75 and the rows go downward.
            int lines = (int)Math.Ceiling((float)lmxChars.Count / lettersPerLine);
            float yPos = (1.0f + (lines - 1) * (0.75f + letterSpacing)) * uomAdjustment;
            int count = 1;
            for (int i = 0; i < lmxChars.Count; i++)
            {
                // Passing letterSpacing * uom as the height makes the scale factor in
                // GetLetterCircuits equal to 2. Because xPos is non-zero here, the letter is
                // placed at xPos instead of being centred.
                newCircuits.AddRange(GetLetterCircuits(lmxChars[i].PathStr, letterSpacing * uomAdjustment,
                    designSize.Width, xPos, yPos));
                //add Dash
                newCircuits.Add(GetLine(xPos, yPos, xPos, yPos - (0.75f + letterSpacing) * uomAdjustment));
                // With maxX 2 the step is 2.75, so after seven letters xPos = 1 + 7 * 2.75 =
                // 20.25. The row rule then runs from 0.5 to 19.75 at y 3.75, and the next row
                // starts at y 1.0.
                xPos += (maxX + 0.75f) * uomAdjustment;
                if (count == lettersPerLine)
                {
                    //add horizontal line
                    newCircuits.Add(GetLine(0.5f * uomAdjustment, yPos, xPos - 0.5f * uomAdjustment, yPos));
                    xPos = 1.0f * uomAdjustment;
                    yPos -= (0.75f + letterSpacing) * uomAdjustment;
                    count = 1;
                }
                else
                    count++;
            }

            //add final horizintal line
            newCircuits.Add(GetLine(0.5f * uomAdjustment, yPos, xPos - 0.5f * uomAdjustment, yPos));
            // The new size rounds up the letter bounds plus one unit of width and two units of
            // height. The design-size undo is recorded before the size changes.
            RectangleF letterBounds = newCircuits.GetBoundsRec();
            AddDesignSizeUndo();
            DesignSize = new SizeF((float)Math.Ceiling(letterBounds.Width + 1.0f * uomAdjustment),
                (float)Math.Ceiling(letterBounds.Height + 2.0f * uomAdjustment));
            AddCircuits(newCircuits);
            OnDesignChanged();
        }

        /// <summary>
        /// Adds a letter path placed at y 0 and grows the design so that it is at least as large as
        /// the letter bounds. If the letter extends below y 0, it is shifted up by that amount.
        /// yPos returns -bounds.Y, the vertical shift that was needed.
        /// </summary>
        public void AddLetterCircuits(string path, float maxLetterHeight, float designWidth,
            float xPos, out float yPos)
        {
            Circuits newCircuits = GetLetterCircuits(path, maxLetterHeight, designWidth, xPos, 0f);
            RectangleF newBounds = newCircuits.GetBoundsRec();

            float width = newBounds.Width > designSize.Width ? newBounds.Width : designSize.Width;
            float height = newBounds.Height > designSize.Height ? newBounds.Height : designSize.Height;

            designSize = new SizeF(width, height);
            OnDesignChanged();

            if (newBounds.Y < 0) newCircuits.Translate(0f, -newBounds.Y);
            yPos = -newBounds.Y;

            AddCircuits(newCircuits);
        }

        /// <summary>
        /// Parses the path into circuits and strips a leading tool entity from each circuit. It
        /// scales the circuits by the unit adjustment, mirrors them using the pre-mirror bounds
        /// width, then scales by maxLetterHeight / uom and translates to (xPos, yPos).
        /// </summary>
        private Circuits GetLetterCircuits(string path, float maxLetterHeight, float designWidth,
            float xPos, float yPos)
        {
            Circuits newCircuits = new Circuits();
            PathStringUtil.Parse(path, newCircuits, 0, true);

            float uomAdjustment = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            foreach (Circuit circuit in newCircuits)
            {
                if (circuit.Entities[0].EntityType == CircuitEntityType.Tool)
                    circuit.Entities.RemoveAt(0);
                circuit.Scale(uomAdjustment, uomAdjustment);
            }
            RectangleF bounds = newCircuits.GetBoundsRec();
            newCircuits.Mirror(bounds.Width);

            float factor = maxLetterHeight / uomAdjustment;
            // An xPos of 0 means centre on designWidth. With designWidth 20, a bounds width of 4,
            // bounds X of 1 and factor 2, xPos = (20 - 8) / 2 - 2 = 4, so the letter spans 6 to 14
            // around the centre at 10.
            if (xPos == 0) xPos = (designWidth - bounds.Width * factor) / 2 - bounds.X * factor;
            for (int i = 0; i < newCircuits.Count; i++)
            {
                newCircuits[i].Scale(factor, factor);
                newCircuits[i].Translate(xPos, yPos);
            }
            return newCircuits;
        }

        /// <summary>
        /// Builds a one-line circuit with the LetterMatOpeningWithBevel2 tool. SetAngles is called
        /// after both endpoints are set, because Start is assigned after construction.
        /// </summary>
        private Circuit GetLine(float startX, float startY, float endX, float endY)
        {
            Circuit newCircuit =
                new Circuit(CMCTool.ToolFromBevelType(BevelType.LetterMatOpeningWithBevel2), 0);

            Line newLine = new Line(new PointD(endX, endY));
            newLine.Start = new PointD(startX, startY);
            newLine.SetAngles();

            newCircuit.Entities.Add(newLine);
            return newCircuit;
        }

        #endregion

        #endregion

    }

    public class TraceElementControlCollection : RegionControlCollection
    {
        public TraceElementControlCollection(DesignEditor parentPanel)
            : base(parentPanel)
        {
        }

        /// <summary>
        /// Returns the index of the control with the smallest hit distance below 9999, or -1 when
        /// the collection is empty or no distance is that small. On equal distances the first
        /// control wins.
        /// </summary>
        public override int LayerHitTest(PointF p)
        {
            double distance;
            double closestDistance = 9999;
            int index = -1;

            for (int i = 0; i < this.Count; i++)
            {
                distance = (this[i] as TraceElementControl).HitTest(new PointD(p));
                if (distance < closestDistance)
                {
                    closestDistance = distance;
                    index = i;
                }
            }
            
            return index;
        }

        public TraceElementControl FocusedControl
        {
            get { return focusedControl as TraceElementControl; }
            // OnFocusedControlChanged fires only when the value really changes. Every other
            // control loses its selection even if the focus was unchanged, and assigning null
            // clears the selection in all of them.
            set
            {
                TraceElementControl oldControl = focusedControl as TraceElementControl;
                focusedControl = value;
                if (oldControl != focusedControl)
                {
                    OnFocusedControlChanged();
                }

                foreach (TraceElementControl control in this)
                {
                    if (control != focusedControl)
                    {
                        control.ClearSelected();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Wraps Stack&lt;T&gt; so that Push, Pop and Clear each raise Changed, which lets listeners
    /// refresh undo state. Peek and Count do not raise it. Pop and Peek on an empty stack throw
    /// InvalidOperationException, as Stack&lt;T&gt; does.
    /// </summary>
    public class TraceUndoStack
    {
        private Stack<TraceUndoItem> stack;
        public EventHandler Changed;

        public TraceUndoStack()
        {
            stack = new Stack<TraceUndoItem>();
        }

        public void Push(TraceUndoItem item)
        {
            stack.Push(item);
            OnChanged();
        }

        public void Clear()
        {
            stack.Clear();
            OnChanged();
        }

        public TraceUndoItem Pop()
        {
            TraceUndoItem item = stack.Pop();
            OnChanged();
            return item;
        }

        public TraceUndoItem Peek()
        {
            return stack.Peek();
        }

        public int Count
        {
            get { return stack.Count; }
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A location together with the entities that meet there. The constructor skips null entities,
    /// so it stores zero, one or two entities.
    /// </summary>
    public class TraceEntityPoint
    {
        private List<CircuitEntity> entities;

        public List<CircuitEntity> Entities
        {
            get { return entities; }
        }

        private PointD location;

        public PointD Location
        {
            get { return location; }
            set { location = value; }
        }

        public double X
        {
            get { return location.X; }
            set { location.X = value; }
        }

        public double Y
        {
            get { return location.Y; }
            set { location.Y = value; }
        }

        public TraceEntityPoint()
        {
            entities = new List<CircuitEntity>();
        }

        public TraceEntityPoint(PointD location, CircuitEntity entity1, CircuitEntity entity2) : this()
        {
            this.location = location;
            if (entity1 != null)
                entities.Add(entity1);
            if (entity2 != null)
                entities.Add(entity2);
        }

        public override string ToString()
        {
            // N4 uses the current culture, so a point at 1.5, 2.25 with two entities prints "P:
            // 1.5000,2.2500  E: 2" in en-US.
            return "P: " + location.X.ToString("N4") + "," + location.Y.ToString("N4") + "  "
                + "E: " + entities.Count.ToString();
        }
    }

    public class TraceEntityPoints : List<TraceEntityPoint>
    {
        /// <summary>
        /// Linear search that returns the first point matching within 0.0001 through IsEqual, or
        /// null when none matches.
        /// </summary>
        public TraceEntityPoint FindByLocation(PointD location)
        {
            for (int i = 0; i < Count; i++)
                if (location.IsEqual(this[i].Location, 0.0001))
                    return this[i];

            return null;
        }
    }

    public class TraceEntityPointComparer : IComparer<TraceEntityPoint>
    {
        /// <summary>
        /// Orders by X ascending and then by Y ascending, using exact comparison with no tolerance.
        /// For example, (1,5) sorts before (2,0), and (1,0) before (1,5).
        /// </summary>
        public int Compare(TraceEntityPoint point1, TraceEntityPoint point2)
        {
            if (point1.X > point2.X)
                return 1;
            else if (point1.X < point2.X)
                return -1;
            else if (point1.Y > point2.Y)
                return 1;
            else if (point1.Y < point2.Y)
                return -1;
            else
                return 0;
        }
    }

    public class TraceCircuitLocationComparer : IComparer<TraceCircuit>
    {
        /// <summary>
        /// When Util.VerticalOverlap reports that the two screen rectangles overlap, circuits sort
        /// by centre X descending, so (8,2) comes before (3,2). Otherwise they sort by centre Y
        /// ascending.
        /// </summary>
        public int Compare(TraceCircuit traceCircuit1, TraceCircuit traceCircuit2)
        {
            PointF location1 = traceCircuit1.Center;
            PointF location2 = traceCircuit2.Center;
            if (Util.VerticalOverlap(traceCircuit1.ScreenPosition, traceCircuit2.ScreenPosition))
            {
                if (location1.X > location2.X)
                    return -1;
                else if (location1.X < location2.X)
                    return 1;
                else
                    return 0;
            }
            else
            {
                if (location1.Y > location2.Y)
                    return 1;
                else if (location1.Y < location2.Y)
                    return -1;
                else
                    return 0;
            }
        }
    }

    public class TraceCircuitHorizontalComparer : IComparer<TraceCircuit>
    {
        /// <summary>
        /// Sorts circuits by centre X ascending only, and Y is ignored.
        /// </summary>
        public int Compare(TraceCircuit traceCircuit1, TraceCircuit traceCircuit2)
        {
            PointF location1 = traceCircuit1.Center;
            PointF location2 = traceCircuit2.Center;

            if (location1.X > location2.X)
                return 1;
            else if (location1.X < location2.X)
                return -1;
            else
                return 0;
        }
    }

    /// <summary>
    /// Base record holding the kind of change and the group ID that ties together the records of
    /// one user action.
    /// </summary>
    public class TraceUndoItem
    {
        private TraceUndoType undoType;
        private Guid groupID;

        public TraceUndoType UndoType
        {
            get { return undoType; }
        }

        public Guid GroupID
        {
            get { return groupID; }
        }

        public TraceUndoItem(TraceUndoType undoType, Guid groupID)
        {
            this.undoType = undoType;
            this.groupID = groupID;
        }
    }

    public class TraceUndoElement : TraceUndoItem
    {
        private TraceElement element;

        public TraceElement Element
        {
            get { return element; }
        }

        public TraceUndoElement(TraceElement element, TraceUndoType undoType, Guid groupID)
            : base(undoType, groupID)
        {
            // Cloned on construction, so later edits to the live element do not change what undo
            // restores.
            this.element = element.Clone();
        }
    }

    public class TraceUndoDesign : TraceUndoItem
    {
        private SizeF designSize;

        public SizeF DesignSize
        {
            get { return designSize; }
        }

        public TraceUndoDesign(SizeF designSize, Guid groupID) : base(TraceUndoType.DesignChange, groupID)
        {
            this.designSize = designSize;
        }
    }

    public class TraceUndoImage : TraceUndoItem
    {
        private Image designImage;

        public Image DesignImage
        {
            get { return designImage; }
        }

        public TraceUndoImage(Image designImage, Guid groupID)
            : base(TraceUndoType.ImageChange, groupID)
        {
            // A null image is kept as null, and any other image is cloned so the record is
            // independent of the live image.
            this.designImage = designImage != null ? designImage.Clone() as Image : null;
        }
    }

    public class TraceUndoLetterMat : TraceUndoItem
    {
        private LetterMatOpening letterMat;

        public LetterMatOpening LetterMat
        {
            get { return letterMat; }
        }

        public TraceUndoLetterMat(LetterMatOpening letterMat, Guid groupID)
            : base(TraceUndoType.LetterMatChange, groupID)
        {
            this.letterMat = letterMat.Clone() as LetterMatOpening;
        }
    }

    public class TraceUndoSelection : TraceUndoItem
    {
        private List<TraceElement> elements;

        public List<TraceElement> Elements
        {
            get { return elements; }
            set { elements = value; }
        }

        public TraceUndoSelection(List<TraceElement> elements, Guid groupID)
            : base(TraceUndoType.SelectionChange, groupID)
        {
            // Stores the given list itself rather than a copy, and the setter lets it be replaced
            // later.
            this.elements = elements;
        }
    }
}
