/*
 * Launches external programs, compares and formats versions, and looks up localized strings for
 * the installer. Version and VersionString keep the third number of a version string in Revision
 * and any positive Build after it. Locale strings come from an INI file chosen by CurrentLocale
 * and cached in static fields until the locale changes.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Torriro.Common;


namespace ZalreVik
{
	internal class InstallerUtil
	{
		[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		/// <summary>
		/// Starts the file through the shell, brings its window forward, and optionally blocks
		/// until it exits; any exception yields false.
		/// </summary>
		public static bool LaunchExternalApplication(string workingDirectory, string fileName, string arguments, bool waitForExit)
		{
			Process process = new Process();
			try
			{
				process.StartInfo.WorkingDirectory = workingDirectory;
				process.StartInfo.FileName = fileName;
				process.StartInfo.Arguments = arguments;
				process.StartInfo.UseShellExecute = true;
				process.Start();
				// MainWindowHandle may still be zero right after Start; any exception here is also
				// swallowed below.
				SetForegroundWindow(process.MainWindowHandle);
				if (waitForExit)
				{
					process.WaitForExit();
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Compares Major, Minor, then Revision; when those are equal, Build decides only if the
		/// old Build is positive, so an old Build of 0 returns false whatever the new Build is.
		/// </summary>
		public static bool IsHigherVersion(Version newVersion, Version oldVersion)
		{
			if (newVersion.Major > oldVersion.Major)
			{
				return true;
			}
			if (newVersion.Major < oldVersion.Major)
			{
				return false;
			}
			if (newVersion.Minor > oldVersion.Minor)
			{
				return true;
			}
			if (newVersion.Minor < oldVersion.Minor)
			{
				return false;
			}
			if (newVersion.Revision > oldVersion.Revision)
			{
				return true;
			}
			if (newVersion.Revision < oldVersion.Revision)
			{
				return false;
			}
			if (oldVersion.Build > 0 && newVersion.Build > oldVersion.Build)
			{
				return true;
			}
			return false;
		}

		internal static Version Version(string versionString)
		{
			Version version = new Version(versionString);
			// A three-part string leaves Revision at -1, so its third number moves into Revision
			// and Build becomes 0: "1.2.3" gives Major 1, Minor 2, Build 0, Revision 3.
			if (version.Revision == -1 && version.Build > -1)
			{
				version = new Version(version.Major, version.Minor, 0, version.Build);
			}
			return version;
		}

		internal static string VersionString(Version version)
		{
			if (version == null)
			{
				throw new ArgumentNullException("version");
			}
			// A negative Revision prints as 0 and Build only when positive, so Version("1.2.3")
			// prints back as "1.2.3".
			return version.Major.ToString() + "." + version.Minor.ToString() + "." + Math.Max(version.Revision, 0).ToString() + ((version.Build > 0) ? ("." + version.Build.ToString()) : string.Empty);
		}

		private static string currentLocale = "ENU";

		public static string CurrentLocale
		{
			get
			{
				return currentLocale;
			}
			set
			{
				currentLocale = value;
			}
		}

		private static IniFile localeStringsIni = null;
		private static string iniLocale = string.Empty;

		public static string GetLocaleString(int id)
		{
			string countryCode = currentLocale;
			string iniPath = Path.GetDirectoryName(Application.ExecutablePath) + @"\Locales\START_" + countryCode + ".dat";
			string localeId = id.ToString();
			// A missing file clears the cache and returns a placeholder such as "[42]".
			if (!File.Exists(iniPath))
			{
				localeStringsIni = null;
				return "[" + localeId + "]";
			}
			// The file is reloaded when the locale has changed since the last load, so setting
			// CurrentLocale takes effect on the next lookup.
			if (localeStringsIni == null || iniLocale != currentLocale)
			{
				try
				{
					localeStringsIni = new IniFile(iniPath);
					iniLocale = countryCode;
					currentLocale = countryCode;
				}
				catch
				{
					return "[" + localeId + "]";
				}
			}
			if (localeStringsIni == null)
			{
				return "[" + localeId + "]";
			}

			// A literal "\r" in the file text becomes a real line break.
			return localeStringsIni.GetString("Strings", localeId, "[" + localeId + "]").Replace("\\r", Environment.NewLine);
		}
	}
}
