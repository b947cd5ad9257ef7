/*
 * Turns mouse input into trace geometry and sets the pointer for the current trace mode.
 * SetTempCircuit rebuilds a preview in tempCircuit on each move, driven by clicksReceived,
 * startPoint, midPoint and midPoint2. AddEntity then copies those preview entities into
 * drawCircuit, registers the circuit with circuitControl and records undo. Both use snapPoint and
 * snaps, which SnapEntityEndPoint fills. The tangent helpers compare each entity's start direction
 * with the previous entity's end direction and flag nearly smooth joins. MoveBaseline drags a
 * selection whose bounds have zero width or height, and SetCursor picks a cursor from the mode,
 * the modifier keys and what lies under the pointer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.RenderEngine;

namespace Torriro.Common.Project.RenderEngine
{
	public partial class TraceViewer : DesignEditor
	{
		#region Drawing Methods

		/// <summary>
		/// Commits the current preview. The button decides whether a continuous stroke goes on
		/// (left) or ends (any other button).
		/// </summary>
		private void AddEntity(PointD endPoint, MouseButtons button)
		{
			// A fresh circuit is made whenever none is active or continuous drawing is off, so in
			// that case each committed shape becomes its own circuit.
			if (this.drawCircuit == null || !this.continuousDrawing)
			{
				// Create a new Circuit.
				this.drawCircuit = new TraceCircuit(this, new Circuit(CMCTool.ToolFromBevelType(BevelType.RoundOverBevel), this.currentLayer));
			}

			// Only an append to a circuit that already has entities is an ElementChange; a
			// brand-new circuit is recorded as ElementAdd further down.
			if (this.continuousDrawing && this.drawCircuit.Circuit.Entities.Count > 0)
				this.AddElementUndo(this.drawCircuit, TraceUndoType.ElementChange);

			// Any new geometry invalidates the redo history.
			this.redoStack.Clear();

			// Ctrl takes priority and forces an orthogonal point from startPoint; otherwise a snap
			// target found by SnapEntityEndPoint wins over the raw point.
			PointD point = this.IsModifierKeyDown(Keys.Control) ? this.GetOrthogonalPoint(this.startPoint, endPoint) : (snapPoint != PointD.Empty) ? snapPoint : endPoint;

			switch (this.drawingMode)
			{
				case DrawingMode.DrawLine:
					// In mirror and split modes the drawn line is not kept; it only defines the
					// axis used on the selected circuits before drawing stops.
					if (this.traceMode == TraceMode.MirrorLine)
					{
						Line mirrorLine = new Line(point);
						mirrorLine.Start = this.startPoint;
						mirrorLine.SetAngles();

						this.StopDrawing();
						this.MirrorSelectedCircuits(mirrorLine);
						this.StopMirror();
					}
					else if (this.traceMode == TraceMode.SplitLine)
					{
						Line divider = new Line(point);
						divider.Start = this.startPoint;
						divider.SetAngles();

						this.StopDrawing();
						this.SplitSelectedCircuits(divider);
						this.StopMirror();
					}
					else
					{
						if (this.tempCircuit != null)
						{
							// The last preview entity's End is reset to the resolved point so the
							// committed geometry uses the orthogonal or snapped position, not the
							// last mouse-move position.
							this.tempCircuit.Circuit.Entities.Last().End = point;
							this.drawCircuit.Circuit.Entities.AddRange(this.tempCircuit.Circuit.Entities);
						}

						// A left click in continuous mode chains the next segment from the
						// committed end; anything else resets the click count, which ends the
						// circuit below.
						if (this.continuousDrawing && button == MouseButtons.Left)
							this.startPoint = this.drawCircuit.Circuit.Entities.Last().End;
						else
							this.clicksReceived = 0;
					}
					break;
				case DrawingMode.DrawArc:
				case DrawingMode.DrawCurve:
					if (this.tempCircuit != null)
					{
						this.tempCircuit.Circuit.Entities.Last().End = point;

						// After End is reassigned, Finish is called on the arc or spline whose End
						// was just moved.
						if (this.drawingMode == DrawingMode.DrawArc)
						{
							Arc arc = this.tempCircuit.Circuit.Entities.Last() as Arc;
							if (arc != null)
								arc.Finish();
						}
						else
						{
							Spline spline = this.tempCircuit.Circuit.Entities.Last() as Spline;
							if (spline != null)
								spline.Finish();
						}

						this.drawCircuit.Circuit.Entities.AddRange(this.tempCircuit.Circuit.Entities);
					}

					if (this.continuousDrawing && button == MouseButtons.Left)
					{
						this.startPoint = this.drawCircuit.Circuit.Entities.Last().End;
						// Setting one click makes the next SetTempCircuit show a line preview from
						// the new startPoint straight away, so the next arc or curve starts from
						// its second click.
						this.clicksReceived = 1;
					}
					else
					{
						this.clicksReceived = 0;
					}
					break;
				case DrawingMode.DrawPolygon:
				case DrawingMode.DrawEllipse:
				case DrawingMode.DrawStar:
					if (this.tempCircuit != null)
					{
						this.drawCircuit.Circuit.Entities.AddRange(this.tempCircuit.Circuit.Entities);
					}
					// Polygons, ellipses and stars are complete after one drag, so the click count
					// always resets and drawCircuit is released below.
					this.clicksReceived = 0;
					break;
				default:
					break;
			}

			// When the preview holds no entities (for example a null polygon), nothing is
			// registered, notified or cleared.
			if (this.tempCircuit.Circuit.Entities.Count == 0)
				return;

			// Calculate tangent angles.
			if (this.tempCircuit.Circuit.Closed)
				this.UpdateTangentStates(new TraceElements(){this.tempCircuit});
			else
				this.UpdateTangentState(this.tempCircuit.Circuit.Entities.Last());

			// Add this item to the list of visible elements.
			this.AddVisibleObject(this.drawCircuit);

			// Add the new circuit.
			if (!this.continuousDrawing ||
				(this.continuousDrawing && this.circuitControl.FindCircuit(this.drawCircuit.Circuit) == null))
			{
				// In continuous mode the FindCircuit check keeps the same circuit from being added
				// and undo-recorded again on every appended segment.
				this.circuitControl.AddElement(this.drawCircuit);
				this.AddElementUndo(this.drawCircuit, TraceUndoType.ElementAdd);
			}

			// Indicate no active circuit.
			if (!this.continuousDrawing || this.drawCircuit.Circuit.Closed || this.clicksReceived == 0)
			{
				// Clearing drawCircuit makes the next AddEntity call start a new circuit.
				this.drawCircuit = null;
				this.DynamicOutsidesCheck();
			}

			// Clear temporary circuit.
			this.tempCircuit.Circuit.Entities.Clear();

			// Fire event.
			this.OnObjectAdded();
		}

		/// <summary>
		/// MoveCircuitHandlePoint works on lists, so the entity and its End handle are wrapped in
		/// one-element lists; the entity is written back, and the first snap target, converted from
		/// screen to world coordinates, becomes snapPoint (or Empty when nothing snapped) for
		/// AddEntity to use.
		/// </summary>
		private void SnapEntityEndPoint(List<CircuitEntity> entities, int index)
		{
			List<CircuitEntity> entity = new List<CircuitEntity>();
			entity.Add(entities[index]);
			List<EntityHandle> handle = new List<EntityHandle>();
			handle.Add(EntityHandle.End);
			this.circuitControl.SelectedPoint = entity[0].End.ToPointF();
			this.snaps = this.circuitControl.MoveCircuitHandlePoint(entity, handle, entity[0].End, this.clickPoint, ExtendLineMode.None);
			entities[index] = entity[0];
			this.snapPoint = this.snaps.Count > 0 ? new PointD(this.ScreenToWorld(this.snaps[0].Target)) : PointD.Empty;
		}

		/// <summary>
		/// Recomputes the joins on both sides of one entity in the first circuit with more than one
		/// entity that contains it. Only entities in circuits already held by circuitControl are
		/// found.
		/// </summary>
		private void UpdateTangentState(CircuitEntity entity)
		{
			if (entity == null)
				throw new ArgumentNullException("entity");

			foreach (TraceCircuit circuit in this.circuitControl.Elements)
			{
				if (circuit.Circuit.Entities.Count > 1)
				{
					int index = circuit.Circuit.Entities.IndexOf(entity);
					if (index != -1)
					{
						// i runs from index-1 to index+1 with wrap-around. With 5 entities and
						// index 0: i=-1 gives c=4, p=3; i=0 gives c=0, p=4; i=1 gives c=1, p=0. An
						// out-of-range c such as 5 (when index is the last entity) is ignored by
						// SetEntityTangentAngle.
						for (int i = index - 1; i <= index + 1; i++)
						{
							// Previous index.
							int p = (i - 1 >= 0) ? i - 1 : circuit.Circuit.Entities.Count - 1 + i;

							// Current index.
							int c = (i >= 0) ? i : circuit.Circuit.Entities.Count - 1;

							this.SetEntityTangentAngle(circuit.Circuit.Entities, c, p);
						}
						// Stops after the first circuit that contains the entity.
						return;
					}
				}
			}
		}

		/// <summary>
		/// Treats the list as a closed loop: entity 0's previous entity is the last one, so the
		/// closing join is included.
		/// </summary>
		private void UpdateTangentStates(List<CircuitEntity> entities)
		{
			if (entities == null)
				throw new ArgumentNullException("entities");

			if (entities.Count == 0)
				return;

			for (int i = 0; i <= entities.Count - 1; i++)
			{
				int p = (i - 1 >= 0) ? i - 1 : entities.Count - 1;
				this.SetEntityTangentAngle(entities, i, p);
			}
		}

		/// <summary>
		/// Applies the closed-loop join calculation to every circuit in the set, skipping circuits
		/// with a single entity.
		/// </summary>
		private void UpdateTangentStates(TraceElements elements)
		{
			if (elements == null)
				throw new ArgumentNullException("elements");

			if (elements.Count == 0)
				return;

			foreach (TraceCircuit circuit in elements)
			{
				if (circuit.Circuit.Entities.Count > 1)
				{
					for (int e = 0; e <= circuit.Circuit.Entities.Count - 1; e++)
					{
						int p = (e - 1 >= 0) ? e - 1 : circuit.Circuit.Entities.Count - 1;
						this.SetEntityTangentAngle(circuit.Circuit.Entities, e, p);
					}
				}
			}
		}

		/// <summary>
		/// Indices that are negative or past the end are silently ignored, which the wrap-around
		/// loops above rely on.
		/// </summary>
		private void SetEntityTangentAngle(List<CircuitEntity> entities, int curIndex, int prevIndex)
		{
			if (entities == null || curIndex < 0 || prevIndex < 0 || 
				curIndex >= entities.Count || prevIndex >= entities.Count)
				return;

			// The turn between the previous entity's end direction and this entity's start
			// direction is folded into -π..π. For example, StartAngle 3.0 and EndAngle -3.0 give
			// 6.0, which becomes about -0.283.
			double angle = entities[curIndex].StartAngle - entities[prevIndex].EndAngle;
			if (angle < -Math.PI)
				angle += (Math.PI * 2);
			if (angle > Math.PI)
				angle -= (Math.PI * 2);

			// |angle|·180 < 6π is the same as |angle| < π/30, i.e. under 6 degrees. For example,
			// 0.05 rad (about 2.9°) counts as tangent, while 0.2 rad (about 11.5°) does not.
			entities[curIndex].StartTan = (Math.Abs(angle) * 180 < Math.PI * 6);
			entities[curIndex].StartTanAngle = angle;
			// Both sides of a join share one flag, so the previous entity's end agrees with this
			// entity's start.
			entities[prevIndex].EndTan = entities[curIndex].StartTan;
		}

		/// <summary>
		/// Only a selection whose bounds have zero width (moved along X) or zero height (moved
		/// along Y) is moved; for any other selection nothing moves, but isMovingObject is still
		/// set.
		/// </summary>
		private void MoveBaseline(PointD endPoint)
		{
			// Get selected circuits.
			this.circuitControl.GetCircuits(false, false);

			// The allowed area starts at the origin and spans designSize.
			RectangleF workBounds = new RectangleF(0, 0, this.designSize.Width, this.designSize.Height);

			RectangleF bounds = this.circuitControl.GetSelectedBounds();
			if (bounds.Width == 0)
			{
				// The target X is startBounds.X plus the drag offset, and subtracting the current
				// X gives the step. For example, 10 + 70 - 50 - 25 = 5. The step is then clamped
				// so the line stays inside the work area.
				double dx = this.startBounds.X + endPoint.X - this.dragStart.X - bounds.X;
				if (dx < 0 && bounds.X + dx < workBounds.X)
					dx = workBounds.X - bounds.X;
				else if (dx >= 0 && bounds.X + dx > workBounds.X + workBounds.Width)
					dx = workBounds.X + workBounds.Width - bounds.X;

				this.circuitControl.MoveSelectedElements(dx, 0, false);
			}
			else if (bounds.Height == 0)
			{
				// Same calculation as dx, applied along Y for a zero-height selection.
				double dy = this.startBounds.Y + endPoint.Y - this.dragStart.Y - bounds.Y;
				if (dy < 0 && bounds.Y + dy < workBounds.Y)
					dy = workBounds.Y - bounds.Y;
				else if (dy >= 0 && bounds.Y + dy > workBounds.Y + workBounds.Height)
					dy = workBounds.Y + workBounds.Height - bounds.Y;

				this.circuitControl.MoveSelectedElements(0, dy, false);
			}

			// Indicate 'object is moving'.
			this.isMovingObject = true;
		}

		/// <summary>
		/// Rebuilds the preview from the click count. One click gives a line or a dragged shape,
		/// two clicks an arc or a one-point curve, and three clicks a two-point curve.
		/// </summary>
		private void SetTempCircuit(PointD endPoint, bool ctrlKeyDown)
		{
			if (this.clicksReceived == 1)
			{
				// Only the first-click preview honours Ctrl; later clicks use endPoint unchanged.
				PointD point = this.IsModifierKeyDown(Keys.Control) ? this.GetOrthogonalPoint(this.startPoint, endPoint) : endPoint;
				Dictionary<PointD, HandleLocation> snapPoints = null;
				HandleLocation handle = HandleLocation.Outside;
				float dx;
				float dy;
				switch (this.drawingMode)
				{
					case DrawingMode.DrawLine:
					case DrawingMode.DrawArc:
					case DrawingMode.DrawCurve:
						this.tempCircuit.Circuit.Entities.Clear();
						tempCircuit.Circuit.Entities.Add(new Line(point));
						this.tempCircuit.Circuit.Entities[0].Start = this.startPoint;
						// For line, arc and curve previews, only the End handle snaps; the result
						// feeds snapPoint.
						this.SnapEntityEndPoint(this.tempCircuit.Circuit.Entities, 0);
						break;
					case DrawingMode.DrawPolygon:
						this.tempCircuit.Circuit.Entities.Clear();
						Line[] polygon = this.GetPolygon(this.startPoint, point, this.polygonSides);
						if (polygon == null)
							break;

						this.tempCircuit.Circuit.Entities.AddRange(polygon);
						// The dragged corner's snap points go to GetSnapPositionChange. A nonzero
						// offset makes the shape be rebuilt with that corner shifted, so the shape
						// lands on the snap.
						handle = this.GetHandleFromPoints(this.startPoint, point);
						snapPoints = this.tempCircuit.GetSnapPoints(handle, this.tempCircuit.GetBoundsRec());
						this.snaps = this.circuitControl.GetSnapPositionChange(handle, snapPoints, false, out dx, out dy);

						if (dx != 0 || dy != 0)
						{
							polygon = this.GetPolygon(this.startPoint, new PointD(point.X + dx, point.Y + dy), this.polygonSides);
							if (polygon != null)
							{
								this.tempCircuit.Circuit.Entities.Clear();
								this.tempCircuit.Circuit.Entities.AddRange(polygon);
							}
						}
						// A polygon is closed, so every join, including last-to-first, gets its
						// tangent state.
						this.UpdateTangentStates(this.tempCircuit.Circuit.Entities);
						break;
					case DrawingMode.DrawEllipse:
						// The size is signed, so dragging up or left gives negative extents. For
						// example, a start of (10,10) and a point of (30,20) give a 20×10 box,
						// centre (20,15) and radii 10 and 5.
						SizeF size = new SizeF(Framework.ToFloat(point.X - this.startPoint.X), Framework.ToFloat(point.Y - this.startPoint.Y));
						PointD center = new PointD((this.startPoint.X + size.Width / 2f),
							(this.startPoint.Y + size.Height / 2f));

						this.tempCircuit.Circuit.Entities.Clear();
						tempCircuit.Circuit.Entities.Add(new Ellipse(center, size.Width / 2f, size.Height / 2f));

						handle = this.GetHandleFromPoints(this.startPoint, point);
						snapPoints = this.tempCircuit.GetSnapPoints(handle, this.tempCircuit.GetBoundsRec());
						this.snaps = this.circuitControl.GetSnapPositionChange(handle, snapPoints, false, out dx, out dy);

						if (dx != 0 || dy != 0)
						{
							size = new SizeF(size.Width + dx, size.Height + dy);
							// Moving one corner by dx moves the centre by dx/2, which keeps the
							// opposite corner fixed at startPoint.
							center = new PointD(center.X + (dx / 2f), center.Y + (dy / 2f));
							this.tempCircuit.Circuit.Entities.Clear();
							tempCircuit.Circuit.Entities.Add(new Ellipse(center, size.Width / 2f, size.Height / 2f));
						}
						break;
					case DrawingMode.DrawStar:
						this.tempCircuit.Circuit.Entities.Clear();
						Line[] star = this.GetStar(this.startPoint, point, this.starPoints);
						if (star == null)
							break;

						this.tempCircuit.Circuit.Entities.AddRange(star);
						handle = this.GetHandleFromPoints(this.startPoint, point);
						snapPoints = this.tempCircuit.GetSnapPoints(handle, this.tempCircuit.GetBoundsRec());
						this.snaps = this.circuitControl.GetSnapPositionChange(handle, snapPoints, false, out dx, out dy);

						if (dx != 0 || dy != 0)
						{
							star = this.GetStar(this.startPoint, new PointD(point.X + dx, point.Y + dy), this.starPoints);
							if (star != null)
							{
								this.tempCircuit.Circuit.Entities.Clear();
								this.tempCircuit.Circuit.Entities.AddRange(star);
							}
						}
						// Stars are closed like polygons, so all joins, including last-to-first,
						// are updated.
						this.UpdateTangentStates(this.tempCircuit.Circuit.Entities);
						break;
				}
			}
			else if (this.clicksReceived == 2)
			{
				switch(this.drawingMode)
				{
					case DrawingMode.DrawArc:
						this.tempCircuit.Circuit.Entities.Clear();
						// When endPoint equals midPoint, no arc is built through the three points;
						// a straight line from startPoint to endPoint is previewed instead.
						if (this.midPoint.X != endPoint.X || this.midPoint.Y != endPoint.Y)
						{
							Arc arc = new Arc(this.startPoint, this.midPoint, endPoint);
							this.tempCircuit.Circuit.Entities.Add(arc);
						}
						else
						{
							tempCircuit.Circuit.Entities.Add(new Line(endPoint));
							this.tempCircuit.Circuit.Entities[0].Start = this.startPoint;
						}
						this.SnapEntityEndPoint(this.tempCircuit.Circuit.Entities, 0);
						break;
					case DrawingMode.DrawCurve:
						this.tempCircuit.Circuit.Entities.Clear();
						// The two-click curve is a spline from startPoint through midPoint to
						// endPoint, or a straight line when the last two points coincide.
						if (this.midPoint.X != endPoint.X || this.midPoint.Y != endPoint.Y)
						{
							this.tempCircuit.Circuit.Entities.Add(new Spline());
							this.tempCircuit.Circuit.Entities[0].Start = this.startPoint;
							this.tempCircuit.Circuit.Entities[0].AddPoint(this.midPoint);
							this.tempCircuit.Circuit.Entities[0].AddPoint(endPoint);
							(this.tempCircuit.Circuit.Entities[0] as Spline).Finish();
						}
						else
						{
							tempCircuit.Circuit.Entities.Add(new Line(endPoint));
							this.tempCircuit.Circuit.Entities[0].Start = this.startPoint;
						}
						this.SnapEntityEndPoint(this.tempCircuit.Circuit.Entities, 0);
						break;
				}
			}
			else if (this.clicksReceived == 3 && this.drawingMode == DrawingMode.DrawCurve)
			{
				// A third click applies to curves only and adds midPoint2 as a second interior
				// point. The degenerate check still compares endPoint with midPoint only.
				this.tempCircuit.Circuit.Entities.Clear();
				if (this.midPoint.X != endPoint.X || this.midPoint.Y != endPoint.Y)
				{
					this.tempCircuit.Circuit.Entities.Add(new Spline());
					this.tempCircuit.Circuit.Entities[0].Start = this.startPoint;
					this.tempCircuit.Circuit.Entities[0].AddPoint(this.midPoint);
					this.tempCircuit.Circuit.Entities[0].AddPoint(this.midPoint2);
					this.tempCircuit.Circuit.Entities[0].AddPoint(endPoint);
					(this.tempCircuit.Circuit.Entities[0] as Spline).Finish();
				}
				else
				{
					tempCircuit.Circuit.Entities.Add(new Line(endPoint));
					this.tempCircuit.Circuit.Entities[0].Start = this.startPoint;
				}
				this.SnapEntityEndPoint(this.tempCircuit.Circuit.Entities, 0);
			}
		}

		/// <summary>
		/// Maps the drag direction to the corner being dragged. For example, a start of (0,0) and
		/// an end of (5,5) give TopRight; equal X or equal Y values fall to the Left or Bottom
		/// result.
		/// </summary>
		private HandleLocation GetHandleFromPoints(PointD startPoint, PointD endPoint)
		{
			if (startPoint.X < endPoint.X)
			{
				if (startPoint.Y < endPoint.Y)
					return HandleLocation.TopRight;
				else
					return HandleLocation.BottomRight;
			}
			else
			{
				if (startPoint.Y < endPoint.Y)
					return HandleLocation.TopLeft;
				else
					return HandleLocation.BottomLeft;
			}
		}

		/// <summary>
		/// Shifts the start point while drawing and rebuilds the preview at the current cursor,
		/// converted to world coordinates, so the preview follows at once. It does nothing before
		/// the first click.
		/// </summary>
		private void ChangeDrawStartPoint(double dX, double dY)
		{
			if (this.clicksReceived > 0)
			{
				this.startPoint = new PointD(this.startPoint.X + dX, this.startPoint.Y + dY);

				this.SetTempCircuit(new PointD(this.ScreenToWorld(this.PointToClient(Cursor.Position))),
					this.IsModifierKeyDown(Keys.Control));
			}
		}
		#endregion

		#region Other Methods
		/// <summary>
		/// The world point is converted to screen coordinates for the hit tests. The cursor is only
		/// changed while the mouse is up or a drag is just starting.
		/// </summary>
		private void SetCursor(PointD point)
		{
			PointD handlePoint = new PointD(this.WorldToScreen(point));

			Keys keys = Control.ModifierKeys;
			double minSize;
			bool altKeyDown = (keys & Keys.Alt) == Keys.Alt;
			bool shiftKeyDown = (keys & Keys.Shift) == Keys.Shift;
			if (!this.isMouseDown || this.isStartDragging)
			{
				switch (this.traceMode)
				{
					case TraceMode.Draw:
						// Priority in Draw mode: tape-measure handle, then tape or guide element,
						// then ruler, then outside the stage, and last the cursor for the drawing
						// tool.
						if (this.tapeMeasureControl.GetClosestElementHandle(handlePoint) != null)
							this.Cursor = Cursors.SizeAll;

						else if (this.tapeMeasureControl.GetClosestElement(handlePoint, out minSize) != null ||
							this.guideControl.GetClosestElement(handlePoint, out minSize) != null)
							this.Cursor = Cursors.Hand;

						else if (this.PointInRuler(handlePoint.ToPointF()))
							this.Cursor = Cursors.SizeAll;

						else if (!this.designStage.Contains(handlePoint.ToPointF()))
							this.Cursor = Cursors.Default;

						else
						{
							switch (this.drawingMode)
							{
								case DrawingMode.DrawLine:
									this.Cursor = this.traceCursors.DrawLine;
									break;
								case DrawingMode.DrawArc:
									this.Cursor = this.traceCursors.DrawArc;
									break;
								case DrawingMode.DrawCurve:
									this.Cursor = this.traceCursors.DrawSpline;
									break;
								case DrawingMode.DrawEllipse:
									this.Cursor = this.traceCursors.DrawOval;
									break;
								case DrawingMode.DrawPolygon:
									this.Cursor = this.traceCursors.DrawPoly;
									break;
								case DrawingMode.DrawStar:
									this.Cursor = this.traceCursors.DrawStar;
									break;
								default:
									this.Cursor = Cursors.Hand;
									break;
							}
						}
						break;
					case TraceMode.Edit:
						// While a drag starts, Alt without Shift shows rotation, and no resize
						// handle shows dragging; otherwise the current cursor is left as it is.
						if (this.isStartDragging)
						{
							if (altKeyDown && !shiftKeyDown)
								this.Cursor = this.traceCursors.Rotate;

							else if (this.resizeHandle == HandleLocation.Outside)
								this.Cursor = this.traceCursors.Dragging;
						}
						else
						{
							if (this.tapeMeasureControl.GetClosestElementHandle(handlePoint) != null)
								this.Cursor = Cursors.SizeAll;

							else if (this.tapeMeasureControl.GetClosestElement(handlePoint, out minSize) != null ||
										this.guideControl.GetClosestElement(handlePoint, out minSize) != null)
								this.Cursor = Cursors.Hand;

							else if (this.closestObject.Circuit != null)
							{
								// Over a circuit the order is Alt for rotate, then nearness to the
								// closest point for moving a point, then a resize handle, then
								// Shift for moving a segment, and otherwise plain drag.
								if (altKeyDown)
									this.Cursor = this.traceCursors.Rotate;

								else if (this.PointsAreNear(point, this.closestObject.Point))
									this.Cursor = this.traceCursors.MovePoint;

								else if (this.resizeHandle != HandleLocation.Outside)
								{
									switch (this.resizeHandle)
									{
										case HandleLocation.TopLeft:
										case HandleLocation.BottomRight:
											this.Cursor = Cursors.SizeNWSE;
											break;
										case HandleLocation.TopRight:
										case HandleLocation.BottomLeft:
											this.Cursor = Cursors.SizeNESW;
											break;
										case HandleLocation.Top:
										case HandleLocation.Bottom:
											this.Cursor = Cursors.SizeNS;
											break;
										case HandleLocation.Left:
										case HandleLocation.Right:
											this.Cursor = Cursors.SizeWE;
											break;
									}
								}
								else if (shiftKeyDown)
									this.Cursor = this.traceCursors.MoveSegment;
								else
									this.Cursor = this.traceCursors.Drag;
							}
							else if (this.PointInRuler(handlePoint.ToPointF()))
								this.Cursor = Cursors.SizeAll;

							else
							{
								// With no circuit nearby, only a resize handle of the selection
								// changes the cursor; anything else shows the default.
								switch (this.resizeHandle)
								{
									case HandleLocation.TopLeft:
									case HandleLocation.BottomRight:
										this.Cursor = Cursors.SizeNWSE;
										break;
									case HandleLocation.TopRight:
									case HandleLocation.BottomLeft:
										this.Cursor = Cursors.SizeNESW;
										break;
									case HandleLocation.Top:
									case HandleLocation.Bottom:
										this.Cursor = Cursors.SizeNS;
										break;
									case HandleLocation.Left:
									case HandleLocation.Right:
										this.Cursor = Cursors.SizeWE;
										break;
									default:
										this.Cursor = Cursors.Default;
										break;
								}
							}
						}
						break;
					case TraceMode.SetBevels:
					case TraceMode.OrderCuts:
					case TraceMode.ChangeStart:
					case TraceMode.LetterMat:
						// These modes act on whole circuits, so the only feedback is whether one
						// is under the pointer.
						this.Cursor = (this.closestObject.Circuit != null) ? Cursors.Hand : Cursors.Default;
						break;
					case TraceMode.MirrorLine:
					case TraceMode.SplitLine:
						this.Cursor = Cursors.Hand;
						break;
					default:
						this.Cursor = Cursors.Default;
						break;
				}
			}
		}
		#endregion
	}
}
