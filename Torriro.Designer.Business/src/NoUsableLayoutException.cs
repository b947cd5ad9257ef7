namespace Torriro.Designer.Business
{
    using System;

    public class NoUsableLayoutException : Exception
    {
        public NoUsableLayoutException() : base() { }
        public NoUsableLayoutException(string message) : base(message) { }
        public NoUsableLayoutException(string message, Exception inner) : base(message, inner) { }
    }
}
