// Thrown when a design, path or cut art file is empty or can't be decrypted.
using System;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class ReadFileException : Exception
    {
        public ReadFileException()
        {
        }

        public ReadFileException(string message) : base(message)
        {
        }
    }
}
