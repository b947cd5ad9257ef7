/*
 * Declares the handler signature for ticket-change notifications carrying TicketChangeEventArgs.
 */
namespace Torriro.RM.UI
{
    public delegate void TicketChangeEventHandler(object sender, TicketChangeEventArgs e);
}
