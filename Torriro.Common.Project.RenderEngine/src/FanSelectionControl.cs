/*
 * Spreads a group of opening sprites apart ("fans" them) and lets the user adjust the spread
 * through three handles. FanElements stores the mode and distance and passes the layout to
 * SelectionUtil. SetHandlePoints builds handles at the centres of the first and last items, plus a
 * distance handle offset from between them. HitTest finds the handle under the mouse and records
 * the start location of the matching end element. Move then either changes the distance or drags
 * an end element, and refans. HitTest must run before Move, because Move reads the currentHitState
 * and elementStartLoc that HitTest sets.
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
    public class FanSelectionControl : SpriteSelectionControl
    {
        #region Ctor
        /// <summary>
        /// The control starts hidden and becomes visible only once FanElements actually fans two or
        /// more items.
        /// </summary>
        public FanSelectionControl()
        {
            items = new List<BaseSprite>();
            handleFillColor = Color.Fuchsia;
            visible = false;
        }
        #endregion

        #region Properties
        private FanMode mode;
        public FanMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        private float distance;
        public float Distance
        {
            get { return distance; }
            set { distance = value; }
        }

        /// <summary>
        /// Reads the positioning layer from the grandparent ProjectViewer. It falls back to the
        /// bottom layer when there is no parent or the grandparent is not a ProjectViewer.
        /// GetBoundsRec uses it to choose which layer's extents to measure.
        /// </summary>
        private PositioningLayer PositionLayer
        {
            get
            {
                if ( this.Parent == null )
                    return PositioningLayer.Bottom;
                ProjectViewer viewer = this.Parent.Parent as ProjectViewer;
                if ( viewer == null )
                    return PositioningLayer.Bottom;
                return viewer.PositionLayer;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Screen location of the dragged end element's origin, taken at the last hit test; Move
        /// adds the mouse delta to it. It is reset to empty whenever HitTest does not land on a
        /// drag handle.
        /// </summary>
        private PointF elementStartLoc = PointF.Empty;

        /// <summary>
        /// With fewer than two items nothing changes, including mode, distance and visibility. The
        /// sort flag goes straight to SelectionUtil; Move always refans with sort set to false.
        /// </summary>
        public void FanElements( FanMode mode, float distance, bool sort )
        {
            if ( this.items.Count < 2 )
                return;
            this.mode = mode;
            this.distance = distance;
            visible = true;
            SelectionUtil.FanElements( this.items, mode, distance, sort );
        }

        public override HandleLocation HitTest( PointF p )
        {
            if ( this.items.Count == 0 )
                return HandleLocation.Default;

            // The handles are rebuilt from the items' current positions before testing, so the
            // test uses where the elements are now.
            this.SetHandlePoints();
            this.currentHitState = HandleLocation.Default;
            // A handle is hit when the point lies within targetHandleSize of it on both axes.
            // Handles are tried in the order 0, 1, 2, and the first match wins. In vertical mode,
            // handle 0 drags the first item, handle 1 sets the distance and handle 2 drags the
            // last item; horizontal mode uses the Y-named counterparts.
            if ( this.mode == FanMode.Vertical )
            {
                if ( Math.Abs( this.handlePoints[ 0 ].X - p.X ) <= targetHandleSize &&
                    Math.Abs( this.handlePoints[ 0 ].Y - p.Y ) <= targetHandleSize )
                    currentHitState = HandleLocation.XDistanceDrag;
                else if ( Math.Abs( this.handlePoints[ 1 ].X - p.X ) <= targetHandleSize &&
                    Math.Abs( this.handlePoints[ 1 ].Y - p.Y ) <= targetHandleSize )
                    currentHitState = HandleLocation.XDistance;
                else if ( Math.Abs( this.handlePoints[ 2 ].X - p.X ) <= targetHandleSize &&
                    Math.Abs( this.handlePoints[ 2 ].Y - p.Y ) <= targetHandleSize )
                    currentHitState = HandleLocation.BottomDistance;
            }
            else
            {
                if ( Math.Abs( this.handlePoints[ 0 ].X - p.X ) <= targetHandleSize &&
                    Math.Abs( this.handlePoints[ 0 ].Y - p.Y ) <= targetHandleSize )
                    currentHitState = HandleLocation.YDistanceDrag;
                else if ( Math.Abs( this.handlePoints[ 1 ].X - p.X ) <= targetHandleSize &&
                    Math.Abs( this.handlePoints[ 1 ].Y - p.Y ) <= targetHandleSize )
                    currentHitState = HandleLocation.YDistance;
                else if ( Math.Abs( this.handlePoints[ 2 ].X - p.X ) <= targetHandleSize &&
                    Math.Abs( this.handlePoints[ 2 ].Y - p.Y ) <= targetHandleSize )
                    currentHitState = HandleLocation.RightDistance;
            }

            // In vertical mode the distance handle moves up and down, so it gets the north-south
            // cursor while the two end handles slide sideways; horizontal mode swaps these. A miss
            // leaves the cursor unchanged.
            switch ( currentHitState )
            {
                case HandleLocation.XDistance:
                case HandleLocation.RightDistance:
                case HandleLocation.YDistanceDrag:
                    this.Parent.SetCursor( Cursors.SizeNS );
                    break;

                case HandleLocation.YDistance:
                case HandleLocation.BottomDistance:
                case HandleLocation.XDistanceDrag:
                    this.Parent.SetCursor( Cursors.SizeWE );
                    break;
            }

            OpeningElement o;
            elementStartLoc = PointF.Empty;
            // The first-item drag handles record the first item's origin, and the Bottom and Right
            // handles record the last item's origin, both converted to screen coordinates.
            if ( currentHitState == HandleLocation.XDistanceDrag || currentHitState == HandleLocation.YDistanceDrag )
            {
                o = this.items[ 0 ].Element as OpeningElement;
                elementStartLoc = this.Container.WorldToScreen( new PointF( o.X, o.Y ) );
            }
            else if ( currentHitState == HandleLocation.BottomDistance || currentHitState == HandleLocation.RightDistance )
            {
                o = this.items[ this.items.Count - 1 ].Element as OpeningElement;
                elementStartLoc = this.Container.WorldToScreen( new PointF( o.X, o.Y ) );
            }

            return currentHitState;
        }

        /// <summary>
        /// Paints only when focused and non-empty. It draws the three handles, a line joining the
        /// two end handles, and a line from GetCenter to the distance handle.
        /// </summary>
        public override void Paint( Graphics g )
        {
            if ( this.items.Count == 0 || !this.IsFocused )
                return;
            this.SetHandlePoints();
            PointF center = this.GetCenter();
            foreach ( PointF p in this.handlePoints )
                RenderUtil.PaintHandle( g, p, targetHandleSize, Color.Fuchsia, false );
            Pen pen = new Pen( Color.Fuchsia );
            g.DrawLine( pen, this.handlePoints[ 0 ], this.handlePoints[ 2 ] );
            g.DrawLine( pen, center, this.handlePoints[ 1 ] );
            pen.Dispose();
        }

        /// <summary>
        /// Handles 0 and 2 are the screen-space centres of the first and last elements. In vertical
        /// mode, handle 1 sits midway in X between them and distance*DesignScale above handle 0;
        /// e.g. ends at (100,200) and (300,200) with distance 10 and scale 2 give (200,180). In
        /// horizontal mode it sits that far to the right of handle 0 and midway in Y.
        /// </summary>
        private void SetHandlePoints()
        {
            if ( this.items.Count == 0 )
                return;

            this.handlePoints = new PointF[ 3 ];
            OpeningElement o = this.items[ 0 ].Element as OpeningElement;
            this.handlePoints[ 0 ] = this.Container.WorldToScreen(
                new PointF( o.X + o.Width / 2f, o.Y + o.Height / 2f ) );
            o = this.items[ this.items.Count - 1 ].Element as OpeningElement;
            this.handlePoints[ 2 ] = this.Container.WorldToScreen(
                new PointF( o.X + o.Width / 2f, o.Y + o.Height / 2f ) );
            if ( this.mode == FanMode.Vertical )
                this.handlePoints[ 1 ] = new PointF( this.handlePoints[ 0 ].X + ( this.handlePoints[ 2 ].X - this.handlePoints[ 0 ].X ) / 2,
                    this.handlePoints[ 0 ].Y - ( distance * this.Container.DesignScale ) );
            else
                this.handlePoints[ 1 ] = new PointF( this.handlePoints[ 0 ].X + distance * this.Container.DesignScale,
                    this.handlePoints[ 0 ].Y + ( this.handlePoints[ 2 ].Y - this.handlePoints[ 0 ].Y ) / 2 );
        }

        /// <summary>
        /// Returns the foot of the distance line. In vertical mode it takes the X midway between
        /// the ends and handle 0's Y; in horizontal mode it takes handle 0's X and the Y midway
        /// between the ends. Without exactly three handle points it returns an empty point.
        /// </summary>
        private PointF GetCenter()
        {
            if ( this.handlePoints.Length != 3 )
                return PointF.Empty;
            if ( this.mode == FanMode.Vertical )
                return new PointF( this.handlePoints[ 0 ].X + ( this.handlePoints[ 2 ].X - this.handlePoints[ 0 ].X ) / 2,
                    this.handlePoints[ 0 ].Y );
            else
                return new PointF( this.handlePoints[ 0 ].X, this.handlePoints[ 0 ].Y + ( this.handlePoints[ 2 ].Y - this.handlePoints[ 0 ].Y ) / 2 );
        }

        public override void Move( PointF startPoint, PointF controlPoint, PointF newPoint )
        {
            // Drags of 5 pixels or less on both axes are ignored, so a click without real movement
            // does not refan.
            if ( Math.Abs( startPoint.X - newPoint.X ) <= 5 && Math.Abs( startPoint.Y - newPoint.Y ) <= 5 )
                return;

            float xDelta = newPoint.X - startPoint.X;
            float yDelta = newPoint.Y - startPoint.Y;
            this.SetHandlePoints();
            PointF center = this.GetCenter();
            // The distance handles turn the mouse offset from the centre back into design units by
            // dividing by DesignScale; e.g. centre Y 200, mouse Y 170 and scale 2 give a distance
            // of 15. The drag handles keep the current distance and instead relocate an end
            // element by the mouse delta along one axis, holding the other axis at its current
            // value.
            float newDistance = distance;
            OpeningSprite snapOpening = null;
            PointF loc = PointF.Empty;
            switch ( currentHitState )
            {
                case HandleLocation.XDistance:
                    newDistance = ( center.Y - newPoint.Y ) / Container.DesignScale;
                    break;
                case HandleLocation.YDistance:
                    newDistance = ( newPoint.X - center.X ) / Container.DesignScale;
                    break;
                case HandleLocation.RightDistance:
                    snapOpening = this.items[ this.items.Count - 1 ] as OpeningSprite;
                    loc = this.Container.WorldToScreen( new PointF( ( snapOpening.Element as OpeningElement ).X, ( snapOpening.Element as OpeningElement ).Y ) );
                    snapOpening.Relocate( loc, new PointF( loc.X, elementStartLoc.Y + yDelta ) );
                    break;
                case HandleLocation.YDistanceDrag:
                    snapOpening = this.items[ 0 ] as OpeningSprite;
                    loc = this.Container.WorldToScreen( new PointF( ( snapOpening.Element as OpeningElement ).X, ( snapOpening.Element as OpeningElement ).Y ) );
                    snapOpening.Relocate( loc, new PointF( loc.X, elementStartLoc.Y + yDelta ) );
                    break;
                case HandleLocation.XDistanceDrag:
                    snapOpening = this.items[ 0 ] as OpeningSprite;
                    loc = this.Container.WorldToScreen( new PointF( ( snapOpening.Element as OpeningElement ).X, ( snapOpening.Element as OpeningElement ).Y ) );
                    snapOpening.Relocate( loc, new PointF( elementStartLoc.X + xDelta, loc.Y ) );
                    break;
                case HandleLocation.BottomDistance:
                    snapOpening = this.items[ this.items.Count - 1 ] as OpeningSprite;
                    loc = this.Container.WorldToScreen( new PointF( ( snapOpening.Element as OpeningElement ).X, ( snapOpening.Element as OpeningElement ).Y ) );
                    snapOpening.Relocate( loc, new PointF( elementStartLoc.X + xDelta, loc.Y ) );
                    break;
            }
            // SET THE HIGH AND LOW IN USER MEASUREMENTS
            float high = ( ( this.mode == FanMode.Vertical ) ? ( this.handlePoints[ 2 ].X - this.handlePoints[ 0 ].X ) / 2 : ( this.handlePoints[ 0 ].Y - this.handlePoints[ 2 ].Y ) / 2 );
            // The distance is capped at half the spread between the end handles, in design units;
            // e.g. vertical ends 200 pixels apart at scale 2 give a cap of 50, so -70 becomes -50.
            // The handles were computed before any relocation in this call, so the cap uses the
            // positions from before the drag.
            high = high / Container.DesignScale;
            if ( Math.Abs( newDistance ) > high )
                newDistance = ( newDistance < 0 ) ? -high : high;
            // Refans with the capped distance and without sorting.
            this.FanElements( this.mode, newDistance, false );
        }

        public override void UpdateBounds()
        {
            // GetBoundsRec gives the bounds in world coordinates, which are converted to the
            // screen position here.
            this.screenPosition = Container.WorldToScreen( GetBoundsRec() );
        }

        /// <summary>
        /// Returns the union of every item's layer extents, each offset by its opening's location.
        /// The rectangle starts at the smallest Y, which the code calls bottom, and its height runs
        /// up to the largest Y. With no items it returns an empty rectangle.
        /// </summary>
        public RectangleF GetBoundsRec()
        {
            if ( this.items.Count == 0 )
                return RectangleF.Empty;
            double left = 1000000;
            double bottom = 1000000;
            double right = -1000000;
            double top = -1000000;
            foreach ( OpeningSprite os in this.items )
            {
                LayerExtents lc = PositionLayer == PositioningLayer.Bottom ? os.Opening.BottomExtents : os.Opening.TopExtents;
                if ( os.Opening.X + lc.LeftMost.X < left )
                    left = os.Opening.X + lc.LeftMost.X;
                if ( os.Opening.Y + lc.BottomMost.Y < bottom )
                    bottom = os.Opening.Y + lc.BottomMost.Y;
                if ( os.Opening.X + lc.RightMost.X > right )
                    right = os.Opening.X + lc.RightMost.X;
                if ( os.Opening.Y + lc.TopMost.Y > top )
                    top = os.Opening.Y + lc.TopMost.Y;
            }
            return new RectangleF( Convert.ToSingle( left ), Convert.ToSingle( bottom ), Convert.ToSingle( right - left ), Convert.ToSingle( top - bottom ) );
        }

        public override void SetInfoLabel( InfoLabel infoLabel )
        {
            // The distance is shown only while one of the two distance handles is being dragged;
            // in any other state the label is cleared.
            if ( this.IsMoving && ( this.currentHitState == HandleLocation.YDistance || this.currentHitState == HandleLocation.XDistance ) )
                infoLabel.SetLabels( "Dist: " + CoreGlobals.SizeValueToString( this.distance ).ToString(), string.Empty );
            else
                infoLabel.Clear();
            return;
        }

        public override bool SelectSprite( BaseSprite sprite, bool multiSelect )
        {
            // This always returns false, so SelectSprite never adds sprites to this selection.
            return false;
        }
        #endregion
    }
}
