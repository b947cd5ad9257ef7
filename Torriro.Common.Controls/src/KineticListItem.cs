using System.Drawing;
using System;

namespace Torriro.Common.Controls
{
    /// <summary>
    /// Default list item class for use with KineticListControl
    /// </summary>
    public class KineticListItem : IKineticListItem, IDisposable
    {
        private KineticListControl parent = null;
        private Rectangle bounds = new Rectangle(0, 0, 0, 0);
        private string text;
        private object itemValue;
        private bool selected = false;
        /// <summary>
        /// New items start disabled, and AddToItemSelection ignores disabled items, so taps do
        /// nothing until Enabled is set true.
        /// </summary>
        private bool enabled = false;

        /// <summary>
        /// Creates a KineticListItem instance
        /// </summary>
        public KineticListItem(KineticListControl parent, string text, object value)
        {
            this.parent = parent;
            this.text = text;
            this.itemValue = value;
        }

        #region IDisposable

        /// <summary>
        /// Disposes; clear parent reference
        /// </summary>
        public virtual void Dispose()
        {
            // Dropping the parent makes Index return -1 afterwards, the same as for an item that
            // was never attached.
            parent = null;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets whether the item is selected
        /// </summary>
        public bool Selected { get { return selected; } set { selected = value; } }

        /// <summary>
        /// Gets or sets whether the item is visible and responds to input
        /// </summary>
        public bool Enabled { get { return enabled; } set {enabled = value; } } 
        /// <summary>
        /// Gets or sets the text
        /// </summary>
        public string Text { get { return text; } set { text = value; } }

        /// <summary>
        /// Gets or sets the value associated with this item
        /// </summary>
        public object Value { get { return itemValue; } set { itemValue = value; } }

        /// <summary>
        /// Gets or sets the parent
        /// </summary>
        public KineticListControl Parent { get { return parent; } set { parent = value; } }

        /// <summary>
        /// Gets or sets the bounds
        /// </summary>
        public Rectangle Bounds { get { return bounds; } set { bounds = value; } }
        /// <summary>
        /// Position in the parent list, found by a linear search each time it is read, or -1 with
        /// no parent.
        /// </summary>
        public int Index
        {
            get {
                int myIndex = -1;
                if (parent != null)
                    myIndex = parent.IndexOf(this);
                return myIndex;
            }
        }
        #endregion
    }

}
