/*
 * Handles selection of guide lines in the design editor. Each selected guide is painted as a pair
 * of red handles just outside the design stage and is hit-tested by its distance from the line. A
 * drag shifts every selected guide by the same screen offset and then looks for snap targets on
 * the opening under the cursor. The alignment properties read the leader guide. Their setters
 * apply the leader's change to all guides, and each guide moves only across its own direction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Torriro.Common.Core;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.Common.Project.RenderEngine
{
    public class GuideSelectionControl : SpriteSelectionControl
    {
        #region Constructors
        /// <summary>
        /// Guides get red handles and cannot be rotated.
        /// </summary>
        public GuideSelectionControl( DesignEditor container )
        {
            allowRotation = false;
            handleFillColor = Color.Red;
            this.Container = container;
            items = new List<BaseSprite>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// A new list is built on each call, so changing it does not change the selection. The
        /// foreach casts every item to GuideSprite.
        /// </summary>
        public override List<BaseElement> Elements
        {
            get
            {
                List<BaseElement> elements = new List<BaseElement>();
                foreach ( GuideSprite gs in items )
                    elements.Add( gs.Guide );
                return elements;
            }
        }
        #endregion

        #region Methods
        public override void Paint( Graphics g )
        {
            if ( items.Count == 0 || !IsFocused )
                return;
            // The stage is grown by 18 on each side and shifted by the scroll position so the
            // handles sit just outside it. Horizontal guides get a handle on the left and right
            // edges at the guide's screen Y, and vertical guides get one on the top and bottom
            // edges. The leader is highlighted only when more than one guide is selected.
            RectangleF stage = this.Container.DesignStage;
            stage.Inflate( 18, 18 );
            stage.Offset( Container.AutoScrollPosition.X, Container.AutoScrollPosition.Y );
            PointF here;
            bool isLeader;
            foreach ( GuideSprite gs in items )
            {
                if ( gs.Guide.Direction == GuideDirection.Horizontal )
                {
                    here = this.Container.WorldToScreen( gs.Location );
                    isLeader = this.Leader == gs && items.Count > 1;
                    RenderUtil.PaintHandle( g, new PointF( stage.Left, here.Y ), targetHandleSize, Color.Red, isLeader );
                    RenderUtil.PaintHandle( g, new PointF( stage.Right, here.Y ), targetHandleSize, Color.Red, isLeader );
                }
                else
                {
                    here = this.Container.WorldToScreen( gs.Location );
                    isLeader = this.Leader == gs && items.Count > 1;
                    RenderUtil.PaintHandle( g, new PointF( here.X, stage.Top ), targetHandleSize, Color.Red, isLeader );
                    RenderUtil.PaintHandle( g, new PointF( here.X, stage.Bottom ), targetHandleSize, Color.Red, isLeader );
                }
            }
        }

        public override HandleLocation HitTest( PointF p )
        {
            currentHitState = HandleLocation.Default;
            // A guide is hit when the point is within half a handle size of its line, measured
            // across the line, anywhere along its length; the first match wins. The hand cursor
            // marks a hit and the default cursor is set on a miss.
            float halfTarget = targetHandleSize / 2f;

            foreach ( GuideSprite gs in this.items )
            {
                if ( gs.Guide.Direction == GuideDirection.Horizontal && Math.Abs( gs.ScreenPosition.Y - p.Y ) <= halfTarget )
                {
                    currentHitState = HandleLocation.Move;
                    break;
                }
                else if ( gs.Guide.Direction == GuideDirection.Vertical && Math.Abs( gs.ScreenPosition.X - p.X ) <= halfTarget )
                {
                    currentHitState = HandleLocation.Move;
                    break;
                }
            }
            Parent.SetCursor( currentHitState == HandleLocation.Move ? Cursors.Hand : Cursors.Default );
            return currentHitState;
        }

        public override void Move( PointF startPoint, PointF controlPoint, PointF newPoint )
        {
            // STORE THE START POSITION IN CASE WE MOVE/SNAP
            RectangleF start = this.screenPosition;
            // The base Move updates screenPosition, and the offset from the saved start is then
            // applied to each guide sprite so all selected guides move together. Snaps are checked
            // last because they read the leader guide's new location.
            base.Move( startPoint, controlPoint, newPoint );
            foreach ( GuideSprite gs in this.items )
                gs.Relocate( start.Location, this.screenPosition.Location );
            CheckForSnaps();
        }

        /// <summary>
        /// All the edge and centre getters return the leader guide's location. The setters take the
        /// leader's change along X (Left, Right, CenterX) or Y (Bottom, Top, CenterY) and apply it
        /// to the whole selection; e.g. leader at X 10 and LeftMost set to X 14 moves every
        /// vertical guide by 4.
        /// </summary>
        public override PointF LeftMost
        {
            get { return ( this.Leader as GuideSprite ).Guide.Location; }
            set
            {
                GuideSprite leader = this.Leader as GuideSprite;
                float delta = value.X - leader.Guide.Location.X;
                UpdateGuidePositions( delta, 0 );
            }
        }

        public override PointF RightMost
        {
            get { return ( this.Leader as GuideSprite ).Guide.Location; }
            set
            {
                GuideSprite leader = this.Leader as GuideSprite;
                float delta = value.X - leader.Guide.Location.X;
                UpdateGuidePositions( delta, 0 );
            }
        }

        public override PointF BottomMost
        {
            get { return ( this.Leader as GuideSprite ).Guide.Location; }
            set
            {
                GuideSprite leader = this.Leader as GuideSprite;
                float delta = value.Y - leader.Guide.Location.Y;
                UpdateGuidePositions( 0, delta );
            }
        }

        public override PointF TopMost
        {
            get { return ( this.Leader as GuideSprite ).Guide.Location; }
            set
            {
                GuideSprite leader = this.Leader as GuideSprite;
                float delta = value.Y - leader.Guide.Location.Y;
                UpdateGuidePositions( 0, delta );
            }
        }

        public override float CenterX
        {
            get { return ( this.Leader as GuideSprite ).Guide.Location.X; }
            set
            {
                GuideSprite leader = this.Leader as GuideSprite;
                float delta = value - leader.Guide.Location.X;
                UpdateGuidePositions( delta, 0 );
            }
        }

        public override float CenterY
        {
            get { return ( this.Leader as GuideSprite ).Guide.Location.Y; }
            set
            {
                GuideSprite leader = this.Leader as GuideSprite;
                float delta = value - leader.Guide.Location.Y;
                UpdateGuidePositions( 0, delta );
            }
        }

        /// <summary>
        /// Vertical guides take only deltaX and horizontal guides take only deltaY; the other
        /// coordinate is kept from the sprite's Location, so an X change leaves horizontal guides
        /// in place. Each sprite's position is refreshed, and then the control's handle points are
        /// updated.
        /// </summary>
        private void UpdateGuidePositions( float deltaX, float deltaY )
        {
            foreach ( GuideSprite gs in this.items )
            {
                gs.Guide.Location = new PointF(
                    gs.Guide.Direction == GuideDirection.Vertical ? gs.Location.X + deltaX : gs.Location.X,
                    gs.Guide.Direction == GuideDirection.Horizontal ? gs.Location.Y + deltaY : gs.Location.Y
                    );
                gs.UpdatePosition();
            }
            this.UpdateHandlePointsFromSprites();
        }

        /// <summary>
        /// The container must be a ProjectViewer. Old snaps are cleared first, and no new snaps are
        /// added when there is no leader. The stage is built as in Paint, converted to world units
        /// and flipped in Y against the design's OutsideHeight. Only the opening under the cursor
        /// is tested, against its bottom, centre and top for horizontal guides or its left, centre
        /// and right for vertical ones, using the extents of the viewer's positioning layer.
        /// ProcessSnaps runs even when no snap was added.
        /// </summary>
        private void CheckForSnaps()
        {
            ProjectViewer viewer = this.Container as ProjectViewer;
            Snaps snaps = viewer.Snaps;
            snaps.Clear();

            GuideSprite leader = this.Leader as GuideSprite;
            if ( leader == null )
                return;
            float gridSize = viewer.GridSize;
            RectangleF stage = viewer.DesignStage;
            stage.Inflate( 18, 18 );
            stage.Offset( Container.AutoScrollPosition.X, Container.AutoScrollPosition.Y );
            stage = viewer.ScreenToWorld( stage );
            stage.Y = viewer.Design.OutsideHeight - stage.Y;
            foreach ( BaseSprite bs in viewer.DesignSprites )
            {
                OpeningSprite focal = bs as OpeningSprite;
                if ( focal != null )
                {
                    LayerExtents extents;
                    if ( focal.ScreenPosition.Contains( this.Container.PointToClient( Cursor.Position ) ) )
                    {
                        extents = ( this.Parent.Parent as ProjectViewer ).PositionLayer == PositioningLayer.Top ? focal.Opening.TopExtents : focal.Opening.BottomExtents;
                        if ( leader.Guide.Direction == GuideDirection.Horizontal )
                        {
                            AddSnap( snaps, SnapLocation.Bottom, leader.Guide.Location.Y, focal.Opening.Y + extents.BottomMost.Y, viewer.DesignScale,
                                GuideDirection.Horizontal, stage );
                            AddSnap( snaps, SnapLocation.CenterY, leader.Guide.Location.Y, focal.Opening.Y + extents.CenterY, viewer.DesignScale,
                                GuideDirection.Horizontal, stage );
                            AddSnap( snaps, SnapLocation.Top, leader.Guide.Location.Y, focal.Opening.Y + extents.TopMost.Y, viewer.DesignScale,
                                GuideDirection.Horizontal, stage );
                        }
                        else
                        {
                            AddSnap( snaps, SnapLocation.Left, leader.Guide.Location.X, focal.Opening.X + extents.LeftMost.X, viewer.DesignScale,
                                GuideDirection.Vertical, stage );
                            AddSnap( snaps, SnapLocation.CenterX, leader.Guide.Location.X, focal.Opening.X + extents.CenterX, viewer.DesignScale,
                                GuideDirection.Vertical, stage );
                            AddSnap( snaps, SnapLocation.Right, leader.Guide.Location.X, focal.Opening.X + extents.RightMost.X, viewer.DesignScale,
                                GuideDirection.Vertical, stage );
                        }
                    }
                }
            }
            snaps.ProcessSnaps( this );
        }

        /// <summary>
        /// A snap is added when test and target are at most 5 screen pixels apart, which is their
        /// difference in design units times the scale; e.g. 10.0 against 10.8 at scale 5 is 4
        /// pixels, so it snaps. Vertical guides get a snap segment at X = target running from the
        /// bounds' top to bottom. Horizontal guides get one at Y = target running from left to
        /// right.
        /// </summary>
        private void AddSnap( Snaps snaps, SnapLocation snapLocation, float test, float target,
            float scale, GuideDirection direction, RectangleF bounds )
        {
            float low = direction == GuideDirection.Vertical ? bounds.Top : bounds.Left;
            float high = direction == GuideDirection.Vertical ? bounds.Bottom : bounds.Right;
            if ( Math.Abs( test - target ) * scale <= 5 )
            {
                if ( direction == GuideDirection.Vertical )
                    snaps.Add( new Snap( snapLocation, SnapTargetType.Guide, HandleLocation.Move, false, target, low, target, high, HandleLocation.Move, this ) );
                else
                    snaps.Add( new Snap( snapLocation, SnapTargetType.Guide, HandleLocation.Move, false, low, target, high, target, HandleLocation.Move, this ) );
            }
        }

        /// <summary>
        /// Shows the leader's X for a vertical guide or its Y for a horizontal one in the left
        /// label, leaving the right label untouched; nothing happens without a leader.
        /// </summary>
        public override void SetInfoLabel( InfoLabel infoLabel )
        {
            GuideSprite leader = this.Leader as GuideSprite;
            if ( this.Leader == null )
                return;
            if ( leader.Guide.Direction == GuideDirection.Vertical )
                infoLabel.LeftLabel = "X: " + CoreGlobals.SizeValueToString( leader.Location.X ).ToString();
            else
                infoLabel.LeftLabel = "Y: " + CoreGlobals.SizeValueToString( leader.Location.Y ).ToString();
        }
        #endregion
    }
}
