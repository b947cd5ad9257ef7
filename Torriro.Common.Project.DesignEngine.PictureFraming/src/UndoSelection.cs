/*
 * Undo record of a selection: the selected elements' Guids and a selection style number. Only
 * UndoType.Selection is accepted, any other kind throws ArgumentException, and the ID list starts
 * empty.
 */
using System;
using System.Collections.Generic;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class UndoSelection : UndoItemBase
	{
		private List<Guid> selectedElementIDs;

		private int selectionStyle;

		public List<Guid> SelectedElementIDs
		{
			get
			{
				return selectedElementIDs;
			}
			set
			{
				selectedElementIDs = value;
			}
		}

		public int SelectionStyle
		{
			get
			{
				return selectionStyle;
			}
			set
			{
				selectionStyle = value;
			}
		}

		public UndoSelection(UndoType kind, int selectionStyle)
			: base(kind)
		{
			if (kind != UndoType.Selection)
			{
				throw new ArgumentException("invalid undo type");
			}
			this.selectionStyle = selectionStyle;
			selectedElementIDs = new List<Guid>();
		}
	}
}
