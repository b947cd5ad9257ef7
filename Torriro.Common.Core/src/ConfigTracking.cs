// Sends the cutter's board configs to the config tracking service in the background, so a
// machine's settings can be followed from the cloud.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Torriro.Common.Core
{
    public static class ConfigTracking
    {
        /// <summary>
        /// Reads the configs file ConvertConfig.Save() writes and posts it with the machine it
        /// belongs to; a failed call is logged and nothing else happens.
        /// </summary>
        public static void SaveConfigAsync(ConfigTrackingService.ConfigTypes configType, WizHardwareFlavor hardwareFlavor, string bimTarget, int firmwareRev, double stepsPerInch)
        {
            string fileName = Localization.GetWizPath() + "\\Configs\\configs.dat";
            string configData = File.Exists(fileName) ? File.ReadAllText(fileName) : string.Empty;
            Task.Run(() =>
            {
                try
                {
                    using (var ws = new ConfigTrackingService.ConfigTracking())
                    {
                        ws.Timeout = CoreGlobals.TimeoutInMilliseconds;
                        ws.SaveConfig(configType, hardwareFlavor.ToString(), bimTarget, firmwareRev, stepsPerInch, configData);
                    }
                }
                catch (Exception e)
                {
                    CoreGlobals.LogException(e);
                }
            });
        }

        /// <summary>
        /// Asks the service for the factory configs of this kind of machine and writes them beside
        /// the user configs; the file's path, or empty when the service holds none. A failed call
        /// throws to the caller.
        /// </summary>
        public static string LoadFactoryConfig(WizHardwareFlavor hardwareFlavor)
        {
            string configData;
            using (var ws = new ConfigTrackingService.ConfigTracking())
            {
                ws.Timeout = CoreGlobals.TimeoutInMilliseconds;
                configData = ws.LoadFactoryConfig(hardwareFlavor.ToString());
            }
            if (string.IsNullOrEmpty(configData))
                return string.Empty;

            string fileName = Localization.GetWizPath() + "\\Configs\\factory.dat";
            File.WriteAllText(fileName, configData);
            return fileName;
        }

        /// <summary>
        /// What the service has tracked for this machine.
        /// </summary>
        public static string GetTrackingInfo()
        {
            using (var ws = new ConfigTrackingService.ConfigTracking())
            {
                ws.Timeout = CoreGlobals.TimeoutInMilliseconds;
                return ws.GetTrackingInfo();
            }
        }
    }
}
