/*
 * Holds one licence record as a plain data object with settable properties and no logic of its
 * own. The two constructors fill separate sets of properties. One sets only ProductCode and Type.
 * The other sets the fifteen registration-server fields. Whichever set a constructor skips stays
 * at its defaults: null strings and dates, zero for Activated, and the default LicenseType value.
 */
using System;

namespace Torriro.Common.Core
{
    /// <summary>
    /// Stores the required info about a license on the registration server
    /// </summary>
    public class LicenseInfo
    {
        /// <summary>
        /// The license id
        /// </summary>
        public string LicenseID
        {
            get;
            set;
        }
        /// <summary>
        /// The customer ID
        /// </summary>
        public string CustomerID
        {
            get;
            set;
        }
        /// <summary>
        /// The system ID
        /// </summary>
        public string SystemID
        {
            get;
            set;
        }
        /// <summary>
        /// Stored as an int rather than a bool; this class puts no limit on its value.
        /// </summary>
        public int Activated
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so a record without a creation date keeps null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? CreateDT
        {
            get;
            set;
        }
        public string ProductKey
        {
            get;
            set;
        }
        public string LicenseMode
        {
            get;
            set;
        }
        public string SoftwareVersion
        {
            get;
            set;
        }
        public DateTime? ActivationDT
        {
            get;
            set;
        }
        public string CreatedBy
        {
            get;
            set;
        }
        public string Products
        {
            get;
            set;
        }
        public string Platform
        {
            get;
            set;
        }
        public string Status
        {
            get;
            set;
        }
        /// <summary>
        /// Null unless a delete date was supplied, which lets an undeleted licence be told apart
        /// from one with a real date.
        /// </summary>
        public DateTime? DeleteDT
        {
            get;
            set;
        }
        public string ManageCmd
        {
            get;
            set;
        }
        /// <summary>
        /// The short code of a licence held on this PC, as the licence remover lists it.
        /// </summary>
        public string ProductCode
        {
            get;
            set;
        }
        public LicenseType Type
        {
            get;
            set;
        }

        /// <summary>
        /// Builds an entry for a licence found on this PC, leaving LicenseID, CustomerID and the
        /// other server fields null and Activated at zero.
        /// </summary>
        public LicenseInfo(string productCode, LicenseType type)
        {
            ProductCode = productCode;
            Type = type;
        }

        /// <summary>
        /// Builds an entry from registration-server data, copying each argument unchanged with no
        /// validation, and leaves ProductCode null and Type at its default.
        /// </summary>
        public LicenseInfo(string licenseID, string customerID, string systemID, int activated, DateTime? createDT, string productKey, 
            string licenseMode, string softwareVersion, DateTime? activationDT, string createdBy, string products, string platform, 
            string status, DateTime? deleteDT, string manageCmd)
        {
            LicenseID = licenseID;
            CustomerID = customerID;
            SystemID = systemID;
            Activated = activated;
            CreateDT = createDT;
            ProductKey = productKey;
            LicenseMode = licenseMode;
            SoftwareVersion = softwareVersion;
            ActivationDT = activationDT;
            CreatedBy = createdBy;
            Products = products;
            Platform = platform;
            Status = status;
            DeleteDT = deleteDT;
            ManageCmd = manageCmd;
        }
    }
}
