/*
 * Implements trace-editor commands that rebuild circuit geometry: joining open fragments into
 * chains, closing a circuit, exploding, breaking at intersections, converting arcs, tangifying,
 * mirroring and centering. It also provides grouped undo/redo, rectangle zoom, moves and arrowhead
 * drawing. Commands that replace the element list first set temporary circuits aside and append
 * them again at the end. Undo entries written by one command share a Guid group ID, so
 * ProcessUndoItem reverses the whole group in one call and pushes the inverse entries onto the
 * other stack. After an edit, most commands refresh tangent states or visible objects, raise
 * change events and invalidate the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Torriro.Common.Core;
using Torriro.Common.Business;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
    public partial class TraceViewer : DesignEditor
    {
        #region arrow drawing members

        /// <summary>
        /// Builds a four-point dart in screen pixels around the world location. The tip is 8 px
        /// along the angle, the two barbs are 10 px out at ±120°, and a notch sits 2 px behind the
        /// centre. Y is subtracted because screen Y grows downward while the angle turns
        /// counterclockwise. Example at screen (100,100) with angle 0: tip (108,100), barbs
        /// (95,91.34) and (95,108.66), notch (98,100).
        /// </summary>
        private PointF[] GetArrowPoints(PointD location, double angle)
        {
            PointF p = WorldToScreen(location);
            var points = new PointF[4];
            points[0].X = Framework.ToFloat(p.X + 8.0 * Math.Cos(angle));
            points[0].Y = Framework.ToFloat(p.Y - 8.0 * Math.Sin(angle));
            points[1].X = Framework.ToFloat(p.X + 10.0 * Math.Cos(angle + Math.PI*2/3));
            points[1].Y = Framework.ToFloat(p.Y - 10.0 * Math.Sin(angle + Math.PI*2/3));
            points[2].X = Framework.ToFloat(p.X - 2.0 * Math.Cos(angle));
            points[2].Y = Framework.ToFloat(p.Y + 2.0 * Math.Sin(angle));
            points[3].X = Framework.ToFloat(p.X + 10.0 * Math.Cos(angle - Math.PI*2/3));
            points[3].Y = Framework.ToFloat(p.Y - 10.0 * Math.Sin(angle - Math.PI*2/3));
            return points;
        }

        /// <summary>
        /// Fills the polygon from GetArrowPoints; the brush is disposed when the using block ends.
        /// </summary>
        private void DrawArrow(Graphics g, PointF[] points, Color color)
        {
            using (var solidBrush = new SolidBrush(color))
            {
                g.FillPolygon(solidBrush, points, FillMode.Winding);
            }
        }
            
        #endregion

        #region trace commands
        /// <summary>
        /// Closes a circuit from its existing segments.
        /// </summary>
        private bool CloseCircuit(Circuit circuit)
        {
            // A single entity cannot be joined to itself, so the circuit is left untouched and
            // false is returned.
            if (circuit.Entities.Count < 2)
                return false;

            // Orders the entities with a 0.05-inch tolerance scaled to the current unit; the code
            // then treats Entities[0] and the last entity as the two ends to connect.
            TraceIntersect.OrderEntities(circuit, 0.05 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
            circuit.SetClockwise();

            CircuitEntity first = circuit.Entities[0];
            CircuitEntity last = circuit.Entities[circuit.Entities.Count - 1];
            // Two lines cannot enclose an area, so this returns false; the ordering and
            // orientation applied above are kept.
            if (circuit.Entities.Count == 2 && circuit.Entities[0].EntityType == CircuitEntityType.Line && circuit.Entities[1].EntityType == CircuitEntityType.Line)
            {
                return false;
            }
            // When JoinEntities reports failure, the circuit is left open and false is returned.
            if (!TraceIntersect.JoinEntities(first, last))
                return false;

            // combine collinear lines
            if (first.EntityType == CircuitEntityType.Line && last.EntityType == CircuitEntityType.Line && Math.Abs(first.StartAngle - last.StartAngle) < 0.0000001)
            {
                circuit.Entities.Remove(last);
                if (first.Start == last.End)
                    first.Start = last.Start;
                else
                    first.End = last.End;
            }

            var firstArc = first as Arc;
            var lastArc = last as Arc;
            // Two arcs count as one circle when their centres agree within 1e-4 and their radii
            // within 1e-5. If their sweeps add up to within 0.01 rad of 2π, both are replaced by
            // an Ellipse with equal radii. Example: sweeps 1.5π and 0.499π leave 0.00314, so a
            // circle is made. Otherwise first absorbs last by taking over its Start.
            if (firstArc != null && lastArc != null && Math.Abs(firstArc.Center.X - lastArc.Center.X) < 0.0001 && Math.Abs(firstArc.Center.Y - lastArc.Center.Y) < 0.0001 && Math.Abs(firstArc.Radius - lastArc.Radius) < 0.00001)
            {
                if (2 * Math.PI - Math.Abs(firstArc.Sweep + lastArc.Sweep) < 0.01)
                {
                    circuit.Entities.Remove(firstArc);
                    circuit.Entities.Remove(lastArc);
                    circuit.Entities.Add(new Ellipse(firstArc.Center, firstArc.Radius, firstArc.Radius));
                }
                else
                {
                    circuit.Entities.Remove(lastArc);
                    firstArc.Start = lastArc.Start;
                    // Finish is called after Start changes so the arc's derived values are
                    // recomputed from the new endpoint.
                    firstArc.Finish();
                }
            }

            // Orients the circuit with SetClockwise and then reverses it. AutoJoinSegments applies
            // the same two steps to the closed circuits it builds.
            circuit.SetClockwise();
            circuit.Reverse();
            return true;
        }

        public void ArcsToSplines()
        {
            // The snapshot is taken before conversion, so undo restores the original arcs.
            this.AddUndoForElements(circuitControl.Elements, TraceUndoType.ElementChange);
            this.circuitControl.ConvertArcsToSplines();
            Invalidate();
            OnObjectChanged();
            OnSelectionChanged();
        }

        public void BreakAllIntersections()
        {
            // useTemporary is false, so temporary circuits take no part in the breaking;
            // BreakCircuits writes its own grouped undo entries.
            this.BreakCircuits(this.circuitControl.Elements, false);
            this.circuitControl.ClearSelected();
            this.OnObjectAdded();
            this.OnSelectionChanged();
            // The element list has been rebuilt, so the cached visible objects are recomputed
            // before the repaint.
            this.visibleObjects = FindVisibleObjects();
            Invalidate();
        }

        public void TangifyAll()
        {
            AddUndoForElements(circuitControl.Elements, TraceUndoType.ElementChange);
            // tangifyThreshold is the same tolerance that AutoJoinSegments passes to
            // OptimizeStartPoint; tangent flags are refreshed afterwards.
            circuitControl.TangifyAll(this.tangifyThreshold);
            UpdateTangentStates(circuitControl.Elements);
            Invalidate();
            OnObjectChanged();
            OnSelectionChanged();
        }

        public void AutoJoinSegments(bool addUndo)
        {
            // One group ID ties the selection, delete and add entries together, so a single Undo
            // reverts the whole join.
            Guid groupID = Guid.NewGuid();
            TraceElements oldElements = null;
            if (addUndo)
            {
                AddSelectionUndo(groupID);
                oldElements = new TraceElements();
                // Clones are needed because JoinFragments reverses and regroups the very entity
                // objects held by the current circuits. The clones keep the pre-join geometry for
                // the delete entries.
                foreach (var element in this.circuitControl.Elements)
                {
                    if (!element.Temporary)
                    {
                        oldElements.Add(element.Clone());
                    }
                }
            }

            // Temporary circuits are collected before the list is cleared. JoinFragments skips
            // them, so they are appended again at the end.
            var temporaryCircuits = this.circuitControl.GetTemporaryCircuits();
            var newElements = JoinFragments(this.circuitControl.Elements);
            this.circuitControl.Elements.Clear();
            this.circuitControl.Elements.AddRange(newElements);
            // Renumbers the rebuilt list; ProcessUndoItem finds changed elements by their Index.
            this.circuitControl.Elements.ReIndex();

            foreach (var element in this.circuitControl.Elements)
            {
                if(element.Temporary)
                    continue;

                TraceIntersect.OrderEntities(((TraceCircuit)element).Circuit, 0.05 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
                // The gap between the first and last entity, multiplied by designScale, must be
                // below 1.0 for the ends to be joined. Example: designScale 50 and a gap of 0.01
                // give 0.5, so the ends are joined.
                if (TraceIntersect.GetMinDistance(((TraceCircuit)element).Circuit.Entities[0], ((TraceCircuit)element).Circuit.Entities[((TraceCircuit)element).Circuit.Entities.Count - 1]) * designScale < 1.0)
                    TraceIntersect.JoinEntities(((TraceCircuit)element).Circuit.Entities[0], ((TraceCircuit)element).Circuit.Entities[((TraceCircuit)element).Circuit.Entities.Count - 1]);

                // Closed circuits get the orientation CloseCircuit uses, and then their start
                // point is moved using the tangify threshold.
                if (((TraceCircuit)element).Circuit.Closed)
                {
                    ((TraceCircuit)element).Circuit.SetClockwise();
                    ((TraceCircuit)element).Circuit.Reverse();
                    ((TraceCircuit)element).Circuit.OptimizeStartPoint(tangifyThreshold);
                }
            }
            this.circuitControl.ClearSelected();

            this.visibleObjects = FindVisibleObjects();

            foreach (TraceCircuit circuit in temporaryCircuits)
            {
                this.circuitControl.Elements.Add(circuit);
            }
            UpdateTangentStates(this.circuitControl.Elements);

            // Pushed in the order selection, deletes, adds. Because the stack is LIFO, Undo first
            // removes the joined circuits, then reinserts the cloned originals, then restores the
            // selection.
            if (addUndo)
            {
                AddUndoForElements(oldElements, TraceUndoType.ElementDelete, groupID);
                AddUndoForElements(newElements, TraceUndoType.ElementAdd, groupID);
            }
            OnObjectChanged();
            OnSelectionChanged();
            Invalidate();
        }
        /// <summary>
        /// Closed circuits pass through unchanged. Open circuits are broken into loose entities,
        /// with parallel lists holding each entity's source tool and cut order. The entities are
        /// then walked end to end into new circuits. The first pass starts at nodes touched by one
        /// entity, so open chains are walked from an end. The second pass picks up unused entities,
        /// which can only lie on loops or on chains already cut short.
        /// </summary>
        private TraceElements JoinFragments(TraceElements fragments)
        {
            var elements = new TraceElements();
            var entities = new List<CircuitEntity>();
            var tools = new List<Tool>();
            var cutOrders = new List<int>();

            foreach (var element in fragments)
            {
                if (element.Temporary)
                {
                    continue;
                }
                
                if (!((TraceCircuit)element).Circuit.Closed)
                {
                    foreach (var entity in ((TraceCircuit)element).Circuit.Entities)
                    {
                        entities.Add(entity);
                        tools.Add(((TraceCircuit)element).Circuit.Tool);
                        cutOrders.Add(((TraceCircuit)element).CutOrder);
                    }
                    continue;
                } 
                elements.Add(element);
            }
            
            // Sized from the count before duplicates are removed; it only has to cover the smaller
            // list that remains.
            var entitiesUsed = new bool[entities.Count];
            // Snapshots taken before deduplication let tools and cutOrders be realigned. Each
            // surviving entity is looked up in allEntities, and its original index gives back its
            // tool and cut order.
            var allEntities = new List<CircuitEntity>(entities);
            var allTools = new List<Tool>(tools);
            var allCutOrders = new List<int>(cutOrders);
            DeleteDuplicateEntities(entities);
            tools.Clear();
            cutOrders.Clear();
            foreach (var entity in entities)
            {
                var k = allEntities.IndexOf(entity);
                tools.Add(allTools[k]);
                cutOrders.Add(allCutOrders[k]);
            }
            var points = GetEntityPoints(entities);
            // This is the same 0.0001-inch node tolerance that GetEntityPoints uses to merge
            // endpoints.
            var tolerance = 0.0001 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            // First handle ends 
            for (var p = 0; p < points.Count; p++)
            {
                var point = points[p];
                // Only a node with a single entity is a chain end; shared nodes are reached during
                // the walk.
                if (point.Entities.Count != 1)
                {
                    continue;
                }
                var entity = point.Entities[0];
                var index = entities.IndexOf(entity);
                
                if(entitiesUsed[index])
                    continue;
                
                // A new circuit starts with a no-bevel tool and cut order 0. The first walked
                // entity whose source tool has a bevel supplies both values, and later ones do not
                // override them.
                var circuit = new TraceCircuit(this, new Circuit(CMCTool.ToolFromBevelType(BevelType.None), 0));
                elements.AddElement(circuit);
                entitiesUsed[index] = true;
                while (true)
                {
                    // Each entity is reversed when needed so that it starts at the node the walk
                    // arrived from. This keeps the circuit's entities head to tail.
                    if (!entity.Start.IsEqual(point.Location, tolerance))
                    {
                        entity.Reverse();
                    }
                    
                    circuit.Circuit.Entities.Add(entity);
                    if (CMCTool.BevelTypeFromTool(circuit.Circuit.Tool) == BevelType.None && CMCTool.BevelTypeFromTool(tools[index]) != BevelType.None)
                    {
                        circuit.Circuit.Tool = tools[index];
                        circuit.CutOrder = cutOrders[index];
                    }
                    // Continues from the node at the entity's end. A missing node or a node with
                    // one entity ends the chain.
                    point = points.FindByLocation(entity.End);
                    if (point == null || point.Entities.Count == 1)
                    {
                        break;
                    }
                    // Nodes hold at most two entities after GetEntityPoints, so this picks the
                    // other one. Example: arriving at a node shared by A and B through A continues
                    // with B.
                    entity = entity == point.Entities[0] ? point.Entities[1] : point.Entities[0];
                    index = entities.IndexOf(entity);
                    // Reaching an entity already used ends the walk, which keeps any entity from
                    // being placed in two circuits.
                    if (entitiesUsed[index])
                        break;
                    entitiesUsed[index] = true;
                }
            }

            // then handle the rest
            for (var p = 0; p < points.Count; p++)
            {
                var point = points[p];
                var entity = point.Entities[0];
                var index = entities.IndexOf(entity);
                if (entitiesUsed[index])
                    continue;
                var circuit = new TraceCircuit(this, new Circuit(CMCTool.ToolFromBevelType(BevelType.None), 0));
                elements.AddElement(circuit);
                entitiesUsed[index] = true;
                while (true)
                {
                    if (!entity.Start.IsEqual(point.Location, tolerance))
                    {
                        entity.Reverse();
                    }
                    
                    circuit.Circuit.Entities.Add(entity);
                    if (CMCTool.BevelTypeFromTool(circuit.Circuit.Tool) == BevelType.None && CMCTool.BevelTypeFromTool(tools[index]) != BevelType.None)
                    {
                        circuit.Circuit.Tool = tools[index];
                        circuit.CutOrder = cutOrders[index];
                    }
                    point = points.FindByLocation(entity.End);
                    if (point == null)
                    {
                        break;
                    }
                    entity = entity == point.Entities[0] ? point.Entities[1] : point.Entities[0];
                    index = entities.IndexOf(entity);
                    if (entitiesUsed[index])
                        break;
                    entitiesUsed[index] = true;
                }

                // SetDirection computes entity directions; a circuit whose first entity runs
                // counterclockwise is reversed.
                circuit.Circuit.SetDirection();
                if (circuit.Circuit.Entities[0].Direction == CircuitEntityDirection.Counterclockwise)
                {
                    circuit.Circuit.Reverse();
                }
            }
            return elements;
        }

        /// <summary>
        /// Compares every pair with a 0.001-inch tolerance, ten times the node tolerance. On a
        /// match the earlier entry (index j) is removed, so the later occurrence survives. i is
        /// decremented to keep pointing at it after the shift.
        /// </summary>
        private void DeleteDuplicateEntities(List<CircuitEntity> entities)
        {
            var tolerance = 0.001 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;

            for (var i = entities.Count-1; i > 0; i--)
            {
                for (var j = i-1; j >= 0; j--)
                {
                    if (EntitiesEqual(entities[i], entities[j], tolerance))
                    {
                        entities.RemoveAt(j);
                        j--;
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// This assumes that the entites contain atleast two points.
        /// </summary>
        private bool EntitiesEqual(CircuitEntity entity1, CircuitEntity entity2, double tolerance)
        {
            // Entities of different types are never equal. Types other than Arc and Spline are
            // equal on matching endpoints alone.
            if (entity1.EntityType != entity2.EntityType)
            {
                return false;
            }
            // Endpoints must match in the same order or swapped. Example: a line from (0,0) to
            // (1,0) equals one from (1,0) to (0,0).
            if (entity1.Start.IsEqual(entity2.Start, tolerance))
            {
                if (!entity1.End.IsEqual(entity2.End, tolerance))
                {
                    return false;
                }
            }
            else if (entity1.Start.IsEqual(entity2.End, tolerance))
            {
                if (!entity1.End.IsEqual(entity2.Start, tolerance))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            switch (entity1.EntityType)
            {
                case CircuitEntityType.Arc:
                    // A swapped arc must run in the opposite direction, and an unswapped arc in
                    // the same one. An arc and its reverse traversal therefore match, but two arcs
                    // bowing opposite ways between the same points do not.
                    if (!entity1.Start.IsEqual(entity2.Start, tolerance) && entity1.Direction == entity2.Direction)
                    {
                        return false;
                    }
                    if (entity1.Start.IsEqual(entity2.Start, tolerance) && entity1.Direction != entity2.Direction)
                    {
                        return false;
                    }
                    var arc1 = entity1 as Arc;
                    var arc2 = entity2 as Arc;
                    // Radius is compared with a fixed 1e-5, not scaled to the unit; the centre
                    // uses the scaled tolerance.
                    if (Math.Abs(arc1.Radius - arc2.Radius) > 0.00001)
                    {
                        return false;
                    }
                    if (!arc1.Center.IsEqual(arc2.Center, tolerance))
                    {
                        return false;
                    }
                    break;
                case CircuitEntityType.Spline:
                    if (entity1.Points.Length != entity2.Points.Length)
                    {
                        return false;
                    }
                    // Splines must have the same point count. The first Length-1 points are
                    // compared in order, or, when the endpoints are swapped, Points[i] is compared
                    // with the other's Points[Length-i-2].
                    if (entity1.Start.IsEqual(entity2.Start, tolerance))
                    {
                        for (var i = 0; i < entity1.Points.Length - 1; i++)
                        {
                            if (!entity1.Points[i].IsEqual(entity2.Points[i], tolerance))
                            {
                                return false;
                            } 
                        }
                    }
                    else
                    {
                        for (var i = 0; i < entity1.Points.Length - 1; i++)
                        {
                            if (!entity1.Points[i].IsEqual(entity2.Points[entity1.Points.Length - i - 2], tolerance))
                            {
                                return false;  
                            }
                        }
                    }
                    break;
            }
            return true;
        }

       private TraceEntityPoints GetEntityPoints(List<CircuitEntity> entities)
       {
           // Adds one node per endpoint and sorts the nodes with TraceEntityPointComparer before
           // merging.
           var points = new TraceEntityPoints();  
           foreach (var entity in entities)
           {
               points.Add(new TraceEntityPoint(entity.Start, entity, null));
               points.Add(new TraceEntityPoint(entity.End, entity, null));
           }
           points.Sort(new TraceEntityPointComparer());

           var tolerance = 0.0001 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
           // Each later node that matches an earlier one within 0.0001 inch hands over its
           // entities and is removed. Scanning from the end keeps the removals from shifting the
           // indices still to be visited.
           for (var i = points.Count-1; i > 0; i--)
           {
               for (var j = i-1; j >= 0; j--)
               {
                   if (points[i].Location.IsEqual(points[j].Location, tolerance))
                   {
                       points[j].Entities.AddRange(points[i].Entities);
                       points.RemoveAt(i);
                       break;
                   }
               }
           }

           for (var i = 0; i < points.Count; i++)
           {
               // A node with more than two entities is split so that each entity after the first
               // gets its own node at the same spot. Example: three lines meeting at a T give
               // three one-entity nodes, so each line becomes a chain end there and no chain runs
               // through the junction.
               if (points[i].Entities.Count > 2)
               {
                   for (var j = points[i].Entities.Count -1; j > 0; j--)
                   {
                       points.Add(new TraceEntityPoint(points[i].Location, points[i].Entities[j], null));
                       points[i].Entities.RemoveAt(j);
                   }
               }
           }

           return points; 
       }

        public void ExplodeAll()
        {
            var groupID = Guid.NewGuid();
            // The selection snapshot is pushed first, so in the LIFO stack it is undone last.
            AddSelectionUndo(groupID);

            for (int i = circuitControl.Elements.Count - 1; i >= 0; i--)
            {
                // Delete entries are pushed in reverse order only for non-temporary elements.
                // Clearing the redo stack afterwards drops any redo history that this new action
                // replaces.
                if (!circuitControl.Elements[i].Temporary)
                    this.undoStack.Push(new TraceUndoElement(circuitControl.Elements[i], TraceUndoType.ElementDelete, groupID));
            }
            this.redoStack.Clear();
            
            // Temporary circuits are fetched before circuitControl.Clear removes them, so they can
            // be added back after the exploded pieces.
            var temporaryCircuits = this.GetTemporaryCircuits();
            var circuits = new Torriro.Common.Project.DesignEngine.Circuits();
            foreach (var element in circuitControl.Elements)
            {
                if (element.Temporary)
                    continue;
                // Every piece produced by Explode receives a no-bevel tool, so any bevel tool the
                // source circuit had is not passed on.
                circuits.AddRange(((TraceCircuit)element).Circuit.Explode(CMCTool.ToolFromBevelType(BevelType.None)));
            }
            this.circuitControl.Clear();

            foreach (var circuit in circuits)
            {
                var newCircuitElement = new TraceCircuit(this, circuit);
                circuitControl.AddElement(newCircuitElement);
                undoStack.Push(new TraceUndoElement(newCircuitElement, TraceUndoType.ElementAdd, groupID));
            }

            foreach (var circuit in temporaryCircuits)
            {
                circuitControl.AddElement(circuit);
            }

            Invalidate();
            OnObjectAdded();
            OnSelectionChanged();
            this.visibleObjects = FindVisibleObjects();
        }

        public void MirrorAll(bool addUndo)
        {
            if (addUndo)
            {
                this.AddUndoForElements(this.circuitControl.Elements, TraceUndoType.ElementChange);
            }
            // Passes the design width to Mirror; the change undo entry is taken first, so undo
            // restores the unmirrored geometry.
            this.circuitControl.Mirror(this.designSize.Width);
            Invalidate();
            OnObjectChanged();
        }

        public void CenterAll(LayerDimension dimension, bool addUndo)
        {
            if (addUndo)
            {
                AddUndoForElements(circuitControl.Elements, TraceUndoType.ElementChange);
            }
            // Centring uses the design size along the chosen dimension; as in MirrorAll, the undo
            // entry is optional.
            circuitControl.CenterAll(dimension, designSize);
            Invalidate();
            OnObjectChanged();
        }

        public void ScaleLayers(float scaleX, float scaleY)
        {
            // Records no undo entry, raises no event and does not invalidate, unlike MirrorAll and
            // CenterAll.
            circuitControl.Scale(scaleX, scaleY);
        }

        private void BreakCircuits(TraceElements elements, bool useTemporary)
        {
            var groupID = Guid.NewGuid();
            AddSelectionUndo(groupID);

            // Only non-temporary elements get delete undo entries. Temporary ones are only moved
            // to the end below, so there is nothing to restore for them.
            for (var i = elements.Count - 1; i >= 0; i--)
            {
                // A cast is applied to every element here, so elements must all be TraceCircuit.
                if (!((TraceCircuit)elements[i]).Temporary)
                {
                    this.undoStack.Push(new TraceUndoElement(elements[i], TraceUndoType.ElementDelete, groupID));
                }
            }
            this.redoStack.Clear();
            var temporaryCircuits = this.GetTemporaryCircuits();
            var traceCircuits = new List<Circuit>();
            foreach (var element in elements)
            {
                // Works on clones so that the original elements, which the delete undo entries
                // point to, stay unchanged. Temporary circuits are included only when useTemporary
                // is true.
                if (!element.Temporary || useTemporary)
                {
                    var clone = TraceCircuitControl.CloneCircuit(((TraceCircuit)element).Circuit);
                    clone.Temporary = element.Temporary;
                    traceCircuits.Add(clone);
                }
            }

            var adjustValue = CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            foreach (var traceCircuit in traceCircuits)
            {
                TraceIntersect.OrderEntities(traceCircuit, 0.05*CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches);
                TraceIntersect.ForceClockwise(traceCircuit);
                // Scales to units of 1/1000 inch before BreakIntersections and back afterwards.
                // Example: with an adjustment of 1, a coordinate of 2.5 becomes 2500 while
                // intersections are computed and then returns to 2.5.
                traceCircuit.Scale(1000 / adjustValue, 1000 / adjustValue);
            }

            TraceIntersect.BreakIntersections(traceCircuits);
            
            foreach (var traceCircuit in traceCircuits)
            {
                // A leading Point entity left after breaking is removed before scaling back.
                if (traceCircuit.Entities[0].EntityType == CircuitEntityType.Point)
                {
                    traceCircuit.Entities.RemoveAt(0);
                }
                traceCircuit.Scale(adjustValue / 1000, adjustValue / 1000);
            }

            // Splits the broken circuits into separate circuits, matching ends within 0.0001 inch.
            var newCircuits = TraceIntersect.SplitBrokenCircuits(traceCircuits, 0.0001*adjustValue);
            // Only non-temporary originals are removed; temporary ones stay in the control.
            for (var i = elements.Count-1; i >= 0; i--)
            {
                if (!((TraceCircuit)elements[i]).Temporary)
                {
                    circuitControl.RemoveElement(elements[i]);
                }
            }

            foreach (var newCircuit in newCircuits)
            {
                var newCircuitControl = new TraceCircuit(this, newCircuit);

                circuitControl.AddElement(newCircuitControl);
                undoStack.Push(new TraceUndoElement(newCircuitControl, TraceUndoType.ElementAdd, groupID));
            }

            // Removing and re-adding each temporary circuit moves it to the end, after the new
            // circuits.
            foreach (var circuit in temporaryCircuits)
            {
                circuitControl.RemoveElement(circuit);
                circuitControl.AddElement(circuit);
            }

            // Cut orders are reassigned because the set of circuits has changed.
            circuitControl.SetCutOrder(true);

            UpdateTangentStates(circuitControl.Elements);
        }    
        #endregion

        #region undo/redo

        public void Undo()
        {
            // Ends any drawing in progress before state is rolled back; Redo does not do this.
            StopDrawing();
            this.ProcessUndoItem(this.undoStack, this.redoStack);
        }

        public void Redo()
        {
            this.ProcessUndoItem(this.redoStack, this.undoStack);
        }

        /// <summary>
        /// Serves both Undo and Redo by swapping the stacks. Each popped item is applied, and its
        /// inverse is pushed with the same group ID. Because the group comes out reversed on the
        /// other stack, redo replays it in the original order. Returns at once when the stack is
        /// empty.
        /// </summary>
        public void ProcessUndoItem(TraceUndoStack popStack, TraceUndoStack pushStack)
        {
            if (popStack.Count == 0)
                return;
            if (CanFocus)
                Focus();

            var undoItem = popStack.Pop();
            var done = false;
            while (!done)
            {
                switch (undoItem.UndoType)
                {
                    case TraceUndoType.ElementChange:
                        var changeElement = undoItem as TraceUndoElement;
                        if (changeElement.Element.ElementType == TraceElementType.Circuit)
                        {
                            // Swaps the two states: the element currently at the same Index is
                            // saved as the inverse, then the stored copy replaces it and its
                            // layer's cut order is recomputed.
                            pushStack.Push(new TraceUndoElement(this.circuitControl.GetElement(changeElement.Element.Index), TraceUndoType.ElementChange, changeElement.GroupID));
                            this.circuitControl.ReplaceElement(changeElement.Element);
                            this.circuitControl.SetLayerCutOrder((changeElement.Element as TraceCircuit).Circuit.Layer, true);
                        }
                        else if (changeElement.Element.ElementType == TraceElementType.TapeMeasure)
                        {
                            pushStack.Push(new TraceUndoElement(this.tapeMeasureControl.GetElement(changeElement.Element.Index), TraceUndoType.ElementChange, changeElement.GroupID));
                            this.tapeMeasureControl.ReplaceElement(changeElement.Element);
                        }
                        else
                        {
                            // Any element that is neither a circuit nor a tape measure is handled
                            // by the guide control.
                            pushStack.Push(new TraceUndoElement(this.guideControl.GetElement(changeElement.Element.Index), TraceUndoType.ElementChange, changeElement.GroupID));
                            this.guideControl.ReplaceElement(changeElement.Element);
                        }

                        break;
                    case TraceUndoType.ElementAdd:
                        var addElement = undoItem as TraceUndoElement;
                        // An add is undone by removing the element; the inverse entry is a delete
                        // that reinserts it.
                        pushStack.Push(new TraceUndoElement(addElement.Element, TraceUndoType.ElementDelete, addElement.GroupID));

                        if (addElement.Element.ElementType == TraceElementType.Circuit)
                        {
                            this.circuitControl.RemoveElement(addElement.Element);
                        }
                        else if (addElement.Element.ElementType == TraceElementType.TapeMeasure)
                        {
                            tapeMeasureControl.RemoveElement(addElement.Element);
                        }
                        else
                        {
                            this.guideControl.RemoveElement(addElement.Element);
                        }
                        break;
                    case TraceUndoType.ElementDelete:
                        var deleteElement = undoItem as TraceUndoElement;
                        // A delete is undone by inserting and selecting the element; the inverse
                        // entry is an add.
                        pushStack.Push(new TraceUndoElement(deleteElement.Element, TraceUndoType.ElementAdd, deleteElement.GroupID));

                        if (deleteElement.Element.ElementType == TraceElementType.Circuit)
                        {
                            this.circuitControl.InsertElement(deleteElement.Element);
                            circuitControl.SelectElement(deleteElement.Element);
                            this.circuitControl.SetLayerCutOrder((deleteElement.Element as TraceCircuit).Circuit.Layer, true);
                        }
                        else if (deleteElement.Element.ElementType == TraceElementType.TapeMeasure)
                        {
                            tapeMeasureControl.InsertElement(deleteElement.Element);
                            tapeMeasureControl.SelectElement(deleteElement.Element);
                        }
                        else
                        {
                            this.guideControl.InsertElement(deleteElement.Element);
                            this.guideControl.SelectElement(deleteElement.Element);
                        }
                        break;
                    case TraceUndoType.DesignChange:
                        // Design size, trace image, letter mat, selection and layer entries each
                        // save the current value as the inverse, then restore the stored one.
                        pushStack.Push(new TraceUndoDesign(designSize, undoItem.GroupID));
                        this.designSize = (undoItem as TraceUndoDesign).DesignSize;
                        break;
                    case TraceUndoType.ImageChange:
                        pushStack.Push(new TraceUndoImage(this.traceImage, undoItem.GroupID));
                        this.traceImage = (undoItem as TraceUndoImage).DesignImage;
                        break;
                    case TraceUndoType.LetterMatChange:
                        pushStack.Push(new TraceUndoLetterMat(this.currentLetterMat, undoItem.GroupID));
                        this.currentLetterMat = (undoItem as TraceUndoLetterMat).LetterMat;
                        break;
                    case TraceUndoType.SelectionChange:
                        var selectionUndo = undoItem as TraceUndoSelection;
                        pushStack.Push(new TraceUndoSelection(selectionUndo.Elements, undoItem.GroupID));
                        SelectElements(selectionUndo.Elements);
                        break;
                    case TraceUndoType.LayerChange:
                        var layerUndo = undoItem as TraceUndoLayer;
                        pushStack.Push(new TraceUndoLayer(this.currentLayer, this.visibleLayers, undoItem.GroupID));
                        this.currentLayer = layerUndo.CurrentLayer;
                        this.visibleLayers = layerUndo.VisibleLayers;
                        break;

                }

                // Keeps popping while the next item shares this group ID, so every entry written
                // by one command is handled in this call.
                if (popStack.Count > 0 && popStack.Peek().GroupID == undoItem.GroupID)
                {
                    undoItem = popStack.Pop();
                }
                else
                {
                    done = true;
                }
            }
            // The restored circuits may hold different entity objects, so tape-measure links are
            // re-resolved by position before the refresh.
            RestoreTapeMeasureAttachments();
            UpdateTangentStates(circuitControl.Elements);
            OnObjectChanged();
            ClearState();
            OnSelectionChanged();
            UpdateViewer(true);
        }

        private void SelectElements(List<TraceElement> elements)
        {
            // Clears every selection first. The first element's type chooses the control that
            // receives the whole list and the focus; an empty list only clears.
            ClearSelections();
            if (elements.Count > 0)
            {
                switch (elements[0].ElementType)
                {
                    case TraceElementType.Circuit:
                        this.circuitControl.SelectElements(elements);
                        this.controlCollection.FocusedControl = this.circuitControl;
                        break;
                    case TraceElementType.TapeMeasure:
                        this.tapeMeasureControl.SelectElements(elements);
                        this.controlCollection.FocusedControl = this.tapeMeasureControl;
                        break;
                    case TraceElementType.Guide:
                        this.guideControl.SelectElements(elements);
                        this.controlCollection.FocusedControl = this.guideControl;
                        break;
                }
            }
        }

        private void RestoreTapeMeasureAttachments()
        {
            var ieTolerance = 0.001 * CoreGlobals.CurrentUnitOfMeasureAdjustmentFromInches;
            // A tape end is relinked when a handle lies within 0.001 inch of its location and has
            // the recorded handle type. The flags start true for ends with no attachment, so the
            // search stops once each attached end has been found.
            foreach (var tapeMeasure in this.tapeMeasureControl.Attached)
            {
                var atEntity1 = tapeMeasure.AttachedEntity1 == null;
                var atEntity2 = tapeMeasure.AttachedEntity2 == null;
                foreach (var element in this.circuitControl.Elements)
                {
                    foreach (var entity in ((TraceCircuit) element).Circuit.Entities)
                    {
                        var handlePoints = GetHandlePoints(entity);
                        for (var handle = 0; handle < handlePoints.Length; handle++)
                        {
                            var handleType = GetHandlePointType(entity.EntityType, handle, handlePoints.Length);
                            if (tapeMeasure.AttachedEntity1 != null)
                            {
                                if (tapeMeasure.Location1.IsEqual(handlePoints[handle], ieTolerance) &&
                                    tapeMeasure.AttachedToHandle1 == handleType)
                                {
                                    tapeMeasure.AttachedEntity1 = entity;
                                    atEntity1 = true;
                                    // A handle matched to end 1 is not also tested against end 2.
                                    continue;
                                }
                            }

                            if (tapeMeasure.AttachedEntity2 == null) continue;
                            if (!tapeMeasure.Location2.IsEqual(handlePoints[handle], ieTolerance) ||
                                tapeMeasure.AttachedToHandle2 != handleType) continue;
                            tapeMeasure.AttachedEntity2 = entity;
                            atEntity2 = true;
                        }
                        if (atEntity1 && atEntity2)
                            break;
                    }
                    if (atEntity1 && atEntity2)
                        break;
                }
            }
        }


        #endregion

        public void ZoomView()
        {
            // Already at MaxZoom, so the drag rectangle is ignored.
            if (this.zoomFactor == MaxZoom)
                return;

            // The drag rectangle is widened to the view's aspect and divided by the current zoom
            // to get unzoomed coordinates.
            var selectionRect = this.AdjustRectForAR(dragSelection.ScreenPosition);
            selectionRect.Width /= ZoomFactor;
            selectionRect.Height /= ZoomFactor;
            selectionRect.X = selectionRect.X / ZoomFactor;
            selectionRect.Y = selectionRect.Y / ZoomFactor;
            
            // 21 pixels are kept out of each view dimension. Example: a view of 821x621 and a
            // 200x150 rectangle give min(800/200, 600/150) = 4.
            var newZoom = (float)Math.Min((Width - 21) / selectionRect.Width, (Height - 21) / selectionRect.Height);
           
            ZoomFactor = newZoom <= MaxZoom ? newZoom : MaxZoom;
            
            // When the fit exceeds MaxZoom, the rectangle is enlarged around its centre by
            // newZoom/MaxZoom so the scroll origin matches the clamped zoom.
            if (newZoom > MaxZoom)
            {
                selectionRect = this.EnlargeRect(selectionRect, newZoom / MaxZoom);
            }
            
            this.ScrollView(new Point((int)(selectionRect.X * zoomFactor), (int)(selectionRect.Y * zoomFactor)));

            UpdateViewer(true);

            // Leaves zoom-rectangle mode; later drags select objects.
            this.dragMode = DragSelectionMode.Objects;
        }

        private RectangleF AdjustRectForAR(RectangleF rect)
        {
            // Grows the short side around the centre to match the view aspect. Example: with an
            // 800x600 area (4:3), a 200x100 rectangle becomes 200x150 with Y moved up by 25.
            var  viewAR = (float)(Width - 21)/(Height - 21);
            float newWidth;
            if (rect.Width / rect.Height < viewAR)
            {
                newWidth = rect.Height * viewAR;
                return new RectangleF(rect.X + (rect.Width - newWidth) / 2, rect.Y, newWidth, rect.Height);
            }
            var newHeight = rect.Width/viewAR;
            return new RectangleF(rect.X, rect.Y + (rect.Height - newHeight) /2, rect.Width, newHeight);
        }

        private RectangleF EnlargeRect(RectangleF rect, float factor)
        {
            // Scales about the centre. Example: 100x75 at (10,10) with factor 2 becomes 200x150 at
            // (-40,-27.5).
            var newRect = new RectangleF(rect.Location, rect.Size);

            var oldSize = new SizeF(newRect.Width, newRect.Height);
            newRect.Width *= factor;
            newRect.Height *= factor;
            newRect.X -= (newRect.Width - oldSize.Width) / 2;
            newRect.Y -= (newRect.Height - oldSize.Height) / 2;

            return newRect;
        }

        #region object movement
        public void MoveCircuits(float dX, float dY)
        {
            // Moves every circuit and runs DynamicOutsidesCheck; no undo entry is written here.
            circuitControl.MoveElements(dX, dY);
            DynamicOutsidesCheck();
            OnObjectChanged();
        }

        public void MoveSelectedCircuits(float dX, float dY)
        {
            // Same as MoveCircuits, but limited to the selected circuits.
            circuitControl.MoveSelectedElements(dX, dY, false);
            DynamicOutsidesCheck();
            OnObjectChanged();
        }
        #endregion
    }
}
