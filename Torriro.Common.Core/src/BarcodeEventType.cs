
namespace Torriro.Common.Core
{
  /// <summary>
  /// Represents the recognized barcode types.  Used by BarcodeParser to return the recognized value for the
  /// parsed barcode.  If Unknown is set, no cutter operation will be called on.
  /// </summary>
  public enum BarcodeEventType
  {
    /// <summary>
    /// Unknown is 0, so an unset BarcodeEventType defaults to it.
    /// </summary>
    Unknown = 0,
    Ticket = 1,
    Order = 2,
    Employee = 3,
    Store = 4,
    Batch = 5,
  }
}
