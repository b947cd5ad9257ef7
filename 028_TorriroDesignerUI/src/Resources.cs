using System.Drawing;
using System.Resources;

namespace Torriro.Designer.UI
{
	/// <summary>
	/// Exposes the project's resource bitmaps through static properties.
	/// </summary>
	public class Resources
	{
		public static Bitmap BUTTON_Glyph_Down { get { return Properties.Resources.BUTTON_Glyph_Down; } }
	}
}
