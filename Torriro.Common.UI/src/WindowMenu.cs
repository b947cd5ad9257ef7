// The window menu frmWizBaseForm opens from its logo and on a system-menu request: each item hands
// its system command back through SystemEvent.
using System;
using System.Windows.Forms;

namespace Torriro.Common.UI
{
    /// <summary>
    /// The sender is the menu, and the event args carry the command of the item that was clicked.
    /// </summary>
    public delegate void WindowMenuEventHandler(object sender, WindowMenuEventArgs ev);

    public class WindowMenuEventArgs : EventArgs
    {
        public WindowMenuEventArgs(int systemCommand)
        {
            SystemCommand = systemCommand;
        }

        /// <summary>
        /// Always one of the SC_ values below, which are Windows WM_SYSCOMMAND command ids.
        /// </summary>
        public int SystemCommand { get; private set; }
    }

    public class WindowMenu : ContextMenuStrip
    {
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_MAXIMIZE = 0xF030;
        private const int SC_CLOSE = 0xF060;
        private const int SC_RESTORE = 0xF120;

        /// <summary>
        /// Read only in OnOpening, to enable or disable the items from its window state and boxes.
        /// </summary>
        private readonly Form owner;
        /// <summary>
        /// Close is not kept, because it is never disabled.
        /// </summary>
        private readonly ToolStripItem restore, minimize, maximize;

        public event WindowMenuEventHandler SystemEvent;

        public WindowMenu(Form owner)
        {
            this.owner = owner;
            restore = AddCommand("Restore", SC_RESTORE);
            minimize = AddCommand("Minimize", SC_MINIMIZE);
            maximize = AddCommand("Maximize", SC_MAXIMIZE);
            Items.Add(new ToolStripSeparator());
            AddCommand("Close", SC_CLOSE);
        }

        private ToolStripItem AddCommand(string text, int command)
        {
            // The lambda captures its own command; if SystemEvent has no subscribers, a click does
            // nothing.
            return Items.Add(text, null, (sender, e) => SystemEvent?.Invoke(this, new WindowMenuEventArgs(command)));
        }

        protected override void OnOpening(System.ComponentModel.CancelEventArgs e)
        {
            // For example, a maximized owner with MinimizeBox set gets Restore and Minimize
            // enabled and Maximize disabled.
            restore.Enabled = owner.WindowState != FormWindowState.Normal;
            minimize.Enabled = owner.MinimizeBox && owner.WindowState != FormWindowState.Minimized;
            maximize.Enabled = owner.MaximizeBox && owner.WindowState != FormWindowState.Maximized;
            // The states are set before the base call raises Opening, so its handlers see them and
            // can still change them.
            base.OnOpening(e);
        }
    }
}
