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
    }
}
