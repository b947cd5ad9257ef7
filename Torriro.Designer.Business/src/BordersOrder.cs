/*
 * Defines a two-value enum naming alternative bottom, top and side border orders.
 */
namespace Torriro.Designer.Business
{
    public enum BordersOrder
    {
        BottomTopSides,
        TopSidesBottom
    }
}
