/*
 * A list of undo items that UndoStack pops as one step.
 */
using System.Collections.Generic;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class UndoItemGroup : List<UndoItemBase>
	{
	}
}
