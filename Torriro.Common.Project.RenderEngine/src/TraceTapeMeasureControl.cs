/*
 * Manages tape-measure trace elements on a TraceViewer. It tracks which tapes have an end bound to
 * a circuit entity, hit-tests and drags their two end handles, binds ends to entity handles, and
 * snaps ends or selections to guides. The attached list is a subset of Elements that add, remove,
 * replace and move keep in step. HandleHitTest sets both the selected handle and the selection,
 * and MoveSelectedHandle and AttachEntity then read these through SelectedIndex. Guide snapping
 * compares positions in screen space with fixed tolerances of 10 and 8.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
    public class TraceTapeMeasureControl : TraceElementControl
    {
        /// <summary>
        /// Tapes with at least one end bound to an entity. RemoveElement and ReplaceElement find
        /// entries by Index, while MoveElement removes them by reference.
        /// </summary>
        private List<TraceTapeMeasure> attached;
        /// <summary>
        /// The end last hit by HandleHitTest, or None. MoveSelectedHandle uses it to decide which
        /// end to drag.
        /// </summary>
        private TraceTapeMeasureHandle selectedHandle;

        public TraceTapeMeasureControl(TraceViewer traceViewer)
            : base(traceViewer)
        {
            this.attached = new List<TraceTapeMeasure>();
            this.selectedHandle = TraceTapeMeasureHandle.None;
        }

        public List<TraceTapeMeasure> Attached
        {
            get { return this.attached; }
        }

        public TraceTapeMeasureHandle SelectedHandle
        {
            get { return this.selectedHandle; }
            set { this.selectedHandle = value; }
        }

        /// <summary>
        /// The attached list is emptied along with the base elements so it keeps no tapes that are
        /// no longer shown.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            this.attached.Clear();
        }

        public override void AddElement(TraceElement element)
        {
            base.AddElement(element);

            // Elements here are treated as TraceTapeMeasure, and only tapes with an end already
            // bound are added to the attached list.
            TraceTapeMeasure tape = element as TraceTapeMeasure;
            if (tape.AttachedEntity1 != null || tape.AttachedEntity2 != null)
                this.attached.Add(tape);
        }

        public override bool RemoveElement(TraceElement element)
        {
            // The attached entry is dropped only when the base removal succeeded. The search runs
            // from the end and stops at the first entry with the same Index.
            if (base.RemoveElement(element))
            {
                for (int i = this.attached.Count - 1; 0 <= i; i--)
                {
                    if (this.attached[i].Index == element.Index)
                    {
                        this.attached.RemoveAt(i);
                        break;
                    }
                }
                return true;
            }
            return false;
        }

        public override void ReplaceElement(TraceElement element)
        {
            base.ReplaceElement(element);

            // An existing attached entry with the same Index is overwritten so the list holds the
            // new object. A new entry is added only when none existed and the tape reports
            // IsAttached.
            TraceTapeMeasure element1 = element as TraceTapeMeasure;
            bool found = false;
            for (int i = 0; i < this.attached.Count; i++)
            {
                if (this.attached[i].Index == element.Index)
                {
                    this.attached[i] = element1;
                    found = true;
                    break;
                }
            }

            if (!found && element1.IsAttached)
                this.attached.Add(element1);
        }

        public override double HitTest(PointD point)
        {
            double result = base.HitTest(point);
            // When the base test finds nothing in range, the end handles are tried, and a handle
            // hit is reported as distance 0 so it outranks other hits. For example, a base result
            // of MaxDistance with the point on a Location2 handle returns 0.0.
            if (result == TraceTapeMeasureControl.MaxDistance)
            {
                if (HandleHitTest(point))
                {
                    return 0.0;
                }
                return TraceTapeMeasureControl.MaxDistance;
            }

            return result;
        }

        public bool HandleHitTest(PointD point)
        {
            TraceTapeMeasure tape;
            // Elements are checked in order. The first tape with a hit handle becomes the only
            // selected element, and its handle is recorded.
            for (int i = 0; i < this.Elements.Count; i++)
            {
                tape = this.Elements[i] as TraceTapeMeasure;

                // This is overwritten for each element, so if no tape is hit it ends as None and
                // the method returns false.
                this.selectedHandle = tape.HandleHitTest(point);
                if (this.selectedHandle != TraceTapeMeasureHandle.None)
                {
                    ClearSelected();

                    this.Elements[i].Selected = true;
                    this.selected.Add(this.Elements[i]);

                    break;
                }
            }

            return (this.selectedHandle != TraceTapeMeasureHandle.None);
        }

        public PointD? GetClosestElementHandle(PointD point)
        {
            // Returns the world position of the hit end on the first tape in element order,
            // checking Location1 before Location2. Distances are not compared. Returns null when
            // no handle is hit.
            foreach (var tape in elements)
            {
                var tape1 = tape as TraceTapeMeasure;
                var handle = tape1.HandleHitTest(point);
                if (handle == TraceTapeMeasureHandle.Location1)
                    return tape1.Location1;
                else if (tape1.HandleHitTest(point) == TraceTapeMeasureHandle.Location2)
                    return tape1.Location2;
            }
            return null;
        }

        public override void MoveElement(TraceElement element, double dX, double dY)
        {
            TraceTapeMeasure tape = element as TraceTapeMeasure;
            // Shifting the whole tape takes both ends off their entity handles, so both
            // attachments are released and the tape leaves the attached list.
            tape.Relocate(dX, dY);

            tape.Detach(TraceTapeMeasureHandle.Location1);
            tape.Detach(TraceTapeMeasureHandle.Location2);

            this.attached.Remove(tape);
        }

        public void MoveSelectedHandle(PointD point)
        {
            // Needs a selected tape. The dragged end goes to point while the other end stays
            // fixed. If selectedHandle is None, no case matches and nothing changes.
            int index = this.SelectedIndex;
            if (index == -1)
                return;

            TraceViewer container = this.Container as TraceViewer;

            TraceTapeMeasure tapeMeasure = this.Elements[index] as TraceTapeMeasure;
            switch (this.selectedHandle)
            {
                case TraceTapeMeasureHandle.Location1:
                    tapeMeasure.Resize(point, tapeMeasure.Location2);

                    // An attached end stays bound only while it exactly equals the entity's handle
                    // point. Any other position detaches that end.
                    if (tapeMeasure.AttachedEntity1 != null &&
                        container.GetEntityHandlePoint(tapeMeasure.AttachedEntity1, tapeMeasure.AttachedToHandle1) != tapeMeasure.Location1)
                        tapeMeasure.Detach(this.selectedHandle);

                    break;

                case TraceTapeMeasureHandle.Location2:
                    tapeMeasure.Resize(tapeMeasure.Location1, point);

                    if (tapeMeasure.AttachedEntity2 != null &&
                        container.GetEntityHandlePoint(tapeMeasure.AttachedEntity2, tapeMeasure.AttachedToHandle2) != tapeMeasure.Location2)
                        tapeMeasure.Detach(this.selectedHandle);

                    break;
            }
        }

        public bool AttachEntity(CircuitEntity entity, PointD point)
        {
            TraceViewer container = this.Container as TraceViewer;
            // Fails when point is not on a handle of the entity or no tape is selected. Otherwise
            // it binds whichever end lies near point, trying Location1 first.
            EntityHandle entityHandle = container.GetEntityHandle(entity, point);
            if (entityHandle == EntityHandle.None)
                return false;

            int index = this.SelectedIndex;
            if (index == -1)
                return false;

            TraceTapeMeasure tapeMeasure = this.Elements[index] as TraceTapeMeasure;

            if (container.PointsAreNear(tapeMeasure.Location1, point))
            {
                tapeMeasure.AttachEntity(entity, point, entityHandle, TraceTapeMeasureHandle.Location1);
                // The IndexOf check keeps a tape from appearing twice when its second end is
                // bound.
                if (this.attached.IndexOf(tapeMeasure) == -1)
                    this.attached.Add(tapeMeasure);
                return true;
            }
            else if (container.PointsAreNear(tapeMeasure.Location2, point))
            {
                tapeMeasure.AttachEntity(entity, point, entityHandle, TraceTapeMeasureHandle.Location2);
                if (this.attached.IndexOf(tapeMeasure) == -1)
                    this.attached.Add(tapeMeasure);
                return true;
            }

            return false;
        }

        public void UpdateAttached(CircuitEntity originalEntity, CircuitEntity newEntity)
        {
            // Passes the entity replacement to every tape so that bindings to originalEntity move
            // to newEntity.
            foreach (TraceElement element in this.Elements)
                (element as TraceTapeMeasure).UpdateAttached(originalEntity, newEntity);
        }

        public void SnapSelectedHandleToGuide()
        {
            int index = this.SelectedIndex;
            if (index == -1)
                return;

            TraceViewer container = this.Container as TraceViewer;
            TraceTapeMeasure spaceRange = this.Elements[index] as TraceTapeMeasure;

            // Ends are compared to guides in screen coordinates so the 10-unit tolerance does not
            // depend on zoom.
            var location1 = container.WorldToScreen(spaceRange.Location1);
            var location2 = container.WorldToScreen(spaceRange.Location2);

            foreach (TraceGuide guide in container.Guides)
            {
                switch (guide.Direction)
                {
                    case GuideDirection.Horizontal:
                        // For each guide only one end snaps, and Location1 takes priority. For
                        // example, with location1.Y = 103 and the guide at Y = 100, the difference
                        // is 3, so Location1 moves to (location1.X, 100) converted back to world.
                        // A later guide can snap the same end again.
                        if (Math.Abs(guide.ScreenPosition.Y - location1.Y) <= 10.0)
                            spaceRange.Location1 = new PointD(container.ScreenToWorld(new PointF(location1.X, guide.ScreenPosition.Y)));
                        else if (Math.Abs(guide.ScreenPosition.Y - location2.Y) <= 10.0)
                            spaceRange.Location2 = new PointD(container.ScreenToWorld(new PointF(location2.X, guide.ScreenPosition.Y)));
                        break;

                    case GuideDirection.Vertical:
                        if (Math.Abs(guide.ScreenPosition.X - location1.X) <= 10.0)
                            spaceRange.Location1 = new PointD(container.ScreenToWorld(new PointF(guide.ScreenPosition.X, location1.Y)));
                        else if (Math.Abs(guide.ScreenPosition.X - location2.X) <= 10)
                            spaceRange.Location2 = new PointD(container.ScreenToWorld(new PointF(guide.ScreenPosition.X, location2.Y)));
                        break;
                }
            }
        }

        public override Snaps CheckForSnaps()
        {
            // Collects snaps of the selection's outer edges against every guide, then runs
            // ProcessSnaps and CleanUp on them before returning.
            Snaps snaps = new Snaps();
            TraceViewer container = this.Container as TraceViewer;
            RectangleF guidesRect = container.GuideWorldBoundary;

            foreach (TraceGuide guide in container.Guides)
                AddGuideSnaps(snaps, guide, guidesRect);

            snaps.ProcessSnaps(this);
            snaps.CleanUp();
            return snaps;
        }

        private void AddGuideSnaps(Snaps snaps, TraceGuide guide, RectangleF guidesRect)
        {
            // Nothing is added if either the guide or the selection bounds lie outside the
            // viewport.
            if (!IsGuideInViewPort(guide) || !IsBoundsInViewPort(this.SelectionBounds))
                return;

            switch (guide.Direction)
            {
                case GuideDirection.Horizontal:
                    // Horizontal guides are tested against the bottom and top edges, and vertical
                    // guides against the left and right edges. Each delta subtracts the guide's
                    // screen position, and the snap line spans the guide boundary rectangle at the
                    // guide's world coordinate.
                    AddSnap(snaps, this.BottomMost.Y - guide.ScreenPosition.Y, SnapLocation.Bottom, new PointD(guidesRect.Left, guide.Location.Y), new PointD(guidesRect.Right, guide.Location.Y), HandleLocation.BottomMiddle);
                    AddSnap(snaps, this.TopMost.Y - guide.ScreenPosition.Y, SnapLocation.Top, new PointD(guidesRect.Left, guide.Location.Y), new PointD(guidesRect.Right, guide.Location.Y), HandleLocation.TopMiddle);
                    break;

                case GuideDirection.Vertical:
                    AddSnap(snaps, this.LeftMost.X - guide.ScreenPosition.X, SnapLocation.Left, new PointD(guide.Location.X, guidesRect.Top), new PointD(guide.Location.X, guidesRect.Bottom), HandleLocation.MiddleLeft);
                    AddSnap(snaps, this.RightMost.X - guide.ScreenPosition.X, SnapLocation.Right, new PointD(guide.Location.X, guidesRect.Top), new PointD(guide.Location.X, guidesRect.Bottom), HandleLocation.MiddleRight);
                    break;
            }
        }

        private void AddSnap(Snaps snaps, float delta, SnapLocation snapLocation, PointD guidePt1, PointD guidePt2, HandleLocation anchorHandle)
        {
            // A snap is added when the edge is within 8 units on either side. A delta of -5 adds
            // one and a delta of 9 does not. The guide line's endpoints are converted to screen
            // coordinates for the Snap.
            if (Math.Abs(delta) <= 8f)
            {
                TraceViewer container = this.Container as TraceViewer;
                snaps.Add(new Snap(snapLocation, SnapTargetType.Guide, HandleLocation.Outside, false, container.WorldToScreen(guidePt1), container.WorldToScreen(guidePt2), anchorHandle, this));
            }
        }
    }
}
