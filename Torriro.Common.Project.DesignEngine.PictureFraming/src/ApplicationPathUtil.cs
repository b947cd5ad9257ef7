/*
 * Reads the InstallDir value from the local-machine registry under a vendor key. On a 64-bit OS
 * the key path gains a Wow6432Node segment, and the OS check runs only once per process.
 */
using Microsoft.Win32;
using System;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class ApplicationPathUtil
    {
        private const string wow64BitNode = "Wow6432Node";
        private const string softwareNode = @"Software\";
        /// <summary>
        /// Stays null until Is64bitOS is first read, then holds that result for every later call.
        /// </summary>
        private static bool? is64bitOS;

        public static bool Is64bitOS
        {
            get
            {
                if (!(is64bitOS.HasValue))
                    is64bitOS = Environment.GetEnvironmentVariable("ProgramFiles(x86)") != null;
                return is64bitOS.Value;
            }
        }
        private static string Add64BitNode()
        {
            return Is64bitOS ? wow64BitNode + @"\" : string.Empty;
        }
        private static string torriroSettingsPath
        {
            get { return softwareNode + Add64BitNode() + @"Torriro\5.0"; }
        }
        public static string MatDesignerPath
        {
            get
            {
                string matDesignerPath = Util.GetKeyString(Registry.LocalMachine, torriroSettingsPath, "InstallDir");
                // A missing or empty registry value, including a null from the lookup, comes back
                // as string.Empty, so callers do not have to check for null.
                return string.IsNullOrEmpty(matDesignerPath) ? string.Empty : matDesignerPath;
            }
        }
    }
}
