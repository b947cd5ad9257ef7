namespace Torriro.CutEngine.UI
{
	/// <summary>
	/// What an undo record of the nesting viewer takes back: layers added, removed or moved, and
	/// sheets added, removed or changed (its size or material).
	/// </summary>
	public enum NestUndoType
	{
		LayerAdd,
		LayerDelete,
		LayerChange,
		SheetAdd,
		SheetDelete,
		SheetChange
	}
}
