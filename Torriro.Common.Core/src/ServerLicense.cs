/*
 * Carries one server licence's IDs, product key, licence mode and hardware flavor as mutable
 * properties. The parameterless constructor chains to the full one with empty strings,
 * WizLicenseMode.Demo and WizHardwareFlavor.None. A default instance therefore starts with no null
 * IDs.
 */
namespace Torriro.Common.Core
{
    public class ServerLicense
    {
        public string LicenseId
        {
            get;
            set;
        }
        public string CustomerId
        {
            get;
            set;
        }
        public string SystemId
        {
            get;
            set;
        }
        public string ProductKey
        {
            get;
            set;
        }
        public WizLicenseMode LicenseMode
        {
            get;
            set;
        }
        public WizHardwareFlavor Flavor
        {
            get;
            set;
        }

        public ServerLicense() : this(string.Empty, string.Empty, string.Empty, string.Empty, WizLicenseMode.Demo, WizHardwareFlavor.None)
        {
        }

        /// <summary>
        /// Assigns each argument as given, with no null or format checks, so a null passed here
        /// stays null.
        /// </summary>
        public ServerLicense(string licenseId, string customerId, string systemId, string productKey, WizLicenseMode licenseMode, WizHardwareFlavor flavor)
        {
            LicenseId = licenseId;
            CustomerId = customerId;
            SystemId = systemId;
            ProductKey = productKey;
            LicenseMode = licenseMode;
            Flavor = flavor;
        }
    }
}
