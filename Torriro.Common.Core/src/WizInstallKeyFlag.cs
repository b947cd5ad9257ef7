namespace Torriro.Common.Core
{
  /// <summary>
  /// A list of keywords is sent from server to Wiz Studio Max (WSMax) to control setup.  Mapped to IDENTIFIER.  WSMax decodes setup
  /// based on what is contained in the IDENTIFIER.  IDENTIFIER is the only thing that will get re-named.
  /// NOTE:: IDENTIFIER should be an EMPTY STRING if this is a fresh install, or a new platform install.
  /// </summary>
  public enum WizInstallKeyFlag
  {
    /// <summary>
    /// Values are implicit, Cutter 0 through BW 6. Appending keeps existing numbers, and inserting
    /// shifts them.
    /// </summary>
    Cutter,
    Save,
    LapLink,
    VCADD,
    IF,
    MatDB,
    BW,
  }
}
