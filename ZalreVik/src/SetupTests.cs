// SetupTests: what the setup launcher knows of the installed program. Its uninstall key holds
// DisplayIcon, the path <EnterpriseDir>Frameshop\Frameshop.exe that Form1 writes there after an
// install; the version is that executable's file version.
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace ZalreVik
{
    internal class SetupTests
    {
        private const string UninstallKeyPath = "SOFTWARE\\\\WOW6432Node\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\Uninstall\\\\{0177080D-AC55-4572-A4D1-8D17464405E0}";

        public bool HasFrameshopRegKeys { get; private set; }
        public bool FoundExecutables { get; private set; }
        public string EnterpriseDir { get; private set; }
        public Version FrameshopExeVersion { get; private set; }

        public void ReadFrameshopRegistryData()
        {
            string exePath;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(UninstallKeyPath))
                exePath = key?.GetValue("DisplayIcon") as string;

            HasFrameshopRegKeys = !string.IsNullOrEmpty(exePath);
            FoundExecutables = HasFrameshopRegKeys && File.Exists(exePath);
            EnterpriseDir = string.Empty;
            if (!HasFrameshopRegKeys)
                return;

            // The folder above the executable's own folder, with its closing separator.
            char[] separators = { '\\', '/' };
            int end = exePath.LastIndexOfAny(separators);
            end = end > 0 ? exePath.LastIndexOfAny(separators, end - 1) : -1;
            EnterpriseDir = exePath.Substring(0, end + 1);
            if (FoundExecutables)
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(exePath);
                FrameshopExeVersion = new Version(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);
            }
        }
    }
}
