namespace Torriro.Common.Core
{
  /// <summary>
  /// Enumeration lists the available actions that the packager component performs.  Bind up a ChangeQueue and a PackageLogAction to
  /// a Package instance.  Then perform all the actions that the packager does with the GUI.  Then, Save or Close the Package instance.
  /// It will package up everything for you into a text string, that will be the XML that you may or may not want to save somewhere.
  /// </summary>
  public enum PackagerLogAction
  {
    /// <summary>
    /// Record the user's intent in creating a package instance.
    /// </summary>
    CreatePackage,
    /// <summary>
    /// Record if the user chose to delete a package.
    /// </summary>
    DeletePackage,
    /// <summary>
    /// Record a save of his work (default ChangeQueue).
    /// </summary>
    SavePackage,
    /// <summary>
    /// Record that a package should have a new value in one of it's categories.
    /// </summary>
    SetField,
    /// <summary>
    /// Record that a file name that will get added to a package should have one or more arguments attached to it.
    /// </summary>
    SetFileProperty,
    /// <summary>
    /// Record that a new folder should be drawn in the Package Designer.
    /// </summary>
    AddFolder,
    /// <summary>
    /// Record that a folder should be removed from the Package Designer's display.  Folder contents shown are not affected.
    /// </summary>
    RemoveFolder,
    /// <summary>
    /// Record that the Package Designer is to sort all folders according to the SortMode in the Config File.
    /// </summary>
    SortFolders,
    /// <summary>
    /// Record that the Package Designer's list of files is to be sorted according to the SortMode in the Config File.
    /// </summary>
    SortItems,
    /// <summary>
    /// Record that a file should be added (by constructing a "cccevent A" command for the cutter to execute).
    /// </summary>
    AddItem,
    /// <summary>
    /// Record that a file should be removed (by constructing a "cccevent R" command for the cutter to execute).
    /// </summary>
    RemoveItem,
    /// <summary>
    /// Record the user's request to publish the package to a destination.  Event may be canceled, no publish may be done (interplay with Viewer).	
    /// </summary>
    PublishPackage,
    /// <summary>
    /// Record a user's intent to delete a package from the publish destination.
    /// </summary>
    UnpublishPackage,
    /// <summary>
    /// Record a user's intent to rebuild the Manifest for a catalog without including any package.
    /// </summary>
    RebuildManifest,
    /// <summary>
    /// Record that an error occurred, such that the user could not save the package.  This could be a permissions thing, etc.
    /// </summary>
    SavePackageError,
    /// <summary>
    /// Record an error at time of Publish, regarding copying the files or deleting old or conflicting files.
    /// </summary>
    PublishPackageError,
    /// <summary>
    /// Record an error that occurred when an attempt to rebuild the manifest was made.
    /// </summary>
    RebuildManifestError,
  }
}
