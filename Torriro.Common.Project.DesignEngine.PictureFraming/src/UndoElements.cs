/*
 * Undo record for adding, changing or deleting elements. It holds the elements, an int list and
 * Guids kept in ascending int-key order. The constructor throws ArgumentException for any other
 * UndoType and starts all three collections empty.
 */
using System;
using System.Collections.Generic;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class UndoElements : UndoItemBase
	{
		private List<BaseElement> elements;

		private List<int> indices;

		private SortedDictionary<int, Guid> attachments;

		public List<BaseElement> Elements
		{
			get
			{
				return elements;
			}
			set
			{
				elements = value;
			}
		}

		public List<int> Indices
		{
			get
			{
				return indices;
			}
			set
			{
				indices = value;
			}
		}

		public SortedDictionary<int, Guid> Attachments
		{
			get
			{
				return attachments;
			}
			set
			{
				attachments = value;
			}
		}

		public UndoElements(UndoType kind)
			: base(kind)
		{
			if (kind != UndoType.ElementNew && kind != UndoType.ElementChange && kind != UndoType.ElementDelete)
			{
				throw new ArgumentException("invalid undo type");
			}
			elements = new List<BaseElement>();
			indices = new List<int>();
			attachments = new SortedDictionary<int, Guid>();
		}
	}
}
