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
    VEGAS,
    Apex,
    BiT,
    Expert,
    Explorer,
    Extreme,
    ULTegra,
    Ultra,
    StreamLine,
    StreamLineX,
    M3Rx,
    M3C,
    Z2,
    IstudioB,
    WFlexBIM,
    HSR8000,
    CMC8000footblock,
    WFlex,
    WFlex2,
    Cmc8000,
    EdgeT64Plus,
    Demo,
    FlexCut,
    ZPlus,
    SC9000,
    Qigen,
    T50Flex,
    CMCStackedFront,
    CMCOrion2,
    TorriroZ,
    TorriroZFullSize,
    TorriroZ1029,
    TorriroZ_Dual,
    TorriroZSpaceSaver,
    TorriroZSpaceSaverFiveAxis,
    TorriroZAzure,
    TorriroZAzure_Dual,
    TorriroX,
    TorriroX_NinetyTool,
    TorriroX_NinetyTool_Dual,
    TorriroZGemini,
    ZTwo,
    RouterTorriroZ,
    QS,
    Nimbus6x6,
    BIM,
    DualHeadCMC,
    Z2DualHead,
    RotaryCMC,
    WallabyCMC,
    OpticCMC,
    Labelbuilder,
    _24a_8kz_9kft,
    _24a_8kz,
    Glm30_24a,
    _4800_2Z,
    _2448_2S01,
    GlmHD2448_2S01_LED,
    _4800_4z,
    _2448,
    _0604,
    _3026,
    NetXplore8000,
    NetXplore3000,
    CMC6000,
    WizFlex45,
    WizTrimmer,
    WizFlashback,
    Zephyr,
    ZephyrMp,
    ZephyrII,
    Bison9k,
    TorriroMat,
    Buffalo,
    Bison2,
    WisentComet,
    Wmp2,
    CMCFlex,
    CMC8x4,
    CMC8000XL,
    DCL300Laser,
    sCenter,
    JM300_4552WC,
    CMC,
    CMCAR600,
    CMC_AR700,
    CMC_AR900,
    CMCAR600D,
    RC500,
    FLEX,
    Z1,
    Dash,
    Flexcut,
    Slice,
    TorriroDX4,
    Z1CAM,
    ZCut,
    Production1Z500,
    Finesse,
    Jaguar,
    Jaguar4,
    Reflex,
    ReflexOnyx,
    ReflexPlus,
    DesignIT,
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
    Rental,
    FloatConsumptive,
    FloatNonConsumptive,
    SingleUser,
    Unlimited,
    Paid,
    UsageBased,
    Subscription,
    Evaluation,
  }
}
