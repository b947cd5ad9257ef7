using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Torriro.Common.Controls
{
    /// <summary>
    /// Manages an external interface to support displaying a background text watermark on a WinForm.Windows.Controls.TextBox
    /// </summary>
    public static class CueProvider
    {
        /// <summary>
        /// Message identifier
        /// </summary>
        private const int EM_SETCUEBANNER = 0x1501;

        /// <summary>
        /// Windows user32 function to communicate with Windows internals
        /// </summary>
        /// <param name="hWnd">The handle of the interested window.</param>
        /// <param name="msg">The message to send.</param>
        /// <param name="wParam">Additional message-specific information.</param>
        /// <param name="lParam">Additional message-specific information.</param>
        /// <returns>The result is the result of the message processing and depends on the message sent.</returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private extern static int SendMessage(IntPtr hWnd, int msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);

        /// <summary>
        /// Sets the hint text to be displayed if the user leaves the TextBox blank.
        /// </summary>
        /// <param name="textBox">The window TextBox to be affected</param>
        /// <param name="cue">The hint text to be displayed</param>
        public static void SetCue(TextBox textBox, string cue)
        {
            // Reading Handle creates the window if it does not exist yet, so this may force early
            // handle creation.
            SendMessage(textBox.Handle, EM_SETCUEBANNER, 0, cue);
        }

        /// <summary>
        /// Clears the hint text that was previously set.
        /// </summary>
        /// <param name="textBox">The window TextBox to be affected</param>
        public static void ClearCue(TextBox textBox)
        {
            // An empty string sent with the same message removes the banner; no separate clear
            // message exists.
            SendMessage(textBox.Handle, EM_SETCUEBANNER, 0, string.Empty);
        }
    }
}
