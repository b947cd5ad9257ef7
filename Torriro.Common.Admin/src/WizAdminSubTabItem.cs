/*
 * Holds one tab's data for WizAdminSubTabs: a caption resource id, a layout rectangle, a free-form
 * tag and an image, with the caption text looked up on every read.
 */
#region Using directives

using System.Drawing;
using Torriro.Common.Core;

#endregion

namespace Torriro.Common.Admin
{
    /// <summary>
    /// Represents a single tab item. It can be inherited from to create a subclass
    /// that holds additional information.
    /// </summary>
    public class WizAdminSubTabItem
    {
        private int resourceID;
        private RectangleF bounds;
        private string tag;
        private Image icon;

        public int ResourceID
        {
            get { return resourceID; }
            set { resourceID = value; }
        }

        public string Name
        {
            // Resolved through Localization from resourceID on each read, so changing ResourceID
            // changes the caption text, though the owner does not recompute its bounds.
            get { return Localization.GetLocaleString(resourceID); }
        }

        /// <summary>
        /// Written by the owning control's layout pass and read back both for painting and for
        /// mouse hit-testing.
        /// </summary>
        public RectangleF Bounds
        {
            get { return bounds; }
            set { bounds = value; }
        }

        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public Image Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        public WizAdminSubTabItem(int resourceID, string tag, Image icon)
        {
            this.resourceID = resourceID;
            this.tag = tag;
            this.icon = icon;
        }
    }
}
