using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.Drawing;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;

namespace Torriro.Common.Project.RenderEngine
{
    /// <summary>
    /// Event arguments for the PictureDeleted event
    /// </summary>
    public class PictureDeletedEventArgs: EventArgs
    {
        IFVPicture picture;
        UndoType type;
        int index;

        /// <summary>
        /// Gets or sets the picture deleted
        /// </summary>
        public IFVPicture Picture
        {
            get { return picture; }
            set { picture = value; }
        }

        /// <summary>
        /// Gets or sets the type of undo to use when adding the action to the undo queue
        /// </summary>
        public UndoType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Gets or sets the position of the picture in the picture list.
        /// </summary>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="picture">Picture that was deleted</param>
        /// <param name="type">Undo type to add if the delete action is to be undone</param>
        /// <param name="index">The index of the picture in the picture list</param>
        public PictureDeletedEventArgs(IFVPicture picture, UndoType type, int index)
        {
            this.picture = picture;
            this.type = type;
            this.index = index;
        }
    }
    
    /// <summary>
    /// Event arguments for the RegionChanged event
    /// </summary>
    public class RegionChangedEventArgs: EventArgs
    {
        IFVRegion region;
        UndoType type;
        int index;

        /// <summary>
        /// Gets or sets the region deleted
        /// </summary>
        public IFVRegion Region
        {
            get { return region; }
            set { region = value; }
        }

        /// <summary>
        /// Gets or sets the type of undo to use when adding the action to the undo queue
        /// </summary>
        public UndoType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Gets or sets the position of the region in the region list.
        /// </summary>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="region">Region that was deleted</param>
        /// <param name="type">Undo type to add if the delete action is to be undone</param>
        /// <param name="index">The index of the picture in the picture list</param>
        public RegionChangedEventArgs(IFVRegion region, UndoType type, int index)
        {
            this.region = region;
            this.type = type;
            this.index = index;
        }
    }

    /// <summary>
    /// Event arguments for input events such as color and texture
    /// </summary>
    public class GetInputArgs : EventArgs
    {
        private string title;
        private string caption;
        private string message;
        private string defaultValue;
        private bool allowBlank;

        /// <summary>
        /// The title to use for the browse instance
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// The caption of the input dialog
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        /// <summary>
        /// The message of the input dialog
        /// </summary>
        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        /// <summary>
        /// Gets or sets the default value
        /// </summary>
        public string DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        /// <summary>
        /// Gets or sets whether to allow blank values
        /// </summary>
        public bool AllowBlank
        {
            get { return allowBlank; }
            set { allowBlank = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="title">Title of the input dialog</param>
        /// <param name="caption">Caption, or the description of the input to gather</param>
        /// <param name="message">The message or prompt to display in the input dialog</param>
        /// <param name="defaultValue">The default value to use if none has been previouslys set.</param>
        /// <param name="allowBlank">Whether to allow blank values</param>
        public GetInputArgs(string title, string caption, string message, string defaultValue, bool allowBlank)
        {
            this.title = title;
            this.caption = caption;
            this.message = message;
            this.defaultValue = defaultValue;
            this.allowBlank = allowBlank;
        }
    }
}
