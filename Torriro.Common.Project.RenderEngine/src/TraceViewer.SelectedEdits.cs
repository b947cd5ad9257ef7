/*
 * Applies the trace viewer's editing commands to the current selection: nudging, clipboard cut,
 * copy and paste, mirroring, splitting, deleting, joining, rotating, flipping, closing, merging,
 * breaking and tangifying circuits, plus adding and removing layers. Commands pick their target
 * from the three sub-controls (circuits, guides, tape measures), either by which one has focus or
 * by which one has a selection. Most commands push undo entries before they change any geometry,
 * then raise change events, rebuild the visibleObjects cache where circuits were replaced, and
 * call Invalidate to repaint. Commands with several steps share one Guid undo id so their entries
 * can be grouped. Joining relies on the end-point helpers near the end: GetCircuitJoin decides
 * which ends of two circuits meet, and AddEntitiesToCircuit splices entities onto whichever end
 * connects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
	public partial class TraceViewer : DesignEditor
	{
		/// <summary>
		/// Ctrl takes precedence over Alt when choosing the step size. Holding Shift passes false
		/// as the third argument to the focused control's move, and releasing it passes true. Up
		/// adds to dy, so world Y grows upward here. For example, with an increment of 0.125, Left
		/// gives dx = -0.125 and dy = 0. Keys other than the four arrows leave both offsets at zero
		/// but still push undo and raise a change.
		/// </summary>
		public void MoveSelectedElements(Keys direction, bool ctrl, bool alt, bool shift)
		{
			float increment = CoreGlobals.CurrentUnitOfMeasureIncrement;

			if (ctrl)
			{
				increment = CoreGlobals.CurrentUnitOfMeasureCtrlIncrement;
			}
			else if (alt)
			{
				increment = CoreGlobals.CurrentUnitOfMeasureAltIncrement;
			}

			double dx = 0;
			double dy = 0;

			switch (direction)
			{
				case Keys.Right:
					dx += increment;
					break;
				case Keys.Left:
					dx -= increment;
					break;
				case Keys.Up:
					dy += increment;
					break;
				case Keys.Down:
					dy -= increment;
					break;
			}

			// Only the focused control moves its selection. Its undo entry is pushed first so that
			// it captures the positions before the move, and the control's snap results replace
			// the snaps field.
			if (controlCollection.FocusedControl == circuitControl)
			{
				AddUndoForSelectedCircuits(TraceUndoType.ElementChange);
				snaps = circuitControl.MoveSelectedElements(dx, dy, !shift);
			}
			else if (controlCollection.FocusedControl == guideControl)
			{
				AddUndoForSelectedGuides(TraceUndoType.ElementChange);
				snaps = guideControl.MoveSelectedElements(dx, dy, !shift);
			}
			else if (controlCollection.FocusedControl == tapeMeasureControl)
			{
				AddUndoForSelectedTapeMeasures(TraceUndoType.ElementChange);
				snaps = tapeMeasureControl.MoveSelectedElements(dx, dy, !shift);
			}

			// This check runs whichever control moved, including guides and tape measures.
			DynamicOutsidesCheck();
			OnObjectChanged();
			Invalidate();
		}

		public void CutSelectedElements()
		{
			// Copy has to run before delete because delete removes the selection it reads. The
			// delete step picks its target by selection count rather than by focus.
			CopySelectedElements();
			DeleteSelectedElements();
			OnObjectDeleted();
		}

		public void CopySelectedElements()
		{
			// Each copy replaces the clipboard contents. Circuits marked Temporary are skipped,
			// while guides and tape measures are copied without filtering. Only the focused
			// control contributes, so the clipboard holds a single element type.
			clipboard.Clear();

			if (controlCollection.FocusedControl == circuitControl)
			{
				foreach (TraceCircuit circuit in circuitControl.Selected)
				{
					if (!circuit.Temporary)
					{
						clipboard.Add(circuit);
					}
				}
			}
			else if (controlCollection.FocusedControl == guideControl)
			{
				foreach (TraceGuide guide in guideControl.Selected)
				{
					clipboard.Add(guide);
				}
			}
			else if (controlCollection.FocusedControl == tapeMeasureControl)
			{
				foreach (TraceTapeMeasure tapeMeasure in tapeMeasureControl.Selected)
				{
					clipboard.Add(tapeMeasure);
				}
			}
		}

		public void PasteCopiedElements(bool atCursor)
		{
			if (atCursor)
			{
				// The cursor position is converted from screen to client coordinates and then to
				// world coordinates.
				PointF cursorLoc = ScreenToWorld(PointToClient(Cursor.Position));

				PasteCopiedElements(cursorLoc);
			}
			else
			{
				// Without a cursor position, the clipboard's bounds are centred in the design. For
				// a 40 x 30 design and 10 x 6 bounds, loc becomes (15, 12).
				RectangleF bounds = clipboard.GetBounds();
				PointF loc = new PointF((designSize.Width / 2) - (bounds.Width / 2),
							 (designSize.Height / 2) - (bounds.Height / 2));
				
				PasteCopiedElements(loc);
			}
		}

		/// <summary>
		/// Add copied elements.
		/// </summary>
		public void PasteCopiedElements(PointF location)
		{
			if (clipboard.Count == 0)
			{
				return;
			}

			if (controlCollection.FocusedControl == null)
			{
				// With nothing focused, focus follows the type of the first clipboard element.
				// That is enough because a copy only takes elements from one control.
				switch (clipboard[0].ElementType)
				{
					case TraceElementType.Circuit:
						controlCollection.FocusedControl = circuitControl;
						break;
					case TraceElementType.Guide:
						controlCollection.FocusedControl = guideControl;
						break;
					case TraceElementType.TapeMeasure:
						controlCollection.FocusedControl = tapeMeasureControl;
						break;
				}
			}

			var bounds = clipboard.GetBounds();
			// The offset moves the clipboard bounds' origin onto location. For example, bounds.X =
			// 2 and location.X = 15 shift every element by 13 in X.
			TraceElements added = AddElements(clipboard, location.X - bounds.X, location.Y - bounds.Y);
			
			// The added elements become the selection, and their add-undo is recorded after they
			// exist.
			SelectElements(added);
			OnObjectAdded();
			AddUndoForElements(added, TraceUndoType.ElementAdd);
		}

		public void ResizeSelectedCircuits(float width, float height)
		{
			// The resize is anchored on the bottom-right handle.
			circuitControl.ResizeSelectedCircuits(HandleLocation.BottomRight, width, height, false, false);
			DynamicOutsidesCheck();
			OnObjectChanged();
		}
		
		public void MirrorSelectedCircuits(Line mirrorLine)
		{
			if (circuitControl.Selected.Count == 0)
			{
				return;
			}

			// The selection undo is pushed under the same id as the later add-undo, so one undo
			// both removes the mirrored copies and restores the selection.
			Guid undoId = Guid.NewGuid();
			AddSelectionUndo(undoId);
			
			TraceElements added = new TraceElements();
			
			for (int i = 0; i < circuitControl.Selected.Count; i++)
			{
				// Mirroring makes copies: originals stay unchanged, and only non-temporary
				// circuits are copied.
				if (circuitControl.Selected[i].ElementType == TraceElementType.Circuit && !(circuitControl.Selected[i] as TraceCircuit).Temporary)
				{
					Circuit srcCircuit = (circuitControl.Selected[i] as TraceCircuit).Circuit;
					Circuit newCircuit = TraceCircuitControl.CloneCircuit(srcCircuit);
					
					newCircuit.Mirror(mirrorLine);

					TraceCircuit traceCircuit = new TraceCircuit(this, newCircuit);
					
					// A copy whose tool is not a guide bevel gets a cut order one above the
					// highest in its source layer. Guide copies keep their default cut order.
					if (CMCTool.BevelTypeFromTool(newCircuit.Tool) != BevelType.Guide)
					{
						traceCircuit.CutOrder = circuitControl.GetMaxCutOrder(srcCircuit.Layer) + 1;
					}
					
					circuitControl.AddElement(traceCircuit);
					added.Add(traceCircuit);
					AddVisibleObject(traceCircuit);
				}
			}
			
			UpdateTangentStates(added);

			// Cut orders are renumbered after all the copies are added, and the selection is then
			// cleared.
			circuitControl.SetCutOrder(true);
			circuitControl.ClearSelected();
			AddUndoForElements(added, TraceUndoType.ElementAdd, undoId);
			DynamicOutsidesCheck();
			OnObjectAdded();
			OnSelectionChanged();
			visibleObjects = FindVisibleObjects();
			Invalidate();
		}

		public void SplitSelectedCircuits(Line splitLine)
		{
			Guid undoId = Guid.NewGuid();

			// Change-undo is recorded for every circuit element, not only the selected ones, under
			// one id.
			foreach (TraceElement element in circuitControl.Elements)
			{
				AddElementUndo(element, TraceUndoType.ElementChange, undoId);
			}
			
			// The circuits overlapping the line are combined with a temporary guide-tool circuit
			// that holds the split line. The list is sorted by ascending index and broken in one
			// call, with the flag set to true, whereas BreakSelectedCircuits passes false.
			TraceElements clones = circuitControl.OverlappingEntities(splitLine);
			Circuit splitCircuit = new Circuit(CMCTool.ToolFromBevelType(BevelType.Guide), 0);
			splitCircuit.Entities.Add(splitLine);
			TraceCircuit tempCircuit = new TraceCircuit(this, splitCircuit);
			tempCircuit.Temporary = true;
			clones.Add(tempCircuit);
			clones.SortByIndex(SortDirection.Ascending);
			BreakCircuits(clones, true);
			// The closest-object circuit is cleared because the circuit it referred to may have
			// been broken.
			closestObject.Circuit = null;
			OnObjectChanged();
			OnSelectionChanged();
			visibleObjects = FindVisibleObjects();
			Invalidate();
		}

		public void DeleteSelectedElements()
		{
			// Only one category is deleted per call, in priority order: circuits, then tape
			// measures, then guides.
			if (circuitControl.Selected.Count == 0 && tapeMeasureControl.Selected.Count == 0 && guideControl.Selected.Count == 0)
			{
				return;
			}

			if (circuitControl.Selected.Count > 0)
			{
				AddUndoForSelectedCircuits(TraceUndoType.ElementDelete);
				// Visible entries are removed while Selected still lists the circuits, because
				// RemoveSelectedVisibleCircuits reads the selection.
				RemoveSelectedVisibleCircuits();
				circuitControl.RemoveSelectedElements(0);
				DynamicOutsidesCheck();
			}
			else if (tapeMeasureControl.Selected.Count > 0)
			{
				AddUndoForSelectedTapeMeasures(TraceUndoType.ElementDelete);
				tapeMeasureControl.RemoveSelectedElements(0);
			}
			else if (guideControl.Selected.Count > 0)
			{
				AddUndoForSelectedGuides(TraceUndoType.ElementDelete);
				guideControl.RemoveSelectedElements(0);
			}

			// Cut orders are renumbered after any deletion, even one that removed only guides or
			// tape measures.
			circuitControl.SetCutOrder(true);
			OnObjectDeleted();
			OnSelectionChanged();
			Invalidate();
		}

		/// <summary>
		/// For each selected circuit, this removes only the last visibleObjects entry whose Parent
		/// is that circuit. It scans from the end and stops at the first match.
		/// </summary>
		void RemoveSelectedVisibleCircuits()
		{
			TraceCircuit circuit;

			for (int i = 0; i < circuitControl.Selected.Count; i++)
			{
				circuit = circuitControl.Selected[i] as TraceCircuit;

				for (int j = visibleObjects.Count - 1; j >= 0; j--)
				{
					if (visibleObjects[j].Parent == circuit)
					{
						visibleObjects.RemoveAt(j);
						break;
					}
				}
			}
		}

		public void JoinSelectedFragments()
		{
			// A join needs at least two selected circuits, none of them closed. The first selected
			// circuit is the target that absorbs the others.
			if (circuitControl.Selected.Count < 2 || circuitControl.SelectedAnyClosed)
			{
				return;
			}

			Guid undoId = Guid.NewGuid();
			AddSelectionUndo(undoId);
			// The target gets a change entry. The other selected circuits are cloned before any
			// trimming, so their delete entries restore geometry from before the join.
			undoStack.Push(new TraceUndoElement(circuitControl.Selected[0], TraceUndoType.ElementChange, undoId));

			TraceElements entities = new TraceElements();

			for (int i = 1; i < circuitControl.Selected.Count; i++)
			{
				entities.Add(circuitControl.Selected[i].Clone());
			}

			entities.SortByIndex(SortDirection.Descending);
			Circuit circuit1 = (circuitControl.Selected[0] as TraceCircuit).Circuit;
			List<TraceElement> noConnections = new List<TraceElement>();

			for (int i = 1; i < circuitControl.Selected.Count; i++)
			{
				// For each non-temporary circuit, the ends are first extended or trimmed to meet
				// when a join is found. Its entities are then spliced onto the target; if no end
				// connects, the circuit is kept aside.
				if (!(circuitControl.Selected[i] as TraceCircuit).Temporary)
				{
					Circuit circuit2 = (circuitControl.Selected[i] as TraceCircuit).Circuit;
					CircuitJoin joinData = GetCircuitJoin(circuit1, circuit2);

					if (joinData != null)
					{
						TraceIntersect.JoinEntities(joinData.Entity1, joinData.JoinPoint1, joinData.Entity2, joinData.JoinPoint2);
						TraceIntersect.TrimJoinEntity(circuit1, joinData.Entity1, joinData.JoinPoint1);
						TraceIntersect.TrimJoinEntity(circuit2, joinData.Entity2, joinData.JoinPoint2);
					}

					if (!AddEntitiesToCircuit(circuit1, circuit2.Entities))
					{
						noConnections.Add(circuitControl.Selected[i]);
					}
				}
			}

			// Circuits that did not connect lose their delete-undo entry, because they are put
			// back below.
			for (int i = noConnections.Count - 1; i >= 0; i--)
			{
				entities.RemoveByIndex(noConnections[i].Index);
			}
			
			for (int i = 0; i < entities.Count; i++)
			{
				undoStack.Push(new TraceUndoElement(entities[i], TraceUndoType.ElementDelete, undoId));
			}

			// The undo entries here are pushed onto undoStack directly, so the redo stack is
			// cleared at this point.
			redoStack.Clear();
			
			// The argument is 1 where the other callers pass 0, matching the loops above that
			// start at the second selected element.
			circuitControl.RemoveSelectedElements(1);
			
			//re-add elements that cannot be joined together.
			foreach (TraceElement element in noConnections)
			{
				circuitControl.InsertElement(element);
				circuitControl.UnselectElement(element);
			}

			// The ordering tolerance is 0.05 in inches, multiplied by the current unit's
			// adjustment factor. With a factor of 1 it stays 0.05.
			TraceIntersect.OrderEntities(circuit1, 0.05 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);

			// The circuit is closed when the gap between its first and last entity is under one
			// screen pixel. For example, a gap of 0.04 at designScale 20 gives 0.8, so the ends
			// are joined.
			if (TraceIntersect.GetMinDistance(circuit1.Entities[0], circuit1.Entities.Last()) * designScale < 1)
			{
				TraceIntersect.JoinEntities(circuit1.Entities[0], circuit1.Entities.Last());
			}

			// Reverse runs after SetClockwise, so a closed result ends up with the opposite of the
			// orientation that SetClockwise sets. The start point is then optimized using
			// tangifyThreshold.
			if (circuit1.Closed)
			{
				circuit1.SetClockwise();
				circuit1.Reverse();
				circuit1.OptimizeStartPoint(tangifyThreshold);
			}

			UpdateTangentStates(circuitControl.Elements);
			OnObjectDeleted();
			OnSelectionChanged();
			visibleObjects = FindVisibleObjects();
			Invalidate();
		}

		public void RotateSelectedCircuits(double degrees)
		{
			if (circuitControl.Selected.Count == 0 || degrees == 0)
			{
				return;
			}
			
			// The group rotates as a unit around the centre of the selection's combined bounds,
			// not around each circuit's own centre.
			closestObject.Entity = null; //if there currently is a closest object, unset the closest object.

			AddUndoForSelectedCircuits(TraceUndoType.ElementChange);
			RectangleF bounds = circuitControl.GetSelectedBounds();
			PointD center = new PointD(bounds.X + (bounds.Width / 2), bounds.Y + (bounds.Height / 2));

			foreach (TraceCircuit circuit in circuitControl.Selected)
			{
				if (!circuit.Temporary)
				{
					// Arcs are converted to splines before each rotation. Attached tape measures
					// are updated afterward so they follow the new geometry.
					circuit.Circuit.ArcToSpline();
					circuit.Circuit.DoRotate(MathUtil.DegreesToRadians(degrees), center);
					circuit.UpdateAttachedTapeMeasures();
				}
			}

			DynamicOutsidesCheck();
			OnObjectChanged();
			Invalidate();
		}

		public void FlipSelectedCircuits(LayerDimension dimension)
		{
			if (circuitControl.Selected.Count == 0)
			{
				return;
			}

			// The mirror line comes from the bounds of the non-temporary selected circuits only.
			AddUndoForElements(circuitControl.Selected, TraceUndoType.ElementChange);
			List<CircuitEntity> entities = new List<CircuitEntity>();
			Line centerLine = GetCircuitsCenterLine(circuitControl.Selected, dimension);

			foreach (TraceCircuit circuit in circuitControl.Selected)
			{
				if (!circuit.Temporary)
				{
					// The entities list accumulates across circuits, so each tape-measure update
					// also receives the entities of circuits that were flipped earlier.
					foreach (CircuitEntity entity in circuit.Circuit.Entities)
					{
						entities.Add(entity);
					}

					circuit.Circuit.Mirror(centerLine);
					circuit.UpdateAttachedTapeMeasures(entities);
				}
			}

			OnObjectChanged();
			Invalidate();
		}

		/// <summary>
		/// For Width the line is vertical, through the centre X from top to bottom; otherwise it is
		/// horizontal, through the centre Y from left to right. Start is set explicitly, and the
		/// constructor gets the opposite edge point. For bounds (0, 0, 10, 4) with Width, the line
		/// runs along x = 5.
		/// </summary>
		Line GetCircuitsCenterLine(TraceElements elements, LayerDimension dimension)
		{
			Circuits circuits = new Circuits();

			foreach (TraceCircuit element in elements)
			{
				if (!element.Temporary)
				{
					circuits.Add(element.Circuit);
				}
			}

			RectangleF bounds = circuits.GetBoundsRec();
			PointD center = new PointD(bounds.X + (bounds.Width / 2), bounds.Y + (bounds.Height / 2));
			
			if (dimension == LayerDimension.Width)
			{
				return new Line(new PointD(center.X, bounds.Bottom)) { Start = new PointD(center.X, bounds.Top) };
			}
			else
			{
				return new Line(new PointD(bounds.Right, center.Y)) { Start = new PointD(bounds.Left, center.Y) };
			}
		}

		public void AddLayer(bool incrementLayers)
		{
			// No layer is added once visibleLayers reaches MaxLayers. Undo for all circuits and
			// for the layer state shares one id.
			if (visibleLayers == MaxLayers)
			{
				return;
			}

			Guid undoId = Guid.NewGuid();
			AddUndoForElements(circuitControl.Elements, TraceUndoType.ElementChange, undoId);
			AddLayerUndo(undoId);

			if (incrementLayers)
			{
				circuitControl.IncrementLayers();
			}

			// With incrementLayers, existing circuits shift up and the new layer 0 becomes
			// current. Otherwise the new layer is appended and becomes current: with 2 visible
			// layers, currentLayer becomes 2 and visibleLayers becomes 3.
			currentLayer = !incrementLayers ? visibleLayers : 0;
			visibleLayers++;
			Invalidate();
		}

		public void RemoveLayer(int layer)
		{
			if (visibleLayers == 1 && GetCircuitCountByLayer(0, true) == 0) //can only remove an empty layer when there is only one layer
			{
				return;
			}

			Guid undoId = Guid.NewGuid();
			AddUndoForElements(circuitControl.Elements, TraceUndoType.ElementChange, undoId);
			AddLayerUndo(undoId);
			circuitControl.RemoveLayer(layer);
			
			// currentLayer steps down whenever it is above 0, whichever layer was removed.
			// visibleLayers never drops below 1.
			if (currentLayer > 0)
			{
				currentLayer--;
			}

			if (visibleLayers > 1)
			{
				visibleLayers--;
			}

			Invalidate();
		}

		public int GetCircuitCountByLayer(int layer, bool bevelAssigned)
		{
			return circuitControl.GetCircuitsByLayer(layer, bevelAssigned).Count;
		}

		/// <summary>
		/// Both lists must be non-empty, because the end lookups fail on an empty list. The four
		/// cases are tried in order: append in order, append reversed, prepend reversed, prepend in
		/// order. Only the list order changes; each entity keeps its own start and end.
		/// </summary>
		public bool AddEntitiesToCircuit(Circuit circuit, List<CircuitEntity> entities)
		{
			if (EntitiesConnected(circuit.Entities.Last(), entities[0]))
			{
				circuit.Entities.AddRange(entities);
				return true;
			}

			if (EntitiesConnected(circuit.Entities.Last(), entities.Last()))
			{
				for (int i = entities.Count - 1; i >= 0; i--)
				{
					circuit.Entities.Add(entities[i]);
				}

				return true;
			}

			if (EntitiesConnected(circuit.Entities[0], entities[0]))
			{
				for (int i = entities.Count - 1; i >= 0; i--)
				{
					// Each insert goes in front of the previously inserted one. For entities [a,
					// b, c], the loop inserts c at 0, b at 1 and a at 2, giving [c, b, a,
					// ...original].
					circuit.Entities.Insert(entities.Count - i - 1, entities[i]);
				}

				return true;
			}

			if (EntitiesConnected(circuit.Entities[0], entities.Last()))
			{
				for (int i = 0; i < entities.Count; i ++)
				{
					circuit.Entities.Insert(i, entities[i]);
				}

				return true;
			}

			return false;
		}

		bool EntitiesConnected(CircuitEntity entity1, CircuitEntity entity2)
		{
			return GetEntityConnectionType(entity1, entity2) != EntityConnection.None;
		}

		/// <summary>
		/// The four end-point distances are checked in a fixed order, and the first one under one
		/// screen pixel wins. The threshold depends on zoom: a distance of 0.015 at designScale 50
		/// gives 0.75, which counts as connected.
		/// </summary>
		EntityConnection GetEntityConnectionType(CircuitEntity entity1, CircuitEntity entity2)
		{
			double[] distances = TraceIntersect.GetEndPointDistances(entity1, entity2);

			if (distances[0] * designScale < 1)
			{
				return EntityConnection.StartStart;
			}
			
			if (distances[1] * designScale < 1)
			{
				return EntityConnection.StartEnd;
			}
			
			if (distances[2] * designScale < 1)
			{
				return EntityConnection.EndStart;
			}

			if (distances[3] * designScale < 1)
			{
				return EntityConnection.EndEnd;
			}

			return EntityConnection.None;
		}
		
		/// <summary>
		/// This compares the four pairings of the two circuits' end entities. When a circuit has
		/// one entity, its start and end entity are the same, so pairs repeat.
		/// </summary>
		CircuitJoin GetCircuitJoin(Circuit circuit1, Circuit circuit2)
		{
			CircuitEntity startEntity1 = circuit1.Entities[0];
			CircuitEntity endEntity1 = circuit1.Entities.Last();
			CircuitEntity startEntity2 = circuit2.Entities[0];
			CircuitEntity endEntity2 = circuit2.Entities.Last();
			// The tolerance is 0.001 in inches, scaled to the current unit.
			double threshold = 0.001 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
			CircuitEntity[,] entityPairs = new CircuitEntity[,]
			{
				{ startEntity1, startEntity2 },
				{ startEntity1, endEntity2 },
				{ endEntity1, startEntity2 },
				{ endEntity1, endEntity2 }
			};
			CircuitEntityIntersect[] intersects = new CircuitEntityIntersect[4];
			double dist1 = 0;
			double dist2 = 0;
			double minDist = 0;
			double minTotal = 32767;
			int minIndex = -1;

			for (int i = 0; i < 4; i++)
			{
				intersects[i] = TraceIntersect.GetIntersect(entityPairs[i, 0], entityPairs[i, 1]);
				
				if (intersects[i] != null)
				{
					// An intersection that lies on both entities is taken at once. Otherwise the
					// pair is ranked by the average distance from the intersection to the two ends
					// being joined. For example, distances 0.2 and 0.4 average 0.3. minTotal
					// starts at 32767 so that any smaller average replaces it.
					if (entityPairs[i, 0].ContainsPoint(intersects[i].Coord, threshold) && entityPairs[i, 1].ContainsPoint(intersects[i].Coord, threshold))
					{
						minIndex = i;
						break;
					}
					else
					{
						switch (TraceIntersect.GetJoinType(entityPairs[i, 0], entityPairs[i, 1]))
						{
							case EntityJoinType.StartStart:
								dist1 = MathUtil.Hypot(intersects[i].Coord.X - entityPairs[i, 0].Start.X, intersects[i].Coord.Y - entityPairs[i, 0].Start.Y);
								dist2 = MathUtil.Hypot(intersects[i].Coord.X - entityPairs[i, 1].Start.X, intersects[i].Coord.Y - entityPairs[i, 1].Start.Y);
								break;
							case EntityJoinType.StartEnd:
								dist1 = MathUtil.Hypot(intersects[i].Coord.X - entityPairs[i, 0].Start.X, intersects[i].Coord.Y - entityPairs[i, 0].Start.Y);
								dist2 = MathUtil.Hypot(intersects[i].Coord.X - entityPairs[i, 1].End.X, intersects[i].Coord.Y - entityPairs[i, 1].End.Y);
								break;
							case EntityJoinType.EndStart:
								dist1 = MathUtil.Hypot(intersects[i].Coord.X - entityPairs[i, 0].End.X, intersects[i].Coord.Y - entityPairs[i, 0].End.Y);
								dist2 = MathUtil.Hypot(intersects[i].Coord.X - entityPairs[i, 1].Start.X, intersects[i].Coord.Y - entityPairs[i, 1].Start.Y);
								break;
							case EntityJoinType.EndEnd:
								dist1 = MathUtil.Hypot(intersects[i].Coord.X - entityPairs[i, 0].End.X, intersects[i].Coord.Y - entityPairs[i, 0].End.Y);
								dist2 = MathUtil.Hypot(intersects[i].Coord.X - entityPairs[i, 1].End.X, intersects[i].Coord.Y - entityPairs[i, 1].End.Y);
								break;
						}

						minDist = (dist1 + dist2) / 2;

						if (minDist < minTotal)
						{
							minTotal = minDist;
							minIndex = i;
						}
					}
				}
				else if (entityPairs[i, 0].End.IsEqual(entityPairs[i, 1].Start, threshold) || entityPairs[i, 0].Start.IsEqual(entityPairs[i, 1].End, threshold))
				{
					minIndex = i;
					break;
				}
			}

			if (minIndex != -1)
			{
				// An on-both intersection gets its join points from each circuit's neighbouring
				// entity. Otherwise the join points come from the pair's join type. The method
				// returns null when no pair qualifies.
				if (intersects[minIndex] != null && entityPairs[minIndex, 0].ContainsPoint(intersects[minIndex].Coord, threshold) && entityPairs[minIndex, 1].ContainsPoint(intersects[minIndex].Coord, threshold))
				{
					return new CircuitJoin(entityPairs[minIndex, 0], GetJoinPoint(entityPairs[minIndex, 0], circuit1), entityPairs[minIndex, 1], GetJoinPoint(entityPairs[minIndex, 1], circuit2));
				}
				else
				{
					switch (TraceIntersect.GetJoinType(entityPairs[minIndex, 0], entityPairs[minIndex, 1]))
					{
						case EntityJoinType.StartStart:
							return new CircuitJoin(entityPairs[minIndex, 0], JoinPointType.Start, entityPairs[minIndex, 1], JoinPointType.Start);
						case EntityJoinType.StartEnd:
							return new CircuitJoin(entityPairs[minIndex, 0], JoinPointType.Start, entityPairs[minIndex, 1], JoinPointType.End);
						case EntityJoinType.EndStart:
							return new CircuitJoin(entityPairs[minIndex, 0], JoinPointType.End, entityPairs[minIndex, 1], JoinPointType.Start);
						case EntityJoinType.EndEnd:
							return new CircuitJoin(entityPairs[minIndex, 0], JoinPointType.End, entityPairs[minIndex, 1], JoinPointType.End);
					}
				}
			}
			
			return null;
		}
		
		JoinPointType GetJoinPoint(CircuitEntity joinEntity, Circuit circuit)
		{
			if (circuit.Entities.Count > 1)
			{
				// The neighbour is the second entity when joinEntity comes first in the circuit,
				// and the second-to-last entity otherwise. The end that touches the neighbour is
				// taken, so the opposite end is the free one: a StartStart or StartEnd result
				// gives End.
				CircuitEntity nextEntity = circuit.Entities.IndexOf(joinEntity) == 0 ? circuit.Entities[1] : circuit.Entities[circuit.Entities.Count - 2];
				EntityJoinType joinType = TraceIntersect.GetJoinType(joinEntity, nextEntity);

				if (joinType == EntityJoinType.StartStart || joinType == EntityJoinType.StartEnd)
				{
					return JoinPointType.End;
				}
				else
				{
					return JoinPointType.Start;
				}
			}
			else //if there is only one entity in the circuit, there is only one viable join point
			{
				return JoinPointType.Either;
			}
		}
		
		public bool CloseSelectedCircuits()
		{
			// The method returns true with nothing done when there is no selection or any selected
			// circuit is already closed.
			if (circuitControl.Selected.Count == 0 || circuitControl.SelectedAnyClosed)
			{
				return true;
			}

			Guid undoId = Guid.NewGuid();
			AddSelectionUndo(undoId);
			AddUndoForSelectedCircuits(TraceUndoType.ElementChange, undoId);
			bool noIssues = true;

			// Every non-temporary circuit gets a close attempt. One failure makes the result false
			// but does not stop the rest.
			foreach (TraceCircuit circuit in circuitControl.Selected)
			{
				if (!circuit.Temporary && !CloseCircuit(circuit.Circuit))
				{
					noIssues = false;
				}
			}

			circuitControl.ClearSelected();
			DynamicOutsidesCheck();
			OnObjectChanged();
			OnSelectionChanged();
			visibleObjects = FindVisibleObjects();
			Invalidate();
			return noIssues;
		}

		public void MergeSelectedCircuits()
		{
			// A merge needs at least two selected circuits, all of them closed. Delete-undo
			// entries are recorded in ascending index order.
			if (circuitControl.Selected.Count < 2 || !circuitControl.SelectedAllClosed)
			{
				return;
			}

			Guid undoId = Guid.NewGuid();
			AddSelectionUndo(undoId);
			TraceElements sortedList = new TraceElements(circuitControl.Selected);
			sortedList.SortByIndex(SortDirection.Ascending);
			AddUndoForElements(sortedList, TraceUndoType.ElementDelete, undoId);

			foreach (TraceCircuit circuit in circuitControl.Selected)
			{
				if (!circuit.Temporary)
				{
					// Each circuit's entities are ordered and forced clockwise before the merge.
					TraceIntersect.OrderEntities(circuit.Circuit, 0.05 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
					TraceIntersect.ForceClockwise(circuit.Circuit);
				}
			}

			Circuits circuits = new Circuits();

			foreach (TraceCircuit circuit in circuitControl.Selected)
			{
				circuits.Add(circuit.Circuit);
			}

			// The originals are removed before the merged results are added.
			circuitControl.RemoveSelectedElements(0);
			float topValue = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
			// The merge works at 1000 divided by the unit factor, and the results are scaled back
			// by the inverse. With a factor of 1, the merge uses 1000 and the results are scaled
			// by 0.001.
			Circuits mergeResult = Merge.MergeCircuits(circuits, 1000 / topValue);
			TraceElements added = new TraceElements();

			foreach (Circuit circuit in mergeResult)
			{
				// A leading point entity in a merge result is dropped before the result is wrapped
				// as a trace circuit.
				if (circuit.Entities[0].EntityType == CircuitEntityType.Point)
				{
					circuit.Entities.RemoveAt(0);
				}

				circuit.Scale(topValue / 1000, topValue / 1000);
				TraceCircuit traceCircuit = new TraceCircuit(this, circuit);
				circuitControl.AddElement(traceCircuit);
				added.Add(traceCircuit);
			}

			AddUndoForElements(added, TraceUndoType.ElementAdd, undoId);
			closestObject.Circuit = null;
			OnObjectChanged();
			OnSelectionChanged();
			visibleObjects = FindVisibleObjects();
			Invalidate();
		}

		public void BreakSelectedCircuits()
		{
			if (circuitControl.Selected.Count < 2)
			{
				return;
			}

			// A break needs at least two selected circuits. They are sorted by ascending index and
			// passed to BreakCircuits with the flag set to false.
			TraceElements sortedList = new TraceElements(circuitControl.Selected);
			sortedList.SortByIndex(SortDirection.Ascending);
			BreakCircuits(sortedList, false);
			closestObject.Circuit = null;
			OnObjectChanged();
			OnSelectionChanged();
			visibleObjects = FindVisibleObjects();
			Invalidate();
		}

		public void TangifySelectedCircuits()
		{
			if (circuitControl.Selected.Count == 0)
			{
				return;
			}

			// Every selected element is cast to TraceCircuit and tangified with tangifyThreshold.
			// Tangent states are refreshed afterward for the same selection.
			AddUndoForSelectedCircuits(TraceUndoType.ElementChange);
			
			foreach (TraceElement element in circuitControl.Selected)
			{
				TraceIntersect.Tangify((element as TraceCircuit).Circuit, tangifyThreshold);
			}

			UpdateTangentStates(circuitControl.Selected);
			OnObjectChanged();
			OnSelectionChanged();
			visibleObjects = FindVisibleObjects();
			Invalidate();
		}
	}
}
