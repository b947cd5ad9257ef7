/*
 * Declares a three-member public enum: Edit comes first, so it is 0 and the default, and Visualize
 * is 2.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Admin;
using Torriro.Common.UI;
using Torriro.Common.BusinessUI;
using Torriro.Common.Products;

namespace Torriro.Designer.Editor
{
    public enum EditorView
    {
        Edit,
        Capture,
        Visualize
    }
}
