/*
 * Holds an ordered list of circuits, the machining paths, plus a list of registration targets. It
 * reshapes them as a group: bounds, rotation, translation, scaling, mirroring and flipping, with
 * each transform applied both to the circuit's GraphicsPath and to the circuit itself. It also
 * reorders them: cut order by height, nesting order and start-point rotation of outside paths.
 * ProfileBoundaries turns the first and last actual layers into LayerExtents, mirrors them across
 * the board width and derives edge margins from them. IntersectComparer orders intersections by
 * their T1 value.
 */
namespace Torriro.Common.Project.DesignEngine
{
    using Torriro.Common.Core;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Security.Cryptography;
    using System.IO;
    
    public class Circuits : List<Circuit>
    {
        /// <summary>
        /// Registration targets owned by this collection; the copy constructor starts it empty and
        /// does not carry over the source's targets.
        /// </summary>
        private List<RegistrationTarget> targets;
        public Circuits()
        {
            this.targets = new List<RegistrationTarget>();
        }
        
        /// <summary>
        /// A null source yields an empty collection. Otherwise each circuit is rebuilt through the
        /// Circuit copy constructor, so transforms on the copy go to the new Circuit objects.
        /// </summary>
        public Circuits(Circuits circuits) : 
                this()
        {
            if ((circuits == null))
            {
                return;
            }
            foreach (Circuit circuit in circuits)
            {
                this.Add(new Circuit(circuit));
            }
        }
        
        /// <summary>
        /// Returns the live list, so callers that add or remove through it change this collection's
        /// targets directly.
        /// </summary>
        public List<RegistrationTarget> Targets
        {
            get
            {
                return this.targets;
            }
        }
        
        public void AddTarget(PointD center, double radius)
        {
            this.targets.Add(new RegistrationTarget(center, radius));
        }
        
        public RectangleF GetBoundsRec()
        {
            return this.GetBoundsRec(false);
        }
        
        /// <summary>
        /// Starts from sentinels of plus and minus 1,000,000 and widens them with each circuit's
        /// bounds. The Count check follows the loop, so an empty collection returns
        /// RectangleF.Empty rather than a rectangle built from the sentinels.
        /// </summary>
        public RectangleF GetBoundsRec(bool useBoundsPoints)
        {
            float xMin = 1000000;
            float yMin = 1000000;
            float xMax = -1000000;
            float yMax = -1000000;
            RectangleF rect;
            foreach (Circuit circuit in this)
            {
                rect = circuit.GetBoundsRec(useBoundsPoints);
                if ((rect.Left < xMin))
                {
                    xMin = rect.Left;
                }
                if ((rect.Top < yMin))
                {
                    yMin = rect.Top;
                }
                if ((rect.Right > xMax))
                {
                    xMax = rect.Right;
                }
                if ((rect.Bottom > yMax))
                {
                    yMax = rect.Bottom;
                }
            }
            if ((this.Count <= 0))
            {
                return RectangleF.Empty;
            }
            return new RectangleF(xMin, yMin, (xMax - xMin), (yMax - yMin));
        }
        
