/*
 * Declares native entry points for the cutter's USB interface libraries so managed code can open
 * and close the device, send text commands, reset, abort and query errors. There are two parallel
 * sets, one bound to bim3usb.dll and one to bim4usb.dll. Both sets use the same exported names, so
 * callers pick the library by which wrapper they call. Every call uses the C calling convention
 * and passes strings as ANSI.
 */
using System;
using System.Runtime.InteropServices;

namespace Torriro.CutEngine.Business
{
  public class BimDLL
  {
    /// <summary>
    /// The command string is marshalled as ANSI text, and output is a caller-supplied native
    /// pointer that the library writes into. The caller owns that buffer and must keep it valid for
    /// the whole call.
    /// </summary>
    [DllImport("bim3usb.dll", EntryPoint = "BIM3CMD", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    public static extern int Bim3Cmd(string command, IntPtr output);

    [DllImport("bim3usb.dll", EntryPoint = "BIM3RST", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    public static extern int Bim3Rst();

    [DllImport("bim3usb.dll", EntryPoint = "BIM3ABT", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    public static extern int Bim3Abt();

    [DllImport("bim3usb.dll", EntryPoint = "BIM3ERR", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    public static extern int Bim3Err();

    [DllImport("bim3usb.dll", EntryPoint = "BIM3OPEN", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    public static extern int Bim3Open();

    [DllImport("bim3usb.dll", EntryPoint = "BIM3CLOSE", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    public static extern int Bim3Close();



    /// <summary>
    /// These wrappers bind to bim4usb.dll but import the same BIM3 export names as the block above.
    /// That works only because this library exports those names too; the managed names are what
    /// tell the two sets apart.
    /// </summary>
    [DllImport("bim4usb.dll", EntryPoint = "BIM3CMD", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    public static extern int Bim4Cmd(string command, IntPtr output);

    [DllImport("bim4usb.dll", EntryPoint = "BIM3RST", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    public static extern int Bim4Rst();

    [DllImport("bim4usb.dll", EntryPoint = "BIM3ABT", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    public static extern int Bim4Abt();

    [DllImport("bim4usb.dll", EntryPoint = "BIM3ERR", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    public static extern int Bim4Err();

    [DllImport("bim4usb.dll", EntryPoint = "BIM3OPEN", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    public static extern int Bim4Open();

    [DllImport("bim4usb.dll", EntryPoint = "BIM3CLOSE", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    public static extern int Bim4Close();

    /// <summary>
    /// DPAK_OPEN is declared only for bim4usb.dll and is the only import here that takes an
    /// argument, a port number.
    /// </summary>
    [DllImport("bim4usb.dll", EntryPoint = "DPAK_OPEN", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    public static extern int DPakOpen(int port);
 	}
}
