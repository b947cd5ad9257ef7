/*
 * Declares a public enum of three members numbered 0 through 2, with Opening first.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Torriro.Common.UI;

namespace Torriro.Designer.Editor
{
    public enum SizeType
    {
        Opening,
        Outside,
        Sheet
    }
}
