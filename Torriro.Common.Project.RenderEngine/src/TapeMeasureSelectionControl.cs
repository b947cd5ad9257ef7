/*
 * Manages a selection of tape-measure sprites in the design editor. It paints their two end
 * handles, hit-tests the pointer against them, and applies a drag either to one endpoint (a
 * resize) or to every selected tape (a move). Move lets the base control shift the screen handle
 * points first, pushes the result into the sprites, then refreshes the anchors and runs
 * CheckForSnaps. Snapping and attaching work only with a single selected tape: the dragged
 * endpoint, or the leader's extents during a whole-tape move, is compared in scaled world distance
 * with the design's outer edges, border lines, border centers, guides and opening handles. The
 * resulting Snap candidates are handed to the viewer's Snaps object. The threshold and scale
 * fields are written at the start of each CheckForSnaps call and read by the snap helpers and
 * AttachTapeToElement, so those helpers rely on that call having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
    /// <summary>
    /// This sprite is used to control the selection,
    /// painting and movements of the an item derived from a
    /// BaseSprite.
    /// </summary>
    public class TapeMeasureSelectionControl : SpriteSelectionControl
    {
        #region Construction and Fields
        /// <summary>
        /// The constructor for the TapeMeasureSelectionControl class.
        /// </summary>
        /// <param name="container">The DesignEditor object that contains this object</param>
        public TapeMeasureSelectionControl(DesignEditor container)
        {
            // Rotation is turned off; the control only drags one endpoint or moves whole tapes.
            this.allowRotation = false;
            this.handleFillColor = System.Drawing.Color.Yellow;
            this.Container = container;
            // The selection starts empty, so Paint draws nothing and HitTest reports None until
            // sprites are added.
            this.items = new List<BaseSprite>();
        }
        /// <summary>
        /// Some fields for holding snap/attach info
        /// </summary>
        private float threshold;
        /// <summary>
        /// Both fields are set on each CheckForSnaps call: threshold to 8 and scale to the viewer's
        /// design scale. A world distance times scale is compared with threshold.
        /// </summary>
        private float scale;

        #endregion

        #region public methods
        /// <summary>
        /// Maps each selected sprite to its TapeMeasure model. The foreach casts every item to
        /// TapeMeasureSprite, so the list must hold only that type or an InvalidCastException is
        /// thrown.
        /// </summary>
        public override List<BaseElement> Elements
        {
            get
            {
                List<BaseElement> outList = new List<BaseElement>();
                foreach(TapeMeasureSprite sprite in items)
                {
                    outList.Add(sprite.TapeMeasure);
                }
                return outList;
            }
        }

        /// <summary>
        /// Paint the selected handles
        /// </summary>
        public override void Paint(Graphics g)
        {
            // Handles are hidden when nothing is selected or the editor lacks focus.
            if (items.Count == 0 || !IsFocused)
            {
                return;
            }
            foreach (TapeMeasureSprite sprite in items)
            {
                PointF point1 = Container.WorldToScreen(sprite.Location1);
                PointF point2 = Container.WorldToScreen(sprite.Location2);
                // The leader gets a distinct marking only when more than one tape is selected.
                bool isLeader = Leader == sprite && items.Count > 1;

                // An end that is attached to an element handle (AttachedToHandle not None) is
                // drawn red; a free end is drawn yellow.
                RenderUtil.PaintHandle(g, point1, targetHandleSize, sprite.AttachedToHandle1 != HandleLocation.None ? Color.Red : Color.Yellow, isLeader);
                RenderUtil.PaintHandle(g, point2, targetHandleSize, sprite.AttachedToHandle2 != HandleLocation.None ? Color.Red : Color.Yellow, isLeader);
            }
        }

        /// <summary>
        /// Test to see if a point is on one of the handles
        /// </summary>
        public override HandleLocation HitTest(PointF p)
        {
            // The state is reset on each call, so a miss reports None.
            currentHitState = (HandleLocation)TapeMeasureHandles.None;
            // With one tape, Location1 is tested before Location2, and the body is tested only
            // after both. A hit means the point lies within targetHandleSize on each axis.
            // Example: size 4, handle at (100,50), point (103,47) gives offsets 3 and 3, which
            // counts as a hit on that end.
            if (items.Count == 1)
            {
                if (Math.Abs(HandlePoints[(int)TapeMeasureHandles.Location1].X - p.X) <= targetHandleSize && Math.Abs(HandlePoints[(int)TapeMeasureHandles.Location1].Y - p.Y) <= targetHandleSize)
                    currentHitState = (HandleLocation)TapeMeasureHandles.Location1;
                else if (Math.Abs(HandlePoints[(int)TapeMeasureHandles.Location2].X - p.X) <= targetHandleSize && Math.Abs(HandlePoints[(int)TapeMeasureHandles.Location2].Y - p.Y) <= targetHandleSize)
                    currentHitState = (HandleLocation)TapeMeasureHandles.Location2;
                else if ((items[0] as TapeMeasureSprite).HitTest(p, false) != HitTestType.None)
                    currentHitState = (HandleLocation)TapeMeasureHandles.ObjectMove;
            }
            else
            {
                // With several tapes, endpoints are not dragged individually. A hit on any tape's
                // body means the whole selection moves.
                foreach (TapeMeasureSprite sprite in items)
                {
                    if (sprite.HitTest(p, false) != HitTestType.None)
                    {
                        currentHitState = (HandleLocation)TapeMeasureHandles.ObjectMove;
                        break;
                    }
                }
            }
            // set the cursors
            SetCursor(currentHitState);
            // return the type of hit test
            return currentHitState;
        }

        /// <summary>
        /// screenPosition is saved before base.Move changes it. The offset between the old and new
        /// locations is what each tape is relocated by.
        /// </summary>
        public override void Move(PointF startPoint, PointF controlPoint, PointF newPoint)
        {
            // save the old screen position of the controls
            RectangleF oldPoints = this.screenPosition;
            // now let the base control attempt to move it (draws the movement also)
            base.Move(startPoint, controlPoint, newPoint);
            // An endpoint drag resizes only items[0], from both current handle points converted to
            // world coordinates. HitTest reports endpoint hits only when a single tape is
            // selected.
            if (currentHitState != (HandleLocation)TapeMeasureHandles.ObjectMove)
                (items[0] as TapeMeasureSprite).Resize(Container.ScreenToWorld(handlePoints[(int)TapeMeasureHandles.Location1]), Container.ScreenToWorld(handlePoints[(int)TapeMeasureHandles.Location2]));
            else
            {
                foreach (TapeMeasureSprite sprite in items)
                {
                    sprite.Relocate(oldPoints.Location, screenPosition.Location);
                }
            }
            // Anchors are refreshed before snapping because CurrentHitAnchor reads them.
            UpdateAnchorPoints();
            CheckForSnaps();
        }

        /// <summary>
        /// Used to resize from a snap/match
        /// </summary>
        internal override void ResizeFromSnap()
        {
            if (items.Count != 1)
                return;
            TapeMeasureSprite sprite = items[0] as TapeMeasureSprite;
            // The bounds are rebuilt from the snapped handle points. Their bottom-left and
            // top-right corners become the two ends. Example: handles at screen (10,20) and (30,5)
            // give Left 10, Top 5, Right 30, Bottom 20, so Location1 comes from (10,20) and
            // Location2 from (30,5).
            screenPosition = base.BoundsFromHandlePoints();
            PointF newPoint1 = sprite.ProjectView.ScreenToWorld(new PointF(screenPosition.Left, screenPosition.Bottom));
            PointF newPoint2 = sprite.ProjectView.ScreenToWorld(new PointF(screenPosition.Right, screenPosition.Top));
            sprite.Resize(newPoint1, newPoint2);
        }
        #region Extents Properties

        /// <summary>
        /// The minimum x coordinate of any selected item 
        /// </summary>
        public override PointF LeftMost
        {
            get
            {
                // Reads only the leader tape, not the whole selection. Whichever endpoint has the
                // smaller X is returned, and a tie returns Location2.
                TapeMeasureSprite leader = Leader as TapeMeasureSprite;
                return leader.TapeMeasure.Location1.X < leader.TapeMeasure.Location2.X ? leader.TapeMeasure.Location1 : leader.TapeMeasure.Location2;
            }
            set
            {
                TapeMeasureSprite leader = Leader as TapeMeasureSprite;
                // The delta is the target minus the leader's current minimum X, and it is applied
                // to every selected tape. Example: leader ends at X 3 and 7 with value.X 5 gives
                // delta 2, so all tapes move 2 to the right.
                float delta = value.X - (leader.TapeMeasure.Location1.X < leader.TapeMeasure.Location2.X ? leader.TapeMeasure.Location1.X : leader.TapeMeasure.Location2.X);
                UpdateTapePositions(delta, 0);
            }
        }

        /// <summary>
        /// The maximum x coordinate of any selected item 
        /// </summary>
        public override PointF RightMost
        {
            get
            {
                TapeMeasureSprite leader = Leader as TapeMeasureSprite;
                return leader.TapeMeasure.Location1.X > leader.TapeMeasure.Location2.X ? leader.TapeMeasure.Location1 : leader.TapeMeasure.Location2;
            }
            set
            {
                TapeMeasureSprite leader = Leader as TapeMeasureSprite;
                float delta = value.X - (leader.TapeMeasure.Location1.X > leader.TapeMeasure.Location2.X ? leader.TapeMeasure.Location1.X : leader.TapeMeasure.Location2.X);
                UpdateTapePositions(delta, 0);
            }
        }

        /// <summary>
        /// The minimum y coordinate of any selected item 
        /// </summary>
        public override PointF BottomMost
        {
            get
            {
                TapeMeasureSprite leader = Leader as TapeMeasureSprite;
                // The bottom is the smaller world Y, so world Y grows upward here. The setter
                // below shifts every tape vertically only.
                return leader.TapeMeasure.Location1.Y < leader.TapeMeasure.Location2.Y ? leader.TapeMeasure.Location1 : leader.TapeMeasure.Location2;
            }
            set
            {
                TapeMeasureSprite leader = Leader as TapeMeasureSprite;
                float delta = value.Y - (leader.TapeMeasure.Location1.Y < leader.TapeMeasure.Location2.Y ? leader.TapeMeasure.Location1.Y : leader.TapeMeasure.Location2.Y);
                UpdateTapePositions(0, delta);
            }
        }

        /// <summary>
        /// The maximum y coordinate of any selected item 
        /// </summary>
        public override PointF TopMost
        {
            get
            {
                TapeMeasureSprite leader = Leader as TapeMeasureSprite;
                return leader.TapeMeasure.Location1.Y > leader.TapeMeasure.Location2.Y ? leader.TapeMeasure.Location1 : leader.TapeMeasure.Location2;
            }
            set
            {
                TapeMeasureSprite leader = Leader as TapeMeasureSprite;
                float delta = value.Y - (leader.TapeMeasure.Location1.Y > leader.TapeMeasure.Location2.Y ? leader.TapeMeasure.Location1.Y : leader.TapeMeasure.Location2.Y);
                UpdateTapePositions(0, delta);
            }
        }

        /// <summary>
        /// The horizontal center of the selection area.
        /// </summary>
        public override float CenterX
        {
            get
            {
                TapeMeasureSprite leader = Leader as TapeMeasureSprite;
                // The midpoint is the smaller coordinate plus half the gap. Example: X 10 and 2
                // gives 2 + (10 - 2) / 2 = 6.
                return leader.TapeMeasure.Location1.X < leader.TapeMeasure.Location2.X ?
                    leader.TapeMeasure.Location1.X + (leader.TapeMeasure.Location2.X - leader.TapeMeasure.Location1.X) / 2f :
                    leader.TapeMeasure.Location2.X + (leader.TapeMeasure.Location1.X - leader.TapeMeasure.Location2.X) / 2f;
            }
            set
            {
                TapeMeasureSprite leader = Leader as TapeMeasureSprite;
                // The setter moves every tape by the gap between the requested center and the
                // leader's current center.
                float delta = value - (leader.TapeMeasure.Location1.X < leader.TapeMeasure.Location2.X ?
                    leader.TapeMeasure.Location1.X + (leader.TapeMeasure.Location2.X - leader.TapeMeasure.Location1.X) / 2f :
                    leader.TapeMeasure.Location2.X + (leader.TapeMeasure.Location1.X - leader.TapeMeasure.Location2.X) / 2f);
                UpdateTapePositions(delta, 0);
            }
        }

        /// <summary>
        /// The vertical midpoint of the selection area.
        /// </summary>
        public override float CenterY
        {
            get
            {
                TapeMeasureSprite leader = Leader as TapeMeasureSprite;
                return leader.TapeMeasure.Location1.Y < leader.TapeMeasure.Location2.Y ?
                    leader.TapeMeasure.Location1.Y + (leader.TapeMeasure.Location2.Y - leader.TapeMeasure.Location1.Y) / 2f :
                    leader.TapeMeasure.Location2.Y + (leader.TapeMeasure.Location1.Y - leader.TapeMeasure.Location2.Y) / 2f;
            }
            set
            {
                TapeMeasureSprite leader = Leader as TapeMeasureSprite;
                float delta = value - (leader.TapeMeasure.Location1.Y < leader.TapeMeasure.Location2.Y ?
                    leader.TapeMeasure.Location1.Y + (leader.TapeMeasure.Location2.Y - leader.TapeMeasure.Location1.Y) / 2f :
                    leader.TapeMeasure.Location2.Y + (leader.TapeMeasure.Location1.Y - leader.TapeMeasure.Location2.Y) / 2f);
                UpdateTapePositions(0, delta);
            }
        }

        /// <summary>
        /// The model endpoints are rewritten from each sprite's current locations plus the delta.
        /// UpdatePosition then refreshes the sprite, and the handle points are rebuilt so the
        /// screen handles follow the tapes.
        /// </summary>
        private void UpdateTapePositions(float deltaX, float deltaY)
        {
            foreach (TapeMeasureSprite sprite in items)
            {
                sprite.TapeMeasure.Location1 = new PointF(sprite.Location1.X + deltaX, sprite.Location1.Y + deltaY);
                sprite.TapeMeasure.Location2 = new PointF(sprite.Location2.X + deltaX, sprite.Location2.Y + deltaY);
                sprite.UpdatePosition();
            }
            UpdateHandlePointsFromSprites();
        }
        #endregion
        #endregion
        #region Private Methods
        /// <summary>
        /// Update the anchor points for each corner
        /// </summary>
        public override void UpdateAnchorPoints()
        {
            // A multi-selection uses the base anchor logic. The code below handles a single tape.
            if (items.Count > 1)
            {
                base.UpdateAnchorPoints();
                return;
            }
            // Only the two endpoint handle indices are scanned. Each anchor goes to the endpoint
            // with the extreme screen coordinate, and the bottom anchor takes the larger screen Y.
            // Because the comparisons are strict, Location1 keeps any tie.
            float minX = float.MaxValue;
            float maxX = float.MinValue;
            float minY = float.MaxValue;
            float maxY = float.MinValue;
            foreach (int c in new int[] { (int)TapeMeasureHandles.Location1, (int)TapeMeasureHandles.Location2 })
            {
                if (handlePoints[c].X < minX)
                {
                    leftAnchor = c;
                    minX = handlePoints[c].X;
                }
                if (handlePoints[c].Y > maxY)
                {
                    bottomAnchor = c;
                    maxY = handlePoints[c].Y;
                }
                if (handlePoints[c].X > maxX)
                {
                    rightAnchor = c;
                    maxX = handlePoints[c].X;
                }
                if (handlePoints[c].Y < minY)
                {
                    topAnchor = c;
                    minY = handlePoints[c].Y;
                }
            }
        }

        private void CheckForSnaps()
        {
            // The container is expected to be a ProjectViewer.
            ProjectViewer viewer = Container as ProjectViewer;
            Snaps snaps = viewer.Snaps;
            // Candidates are cleared before the early return, so a multi-selection never keeps
            // stale snaps.
            snaps.Clear();
            // only deal with a single item
            if (items.Count != 1)
                return;
            TapeMeasureSprite sprite = items[0] as TapeMeasureSprite;
            if (sprite == null)
                return;
            threshold = 8f;
            scale = viewer.DesignScale;
            // general data we need for calcs.  Getting these
            // independently so not dependent on existence
            BordersElement borders = viewer.Design.Borders;
            // The border lines are derived from the outside size. Example: OutsideWidth 20,
            // TotalHorz 5 and Left 2 give topBorderCenter (20 - 5) / 2 + 2 = 9.5.
            float rightBorderX = viewer.Design.OutsideWidth - borders.Right;
            float topBorderY = viewer.Design.OutsideHeight - borders.Top;
            float topBorderCenter = (viewer.Design.OutsideWidth - borders.TotalHorz) / 2f + borders.Left;
            float leftBorderCenter = (viewer.Design.OutsideHeight - borders.TotalVert) / 2f + borders.Bottom;
            // Check for outside snaps
            AddOutsideSnap(snaps, CurrentHitLocation(LeftMost).X, SnapLocation.Left, 0, 0, 0, viewer.Design.OutsideHeight);
            // The right and top deltas are measured from the far edges, while the left and bottom
            // ones are measured from 0. The last four arguments trace the edge as a segment, for
            // example the left edge runs from (0,0) to (0,OutsideHeight).
            AddOutsideSnap(snaps, CurrentHitLocation(RightMost).X - viewer.Design.OutsideWidth, SnapLocation.Right, viewer.Design.OutsideWidth, 0, viewer.Design.OutsideWidth, viewer.Design.OutsideHeight);
            AddOutsideSnap(snaps, CurrentHitLocation(TopMost).Y - viewer.Design.OutsideHeight, SnapLocation.Top, 0, viewer.Design.OutsideHeight, viewer.Design.OutsideWidth, viewer.Design.OutsideHeight);
            AddOutsideSnap(snaps, CurrentHitLocation(BottomMost).Y, SnapLocation.Bottom, 0, 0, viewer.Design.OutsideWidth, 0);
            // Now check for borders snaps
            AddBordersSnap(snaps, CurrentHitLocation(LeftMost).X - borders.Left, SnapLocation.Left, borders.Left, topBorderY, borders.Left, borders.Bottom);
            AddBordersSnap(snaps, CurrentHitLocation(RightMost).X - rightBorderX, SnapLocation.Right, rightBorderX, topBorderY, rightBorderX, borders.Bottom);
            AddBordersSnap(snaps, CurrentHitLocation(TopMost).Y - topBorderY, SnapLocation.Top, borders.Left, topBorderY, rightBorderX, topBorderY);
            AddBordersSnap(snaps, CurrentHitLocation(BottomMost).Y - borders.Bottom, SnapLocation.Bottom, borders.Left, borders.Bottom, rightBorderX, borders.Bottom);
            // During an endpoint drag the dragged end itself is compared with the center lines;
            // during a move the selection's Center is compared.
            AddBordersSnap(snaps, CurrentHitLocation(Center).X - topBorderCenter, SnapLocation.CenterX, topBorderCenter, 0, topBorderCenter, viewer.Design.OutsideHeight);
            AddBordersSnap(snaps, CurrentHitLocation(Center).Y - leftBorderCenter, SnapLocation.CenterY, 0, leftBorderCenter, viewer.Design.OutsideWidth, leftBorderCenter);
            // Now check guides
            RectangleF guideRect = viewer.GuideWorldBoundary;
            // First detach from an element
            if (sprite != null)
            {
                // Ends are detached first, so an attachment lasts only while the end stays in
                // range. A whole move frees both ends, and the check at the opening test below
                // keeps them from reattaching.
                if (currentHitState == (HandleLocation)TapeMeasureHandles.ObjectMove)
                {
                    sprite.Detach(TapeMeasureHandles.Location1);
                    sprite.Detach(TapeMeasureHandles.Location2);
                }
                else
                {
                    sprite.Detach((TapeMeasureHandles)currentHitState);
                }
            }
            // Each guide yields up to four candidates. Openings are tested only while one endpoint
            // is being dragged.
            foreach (BaseSprite item in viewer.DesignSprites)
            {
                GuideSprite guide = item as GuideSprite;
                if (guide != null)
                {
                    AddGuideSnap(snaps, guide.Guide, GuideDirection.Vertical, CurrentHitLocation(LeftMost).X - guide.Location.X, SnapLocation.Left, guideRect);
                    AddGuideSnap(snaps, guide.Guide, GuideDirection.Vertical, CurrentHitLocation(RightMost).X - guide.Location.X, SnapLocation.Right, guideRect);
                    AddGuideSnap(snaps, guide.Guide, GuideDirection.Horizontal, CurrentHitLocation(TopMost).Y - guide.Location.Y, SnapLocation.Top, guideRect);
                    AddGuideSnap(snaps, guide.Guide, GuideDirection.Horizontal, CurrentHitLocation(BottomMost).Y - guide.Location.Y, SnapLocation.Bottom, guideRect);
                    continue;
                }
                else
                {
                    if (currentHitState != (HandleLocation)TapeMeasureHandles.ObjectMove && items.Count == 1 && sprite != null)
                    {
                        OpeningSprite element = item as OpeningSprite;
                        if (element != null)
                        {
                            PointF[] testPoints = element.RotatedWorldHandlePoints;
                            // The opening's handles from TopLeft through Left are tried in enum
                            // order, and the first within range wins. The break ends only this
                            // opening's loop, so a later opening can still attach the end.
                            for (int i = (int)ElementHandles.TopLeft; i <= (int)ElementHandles.Left; i++)
                                if (AttachTapeToElement(sprite, element, testPoints, (HandleLocation)i))
                                    break;
                        }
                    }
                }
            }

            // Check for any matches
            snaps.ProcessSnaps(this);
        }

        // Snap to an element
        private bool AttachTapeToElement(TapeMeasureSprite tape, OpeningSprite elementSprite, PointF[] testPoints, HandleLocation handleLocation)
        {
            // The dragged endpoint is compared per axis, so both scaled distances must be within
            // threshold. Example: scale 10 with offsets 0.5 and 1 gives 5 and 10, and 10 exceeds
            // 8, so there is no attach.
            float x = Math.Abs(CurrentHitLocation().X - testPoints[(int)handleLocation].X) * scale;
            float y = Math.Abs(CurrentHitLocation().Y - testPoints[(int)handleLocation].Y) * scale;
            if (x > threshold || y > threshold)
                return false;
            // Once attached, the handle point is placed exactly on the element point, and
            // ResizeFromSnap pushes it into the tape.
            tape.AttachToSprite(elementSprite, handleLocation, (TapeMeasureHandles)currentHitState);
            UpdateHandlePoints(currentHitState, Container.WorldToScreen(testPoints[(int)handleLocation]));
            ResizeFromSnap();
            return  true; // done regardless of lineup
        }


        private void AddOutsideSnap(Snaps snaps, float delta, SnapLocation snapLocation, float targetX, float targetY, float referenceX, float referenceY)
        {
            // scale the measurement (x and y are in world coordinates)
            delta = Math.Abs(delta) * scale;
            if (delta > threshold)
                return;
            snaps.Add(new Snap(snapLocation,SnapTargetType.Outside, currentHitState, false, targetX, targetY, referenceX, referenceY, CurrentHitAnchor(snapLocation), this));
        }

        private void AddGuideSnap(Snaps snaps, Guide guide, GuideDirection direction, float delta, SnapLocation snapLocation, RectangleF guideRect)
        {
            // scale the measurement (x and y are in world coordinates)
            delta = Math.Abs(delta) * scale;
            // Callers pass both axes for every guide, and only the axis that matches the guide's
            // direction yields a snap. Vertical guides serve left and right, horizontal guides
            // serve top and bottom.
            if (guide.Direction != direction || delta > threshold)
                return;
            // The guide segment spans the guide boundary rectangle along its length.
            if (direction == GuideDirection.Vertical)
                snaps.Add(new Snap(snapLocation, SnapTargetType.Guide, currentHitState, false, guide.Location.X, guideRect.Top, guide.Location.X, guideRect.Bottom, CurrentHitAnchor(snapLocation), this));
            else
                snaps.Add(new Snap(snapLocation, SnapTargetType.Guide, currentHitState, false, guideRect.Left, guide.Location.Y, guideRect.Right, guide.Location.Y, CurrentHitAnchor(snapLocation), this));

        }

        private void AddBordersSnap(Snaps snaps, float delta, SnapLocation snapLocation, float targetX, float targetY, float referenceX, float referenceY)
        {
            // scale the measurement (x and y are in world coordinates)
            delta = Math.Abs(delta) * scale;
            // Same test as the outside snaps, but tagged as a border target.
            if (delta > threshold)
                return;
            snaps.Add(new Snap(snapLocation, SnapTargetType.Borders, currentHitState, false, targetX, targetY, referenceX, referenceY, CurrentHitAnchor(snapLocation), this));
        }

        private HandleLocation CurrentHitAnchor(SnapLocation snapLocation)
        {
            // During an endpoint drag, the dragged handle is the anchor for every snap.
            if (currentHitState != (HandleLocation)TapeMeasureHandles.ObjectMove)
                return currentHitState;
            HandleLocation returnValue = currentHitState;
            // During a move, the endpoint at the matching extreme is the anchor. CenterX, CenterY
            // and any other location fall through and keep ObjectMove.
            switch (snapLocation)
            {
                case SnapLocation.Left:
                    returnValue = (HandleLocation)leftAnchor;
                    break;
                case SnapLocation.Right:
                    returnValue = (HandleLocation)rightAnchor;
                    break;
                case SnapLocation.Bottom:
                    returnValue = (HandleLocation)bottomAnchor;
                    break;
                case SnapLocation.Top:
                    returnValue = (HandleLocation)topAnchor;
                    break;
            }
            return returnValue;
        }
        private PointF CurrentHitLocation()
        {
            // During a move, or with several tapes, this yields PointF.Empty, which is (0,0).
            return CurrentHitLocation(PointF.Empty);
        }

        private PointF CurrentHitLocation(PointF moveTestLocation)
        {
            // During a move or a multi-selection the caller's point is returned unchanged.
            // Otherwise any state other than Location1 returns Location2's world point.
            if (currentHitState == (HandleLocation)TapeMeasureHandles.ObjectMove || items.Count != 1)
                return moveTestLocation;
            if (currentHitState == (HandleLocation)TapeMeasureHandles.Location1)
                return Container.ScreenToWorld(handlePoints[(int)TapeMeasureHandles.Location1]);
            else
                return Container.ScreenToWorld(handlePoints[(int)TapeMeasureHandles.Location2]);
        }

        /// <summary>
        /// Override to write the selection for a shape
        /// </summary>
        /// <param name="infoLabel"></param>
        public override void SetInfoLabel(InfoLabel infoLabel)
        {
            TapeMeasureSprite leader = Leader as TapeMeasureSprite;
            if (Leader == null)
                return;
            // Dragging an end shows that end's coordinates.
            if (currentHitState == (HandleLocation)TapeMeasureHandles.Location1)
            {
                infoLabel.LeftLabel = "X: " + Torriro.Common.Core.CoreGlobals.SizeValueToString(leader.Location1.X).ToString();
                infoLabel.RightLabel = "Y: " + Torriro.Common.Core.CoreGlobals.SizeValueToString(leader.Location1.Y).ToString();
            }
            else if (currentHitState == (HandleLocation)TapeMeasureHandles.Location2)
            {
                infoLabel.LeftLabel = "X: " + Torriro.Common.Core.CoreGlobals.SizeValueToString(leader.Location2.X).ToString();
                infoLabel.RightLabel = "Y: " + Torriro.Common.Core.CoreGlobals.SizeValueToString(leader.Location2.Y).ToString();
            }
            else
            {
                // Otherwise the smaller X and the smaller Y are shown separately, and they can
                // come from different ends. Example: ends at (2,9) and (6,3) show X 2 and Y 3.
                infoLabel.LeftLabel = "X: " + Torriro.Common.Core.CoreGlobals.SizeValueToString(Math.Min(leader.Location1.X,leader.Location2.X)).ToString();
                infoLabel.RightLabel = "Y: " + Torriro.Common.Core.CoreGlobals.SizeValueToString(Math.Min(leader.Location1.Y, leader.Location2.Y)).ToString();
            }
        }
        #endregion

    }
}
