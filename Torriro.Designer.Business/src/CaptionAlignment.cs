/*
 * Defines a three-value enum for left, right or centered caption alignment.
 */
namespace Torriro.Designer.Business
{
    public enum CaptionAlignment
    {
        Left,
        Right,
        Center
    }
}
