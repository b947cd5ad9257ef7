namespace Torriro.Common.Core
{
  using System.CodeDom.Compiler;

  /// <summary>
  /// Mode that the cutter currently is ending a batch script with. Will be either "WCADEND" or "CADEND".
  /// </summary>
  public enum BatchMode
  {
    /// <summary>
    /// Design is 0, so a default BatchMode is Design, not None.
    /// </summary>
    Design,
    CutArt,
    None,
  }
}
