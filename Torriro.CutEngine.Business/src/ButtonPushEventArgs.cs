/*
 * Carries one pushed-button value from whatever raises a button-push event to its handlers,
 * following the standard EventArgs pattern. The value is fixed when the object is built and is
 * exposed read-only, so a handler cannot change what other handlers of the same event see.
 */
using System;

namespace Torriro.CutEngine.Business
{
    /// *************************************************************************************
    /// <summary>
    /// Defines a button push event argument.
    /// </summary>
    /// *************************************************************************************
    public class ButtonPushEventArgs : EventArgs
    {

        #region Fields
        /// <summary>
        /// Set only by the constructor and has no setter, so it stays the same for the life of the
        /// argument.
        /// </summary>
        private Torriro.Common.Project.DesignEngine.PictureFraming.ButtonType button;
        #endregion Fields
        #region Property Accessors

        /// *************************************************************************************
        /// <summary>
        /// Gets the button.
        /// </summary>
        /// *************************************************************************************
        public Torriro.Common.Project.DesignEngine.PictureFraming.ButtonType Button
        {
            get { return button; }
        }

        #endregion Property Accessors

        #region Constructor

        /// *************************************************************************************
        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonPushEventArgs"/> class.
        /// </summary>
        /// <param name="button">The button.</param>
        /// *************************************************************************************
        public ButtonPushEventArgs(Torriro.Common.Project.DesignEngine.PictureFraming.ButtonType button)
            : base()
        {
            this.button = button;
        }

        #endregion Constructor
    }
}
