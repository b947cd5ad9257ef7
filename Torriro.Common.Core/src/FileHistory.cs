/*
 * Remembers, per file extension, the last folder used to load and to save files, in separate "Load
 * History" and "Save History" sections of FileHistory.dat under the Logs folder of
 * Localization.GetWizPath(). Setters accept a full file name or a folder and extension, and all
 * funnel into SetLastSelectedFolder.
 */
using System;
using System.IO;

namespace Torriro.Common.Core
{
    public class FileHistory
    {
        public static string GetLastSelectedLoadFolder(string extension)
        {
            return GetLastSelectedFolder(extension, "Load History");
        }

        public static string GetLastSelectedSaveFolder(string extension)
        {
            return GetLastSelectedFolder(extension, "Save History");
        }

        public static void SetLastSelectedLoadFolder(string fileName)
        {
            // A null or empty file name records nothing.
            if (String.IsNullOrEmpty(fileName))
                return;

            // For "C:\data\a.txt" this passes "C:\data" and ".txt"; the dot is stripped later.
            SetLastSelectedLoadFolder(Path.GetDirectoryName(fileName), Path.GetExtension(fileName));
        }

        public static void SetLastSelectedLoadFolder(string folder, string extension)
        {
            SetLastSelectedFolder(folder, extension, "Load History");
        }

        public static void SetLastSelectedSaveFolder(string fileName)
        {
            if (String.IsNullOrEmpty(fileName))
                return;

            SetLastSelectedSaveFolder(Path.GetDirectoryName(fileName), Path.GetExtension(fileName));
        }

        public static void SetLastSelectedSaveFolder(string folder, string extension)
        {
            SetLastSelectedFolder(folder, extension, "Save History");
        }

        private static string GetLastSelectedFolder(string extension, string section)
        {
            IniFile file = new IniFile(Localization.GetWizPath() + @"\Logs\FileHistory.dat");
            // The extension is not stripped here, so callers must pass "txt", not ".txt", to match
            // the stored key; unknown keys return an empty string.
            return file.GetString(section, extension, String.Empty);
        }

        private static void SetLastSelectedFolder(string folder, string extension, string section)
        {
            string dir = Localization.GetWizPath() + @"\Logs";
            // Makes sure the Logs folder exists before the file is written.
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);

            // ".txt" becomes "txt"; empty or dotless extensions are kept unchanged.
            extension = (!String.IsNullOrEmpty(extension) && extension[0] == '.') ? extension.Substring(1) : extension;

            IniFile file = new IniFile(dir + @"\FileHistory.dat");
            file.WriteString(section, extension, folder);
        }
    }
}
