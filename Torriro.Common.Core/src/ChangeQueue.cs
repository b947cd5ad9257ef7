// The edits a Package holds until Save writes them into its zip, and the callback Save reports
// each one to (command, package name, what changed).
using System.Collections.Generic;

namespace Torriro.Common.Core
{
    public delegate void WriteLog(ChangeQueueCommand command, string packageName, string detail);

    /// <summary>
    /// Being a Queue, items come out in the order they were added, so the edits replay in the
    /// sequence they were made.
    /// </summary>
    public class ChangeQueue : Queue<ChangeQueueItem>
    {
    }

    /// <summary>
    /// Each item carries its command, and the subclasses add what the command acts on, so a reader
    /// tells them apart by their runtime type.
    /// </summary>
    public class ChangeQueueItem
    {
        /// <summary>
        /// Only the constructor sets this, so an item's command never changes once it is queued.
        /// </summary>
        public ChangeQueueCommand Command { get; private set; }

        public ChangeQueueItem(ChangeQueueCommand command)
        {
            Command = command;
        }
    }

    public class ChangeQueueFolderItem : ChangeQueueItem
    {
        public string Name { get; private set; }

        public ChangeQueueFolderItem(ChangeQueueCommand command, string name) : base(command)
        {
            Name = name;
        }
    }

    public class ChangeQueueFileItem : ChangeQueueItem
    {
        public PackageFile File { get; private set; }

        public ChangeQueueFileItem(ChangeQueueCommand command, PackageFile file) : base(command)
        {
            File = file;
        }
    }

    public class ChangeQueueCategoryItem : ChangeQueueItem
    {
        public PackageCategory Category { get; private set; }

        public ChangeQueueCategoryItem(ChangeQueueCommand command, PackageCategory category) : base(command)
        {
            Category = category;
        }
    }

    public class ChangeQueuePropertyItem : ChangeQueueItem
    {
        public string PropName { get; private set; }
        public string PropValue { get; private set; }

        /// <summary>
        /// The command here is always SetValue, and the property's name and value are both kept as
        /// strings.
        /// </summary>
        public ChangeQueuePropertyItem(string propName, string propValue) : base(ChangeQueueCommand.SetValue)
        {
            PropName = propName;
            PropValue = propValue;
        }
    }

    public class ChangeQueueFilePropertyItem : ChangeQueueItem
    {
        public string FileName { get; private set; }
        public string PropName { get; private set; }
        public string PropValue { get; private set; }

        /// <summary>
        /// The command here is always SetFileValue; unlike ChangeQueueFileItem, the file is named
        /// by a string rather than held as a PackageFile, so the item can be made without one.
        /// </summary>
        public ChangeQueueFilePropertyItem(string fileName, string propName, string propValue) : base(ChangeQueueCommand.SetFileValue)
        {
            FileName = fileName;
            PropName = propName;
            PropValue = propValue;
        }
    }
}