        /// <summary>
        /// Only circuits on actual layer 0 and on the last layer (totalLayers - 1) count. Layer 0
        /// feeds topLayer and the last layer feeds bottomLayer, and when totalLayers is 1 both
        /// tests pick the same circuits. The result is two mirrored extents, each with an EdgeRect
        /// margin.
        /// </summary>
        public void ProfileBoundaries(LayerExtents bottomLayer, LayerExtents topLayer, float width, float height, float totalReveal, float rotation, int totalLayers)
        {
            bottomLayer.ResetMax();
            topLayer.ResetMax();
            LayerExtents lastExtents = null;
            RectangleF rect;
            PointF pt;
            bool hasUpperLayer = false;
            // The bounds of the first layer-0 circuit serve as the base reference for the reveal
            // test below; they are empty if no layer-0 circuit exists.
            int baseDieIdx = this.FindIndex(new Predicate<Circuit>((c) => (c.ActualLayer == 0)));
            RectangleF baseDieBounds = ((baseDieIdx != -1)  ? this[baseDieIdx].GetBoundsRec() : RectangleF.Empty);
            foreach (Circuit circuit in this)
            {
                if (((circuit.ActualLayer == 0) 
                            || (circuit.ActualLayer == (totalLayers - 1))))
                {
                    // Circuits with no path points are skipped entirely and never set lastExtents.
                    if ((circuit.Path.PointCount == 0))
                    {
                    }
                    else
                    {
                        if ((circuit.ActualLayer == 0))
                        {
                            lastExtents = topLayer;
                        }
                        else
                        {
                            lastExtents = bottomLayer;
                        }
                        if ((hasUpperLayer == false))
                        {
                            hasUpperLayer = (circuit.ActualLayer > 0);
                        }
                        rect = circuit.GetBoundsRec(true);
                        // If an upper-layer circuit comes within totalReveal of the base bounds on
                        // any side, the whole board rectangle is used instead. For example, a base
                        // of (0,0,100,100), a circuit of (3,3,94,94) and a reveal of 5 give a
                        // minimum margin of 3, which is below 5, so the board is used.
                        if (((circuit.ActualLayer > 0) 
                                    && (RectangleMinDiff(baseDieBounds, rect) < totalReveal)))
                        {
                            rect = new RectangleF(0, 0, width, height);
                        }
                        // The vertical extremes pair Top with BottomMost and Bottom with TopMost,
                        // so TopMost tracks the largest Bottom value and BottomMost tracks the
                        // smallest Top value.
                        if ((rect.Left < lastExtents.LeftMost.X))
                        {
                            lastExtents.LeftMost = new PointF(rect.Left, rect.Bottom);
                        }
                        if ((rect.Right > lastExtents.RightMost.X))
                        {
                            lastExtents.RightMost = new PointF(rect.Right, rect.Top);
                        }
                        if (rect.Top < lastExtents.BottomMost.Y)
                        {
                            lastExtents.BottomMost = new PointF(rect.Right, rect.Top);
                        }
                        if ((rect.Bottom > lastExtents.TopMost.Y))
                        {
                            lastExtents.TopMost = new PointF(rect.Left, rect.Bottom);
                        }
                    }
                }
            }
            // With no qualifying upper-layer circuit, bottomLayer copies the points of lastExtents
            // (here topLayer), or the origin if no circuit qualified at all.
            if ((hasUpperLayer == false))
            {
                bottomLayer.LeftMost = ((lastExtents != null)  ? lastExtents.LeftMost : new Point(0, 0));
                bottomLayer.RightMost = ((lastExtents != null)  ? lastExtents.RightMost : new Point(0, 0));
                bottomLayer.BottomMost = ((lastExtents != null)  ? lastExtents.BottomMost : new Point(0, 0));
                bottomLayer.TopMost = ((lastExtents != null)  ? lastExtents.TopMost : new Point(0, 0));
            }
            // Mirrors the extents horizontally with x → width - x. Left and right swap, so the old
            // LeftMost is saved in pt before being overwritten.
            pt = topLayer.LeftMost;
            topLayer.LeftMost = new PointF((width - topLayer.RightMost.X), topLayer.RightMost.Y);
            topLayer.RightMost = new PointF((width - pt.X), pt.Y);
            topLayer.TopMost = new PointF((width - topLayer.TopMost.X), topLayer.TopMost.Y);
            topLayer.BottomMost = new PointF((width - topLayer.BottomMost.X), topLayer.BottomMost.Y);
            // When layer 0 is narrower or shorter than layer 1, the top extents are pushed out to
            // at least the board grown by totalReveal on every side, after rotation. For example,
            // width 100, height 50 and reveal 2 give (-2,-2,104,54) before rotating.
            if (IsRectSmallerThan(this.ByActualLayer(0).GetBoundsRec(), this.ByActualLayer(1).GetBoundsRec()))
            {
                rect = new RectangleF((0 - totalReveal), (0 - totalReveal), (width + (2 * totalReveal)), (height + (2 * totalReveal)));
                RectangleF boardRect = Util.GetRotatedBounds(rect, rotation);
                if ((topLayer.LeftMost.X > boardRect.X))
                {
                    topLayer.LeftMost = new PointF(boardRect.X, topLayer.LeftMost.Y);
                }
                if ((topLayer.RightMost.X < (boardRect.X + boardRect.Width)))
                {
                    topLayer.RightMost = new PointF((boardRect.X + boardRect.Width), topLayer.RightMost.Y);
                }
                if ((topLayer.TopMost.Y < (boardRect.Y + boardRect.Height)))
                {
                    topLayer.TopMost = new PointF(topLayer.TopMost.X, (boardRect.Y + boardRect.Height));
                }
                if ((topLayer.BottomMost.Y > boardRect.Y))
                {
                    topLayer.BottomMost = new PointF(topLayer.BottomMost.X, boardRect.Y);
                }
            }
            // The same width mirroring is applied to bottomLayer. That includes a bottomLayer
            // copied from topLayer above before topLayer was mirrored.
            pt = bottomLayer.LeftMost;
            bottomLayer.LeftMost = new PointF((width - bottomLayer.RightMost.X), bottomLayer.RightMost.Y);
            bottomLayer.RightMost = new PointF((width - pt.X), pt.Y);
            bottomLayer.TopMost = new PointF((width - bottomLayer.TopMost.X), bottomLayer.TopMost.Y);
            bottomLayer.BottomMost = new PointF((width - bottomLayer.BottomMost.X), bottomLayer.BottomMost.Y);
            // Edge values are negated distances from each board side, so a positive value means
            // the extents reach past the board. For example, with width 100 and RightMost.X 103,
            // the right edge is -(100-103) = 3.
            topLayer.Edge = new EdgeRect((topLayer.LeftMost.X * -1), ((height - topLayer.TopMost.Y) * -1), ((width - topLayer.RightMost.X) * -1), (topLayer.BottomMost.Y * -1));
            bottomLayer.Edge = new EdgeRect((bottomLayer.LeftMost.X * -1), ((height - bottomLayer.TopMost.Y) * -1), ((width - bottomLayer.RightMost.X) * -1), (bottomLayer.BottomMost.Y * -1));
        }
        
