/*
 * Declares a five-member public enum whose default value is Editor.
 */
namespace Torriro.Designer.Editor
{
    public enum BrowseDestination
    {
        Editor,
        Cut,
        Trace,
        Nesting,
        /// <summary>
        /// With no explicit values, DualZone is 4.
        /// </summary>
        DualZone,
    }
}
