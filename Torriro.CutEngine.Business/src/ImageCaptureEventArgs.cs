/*
 * Passes a captured image through an event. The bitmap starts as null and has a public setter, so
 * the object can be created empty and filled afterwards, and anyone reading it must allow for
 * null.
 */
using System;
using System.Drawing;

namespace Torriro.CutEngine.Business
{
    /// *************************************************************************************
    /// <summary>
    /// Defines an Image capture event argument.
    /// </summary>
    /// *************************************************************************************
    public class ImageCaptureEventArgs : EventArgs
    {

        #region Fields
        /// <summary>
        /// The argument holds only a reference to the bitmap; nothing here copies or disposes it.
        /// </summary>
        private Bitmap bitmap;
        #endregion Fields
        #region Property Accessors

        /// *************************************************************************************
        /// <summary>
        /// Gets or sets the bitmap.
        /// </summary>
        /// *************************************************************************************
        public Bitmap Bitmap
        {
            get { return bitmap; }
            set { bitmap = value; }
        }

        #endregion Property Accessors

        #region Constructor

        /// *************************************************************************************
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageCaptureEventArgs"/> class.
        /// </summary>
        /// *************************************************************************************
        public ImageCaptureEventArgs()
            : base()
        {
            bitmap = null;
        }

        #endregion Constructor
    }
}
