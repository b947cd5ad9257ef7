// Win32Api: the window, message, timer and process calls the parts make. Window calls go to
// user32 on Windows; elsewhere (Mono) they do nothing or answer from managed code, as noted.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;

namespace Torriro.Common
{
	[StructLayout(LayoutKind.Sequential)]
	public struct SYSTEMTIME
	{
		public short wYear;
		public short wMonth;
		public short wDayOfWeek;
		public short wDay;
		public short wHour;
		public short wMinute;
		public short wSecond;
		public short wMilliseconds;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct NativeMessage
	{
		public IntPtr handle;
		public uint msg;
		public IntPtr wParam;
		public IntPtr lParam;
		public uint time;
		public System.Drawing.Point p;
	}

	public static class Win32Api
	{
		public const int WM_SYSCOMMAND = 0x0112;
		public const int WM_NCHITTEST = 0x0084;
		public const int WM_NCLBUTTONDOWN = 0x00A1;
		public const int WM_NCLBUTTONDBLCLK = 0x00A3;
		public const int SC_CONTEXTHELP = 0xF180;

		public const int HTCLIENT = 1;
		public const int HTCAPTION = 2;
		public const int HTLEFT = 10;
		public const int HTRIGHT = 11;
		public const int HTTOP = 12;
		public const int HTTOPLEFT = 13;
		public const int HTTOPRIGHT = 14;
		public const int HTBOTTOM = 15;
		public const int HTBOTTOMLEFT = 16;
		public const int HTBOTTOMRIGHT = 17;

		/// <summary>Hit test results under shorter names.</summary>
		public static class HT
		{
			public const int CAPTION = HTCAPTION;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct IconInfo
		{
			public bool fIcon;
			public int xHotspot;
			public int yHotspot;
			public IntPtr hbmMask;
			public IntPtr hbmColor;
		}

		private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

		private static class NativeMethods
		{
			[DllImport("user32.dll")]
			public static extern bool LockWindowUpdate(IntPtr hWndLock);
			[DllImport("user32.dll")]
			public static extern bool IsIconic(IntPtr hWnd);
			[DllImport("user32.dll")]
			public static extern bool ReleaseCapture();
			[DllImport("user32.dll")]
			public static extern int PeekMessage(out NativeMessage msg, IntPtr hWnd, uint filterMin, uint filterMax, uint remove);
			[DllImport("user32.dll")]
			public static extern bool TranslateMessage(ref NativeMessage msg);
			[DllImport("user32.dll")]
			public static extern IntPtr DispatchMessage(ref NativeMessage msg);
			[DllImport("user32.dll")]
			public static extern bool GetIconInfo(IntPtr hIcon, ref IconInfo info);
			[DllImport("user32.dll")]
			public static extern IntPtr CreateIconIndirect(ref IconInfo info);
		}

		// Mono's Windows Forms answers this one itself.
		[DllImport("user32.dll")]
		public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		public static bool LockWindowUpdate(IntPtr hWndLock)
		{
			return IsWindows && NativeMethods.LockWindowUpdate(hWndLock);
		}

		public static bool IsIconic(IntPtr hWnd)
		{
			if (IsWindows)
				return NativeMethods.IsIconic(hWnd);

			Form form = Control.FromHandle(hWnd) as Form;
			return form != null && form.WindowState == FormWindowState.Minimized;
		}

		public static bool ReleaseCapture()
		{
			return IsWindows && NativeMethods.ReleaseCapture();
		}

		public static int PeekMessage(out NativeMessage msg, IntPtr hWnd, uint filterMin, uint filterMax, uint remove)
		{
			msg = new NativeMessage();
			return IsWindows ? NativeMethods.PeekMessage(out msg, hWnd, filterMin, filterMax, remove) : 0;
		}

		public static bool TranslateMessage(ref NativeMessage msg)
		{
			return IsWindows && NativeMethods.TranslateMessage(ref msg);
		}

		public static IntPtr DispatchMessage(ref NativeMessage msg)
		{
			return IsWindows ? NativeMethods.DispatchMessage(ref msg) : IntPtr.Zero;
		}

		/// <summary>
		/// Elsewhere than Windows the icon itself stands for the cursor built from it.
		/// </summary>
		public static bool GetIconInfo(IntPtr hIcon, ref IconInfo info)
		{
			if (IsWindows)
				return NativeMethods.GetIconInfo(hIcon, ref info);

			info.hbmColor = hIcon;
			return true;
		}

		public static IntPtr CreateIconIndirect(ref IconInfo info)
		{
			return IsWindows ? NativeMethods.CreateIconIndirect(ref info) : info.hbmColor;
		}

		public static int LoWrd(uint value)
		{
			return (int)(value & 0xFFFF);
		}

		public static int HiWrd(uint value)
		{
			return (int)((value >> 16) & 0xFFFF);
		}

		public static uint GetTickCount()
		{
			return unchecked((uint)Environment.TickCount);
		}

		public static bool QueryPerformanceFrequency(out long frequency)
		{
			frequency = Stopwatch.Frequency;
			return true;
		}

		public static bool QueryPerformanceCounter(out long count)
		{
			count = Stopwatch.GetTimestamp();
			return true;
		}

		/// <summary>The current time in UTC.</summary>
		public static void GetSystemTime(out SYSTEMTIME time)
		{
			DateTime now = DateTime.UtcNow;
			time = new SYSTEMTIME
			{
				wYear = (short)now.Year, wMonth = (short)now.Month, wDayOfWeek = (short)now.DayOfWeek, wDay = (short)now.Day,
				wHour = (short)now.Hour, wMinute = (short)now.Minute, wSecond = (short)now.Second, wMilliseconds = (short)now.Millisecond
			};
		}

		/// <summary>A UTC time as 100-nanosecond intervals since 1601, split in two halves.</summary>
		public static bool SystemTimeToFileTime(ref SYSTEMTIME time, out FILETIME fileTime)
		{
			long ticks = new DateTime(time.wYear, time.wMonth, time.wDay, time.wHour, time.wMinute, time.wSecond, time.wMilliseconds, DateTimeKind.Utc).ToFileTimeUtc();
			fileTime = new FILETIME { dwHighDateTime = (int)(ticks >> 32), dwLowDateTime = unchecked((int)ticks) };
			return true;
		}

		/// <summary>
		/// Starts a program and, when asked, waits for it to end. Returns an empty string, or the
		/// reason the program could not start.
		/// </summary>
		public static string LaunchExternalApplication(string workingDirectory, string fileName, string arguments, bool waitForExit = false)
		{
			try
			{
				ProcessStartInfo info = new ProcessStartInfo(fileName, arguments);
				info.WorkingDirectory = workingDirectory;
				info.UseShellExecute = false;
				using (Process process = Process.Start(info))
				{
					if (waitForExit)
						process.WaitForExit();
				}
				return string.Empty;
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}

		public static void KillProcess(string processName)
		{
			foreach (Process process in Process.GetProcessesByName(processName))
				process.Kill();
		}

		/// <summary>
		/// Sends a file or folder to the recycle bin. Where there is none (not Windows) the item
		/// is left for the caller, which deletes it next.
		/// </summary>
		public static void MoveToRecycleBin(string path)
		{
			if (!IsWindows)
				return;

			if (Directory.Exists(path))
				FileSystem.DeleteDirectory(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
			else if (File.Exists(path))
				FileSystem.DeleteFile(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
		}
	}
}
