/*
 * An undo entry holding a clone of a sheet, taken when the entry is created, with that sheet's ID
 * recorded in the base item.
 */
using System;
using Torriro.Common.Project.DesignEngine.PictureFraming;

namespace Torriro.CutEngine.UI
{
    public class NestUndoSheet : NestUndoItem
    {
        private Sheet sheet; // the sheet to which this undo item applies

        public Sheet Sheet
        {
            get { return sheet; }
            set { sheet = value; }
        }

        /// <summary>
        /// A new Guid is used as the group ID, so the entry is not grouped with others.
        /// </summary>
        public NestUndoSheet(NestUndoType undoType, Sheet sheet) :
            this(undoType, sheet, Guid.NewGuid())
        {
        }

        /// <summary>
        /// sheet.ID is read in the base call before the null check, so sheet must not be null; the
        /// Sheet setter stores the reference it is given without cloning.
        /// </summary>
        public NestUndoSheet(NestUndoType undoType, Sheet sheet, Guid groupID)
            : base(undoType, sheet.ID, groupID)
        {
            if (sheet != null)
            {
                this.sheet = sheet.Clone();
            }
        }
    }
}
