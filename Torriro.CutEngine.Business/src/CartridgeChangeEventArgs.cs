/*
 * Describes a tool cartridge change for event handlers: which tool, its number, and whether
 * V-grooves and hinges apply. Unlike the button-push argument, every property has a setter.
 * Because the object is shared by reference, a handler can rewrite these values, and later
 * handlers or the raiser then see the changed values.
 */
namespace Torriro.CutEngine.Business
{
    using System;

    using Torriro.Common.Project.DesignEngine;

    /// <summary>
    /// Derives from EventArgs so it fits the standard EventHandler&lt;T&gt; signature.
    /// </summary>
    public class CartridgeChangeEventArgs : EventArgs
    {

        #region Fields
        private Torriro.Common.Project.DesignEngine.ToolType tool;
        private int toolNumber;
        private bool hinges;
        private bool vGrooves;
        #endregion Fields
        #region Property Accessors

        /// *************************************************************************************
        /// <summary>
        /// Gets or sets the Tool.
        /// </summary>
        /// *************************************************************************************
        public Torriro.Common.Project.DesignEngine.ToolType Tool
        {
            get { return this.tool; }
            set { this.tool = value; }
        }

        /// *************************************************************************************
        /// <summary>
        /// Gets or sets the ToolNumber.
        /// </summary>
        /// *************************************************************************************
        public int ToolNumber
        {
            get { return this.toolNumber; }
            set { this.toolNumber = value; }
        }

        /// *************************************************************************************
        /// <summary>
        /// Gets or sets a value indicating whether Hinges is on or off.
        /// </summary>
        /// *************************************************************************************
        public bool Hinges
        {
            get { return this.hinges; }
            set { this.hinges = value; }
        }
        
        public bool VGrooves
        {
            get { return this.vGrooves; }
            set { this.vGrooves = value; }
        }        
        #endregion Property Accessors
        #region Constructor

        /// *************************************************************************************
        /// <summary>
        /// Initializes a new instance of the <see cref="CartridgeChangeEventArgs"/> class.
        /// </summary>
        /// *************************************************************************************
        public CartridgeChangeEventArgs(ToolType tool, int toolNumber, bool vGrooves, bool hinges)
            : base()
        {
            // The constructor takes vGrooves before hinges, the reverse of the field and property
            // order, so a positional caller must pass the V-groove flag third and the hinge flag
            // fourth.
            this.tool = tool;
            // Stored as given; the tool number is not range-checked.
            this.toolNumber = toolNumber;
            this.vGrooves = vGrooves;
            this.hinges = hinges;
        }

        #endregion Constructor
    }
}
