/*
 * Maintains a selection of opening sprites in a design viewer and works out which selected
 * openings form its left, right, top and bottom outer edges, counting each opening's layer
 * extents. Those four boundary sprites drive every extreme-point, center and bounds property, and
 * the setters of those properties shift all selected openings by one shared world delta. Hit
 * testing and Move let a single unlocked opening be resized, and rotated when the viewer's design
 * has mat layers, while several openings only move together. After each non-rotating drag step,
 * CheckForSnaps rebuilds the viewer's Snaps from borders, guides and other openings and hands them
 * back to this control for processing. Paint draws the rotate line, the handles and, while a drag
 * is under way, ruler bands showing each opening's width and height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Torriro.Common.Core;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.Common.Project.RenderEngine
{
	/// <summary>
	/// This works specifically with OpeningSprites instead of all sprites
	/// </summary>
	public class OpeningSelectionControl : SpriteSelectionControl
	{
		#region Variables
		/// <summary>
		/// The four boundary sprites are chosen by SetBoundarySprites and are null when no selected
		/// opening qualifies. World Y grows upward here: topSprite has the largest Y + Height +
		/// extent.Top and bottomSprite has the smallest Y - extent.Bottom.
		/// </summary>
		private OpeningSprite leftSprite;
		private OpeningSprite rightSprite;
		private OpeningSprite topSprite;
		private OpeningSprite bottomSprite;
		private bool drawBounds = true;
		private bool autoAlignOpenings = true;
		/// <summary>
		/// Set to true only inside AddBordersSnap. While it is true, the extreme-point properties
		/// and ExtentDiff take their layer from ApplyBordersTo instead of PositionLayer.
		/// </summary>
		private bool bordersMode = false;
		/// <summary>
		/// Both values are set at the start of CheckForSnaps: threshold to 8 and scale to the
		/// viewer's design scale. AddSnap and AttachTapeToElement multiply world distances by scale
		/// and compare the result with threshold in screen units.
		/// </summary>
		private float threshold;
		private float scale;
		#endregion

		/// <summary>
		/// Creates a new instance of this class
		/// </summary>
		public OpeningSelectionControl() : base()
		{
			// The list is a Sprites collection so that HitTest can cast it back and call
			// SpriteHitTest on it.
			items = new Sprites();
			handleFillColor = Color.White;
		}

		#region Public Properties
		/// <summary>
		/// Gets the elements currently in the selection
		/// </summary>
		public override List<BaseElement> Elements
		{
			get
			{
				List<BaseElement> elements = new List<BaseElement>();
				// The foreach casts each item to OpeningSprite and collects its opening, so the
				// list holds openings in selection order rather than sprites.
				foreach (OpeningSprite sprite in items)
				{
					elements.Add( sprite.Opening );
				}
				return elements;
			}
		}
		
		/// <summary>
		/// Gets or sets whether the selection boundries should be displayed
		/// </summary>
		public bool DrawBounds
		{
			get { return drawBounds; }
			set { drawBounds = value; }
		}

		/// <summary>
		/// Gets or sets whether openings will snap to other openings
		/// </summary>
		public bool AutoAlignOpenings
		{
			get { return autoAlignOpenings; }
			set { autoAlignOpenings = value; }
		}

		/// <summary>
		/// True only for exactly one selected opening whose size is not locked. The Count check
		/// comes first, so items[0] is never read on an empty selection.
		/// </summary>
		private bool IsResizable
		{
			get { return items.Count == 1 && !(items[0] as OpeningSprite).Opening.LockSize; }
		}

		/// <summary>
		/// With no parent, rotation is allowed. Otherwise the grandparent must be a ProjectViewer
		/// whose design has at least one mat layer, and exactly one item must be selected.
		/// </summary>
		private bool IsRotatable
		{
			get
			{
				if( Parent == null )
					return true;

				ProjectViewer viewer = Parent.Parent as ProjectViewer;
				return viewer != null && viewer.Design.MatLayers.Count > 0 && items.Count == 1;
			}
		}

		public override HandleLocation HitTest(PointF p)
		{
			// The previous state is kept so that the container is repainted only when the hit
			// state changes.
			HandleLocation oldHitState = currentHitState;
            if (IsResizable)
            {
                currentHitState = base.HitTest(p);
                // When rotation is not allowed, a hit on the rotate handle is turned into a
                // whole-body hit, so the drag moves the opening instead of turning it.
                if (!IsRotatable && currentHitState == HandleLocation.Rotate)
                    currentHitState = HandleLocation.AllRotateHandles;
            }
                
            else
            {
                // Without resize handles, only body hits count. A point inside the selection
                // bounds counts only if it lands on a selected sprite, so a gap between selected
                // openings gives None.
                if (screenPosition.Contains(p.X, p.Y))
                {
                    if ((this.items as Sprites).SpriteHitTest(p, true) > -1)
                        currentHitState = HandleLocation.AllRotateHandles;
                    else
                        currentHitState = HandleLocation.None;
                }
                else
                {
                    currentHitState = HandleLocation.None;
                }
            }
			// The cursor is updated on every call. The repaint is needed because
			// PaintSelectionHandles draws the handle under the hit state 3 pixels larger.
			SetCursor( currentHitState );
			if( currentHitState != oldHitState )
				Container.Invalidate();

            return currentHitState;
		}

		public override void Move(PointF startPoint, PointF controlPoint, PointF newPoint)
		{
			// With several openings selected, any drag is forced into a whole-body move, whichever
			// handle was hit.
			if (items.Count > 1)
				currentHitState = HandleLocation.AllRotateHandles;

			// The bounds are saved before base.Move changes them, so that a multi-selection can be
			// relocated by the offset between the old and new screen locations.
			RectangleF prevPosition = screenPosition;
			base.Move (startPoint, controlPoint, newPoint);
			if( items.Count == 1 )
			{
				OpeningSprite sprite = items[0] as OpeningSprite;
				SizeF sizeBeforeResize = new SizeF(sprite.Opening.Width, sprite.Opening.Height);
				// The single opening takes the new screen bounds, rotation and dragged handle, and
				// resizes itself to them.
				sprite.Resize( screenPosition, rotation, currentHitState );
			
				// If the resize collapsed the width or height to zero, the handle points are
				// rebuilt from the sprite. If a zero dimension has just grown again, for example a
				// width going from 0 to 5, the anchor points are refreshed instead.
				if( sprite.Opening.Width == 0 || sprite.Opening.Height == 0 )
				{
					UpdateHandlePointsFromSprites();
				}
				else if (  (sizeBeforeResize.Width == 0 && sprite.Opening.Width > 0 ) ||
					( sizeBeforeResize.Height == 0 && sprite.Opening.Height > 0) )
				{
					UpdateAnchorPoints();
				}
			}
			else
			{
				foreach (OpeningSprite sprite in items)
					sprite.Relocate( prevPosition.Location, screenPosition.Location );
			}

			// Snapping is skipped while rotating and when the control point is PointF.Empty.
			if (currentHitState != HandleLocation.Rotate && controlPoint != PointF.Empty)
				CheckForSnaps();
		}

		public override bool SelectSprite(BaseSprite sprite, bool multiSelect)
		{
			// A null sprite is rejected without touching the selection. Otherwise the boundary
			// sprites are recomputed after the base class changes the item list.
			if( sprite == null )
				return false;

			bool retval = base.SelectSprite( sprite, multiSelect );
			SetBoundarySprites();
			return retval;
		}
		
		#endregion
		
		#region Property Overrides
		/// <summary>
		/// The point is returned unchanged on the bottom positioning layer, under rotation, or when
		/// there is no left sprite. Otherwise it is shifted by the difference between the top-layer
		/// and bottom-layer extents of the left sprite's opening, on the side of the hit handle.
		/// </summary>
		internal override PointF AdjustSnapPoint(HandleLocation hitHandle, PointF point)
		{
			if (   PositionLayer == PositioningLayer.Bottom
				|| rotation != 0
				|| leftSprite == null )
				return point;

			float delta;
			// Corner handles fall through both switches. For example, NorthWest with
			// TopExtents.Left 3 and BottomExtents.Left 1 gives X + 2, and with TopExtents.Top 4
			// and BottomExtents.Top 1 gives Y - 3.
			switch (hitHandle)
			{
				case HandleLocation.LeftMiddle :
				case HandleLocation.NorthWest :
				case HandleLocation.SouthWest :
					delta = leftSprite.Opening.TopExtents.Left - leftSprite.Opening.BottomExtents.Left;
					point.X += delta;
					break;

				case HandleLocation.NorthEast :
				case HandleLocation.RightMiddle :
				case HandleLocation.SouthEast :
					delta = leftSprite.Opening.TopExtents.Right - leftSprite.Opening.BottomExtents.Right;
					point.X -= delta;
					break;
			}

			switch (hitHandle)
			{
				case HandleLocation.TopMiddle :
				case HandleLocation.NorthWest :
				case HandleLocation.NorthEast :
					delta = leftSprite.Opening.TopExtents.Top - leftSprite.Opening.BottomExtents.Top;
					point.Y -= delta;
					break;
				case HandleLocation.BottomMiddle :
				case HandleLocation.SouthWest :
				case HandleLocation.SouthEast :
					delta = leftSprite.Opening.TopExtents.Bottom - leftSprite.Opening.BottomExtents.Bottom;
					point.Y += delta;
					break;
			}

			return point;
		}

		/// <summary>
		/// Returns the top-minus-bottom extent difference of the boundary sprite on the given side.
		/// The result is 0 when the relevant layer is Bottom, when that boundary sprite is null,
		/// and for the center locations.
		/// </summary>
		internal float ExtentDiff(SnapLocation snapLocation)
		{
			if (   (bordersMode && ApplyBordersTo == PositioningLayer.Bottom)
				|| (!bordersMode && PositionLayer == PositioningLayer.Bottom))
				return 0;

			switch (snapLocation)
			{
				case SnapLocation.Left:
					if (leftSprite == null)
						return 0;
					return leftSprite.Opening.TopExtents.Left - leftSprite.Opening.BottomExtents.Left;

				case SnapLocation.Right:
					if (rightSprite == null)
						return 0;
					// Right and Top are negated, while Left and Bottom are not. For example, a
					// right sprite with TopExtents.Right 5 and BottomExtents.Right 2 gives -3.
					return -(rightSprite.Opening.TopExtents.Right - rightSprite.Opening.BottomExtents.Right);

				case SnapLocation.Top:
					if (topSprite == null)
						return 0;
					return -(topSprite.Opening.TopExtents.Top - topSprite.Opening.BottomExtents.Top);

				case SnapLocation.Bottom:
					if (bottomSprite == null)
						return 0;
					return bottomSprite.Opening.TopExtents.Bottom - bottomSprite.Opening.BottomExtents.Bottom;

				default:
					return 0;
			}
		}

		/// <summary>
		/// Acts only on a single selection. The screen bounds are rebuilt from the handle points,
		/// which a snap may have moved, and the opening is resized to match.
		/// </summary>
		internal override void ResizeFromSnap()
		{
			if (items.Count != 1)
				return;
			OpeningSprite sprite = items[0] as OpeningSprite;
			screenPosition = BoundsFromHandlePoints();
			sprite.Resize(screenPosition, rotation, currentHitState);
		}

		/// <summary>
		/// The four fields are cleared first, so an empty selection, or one with no qualifying
		/// opening, leaves all four null.
		/// </summary>
		private void SetBoundarySprites()
		{
			leftSprite = null;
			rightSprite = null;
			topSprite = null;
			bottomSprite = null;

			if (items.Count == 0)
				return;

			// The null check on each field already makes the first qualifying opening win every
			// side. The sentinel values only give the later comparisons a starting point.
			float leftMost = float.MaxValue;
			float rightMost = float.MinValue;
			float topMost = float.MinValue;
			float bottomMost = float.MaxValue;

			foreach (OpeningSprite sprite in items)
			{
				// Non-OpeningElement openings are skipped. So are openings without circuits,
				// unless they are VGroove template openings.
				OpeningElement element = sprite.Opening as OpeningElement;
				if (element == null)
					continue;

				bool isVGroove = element is TemplateOpening && (element as TemplateOpening).Style == TemplateStyle.VGroove;
				if ((element.Circuits == null || element.Circuits.Count == 0) && !isVGroove)
					continue;
				// The extent layer comes from PositionLayer, whatever the value of bordersMode.
				EdgeRect extent = PositionLayer == PositioningLayer.Top ? element.TopExtents.Edge : element.BottomExtents.Edge;

				// The comparisons are strict, so on a tie the earlier opening keeps the side. For
				// example, opening A with X 10 and extent.Left 2 reaches 8, and opening B with X 9
				// and extent.Left 0 reaches 9, so A becomes leftSprite.
				if (leftSprite == null || element.X - extent.Left < leftMost)
				{
					leftSprite = sprite;
					leftMost = element.X - extent.Left;
				}
				
				if (rightSprite == null || element.X + element.Width + extent.Right > rightMost)
				{
					rightSprite = sprite;
					rightMost = element.X + element.Width + extent.Right;
				}

				if (bottomSprite == null || element.Y - extent.Bottom < bottomMost)
				{
					bottomSprite = sprite;
					bottomMost = element.Y - extent.Bottom;
				}

				if (topSprite == null || element.Y + element.Height + extent.Top > topMost)
				{
					topSprite = sprite;
					topMost = element.Y + element.Height + extent.Top;
				}
			}
		}

		/// <summary>
		/// Position layer to relocate - can be either the design or template layer
		/// </summary>
		private PositioningLayer PositionLayer
		{
			get
			{
				// Falls back to Bottom when there is no parent or the grandparent is not a
				// ProjectViewer. Bottom turns off AdjustSnapPoint and ExtentDiff.
				if (Parent == null)
					return PositioningLayer.Bottom;
				ProjectViewer viewer = Parent.Parent as ProjectViewer;
				if (viewer == null)
					return PositioningLayer.Bottom;
				return viewer.PositionLayer;
			}
		}

		/// <summary>
		/// Borders layer layer to relocate - can be either the design or template layer
		/// </summary>
		private PositioningLayer ApplyBordersTo
		{
			get
			{
				// Uses the same parent lookup as PositionLayer and the same Bottom fallback, but
				// reads the viewer's border layer instead.
				if (Parent == null)
					return PositioningLayer.Bottom;
				ProjectViewer viewer = Parent.Parent as ProjectViewer;
				if (viewer == null)
					return PositioningLayer.Bottom;
				return viewer.ApplyBordersTo;
			}
		}

		/// <summary>
		/// Returns true if moving the borders instead of elements
		/// </summary>
		public bool BordersMode
		{
			get { return bordersMode; }
			set { bordersMode = value; }
		}

		/// <summary>
		/// Forces recalculation of the outer bounds of a control.
		/// </summary>
		public override void UpdateBounds()
		{
			// The base bounds are updated first, then the boundary sprites, so the extreme points
			// follow the openings' current positions.
			base.UpdateBounds ();
			SetBoundarySprites();
		}

		/// <summary>
		/// Moves every selected opening by the same world delta and refreshes each sprite's
		/// position. The handle points are then rebuilt once, from the moved sprites.
		/// </summary>
		private void UpdateSpritePositions(float deltaX, float deltaY)
		{
			foreach (OpeningSprite sprite in items)
			{
				sprite.Opening.X += deltaX;
				sprite.Opening.Y += deltaY;
				sprite.UpdatePosition();
			}
			UpdateHandlePointsFromSprites();
		}
		
		/// <summary>
		/// Gets the left most bound of the selection control (world coords)
		/// </summary>
		public override PointF LeftMost
		{
			// The left sprite's layer LeftMost offset is relative to the opening, so the opening's
			// X and Y are added to give world coordinates. The result is (0,0) when there is no
			// left sprite.
			get
			{
				if (leftSprite == null)
					return new PointF(0, 0);
				OpeningElement element = leftSprite.Opening as OpeningElement;
				PointF f = PointF.Empty;

				if (bordersMode)
				{
					f = ApplyBordersTo == PositioningLayer.Top ? element.TopExtents.LeftMost : element.BottomExtents.LeftMost;				
				}
				else
				{
					f = PositionLayer == PositioningLayer.Top ? element.TopExtents.LeftMost : element.BottomExtents.LeftMost;				
				}

				return new PointF(f.X + element.X, f.Y + element.Y);
			}
			// Moves the whole selection horizontally only, and value.Y is ignored. For example, a
			// current left edge at 12 and value.X 10 give deltaX -2 for every opening.
			set
			{
				if (leftSprite == null)
					return;
				OpeningElement element = leftSprite.Opening as OpeningElement;
				PointF f = PointF.Empty;

				if (bordersMode)
				{
					f = ApplyBordersTo == PositioningLayer.Top ? element.TopExtents.LeftMost : element.BottomExtents.LeftMost;				
				}
				else
				{
					f = PositionLayer == PositioningLayer.Top ? element.TopExtents.LeftMost : element.BottomExtents.LeftMost;				
				}

				float deltaX = value.X - (f.X + element.X);
				UpdateSpritePositions(deltaX, 0);
			}
		}
			
		/// <summary>
		/// Gets the right most bound of the selection control (world coords)
		/// </summary>
		public override PointF RightMost
		{
			// Mirrors LeftMost, using the right sprite's layer RightMost offset.
			get
			{
				if (rightSprite == null)
					return new PointF(0, 0);
				OpeningElement element = rightSprite.Opening as OpeningElement;
				PointF f = PointF.Empty;

				if (bordersMode)
				{
					f = ApplyBordersTo == PositioningLayer.Top ? element.TopExtents.RightMost : element.BottomExtents.RightMost;				
				}
				else
				{
					f = PositionLayer == PositioningLayer.Top ? element.TopExtents.RightMost : element.BottomExtents.RightMost;				
				}

				return new PointF(f.X + element.X, f.Y + element.Y);
			}
			// Moves horizontally only, by value.X minus the current right edge.
			set
			{
				if (rightSprite == null)
					return;
				OpeningElement element = rightSprite.Opening as OpeningElement;
				PointF f = PointF.Empty;

				if (bordersMode)
				{
					f = ApplyBordersTo == PositioningLayer.Top ? element.TopExtents.RightMost : element.BottomExtents.RightMost;				
				}
				else
				{
					f = PositionLayer == PositioningLayer.Top ? element.TopExtents.RightMost : element.BottomExtents.RightMost;				
				}

				float deltaX = value.X - (f.X + element.X);
				UpdateSpritePositions(deltaX, 0);
			}
		}
			
		/// <summary>
		/// Gets the bottom most bound of the selection control (world coords)
		/// </summary>
		public override PointF BottomMost
		{
			// Uses the bottom sprite, which has the smallest world Y among the selection's outer
			// bottom edges.
			get
			{
				if (bottomSprite == null)
					return new PointF(0, 0);
				OpeningElement element = bottomSprite.Opening as OpeningElement;
				PointF f = PointF.Empty;

				if (bordersMode)
				{
					f = ApplyBordersTo == PositioningLayer.Top ? element.TopExtents.BottomMost : element.BottomExtents.BottomMost;				
				}
				else
				{
					f = PositionLayer == PositioningLayer.Top ? element.TopExtents.BottomMost : element.BottomExtents.BottomMost;				
				}

				return new PointF(f.X + element.X, f.Y + element.Y);
			}
			// Moves vertically only, by value.Y minus the current bottom edge, and value.X is
			// ignored.
			set
			{
				if (bottomSprite == null)
					return;
				OpeningElement element = bottomSprite.Opening as OpeningElement;
				PointF f = PointF.Empty;

				if (bordersMode)
				{
					f = ApplyBordersTo == PositioningLayer.Top ? element.TopExtents.BottomMost : element.BottomExtents.BottomMost;				
				}
				else
				{
					f = PositionLayer == PositioningLayer.Top ? element.TopExtents.BottomMost : element.BottomExtents.BottomMost;				
				}

				float deltaY = value.Y - (f.Y + element.Y);
				UpdateSpritePositions(0, deltaY);
			}
		}
			
		/// <summary>
		/// Gets the top most bound of the selection control (world coords)
		/// </summary>
		public override PointF TopMost
		{
			// Uses the top sprite, which has the largest world Y among the selection's outer top
			// edges.
			get
			{
				if (topSprite == null)
					return new PointF(0, 0);
				OpeningElement element = topSprite.Opening as OpeningElement;
				PointF f = PointF.Empty;

				if (bordersMode)
				{
					f = ApplyBordersTo == PositioningLayer.Top ? element.TopExtents.TopMost : element.BottomExtents.TopMost;				
				}
				else
				{
					f = PositionLayer == PositioningLayer.Top ? element.TopExtents.TopMost : element.BottomExtents.TopMost;				
				}

				return new PointF(f.X + element.X, f.Y + element.Y);
			}
			// Moves vertically only, by value.Y minus the current top edge.
			set
			{
				if (topSprite == null)
					return;
				OpeningElement element = topSprite.Opening as OpeningElement;
				PointF f = PointF.Empty;

				if (bordersMode)
				{
					f = ApplyBordersTo == PositioningLayer.Top ? element.TopExtents.TopMost : element.BottomExtents.TopMost;				
				}
				else
				{
					f = PositionLayer == PositioningLayer.Top ? element.TopExtents.TopMost : element.BottomExtents.TopMost;				
				}

				float deltaY = value.Y - (f.Y + element.Y);
				UpdateSpritePositions(0, deltaY);
			}
		}

		public RectangleF UnrotatedBounds
		{
			get
			{
				// Returns Empty unless all four boundary sprites are set.
				if (leftSprite == null || rightSprite == null || bottomSprite == null || topSprite == null)
					return RectangleF.Empty;
				OpeningElement left = leftSprite.Opening as OpeningElement;
				OpeningElement right = rightSprite.Opening as OpeningElement;
				OpeningElement bottom = bottomSprite.Opening as OpeningElement;
				OpeningElement top = topSprite.Opening as OpeningElement;
				float x1 = 0, y1 = 0, x2 = 0, y2 = 0;
				// On the top layer each edge is pushed outward by that opening's TotalReveal. For
				// example, a left opening with X 10 and reveal 1 gives x1 9. Otherwise the raw
				// opening edges are used.
				if (PositionLayer == PositioningLayer.Top)
				{
					x1 = left.X - left.TotalReveal;
					y1 = top.Y + top.Height + top.TotalReveal;
					x2 = right.X + right.Width + right.TotalReveal;
					y2 = bottom.Y - bottom.TotalReveal;
				}
				else
				{
					x1 = left.X;
					y1 = top.Y + top.Height;
					x2 = right.X + right.Width;
					y2 = bottom.Y;
				}

				// The lower world Y (y2) is passed as the rectangle's top, so the rectangle's Y is
				// the bottom edge and its height is positive in world coordinates, where Y grows
				// upward.
				return RectangleF.FromLTRB(x1, y2, x2, y1);
			}
		}
		
		/// <summary>
		/// Gets the top most selection control bounds
		/// </summary>
		public RectangleF TopLayerBounds
		{
			get
			{
				if (leftSprite == null || rightSprite == null || bottomSprite == null || topSprite == null)
					return RectangleF.Empty;
				OpeningElement left = leftSprite.Opening as OpeningElement;
				OpeningElement right = rightSprite.Opening as OpeningElement;
				OpeningElement bottom = bottomSprite.Opening as OpeningElement;
				OpeningElement top = topSprite.Opening as OpeningElement;
				// Always uses the top-layer extents, whatever the positioning layer.
				float x1 = left.X + left.TopExtents.LeftMost.X;
				float y1 = top.Y + top.TopExtents.TopMost.Y;
				float x2 = right.X + right.TopExtents.RightMost.X;
				float y2 = bottom.Y + bottom.TopExtents.BottomMost.Y;
				return RectangleF.FromLTRB(x1, y2, x2, y1);
			}
		}
		
		/// <summary>
		/// Gets the bottom most selection control bounds
		/// </summary>
		public RectangleF BottomLayerBounds
		{
			get
			{
				if (leftSprite == null || rightSprite == null || bottomSprite == null || topSprite == null)
					return RectangleF.Empty;
				OpeningElement left = leftSprite.Opening as OpeningElement;
				OpeningElement right = rightSprite.Opening as OpeningElement;
				OpeningElement bottom = bottomSprite.Opening as OpeningElement;
				OpeningElement top = topSprite.Opening as OpeningElement;
				// Always uses the bottom-layer extents, whatever the positioning layer.
				float x1 = left.X + left.BottomExtents.LeftMost.X;
				float y1 = top.Y + top.BottomExtents.TopMost.Y;
				float x2 = right.X + right.BottomExtents.RightMost.X;
				float y2 = bottom.Y + bottom.BottomExtents.BottomMost.Y;
				return RectangleF.FromLTRB(x1, y2, x2, y1);
			}
		}

		/// <summary>
		/// Gets and sets the horizontal center point ((world coords))
		/// </summary>
		public override float CenterX
		{
			get
			{
				// Returns 0 when either horizontal boundary sprite is missing. The layer comes
				// from PositionLayer only, and bordersMode is ignored here.
				if (leftSprite == null || rightSprite == null)
					return 0;
				OpeningElement left = leftSprite.Opening as OpeningElement;
				PointF l = PositionLayer == PositioningLayer.Top ? left.TopExtents.LeftMost : left.BottomExtents.LeftMost;
				OpeningElement right = rightSprite.Opening as OpeningElement;
				PointF r = PositionLayer == PositioningLayer.Top ? right.TopExtents.RightMost : right.BottomExtents.RightMost;
				// The midpoint of the world left edge and the world right edge. For example, a
				// left edge at 10 and a right edge at 30 give 10 + 20 / 2 = 20.
				return (l.X + left.X) + (r.X + right.X - (l.X + left.X)) / 2;
			}
			set
			{
				if (leftSprite == null || rightSprite == null)
					return;
				OpeningElement left = leftSprite.Opening as OpeningElement;
				PointF l = PositionLayer == PositioningLayer.Top ? left.TopExtents.LeftMost : left.BottomExtents.LeftMost;
				OpeningElement right = rightSprite.Opening as OpeningElement;
				PointF r = PositionLayer == PositioningLayer.Top ? right.TopExtents.RightMost : right.BottomExtents.RightMost;
				float xPos = (l.X + left.X) + (r.X + right.X - (l.X + left.X)) / 2;
				// Every opening moves by the gap between the requested and the current center.
				float deltaX = value - xPos;
				UpdateSpritePositions(deltaX, 0);
			}
		}


		/// <summary>
		/// Gets and sets the vertical center point ((world coords))
		/// </summary>
		public override float CenterY
		{
			get
			{
				if (bottomSprite == null || topSprite == null)
					return 0;
				OpeningElement bottom = bottomSprite.Opening as OpeningElement;
				PointF b = PositionLayer == PositioningLayer.Top ? bottom.TopExtents.BottomMost : bottom.BottomExtents.BottomMost;
				OpeningElement top = topSprite.Opening as OpeningElement;
				PointF t = PositionLayer == PositioningLayer.Top ? top.TopExtents.TopMost : top.BottomExtents.TopMost;
				// The midpoint of the world bottom edge and the world top edge. For example, a
				// bottom at 4 and a top at 14 give 9.
				return (b.Y + bottom.Y) + (t.Y + top.Y - (b.Y + bottom.Y)) / 2;
			}
			set
			{
				if (bottomSprite == null || topSprite == null)
					return;
				OpeningElement bottom = bottomSprite.Opening as OpeningElement;
				PointF b = PositionLayer == PositioningLayer.Top ? bottom.TopExtents.BottomMost : bottom.BottomExtents.BottomMost;
				OpeningElement top = topSprite.Opening as OpeningElement;
				PointF t = PositionLayer == PositioningLayer.Top ? top.TopExtents.TopMost : top.BottomExtents.TopMost;
				float yPos = (b.Y + bottom.Y) + (t.Y + top.Y - (b.Y + bottom.Y)) / 2;
				float deltaY = value - yPos;
				UpdateSpritePositions(0, deltaY);
			}
		}
		/// <summary>
		/// Gets and sets the center point (world coords)
		/// </summary>
		public override PointF Center
		{
			get 
			{
				// Each axis falls back to 0 on its own when its boundary sprites are missing.
				return new PointF(CenterX, CenterY);
			}
			set
			{
				// Unlike the getter, the setter does nothing unless all four boundary sprites are
				// set.
				if (leftSprite == null || rightSprite == null || bottomSprite == null || topSprite == null)
					return;

				// Get horizontal deltas:
				OpeningElement left = leftSprite.Opening as OpeningElement;
				PointF l = PositionLayer == PositioningLayer.Top ? left.TopExtents.LeftMost : left.BottomExtents.LeftMost;
				OpeningElement right = rightSprite.Opening as OpeningElement;
				PointF r = PositionLayer == PositioningLayer.Top ? right.TopExtents.RightMost : right.BottomExtents.RightMost;
				float xPos = (l.X + left.X) + (r.X + right.X - (l.X + left.X)) / 2;
				// Both deltas are worked out from the same unmoved state, so one
				// UpdateSpritePositions call moves the selection diagonally.
				float deltaX = value.X - xPos;

				// Get vertical deltas:
				OpeningElement bottom = bottomSprite.Opening as OpeningElement;
				PointF b = PositionLayer == PositioningLayer.Top ? bottom.TopExtents.BottomMost : bottom.BottomExtents.BottomMost;
				OpeningElement top = topSprite.Opening as OpeningElement;
				PointF t = PositionLayer == PositioningLayer.Top ? top.TopExtents.TopMost : top.BottomExtents.TopMost;
				float yPos = (b.Y + bottom.Y) + (t.Y + top.Y - (b.Y + bottom.Y)) / 2;
				float deltaY = value.Y - yPos;
				UpdateSpritePositions(deltaX, deltaY);;
			}
		}

		/// <summary>
		/// Gets the left most points of the control
		/// </summary>
		public PointF[] LeftMostPoints
		{
			get
			{
				// A rotated selection offers only its single extreme point. An orthogonal one
				// offers both ends of its left side, at the bottom and top Y. AddElementSnap pairs
				// these with the other opening's points.
				if (!IsOrthogonal)
					return new PointF[1]{ LeftMost };
				return new PointF[]{
									   new PointF( LeftMost.X, BottomMost.Y ),
									   new PointF( LeftMost.X, TopMost.Y )
								   };
			}
		}
		
		/// <summary>
		/// Gets the right most points of the control
		/// </summary>
		public PointF[] RightMostPoints
		{
			get
			{
				// Gives the two ends of the right side, at the bottom and top Y, when orthogonal.
				if (!IsOrthogonal)
					return new PointF[1]{ RightMost };
				return new PointF[]{
									   new PointF( RightMost.X, BottomMost.Y ),
									   new PointF( RightMost.X, TopMost.Y )
								   };
			}
		}

		/// <summary>
		/// Gets the top most points of the control
		/// </summary>
		public PointF[] TopMostPoints
		{
			get
			{
				// Gives the two ends of the top side, at the left and right X, when orthogonal.
				if (!IsOrthogonal)
					return new PointF[1]{ TopMost };
				return new PointF[]{
									   new PointF( LeftMost.X, TopMost.Y ),
									   new PointF( RightMost.X, TopMost.Y )
								   };
			}
		}
		
		/// <summary>
		/// Gets the bottom most points of the control
		/// </summary>
		public PointF[] BottomMostPoints
		{
			get
			{
				// Gives the two ends of the bottom side, at the left and right X, when orthogonal.
				if (!IsOrthogonal)
					return new PointF[1]{ BottomMost };
				return new PointF[]{
									   new PointF( LeftMost.X, BottomMost.Y ),
									   new PointF( RightMost.X, BottomMost.Y )
								   };
			}
		}
		
        /// <summary>
        /// Returns the left most item location of the selected sprite items
        /// </summary>
        public PointF Location
        {
            get
            {
                // X and Y are minimised separately, so they can come from different openings. If
                // no item has an OpeningElement, the result stays at (9999, 9999).
                PointF result = new PointF(9999, 9999);
                foreach (BaseSprite s in items)
                {
                    OpeningElement element = (s as OpeningSprite).Opening as OpeningElement;
                    if (element == null)
                        continue;
                    if (element.X < result.X)
                        result.X = element.X;
                    if (element.Y < result.Y)
                        result.Y = element.Y;
                }
                return result;
            }
        }
		
		/// <summary>
		/// Draws the selected openings highlight
		/// </summary>
		/// <param name="g"></param>
		public override void Paint(Graphics g)
		{
			// Nothing is drawn for an empty or unfocused selection. The smoothing mode is saved
			// here and restored at the end.
			if (items.Count == 0 || !IsFocused)
				return;
			
			SmoothingMode saveMode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			PointF[] screenUnrotatedPosition = RotatedBounds;
			//roughly 50% transparency
			if( IsRotatable )
			{
				// The rotate stem is drawn twice: a 3-pixel black line with alpha 128, then a
				// 1-pixel dashed white line over it.
				Pen pen = new Pen( Color.FromArgb( 128, Color.Black ), 3);
				g.DrawLine( pen, HandlePoints[(int)HandleLocation.Center],
					HandlePoints[(int)HandleLocation.Rotate] );
				pen.Color = Color.White;
				pen.DashStyle = DashStyle.Dash;
				pen.Width = 1;
				g.DrawLine( pen, HandlePoints[(int)HandleLocation.Center],
					HandlePoints[(int)HandleLocation.Rotate] );
				pen.Dispose();
			}
			
			PaintSelectionHandles (g);
			PaintDimensions(g);

			g.SmoothingMode = saveMode;
		}

		private void PaintSelectionHandles (Graphics g)
		{
			if (items.Count == 0)
				return;
			
			// Paint resizing only if exactly one element is selected
			if ( IsResizable )
			{
				// The loop stops one short of the last handle point, and the rotate handle is
				// skipped when rotation is not allowed.
				for( int i = 0; i < handlePoints.Length - 1; i++ )
				{
					if( i == (int)HandleLocation.Rotate && !IsRotatable )
						continue;

					bool isHit = ( (int)currentHitState == i );
					Color color = handleFillColor;
					// The handle matching the hit state is drawn 3 pixels larger than the others.
					RenderUtil.PaintHandle( g,
						handlePoints[i],
						isHit ? (SizeRegionControl.targetHandleSize + 3) : SizeRegionControl.targetHandleSize,
						color, 
						false);
				}
				return;
			}

			// Paint moving handles if more than one opening is selected
			PointF[] points = new PointF[4];
			// Reached when several openings are selected or the single one is locked. Each opening
			// gets four corner handles, drawn at its screen corners rotated by its own rotation.
			foreach (OpeningSprite sprite in Items)
			{
				// The world origin and the opposite corner are mapped to screen coordinates, and
				// the other two corners combine their coordinates.
				points[0] = Container.WorldToScreen(new PointF(sprite.Opening.X, sprite.Opening.Y));
				points[1] = Container.WorldToScreen(new PointF(sprite.Opening.X + sprite.Opening.Width, sprite.Opening.Y + sprite.Opening.Height));
				points[2] = new PointF(points[0].X, points[1].Y);
				points[3] = new PointF(points[1].X, points[0].Y);
				
				// The screen midpoint of the two mapped corners, which serves as the pivot for the
				// rotation.
				PointF center = new PointF(points[0].X + (points[1].X - points[0].X) / 2, points[1].Y + (points[0].Y - points[1].Y) / 2);
				Geometry.Rotate(ref points, sprite.Opening.Rotation, center);
				
				Color color = handleFillColor;
				// Size-locked openings get dark red handles. The last PaintHandle argument is true
				// only for the leader sprite.
				if(sprite.Opening.LockSize)
					color = Color.FromArgb(192, 0 ,0);

				for (int i = 0; i < points.Length; i++)
				{
					RenderUtil.PaintHandle( g, points[i], SizeRegionControl.targetHandleSize, color, Leader == sprite );
				}
			}
		}

		private void PaintDimensions(Graphics g)
		{
			// Dimensions are drawn only when the grandparent is a ProjectViewer that shows rulers,
			// has the mouse down, has started a drag and is not in zoom mode.
			if (this.Parent == null)
				return;
			ProjectViewer viewer = this.Parent.Parent as ProjectViewer;
			if (viewer == null)
				return;

			// Abort painting dimensions if the dragging (of handles) just started
			if (!viewer.ShowRuler || !viewer.IsMouseDown || !viewer.IsStartDragging ||  viewer.DragMode == DesignEditor.DragSelectionMode.Zoom)
				return;

			// Set up the pen and brush used for drawing
			float scale = viewer.DesignScale;
			// The local scale is the viewer's design scale and is separate from the snap scale
			// field.
			RectangleF stageRect = viewer.DesignStage;
			bool useTop = viewer.PositionLayer == PositioningLayer.Top;
			Pen p = new Pen(Color.Black, 1);
			Brush b = new SolidBrush(Color.FromArgb(20, 0, 20, 20));
			int sideFrameSpacing = Framework.ToInt(viewer.Design.CalcTotalFrameWidth() * scale);

			// Loop through all openings and paint dimensions
			foreach (OpeningSprite sprite in Items)
			{
				MatElement element = sprite.Opening;
				if (element == null)
					continue;

				// The opening's world edges, widened by the chosen layer's extents, are mapped
				// through stage offset, scale and scroll. For example, stage left 100, X 5, extent
				// 1 and scale 10 give x1 = 100 + 4 × 10 = 140.
				float x1 = stageRect.Left + (element.Position.X - (useTop ? element.TopExtents.Left : element.BottomExtents.Left)) * scale + viewer.AutoScrollPosition.X;
				float x2 = stageRect.Left + (element.Position.Right + (useTop ? element.TopExtents.Right : element.BottomExtents.Right)) * scale + viewer.AutoScrollPosition.X;
				// The bands sit just outside the frame width, above and below the stage.
				float yTop = stageRect.Top - sideFrameSpacing - 18 + 2 + viewer.AutoScrollPosition.Y;
				float yBottom = stageRect.Bottom + sideFrameSpacing + 1 + viewer.AutoScrollPosition.Y;
				// The edges are clamped to the viewer's width so the bands stay on screen.
				x1 = Math.Min(Math.Max(x1, 0), viewer.Width);
				x2 = Math.Min(Math.Max(x2, 0), viewer.Width);

				// Paint width measurements
				g.FillRectangle(b, new RectangleF(x1, yTop, x2 - x1, 16));
				g.FillRectangle(b, new RectangleF(x1, yBottom, x2 - x1, 15));
				g.DrawLine(p, x1, yTop, x1, yTop + 18 - 2);
				g.DrawLine(p, x1, yBottom, x1, yBottom + 18 - 3);
				g.DrawLine(p, x2, yTop, x2, yTop + 18 - 2);
				g.DrawLine(p, x2, yBottom, x2, yBottom + 18 - 3);

				float xLeft = stageRect.Left - sideFrameSpacing - 18 + 2 + viewer.AutoScrollPosition.X;
				float xRight = stageRect.Right + sideFrameSpacing + 1 + viewer.AutoScrollPosition.X;
				// Y is flipped because world Y grows upward: screen Y is the stage bottom minus
				// world Y times scale.
				yBottom = stageRect.Bottom - (element.Position.Y - (useTop ? element.TopExtents.Bottom : element.BottomExtents.Bottom)) * scale + viewer.AutoScrollPosition.Y;
				float yTop1 = stageRect.Bottom - (element.Position.Bottom + (useTop ? element.TopExtents.Top : element.BottomExtents.Top)) * scale + viewer.AutoScrollPosition.Y;
				// The vertical ends are clamped to the viewer's height, like the horizontal ones.
				yTop1 = Math.Min(Math.Max(yTop1, 0), viewer.Height);
				yBottom = Math.Min(Math.Max(yBottom, 0), viewer.Height);
			
				// Paint height measurements
				g.FillRectangle(b, new RectangleF(xLeft, yTop1, 15, yBottom - yTop1));
				g.FillRectangle(b, new RectangleF(xRight, yTop1, 15, yBottom - yTop1));
				g.DrawLine(p, xLeft, yTop1, xLeft + 18 - 3, yTop1);
				g.DrawLine(p, xRight, yTop1, xRight + 18 - 3, yTop1);
				g.DrawLine(p, xLeft, yBottom, xLeft + 18 - 3, yBottom);
				g.DrawLine(p, xRight, yBottom, xRight + 18 - 3, yBottom);
			}
			
			// The pen and brush are created once for all openings and disposed after the loop.
			p.Dispose();
			b.Dispose();
		}
		
		/// <summary>
		/// Sets the content of the info label
		/// </summary>
		/// <param name="infoLabel"></param>
		public override void SetInfoLabel(InfoLabel infoLabel)
		{
			// The resize readout divides the screen size by the design scale, giving world units.
			if( IsResizing )
			{
				infoLabel.SetLabels( 
					Localization.GetLocaleString( (int)LocID.Width ) + ": " + CoreGlobals.SizeValueToString( (double)(screenPosition.Width/Container.DesignScale )),
					Localization.GetLocaleString( (int)LocID.Height ) + ": " + CoreGlobals.SizeValueToString( (double)(screenPosition.Height/Container.DesignScale ) ) );
				return;
			}
			// The move readout uses Location, the minimum X and Y over the selected openings.
			if( IsMoving )
			{
				infoLabel.SetLabels( 
					Localization.GetLocaleString( (int)LocID.X ) + ": " + CoreGlobals.SizeValueToString( (double) (Location.X ) ),
					Localization.GetLocaleString( (int)LocID.Y ) + ": " + CoreGlobals.SizeValueToString( (double) (Location.Y ) ) );
				return;
			}
			if( IsRotating )
			{
				// Rotation in radians is negated and turned into degrees. For example, -π/2 shows
				// as 90.
				infoLabel.SetLabels( 
					Localization.GetLocaleString( (int)LocID.AngleDiplay ) + ": " + (rotation/-Math.PI * 180 ).ToString("0.#"), string.Empty );
				return;
			}
			
			infoLabel.Clear();
		}

		#endregion

		#region Snapping Calculations
		/// <summary>
		/// Snaps are rebuilt from scratch on every call, and the snap distance is fixed at 8 screen
		/// pixels.
		/// </summary>
		private void CheckForSnaps()
		{
			Snaps snaps = ((ProjectViewer)Container).Snaps;
			snaps.Clear();
			ProjectViewer viewer = Container as ProjectViewer;
			threshold = 8;
			scale = viewer.DesignScale;

			if (viewer.BorderSnapsEnabled)
				AddBordersSnap(snaps, viewer);

			RectangleF guidesRect = viewer.GuideWorldBoundary;
			// Guides, when guide snaps are on, become guide snaps and skip the opening checks.
			foreach (BaseSprite sprite in viewer.DesignSprites)
			{
				if (viewer.GuideSnapsEnabled)
				{
					GuideSprite guideSprite = sprite as GuideSprite;
					if (guideSprite != null)
					{
						AddGuideSnap(snaps, guideSprite.Guide, guidesRect);
						continue;
					}
				}

				OpeningSprite elementSprite = sprite as OpeningSprite;
				// Other openings become element snaps when auto-align is on, unless they are
				// selected or are VGroove openings attached to a selected opening.
				if (autoAlignOpenings && elementSprite != null && !items.Contains(sprite) && !IsAttachedVGroove(elementSprite))
				{
					AddElementSnap(snaps, elementSprite);
				}
				else if (elementSprite != null)
				{
					// Any other opening is offered to the tape measures instead. For each tape,
					// the first endpoint that attaches ends the inner loop.
					foreach (BaseSprite s in viewer.DesignSprites)
					{
						TapeMeasureSprite tape = s as TapeMeasureSprite;
						if (tape != null)
						{
							if (AttachTapeToElement(tape, elementSprite, tape.TapeMeasure.Location1, TapeMeasureHandles.Location1)) break;
							if (AttachTapeToElement(tape, elementSprite, tape.TapeMeasure.Location2, TapeMeasureHandles.Location2)) break;
						}
					}
				}
			}


			// The collected snaps are processed against this control before being cleaned up.
			snaps.ProcessSnaps( this );
			snaps.CleanUp();
		}

		private bool IsAttachedVGroove(OpeningSprite sprite)
		{
			// Only VGroove template openings can count as attached. One counts when its AttachedTo
			// is the opening of any selected sprite.
			if ( !(sprite.Opening is TemplateOpening) || (sprite.Opening as TemplateOpening).Style != TemplateStyle.VGroove )
				return false;

			foreach (BaseSprite item in items)
			{ 
				if (item is OpeningSprite && (sprite.Opening as TemplateOpening).AttachedTo == (item as OpeningSprite).Opening)
					return true;
			}
			return false;
		}

		private void AddBordersSnap(Snaps snaps, ProjectViewer viewer)
		{
			BordersElement bElem = viewer.Design.Borders;
			// The snap lines are the inner edges of the borders. For example, OutsideWidth 20 with
			// Right 2 gives a right line at 18.
			float right = viewer.Design.OutsideWidth - bElem.Right;
			float top = viewer.Design.OutsideHeight - bElem.Top;
			// For example, OutsideWidth 20, TotalHorz 4 and Left 2 give a center line at (20 - 4)
			// / 2 + 2 = 10.
			float centerX = (viewer.Design.OutsideWidth - bElem.TotalHorz) / 2 + bElem.Left;
			float centerY = (viewer.Design.OutsideHeight - bElem.TotalVert) / 2 + bElem.Bottom;

			// bordersMode is switched on only around the edge snaps, so LeftMost, RightMost,
			// BottomMost and TopMost read the ApplyBordersTo layer.
			bordersMode = true;
			AddSnap(snaps, LeftMost.X - bElem.Left, SnapLocation.Left, SnapTargetType.Borders, bElem.Left, bElem.Bottom, bElem.Left, top, LeftAnchor );
			AddSnap(snaps, RightMost.X - right, SnapLocation.Right, SnapTargetType.Borders, right, bElem.Bottom, right, top, RightAnchor );
			AddSnap(snaps, BottomMost.Y - bElem.Bottom, SnapLocation.Bottom, SnapTargetType.Borders, bElem.Left, bElem.Bottom, right, bElem.Bottom, BottomAnchor );
			AddSnap(snaps, TopMost.Y - top, SnapLocation.Top, SnapTargetType.Borders, bElem.Left, top, right, top, TopAnchor );
			bordersMode = false;

			// Center snaps to the borders are added only when the whole body is being dragged.
			if (currentHitState == HandleLocation.AllRotateHandles)
			{
				AddSnap(snaps, CenterX - centerX, SnapLocation.CenterX, SnapTargetType.Borders, centerX, bElem.Bottom, centerX, top, HandleLocation.Center );
				AddSnap(snaps, CenterY - centerY, SnapLocation.CenterY, SnapTargetType.Borders, bElem.Left, centerY, right, centerY, HandleLocation.Center );
			}
		}

		private void AddGuideSnap(Snaps snaps, Guide guide, RectangleF guidesRect)
		{
			// A horizontal guide is tested against the bottom, top and vertical center. A vertical
			// guide is tested against the left, right and horizontal center. Each snap line spans
			// the guide boundary.
			if (guide.Direction == GuideDirection.Horizontal)
			{
				AddSnap(snaps, BottomMost.Y - guide.Location.Y, SnapLocation.Bottom, SnapTargetType.Guide, guidesRect.Left, guide.Location.Y, guidesRect.Right, guide.Location.Y, BottomAnchor );
				AddSnap(snaps, TopMost.Y - guide.Location.Y, SnapLocation.Top, SnapTargetType.Guide, guidesRect.Left, guide.Location.Y, guidesRect.Right, guide.Location.Y, TopAnchor );
				AddSnap(snaps, CenterY - guide.Location.Y, SnapLocation.CenterY, SnapTargetType.Guide, guidesRect.Left, guide.Location.Y, guidesRect.Right, guide.Location.Y, HandleLocation.Center );
			}
			else
			{
				AddSnap(snaps, LeftMost.X - guide.Location.X, SnapLocation.Left, SnapTargetType.Guide, guide.Location.X, guidesRect.Top, guide.Location.X, guidesRect.Bottom, LeftAnchor );
				AddSnap(snaps, RightMost.X - guide.Location.X, SnapLocation.Right, SnapTargetType.Guide, guide.Location.X, guidesRect.Top, guide.Location.X, guidesRect.Bottom, RightAnchor );
				AddSnap(snaps, CenterX - guide.Location.X, SnapLocation.CenterX, SnapTargetType.Guide, guide.Location.X, guidesRect.Top, guide.Location.X, guidesRect.Bottom, HandleLocation.Center );
			}
		}

		private void AddElementSnap(Snaps snaps, OpeningSprite elementSprite)
		{
			MatElement element = elementSprite.Opening;
			// The other opening's extents come from the positioning layer and are offset by its X
			// and Y, so both sides of each comparison are in world coordinates.
			LayerExtents extents = PositionLayer == PositioningLayer.Top ? element.TopExtents : element.BottomExtents;
			PointF referencePt = new PointF(element.X, element.Y);

			AddSnap(snaps, LeftMost.X - (element.X + extents.LeftMost.X), SnapLocation.Left, LeftMostPoints, extents.LeftMostPoints(referencePt), LeftAnchor );
			AddSnap(snaps, RightMost.X - (element.X + extents.RightMost.X), SnapLocation.Right, RightMostPoints, extents.RightMostPoints(referencePt), RightAnchor );
			AddSnap(snaps, BottomMost.Y - (element.Y + extents.BottomMost.Y), SnapLocation.Bottom, BottomMostPoints, extents.BottomMostPoints(referencePt), BottomAnchor );
			AddSnap(snaps, TopMost.Y - (element.Y + extents.TopMost.Y), SnapLocation.Top, TopMostPoints, extents.TopMostPoints(referencePt), TopAnchor );
			// The center snaps compare the selection's Center with the other opening's world
			// extent center.
			AddSnap(snaps, CenterX - (element.X + extents.CenterX), SnapLocation.CenterX, new PointF[]{ Center }, new PointF[]{ new PointF(extents.CenterX + element.X, extents.CenterY + element.Y) }, HandleLocation.Center );
			AddSnap(snaps, CenterY - (element.Y + extents.CenterY), SnapLocation.CenterY, new PointF[]{ Center }, new PointF[]{ new PointF(extents.CenterX + element.X, extents.CenterY + element.Y) }, HandleLocation.Center );
		}

		private void AddSnap(Snaps snaps, float delta, SnapLocation snapLocation, PointF[] selectionPts, PointF[] elementPts, HandleLocation anchorHandle )
		{
			PointF target, reference;
			// The snap line's end points are the closest pair between the selection's points and
			// the other opening's points.
			Geometry.FindClosestPoints(selectionPts, elementPts, out target, out reference);
			AddSnap( snaps, delta, snapLocation, SnapTargetType.Element, target, reference, anchorHandle );
		}

		private void AddSnap(Snaps snaps, float delta, SnapLocation snapLocation, SnapTargetType snapTargetType, float targetX, float targetY, float referenceX, float referenceY, HandleLocation controlAnchorHandle)
		{
			AddSnap( snaps, delta, snapLocation, snapTargetType, new PointF(targetX, targetY), new PointF(referenceX, referenceY), controlAnchorHandle );
		}

		private void AddSnap(Snaps snaps, float delta, SnapLocation snapLocation, SnapTargetType snapTargetType, PointF target, PointF reference, HandleLocation controlAnchorHandle)
		{
			// The world gap becomes screen pixels. For example, 0.5 world at scale 10 gives 5,
			// which is within 8.
			delta = Math.Abs(delta) * scale;
			
			// A functional snap, with false as the fourth Snap argument, needs the dragged handle
			// to allow it. Otherwise a gap of at most 0.0001 still adds a snap with that argument
			// set to true.
			if (delta <= threshold && FunctionalSnapAvailable(snapLocation))
				snaps.Add( new Snap( snapLocation, snapTargetType, currentHitState, false, target, reference, controlAnchorHandle, this ) );
			else if (delta <= 0.0001f)
				snaps.Add( new Snap( snapLocation, snapTargetType, currentHitState, true, target, reference, controlAnchorHandle, this ) );
		}

		private bool FunctionalSnapAvailable(SnapLocation snapLocation)
		{
			// Any reference point can be used to snap the body of a selection
			if (currentHitState == HandleLocation.AllRotateHandles)
				return true;

			HandleLocation[] references = null;

			// On an orthogonal selection, the side's anchor is always a reference. The two extra
			// references are picked from the handle two steps back per HandleNeighbor.
			if(IsOrthogonal)
			{
				references = new HandleLocation[3];
				switch (snapLocation)
				{
					case SnapLocation.Left:
						references[0] = LeftAnchor;
						break;
					case SnapLocation.Top:
						references[0] = TopAnchor;
						break;
					case SnapLocation.Right:
						references[0] = RightAnchor;
						break;
					case SnapLocation.Bottom:
						references[0] = BottomAnchor;
						break;
				}

				HandleLocation oppositeHandle = HandleNeighbor(references[0], -2);
				// If that opposite handle shares the anchor's X (for left or right) or Y (for top
				// or bottom), it joins the references with the -1 neighbour. Otherwise the +1 and
				// +2 neighbours are used.
				if ((snapLocation == SnapLocation.Left || snapLocation == SnapLocation.Right) && handlePoints[(int)oppositeHandle].X == handlePoints[(int)references[0]].X
					|| (snapLocation == SnapLocation.Top || snapLocation == SnapLocation.Bottom) && handlePoints[(int)oppositeHandle].Y == handlePoints[(int)references[0]].Y )
				{
					references[1] = oppositeHandle;
					references[2] = HandleNeighbor(references[0], -1);
				}
				else
				{
					references[1] = HandleNeighbor(references[0], 1);
					references[2] = HandleNeighbor(references[0], 2);
				}

			}
			else
			{
				// A rotated selection asks ValidReferenceHandles for the handles that go with the
				// side's anchor.
				switch (snapLocation)
				{
					case SnapLocation.Left:
						references = ValidReferenceHandles(LeftAnchor);
						break;
					case SnapLocation.Top:
						references = ValidReferenceHandles(TopAnchor);
						break;
					case SnapLocation.Right:
						references = ValidReferenceHandles(RightAnchor);
						break;
					case SnapLocation.Bottom:
						references = ValidReferenceHandles(BottomAnchor);
						break;
				}
			}
			
			if (references == null)
				return false;

			// The snap is allowed only when the dragged handle is one of the references.
			for (int i = 0; i < references.Length; i++)
			{
				if (references[i] == currentHitState)
					return true;
			}

			return false;
		}

		private bool AttachTapeToElement(TapeMeasureSprite tape, OpeningSprite elementSprite, PointF testPoint, TapeMeasureHandles handle)
		{
			// A tape endpoint attaches only through the current hit handle, or through the closest
			// handle when the whole body is dragged.
			HandleLocation hitHandle = CurrentHitHandle(testPoint);
			if (hitHandle == HandleLocation.None)
				return false;

			PointF handleP = Container.ScreenToWorld(handlePoints[(int)hitHandle]);

			// Both axes must fall within threshold after scaling. For example, a 0.7 world gap at
			// scale 10 gives 7, which is within 8.
			float deltaX = Math.Abs(handleP.X - testPoint.X) * scale;
			float deltaY = Math.Abs(handleP.Y - testPoint.Y) * scale;
			if ( deltaX > threshold || deltaY > threshold )
				return false;

			tape.AttachToSprite(elementSprite, hitHandle, handle);
			return true;
		}

		private HandleLocation CurrentHitHandle(PointF point)
		{
			if (currentHitState == HandleLocation.AllRotateHandles)
				return ClosestHandlePoint(point);

			// Only hit states 0 through 7 count as handles here.
			if ((int)currentHitState < 0 || (int)currentHitState > 7)
				return HandleLocation.None;

			return currentHitState;
		}

		private HandleLocation ClosestHandlePoint(PointF point)
		{
			float distance;
			float shortestDistance = 99999;
			int handleIndex = -1;

			// The world point is mapped to screen coordinates so it can be compared with the
			// handle points.
			point = Container.WorldToScreen(point);
			// Handles from index 0 up to LeftMiddle are scanned, and the strictly nearest one is
			// kept.
			for (int i = 0; i <= (int)HandleLocation.LeftMiddle; i++ )
			{
				distance = MathUtil.Distance(handlePoints[i], point);
				if (distance < shortestDistance)
				{
					shortestDistance = distance;
					handleIndex = i;
				}
			}
			
			// None is returned only if no handle comes within 99999 pixels.
			if (handleIndex == -1)
				return HandleLocation.None;
			return (HandleLocation)handleIndex;
		}
		#endregion

		/// <summary>
		/// Check to see if the opening already has a sprite attached.
		/// Used only in AddTemplateOpenings when adding template level5/level6 vgroove openings.
		/// It is possible to have several duplicates of the same opening if not checked.
		/// </summary>
		/// <param name="id">Template/MastermatId</param>
		/// <returns></returns>
		public bool ContainsTemplateID(Guid id)
		{
			// A sprite matches when it is an OpeningSprite whose opening is a TemplateOpening with
			// the given ID.
			foreach (BaseSprite sprite in items)
			{
				if (sprite is OpeningSprite && (sprite as OpeningSprite).Opening is TemplateOpening && ((sprite as OpeningSprite).Opening as TemplateOpening).ID == id)
					return true;
			}
			return false;
		}
	}



}
