/*
 * Base record for nest undo entries: an undo type, a sheet ID and a group ID, fixed when the entry
 * is created and exposed read-only; subclasses add the saved state.
 */
using System;

namespace Torriro.CutEngine.UI
{
    public class NestUndoItem
    {
        private NestUndoType undoType;
        private Guid sheetID;
        private Guid groupID;

        public NestUndoType UndoType { get { return undoType; } }
        public Guid SheetID { get { return sheetID; } }
        public Guid GroupID { get { return groupID; } }

        public NestUndoItem(NestUndoType undoType, Guid sheetID, Guid groupID)
        {
            this.undoType = undoType;
            this.sheetID = sheetID;
            this.groupID = groupID;
        }
    }
}
