/*
 * Defines a two-value enum choosing between full-size and space-saver boards.
 */
namespace Torriro.Designer.Business
{
    public enum CMCBoardSize
    {
        FullSize, SpaceSaver
    }
}
