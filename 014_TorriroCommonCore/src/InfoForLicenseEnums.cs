using System.Xml.Serialization;

namespace Torriro.Common.Core
{
  using System.CodeDom.Compiler;

  /// <summary>
  /// The type of hardware the cutter is reporting it as.  Will drive LicenseMapping instance being selected.
  /// Corresponds to the same member of InfoForLicense.  It is WizHardwareFlavor.Unknown when we do not know what the assigned product
  /// should determine the hardware type to be.
  /// </summary>
  public enum WizHardwareFlavor
  {
    None = 0,
    CMC5000,
    CMC8000,
    CMC8500,
    EclipseXL,
    CMCZPlus,
    CMC8000Plus,
    CMC8500e,
    CMC8500eSBT,
    CMC9000,
    CMCZ2,
    CMC9000AR,
    CMC8000rc,
    Flex,
    CMC9000z,
    CMCZ1,
	/// <summary>
	/// The explicit 100 keeps Unknown apart from the implicit run, which ends at CMCZ1 = 15. A
	/// model added after CMCZ1 gets 16.
	/// </summary>
	Unknown = 100,  //funny number to make it stand out from the others
  }

  /// <summary>
  /// What feature set the cutter will be after a successful product key is entered in it.  For license server, these numbers translate to
  /// a definition to produce an Maintenance Expiration date (if value is Sold), or Subscription Expiration date, if value is RentTerm.
  /// </summary>
  public enum WizLicenseMode
  {
        /// <summary>
        /// Demo is 0, so a default-initialised WizLicenseMode reads as Demo.
        /// </summary>
        Demo,
    /// <summary>
    /// Cutter is using a consumable, so it is no longer because of corner amount being 0.
    /// </summary>
    Corners,
    /// <summary>
    /// Software has End User License Agreement that will expire at the date sent with the cutter start-up response.
    /// </summary>
    RentTerm,
    /// <summary>
    /// License never expires, or at date sent with start-up response if Maintenance was in effect, unless cutter is tagged for day count license renewal.
    /// </summary>
    Sold,
    /// <summary>
    /// Content: Never expires, but responses must not be sent to cutter when used FOR CONTENT, i.e. Software.Serial and LicData.Serial are different.
    /// </summary>
    Content,
    /// <summary>
    /// Time based consumable; effect is the same as Corners (-1 status, not usable), but corners will not go to 0, and start-up response wll go to CE
    /// cutters.
    /// </summary>
    Trial,
    /// <summary>
    /// Trial is 5. The explicit 20 leaves 6 to 19 for members added after Trial.
    /// </summary>
    SoldPreActivated = 20,
  }
}
