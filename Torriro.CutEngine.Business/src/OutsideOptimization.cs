/*
 * Reworks the straight outside 90-degree bevel cuts of a layout into ordered cut circuits.
 * OptimizeNinetyAdvanced pulls the qualifying circuits out of the shared collection and can drop
 * lines on the sheet edges. It then merges collinear overlaps through Overlap, splits each line
 * into its own circuit, and chains the lines as stair-steps or in nearest-neighbour order. Finally
 * it adds remnant trim and appends the result back to the collection. OptimizeNinety and
 * SetNinetyOutsideCutOrder are separate in-place passes over the same collection. Entity
 * coordinates are in board steps; sheet sizes are converted with StepsPerInch over the
 * unit-of-measure factor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.Business {
	/// <summary>
	/// The public methods change the Circuits and entities passed in, in place, rather than
	/// returning copies; the only state kept between calls is the constructor configuration.
	/// </summary>
	internal class OutsideOptimization {
		/// <summary>
		/// Board geometry: StepsPerInch scales tolerances and sheet sizes, while EdgeTolerance,
		/// BoardWidth and RailMin locate sheet edges in RemoveSharedEdges.
		/// </summary>
		private BoardIni boardIni;
		/// <summary>
		/// Supplies originX and originY, which are added to entity coordinates before they are
		/// compared with sheet edges.
		/// </summary>
		private ConvertConfig configs;
		/// <summary>
		/// Decides whether the zone's outside pattern is kept (only Qigen keeps it) and whether
		/// clamp-specific direction and trim rules apply.
		/// </summary>
		private readonly WizHardwareFlavor hardwareFlavor;

		/// <summary>
		/// A null board or config is rejected here because later steps dereference both without
		/// checks.
		/// </summary>
		public OutsideOptimization(BoardIni boardIni, ConvertConfig configs, WizHardwareFlavor hardwareFlavor) {
			if (boardIni == null) {
				throw new ArgumentNullException("boardIni");
			}

			if (configs == null) {
				throw new ArgumentNullException("configs");
			}

			this.boardIni = boardIni;
			this.configs = configs;
			this.hardwareFlavor = hardwareFlavor;
		}

		/// <summary>
		/// Merges collinear lines that overlap or lie under 2 steps apart among circuits using an
		/// outside 90 tool. Each pair is tested once: circuits from the current one onward, and
		/// within the same circuit only later entities. The merged line replaces the second line
		/// and the first is removed, so circuits emptied here stay in the collection.
		/// </summary>
		public void OptimizeNinety(Circuits allCircuits, int layer) {
			for (int c = 0; c < allCircuits.Count; c++) {
				Circuit circuit = allCircuits[c];
				if (IsNinetyTool(circuit.Tool, layer)) {
					for (int e = 0; e < circuit.Entities.Count; e++) {
						CircuitEntity entity = circuit.Entities[e];
						if (entity.EntityType == CircuitEntityType.Line) {
							for (int c2 = c; c2 < allCircuits.Count; c2++) {
								Circuit c3 = allCircuits[c2];
								for (int e2 = 0; e2 < c3.Entities.Count; e2++) {
									CircuitEntity circuitEntity = c3.Entities[e2];
									if (circuitEntity.EntityType == CircuitEntityType.Line && (c != c2 || e < e2)) {
										Line newLine = null;
										if (this.Overlap((Line)entity, (Line)circuitEntity, true, out newLine)) {
											// Insert comes before Remove so the merged line takes
											// the second line's slot. e is stepped back because
											// index e lost its entity, and setting e2 and c2 to
											// their counts ends both inner loops so the entity now
											// at e is tested afresh.
											c3.Entities.Insert(e2, newLine);
											c3.Entities.Remove(circuitEntity);
											circuit.Entities.Remove(entity);
											e--;
											e2 = c3.Entities.Count;
											c2 = allCircuits.Count;
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns at once for AsDesigned. In Off mode, and when nothing qualifies, it returns
		/// after the filter has already taken the candidate circuits out of allCircuits, and they
		/// are not added back.
		/// </summary>
		public void OptimizeNinetyAdvanced(Circuits allCircuits, int layer, ZoneState zoneState) {
			if (zoneState.OutsideMode == OutsideCutMode.AsDesigned) {
				return;
			}

			Circuits ninetyCircuits = this.FilterNinetyOutsideCircuits(allCircuits, layer);
			if (ninetyCircuits.Count == 0 || zoneState.OutsideMode == OutsideCutMode.Off) {
				return;
			}

			// Lines along the sheet's edges are dropped only in SharedEdge mode on zero-waste
			// controllers.
			if (zoneState.OutsideMode == OutsideCutMode.SharedEdge && ControllerGlobals.CMC.IsZeroWaste) {
				this.RemoveSharedEdges(ninetyCircuits, zoneState);
			}

			// Reordering is skipped in Full mode and for a SharedEdge layout that is a single
			// four-line circuit, which keeps its drawn order.
			if (zoneState.OutsideMode != OutsideCutMode.Full && zoneState.OutsideMode != OutsideCutMode.AsDesigned
				&& (zoneState.OutsideMode != OutsideCutMode.SharedEdge || ninetyCircuits.Count != 1 || ninetyCircuits[0].Entities.Count != 4)) {
				this.RemoveOverlapsAndPrep(ninetyCircuits, zoneState);

				// Only Qigen hardware honours the zone's pattern; every other flavour is forced to
				// Stairstep.
				OutsideCutPattern pattern = zoneState.OutsidePattern;
				if (hardwareFlavor != WizHardwareFlavor.Qigen) {
					pattern = OutsideCutPattern.Stairstep;
				}

				// Both branches return a new Circuits built from the split single-line circuits; a
				// pattern not listed leaves the split circuits as they are.
				switch (pattern) {
					case OutsideCutPattern.Unidirectional:
					case OutsideCutPattern.Optimized:
						ninetyCircuits = this.ProcessLinearOutsideCircuits(ninetyCircuits, zoneState);
						break;
					case OutsideCutPattern.Stairstep:
						ninetyCircuits = this.ProcessStairstepOutsideCircuits(ninetyCircuits, zoneState);
						break;
				}
			}

			// Trim is applied after ordering, so any new trim circuits come after the ordered
			// cuts.
			this.UpdateOutsideEdges(ninetyCircuits, zoneState);

			// The filter removed these circuits from allCircuits, so re-adding them places them
			// after every remaining circuit.
			foreach (Circuit circuit in ninetyCircuits) {
				allCircuits.Add(circuit);
			}
		}

		/// <summary>
		/// Regroups each line of an Outside90 circuit made only of lines. Verticals are turned to
		/// run downward (Start.Y &gt;= End.Y), horizontals to run left to right, and lines that are
		/// neither stay where they are. Both loops run backwards so Remove and RemoveAt do not skip
		/// the next item; a circuit left empty is dropped.
		/// </summary>
		public void SetNinetyOutsideCutOrder(Circuits allCircuits, int layer) {
			List<CircuitEntity> xPatternLines = new List<CircuitEntity>();
			List<CircuitEntity> yPatternLines = new List<CircuitEntity>();

			for (int c = allCircuits.Count - 1; c >= 0; c--) {
				Circuit circuit = allCircuits[c];
				if (CMCTool.BevelTypeFromTool(circuit.Tool) != BevelType.Outside90 || !circuit.ContainsOnlyEntity(CircuitEntityType.Line)) {
					continue;
				}

				for (int e = circuit.Entities.Count - 1; e >= 0; e--) {
					CircuitEntity entity = circuit.Entities[e];
					if (entity.EntityType != CircuitEntityType.Line) {
						continue;
					}

					if (entity.Start.X == entity.End.X) {
						if (entity.Start.Y < entity.End.Y) {
							entity.Reverse();
						}

						yPatternLines.Add(entity);
						circuit.Entities.Remove(entity);
					} else if (entity.Start.Y == entity.End.Y) {
						if (entity.Start.X > entity.End.X) {
							entity.Reverse();
						}

						xPatternLines.Add(entity);
						circuit.Entities.Remove(entity);
					}
				}

				if (circuit.Entities.Count == 0) {
					allCircuits.RemoveAt(c);
				}
			}

			// The horizontal group is appended before the vertical one.
			if (xPatternLines.Count > 0) {
				allCircuits.Add(this.GetNinetyCircuitFromLines(xPatternLines, layer));
			}

			if (yPatternLines.Count > 0) {
				allCircuits.Add(this.GetNinetyCircuitFromLines(yPatternLines, layer));
			}
		}

		/// <summary>
		/// Insertion-sorts the lines into one new circuit on the MDF outside box tool. Horizontals
		/// go in descending Y; verticals in descending X, then descending Y for equal X. Each line
		/// is inserted before the first entry it beats, so ties keep arrival order. Example:
		/// horizontals at Y 5, 10 and 7 end up as 10, 7, 5. The orientation is taken from the first
		/// line alone.
		/// </summary>
		private Circuit GetNinetyCircuitFromLines(List<CircuitEntity> lines, int layer) {
			Circuit circuit = new Circuit(new CMCBevelTool(BevelToolType.Bevel45OutsideBoxCutMDF), layer);
			bool isHorizontal = lines.Count > 0 && lines[0].Start.Y == lines[0].End.Y;
			foreach (CircuitEntity line in lines) {
				if (circuit.Entities.Count > 0) {
					bool circuitEntityWasFound = false;
					for (int e = 0; e < circuit.Entities.Count; e++) {
						if (isHorizontal && line.Start.Y > circuit.Entities[e].Start.Y ||
							!isHorizontal && line.Start.X > circuit.Entities[e].Start.X) {
							circuit.Entities.Insert(e, line);
							circuitEntityWasFound = true;
							break;
						} else if (!isHorizontal && line.Start.X == circuit.Entities[e].Start.X && line.Start.Y > circuit.Entities[e].Start.Y) {
							circuit.Entities.Insert(e, line);
							circuitEntityWasFound = true;
							break;
						}
					}

					if (!circuitEntityWasFound) {
						circuit.Entities.Add(line);
					}
				} else {
					circuit.Entities.Add(line);
				}
			}

			return circuit;
		}

		/// <summary>
		/// Merges duplicates, joining near-contiguous lines unless the pattern is Stairstep. It
		/// then splits each circuit holding a line into single-entity circuits, because the
		/// ordering and trim steps read only Entities[0]. Each split-off entity is inserted at
		/// index c, pushing the original forward. The loop therefore walks over the new one-entity
		/// circuits before reaching the original, which keeps its last entity.
		/// </summary>
		private void RemoveOverlapsAndPrep(Circuits ninetyCircuits, ZoneState zoneState) {
			this.RemoveDupesAndJoin(ninetyCircuits, zoneState.OutsidePattern != OutsideCutPattern.Stairstep);
			for (int c = 0; c < ninetyCircuits.Count; c++) {
				Circuit circuit = ninetyCircuits[c];
				if (circuit.ContainsEntity(CircuitEntityType.Line)) {
					while (circuit.Entities.Count > 1) {
						Circuit newCircuit = new Circuit(circuit.Tool, circuit.Layer);
						CircuitEntity entity = circuit.Entities[0];
						circuit.Entities.Remove(entity);
						newCircuit.Entities.Add(entity);

						ninetyCircuits.Insert(c, newCircuit);
					}
				}
			}
		}

		/// <summary>
		/// Same pairwise merge as OptimizeNinety, over the extracted circuits, with joining of
		/// lines up to 2 steps apart controlled by joinContiguous.
		/// </summary>
		private void RemoveDupesAndJoin(Circuits ninetyCircuits, bool joinContiguous) {
			Circuit circuit1;
			for (int c = 0; c < ninetyCircuits.Count; c++) {
				circuit1 = ninetyCircuits[c];
				for (int e = 0; e < circuit1.Entities.Count; e++) {
					CircuitEntity firstEntity = circuit1.Entities[e];
					if (firstEntity.EntityType != CircuitEntityType.Line) {
						continue;
					}

					for (int c2 = c; c2 < ninetyCircuits.Count; c2++) {
						Circuit c3 = ninetyCircuits[c2];
						for (int e2 = 0; e2 < c3.Entities.Count; e2++) {
							CircuitEntity secondEntity = c3.Entities[e2];
							if (secondEntity.EntityType == CircuitEntityType.Line && (c != c2 || e < e2)) {
								Line newLine = null;
								if (this.Overlap((Line)firstEntity, (Line)secondEntity, joinContiguous, out newLine)) {
									c3.Entities.Insert(e2, newLine);
									c3.Entities.Remove(secondEntity);
									circuit1.Entities.Remove(firstEntity);
									e--;
									e2 = c3.Entities.Count;
									c2 = ninetyCircuits.Count;
								}
							}
						}
					}
				}
			}

			// Circuits emptied by merging are removed, and c4 is stepped back after each RemoveAt
			// so the circuit shifted into that index is not skipped.
			for (int c4 = 0; c4 < ninetyCircuits.Count; c4++) {
				circuit1 = ninetyCircuits[c4];
				if (circuit1.Entities.Count == 0) {
					ninetyCircuits.RemoveAt(c4);
					c4--;
				}
			}
		}

		/// <summary>
		/// Moves each outside-90 circuit into a new collection, skipping tool path token "F1",
		/// circuits starting with a point entity, and circuits that IsInside reports within another
		/// circuit's bounds. The second loop checks circuits already moved, since they are no
		/// longer in allCircuits. After a move c is stepped back because Remove shifted the next
		/// circuit into index c.
		/// </summary>
		private Circuits FilterNinetyOutsideCircuits(Circuits allCircuits, int layer) {
			Circuits ninetyCircuits = new Circuits();
			for (int c = 0; c < allCircuits.Count; c++) {
				Circuit circuit = allCircuits[c];
				if (!IsNinetyTool(circuit.Tool, layer) || circuit.Tool.PathStartToken == "F1") {
					continue;
				}

				// Do not optimize circuits with holes in them
				if (circuit.Entities.Count > 0 && circuit.Entities[0].EntityType == CircuitEntityType.Point) {
					continue;
				}

				bool inside = false;
				for (int i = 0; i < allCircuits.Count; i++) {
					if (c != i) {
						if (allCircuits[c].IsInside(allCircuits[i].GetBoundsRec())) {
							inside = true;
							break;
						}
					}
				}

				for (int i = 0; i < ninetyCircuits.Count && !inside; i++) {
					inside = circuit.IsInside(ninetyCircuits[i].GetBoundsRec());
				}

				if (!inside) {
					ninetyCircuits.Add(circuit);
					allCircuits.Remove(circuit);
					c--;
				}
			}

			return ninetyCircuits;
		}

		/// <summary>
		/// True only for a CMCBevelTool with one of the four listed 45-degree bevel types; any
		/// other tool gives false.
		/// </summary>
		private bool IsNinetyTool(Tool tool, int layer) {
			CMCBevelTool bevelTool = tool as CMCBevelTool;
			if (bevelTool == null) {
				return false;
			}

			return bevelTool.Bevel == BevelToolType.Bevel45OutsideBox || bevelTool.Bevel == BevelToolType.Bevel45MDFMaterialT
				|| bevelTool.Bevel == BevelToolType.Bevel45BoardMaterialT || bevelTool.Bevel == BevelToolType.Bevel45OutsideBoxCutMDF;
		}

		/// <summary>
		/// Uses exact coordinate equality with no tolerance, so a zero-length line counts as both
		/// horizontal and vertical.
		/// </summary>
		private bool IsHorizontal(CircuitEntity entity) {
			if (entity == null) {
				throw new ArgumentNullException("entity");
			}

			return entity.Start.Y == entity.End.Y;
		}

		/// <summary>
		/// The stairstep steps treat any line failing this test as horizontal.
		/// </summary>
		private bool IsVertical(CircuitEntity entity) {
			if (entity == null) {
				throw new ArgumentNullException("entity");
			}

			return entity.Start.X == entity.End.X;
		}

		/// <summary>
		/// Deletes lines lying on the sheet's outer edges, measured in steps. A right zone ends at
		/// BoardWidth and a left zone starts at 0. Example: with 1000 steps per inch in inch units,
		/// a 20 by 16 sheet in a left zone has edges at X 0 and 20000 and at Y 0 and 16000. Both
		/// ends of a line must be within EdgeTolerance of the same edge.
		/// </summary>
		private void RemoveSharedEdges(Circuits ninetyCircuits, ZoneState zoneState) {
			float uomAdjust = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
			double tolerance = this.boardIni.EdgeTolerance;
			double w = zoneState.SheetSize.Width * this.boardIni.StepsPerInch / uomAdjust;
			double h = zoneState.SheetSize.Height * this.boardIni.StepsPerInch / uomAdjust;
			double zoneRightFirstCell = zoneState.IsRightZone ? this.boardIni.BoardWidth - w : 0;
			double zoneRightLastCell = zoneState.IsRightZone ? this.boardIni.BoardWidth : w;
			// On rail hardware RailMin is added to X in the first-cell test and to Y in the
			// bottom-edge test; the other two tests add only the origin.
			double railAdjust = CMCRec.UsesRails(ControllerGlobals.Spooler.HardwareFlavor) ? this.boardIni.RailMin : 0;

			for (int c = 0; c < ninetyCircuits.Count; c++) {
				Circuit circuit = ninetyCircuits[c];
				for (int e = 0; e < circuit.Entities.Count; e++) {
					CircuitEntity entity = circuit.Entities[e];
					if (entity.EntityType != CircuitEntityType.Line) {
						continue;
					}

					if (Math.Abs(zoneRightFirstCell - (entity.Start.X + railAdjust + this.configs.originX)) <= tolerance
						&& Math.Abs(zoneRightFirstCell - (entity.End.X + railAdjust + this.configs.originX)) <= tolerance) {
						circuit.Entities.Remove(entity);
						// e is stepped back so the entity shifted into the removed slot is still
						// tested.
						e--;
					} else if (Math.Abs(zoneRightLastCell - (entity.Start.X + this.configs.originX)) <= tolerance
						&& Math.Abs(zoneRightLastCell - (entity.End.X + this.configs.originX)) <= tolerance) {
						circuit.Entities.Remove(entity);
						e--;
					} else if (this.configs.originY == 0 && entity.Start.Y + railAdjust <= tolerance
						&& entity.End.Y + railAdjust <= tolerance) {
						circuit.Entities.Remove(entity);
						e--;
					} else if (Math.Abs(h - (entity.Start.Y + this.configs.originY)) <= tolerance
						&& Math.Abs(h - (entity.End.Y + this.configs.originY)) <= tolerance) {
						circuit.Entities.Remove(entity);
						e--;
					}
				}

				// A circuit left empty is removed, and c is stepped back for the same reason as e.
				if (circuit.Entities.Count == 0) {
					ninetyCircuits.Remove(circuit);
					c--;
				}
			}
		}

		/// <summary>
		/// Builds stair-step chains. Verticals are turned to run downward and all other lines to
		/// run left to right. FindStartStep then repeatedly takes the rightmost remaining line as a
		/// chain start. A horizontal start is followed by alternately a vertical and a horizontal
		/// that starts within 1 step of the previous end, each removed from the pool; a vertical
		/// start stays alone. Each chain becomes one new circuit.
		/// </summary>
		private Circuits ProcessStairstepOutsideCircuits(Circuits ninetyCircuits, ZoneState zoneState) {
			// Sheet height in steps, used to spot verticals that start at or above the top edge.
			double h = zoneState.SheetSize.Height * this.boardIni.StepsPerInch / CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
			bool generateClamps = CMCRec.UsesClamps(this.hardwareFlavor);

			foreach (Circuit circuit in ninetyCircuits) {
				CircuitEntity entity = circuit.Entities[0];
				if ((this.IsVertical(entity) && entity.Start.Y < entity.End.Y)
						|| (!this.IsVertical(entity) && entity.Start.X > entity.End.X)) {
					entity.Reverse();
				}
			}

			Circuit circuit1;
			CircuitEntity entity1;
			Circuit newCircuit = null;
			Circuits newCircuits = new Circuits();
			// FindStartStep returns null here only when the pool is empty, so the loop consumes
			// every circuit.
			while (ninetyCircuits.Count > 0) {
				circuit1 = this.FindStartStep(ninetyCircuits);
				if (circuit1 == null) {
					break;
				}

				newCircuit = new Circuit(circuit1.Tool, circuit1.Layer);
				entity1 = circuit1.Entities[0];
				newCircuit.Entities.Add(entity1);
				if (this.IsHorizontal(entity1)) {
					// On clamp hardware a horizontal starting within 1 step of X 0 is reversed and
					// cut alone, without chaining.
					if (generateClamps && entity1.Start.X < 1) {
						newCircuit.Reverse();
					} else {
						bool horizontal = false;
						while (circuit1 != null) {
							circuit1 = this.FindNextStep(ninetyCircuits, entity1.End, horizontal);
							if (circuit1 == null) {
								break;
							}

							entity1 = circuit1.Entities[0];
							newCircuit.Entities.Add(entity1);
							horizontal = !horizontal;
						}
					}
				} else if (generateClamps) {
					// On clamp hardware a lone vertical starting below Y 1 or at or above the
					// sheet top is reversed.
					if (entity1.Start.Y < 1 || entity1.Start.Y >= h) {
						newCircuit.Reverse();
					}
				}

				newCircuits.Add(newCircuit);
			}

			return newCircuits;
		}

		/// <summary>
		/// Returns and removes the first circuit whose line has the requested orientation and
		/// starts within 1 step of point, or returns null. Returning right after Remove stops the
		/// foreach before it can continue over the changed collection.
		/// </summary>
		private Circuit FindNextStep(Circuits ninetyCircuits, PointD point, bool isHorizontal) {
			if (ninetyCircuits.Count == 0) {
				return null;
			}

			foreach (Circuit circuit in ninetyCircuits) {
				CircuitEntity entity = circuit.Entities[0];
				if ((isHorizontal && entity.Start.Y == entity.End.Y)
						|| (!isHorizontal && entity.Start.X == entity.End.X)) {
					if (point.IsEqual(entity.Start, 1)) {
						ninetyCircuits.Remove(circuit);
						return circuit;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Verticals were already turned downward, so their Start is the top end; horizontals run
		/// left to right, so their End is the right end. The chosen circuit is removed from the
		/// list before it is returned.
		/// </summary>
		private Circuit FindStartStep(Circuits ninetyCircuits) {
			if (ninetyCircuits == null) {
				throw new ArgumentNullException("ninetyCircuits");
			}

			if (ninetyCircuits.Count == 0) {
				return null;
			}

			Circuit foundCircuit = ninetyCircuits[0];
			CircuitEntity foundEntity = foundCircuit.Entities[0];
			Circuit comparedCircuit = null;
			CircuitEntity comparedEntity = null;

			// Find the circuit who's entity #0 has the highest X coordinate.
			// If two entities are tied for X coordinate, then find the highest Y coordinate.
			// If the X and Y coordinates are the same, then choose the horizontal line as the starting line.
			for (int c = 1; c < ninetyCircuits.Count; c++) {
				comparedCircuit = ninetyCircuits[c];
				comparedEntity = comparedCircuit.Entities[0];
				PointD foundPoint = (this.IsVertical(foundEntity) ? foundEntity.Start : foundEntity.End);
				PointD comparedPoint = (this.IsVertical(comparedEntity) ? comparedEntity.Start : comparedEntity.End);

				if (comparedPoint.X > foundPoint.X
						|| (comparedPoint.X == foundPoint.X && comparedPoint.Y > foundPoint.Y)
						|| (comparedPoint.X == foundPoint.X && comparedPoint.Y == foundPoint.Y && !this.IsVertical(comparedEntity))) {
					foundCircuit = comparedCircuit;
					foundEntity = comparedEntity;
				}
			}

			if (foundCircuit != null) {
				ninetyCircuits.Remove(foundCircuit);
			}

			return foundCircuit;
		}

		/// <summary>
		/// Serves the Unidirectional and Optimized patterns. Horizontals are turned to run left to
		/// right and verticals bottom to top. All verticals are then ordered before any horizontal,
		/// each time taking the circuit nearest the last end point, starting from (0, 0). Only
		/// Optimized lets NearestCircuit reverse a circuit whose end is closer.
		/// </summary>
		private Circuits ProcessLinearOutsideCircuits(Circuits ninetyCircuits, ZoneState zoneState) {
			Circuit circuit;
			CircuitEntity entity;
			Circuits horizontalCircuits = new Circuits();
			Circuits verticalCircuits = new Circuits();
			Circuits newCircuits = new Circuits();
			for (int c = 0; c < ninetyCircuits.Count; c++) {
				circuit = ninetyCircuits[c];
				entity = circuit.Entities[0];
				if (this.IsHorizontal(entity)) {
					if (entity.Start.X > entity.End.X) {
						circuit.Reverse();
					}

					horizontalCircuits.Add(circuit);
				} else {
					if (entity.Start.Y > entity.End.Y) {
						circuit.Reverse();
					}

					verticalCircuits.Add(circuit);
				}
			}

			PointD point = new PointD(0, 0);
			if (newCircuits.Count > 0) {
				point = newCircuits[newCircuits.Count - 1].Entities[newCircuits[newCircuits.Count - 1].Entities.Count - 1].End;
			}

			while (verticalCircuits.Count > 0) {
				circuit = this.NearestCircuit(point, verticalCircuits, zoneState.OutsidePattern == OutsideCutPattern.Optimized);
				if (circuit == null || circuit.Entities.Count == 0) {
					break;
				}

				point = circuit.Entities[circuit.Entities.Count - 1].End;
				if (newCircuits.Count > 0 && MathUtil.Distance(circuit.Entities[circuit.Entities.Count - 1].Start, point) < 1) {
					CircuitEntity entity2 = circuit.Entities[0];
					Circuit circuit2 = newCircuits[newCircuits.Count - 1];
					circuit.Entities.Remove(entity2);
					circuit2.Entities.Add(entity2);
				} else {
					newCircuits.Add(circuit);
				}

				verticalCircuits.Remove(circuit);
			}

			// Horizontals continue from the end point left by the last vertical.
			while (horizontalCircuits.Count > 0) {
				circuit = this.NearestCircuit(point, horizontalCircuits, zoneState.OutsidePattern == OutsideCutPattern.Optimized);
				if (circuit == null) {
					break;
				}

				point = circuit.Entities[circuit.Entities.Count - 1].End;
				if (newCircuits.Count > 0 && MathUtil.Distance(circuit.Entities[circuit.Entities.Count - 1].Start, point) < 1) {
					CircuitEntity circuitEntity = circuit.Entities[0];
					Circuit c3 = newCircuits[newCircuits.Count - 1];
					circuit.Entities.Remove(circuitEntity);
					c3.Entities.Add(circuitEntity);
				} else {
					newCircuits.Add(circuit);
				}

				horizontalCircuits.Remove(circuit);
			}

			return newCircuits;
		}

		/// <summary>
		/// Adds remnant trim. It finds the vertical endpoint with the highest Y (ties: higher X)
		/// and the non-vertical endpoint with the highest X (ties: higher Y). Both searches start
		/// from (0, 0), so a circuit stays null if nothing beats that origin. On clamp hardware or
		/// with the Stairstep pattern, new trim lines run from those points to the sheet's top or
		/// right edge; otherwise the owning circuit's first entity is stretched to that edge.
		/// </summary>
		private void UpdateOutsideEdges(Circuits ninetyCircuits, ZoneState zoneState) {
			if (zoneState.OutsideTrim == OutsideRemanentTrim.Off) {
				return;
			}

			PointD maxYPoint = new PointD(0, 0), maxXPoint = new PointD(0, 0);
			Circuit maxYCircuit = null, maxXCircuit = null;
			// Full mode skipped RemoveOverlapsAndPrep earlier, so lines are merged and split here
			// before Entities[0] is relied on.
			if (zoneState.OutsideMode == OutsideCutMode.Full) {
				this.RemoveOverlapsAndPrep(ninetyCircuits, zoneState);
			}

			foreach (Circuit circuit in ninetyCircuits) {
				foreach (CircuitEntity entity in circuit.Entities) {
					if (this.IsVertical(entity)) {
						if (entity.Start.Y > maxYPoint.Y || (entity.Start.Y == maxYPoint.Y && entity.Start.X > maxYPoint.X)) {
							maxYPoint = entity.Start;
							maxYCircuit = circuit;
						}

						if (entity.End.Y > maxYPoint.Y || (entity.End.Y == maxYPoint.Y && entity.End.X > maxYPoint.X)) {
							maxYPoint = entity.End;
							maxYCircuit = circuit;
						}
					} else {
						if (entity.Start.X > maxXPoint.X || (entity.Start.X == maxXPoint.X && entity.Start.Y > maxXPoint.Y)) {
							maxXPoint = entity.Start;
							maxXCircuit = circuit;
						}

						if (entity.End.X > maxXPoint.X || (entity.End.X == maxXPoint.X && entity.End.Y > maxXPoint.Y)) {
							maxXPoint = entity.End;
							maxXCircuit = circuit;
						}
					}
				}
			}

			// Converts sheet units to steps. Example: at 1000 steps per inch in inch units, a
			// 20-wide sheet puts the right edge at X 20000.
			double ppi = this.boardIni.StepsPerInch / CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
			// When one point is both maxima, only one trim direction is used, chosen by
			// GetTrimPattern from the layout's bounding size.
			if (maxYPoint.X == maxXPoint.X && maxYPoint.Y == maxXPoint.Y) {
				// This circuit is both the x-most and y-most.
				OutsideRemanentTrim trimPattern = this.GetTrimPattern(zoneState, ninetyCircuits.GetBoundsRec().Size);
				if (CMCRec.UsesClamps(this.hardwareFlavor) || zoneState.OutsidePattern == OutsideCutPattern.Stairstep) {
					Line trimLine = null;
					Circuit trimCircuit = null;
					switch (trimPattern) {
						case OutsideRemanentTrim.Horizontal:
							// The trim runs from the max-X point to the sheet's right edge at the
							// same Y; SetAngles is called once both ends are set.
							trimLine = new Line(new PointD(zoneState.SheetSize.Width * ppi, maxXPoint.Y));
							trimLine.Start = maxXPoint;
							break;
						case OutsideRemanentTrim.Vertical:
							trimLine = new Line(new PointD(maxYPoint.X, zoneState.SheetSize.Height * ppi));
							trimLine.Start = maxYPoint;
							break;
					}

					trimLine.SetAngles();
					trimCircuit = new Circuit(new CMCBevelTool(BevelToolType.Bevel45OutsideBoxCutMDF), maxYCircuit.Layer);
					trimCircuit.Entities.Add(trimLine);
					ninetyCircuits.Add(trimCircuit);
				} else {
					CircuitEntity entity = null;
					switch (trimPattern) {
						case OutsideRemanentTrim.Horizontal:
							entity = maxXCircuit.Entities[0];
							// Whichever end lies further right is moved out to the sheet edge, so
							// the line keeps its direction.
							if (entity.End.X > entity.Start.X) {
								entity.End = new PointD(zoneState.SheetSize.Width * ppi, entity.End.Y);
							} else {
								entity.Start = new PointD(zoneState.SheetSize.Width * ppi, entity.Start.Y);
							}
							break;
						case OutsideRemanentTrim.Vertical:
							entity = maxYCircuit.Entities[0];
							if (entity.End.Y > entity.Start.Y) {
								entity.End = new PointD(entity.End.X, zoneState.SheetSize.Height * ppi);
							} else {
								entity.Start = new PointD(entity.Start.X, zoneState.SheetSize.Height * ppi);
							}
							break;
					}
				}
			} else {
				if (CMCRec.UsesClamps(this.hardwareFlavor) || zoneState.OutsidePattern == OutsideCutPattern.Stairstep) {
					Line trimLine = null;
					Circuit trimCircuit = null;
					// Auto adds both trims, while an explicit setting adds one; the layer is taken
					// from whichever maximum circuit was found.
					if (zoneState.OutsideTrim == OutsideRemanentTrim.Horizontal || zoneState.OutsideTrim == OutsideRemanentTrim.Auto) {
						trimLine = new Line(new PointD(zoneState.SheetSize.Width * ppi, maxXPoint.Y));
						trimLine.Start = maxXPoint;
						trimLine.SetAngles();
						trimCircuit = new Circuit(new CMCBevelTool(BevelToolType.Bevel45OutsideBoxCutMDF), (maxYCircuit ?? maxXCircuit).Layer);
						trimCircuit.Entities.Add(trimLine);
						ninetyCircuits.Add(trimCircuit);
					}

					if (zoneState.OutsideTrim == OutsideRemanentTrim.Vertical || zoneState.OutsideTrim == OutsideRemanentTrim.Auto) {
						trimLine = new Line(new PointD(maxYPoint.X, zoneState.SheetSize.Height * ppi));
						trimLine.Start = maxYPoint;
						trimLine.SetAngles();
						trimCircuit = new Circuit(new CMCBevelTool(BevelToolType.Bevel45OutsideBoxCutMDF), (maxYCircuit ?? maxXCircuit).Layer);
						trimCircuit.Entities.Add(trimLine);
						ninetyCircuits.Add(trimCircuit);
					}
				} else {
					// Each found circuit's first entity is stretched to its sheet edge; a circuit
					// that was not found is skipped.
					CircuitEntity entity;
					if (maxYCircuit != null) {
						entity = maxYCircuit.Entities[0];
						if (entity.End.Y > entity.Start.Y) {
							entity.End = new PointD(entity.End.X, zoneState.SheetSize.Height * ppi);
						} else {
							entity.Start = new PointD(entity.Start.X, zoneState.SheetSize.Height * ppi);
						}
					}

					if (maxXCircuit != null) {
						entity = maxXCircuit.Entities[0];
						if (entity.End.X > entity.Start.X) {
							entity.End = new PointD(zoneState.SheetSize.Width * ppi, entity.End.Y);
						} else {
							entity.Start = new PointD(zoneState.SheetSize.Width * ppi, entity.Start.Y);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the explicit setting unless it is Auto. For Auto, area2 appears on both sides,
		/// so the test reduces to area1 (pattern width times the strip above it) against area3 (the
		/// strip to its right times pattern height). Example: a 20 by 16 sheet and a 10 by 12
		/// pattern in the same units give area1 = 40 and area3 = 120, so the result is Vertical.
		/// </summary>
		protected OutsideRemanentTrim GetTrimPattern(ZoneState state, SizeF patternBounds) {
			if (state.OutsideTrim != OutsideRemanentTrim.Auto) {
				return state.OutsideTrim;
			}

			double ppi = this.boardIni.StepsPerInch / CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

			// Vertical Area
			// +-------+
			// | #     |
			// | ##    |
			// | ####  |
			// | ###   |
			// | #     |
			// +-------+
			double height = state.SheetSize.Height * ppi;
			double width = state.SheetSize.Width * ppi;
			double area1 = patternBounds.Width * (height - patternBounds.Height);
			double area2 = (width - patternBounds.Width) * (height - patternBounds.Height);
			double area3 = (width - patternBounds.Width) * patternBounds.Height;

			// Horizontal Area
			// +---------+
			// |   ####  |
			// |         |
			// |   #     |
			// |   ##    |
			// |   ####  |
			// |   ###   |
			// |   #     |
			// +---------+
			if (area1 + area2 > area2 + area3) {
				return OutsideRemanentTrim.Horizontal;
			} else {
				return OutsideRemanentTrim.Vertical;
			}
		}

		/// <summary>
		/// Greedy nearest pick. For each circuit it compares currentPoint with the first start and,
		/// when allowReverse is set and the circuit is open, with the last end. The smallest
		/// distance seen so far wins, and a circuit whose end wins is reversed on the spot. Returns
		/// null for an empty list or when nothing lies within 10000000.
		/// </summary>
		protected Circuit NearestCircuit(PointD currentPoint, Circuits circuits, bool allowReverse) {
			double distance = 10000000;
			Circuit foundCircuit = null;
			for (int c = 0; c < circuits.Count; c++) {
				Circuit circuit = circuits[c];
				if (MathUtil.Distance(circuit.Entities[0].Start, currentPoint) < distance) {
					foundCircuit = circuit;
					distance = MathUtil.Distance(circuit.Entities[0].Start, currentPoint);
				}

				if (allowReverse && circuit.Entities[0].Start != circuit.Entities[circuit.Entities.Count - 1].End
					&& MathUtil.Distance(circuit.Entities[circuit.Entities.Count - 1].End, currentPoint) < distance) {
					foundCircuit = circuit;
					distance = MathUtil.Distance(circuit.Entities[circuit.Entities.Count - 1].End, currentPoint);
					circuit.Reverse();
				}
			}

			return foundCircuit;
		}

		/// <summary>
		/// Decides whether two lines are collinear and overlapping and, if so, builds their union.
		/// a and b are the rounded -dy and dx, and equal cross products mean the lines are
		/// parallel. c divided by b, or by a for verticals, gives the offset (Y for horizontals, X
		/// for verticals), which must agree within 0.02 inch in steps.
		/// </summary>
		protected bool Overlap(Line line1, Line line2, bool joinContiguous, out Line newLine) {
			double tolerance = 0.02 * this.boardIni.StepsPerInch;
			newLine = null;
			double a1 = Math.Round(line1.Start.Y - line1.End.Y, 1);
			double b1 = Math.Round(line1.End.X - line1.Start.X, 1);
			double a2 = Math.Round(line2.Start.Y - line2.End.Y, 1);
			double b2 = Math.Round(line2.End.X - line2.Start.X, 1);
			if (b2 * a1 != a2 * b1) {
				return false;
			}//Lines are not on a colinear

			double c1 = Math.Round(a1 * line1.Start.X + b1 * line1.Start.Y, 1);
			double c2 = Math.Round(a2 * line2.Start.X + b2 * line2.Start.Y, 1);
			if (b1 != 0) {
				if (Math.Abs(c1 / b1 - c2 / b2) > tolerance) {
					return false;
				}
			} else {
				if (Math.Abs(c1 / a1 - c2 / a2) > tolerance) {
					return false;
				}
			}

			// Line1 is mapped to the parameter range 0 to its length. Line2's ends are projected
			// onto that axis by scaling their X offset (Y for verticals) by line1's length over
			// its direction component.
			const double l1p0 = 0;
			double l1p1 = MathUtil.Hypot(a1, b1);
			double l2p0;
			if (b1 != 0) {
				l2p0 = (line2.Start.X - line1.Start.X) * Math.Sqrt(a1 * a1 + b1 * b1) / b1;
			} else {
				l2p0 = (line2.Start.Y - line1.Start.Y) * Math.Sqrt(a1 * a1 + b1 * b1) / (-a1);
			}

			double l2p1;
			if (b1 != 0) {
				l2p1 = (line2.End.X - line1.Start.X) * Math.Sqrt(a1 * a1 + b1 * b1) / b1;
			} else {
				l2p1 = (line2.End.Y - line1.Start.Y) * Math.Sqrt(a1 * a1 + b1 * b1) / (-a1);
			}

			// With joinContiguous, line2 may lie up to 2 steps beyond either end of line1 and
			// still be joined; without it, lines that only touch end to end are rejected by the >=
			// and <= tests.
			double cozyMargin = joinContiguous ? 2f : 0f;
			if (l2p0 >= l1p1 + cozyMargin && l2p1 >= l1p1 + cozyMargin) {
				return false;
			}

			if (l2p0 <= l1p0 - cozyMargin && l2p1 <= l1p0 - cozyMargin) {
				return false;
			}

			// The union spans the extreme parameters. Example: (0,0)-(10,0) and (8,0)-(15,0) give
			// line1 0..10 and line2 8..15, so the result runs from (0,0) to (15,0).
			double newSP = Math.Min(l1p0, Math.Min(l2p0, Math.Min(l1p1, l2p1)));
			double newEP = Math.Max(l1p0, Math.Max(l2p0, Math.Max(l1p1, l2p1)));
			// Copies line2 so its other properties carry over; when endpoints tie, the later
			// assignments win.
			newLine = new Line(line2);
			if (newSP == l1p0) {
				newLine.Start = line1.Start;
			}

			if (newSP == l2p0) {
				newLine.Start = line2.Start;
			}

			if (newSP == l1p1) {
				newLine.Start = line1.End;
			}

			if (newSP == l2p1) {
				newLine.Start = line2.End;
			}

			if (newEP == l1p0) {
				newLine.End = line1.Start;
			}

			if (newEP == l2p0) {
				newLine.End = line2.Start;
			}

			if (newEP == l1p1) {
				newLine.End = line1.End;
			}

			if (newEP == l2p1) {
				newLine.End = line2.End;
			}

			newLine.SetAngles();
			return true;
		}
	}
}
