/*
 * Keeps a list of alignments between the control being dragged and a reference coordinate, and
 * applies them to that control. ProcessSnaps fully applies only the first active snap on each axis
 * through SetNewLocation. A handle drag goes through UpdateHandlePointFromSnap, which accounts for
 * rotation. For later snaps on an axis already handled, ProcessSnaps only realigns their Target.
 * CleanUp drops snaps whose target control no longer lines up with the stored Target and refreshes
 * the Target of ExactMatch snaps. Borders snaps turn on BordersMode on an OpeningSelectionControl
 * while edges are read or moved, and turn it off again afterwards.
 */
using Torriro.Common.Project.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Torriro.Common.Project.RenderEngine
{
    #region Snap
    /// <summary>
    /// A single alignment, with the point on the target, the coordinate to move to, which side or
    /// centre is aligned, and which handle is being dragged.
    /// </summary>
    public class Snap
    {
        /// <summary>
        /// Only the coordinate on the snapped axis is rewritten by SetNewLocation; the other
        /// coordinate of Target is carried over unchanged.
        /// </summary>
        PointF target, reference;
        SnapLocation location;
        /// <summary>
        /// handle is the handle being dragged, where Move means the whole control moves.
        /// controlAnchorHandle is the handle whose point UpdateHandlePoints rewrites.
        /// </summary>
        HandleLocation handle, controlAnchorHandle;
        SnapTargetType type;
        /// <summary>
        /// Display-only snaps are skipped by ProcessSnaps but stay in the list, and CleanUp still
        /// tests and can remove them.
        /// </summary>
        bool displayOnly;
        SizeRegionControl targetControl;

        public PointF Target { get { return target; } set { target = value; } }
        public PointF Reference { get { return reference; } set { reference = value; } }
        internal SnapLocation Location { get { return location; } set { location = value; } }
        internal HandleLocation Handle { get { return handle; } set { handle = value; } }
        public HandleLocation ControlAnchorHandle { get { return controlAnchorHandle; } set { controlAnchorHandle = value; } }
        public SnapTargetType Type { get { return type; } }
        public bool DisplayOnly { get { return displayOnly; } set { displayOnly = value; } }
        public SizeRegionControl TargetControl { get { return targetControl; } set { targetControl = value; } }

        public Snap(SnapLocation location, SnapTargetType type, HandleLocation handle, bool displayOnly, PointF target, PointF reference, HandleLocation controlAnchorHandle, SizeRegionControl targetControl)
        {
            this.location = location;
            this.type = type;
            this.handle = handle;
            this.displayOnly = displayOnly;
            this.target = target;
            this.reference = reference;
            this.controlAnchorHandle = controlAnchorHandle;
            this.targetControl = targetControl;
        }

        /// <summary>
        /// Builds the two points from separate coordinates and passes them to the main constructor.
        /// </summary>
        public Snap(SnapLocation location, SnapTargetType type, HandleLocation handle, bool displayOnly, float targetX, float targetY, float referenceX, float referenceY, HandleLocation controlAnchorHandle, SizeRegionControl targetControl)
            : this(location, type, handle, displayOnly, new PointF(targetX, targetY), new PointF(referenceX, referenceY), controlAnchorHandle, targetControl)
        {
        }
    }
    #endregion

    #region Snaps
    public class Snaps : List<Snap>
    {
        public Snaps()
        {
        }

        /// <summary>
        /// processedLeft guards the X axis for Left, Right and CenterX, and processedTop guards the
        /// Y axis for Top, Bottom and CenterY. For example, with active Left and Right snaps, Left
        /// moves the control and Right only has its Target checked against the new RightMost.X.
        /// </summary>
        public void ProcessSnaps(SizeRegionControl control)
        {
            if (Count == 0)
                return;

            bool processedLeft = false, processedTop = false;

            foreach (Snap snap in this)
            {
                if (snap.DisplayOnly)
                    continue;

                switch (snap.Location)
                {
                    case SnapLocation.Left:
                        TestHorizonal(snap, ref processedLeft, control.LeftMost.X, control);
                        break;

                    case SnapLocation.Right:
                        TestHorizonal(snap, ref processedLeft, control.RightMost.X, control);
                        break;

                    case SnapLocation.CenterX:
                        TestHorizonal(snap, ref processedLeft, control.CenterX, control);
                        break;

                    case SnapLocation.Top:
                        TestVertical(snap, ref processedTop, control.TopMost.Y, control);
                        break;

                    case SnapLocation.Bottom:
                        TestVertical(snap, ref processedTop, control.BottomMost.Y, control);
                        break;

                    case SnapLocation.CenterY:
                        TestVertical(snap, ref processedTop, control.CenterY, control);
                        break;
                }
            }
        }

        /// <summary>
        /// On the first call for the axis this snap is applied. On later calls the control has
        /// already moved, so an exact float comparison against its current coordinate decides
        /// whether Target.X is reset to Reference.X.
        /// </summary>
        private void TestHorizonal(Snap snap, ref bool processedHorz, float testValue, SizeRegionControl control)
        {
            if (processedHorz)
            {
                if (snap.Target.X != testValue)
                    snap.Target = new PointF(snap.Reference.X, snap.Target.Y);
            }
            else
            {
                processedHorz = true;
                SetNewLocation(snap, control);
            }
        }

        /// <summary>
        /// This is the Y-axis twin of TestHorizonal, checking Target.Y against testValue and taking
        /// Reference.Y.
        /// </summary>
        private void TestVertical(Snap snap, ref bool processedVert, float testValue, SizeRegionControl control)
        {
            if (processedVert)
            {
                if (snap.Target.Y != testValue)
                    snap.Target = new PointF(snap.Target.X, snap.Reference.Y);
            }
            else
            {
                processedVert = true;
                SetNewLocation(snap, control);
            }
        }

        /// <summary>
        /// BordersMode is on only while the edge is moved, so a Borders snap positions the borders
        /// and later reads use the normal extents.
        /// </summary>
        internal void SetNewLocation(Snap snap, SizeRegionControl control)
        {
            if (control is OpeningSelectionControl)
                (control as OpeningSelectionControl).BordersMode = snap.Type == SnapTargetType.Borders;

            // A handle drag needs the rotated-handle computation, while a move sets the matching
            // edge or centre property to the reference coordinate directly.
            if (snap.Handle != HandleLocation.Move)
                UpdateHandlePointFromSnap(control, snap.Reference, snap.ControlAnchorHandle, snap.Handle, snap.Location);
            else
            {
                switch (snap.Location)
                {
                    case SnapLocation.Left:
                        control.LeftMost = new PointF(snap.Reference.X, control.LeftMost.Y);
                        break;

                    case SnapLocation.Right:
                        control.RightMost = new PointF(snap.Reference.X, control.RightMost.Y);
                        break;

                    case SnapLocation.Top:
                        control.TopMost = new PointF(control.TopMost.X, snap.Reference.Y);
                        break;

                    case SnapLocation.Bottom:
                        control.BottomMost = new PointF(control.BottomMost.X, snap.Reference.Y);
                        break;

                    case SnapLocation.CenterX:
                        control.CenterX = snap.Reference.X;
                        break;

                    case SnapLocation.CenterY:
                        control.CenterY = snap.Reference.Y;
                        break;
                }
            }
            if (control is OpeningSelectionControl)
                (control as OpeningSelectionControl).BordersMode = false;

            // The Target is aligned on the snapped axis afterwards, so the indicator sits on the
            // reference line.
            switch (snap.Location)
            {
                case SnapLocation.Left:
                case SnapLocation.Right:
                case SnapLocation.CenterX:
                    snap.Target = new PointF(snap.Reference.X, snap.Target.Y);
                    break;

                case SnapLocation.Top:
                case SnapLocation.Bottom:
                case SnapLocation.CenterY:
                    snap.Target = new PointF(snap.Target.X, snap.Reference.Y);
                    break;
            }
        }

        /// <summary>
        /// The method works in world coordinates. It converts the reference anchor's screen handle
        /// point, offsets the reference coordinate by the border extent difference, and slides
        /// along the rotated edge through the anchor. For an X snap with rotation π/4 and no
        /// opposed reference, an anchor at X=10 and a target at X=4 give dx=6. tan(-π/4)=-1, so the
        /// result is (4, anchorY-6). The result goes back to screen space before the handle points
        /// are updated and ResizeFromSnap runs.
        /// </summary>
        public void UpdateHandlePointFromSnap(SizeRegionControl control, PointF referencePoint, HandleLocation controlAnchor, HandleLocation handle, SnapLocation snapLocation)
        {
            HandleLocation anchorReference = FindReferenceAnchor(control, controlAnchor, handle);
            double rotation = control.Rotation;
            PointF referenceScreenPoint = control.Container.ScreenToWorld(control.HandlePoints[(int)anchorReference]);
            // This is zero for any control that is not an OpeningSelectionControl.
            float borderDist = control is OpeningSelectionControl ? ((OpeningSelectionControl)control).ExtentDiff(snapLocation) : 0;
            bool opposedRef = OpposedReference(snapLocation, controlAnchor, anchorReference);
            PointF result;

            if (snapLocation == SnapLocation.Left || snapLocation == SnapLocation.Right || snapLocation == SnapLocation.CenterX)
            {
                // The opposed case uses the slope of the perpendicular edge, rotated a further
                // -π/2.
                float vertDist = Framework.ToFloat((referenceScreenPoint.X - (referencePoint.X + borderDist)) *
                    (opposedRef ? Math.Tan(-rotation - Math.PI / 2) : Math.Tan(-rotation)));
                result = new PointF(referencePoint.X + borderDist, referenceScreenPoint.Y + vertDist);
            }
            else
            {
                // This is the same construction with the axes swapped: Y is fixed at the
                // reference, and X is shifted back by dy times the slope.
                float horzDist = Framework.ToFloat((referenceScreenPoint.Y - (referencePoint.Y + borderDist)) *
                    (opposedRef ? Math.Tan(-rotation - Math.PI / 2) : Math.Tan(-rotation)));
                result = new PointF(referenceScreenPoint.X - horzDist, referencePoint.Y + borderDist);
            }

            control.UpdateHandlePoints(controlAnchor, control.Container.WorldToScreen(result));
            control.ResizeFromSnap();
        }

        /// <summary>
        /// The handle that stays fixed is chosen from the anchor's valid reference handles. A
        /// handle at index 1 or 2 maps to index 4, and one at 3 or 4 maps to index 1. With no
        /// array, fewer than five entries, the handle equal to the anchor, or no match, the anchor
        /// itself is used.
        /// </summary>
        private HandleLocation FindReferenceAnchor(SizeRegionControl control, HandleLocation anchor, HandleLocation handle)
        {
            if (anchor == handle)
                return anchor;

            HandleLocation[] handles = control.ValidReferenceHandles(anchor);
            if (handles == null || handles.Length < 5)
                return anchor;
            else
            {
                if (handles[1] == handle || handles[2] == handle)
                    return handles[4];
                else
                    if (handles[3] == handle || handles[4] == handle)
                    return handles[1];
                else
                    return anchor;
            }
        }

        /// <summary>
        /// For Left and Right snaps this is true when the anchor and reference sit on opposite top
        /// and bottom sides. Every other location, CenterX included, tests left against right. For
        /// example, a Left snap with anchor NE and reference SE returns true. Non-corner handles
        /// make every flag false.
        /// </summary>
        private bool OpposedReference(SnapLocation snapLocation, HandleLocation anchor, HandleLocation anchorReference)
        {
            bool refersToRight = anchorReference == HandleLocation.NE || anchorReference == HandleLocation.SE;
            bool refersToLeft = anchorReference == HandleLocation.NW || anchorReference == HandleLocation.SW;
            bool refersToTop = anchorReference == HandleLocation.NE || anchorReference == HandleLocation.NW;
            bool refersToBottom = anchorReference == HandleLocation.SE || anchorReference == HandleLocation.SW;
            bool anchoredAtRight = anchor == HandleLocation.SE || anchor == HandleLocation.NE;
            bool anchoredAtLeft = anchor == HandleLocation.SW || anchor == HandleLocation.NW;
            bool anchoredAtTop = anchor == HandleLocation.NE || anchor == HandleLocation.NW;
            bool anchoredAtBottom = anchor == HandleLocation.SE || anchor == HandleLocation.SW;

            return (snapLocation == SnapLocation.Left || snapLocation == SnapLocation.Right ?
                (refersToBottom && anchoredAtTop) || (refersToTop && anchoredAtBottom) :
                (refersToRight && anchoredAtLeft) || (refersToLeft && anchoredAtRight));
        }

        /// <summary>
        /// Invalid snaps are collected first and removed after the loop, because removing from a
        /// List&lt;T&gt; while it is being enumerated throws.
        /// </summary>
        public void CleanUp()
        {
            List<Snap> invalidSnaps = new List<Snap>();
            foreach (Snap snap in this)
            {
                TestInvalidSnap(invalidSnaps, snap);
                switch (snap.Type)
                {
                    case SnapTargetType.ExactMatch:
                        switch (snap.Location)
                        {
                            case SnapLocation.Right:
                                snap.Target = snap.TargetControl.RightMost;

                                break;
                            case SnapLocation.Left:
                                snap.Target = snap.TargetControl.LeftMost;

                                break;
                            case SnapLocation.Top:
                                snap.Target = snap.TargetControl.TopMost;

                                break;
                            case SnapLocation.Bottom:
                                snap.Target = snap.TargetControl.BottomMost;

                                break;
                            case SnapLocation.CenterX:
                                snap.Target = snap.TargetControl.Center;

                                break;
                            case SnapLocation.CenterY:
                                snap.Target = snap.TargetControl.Center;

                                break;
                        }

                        break;
                }
            }

            foreach (Snap snap in invalidSnaps)
                Remove(snap);
        }

        /// <summary>
        /// A snap with no TargetControl is never marked invalid. Borders snaps compare against the
        /// target's border extents and then reset BordersMode.
        /// </summary>
        private void TestInvalidSnap(List<Snap> invalidSnaps, Snap snap)
        {
            if (snap.TargetControl == null)
                return;

            if (snap.Type == SnapTargetType.Borders)
                (snap.TargetControl as OpeningSelectionControl).BordersMode = true;
            switch (snap.Location)
            {
                case SnapLocation.Right:
                    if (!IsEqual(snap.Target.X, snap.TargetControl.RightMost.X))
                        invalidSnaps.Add(snap);

                    break;
                case SnapLocation.Left:
                    if (!IsEqual(snap.Target.X, snap.TargetControl.LeftMost.X))
                        invalidSnaps.Add(snap);

                    break;
                case SnapLocation.Top:
                    if (!IsEqual(snap.Target.Y, snap.TargetControl.TopMost.Y))
                        invalidSnaps.Add(snap);

                    break;
                case SnapLocation.Bottom:
                    if (!IsEqual(snap.Target.Y, snap.TargetControl.BottomMost.Y))
                        invalidSnaps.Add(snap);

                    break;
                case SnapLocation.CenterX:
                    if (!IsEqual(snap.Target.X, snap.TargetControl.CenterX))
                        invalidSnaps.Add(snap);

                    break;
                case SnapLocation.CenterY:
                    if (!IsEqual(snap.Target.Y, snap.TargetControl.CenterY))
                        invalidSnaps.Add(snap);

                    break;
            }
            if (snap.Type == SnapTargetType.Borders)
                (snap.TargetControl as OpeningSelectionControl).BordersMode = false;
        }

        /// <summary>
        /// Floats are compared with a 0.001 tolerance, so 1.0005 and 1.0 count as equal and 1.002
        /// and 1.0 do not.
        /// </summary>
        private bool IsEqual(float value1, float value2)
        {
            return Math.Abs(value1 - value2) < 0.001f;
        }
    }
    #endregion
}
