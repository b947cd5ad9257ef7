using System;

namespace Torriro.Designer.Business
{
    /// <summary>
    /// Arguments of FileReplaceEventHandler.
    /// </summary>
    public class FileReplaceEventArgs : EventArgs
    {
    }
}
