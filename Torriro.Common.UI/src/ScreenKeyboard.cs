/*
 * Starts the Windows on-screen keyboard. WOW64 file-system redirection is turned off around the
 * launch so a 32-bit process finds osk.exe in the native system folder.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;


namespace Torriro.Common.UI
{
    public class ScreenKeyboard
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool Wow64DisableWow64FsRedirection(ref IntPtr ptr);
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool Wow64RevertWow64FsRedirection(IntPtr ptr);

        public static void Launch()
        {
            IntPtr ptr = new IntPtr();
            Wow64DisableWow64FsRedirection(ref ptr);
            Process.Start("osk.exe");
            // Restores redirection using the value saved by the disable call. The return values of
            // both calls are ignored.
            Wow64RevertWow64FsRedirection(ptr);
        }
    }
}
