/*
 * Re-exposes images from the project's generated resources as static properties. Both properties
 * currently return the same FORM_WizLogo1 bitmap.
 */
using System.Resources;
using System.Windows.Forms;
using System.Drawing;

using Torriro.Common.Controls;
using Torriro.Common.UI;

namespace Torriro.Common.UI
{
	public class Resources
	{
    #region Public Properties

    public static Bitmap FORM_WizLogo1
    {
        get
        {
            return Properties.Resources.FORM_WizLogo1;
        }
    }

    public static Image Content_Licensed
    {
        get { return Properties.Resources.FORM_WizLogo1; }
    }
    #endregion
    }
}
