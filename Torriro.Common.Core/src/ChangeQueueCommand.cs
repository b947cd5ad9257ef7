using System.IO;

namespace Torriro.Common.Core
{
  /// <summary>
  /// Represents intent to edit a package in the Package Designer.  
  /// </summary>
  public enum ChangeQueueCommand
  {
    /// <summary>
    /// Statement of a user's intent to add folder.  Which folder is inside of the change queue instance.  Expected to result in an "update" command in the created cutter script.
    /// </summary>
    AddFolder,
    /// <summary>
    /// Statement of a user's intent to remove a folder.  Will be expected to result in a "update" command in the created cutter script.
    /// </summary>
    RemoveFolder,
    /// <summary>
    /// A user wants to add a file physically to a package, expect to see a package copy be generated or Add file event.
    /// </summary>
    AddFile,
    /// <summary>
    /// A user wants to remove a file physically from a package, expect to see a package remove command send to the cutter.
    /// </summary>
    RemoveFile,
    /// <summary>
    /// Not yet a supported command, but represents a user's intent to create a new category (property category), which can be
    /// locked for change, etc.
    /// </summary>
    AddCategory,
    /// <summary>
    /// Not yet a supported command, but represents a user's intent to remove a category (property category, such as Corners) from his
    /// package.
    /// </summary>
    RemoveCategory,
    /// <summary>
    /// Expect to change any property in the Config File using this command.  Torriro Package designer's Log tab should be fully capable of
    /// reflecting the action of this command into Xml comments, if the caller's ChangeQueue instance supports it.
    /// </summary>
    SetValue,
    /// <summary>
    /// Not yet supported.  Is intended to do the exact same thing as SetValue, but for a specific file.
    /// </summary>
    SetFileValue,
    /// <summary>
    /// Command telling the designer to do folder sorts according to the SortMode specified in a user's config file.
    /// </summary>
    SortFolders,
    /// <summary>
    /// Command telling the designer to do item sorts according to the SortMode specified in a user's config file.
    /// </summary>
    SortItems,
  }
}