        /// <summary>
        /// The value is in radians and becomes degrees for Matrix.RotateAt; zero returns at once
        /// without touching anything. Each circuit's path is transformed, and the circuit also
        /// receives the rotation through its own DoRotate.
        /// </summary>
        public void DoRotate(double value, PointD centerPt)
        {
            if ((value == 0))
            {
                return;
            }
            double degrees = MathUtil.RadiansToDegrees(value);
            Matrix m = new Matrix();
            m.RotateAt(System.Convert.ToSingle(degrees), centerPt.ToPointF(), MatrixOrder.Append);
            foreach (Circuit circuit in this)
            {
                circuit.Path.Transform(m);
                circuit.DoRotate(value, centerPt);
            }
        }
        
        /// <summary>
        /// Like DoRotate, this moves the GraphicsPath through a matrix and then forwards the same
        /// offsets to the circuit.
        /// </summary>
        public void Translate(float dX, float dY)
        {
            Matrix m = new Matrix();
            m.Translate(dX, dY);
            foreach (Circuit circuit in this)
            {
                circuit.Path.Transform(m);
                circuit.Translate(dX, dY);
            }
        }
        
        public void Scale(float sX, float sY)
        {
            Matrix m = new Matrix();
            m.Scale(sX, sY);
            foreach (Circuit circuit in this)
            {
                circuit.Path.Transform(m);
                circuit.Scale(sX, sY);
            }
        }
        
