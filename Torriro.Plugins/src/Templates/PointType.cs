/*
 * Tags for points along a template path, numbered Start 0 to End 4.
 */
namespace Torriro.Plugins.Templates
{
    public enum PointType
    {
        Start,
        Line,
        Arc,
        Curve,
        End,
    }
}
