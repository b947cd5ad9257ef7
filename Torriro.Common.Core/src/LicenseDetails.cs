// The licence records TWizLicense reads from the registry: the PC's identity, one product or
// content licence, a licence bundle, and the product and tool codes licences are kept under.
using System;
using System.Collections.Generic;

namespace Torriro.Common.Core
{
    public class LicenseIdentity
    {
        public uint PCID { get; set; }
        public string CustomerID { get; set; }
        public string SystemID { get; set; }
    }

    public class LicenseDetails
    {
        public string LicenseID { get; set; }
        public WizProductCode ProductCode { get; set; }
        public int ContentNum { get; set; }
        public int ProductVersion { get; set; }
        public WizHardwareFlavor Flavor { get; set; }
        public WizLicenseMode LicenseMode { get; set; }
        public bool Activated { get; set; }
        public DateTime Timeout { get; set; }
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Whole days from today to Timeout; 0 on the last day, negative once it has passed.
        /// </summary>
        public int DaysRemaining
        {
            get { return (int)(Timeout.Date - DateTime.Today).TotalDays; }
        }
    }

    /// <summary>
    /// The licences one licence number holds (a bundle of products or of content).
    /// </summary>
    public class LicensePackage : List<LicenseDetails>
    {
        public LicensePackage(uint id)
        {
            ID = id;
        }

        public uint ID { get; private set; }

        public bool Activated
        {
            get { return TrueForAll(l => l.Activated); }
        }
    }

    /// <summary>
    /// A product's licence is kept under its code (0 is "A1", 27 is "B2"); None clears
    /// TWizLicense.DesignProductCode.
    /// </summary>
    public enum WizProductCode
    {
        None = -1,
        FSDesign,
        FSDesignInt,
        Visualize,
        Loader,
        RetailTorriro,
        RetailManager,
        CustomerManager,
        AdvancedPricingModule,
        GreenGlassModule,
        RMSFRAMECONNECT,
    }

    /// <summary>
    /// Tool licences are content licences numbered 1 to TWizLicense.MAX_TOOL_LICENSE; content
    /// number 0 counts as licensed, so no tool takes it.
    /// </summary>
    public enum WizToolCode
    {
        DrawMode = 1,
        RoundOver,
        Square,
        Engraving,
        AddOnCdr,
        Deboss,
        Vinyl,
        Spur,
    }
}
