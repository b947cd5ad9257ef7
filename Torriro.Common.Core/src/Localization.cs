// Localization: the program's text by number from the current locale's file, the program's data
// folder, and the "WxH" size strings. No text ships with the code: without a locale file or entry
// a string reads "[id]", as the setup launcher's InstallerUtil does.
using System;
using System.Drawing;
using System.IO;

namespace Torriro.Common.Core
{
	public static class Localization
	{
		public const int iOK = 1082;
		public const int iCancel = 1016;
		// The code names these ids but never numbers them; they stand apart from every number it uses.
		public const int iBladeDepth = 61001;
		public const int iApplyBladeDepthTo = 61002;
		public const int iBladeDepthsMessage = 61003;
		public const int iOpeningDepth = 61004;
		public const int iVGrooveDepth = 61005;
		public const int iDepthDesc = 61006;
		public const int iSetCutDepthAsDefault = 61007;
		public const int iSetAsDefault = 61008;
		public const int iNoDeepLicense = 61009;
		public const int iNoIntricateLicense = 61010;

		public enum wrMsg
		{
			eMissingPackageURL = 61101,
			eDownloadFailureMsg,
			eUnknownInstallError,
			eMissingLicenseFile,
			eMissingPackageId,
			eMissingLicenseEntry,
			eMissingFonts,
			eMissingFiles,
			eExecuteScriptFailed,
			eMissingImages,
			eMissingLocales,
		}

		public const string PercentSymbol = "%";
		public const string DollarsSymbol = "$";
		public static string CurrencyFormat = "#,##0.00";

		/// <summary>
		/// The environment setting that moves the data folder, for a test or a second installation.
		/// </summary>
		public const string WizPathVariable = "TORRIRO_DATA";

		private static string currentLocale = "ENU";
		private static IniFile localeStrings;
		private static string localeStringsPath;

		public static string CurrentLocale
		{
			get { return currentLocale; }
			set { currentLocale = value; }
		}

		/// <summary>
		/// The program's data folder, %ProgramData%\Torriro (under Mono /usr/share/Torriro) unless
		/// TORRIRO_DATA names another; it is created when missing. It ends in a separator, so the
		/// callers' own GetWizPath() + "\Configs\..." names stay inside it under Mono too.
		/// </summary>
		public static string GetWizPath()
		{
			string path = Environment.GetEnvironmentVariable(WizPathVariable);
			if (string.IsNullOrEmpty(path))
				path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Torriro");
			Directory.CreateDirectory(path);
			return path.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
		}

		public static string LocalesPackageName
		{
			get { return Path.Combine(GetWizPath(), "Packages", "Locales.wizpkg"); }
		}

		public static string GetLocaleString(int id)
		{
			string localeId = id.ToString();
			string iniPath = Path.Combine(GetWizPath(), "Locales", currentLocale + ".dat");
			if (!File.Exists(iniPath))
				return "[" + localeId + "]";

			if (localeStrings == null || localeStringsPath != iniPath)
			{
				localeStrings = new IniFile(iniPath);
				localeStringsPath = iniPath;
			}
			return localeStrings.GetString("Strings", localeId, "[" + localeId + "]").Replace("\\r", Environment.NewLine);
		}

		/// <summary>
		/// The locale's picture from the Locales folder, or null when it has none.
		/// </summary>
		public static Image GetLocaleImage(string locale)
		{
			string path = Path.Combine(GetWizPath(), "Locales", locale + ".png");
			return File.Exists(path) ? Image.FromFile(path) : null;
		}

		public static string GetHardwareName(WizHardwareFlavor flavor)
		{
			return flavor.ToString();
		}

		public static string SizeToString(float width, float height)
		{
			return width.ToString("0.####") + "x" + height.ToString("0.####");
		}

		public static string SizeToString(decimal width, decimal height)
		{
			return SizeToString((float)width, (float)height);
		}

		public static string SizeToString(SizeF size)
		{
			return SizeToString(size.Width, size.Height);
		}

		public static void GetSizesFromString(string size, out float width, out float height)
		{
			string[] parts = size.Split('x');
			width = Framework.ToFloat(parts[0].Trim());
			height = parts.Length > 1 ? Framework.ToFloat(parts[1].Trim()) : 0f;
		}
	}

	/// <summary>
	/// Ids of the common captions; only CmmnOK is numbered by the code, the others stand apart
	/// like Localization's.
	/// </summary>
	public static class LocalizationId
	{
		public const int CmmnOK = Localization.iOK;
		public const int CmmnSWTitle = 61201;
		public const int CmmnSWTitle2 = 61202;
		public const int CmmnCredits = 61203;
		public const int AbtTitle = 61204;
		public const int DemoTitle = 61205;
		public const int DemoDesc = 61206;
	}
}
