/*
 * A last-in, first-out store of undo items backed by Stack<NestUndoItem>. Pop and Peek return the
 * most recent push and throw InvalidOperationException when the stack is empty, so callers need to
 * check Count first.
 */
using System.Collections.Generic;

namespace Torriro.CutEngine.UI
{
    public class NestUndoStack
    {
        private Stack<NestUndoItem> stack;

        public NestUndoStack()
        {
            stack = new Stack<NestUndoItem>();
        }

        public void Push(NestUndoItem item)
        {
            stack.Push(item);
        }

        public void Clear()
        {
            stack.Clear();
        }

        public NestUndoItem Pop()
        {
            return stack.Pop();
        }

        public NestUndoItem Peek()
        {
            return stack.Peek();
        }

        public int Count
        {
            get
            {
                return stack.Count;
            }
        }
    }
}
