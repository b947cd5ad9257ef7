/*
 * Declares a parameterless callback that returns one float value.
 */
namespace Torriro.RM.UI
{
    public delegate float CalcTotalReveal();
}
