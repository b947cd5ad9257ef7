using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;


namespace Torriro.Common.Project.RenderEngine
{
	/// <summary>
	/// This class extends the <see cref="SizeRegionControl">SizeRegionControl</see>
	/// class to allow for the control of similar objects.
	/// </summary>
	public class SpriteSelectionControl : SizeRegionControl
	{


		#region Private and Protected Member Variables

		/// <summary>
		/// The list of sprites associated with this control.  All operations
		/// happen simultaneously over the entire list.
		/// </summary>
		protected List<BaseSprite> items;

		/// <summary>
		/// The sprite that is the primary selected item.
		/// Useful for PropertiesForm stack display.
		/// </summary>
		private BaseSprite leader = null;


		#endregion


	
		public List<BaseSprite> Items
		{
			get { return items; }
		}


		public virtual List<BaseElement> Elements
		{
			get { return null; }
		}


		public void Clear()
		{
			items.Clear();
			// Leader is cleared directly because no item is left to fall back to.
			leader = null;
			UpdateBounds();

		}


		/// <summary>
		/// The primary selected sprite.
		/// Useful for PropertiesForm stack display.
		/// </summary>
		public BaseSprite Leader
		{
			get { return leader; }
		}


		public void AdvanceLeader(bool forward)
		{
			if (items.Count == 0)
			{
				return;
			}

			// With no leader, the first item becomes leader whatever the direction.
			int newIndex = 0;

			if (leader != null)
			{
				newIndex = items.IndexOf(leader);
				// Wraps around: with 3 items, forward from index 2 goes to 0 and backward from 0
				// goes to 2.
				newIndex = forward ? (newIndex + 1) : (newIndex - 1);
				if (newIndex >= items.Count)
				{
					newIndex = 0;
				}
				else if (newIndex < 0)
				{
					newIndex = items.Count - 1;
				}
			}

			leader = items[newIndex];
			Container.Invalidate();
		}


		/// <summary>
		/// Adds the BaseSprite to the SpriteSelectionControl's items list.
		/// </summary>
		/// <param name="sprite"></param>
		/// <param name="multiSelect"></param>
		/// <returns>Returns true if the sprite state will have changed.</returns>
		public virtual bool SelectSprite(BaseSprite sprite, bool multiSelect)
		{
			bool retVal = false;

			// A sprite not yet selected is added and becomes leader; without multiSelect it
			// replaces the whole selection.
			if (items.IndexOf(sprite) == -1)
			{
				if (!multiSelect)
				{
					items.Clear();
				}

				items.Add(sprite);
				SetLeaderSprite(sprite);

				retVal = true;
			}
			else if (multiSelect)
			{
				// This way the state has changed.
				items.Remove(sprite);
				// With the sprite removed, the first remaining item leads, or none if the
				// selection is now empty.
				SetLeaderSprite(null);
				retVal = true;
			}
			else
			{
				// Otherwise it is the same state.
				// However, if this sprite was
				// not the leader sprite then the state has changed to show
				// that this sprite was selected.  Thus when they
				// "move a picture to front" it will select.
				// Otherwise it will not happen the first time.

				BaseSprite oldLeader = leader;
				SetLeaderSprite(sprite);
				retVal = oldLeader != leader;
			}

			// Handles and anchors are rebuilt on every path, even when the state did not change.
			UpdateHandlePointsFromSprites();
			UpdateAnchorPoints();

			// Each selection change resets the hit state to the center.
			currentHitState = HandleLocation.Center;

			return retVal;
		}


		public void UnselectSprite(BaseSprite sprite)
		{
			items.Remove(sprite);

			if (leader == sprite)
			{
				SetLeaderSprite(null);
			}

			UpdateHandlePointsFromSprites();
			UpdateAnchorPoints();

		}


		/// <summary>
		/// A null argument never leaves leader null while items remain: it falls back to items[0].
		/// </summary>
		private void SetLeaderSprite(BaseSprite sprite)
		{
			if (sprite == null)
			{
				if (items.Count == 0)
				{
					leader = null;
				}
				else
				{
					leader = items[0];
				}
			}
			else
			{
				leader = sprite;
			}
		}


		/// <summary>
		/// This is the function the child class should use to update the
		/// handle points for its own bounds.
		/// </summary>
		public override void UpdateBounds()
		{
			UpdateHandlePointsFromSprites();
		}


		/// <summary>
		/// Updates the handle points to contain the bounds of the
		/// currently selected sprites.  A single sprite keeps its own bounds
		/// and rotation; several sprites use the union of their rotated bounds.
		/// </summary>
		public void UpdateHandlePointsFromSprites()
		{
			if (items.Count == 0)
			{
				// An empty selection hides the handles and leaves their previous positions
				// untouched.
				visible = false;
				return;
			}

			visible = true;

			// A single sprite keeps its own rotation and unrotated bounds, so the handles turn
			// with it.
			if (items.Count == 1)
			{
				rotation = items[0].Rotation;
				screenPosition = items[0].ScreenBounds;
			}
			else
			{
				// Several sprites get an axis-aligned box, so rotation is zeroed and rotated
				// bounds are unioned.
				rotation = 0;

				// Compute the union of all selected sprites
				screenPosition = items[0].RotatedScreenBounds;
				for (int i = 1; i < items.Count; i++)
				{
					screenPosition = MathUtil.UnionRectangles(screenPosition, items[i].RotatedScreenBounds);
				}
			}

			UpdateHandlePoints(screenPosition);

		}
		
	}
}
