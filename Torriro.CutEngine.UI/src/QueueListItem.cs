using System;
using System.Drawing;
using System.Windows.Forms;

using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Controls;

namespace Torriro.CutEngine.UI
{
    /// <summary>
    /// Provides information on a queued item.
    /// </summary>
    public class QueueListItem : IKineticListItem, IDisposable
    {
        KineticListControl parent;
        Rectangle bounds;
        string text;
        object itemValue;
        bool selected;
        /// <summary>
        /// New items start enabled, unselected and not queued.
        /// </summary>
        bool enabled = true;
        bool queued;
        float percentComplete;

        /// <summary>
        /// Gets or sets the parent for this item.
        /// </summary>
        /// <value>The parent.</value>
        public KineticListControl Parent {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// Gets or sets the bounds of the item.
        /// </summary>
        /// <value>The bounds.</value>
        public Rectangle Bounds {
            get { return bounds; }
            set { bounds = value; }
        }

        /// <summary>
        /// Gets or sets the text to be displayed.
        /// </summary>
        /// <value>The text to be displayed.</value>
        public string Text {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Gets or sets arbitrary information (will be object type).
        /// </summary>
        /// <value>The value.</value>
        public object Value {
            get { return itemValue; }
            set { itemValue = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the item is in a selected state.
        /// </summary>
        /// <value><c>true</c> if selected; otherwise, <c>false</c>.</value>
        public bool Selected {
            get { return selected; }
            set { selected = value; }
        }

        /// <summary>
        /// Gets/sets if an item is enabled or not.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        public bool Enabled {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// Gets or sets if an item is queued
        /// </summary>
        public bool Queued
        {
            get { return queued; }
            set { queued = value; }
        }

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="parent">Parent who owns this item.</param>
        /// <param name="text">The text to be displayed on the UI.</param>
        /// <param name="value">The value.</param>
        public QueueListItem(KineticListControl parent, string text, object value) {
            // The parent given here is what Index searches, so it should be the list that holds
            // the item.
            this.parent = parent;
            this.text = text;
            this.itemValue = value;
        }

        /// <summary>
        /// Releases the reference to the parent.
        /// </summary>
        public virtual void Dispose() {
            // Dispose only drops the parent reference. The item can still be drawn, but Index then
            // gives -1.
            this.parent = null;
        }

        /// <summary>
        /// Gets the index of this item within the queue.
        /// </summary>
        /// <value>The index.</value>
        public int Index {
            // This gives -1 when the item has no parent, for example after Dispose. Otherwise it
            // is the parent's IndexOf result.
            get {
                int idx = -1;
                if (parent != null)
                    idx = parent.IndexOf(this);
                return idx;
            }
        }

        /// <summary>
        /// Gets the CheckMarkImage property for an asset
        /// </summary>
        public Image CheckMarkImage
        {
            get
            {
                // Value must hold an AssetRec. With anything else, asset is null and reading Image
                // throws NullReferenceException.
                AssetRec asset = this.Value as AssetRec;
                Image src = asset.Image;
                return src;
            }
        }

        /// <summary>
        /// Gets the completion percentage of the item.
        /// </summary>
        public float PercentComplete
        {
            // This is read-only here. RenderQueueItem reads it as a fraction, where 1 means
            // complete.
            get { return percentComplete; }
        }

        internal void UpdateItemInfo() {
        }
    }
}
