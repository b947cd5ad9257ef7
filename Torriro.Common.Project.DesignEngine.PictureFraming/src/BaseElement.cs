/*
 * Gives each design element a Guid identity made at construction; Copy calls the subclass Clone
 * and then replaces the result's Guid, so a copy is a distinct element while a clone keeps the
 * same Index.
 */
using System;
using Torriro.Common.Project.DesignEngine.PictureFraming;

 
namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public abstract class BaseElement
	{
		protected Guid index;

		public abstract BaseElement Clone();
		
		public BaseElement()
		{
			this.index = Guid.NewGuid();
		}

		public Guid Index
		{
			get { return index; }
		}

		public BaseElement Copy()
		{
			BaseElement newElement = this.Clone();
			if (newElement != null)
			{
				newElement.index = Guid.NewGuid();
			}
			return newElement;
		}
		
		public abstract void Update(BaseElement element);
	}

}
