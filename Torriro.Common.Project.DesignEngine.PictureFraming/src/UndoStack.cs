using System;
using System.Collections.Generic;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	/// <summary>
	/// Undo history where consecutive pushes join one group until CloseGroup starts a new one.
	/// </summary>
	public class UndoStack
	{
		private List<UndoItemGroup> groups;

		private UndoItemGroup currentGroup;

		public EventHandler UndoChange;

		public int Count
		{
			get
			{
				return groups.Count;
			}
		}

		private void OnUndoChange()
		{
			if (UndoChange != null)
			{
				UndoChange(this, EventArgs.Empty);
			}
		}

		public UndoStack()
		{
			groups = new List<UndoItemGroup>();
			currentGroup = null;
		}

		public void Push(UndoItemBase item)
		{
			// A push after CloseGroup or at start opens a new group and appends it to the history.
			if (currentGroup == null)
			{
				currentGroup = new UndoItemGroup();
				groups.Add(currentGroup);
			}
			currentGroup.Add(item);
			OnUndoChange();
		}

		public UndoItemGroup Pop()
		{
			// Popping an empty stack returns null instead of throwing.
			if (groups.Count == 0)
			{
				return null;
			}
			UndoItemGroup result = groups[groups.Count - 1];
			// Pop closes the current group, so a later push starts a new group in the list.
			currentGroup = null;
			groups.RemoveAt(groups.Count - 1);
			OnUndoChange();
			return result;
		}

		public void CloseGroup()
		{
			currentGroup = null;
		}

		public void Clear()
		{
			// currentGroup is reset, so a push after Clear starts a new group in the list.
			currentGroup = null;
			groups.Clear();
			OnUndoChange();
		}
	}
}
