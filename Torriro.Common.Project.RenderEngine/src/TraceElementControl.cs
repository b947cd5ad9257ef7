/*
 * Manages the trace elements shown in a TraceViewer and the subset the user has selected, covering
 * adding and removing, mouse picking, rubber-band selection, moving and snapping, and the screen
 * bounds of the selection. The two TraceElements lists share element instances: an element in
 * selected also has Selected set and a 1-based SelectionOrder, and ClearSelected, SelectElement
 * and HitTest keep flag, order and list in step. Removal, replacement and selection find elements
 * by Index, so Index has to match the element's position in elements; adding, inserting and
 * removing keep it so. UpdateBounds picks the outermost selected elements, and the LeftMost,
 * RightMost, TopMost and BottomMost properties read and shift the selection through them. The
 * actual moving and snapping are left to subclasses through MoveElement and CheckForSnaps.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine.Properties;


namespace Torriro.Common.Project.RenderEngine
{
    public class TraceElementControl : SizeRegionControl
    {
        /// <summary>
        /// Marks "no hit"; GetClosestElement starts from this value, and HitTest returns it on a
        /// miss.
        /// </summary>
        public const double MaxDistance = 9999.0;
        protected const int SnapThreshold = 8;    // in screen points 

        protected TraceElements elements;
        protected TraceElements selected;

        protected TraceElement leftElement = null;
        protected TraceElement rightElement = null;
        protected TraceElement topElement = null;
        protected TraceElement bottomElement = null;

        public TraceElementControl(TraceViewer traceViewer)
        {
            elements = new TraceElements();
            selected = new TraceElements();

            // The viewer becomes the container; the viewport checks below cast Container back to
            // TraceViewer.
            Container = traceViewer;
        }


        #region Properties

        public TraceElements Elements
        {
            get { return elements; }
        }

        public TraceElements Selected
        {
            get { return selected; }
        }

        /// <summary>
        /// Reads selected[0], so at least one element must be selected; with an empty selection the
        /// list indexer throws.
        /// </summary>
        protected int SelectedIndex
        {
            get { return elements.IndexOf(selected[0]); }
        }

        #endregion // Properties


        #region Methods

        public virtual RectangleF GetSelectedBounds()
        {
            return selected.GetBounds();
        }


        #region Element Management

        /// <summary>
        /// UpdateBounds runs after both lists are empty, so the boundary elements end up null.
        /// </summary>
        public virtual void Clear()
        {
            elements.Clear();
            selected.Clear();
            UpdateBounds();
        }

        /// <summary>
        /// The list sets Index to the current count, so the appended element's Index equals its
        /// position.
        /// </summary>
        public virtual void AddElement(TraceElement element)
        {
            elements.AddElement(element);
        }

        public virtual void InsertElement(TraceElement element)
        {
            elements.InsertElement(element);
        }

        /// <summary>
        /// An out-of-range index returns null instead of throwing.
        /// </summary>
        public TraceElement GetElement(int index)
        {
            if (index >= 0 && index < elements.Count)
                return elements[index];

            return null;
        }

        /// <summary>
        /// Uses the element's Index as a position in elements, so it removes whatever element sits
        /// there and also drops that element from the selection. The remaining elements are then
        /// renumbered from 0 so each Index keeps matching its position. When Index is outside the
        /// list, nothing changes and the method returns false.
        /// </summary>
        public virtual bool RemoveElement(TraceElement element)
        {
            if (element.Index >= 0 && element.Index < elements.Count)
            {
                selected.Remove(elements[element.Index]);

                elements.RemoveAt(element.Index);
                elements.ReIndex(0);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Walks selected from its end down to startIndex because each RemoveElement also takes its
        /// element out of selected; going backwards leaves the lower positions still to visit in
        /// place. With four selected and startIndex 2, the third and fourth selected elements are
        /// removed; startIndex 0 removes the whole selection.
        /// </summary>
        public void RemoveSelectedElements(int startIndex)
        {
            for (int i = selected.Count - 1; i >= startIndex; i--)
            {
                RemoveElement(selected[i]);
            }
        }

        /// <summary>
        /// Puts element in place of the stored element with the same Index, in both lists, so it
        /// keeps that selection slot. The new element's Selected and SelectionOrder are not copied
        /// from the old one. If no Index matches, nothing happens.
        /// </summary>
        public virtual void ReplaceElement(TraceElement element)
        {
            for (int i = 0; i < elements.Count; i++)
            {
                if (elements[i].Index == element.Index)
                {
                    int index = selected.IndexOf(elements[i]);

                    if (index != -1)
                        selected[index] = element;

                    elements[i] = element;
                    return;
                }
            }
        }

        public void SelectElements(List<TraceElement> list)
        {
            foreach (TraceElement ele in list)
            {
                SelectElement(ele);
            }
        }

        /// <summary>
        /// Matches by Index, so a different instance with the same Index selects the stored
        /// element. An element already in selected only has its flag set again and keeps its order.
        /// A new one is appended, with SelectionOrder equal to the new count, for example 3 when it
        /// is the third selected.
        /// </summary>
        public void SelectElement(TraceElement element)
        {
            for (int i = 0; i < elements.Count; i++)
            {
                if (elements[i].Index == element.Index)
                {
                    elements[i].Selected = true;

                    if (selected.IndexOf(elements[i]) != -1)
                        return;

                    selected.Add(elements[i]);
                    elements[i].SelectionOrder = selected.Count;
                    return;
                }
            }
        }

        /// <summary>
        /// Acts only on an instance present in elements (a reference match, unlike SelectElement).
        /// The remaining selected elements are not renumbered here; RefreshSelectionOrder does
        /// that.
        /// </summary>
        public void UnselectElement(TraceElement element)
        {
            if (elements.IndexOf(element) != -1)
            {
                element.Selected = false;

                if (selected.IndexOf(element) != -1)
                    selected.Remove(element);

                element.SelectionOrder = -1;
            }
        }

        /// <summary>
        /// Rebuilds the selection from scratch; when applyToTemp is false, temporary circuits are
        /// skipped. SelectionOrder comes from the position in elements rather than in selected, so
        /// skipping leaves gaps: with three elements whose middle one is a temporary circuit, the
        /// orders are 1 and 3. Skipped elements keep whatever Selected flag they had, since only
        /// the list is cleared.
        /// </summary>
        public void SelectAll(bool applyToTemp)
        {
            selected.Clear();

            for (int i = 0; i < elements.Count; i++)
            {
                if (applyToTemp)
                {
                    elements[i].Selected = true;
                    elements[i].SelectionOrder = i + 1;
                    selected.Add(elements[i]);
                }
                else
                {
                    if (elements[i].ElementType != TraceElementType.Circuit || !(elements[i] as TraceCircuit).Temporary)
                    {
                        elements[i].Selected = true;
                        elements[i].SelectionOrder = i + 1;
                        selected.Add(elements[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Collects each circuit with at least one entity for which Merge.Intersect returns
        /// non-null against entity. One such entity is enough and ends the scan of that circuit.
        /// ArcToSpline is called on every circuit before its entities are read, whether or not that
        /// circuit turns out to overlap. Non-circuit elements are never included.
        /// </summary>
        internal TraceElements OverlappingEntities(Torriro.Common.Project.DesignEngine.CircuitEntity entity)
        {
            TraceElements overlapping = new TraceElements();

            foreach (TraceElement element in Elements)
            {
                if (element is TraceCircuit)
                {
                    TraceCircuit traceCircuit = element as TraceCircuit;

                    traceCircuit.Circuit.ArcToSpline();
                    foreach (Torriro.Common.Project.DesignEngine.CircuitEntity e in traceCircuit.Circuit.Entities)
                    {
                        if (Torriro.Common.Project.DesignEngine.PictureFraming.Merge.Intersect(entity, e) != null)
                        {
                            overlapping.Add(element);
                            break;
                        }
                    }
                }
            }

            return overlapping;
        }

        #endregion // Element Management


        #region HitTest

        /// <summary>
        /// Paints from the last element to the first, so element 0 is drawn last and appears on
        /// top.
        /// </summary>
        public virtual void Paint(Graphics g, bool flattened)
        {
            for (int i = elements.Count - 1; i >= 0; i--)
                elements[i].Paint(g, flattened);
        }

        /// <summary>
        /// Picks the closest element and updates the selection. With Control held, the hit
        /// element's selection is toggled: adding puts it last, and removing renumbers the rest.
        /// Without Control, clicking an unselected element makes it the only selection, while
        /// clicking one that is already selected leaves the whole selection unchanged. A miss
        /// clears the selection and returns MaxDistance; otherwise the method returns the hit
        /// distance.
        /// </summary>
        public virtual double HitTest(PointD point)
        {
            double minDistance;

            TraceElement hit = GetClosestElement(point, out minDistance);

            if (hit != null)
            {
                if (IsModifierKeyDown(Keys.Control))
                {
                    hit.Selected = !hit.Selected;

                    if (hit.Selected)
                    {
                        selected.Add(hit);
                        hit.SelectionOrder = selected.Count;
                    }
                    else
                    {
                        selected.Remove(hit);
                        hit.SelectionOrder = -1;
                        RefreshSelectionOrder();
                    }
                }
                else
                {
                    if (!hit.Selected)
                    {
                        ClearSelected();

                        hit.Selected = true;
                        selected.Add(hit);
                        hit.SelectionOrder = 1;
                    }
                }

                return minDistance;
            }

            ClearSelected();

            return MaxDistance;
        }

        /// <summary>
        /// Scans linearly and keeps the smallest distance. Because the comparison is strict, a tie
        /// goes to the earlier element, which is the one Paint draws on top. When no element
        /// reports less than MaxDistance, including an empty list, the method returns null and
        /// leaves minDistance at MaxDistance.
        /// </summary>
        public virtual TraceElement GetClosestElement(PointD point, out double minDistance)
        {
            minDistance = MaxDistance;
            
            double distance;
            int index = -1;

            for (int i = 0; i < elements.Count; i++)
            {
                distance = elements[i].HitTest(point);

                if (distance < minDistance)
                {
                    minDistance = distance;
                    index = i;
                }
            }

            if (index == -1)
                return null;

            return elements[index];
        }
        #endregion // HitTest


        #region Transformations

        /// <summary>
        /// Moves each selected element by (dX, dY) through MoveElement and refreshes the bounds. If
        /// snap is true, it then asks CheckForSnaps; when that finds any snaps, each selected
        /// element is moved again by its own GetPositionDelta, and the bounds are not refreshed
        /// after this second move. Returns null when snap is false, and otherwise whatever
        /// CheckForSnaps returned, which is null in this base class.
        /// </summary>
        public Snaps MoveSelectedElements(double dX, double dY, bool snap)
        {
            foreach (TraceElement ele in selected)
            {
                MoveElement(ele, dX, dY);
            }

            UpdateBounds();

            if (!snap)
                return null;

            Snaps snaps = CheckForSnaps();

            if (snaps != null && snaps.Count > 0)
            {
                foreach (TraceElement ele in selected)
                {
                    PointD delta = ele.GetPositionDelta();
                    MoveElement(ele, delta.X, delta.Y);
                }
            }

            return snaps;
        }

        /// <summary>
        /// Moves every element, selected or not, and leaves the bounds untouched.
        /// </summary>
        public void MoveElements(double dX, double dY)
        {
            foreach (TraceElement ele in elements)
            {
                MoveElement(ele, dX, dY);
            }
        }

        /// <summary>
        /// Does nothing here, so the move methods above have no effect unless a subclass overrides
        /// this.
        /// </summary>
        public virtual void MoveElement(TraceElement element, double dX, double dY)
        {
        }

        public virtual Snaps CheckForSnaps()
        {
            return null;
        }

        /// <summary>
        /// Refreshes every element's screen position first, so the rectangle test uses current
        /// positions. It then replaces the selection with the elements that IsBoundedBy places
        /// inside screenBounds. With requireCutType, circuits whose tool maps to BevelType.Draw are
        /// left out, while non-circuit elements always qualify. Orders follow the order of
        /// elements, starting at 1.
        /// </summary>
        public void SelectBounded(RectangleF screenBounds, bool requireCutType = false)
        {
            UpdateElementPositions();
            ClearSelected();

            foreach (TraceElement ele in elements)
            {
                if (ele.IsBoundedBy(screenBounds))
                {
                    if (requireCutType)
                    {
                        if (ele.ElementType != TraceElementType.Circuit || DesignEngine.PictureFraming.CMCTool.BevelTypeFromTool((ele as TraceCircuit).Circuit.Tool) != DesignEngine.BevelType.Draw)
                        {
                            SelectElement(ele);
                            ele.SelectionOrder = selected.IndexOf(ele) + 1;
                        }
                    }
                    else
                    {
                        SelectElement(ele);
                        ele.SelectionOrder = selected.IndexOf(ele) + 1;
                    }
                }
            }
        }

        #endregion // Transformations

        /// <summary>
        /// Resets the flag and the order on every element, not only on those in selected, then
        /// empties the list.
        /// </summary>
        public void ClearSelected()
        {
            for (int i = 0; i < elements.Count; i++)
            {
                elements[i].Selected = false;
                elements[i].SelectionOrder = -1;
            }

            selected.Clear();
        }

        /// <summary>
        /// Renumbers the selected elements from 1 to Count by list position, closing gaps left by
        /// removals.
        /// </summary>
        public void RefreshSelectionOrder()
        {
            for (int i = 0; i < selected.Count; i++)
            {
                selected[i].SelectionOrder = i + 1;
            }
        }

        #endregion // Methods


        #region Bounds Management

        /// <summary>
        /// Among the selected, non-temporary elements, picks those with the smallest X (left), the
        /// largest X + Width (right), the smallest Y (top) and the largest Y + Height (bottom);
        /// maxLeft and maxTop track the smallest values seen. Strict comparisons keep the first
        /// element in list order on ties. With nothing selected, all four stay null and the
        /// LeftMost to BottomMost getters return (0, 0).
        /// </summary>
        private void SetBoundaryElements()
        {
            leftElement = null;
            rightElement = null;
            topElement = null;
            bottomElement = null;

            if (elements.Count == 0)
                return;

            float maxLeft = Single.MaxValue;
            float maxRight = Single.MinValue;
            float maxBottom = Single.MinValue;
            float maxTop = Single.MaxValue;

            foreach (TraceElement ele in Elements)
            {
                if (ele.Selected)
                {
                    if (ele.ElementType != TraceElementType.Circuit || !(ele as TraceCircuit).Temporary)
                    {
                        if (leftElement == null || ele.ScreenPosition.Location.X < maxLeft)
                        {
                            leftElement = ele;
                            maxLeft = ele.ScreenPosition.Location.X;
                        }

                        if (rightElement == null || ele.ScreenPosition.Location.X + ele.ScreenPosition.Width > maxRight)
                        {
                            rightElement = ele;
                            maxRight = ele.ScreenPosition.Location.X + ele.ScreenPosition.Width;
                        }

                        if (bottomElement == null || ele.ScreenPosition.Location.Y + ele.ScreenPosition.Height > maxBottom)
                        {
                            bottomElement = ele;
                            maxBottom = ele.ScreenPosition.Location.Y + ele.ScreenPosition.Height;
                        }

                        if (topElement == null || ele.ScreenPosition.Location.Y < maxTop)
                        {
                            topElement = ele;
                            maxTop = ele.ScreenPosition.Location.Y;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Changes nothing but the ScreenPosition of selected elements; the LeftMost to BottomMost
        /// setters use it.
        /// </summary>
        private void UpdateElementPositions(float deltaX, float deltaY)
        {
            foreach (TraceElement ele in elements)
            {
                if (ele.Selected)
                {
                    ele.ScreenPosition = new RectangleF(new PointF(ele.ScreenPosition.Location.X + deltaX, ele.ScreenPosition.Location.Y + deltaY), 
                                                        ele.ScreenPosition.Size);
                }
            }
        }

        private void UpdateElementPositions()
        {
            foreach (TraceElement ele in elements)
            {
                ele.UpdatePosition();
            }
        }

        /// <summary>
        /// Decides on which sides of bounds a snap can be offered, by checking which edges of
        /// bounds fall inside the viewer's screen viewport on their axis. foundHorizontal and
        /// foundVertical mean the viewport's span on that axis lies inside bounds. A visible bottom
        /// edge (Y + Height) adds SnapLocation.Top and a visible top edge adds SnapLocation.Bottom,
        /// each also needing horizontal presence; Left and Right need vertical presence. With a
        /// viewport of 0..100 on both axes and bounds of X 20..80, Y 90..150, the result is Bottom,
        /// Left and Right.
        /// </summary>
        protected List<SnapLocation> GetLocationsInViewPort(RectangleF bounds)
        {
            List<SnapLocation> locations = new List<SnapLocation>();
            RectangleF viewPort = (Container as TraceViewer).ScreenViewPort;

            bool foundTop = bounds.Y >= viewPort.Y && bounds.Y <= viewPort.Y + viewPort.Height;
            bool foundBottom = bounds.Y + bounds.Height >= viewPort.Y && bounds.Y + bounds.Height <= viewPort.Y + viewPort.Height;
            bool foundLeft = bounds.X >= viewPort.X && bounds.X <= viewPort.X + viewPort.Width;
            bool foundRight = bounds.X + bounds.Width >= viewPort.X && bounds.X + bounds.Width <= viewPort.X + viewPort.Width;
            bool foundHorizontal = viewPort.X >= bounds.X && viewPort.X <= bounds.X + bounds.Width
                                                          && viewPort.X + viewPort.Width >= bounds.X
                                                          && viewPort.X + viewPort.Width <= bounds.X + bounds.Width;
            bool foundVertical = viewPort.Y >= bounds.Y && viewPort.Y <= bounds.Y + bounds.Height
                                                        && viewPort.Y + viewPort.Height >= bounds.Y
                                                        && viewPort.Y + viewPort.Height <= bounds.Y + bounds.Height;

            if (foundBottom && (foundLeft || foundRight || foundHorizontal))
                locations.Add(SnapLocation.Top);

            if (foundTop && (foundLeft || foundRight || foundHorizontal))
                locations.Add(SnapLocation.Bottom);

            if (foundLeft && (foundTop || foundBottom || foundVertical))
                locations.Add(SnapLocation.Left);

            if (foundRight && (foundTop || foundBottom || foundVertical))
                locations.Add(SnapLocation.Right);

            return locations;
        }

        /// <summary>
        /// True when bounds has an edge inside the viewport on both axes, or an edge on one axis
        /// while spanning the viewport completely on the other. With a viewport of 0..100 on both
        /// axes, bounds of X -50..150, Y 40..60 give true. When neither axis has an edge inside,
        /// the result is false, including for bounds that enclose the whole viewport.
        /// </summary>
        protected bool IsBoundsInViewPort(RectangleF bounds)
        {
            RectangleF viewPort = (Container as TraceViewer).ScreenViewPort;

            bool foundVertical = bounds.Y >= viewPort.Y && bounds.Y <= viewPort.Y + viewPort.Height
                              || bounds.Y + bounds.Height >= viewPort.Y && bounds.Y + bounds.Height <= viewPort.Y + viewPort.Height;
            bool foundHorizontal = bounds.X >= viewPort.X && bounds.X <= viewPort.X + viewPort.Width
                                || bounds.X + bounds.Width >= viewPort.X && bounds.X + bounds.Width <= viewPort.X + viewPort.Width;

            if (foundVertical && !foundHorizontal)
                return viewPort.X >= bounds.X && viewPort.X <= bounds.X + bounds.Width
                                              && viewPort.X + viewPort.Width >= bounds.X
                                              && viewPort.X + viewPort.Width <= bounds.X + bounds.Width;

            if (!foundVertical && foundHorizontal)
                return viewPort.Y >= bounds.Y && viewPort.Y <= bounds.Y + bounds.Height
                                              && viewPort.Y + viewPort.Height >= bounds.Y
                                              && viewPort.Y + viewPort.Height <= bounds.Y + bounds.Height;

            if (foundVertical && foundHorizontal)
                return true;

            return false;
        }

        protected bool IsPointInViewPort(PointF point)
        {
            RectangleF viewPort = (Container as TraceViewer).ScreenViewPort;

            return viewPort.Contains(point);
        }

        /// <summary>
        /// Compares against ViewPort, not ScreenViewPort as the checks above do. A horizontal guide
        /// is tested only on Y, and any other guide only on X; positions on the viewport edges
        /// count as inside.
        /// </summary>
        protected bool IsGuideInViewPort(TraceGuide guide)
        {
            TraceViewer traceViewer = Container as TraceViewer;

            if (guide.Direction == GuideDirection.Horizontal)
            {

                if (guide.Location.Y < traceViewer.ViewPort.Y)
                    return false;
                if (guide.Location.Y > traceViewer.ViewPort.Y + traceViewer.ViewPort.Height)
                    return false;

                return true;
            }

            if (guide.Location.X < traceViewer.ViewPort.X)
                return false;
            if (guide.Location.X > traceViewer.ViewPort.X + traceViewer.ViewPort.Width)
                return false;

            return true;
        }

        /// <summary>
        /// Runs the base update first. The boundary elements are then chosen from the
        /// ScreenPosition values held at that moment, and only afterwards does every element
        /// recompute its position.
        /// </summary>
        public override void UpdateBounds()
        {
            base.UpdateBounds();

            SetBoundaryElements();
            UpdateElementPositions();
        }

        /// <summary>
        /// X and Y come from BottomMostPoints[0], which is (LeftMost.X, BottomMost.Y); the width is
        /// RightMost.X - LeftMost.X and the height is TopMost.Y - BottomMost.Y.
        /// </summary>
        public RectangleF SelectionBounds
        {
            get
            {
                PointF[] topLine = TopMostPoints;
                PointF[] bottomLine = BottomMostPoints;

                return new RectangleF(bottomLine[0].X, bottomLine[0].Y, bottomLine[1].X - bottomLine[0].X, topLine[0].Y - bottomLine[0].Y);
            }
        }

        /// <summary>
        /// Each edge's point pair uses that edge's own coordinate and takes the other axis from the
        /// neighbouring extremes.
        /// </summary>
        public PointF[] LeftMostPoints
        {
            get
            {
                return new PointF[] { new PointF(LeftMost.X, BottomMost.Y), new PointF(LeftMost.X, TopMost.Y) };
            }

        }

        public PointF[] RightMostPoints
        {
            get
            {
                return new PointF[] { new PointF(RightMost.X, BottomMost.Y), new PointF(RightMost.X, TopMost.Y) };
            }
        }

        public PointF[] TopMostPoints
        {
            get
            {
                return new PointF[] { new PointF(LeftMost.X, TopMost.Y), new PointF(RightMost.X, TopMost.Y) };
            }
        }

        public PointF[] BottomMostPoints
        {
            get
            {
                return new PointF[] { new PointF(LeftMost.X, BottomMost.Y), new PointF(RightMost.X, BottomMost.Y) };
            }
        }

        /// <summary>
        /// The setter shifts the whole selection horizontally so the left element's X equals
        /// value.X; for example, a left element at X 40 and value.X 25 move every selected element
        /// by -15. The Y of value is ignored, and with no left element the shift is 0.
        /// </summary>
        public override PointF LeftMost
        {
            get
            {
                if (leftElement == null)
                    return new PointF(0, 0);

                return leftElement.ScreenPosition.Location;
            }
            set
            {
                float deltaX = leftElement != null ? value.X - leftElement.ScreenPosition.Location.X : 0.0f;

                UpdateElementPositions(deltaX, 0.0f);
            }
        }

        /// <summary>
        /// Reports the right edge (X + Width) of the right element, together with that element's Y;
        /// the setter aligns that edge to value.X.
        /// </summary>
        public override PointF RightMost
        {
            get
            {
                if (rightElement == null)
                    return new PointF(0, 0);

                return new PointF(rightElement.ScreenPosition.Location.X + rightElement.ScreenPosition.Width, rightElement.ScreenPosition.Location.Y);
            }
            set
            {
                float deltaX = rightElement != null ? value.X - (rightElement.ScreenPosition.Location.X + rightElement.ScreenPosition.Width) : 0.0f;

                UpdateElementPositions(deltaX, 0.0f);
            }
        }

        /// <summary>
        /// The setter shifts the selection vertically so the top element's Y equals value.Y.
        /// </summary>
        public override PointF TopMost
        {
            get
            {
                if (topElement == null)
                    return new PointF(0, 0);

                return new PointF(topElement.ScreenPosition.Location.X, topElement.ScreenPosition.Location.Y);
            }
            set
            {
                float deltaY = topElement != null ? value.Y - topElement.ScreenPosition.Location.Y : 0.0f;

                UpdateElementPositions(0.0f, deltaY);
            }
        }

        /// <summary>
        /// Reports the bottom edge (Y + Height); the setter aligns it to value.Y.
        /// </summary>
        public override PointF BottomMost
        {
            get
            {
                if (bottomElement == null)
                    return new PointF(0, 0);

                return new PointF(bottomElement.ScreenPosition.Location.X, bottomElement.ScreenPosition.Location.Y + bottomElement.ScreenPosition.Height);
            }
            set
            {
                float deltaY = bottomElement != null ? value.Y - (bottomElement.ScreenPosition.Location.Y + bottomElement.ScreenPosition.Height) : 0.0f;

                UpdateElementPositions(0.0f, deltaY);
            }
        }

        #endregion // Bounds Management
    }
}
