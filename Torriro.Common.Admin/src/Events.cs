/*
 * Declares the handler signature for screen change notifications: a sender plus
 * ScreenChangeEventArgs.
 */
#region Using directives


#endregion

namespace Torriro.Common.Admin
{
    public delegate void ScreenChangeEventHandler(object sender, ScreenChangeEventArgs e);
}
