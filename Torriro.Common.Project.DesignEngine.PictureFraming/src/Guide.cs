/*
 * Holds a guide direction and point with a BaseElement identity; Clone and Update carry the index
 * along, so a clone or an updated guide counts as the same element, and ConvertToCurrentUOM
 * rescales the point by the factor between the record's unit and the current unit.
 */
using System;
using System.Drawing;
using Torriro.Common.Core;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class Guide : BaseElement
	{
		private GuideDirection direction;
		private PointF location;

		public GuideDirection Direction
		{
			get { return direction; }
			set { direction = value; }
		}

		public PointF Location
		{
			get { return location; }
			set { location = value; }
		}

		public Guide(GuideDirection direction, PointF location)
		{
			this.direction = direction;
			this.location = location;
		}

		/// <summary>
		/// Used by Clone to keep the identity; the base constructor still runs first and makes a
		/// Guid that is overwritten here.
		/// </summary>
		public Guide(GuideDirection direction, PointF location, Guid index)
		{
			this.direction = direction;
			this.location = location;

			this.index = index;
		}

		public void ConvertToCurrentUOM(MasterType recordUOM)
		{
			float factor = CoreGlobals.GetUnitOfMeasureAdjustment(CoreGlobals.CurrentUnitOfMeasure, recordUOM);

			this.location = new PointF(this.location.X * factor, this.location.Y * factor);
		}

		public override BaseElement Clone()
		{
			return new Guide(direction, location, index);
		}
		
		/// <summary>
		/// An argument that is not a Guide, including null, leaves this guide unchanged.
		/// </summary>
		public override void Update(BaseElement element)
		{
			var newElement = element as Guide;
			if (newElement == null)
				return;
			
			direction = newElement.direction;
			location = newElement.location;
			index = newElement.index;
		}
	}
}
