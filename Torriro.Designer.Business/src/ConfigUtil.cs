using System;
using System.Linq;
using System.IO;
using Torriro.Common.Core;
using Torriro.Common.Business;
using Torriro.Common.Project.DesignEngine;

namespace Torriro.Designer.Business
{
    public static class ConfigUtil
    {
        /// <summary>
        /// Checks if global config file exists, and creates it.  If the file already exists, it does nothing.
        /// </summary>
        /// <param name="logMessage">The return message to put into the log if the config needed to be created</param>
        public static void CheckConfigs(BimType? bimTarget, out string logMessage)
        {
            logMessage = string.Empty;

            // if target exists, don't bother.
            if (File.Exists(Localization.GetWizPath() + @"\Configs\configs.dat"))
            {
                return;
            }

            // next, create config based on initial Factory data.  
            if (bimTarget != null)
            {
                // Quixcell and SawBlade share the Quixcell baseline; every other type uses
                // DesignPlug.
                bool success = (bimTarget == BimType.Quixcell || bimTarget == BimType.SawBlade) ? ConvertConfig.RecreateFromBaseline(BimType.Quixcell) 
                    : ConvertConfig.RecreateFromBaseline(BimType.DesignPlug);
                // With no target type no baseline is made, but the import below is still tried.
                logMessage = Localization.GetLocaleString(success ? 18874 : 18876);
            }

            // finally, try to bring in the data from MD Configs, which will override the generated configs if the import works
            if (ImportMDConfigs(Localization.GetWizPath() + @"\Configs\"))
            {
                logMessage = Localization.GetLocaleString(18875);
            }
        }

        /// <summary>
        /// This imports the latest MD configuration file to Creative 
        /// </summary>
        /// <returns></returns>
        public static bool ImportMDConfigs(string newConfigsPath)
        {
            // import MD configs to the new file we just created via baseline...that should ensure
            // that we have all keys necesary
            String strMDPath = AppTools.MatDesignerPath;
            // On a null or empty path the import is skipped and false is returned.
            if (string.IsNullOrEmpty(strMDPath))
            {
                CoreGlobals.LogMessage("Configs import - could not find path to MD: " + strMDPath);
                return false;
            }

            // MatDesignerPath is concatenated directly, so it must end with a separator.
            string MDConfigPath = strMDPath + @"Configs\";             

            // both the MD factory and current config files are needed for the import
            if (!System.IO.File.Exists(MDConfigPath + @"Factory.dat") ||
                !System.IO.File.Exists(MDConfigPath + @"Configs.dat"))
            {
                CoreGlobals.LogMessage("Configs import - could not find Factory.Dat and Configs.Dat: " + MDConfigPath);
                return false;
            }


            // create the target file
            Torriro.Common.IniFile factoryIni = new Torriro.Common.IniFile(MDConfigPath + @"Factory.dat");
            Torriro.Common.IniFile currentIni = new Torriro.Common.IniFile(MDConfigPath + @"Configs.dat");
            Torriro.Common.IniFile targetCurrentIni = new Torriro.Common.IniFile(newConfigsPath + @"Configs.dat");

            // Only keys in the factory file's Default section are imported; keys only in the
            // current file are dropped.
            var settingKeys = factoryIni.GetSectionKeys("Default");
            foreach (string key in settingKeys)
            {
                // do not include this in the result, it's a name and won't add.
                if (key == "Name")
                {
                    continue;
                }

                // The stored value is factory plus current, e.g. factory 1.5 and current 0.25
                // write 1.75.
                float factoryVal = factoryIni.GetFloat("Default", key);
                float currentVal = currentIni.GetFloat("Default", key);
                float newCurrentValue = factoryVal + currentVal;
                // Writes into the target file whether or not the baseline step ran, so it assumes
                // the Configs folder exists.
                targetCurrentIni.WriteString("Default", key, newCurrentValue.ToString());
            }

            return true;
        }
    }
}
