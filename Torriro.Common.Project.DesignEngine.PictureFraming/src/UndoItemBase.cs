/*
 * Base undo entry that records a kind, which stays changeable after construction.
 */
namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class UndoItemBase
    {
        /// <summary>
        /// Protected, so subclasses can read and write it directly.
        /// </summary>
        protected UndoType kind;

        public UndoItemBase(UndoType kind)
        {
            this.kind = kind;
        }

        public UndoType Kind
        {
            get => kind;
            set => kind = value;
        }
    }
}
