/*
 * Pairs a control layer style number with a list of selected elements; the constructor stores the
 * list by reference, so later changes to that list show through Selection.
 */
using System.Collections.Generic;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class SelectionState
	{
		private int controlLayerStyle;

		private List<BaseElement> selection;

		public int ControlLayerStyle
		{
			get
			{
				return controlLayerStyle;
			}
			set
			{
				controlLayerStyle = value;
			}
		}

		public List<BaseElement> Selection
		{
			get
			{
				return selection;
			}
			set
			{
				selection = value;
			}
		}

		public SelectionState(int selectionControlStyle, List<BaseElement> elements)
		{
			controlLayerStyle = selectionControlStyle;
			selection = elements;
		}
	}
}