        /// <summary>
        /// Reverses both the order of the circuits and the direction of each one.
        /// </summary>
        public void DoReverse()
        {
            this.Reverse();
            foreach (Circuit circuit in this)
            {
                circuit.Reverse();
            }
        }
        
        /// <summary>
        /// Filters on Layer; ByActualLayer filters on ActualLayer. Both return new collections
        /// holding the same circuit references, with no targets.
        /// </summary>
        public Circuits ByLayer(int layer)
        {
            Circuits retVal = new Circuits();
            foreach (Circuit circuit in this)
            {
                if ((circuit.Layer == layer))
                {
                    retVal.Add(circuit);
                }
            }
            return retVal;
        }
        
        public Circuits ByActualLayer(int layer)
        {
            Circuits retVal = new Circuits();
            foreach (Circuit circuit in this)
            {
                if ((circuit.ActualLayer == layer))
                {
                    retVal.Add(circuit);
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// Scans from the end, so among circuits sharing a Layer the latest added one is returned;
        /// null means none match.
        /// </summary>
        public Circuit GetLastCircuitForLayer(int layerIdx)
        {
            if ((this.Count == 0))
            {
                return null;
            }
            for (int i = (this.Count - 1); (i >= 0); i--)
            {
                if ((this[i].Layer == layerIdx))
                {
                    return this[i];
                }
            }
            return null;
        }
        
        /// <summary>
        /// Builds a closed rectangle of the given size with its corner at the origin, drawn up the
        /// left side, across the top, down the right side and back.
        /// </summary>
        public void AddOutsidePath(Tool tool, int layer, float width, float height)
        {
            Circuit circuit = new Circuit(tool, layer);
            circuit.PathStart(0, 0);
            circuit.PathLine(0, height);
            circuit.PathLine(width, height);
            circuit.PathLine(width, 0);
            circuit.PathLine(0, 0);
            this.Add(circuit);
        }
        
        /// <summary>
        /// Returns the largest Y reached, converted through Framework.ToInt. A Start entity only
        /// records its point; a Spline checks every one of its points. Any other entity checks the
        /// last Start point and its own End, so prevPt changes only at Start entities.
        /// </summary>
        public int GetPenHeight()
        {
            PointD prevPt = new PointD(0, 0);
            int maxHeight = 0;
            foreach (Circuit circuit in this)
            {
                foreach (CircuitEntity entity in circuit.Entities)
                {
                    if ((entity.EntityType == CircuitEntityType.Start))
                    {
                        prevPt = entity.Points[0];
                        continue;
                    }
                    if ((entity.EntityType == CircuitEntityType.Spline))
                    {
                        int j = 0;
                        for (j = 0; (j < entity.Points.Length); j++)
                        {
                            PointD pt = entity.Points[j];
                            if ((pt.Y > maxHeight))
                            {
                                maxHeight = Framework.ToInt(pt.Y);
                            }
                        }
                        continue;
                    }
                    if ((prevPt.Y > maxHeight))
                    {
                        maxHeight = Framework.ToInt(prevPt.Y);
                    }
                    if ((entity.End.Y > maxHeight))
                    {
                        maxHeight = Framework.ToInt(entity.End.Y);
                    }
                }
            }
            return maxHeight;
        }
        
        public void Mirror(Line axis)
        {
            for (int i = 0; (i < this.Count); i++)
            {
                this[i].Mirror(axis);
            }
        }
        
        /// <summary>
        /// The axis is the vertical line x = width/2, running from y 0 to y height.
        /// </summary>
        public void Mirror(SizeF size)
        {
            Line axis = new Line(new PointD((size.Width / 2), 0));
            axis.Start = new PointD((size.Width / 2), size.Height);
            this.Mirror(axis);
        }
        
        /// <summary>
        /// Passes MatWidth straight to each circuit's own Mirror overload.
        /// </summary>
        public void Mirror(float MatWidth)
        {
            for (int i = 0; (i < this.Count); i++)
            {
                this[i].Mirror(MatWidth);
            }
        }
        
        /// <summary>
        /// The axis is the horizontal line y = height/2. Unlike Mirror(SizeF), each circuit's
        /// direction is reversed after reflecting.
        /// </summary>
        public void Flip(SizeF size)
        {
            Line axis = new Line(new PointD(0, (size.Height / 2)));
            axis.Start = new PointD(size.Width, (size.Height / 2));
            this.Mirror(axis);
            foreach (Circuit circuit in this)
            {
                circuit.Reverse();
            }
        }
        
        /// <summary>
        /// Scans from the end and removes only the last circuit whose tool PathStartToken begins
        /// with "S", then stops.
        /// </summary>
        public void RemoveOutsides()
        {
            for (int i = (this.Count - 1); (i >= 0); i--)
            {
                if (this[i].Tool.PathStartToken.StartsWith("S"))
                {
                    this.RemoveAt(i);
                    return;
                }
            }
        }
        
        /// <summary>
        /// For "S" tool circuits, the entity list is rotated so that the entity whose start has the
        /// smallest X+Y comes first. For example, sums of [10,3,7] give minIdx 1 and the order
        /// [3,7,10].
        /// </summary>
        public void OptimizeOutsideStarts()
        {
            foreach (Circuit circuit in this)
            {
                double minDistance = 1000000;
                int minIdx = 0;
                if (circuit.Tool.PathStartToken.StartsWith("S"))
                {
                    // A leading Start entity is taken out before the rotation so it is not moved
                    // into the loop. A new Start is then placed at the End of the new last entity,
                    // so the path begins where the rotated sequence closes.
                    bool firstWasStart = (circuit.Entities[0].EntityType == CircuitEntityType.Start);
                    if (firstWasStart)
                    {
                        circuit.Entities.RemoveAt(0);
                    }
                    for (int i = 0; (i < circuit.Entities.Count); i++)
                    {
                        if (((circuit.Entities[i].Start.X + circuit.Entities[i].Start.Y) 
                                    < minDistance))
                        {
                            minIdx = i;
                            minDistance = (circuit.Entities[i].Start.X + circuit.Entities[i].Start.Y);
                        }
                    }
                    for (int i = 0; (i < minIdx); i++)
                    {
                        circuit.Entities.Add(circuit.Entities[0]);
                        circuit.Entities.RemoveAt(0);
                    }
                    if (firstWasStart)
                    {
                        circuit.Entities.Insert(0, new Start(circuit.LastEntity.End));
                    }
                }
            }
        }

        /// <summary>
        /// Each circuit is optimized against the combined bounds of the whole collection, not its
        /// own bounds.
        /// </summary>
        public void OptimizeSplines()
        {
            RectangleF rect = this.GetBoundsRec();
            foreach (Circuit circuit in this)
            {
                circuit.OptimizeSplines(rect);
            }
        }
        
        /// <summary>
        /// Circuits are compared by reference, so the circuit itself is excluded. Any other circuit
        /// whose bounding rectangle the circuit reports being inside makes the result true.
        /// </summary>
        public bool IsInsideCircuit(Circuit circuit)
        {
            foreach (Circuit c in this)
            {
                if (((c != circuit) 
                            && circuit.IsInside(c.GetBoundsRec())))
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Orders circuits by ascending bounding height only; width and position are ignored.
        /// </summary>
        private static int TopLastComp(Circuit c1, Circuit c2)
        {
            RectangleF rect_1 = c1.GetBoundsRec();
            RectangleF rect_2 = c2.GetBoundsRec();
            if ((rect_1.Height < rect_2.Height))
            {
                return -1;
            }
            else
            {
                if ((rect_1.Height > rect_2.Height))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }
        
        /// <summary>
        /// Shortest circuits come first. List.Sort is not stable, so circuits of equal height may
        /// change relative order.
        /// </summary>
        public void CutOrderSort()
        {
            this.Sort(TopLastComp);
        }
        
        /// <summary>
        /// Splits the input into circuits that lie inside some other circuit's bounds and those
        /// that do not. The inside group is ordered recursively and placed ahead of the outside
        /// group. For example, if A holds B and B holds C, the first pass gives inside {B,C} and
        /// outside {A}, and the final result is [C,B,A].
        /// </summary>
        private Circuits OrderByInsides(Circuits circuits)
        {
            Circuits retVal = null;
            if ((circuits.Count < 2))
            {
                retVal = new Circuits();
                if ((circuits.Count == 1))
                {
                    retVal.Add(circuits[0]);
                }
                return retVal;
            }
            Circuits insideCircuits = new Circuits();
            Circuits outsideCircuits = new Circuits();
            int i;
            bool found;
            for (i = 0; (i < circuits.Count); i++)
            {
                found = false;
                for (int j = 0; (j < circuits.Count); j++)
                {
                    if ((((i != j) 
                                && (insideCircuits.IndexOf(circuits[i]) == -1)) 
                                && circuits[i].IsInside(circuits[j].GetBoundsRec())))
                    {
                        insideCircuits.Add(circuits[i]);
                        found = true;
                        break;
                    }
                }
                if ((found == false))
                {
                    outsideCircuits.Add(circuits[i]);
                }
            }
            retVal = this.OrderByInsides(insideCircuits);
            retVal.AddRange(outsideCircuits);
            return retVal;
        }
        
        /// <summary>
        /// Returns the smallest margin between rect2 and rect1 across the four sides, and it is
        /// negative when rect2 sticks out. For example, rect1 (0,0,100,100) and rect2 (5,10,90,80)
        /// give margins 5, 5, 10 and 10, so the result is 5.
        /// </summary>
        private float RectangleMinDiff(RectangleF rect1, RectangleF rect2)
        {
            float[] rVal = new float[4];
            rVal[0] = (rect2.Left - rect1.Left);
            rVal[1] = (rect1.Right - rect2.Right);
            rVal[2] = (rect2.Top - rect1.Top);
            rVal[3] = (rect1.Bottom - rect2.Bottom);
            return Math.Min(Math.Min(rVal[0], rVal[1]), Math.Min(rVal[2], rVal[3]));
        }
        
        /// <summary>
        /// True when rect1 is narrower or shorter than rect2 by more than 0.01; larger in the other
        /// dimension does not matter.
        /// </summary>
        private bool IsRectSmallerThan(RectangleF rect1, RectangleF rect2)
        {
            return (((rect1.Width - rect2.Width) < -0.01) || ((rect1.Height - rect2.Height) < -0.01));
        }
        
        /// <summary>
        /// OrderByInsides builds a new list first, so clearing this collection afterwards does not
        /// disturb the recursion. Innermost circuits end up first.
        /// </summary>
        public void NestSort()
        {
            Circuits circuits = this.OrderByInsides(this);
            this.Clear();
            this.AddRange(circuits);
        }

        /// <summary>
        /// Tools are compared by their PathStartToken strings, not by reference. Zero or one
        /// circuit counts as the same tool.
        /// </summary>
        public bool IsAllSameTool()
        {
            if ((this.Count > 1))
            {
                Tool firstTool = this[0].Tool;
                for (int i = 1; (i < this.Count); i++)
                {
                    if ((this[i].Tool.PathStartToken != firstTool.PathStartToken))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
    
    /// <summary>
    /// Sorts intersections by ascending T1, and equal T1 values compare as 0.
    /// </summary>
    public class IntersectComparer : IComparer<CircuitEntityIntersect>
    {
        public int Compare(CircuitEntityIntersect intersect1, CircuitEntityIntersect intersect2)
        {
            if ((intersect1.T1 < intersect2.T1))
            {
                return -1;
            }
            if (intersect1.T1 > intersect2.T1)
            {
                return 1;
            }
            return 0;
        }
    }
}
