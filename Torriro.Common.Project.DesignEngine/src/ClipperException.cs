/*
 * Exception type whose constructor prints its description to the console, then throws a plain
 * Exception carrying that text.
 */
using System;

namespace Torriro.Common.Project.DesignEngine
{
    internal class ClipperException : Exception
    {
        private string description;

        public ClipperException(string description)
        {
            this.description = description;

            Console.WriteLine(description);
            throw new Exception(description);
        }
    }
}
