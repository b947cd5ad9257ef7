/*
 * Merges the outlines held in a compact path string and writes the result back as path text.
 * MergePath is the string entry point: PathToCircuits parses the text character by character into
 * Circuit objects built through PathStart, PathLine, PathArc, PathSpline and PathEllipse,
 * MergeCircuits cuts the closed circuits at their crossings and retraces them, and each resulting
 * circuit's GetPath output is appended. Inside MergeCircuits, entities are linked through shared
 * CircuitEntityIntersect nodes, whose InEntities and OutEntities lists form a graph that
 * CircuitSelfIntersect and CircuitIntersect refine by splitting entities where they meet.
 * Intersect dispatches to the line and spline solvers, which return one meeting point with
 * parameters T1 and T2, or null. The node graph must exist before any intersection call, because
 * the split code reads and rewires each entity's EnterIntersect and ExitIntersect.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Business;
using Torriro.Common.Products;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    /// <summary>
    /// Every member is static, so nothing is kept between calls; all working data lives in the
    /// circuits and intersection nodes passed between the methods.
    /// </summary>
    public class Merge
    {
        /// <summary>
        /// Returns the merged outlines as path text. When the input already starts with "U:", the
        /// parser reads the unit value from the input, and the first two non-empty ';'-separated
        /// fields are kept as a header. Otherwise spi is prefixed as the unit value so parsing and
        /// merging use the same scale, and no header is written. For "U:5;AB;CD" the header is
        /// "U:5;AB;".
        /// </summary>
        public static String MergePath(String path, int layer, float spi)
        {
            Circuits circuits = new Circuits();
            String header = String.Empty;
            // Input starting with "U:" must hold at least two non-empty fields, or reading
            // pathArgs[1] throws.
            if (path.StartsWith("U:"))
            {
                // RemoveEmptyEntries drops empty fields, so adjacent separators such as ";;" do
                // not count as a field.
                String[] pathArgs = path.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                header = pathArgs[0] + ";" + pathArgs[1] + ";";
            }
            else
                path = "U:" + spi + ";" + path;
            // MergeCircuits returns coordinates multiplied by spi; if it fails internally it logs
            // the error and returns the parsed circuits unmerged, so this call still yields path
            // text.
            Circuits newCircuits = MergeCircuits(PathToCircuits(path), spi);
            // The header is empty unless the input carried its own "U:" prefix.
            StringBuilder sb = new StringBuilder(header);
            // Circuits are written in the order MergeCircuits returns them: open circuits first,
            // then degenerate and untouched closed ones, then the traced outlines.
            foreach (Circuit c in newCircuits)
            {
                sb.Append(c.GetPath());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Works in scaled units: every circuit is multiplied by 1000 * spi on entry and by 0.001
        /// on exit, so geometry tolerances such as 0.1, 0.5 and 0.001 apply to scaled values. With
        /// spi = 10, one input unit becomes 10000 scaled units. On any exception a copy of the
        /// input taken on entry is returned unmerged instead of the result, scaled by spi as the
        /// result would be.
        /// </summary>
        public static Circuits MergeCircuits(Circuits circuits, float spi)
        {
            // Holds the open circuits. They are kept out of all intersection work and are put back
            // at the front of the result.
            Circuits beveledCircuits = new Circuits();
            // Collects the output: zero-size and unaffected circuits as they are found, then one
            // new circuit per traced outline.
            Circuits finalCircuits = new Circuits();
            Circuits unmergedCircuits = new Circuits(circuits);
            try
            {
                // First pass: drops circuits that have no entities, scales each remaining circuit
                // by 1000 * spi and moves open ones to beveledCircuits. Stepping i0 back after
                // each RemoveAt keeps the next circuit from being skipped.
                for (int i0 = 0; i0 < circuits.Count; i0++)
                {
                    Circuit circuit = circuits[i0];

                    if (circuit.Entities.Count == 0)
                    {
                        circuits.RemoveAt(i0);
                        i0--;
                        continue;
                    }

                    //calculate tool type
                    circuit.UpdateEntityTypes();

                    // Start scaling from mm to inch * spi * seg precision
                    if (!circuit.Closed)
                    {
                        // Open circuits are scaled as well before they are set aside, so the final
                        // 0.001 scale brings them back to spi units with the rest.
                        circuit.Scale(1000 * spi, 1000 * spi);
                        beveledCircuits.Add(circuit);
                        circuits.RemoveAt(i0);
                        i0--;
                        continue;
                    }
                    circuit.Scale(1000 * spi, 1000 * spi);
                }

                // remove zero width or height circuits
                for (int i0 = circuits.Count - 1; i0 >= 0; i0--)
                {
                    // Iterating backwards lets RemoveAt run without index correction. A circuit
                    // narrower or flatter than 0.001 scaled units goes straight to the output
                    // without being traced; with spi = 10 that is under 0.0000001 input units.
                    var bounds = circuits[i0].GetBoundsRec(true);
                    if (bounds.Width < 0.001 || bounds.Height < 0.001) //removed occasional zero width or height
                    {
                        finalCircuits.Add(circuits[i0]);
                        circuits.RemoveAt(i0);
                    }
                }

                foreach (Circuit circuit in circuits)
                {
                    // This runs before any intersection because Intersect casts every entity that
                    // is not a Line to Spline; an entity that is neither would throw
                    // InvalidCastException, and the catch block would then return the unmerged
                    // input.
                    circuit.ArcToSpline();
                }

                foreach (Circuit circuit in circuits)
                {
                    // Builds the initial graph: one node per entity at its start point, with the
                    // preceding entity as its only in-entity and the entity itself as its only
                    // out-entity. Starting with last set to LastEntity wraps the closed loop, so
                    // the first entity's node receives the final entity. For entities A, B, C the
                    // nodes are C→A, A→B and B→C.
                    CircuitEntity last = circuit.LastEntity, e;
                    CircuitEntityIntersect intersect;
                    for (int i = 0; i < circuit.Entities.Count; i++)
                    {
                        e = circuit.Entities[i];
                        intersect = new CircuitEntityIntersect();
                        intersect.Coord = e.Start;
                        e.EnterIntersect = intersect;
                        last.ExitIntersect = intersect;

                        intersect.InEntities.Add(last);
                        intersect.OutEntities.Add(e);

                        last = e;
                    }
                }

                foreach (Circuit circuit in circuits)
                {
                    // Each circuit is split where it crosses itself before Deloop and SetClockwise
                    // run, so those two see the split entities; crossings between different
                    // circuits are cut only after this loop.
                    CircuitSelfIntersect(circuit);
                    circuit.Deloop();
                    circuit.SetClockwise();
                }

                // Each unordered pair of circuits is tested once. Only circuits with the same tool
                // PathStartToken and the same layer are cut against each other, so outlines with a
                // different tool or layer stay independent.
                for (int i0 = 0; i0 < circuits.Count; i0++)
                {
                    Circuit circuit1 = circuits[i0];

                    for (int i1 = i0 + 1; i1 < circuits.Count; i1++)
                    {
                        Circuit circuit2 = circuits[i1];

                        if (circuit1.Tool.PathStartToken == circuit2.Tool.PathStartToken
                            && circuit1.Layer == circuit2.Layer)
                        {
                            CircuitIntersect(circuit1, circuit2);
                        }
                    }
                }

                // extract the unaffected circuits
                for (int cCount = 0; cCount < circuits.Count; cCount++)
                {
                    // A circuit counts as affected when any of its exit nodes has more than one
                    // in-entity. The graph build above gives every node exactly one, so only a
                    // split or node merge in the intersect methods can produce more. Unaffected
                    // circuits move to the output unchanged.
                    bool toBeMerged = false;
                    Circuit circuit = circuits[cCount];
                    for (int i0 = 0; i0 < circuit.Entities.Count; i0++)
                    {
                        CircuitEntity e = circuit.Entities[i0];
                        if (e.ExitIntersect.InEntities.Count > 1)
                        {
                            toBeMerged = true;
                        }
                    }
                    if (!toBeMerged)
                    {
                        finalCircuits.Add(circuit);
                        // Stepping cCount back after RemoveAt keeps the following circuit from
                        // being skipped.
                        circuits.RemoveAt(cCount);
                        cCount--;
                        continue;
                    }
                }

                // The loop runs while any remaining circuit uses a tool other than a NormalOutside
                // bevel tool. The inner scan skips such circuits, so they are never traced.
                while (HasTraceableCircuit(circuits))
                {
                    // Guards against a runaway trace: once more than 1000 output circuits exist,
                    // tracing stops.
                    if (finalCircuits.Count > 1000)
                        break;
                    // Finds the entity whose start has the smallest X among traceable circuits.
                    // 2e12 is the starting bound, so any start X below it replaces it. The
                    // leftmost start point of the remaining shapes lies on their outer boundary,
                    // so the walk begins on an outer outline.
                    Circuit minCircuit = null;
                    CircuitEntity minEntity = null;
                    double minPoint = 2e12;

                    for (int cIndex = 0; cIndex < circuits.Count; cIndex++)
                    {
                        Circuit circuit = circuits[cIndex];
                        if (ToolUtil.IsBevel(circuit.Tool, BevelToolType.NormalOutside))
                            continue;
                        CircuitEntity e;
                        for (int i1 = 0; i1 < circuit.Entities.Count; i1++)
                        {
                            e = circuit.Entities[i1];
                            if (e.Start.X < minPoint)
                            {
                                minPoint = e.Start.X;
                                minEntity = e;
                                minCircuit = circuit;
                            }
                            else if (e.Start.X == minPoint)
                            {
                                // On a tie in X, the entity chosen is whatever LeftmostOut picks
                                // at e's start node, given that node's first in-entity, rather
                                // than e itself.
                                minEntity = e.EnterIntersect.LeftmostOut(e.EnterIntersect.InEntities[0]);
                                minCircuit = circuit;
                            }
                        }
                    }

                    //Make a new circuit
                    if (minEntity != null)
                    {
                        // The new circuit takes its tool and layer from the circuit recorded with
                        // the leftmost start.
                        Circuit newCircuit = new Circuit(minCircuit.Tool, minCircuit.Layer);
                        finalCircuits.Add(newCircuit);
                        CircuitEntity ce = minEntity;
                        CircuitEntityIntersect intersect = null;
                        // Walks the graph from minEntity. At each exit node, LeftmostOut chooses
                        // the next entity given the one arriving. The walk ends when it returns to
                        // minEntity's start node, when it reaches an entity it has already taken
                        // other than minEntity, or when no out-entity is left.
                        while (intersect != minEntity.EnterIntersect)
                        {
                            newCircuit.Entities.Add(ce);

                            intersect = ce.ExitIntersect;
                            ce = intersect.LeftmostOut(ce);

                            if (newCircuit.Entities.IndexOf(ce) != -1
                                        && ce != minEntity
                                || ce == null)
                                break;
                        }

                        // 去掉重叠部分
                        for (int entityIndex = 0; entityIndex < newCircuit.Entities.Count; entityIndex++)
                        {
                            // Every remaining circuit that supplied an entity to the traced
                            // outline is removed, and all of its entities are detached from their
                            // nodes, so later walks and leftmost searches cannot reuse them.
                            // Entities of those circuits that were not on the traced path do not
                            // reach the output. Setting cIndex to circuits.Count ends the search
                            // once one holder has been removed.
                            ce = newCircuit.Entities[entityIndex];
                            for (int cIndex = 0; cIndex < circuits.Count; cIndex++)
                            {
                                Circuit circuit = circuits[cIndex];
                                if (circuit.Entities.IndexOf(ce) != -1)
                                {
                                    circuits.Remove(circuit);
                                    for (int i = 0; i < circuit.Entities.Count; i++)
                                    {
                                        ce = circuit.Entities[i];
                                        ce.EnterIntersect.OutEntities.Remove(ce);
                                        ce.ExitIntersect.InEntities.Remove(ce);
                                    }
                                    cIndex = circuits.Count;
                                }
                            }
                        }
                    }
                }

                // Rotates each output circuit so that, where possible, it starts at a corner
                // rather than in the middle of a smooth run.
                for (int cCount = finalCircuits.Count - 1; cCount >= 0; cCount--)
                {
                    Circuit circuit = finalCircuits[cCount];
                    if (circuit.LastEntity != null)
                    {
                        // The turn at the seam is the first entity's StartAngle minus the last
                        // entity's EndAngle, wrapped into [-π, π]. For 3.1 and -3.1 the raw 6.2
                        // becomes about -0.083, which is under 0.12, so the seam counts as smooth.
                        double StartEndAngle = circuit.Entities[0].StartAngle - circuit.LastEntity.EndAngle;
                        if (StartEndAngle > Math.PI)
                            StartEndAngle -= Math.PI * 2;
                        if (StartEndAngle < -Math.PI)
                            StartEndAngle += Math.PI * 2;

                        if (Math.Abs(StartEndAngle) < 0.12)
                        {
                            // Scans the joints in order for the first one that turns by 0.12
                            // radians or more; if none does, the circuit keeps its order.
                            for (int l = 1; l < circuit.Entities.Count; l++)
                            {
                                StartEndAngle = circuit.Entities[l].StartAngle - circuit.Entities[l - 1].EndAngle;
                                if (StartEndAngle > Math.PI)
                                    StartEndAngle -= Math.PI * 2;
                                if (StartEndAngle < -Math.PI)
                                    StartEndAngle += Math.PI * 2;

                                if (Math.Abs(StartEndAngle) >= 0.12)
                                {
                                    // Moves the first l entities to the end one at a time, so
                                    // entity l becomes first; for A, B, C, D, E with l = 2 the
                                    // order becomes C, D, E, A, B.
                                    for (int i = 0; i < l; i++)
                                    {
                                        circuit.Entities.Add(circuit.Entities[0]);
                                        circuit.Entities.RemoveAt(0);
                                    }

                                    // Snaps the new last entity's end onto the new first entity's
                                    // start so the rotated loop closes exactly.
                                    circuit.LastEntity.End = circuit.Entities[0].Start;
                                    // Setting l to the count ends the scan after the first
                                    // rotation.
                                    l = circuit.Entities.Count;
                                }
                            }
                        }
                    }
                }

                for (int cCount = 0; cCount < finalCircuits.Count; cCount++)
                {
                    Circuit circuit = finalCircuits[cCount];
                    // Flips the direction of circuits with a reverse or drop tool. Each entity is
                    // reversed first, then Count / 2 swaps of mirrored positions reverse the
                    // order; five entities swap 0 with 4 and 1 with 3, leaving 2 in place.
                    if (ToolUtil.IsReverse(circuit.Tool) || ToolUtil.IsDrop(circuit.Tool))
                    {

                        for (int i = 0; i < circuit.Entities.Count; i++)
                            circuit.Entities[i].Reverse();
                        for (int i = 0; i < circuit.Entities.Count / 2; i++)
                            circuit.Exchange(i, circuit.Entities.Count - i - 1);
                    }
                }

                for (int i = 0; i < beveledCircuits.Count; i++)
                {
                    // Inserting at index 0 from the last open circuit to the first restores their
                    // original order at the front: for A, B, C the inserts are C, then B, then A.
                    finalCircuits.Insert(0, beveledCircuits[beveledCircuits.Count - 1 - i]);
                }

                // A leftover NormalOutside circuit is added only when it is the only circuit left;
                // when two or more remain, none of them is added.
                if (circuits.Count == 1 && ToolUtil.IsBevel(circuits[0].Tool, BevelToolType.NormalOutside))
                    finalCircuits.Add(circuits[0]);

                foreach (Circuit cir in finalCircuits)
                {
                    // Each output circuit gets a leading Start entity at its first entity's start
                    // point. It is added before the final scale, so it is scaled along with the
                    // rest.
                    cir.Entities.Insert(0, new Start(cir.Entities[0].Start));
                }
                foreach (Circuit cir in finalCircuits)
                {
                    // Removes only the factor of 1000: 1000 * spi times 0.001 leaves every
                    // coordinate multiplied by spi, which matches what the catch block returns.
                    cir.Scale(0.001f, 0.001f);
                }
                return finalCircuits;
            }
            catch (Exception ex)
            {
                // Any failure in the steps above, such as an invalid cast in Intersect or a bad
                // index, is logged, and the snapshot is returned in place of a partial result.
                CoreGlobals.LogException(ex);
                foreach (Circuit cir in unmergedCircuits)
                {
                    cir.Scale(spi, spi);
                }
                return unmergedCircuits;
            }
        }

        /// <summary>
        /// Returns true as soon as one circuit's tool is not a NormalOutside bevel, and false for
        /// an empty collection or when all of them are.
        /// </summary>
        private static bool HasTraceableCircuit(Circuits circuits)
        {
            foreach (Circuit c in circuits)
            {
                if (!ToolUtil.IsBevel(c.Tool, BevelToolType.NormalOutside))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Parses the path text from left to right with i as the cursor; the PathStringUtil calls
        /// move i past what they consume. Shape commands (V, Y, P, the D to r letter group, O, C,
        /// S, s and 9) each open a new circuit on the current layer. Segment commands (L, A, E, Z)
        /// extend the most recent circuit, so a segment that comes before any shape command meets a
        /// null circuit. Null or empty input throws ArgumentNullException.
        /// </summary>
        private static Circuits PathToCircuits(String path)
        {
            if (String.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("path");
            }

            // Scales points until a U command replaces it; when called from MergePath, the path
            // already starts with one.
            float unitScale = 159.600006f;
            PointD mainPoint, radius;

            Circuit circuit = null;

            // Layer given to each new circuit; '*' raises it by one for circuits created
            // afterwards.
            int layer = 0;
            Circuits circuits = new Circuits();

            for (int i = 0; i < path.Length; )
            {
                switch (path[i])
                {
                    // Skips "U:" and makes the following number the unit scale for all later
                    // points.
                    case 'U':
                        i += 2;
                        unitScale = PathStringUtil.ParseNextValue(path, ref i);
                        break;
                    // Reads a point into mainPoint without creating a circuit; the next shape
                    // command overwrites it.
                    case 'B':
                        i += 2;
                        mainPoint = PathStringUtil.ParseNextPoint(path, ref i, unitScale);
                        break;
                    case 'V':
                        // ParseTool starts at the command letter itself, because i has not been
                        // advanced yet; an optional ':' may follow before the start point.
                        circuit = new Circuit(PathStringUtil.ParseTool(path, ref i), layer);
                        circuits.Add(circuit);
                        if (path[i] == ':')
                            i++;
                        mainPoint = PathStringUtil.ParseNextPoint(path, ref i, unitScale);
                        circuit.PathStart(mainPoint);
                        break;
                    case 'Y':
                        circuit = new Circuit(PathStringUtil.ParseTool(path, ref i), layer);
                        circuits.Add(circuit);
                        if (path[i] == ':')
                            i++;
                        mainPoint = PathStringUtil.ParseNextPoint(path, ref i, unitScale);
                        circuit.PathStart(mainPoint);
                        break;
                    case 'P':
                        circuit = new Circuit(PathStringUtil.ParseTool(path, ref i), layer);
                        circuits.Add(circuit);
                        if (path[i] == ':')
                            i++;
                        mainPoint = PathStringUtil.ParseNextPoint(path, ref i, unitScale);
                        circuit.PathStart(mainPoint);
                        break;
                    case 'D': case 'F': case 'G': case 'H': case 'I': case 'K': case 'M': case 'N': case 'R':
                    case 'd': case 'f': case 'i': case 'k': case 'm': case 'n': case 'r':
                        circuit = new Circuit(PathStringUtil.ParseTool(path, ref i), layer);
                        circuits.Add(circuit);
                        if (path[i] == ':')
                            i++;
                        mainPoint = PathStringUtil.ParseNextPoint(path, ref i, unitScale);
                        circuit.PathStart(mainPoint);
                        break;
                    // Here one character is skipped before ParseTool, and PathEllipse draws the
                    // circuit whole from two points, without a separate PathStart.
                    case 'O':
                        i++;
                        circuit = new Circuit(PathStringUtil.ParseTool(path, ref i), layer);
                        circuits.Add(circuit);
                        mainPoint = PathStringUtil.ParseNextPoint(path, ref i, unitScale);
                        radius = PathStringUtil.ParseNextPoint(path, ref i, unitScale);
                        circuit.PathEllipse(mainPoint, radius);
                        break;
                    // The circle's single value is divided by unitScale and added to both
                    // coordinates of mainPoint to form the second point passed to PathEllipse; for
                    // mainPoint (2, 3) and a scaled value of 0.5 that point is (2.5, 3.5).
                    case 'C':
                        i++;
                        circuit = new Circuit(PathStringUtil.ParseTool(path, ref i), layer);
                        circuits.Add(circuit);
                        mainPoint = PathStringUtil.ParseNextPoint(path, ref i, unitScale);
                        float r = PathStringUtil.ParseNextValue(path, ref i) / unitScale;
                        radius = new PointD(mainPoint.X + r, mainPoint.Y + r);
                        circuit.PathEllipse(mainPoint, radius);
                        break;
                    case 'S': case 's': case '9':
                        char next = path[i + 1];
                        circuit = new Circuit(PathStringUtil.ParseTool(path, ref i), layer);
                        circuits.Add(circuit);
                        mainPoint = PathStringUtil.ParseNextPoint(path, ref i, unitScale);
                        circuit.PathStart(mainPoint);
                        // path[i - 1] is the last character consumed, so this tests whether the
                        // first point ended with ';'. If it did not, a second point follows, and
                        // four lines draw the axis-aligned rectangle with the two points as
                        // opposite corners. For (0, 0) and (4, 2) the path runs to (0, 2), (4, 2),
                        // (4, 0) and back to (0, 0).
                        if (path[i - 1] != ';')
                        {
                            radius = PathStringUtil.ParseNextPoint(path, ref i, unitScale);//another point
                            PointD point = new PointD(mainPoint.X, radius.Y);
                            circuit.PathLine(point);
                            circuit.PathLine(radius);
                            point = new PointD(radius.X, mainPoint.Y);
                            circuit.PathLine(point);
                            circuit.PathLine(mainPoint);
                        }
                        break;
                    // Appends a line to the parsed point on the most recent circuit.
                    case 'L':
                        i += 2;
                        mainPoint = PathStringUtil.ParseNextPoint(path, ref i, unitScale);
                        circuit.PathLine(mainPoint);
                        break;
                    // Reads two points and passes them to PathArc on the most recent circuit.
                    case 'A':
                        i += 2;
                        mainPoint = PathStringUtil.ParseNextPoint(path, ref i, unitScale);
                        radius = PathStringUtil.ParseNextPoint(path, ref i, unitScale);
                        circuit.PathArc(mainPoint, radius);
                        break;
                    // Reads two points and passes them to PathEllipArc on the most recent circuit.
                    case 'E':
                        i += 2;
                        mainPoint = PathStringUtil.ParseNextPoint(path, ref i, unitScale);
                        radius = PathStringUtil.ParseNextPoint(path, ref i, unitScale);
                        circuit.PathEllipArc(mainPoint, radius);
                        break;
                    // Collects points until one is followed by ';', then adds them all as a single
                    // spline; at least one point is always read.
                    case 'Z':
                        i += 2;
                        bool end = false;
                        List<PointD> points = new List<PointD>();
                        while (!end)
                        {
                            points.Add(PathStringUtil.ParseNextPoint(path, ref i, unitScale));
                            end = path[i - 1] == ';';
                        }
                        circuit.PathSpline(points.ToArray());
                        break;
                    // A layer change affects only circuits created after it. In MergeCircuits,
                    // circuits on different layers are never cut against each other.
                    case '*':
                        i++;
                        layer++;
                        break;
                    case 'J':
                    case 'W':
                    case 'X':
                    case 'Q':
                    case 'T':
                    case '@':
                    case '[':
                    case '\\':
                    case ']':
                    case '^':
                    case '_':
                    case '`':
                    case 'a':
                    case 'b':
                    case 'c':
                    case 'e':
                    case 'g':
                    case 'h':
                    case 'j':
                    case 'l':
                    case 'o':
                    case 'p':
                    case 'q':
                    case ':':
                    case ';':
                    case '<':
                    case '=':
                    case '>':
                    case '?':
                        break;
                }
            }
            return circuits;
        }

        /// <summary>
        /// Writes each segment as dy*x + dx*y = s, with dx taken as start minus end, and returns
        /// the single meeting point with T1 and T2 as fractions along line1 and line2, or null.
        /// Both tolerances are absolute, in the caller's units: 0.1 picks the parameter axis for
        /// overlapping lines, and 0.5 widens each bounding box when testing a crossing.
        /// </summary>
        private static CircuitEntityIntersect LineLineIntersect(Line line1, Line line2)
        {
            const double threshold = 0.1;
            const double threshold2 = 0.5;
            double dy1 = line1.End.Y - line1.Start.Y;
            double dx1 = line1.Start.X - line1.End.X;
            double s1 = dy1 * line1.Start.X + dx1 * line1.Start.Y;

            double dy2 = line2.End.Y - line2.Start.Y;
            double dx2 = line2.Start.X - line2.End.X;
            double s2 = dy2 * line2.Start.X + dx2 * line2.Start.Y;

            // Determinate (cross product of directions), never zero for not parallell
            double det = dy2 * dx1 - dy1 * dx2;

            // A zero det means the directions are parallel. Both cross-multiplied comparisons
            // below must hold for the segments to lie on one carrier line; if either fails, they
            // are parallel but apart.
            if (det == 0)
            {   // Lines are parallell
                if ((s1 * dx2) != (s2 * dx1))
                {	// dy1/dx1 != dy2/dx2 := s1/dx1 != s2/dx2 <=> s1*dx2 != s2*dx1
                    // Here we should not need to worry about divergence (dx != 0). No intersect.
                    return null;
                }
                if ((dy2 * s1) != (dy1 * s2))
                {   // dy1/dx1 != dy2/dx2 := s1/dx1 != s2/dx2 <=> s1*dx2 != s2*dx1
                    // Here we should not need to worry about divergence (dx != 0). No intersect.
                    return null;
                }

                // <s1,dx1,dy1><s2,dx2,dy2>

                double dirX = line1.End.X - line1.Start.X;
                double x0, x1;
                // Line2's endpoints are expressed as parameters along line1, using X when line1
                // spans more than 0.1 horizontally and Y otherwise. A line with a tiny X span and
                // a zero Y span has no usable axis and gives null.
                if (Math.Abs(dirX) > threshold)
                {
                    x0 = (line2.Start.X - line1.Start.X) / dirX;
                    x1 = (line2.End.X - line1.Start.X) / dirX;
                }
                else if (dy1 == 0)
                    return null;
                else
                {	// line is near vertical
                    x0 = (line2.Start.Y - line1.Start.Y) / dy1;
                    x1 = (line2.End.Y - line1.Start.Y) / dy1;
                }

                // When both parameters lie outside [0, 1] on the same side, the collinear segments
                // do not overlap.
                if (x1 < 0 && x0 < 0)
                    return null;

                if (x1 > 1 && x0 > 1)
                    return null;

                CircuitEntityIntersect intersect = new CircuitEntityIntersect();

                // The returned point is where the overlap begins along line1, clamped to line1's
                // start. For line1 (0,0)–(10,0) and line2 (4,0)–(20,0): x0 = 0.4, x1 = 2, t = 0.4,
                // giving the point (4, 0), T1 = (0 − 4)/(−10) = 0.4 and T2 = 0.
                double t = Math.Max(Math.Min(x0, x1), 0);
                double x = dirX * t + line1.Start.X;
                double y = dy1 * t + line1.Start.Y;
                // Coord is stored as float, while T1 and T2 stay double.
                intersect.Coord = new PointD((float)x, (float)y);

                // T1 and T2 each use the axis their line spans more, so they avoid dividing by a
                // small component. Because dx is start minus end, (start.X − x)/dx and (y −
                // start.Y)/dy both give 0 at the start and 1 at the end.
                if (Math.Abs(dx1) > Math.Abs(dy1))
                    intersect.T1 = (line1.Start.X - x) / dx1;
                else
                    intersect.T1 = (y - line1.Start.Y) / dy1;

                if (Math.Abs(dx2) > Math.Abs(dy2))
                    intersect.T2 = (line2.Start.X - x) / dx2;
                else
                    intersect.T2 = (y - line2.Start.Y) / dy2;

                return intersect;
            }
            else
            {	// Not parallell, regular line-line intersect

                // Intersect coordinates
                double x = (dx1 * s2 - dx2 * s1) / det;
                // Cramer's rule on the two line equations. For line1 (0,0)–(10,0) and line2
                // (5,−5)–(5,5): dy1 = 0, dx1 = −10, s1 = 0, dy2 = 10, dx2 = 0, s2 = 50 and det =
                // −100, giving x = 5, y = 0, T1 = 0.5 and T2 = 0.5.
                double y = (dy2 * s1 - dy1 * s2) / det;

                double min1x = Math.Min(line1.Start.X, line1.End.X), max1x = Math.Max(line1.Start.X, line1.End.X),
                       min1y = Math.Min(line1.Start.Y, line1.End.Y), max1y = Math.Max(line1.Start.Y, line1.End.Y),
                           min2x = Math.Min(line2.Start.X, line2.End.X), max2x = Math.Max(line2.Start.X, line2.End.X),
                           min2y = Math.Min(line2.Start.Y, line2.End.Y), max2y = Math.Max(line2.Start.Y, line2.End.Y);

                // If the srfpoint is outside the bounding region of any of the lines, there is no real intersection.
                // This is harder with numeric errors. Need epsilon region around edges? Also, the shapes are often strange
                if (min1x - x > threshold2) return null;
                // A point more than 0.5 outside either segment's bounding box on any side is
                // rejected. Within that margin it is accepted, so T1 or T2 can fall slightly below
                // 0 or above 1.
                if (x - max1x > threshold2) return null;
                if (min1y - y > threshold2) return null;
                if (y - max1y > threshold2) return null;

                if (min2x - x > threshold2) return null;
                if (x - max2x > threshold2) return null;
                if (min2y - y > threshold2) return null;
                if (y - max2y > threshold2) return null;

                CircuitEntityIntersect intersect = new CircuitEntityIntersect();
                intersect.Coord = new PointD((float)x, (float)y);

                if (Math.Abs(dx1) > Math.Abs(dy1))
                    intersect.T1 = (line1.Start.X - x) / dx1;
                else
                    intersect.T1 = (y - line1.Start.Y) / dy1;

                if (Math.Abs(dx2) > Math.Abs(dy2))
                    intersect.T2 = (line2.Start.X - x) / dx2;
                else
                    intersect.T2 = (y - line2.Start.Y) / dy2;
                return intersect;
            }
        }

        /// <summary>
        /// Finds one crossing of a line with a spline, with T1 along the line and T2 along the
        /// spline. The spline is bisected recursively. Each level first tests the line, stretched
        /// to 100000 times its length both ways, against every segment joining two of the spline's
        /// AllPoints, and recurses into the halves only when some hit lies within the original
        /// line's span. Recursion ends at halves that report Linear, or at halves the line misses.
        /// </summary>
        private static CircuitEntityIntersect LineSplineIntersect(Line line, Spline spline)
        {
            List<CircuitEntityIntersect> intersects = new List<CircuitEntityIntersect>();
            CircuitEntityIntersect intersect;

            //if spline is linear delegate
            if (spline.Linear)
            {
                // A Linear spline is handled as the straight segment from its Start to its End;
                // this is also where the recursion bottoms out.
                Line line2 = new Line(spline.End);
                line2.Start = spline.Start;
                intersect = LineLineIntersect(line, line2);
                return intersect;
            }

            //Direction
            double dx = line.Start.X;
            double dy = line.Start.Y;
            double lx = line.End.X - line.Start.X;
            double ly = line.End.Y - line.Start.Y;

            //Extend the line so that it covers the spline domain
            PointD start = new PointD(lx * -100000 + dx, ly * -100000 + dy);
            Line tempLine = new Line(new PointD(lx * 100000 + dx, ly * 100000 + dy));
            tempLine.Start = start;

            // Every pair of points is joined, not just neighbours, so n points give n(n−1)/2 test
            // segments; four points give six.
            for (int p0 = 0; p0 < spline.AllPoints.Length - 1; p0++)
            {
                PointD point = spline.AllPoints[p0];
                for (int p1 = p0 + 1; p1 < spline.AllPoints.Length; p1++)
                {
                    Line splineLine = new Line(spline.AllPoints[p1]);
                    splineLine.Start = point;
                    intersect = LineLineIntersect(tempLine, splineLine);
                    if (intersect != null)
                    {
                        intersects.Add(intersect);
                    }
                }
            }

            if (intersects.Count == 0)
                return null;

            double minT1 = 10000, maxT1 = -10000;
            for (int i = 0; i < intersects.Count; i++)
            {
                intersect = intersects[i];
                //Calculate T1
                double T1;
                // Measures each hit along the original line using X when the line spans more than
                // 0.1 in X, and Y otherwise.
                if (Math.Abs(lx) > 0.1)
                    T1 = (intersect.Coord.X - dx) / lx;
                else
                    T1 = (intersect.Coord.Y - dy) / ly;

                minT1 = Math.Min(minT1, T1);
                maxT1 = Math.Max(maxT1, T1);
            }

            // Only the range of T1 values matters: if every hit lies before the line's start or
            // every hit lies past its end, the line misses this spline. The list is then cleared
            // and reused for the halves' results.
            intersects.Clear();

            //Yep. the line is completely out of the spline
            if ((maxT1 < 0 && minT1 < 0) || (maxT1 > 1 && minT1 > 1))
                return null;

            // DecompPoints is read at indices up to 2n − 2, where n is the number of AllPoints.
            // The left half starts at Start and takes indices 1 to n − 1. The right half starts at
            // index n − 1 and takes n to 2n − 2, so both halves share the middle point. With n =
            // 4, the left half uses indices 1 to 3, and the right half starts at 3 and uses 4 to
            // 6.
            Spline newSpline1 = new Spline();
            //Left part
            newSpline1.Start = spline.Start;
            for (int i = 1; i < spline.AllPoints.Length; i++)
            {
                newSpline1.AddPoint(spline.DecompPoints[i]);
            }
            newSpline1.Finish();

            intersect = LineSplineIntersect(line, newSpline1);
            if (intersect != null)
            {
                // Half-spline parameters are mapped back to the whole spline: a left T2 is halved,
                // and a right T2 becomes 0.5 * (1 + T2), so 0.4 on the right half is 0.7 on the
                // spline. T1 is measured along the unchanged line and needs no mapping.
                intersect.T2 *= 0.5;
                intersects.Add(intersect);
            }

            Spline newSpline2 = new Spline();
            //Right part
            newSpline2.Start = spline.DecompPoints[spline.AllPoints.Length - 1];
            for (int i = spline.AllPoints.Length; i < 2 * spline.AllPoints.Length - 1; i++)
            {
                newSpline2.AddPoint(spline.DecompPoints[i]);
            }
            newSpline2.Finish();

            intersect = LineSplineIntersect(line, newSpline2);
            if (intersect != null)
            {
                intersect.T2 = 0.5 * (1 + intersect.T2);
                intersects.Add(intersect);
            }

            // Only one crossing is returned. When both halves report one, the left-half hit gives
            // way to the right-half hit if its T1 and T2 both lie within 0.003 of an end, as with
            // T1 = 0.999 and T2 = 0.001; otherwise the left-half hit is returned.
            if (intersects.Count == 0)
                return null;
            if (intersects.Count == 1)
            {
                intersect = intersects[0];
                return intersect;
            }

            //Two intersect, pick up the correct one
            if (Math.Abs(0.5 - intersects[0].T1) > 0.497 && Math.Abs(0.5 - intersects[0].T2) > 0.497)
                return intersects[1];
            return intersects[0];
        }

        /// <summary>
        /// Finds one crossing of two splines, with T1 on spline1 and T2 on spline2. A Linear spline
        /// on either side hands the work to LineSplineIntersect, and T1 and T2 are swapped back
        /// when spline2 is the line. Otherwise the method checks whether any segment joining two
        /// AllPoints of one spline meets such a segment of the other, and only then bisects both
        /// splines and recurses on the four pairings of halves.
        /// </summary>
        private static CircuitEntityIntersect SplineSplineIntersect(Spline spline1, Spline spline2)
        {
            //if spline is linear delegate
            if (spline1.Linear)
            {
                Line line1 = new Line(spline1.End);
                line1.Start = spline1.Start;
                return LineSplineIntersect(line1, spline2);
            }
            if (spline2.Linear)
            {
                Line line2 = new Line(spline2.End);
                line2.Start = spline2.Start;
                CircuitEntityIntersect interSecondsect = LineSplineIntersect(line2, spline1);
                if (interSecondsect != null)
                {
                    double temp = interSecondsect.T1;
                    interSecondsect.T1 = interSecondsect.T2;
                    interSecondsect.T2 = temp;
                }
                return interSecondsect;
            }

            List<CircuitEntityIntersect> intersects = new List<CircuitEntityIntersect>();
            List<Line> lines1 = new List<Line>();
            for (int p0 = 0; p0 < spline1.AllPoints.Length - 1; p0++)
            {
                PointD point = spline1.AllPoints[p0];
                for (int p1 = p0 + 1; p1 < spline1.AllPoints.Length; p1++)
                {
                    Line line = new Line(spline1.AllPoints[p1]);
                    line.Start = point;
                    lines1.Add(line);
                }
            }

            List<Line> lines2 = new List<Line>();
            for (int p0 = 0; p0 < spline2.AllPoints.Length - 1; p0++)
            {
                PointD point = spline2.AllPoints[p0];
                for (int p1 = p0 + 1; p1 < spline2.AllPoints.Length; p1++)
                {
                    Line line = new Line(spline2.AllPoints[p1]);
                    line.Start = point;
                    lines2.Add(line);
                }
            }

            CircuitEntityIntersect intersect;
            for (int l1 = 0; l1 < lines1.Count; l1++)
            {
                Line line1 = lines1[l1];
                for (int l2 = 0; l2 < lines2.Count; l2++)
                {
                    Line line2 = lines2[l2];
                    intersect = LineLineIntersect(line1, line2);
                    if (intersect != null)
                    {
                        intersects.Add(intersect);
                    }
                }
            }

            // The hits found above only decide whether to go deeper; their positions are
            // discarded.
            if (intersects.Count == 0)
                return null;

            intersects.Clear();

            // newSpline1 and newSpline2 are the left and right halves of spline1, and newSpline4
            // and newSpline3 are the left and right halves of spline2, split at DecompPoints index
            // n − 1 as in LineSplineIntersect.
            Spline newSpline1 = new Spline();
            //Left part
            newSpline1.Start = spline1.Start;
            for (int i = 1; i < spline1.AllPoints.Length; i++)
            {
                newSpline1.AddPoint(spline1.DecompPoints[i]);
            }
            newSpline1.Finish();

            Spline newSpline4 = new Spline();
            //Left part
            newSpline4.Start = spline2.Start;
            for (int i = 1; i < spline2.AllPoints.Length; i++)
            {
                newSpline4.AddPoint(spline2.DecompPoints[i]);
            }
            newSpline4.Finish();

            Spline newSpline2 = new Spline();
            //Right part
            newSpline2.Start = spline1.DecompPoints[spline1.AllPoints.Length - 1];
            for (int i = spline1.AllPoints.Length; i < 2 * spline1.AllPoints.Length - 1; i++)
            {
                newSpline2.AddPoint(spline1.DecompPoints[i]);
            }
            newSpline2.Finish();

            Spline newSpline3 = new Spline();
            //Right part
            newSpline3.Start = spline2.DecompPoints[spline2.AllPoints.Length - 1];
            for (int i = spline2.AllPoints.Length; i < 2 * spline2.AllPoints.Length - 1; i++)
            {
                newSpline3.AddPoint(spline2.DecompPoints[i]);
            }
            newSpline3.Finish();

            // Each pairing's parameters are mapped back: on a left half T becomes T * 0.5, and on
            // a right half it becomes 0.5 + T * 0.5, so T = 0.2 on a right half becomes 0.6.
            intersect = SplineSplineIntersect(newSpline1, newSpline4);
            if (intersect != null)
            {
                intersect.T1 *= 0.5;
                intersect.T2 *= 0.5;
                intersects.Add(intersect);
            }
            intersect = SplineSplineIntersect(newSpline1, newSpline3);
            if (intersect != null)
            {
                intersect.T1 *= 0.5;
                intersect.T2 = 0.5 + intersect.T2 * 0.5;
                intersects.Add(intersect);
            }

            intersect = SplineSplineIntersect(newSpline2, newSpline4);
            if (intersect != null)
            {
                intersect.T1 = 0.5 + intersect.T1 * 0.5;
                intersect.T2 *= 0.5;
                intersects.Add(intersect);
            }
            intersect = SplineSplineIntersect(newSpline2, newSpline3);
            if (intersect != null)
            {
                intersect.T1 = 0.5 + intersect.T1 * 0.5;
                intersect.T2 = 0.5 + intersect.T2 * 0.5;
                intersects.Add(intersect);
            }

            // Removes results whose T1 and T2 both lie within 0.003 of an end. The loop stops
            // before the last entry, so that entry is kept whatever its values, and the first
            // survivor is returned.
            for (int i = 0; i < intersects.Count - 1; i++)
            {
                intersect = intersects[i];
                if (Math.Abs(0.5 - intersect.T1) > 0.497 && Math.Abs(0.5 - intersect.T2) > 0.497)
                {
                    intersects.Remove(intersect);
                    i--;
                }
            }

            if (intersects.Count == 0)
                return null;

            return intersects[0];
        }

        /// <summary>
        /// Chooses the solver by entity type: Line with Line, Line with Spline, or Spline with
        /// Spline. In every case T1 belongs to entity1 and T2 to entity2: for a Spline first and a
        /// Line second, the solver is called with the line first and the parameters are swapped
        /// back. Every entity that is not a Line is cast to Spline.
        /// </summary>
        public static CircuitEntityIntersect Intersect(CircuitEntity entity1, CircuitEntity entity2)
        {
            CircuitEntityIntersect intersect;
            if (entity1 is Line)
            {
                if (entity2 is Line)
                {
                    intersect = LineLineIntersect((Line)entity1, (Line)entity2);
                }
                else
                {
                    intersect = LineSplineIntersect((Line)entity1, (Spline)entity2);
                }
            }
            else
            {
                if (entity2 is Line)
                {
                    intersect = LineSplineIntersect((Line)entity2, (Spline)entity1);
                    if (intersect != null)
                    {
                        double temp = intersect.T1;
                        intersect.T1 = intersect.T2;
                        intersect.T2 = temp;
                    }
                }
                else
                {
                    intersect = SplineSplineIntersect((Spline)entity1, (Spline)entity2);
                }
            }
            return intersect;
        }

        /// <summary>
        /// Cuts two circuits at their crossings and wires the pieces into the shared node graph. It
        /// returns at once when IsOverlapping with tolerance 0.1 reports true. For each crossing
        /// both entities are split at the crossing point, and the new node lists the first part of
        /// each as an in-entity and the second part as an out-entity. A real crossing therefore
        /// ends with two in-entities and two out-entities, which MergeCircuits uses to find
        /// affected circuits. When circuit1 and circuit2 are the same object, only pairs with a
        /// higher second index are tried.
        /// </summary>
        public static void CircuitIntersect(Circuit circuit1, Circuit circuit2)
        {
            if (circuit1.IsOverlapping(circuit2, 0.1))
                return;
            CircuitEntityIntersect intersect;
            CircuitEntity ne, e1, e2;
            double T1, T2;
            for (int entityIndex1 = 0; entityIndex1 < circuit1.Entities.Count; entityIndex1++)
            {
                for (int entityIndex2 = (circuit1 == circuit2) ? (entityIndex1 + 1) : 0; entityIndex2 < circuit2.Entities.Count; entityIndex2++)
                {
                    // A split further down can step entityIndex1 back to −1; this keeps it at zero
                    // or more before it is used.
                    if (entityIndex1 < 0)
                        entityIndex1 = 0;
                    e1 = circuit1.Entities[entityIndex1];
                    e2 = circuit2.Entities[entityIndex2];
                    intersect = Intersect(e1, e2);
                    if (intersect != null)
                    {
                        T1 = intersect.T1;
                        T2 = intersect.T2;
                        // The wiring below treats e1 as the piece up to the crossing and ne as the
                        // piece from the crossing to e1's old end.
                        ne = e1.Split(intersect, T1);
                        if (ne != null)
                        {
                            // ne is placed right after e1 to keep the entity list in path order.
                            // Stepping entityIndex1 back brings the outer loop back to e1 on its
                            // next pass, so the shortened e1 is tested again; in the meantime, the
                            // remaining inner iterations read the entity at the stepped-back
                            // index.
                            circuit1.Entities.Insert(entityIndex1 + 1, ne);
                            if (entityIndex1 >= 0)
                                entityIndex1--;
                            // Rewiring for a split at node X: e1's old exit node N lists ne in
                            // place of e1, ne exits at N, and e1 and ne meet at X. Before: e1 → N.
                            // After: e1 → X → ne → N.
                            e1.ExitIntersect.InEntities.Remove(e1);
                            e1.ExitIntersect.InEntities.Add(ne);

                            ne.ExitIntersect = e1.ExitIntersect;
                            e1.ExitIntersect = intersect;
                            ne.EnterIntersect = intersect;
                            intersect.InEntities.Add(e1);
                            intersect.OutEntities.Add(ne);
                        }
                        else
                        {
                            // When e1 is not split, the crossing is snapped to whichever of e1's
                            // existing nodes is nearer, and e2 is then attached to that node or
                            // merged into it.
                            if (MathUtil.Hypot(intersect.Coord.X - e1.Start.X, intersect.Coord.Y - e1.Start.Y) < MathUtil.Hypot(intersect.Coord.X - e1.End.X, intersect.Coord.Y - e1.End.Y))
                                intersect = e1.EnterIntersect;
                            else
                                intersect = e1.ExitIntersect;
                        }
                        // T2 comes from the original solver result, even when intersect has been
                        // replaced by an existing node above.
                        ne = e2.Split(intersect, T2);
                        if (ne != null)
                        {
                            // e2's index is looked up again because inserting ne for e1 can shift
                            // it when both circuits are the same. Stepping the index back lets the
                            // loop's increment revisit e2, which now ends at the crossing; in the
                            // same-circuit case the index is kept above entityIndex1.
                            entityIndex2 = circuit2.Entities.IndexOf(e2);
                            circuit2.Entities.Insert(entityIndex2 + 1, ne);
                            if (entityIndex2 >= 0)
                            {
                                entityIndex2--;
                                if (circuit1 == circuit2 && entityIndex2 <= entityIndex1)
                                {
                                    entityIndex2 = entityIndex1 + 1;
                                }
                            }
                            e2.ExitIntersect.InEntities.Remove(e2);
                            e2.ExitIntersect.InEntities.Add(ne);

                            ne.ExitIntersect = e2.ExitIntersect;
                            e2.ExitIntersect = intersect;
                            ne.EnterIntersect = intersect;
                            intersect.InEntities.Add(e2);
                            intersect.OutEntities.Add(ne);
                        }
                        else
                        {
                            if (MathUtil.Hypot(intersect.Coord.X - e2.Start.X, intersect.Coord.Y - e2.Start.Y) < MathUtil.Hypot(intersect.Coord.X - e2.End.X, intersect.Coord.Y - e2.End.Y))
                            {
                                // If e2's nearer node is not the crossing node, the two are
                                // merged: that node's in-entities and out-entities are added to
                                // intersect, and every entity now listed there is pointed at
                                // intersect. When it already is the same node, as for two entities
                                // meeting at a shared endpoint, nothing changes.
                                if (intersect != e2.EnterIntersect)
                                {
                                    for (int inIndex = 0; inIndex < e2.EnterIntersect.InEntities.Count; inIndex++)
                                    {
                                        intersect.InEntities.Add(e2.EnterIntersect.InEntities[inIndex]);
                                    }
                                    for (int outIndex = 0; outIndex < e2.EnterIntersect.OutEntities.Count; outIndex++)
                                    {
                                        intersect.OutEntities.Add(e2.EnterIntersect.OutEntities[outIndex]);
                                    }
                                    for (int inNameIndex = 0; inNameIndex < intersect.InEntities.Count; inNameIndex++)
                                    {
                                        intersect.InEntities[inNameIndex].ExitIntersect = intersect;
                                    }
                                    for (int outNameIndex = 0; outNameIndex < intersect.OutEntities.Count; outNameIndex++)
                                    {
                                        intersect.OutEntities[outNameIndex].EnterIntersect = intersect;
                                    }
                                }
                            }
                            else
                            {
                                // The same merge, using e2's exit node when the crossing lies
                                // nearer e2's end.
                                if (intersect != e2.ExitIntersect)
                                {
                                    for (int inIndex = 0; inIndex < e2.ExitIntersect.InEntities.Count; inIndex++)
                                    {
                                        intersect.InEntities.Add(e2.ExitIntersect.InEntities[inIndex]);
                                    }
                                    for (int outIndex = 0; outIndex < e2.ExitIntersect.OutEntities.Count; outIndex++)
                                    {
                                        intersect.OutEntities.Add(e2.ExitIntersect.OutEntities[outIndex]);
                                    }
                                    for (int inNameIndex = 0; inNameIndex < intersect.InEntities.Count; inNameIndex++)
                                    {
                                        intersect.InEntities[inNameIndex].ExitIntersect = intersect;
                                    }
                                    for (int outNameIndex = 0; outNameIndex < intersect.OutEntities.Count; outNameIndex++)
                                    {
                                        intersect.OutEntities[outNameIndex].EnterIntersect = intersect;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does for a single circuit what CircuitIntersect does for a pair, without the overlap
        /// check. Every entity pair with a higher second index is tested; both entities are split
        /// at the crossing and joined through a shared node, or the crossing is merged into the
        /// nearer existing node when no split happens. Two consecutive entities already share a
        /// node, so if neither is split where they meet, intersect is already e2's enter node and
        /// the graph stays as it is.
        /// </summary>
        public static void CircuitSelfIntersect(Circuit circuit)
        {
            CircuitEntityIntersect intersect;
            CircuitEntity ne, e1, e2;
            double T1, T2;
            for (int entityIndex1 = 0; entityIndex1 < circuit.Entities.Count; entityIndex1++)
            {
                for (int entityIndex2 = entityIndex1 + 1; entityIndex2 < circuit.Entities.Count; entityIndex2++)
                {
                    e1 = circuit.Entities[entityIndex1];
                    e2 = circuit.Entities[entityIndex2];
                    intersect = Intersect(e1, e2);
                    if (intersect != null)
                    {
                        T1 = intersect.T1;
                        T2 = intersect.T2;
                        ne = e1.Split(intersect, T1);
                        if (ne != null)
                        {
                            // Unlike in CircuitIntersect, entityIndex1 is stepped back only when
                            // it is above zero, so it never goes negative.
                            circuit.Entities.Insert(entityIndex1 + 1, ne);
                            if (entityIndex1 > 0)
                                entityIndex1--;
                            e1.ExitIntersect.InEntities.Remove(e1);
                            e1.ExitIntersect.InEntities.Add(ne);

                            ne.ExitIntersect = e1.ExitIntersect;
                            e1.ExitIntersect = intersect;
                            ne.EnterIntersect = intersect;
                            intersect.InEntities.Add(e1);
                            intersect.OutEntities.Add(ne);
                        }
                        else
                        {
                            if (MathUtil.Hypot(intersect.Coord.X - e1.Start.X, intersect.Coord.Y - e1.Start.Y) < MathUtil.Hypot(intersect.Coord.X - e1.End.X, intersect.Coord.Y - e1.End.Y))
                                intersect = e1.EnterIntersect;
                            else
                                intersect = e1.ExitIntersect;
                        }
                        ne = e2.Split(intersect, T2);
                        if (ne != null)
                        {
                            // Both indices run over the same list, so entityIndex2 is always
                            // stepped back to revisit e2 and is then kept at least entityIndex1 +
                            // 1.
                            entityIndex2 = circuit.Entities.IndexOf(e2);
                            circuit.Entities.Insert(entityIndex2 + 1, ne);
                            entityIndex2--;
                            if (entityIndex2 <= entityIndex1)
                            {
                                entityIndex2 = entityIndex1 + 1;
                            }
                            e2.ExitIntersect.InEntities.Remove(e2);
                            e2.ExitIntersect.InEntities.Add(ne);

                            ne.ExitIntersect = e2.ExitIntersect;
                            e2.ExitIntersect = intersect;
                            ne.EnterIntersect = intersect;
                            intersect.InEntities.Add(e2);
                            intersect.OutEntities.Add(ne);
                        }
                        else
                        {
                            // The merge of e2's nearer node into intersect follows
                            // CircuitIntersect: the node's lists are copied into intersect, and
                            // every listed entity's node reference is pointed at it.
                            if (MathUtil.Hypot(intersect.Coord.X - e2.Start.X, intersect.Coord.Y - e2.Start.Y) < MathUtil.Hypot(intersect.Coord.X - e2.End.X, intersect.Coord.Y - e2.End.Y))
                            {
                                if (intersect != e2.EnterIntersect)
                                {
                                    for (int inIndex = 0; inIndex < e2.EnterIntersect.InEntities.Count; inIndex++)
                                    {
                                        intersect.InEntities.Add(e2.EnterIntersect.InEntities[inIndex]);
                                    }
                                    for (int outIndex = 0; outIndex < e2.EnterIntersect.OutEntities.Count; outIndex++)
                                    {
                                        intersect.OutEntities.Add(e2.EnterIntersect.OutEntities[outIndex]);
                                    }
                                    for (int inNameIndex = 0; inNameIndex < intersect.InEntities.Count; inNameIndex++)
                                    {
                                        intersect.InEntities[inNameIndex].ExitIntersect = intersect;
                                    }
                                    for (int outNameIndex = 0; outNameIndex < intersect.OutEntities.Count; outNameIndex++)
                                    {
                                        intersect.OutEntities[outNameIndex].EnterIntersect = intersect;
                                    }
                                }
                            }
                            else
                            {
                                if (intersect != e2.ExitIntersect)
                                {
                                    for (int inIndex = 0; inIndex < e2.ExitIntersect.InEntities.Count; inIndex++)
                                    {
                                        intersect.InEntities.Add(e2.ExitIntersect.InEntities[inIndex]);
                                    }
                                    for (int outIndex = 0; outIndex < e2.ExitIntersect.OutEntities.Count; outIndex++)
                                    {
                                        intersect.OutEntities.Add(e2.ExitIntersect.OutEntities[outIndex]);
                                    }
                                    for (int inNameIndex = 0; inNameIndex < intersect.InEntities.Count; inNameIndex++)
                                    {
                                        intersect.InEntities[inNameIndex].ExitIntersect = intersect;
                                    }
                                    for (int outNameIndex = 0; outNameIndex < intersect.OutEntities.Count; outNameIndex++)
                                    {
                                        intersect.OutEntities[outNameIndex].EnterIntersect = intersect;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
