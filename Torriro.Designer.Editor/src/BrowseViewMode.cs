/*
 * Declares a public enum of two view modes with implicit values, so Thumbnails is 0 and the
 * default.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Properties;
using Torriro.Common.Admin;
using Torriro.Business.Cut;
using Torriro.Common.UI;
using Torriro.Common.UI.Theme;
using Torriro.Common.UI.Preferences;
using Torriro.Designer.Business.Project;
using Torriro.Designer.Business.Export;
using Torriro.Designer.UI.Library;
using Torriro.Designer.UI.Library.ThumbViewer;
using Torriro.Business.Project;
using Torriro.Common.BusinessUI;
using Torriro.Common.Products;

namespace Torriro.Designer.Editor
{
    public enum BrowseViewMode
    {
        Thumbnails,
        /// <summary>
        /// Details is 1 because neither member sets a number, so reordering the members would
        /// change the integer each name maps to.
        /// </summary>
        Details
    }
}
