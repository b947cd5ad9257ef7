namespace Torriro.Common.Core
{

  /// <summary>
  /// Torriro Package Designer's supported item types which will be listed in the loaded package's configuration file.
  /// </summary>
  public enum PackageItemType
  {
    /// <summary>
    /// A file (including all extensions THREE file types)
    /// </summary>
    File,
    /// <summary>
    /// A folder.  If its name exists as a Designation Category's value, an icon representing the design will appear in the display.
    /// </summary>
    Folder,
    /// <summary>
    /// A property.  These are the primary use for Types of package.  Because every property has a guid, it can be associated into the Torriro cut stream.
    /// </summary>
    Property,
    /// <summary>
    /// A category.  Categories only exist as a means to group designations and inter-package relationships together.  They are the object of interest
    /// when the Designation panel is selected as well.  They are expected to exist as property items somewhere in a package's config file.
    /// </summary>
    Category
  }

  /// <summary>
  /// Denotes how much information about packages should be loaded into a Package instance when loaded by way of a PackageLoader instance.
  /// This is used to keep memory usage under control on the client UI, since some catalogs may contain LARGE numbers of packages.
  /// </summary>
  public enum PackageLoadType
  {
    /// <summary>
    /// Only enough information to make for a successful catalog refresh.
    /// </summary>
    Minimal,
    /// <summary>
    /// Properties, Folders, and Categories are loaded with the same enumeration capabilities as a Full package.  File system folders and files are not parsed.
    /// </summary>
    Partial,
    /// <summary>
    /// Complete package with unlimited access to all files, folders, properties, and categories of the designer.
    /// </summary>
    Full,
    None,
    HeaderOnly,
    Details,
    Check,
    Idx,
    Ads,
    Slice,
    BoardAndStoryboards,
  }
}
