/*
 * Makes the internal bitmap properties public as static properties, so code outside this assembly
 * can reach the designer's images. Each getter forwards to the property of the same name in
 * Properties.Resources, so it returns whatever that lookup returns, null included.
 */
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
		public static Bitmap ConfigsSpur_small { get { return Properties.Resources.ConfigsSpur_small; } }
		public static Bitmap locked { get { return Properties.Resources.locked; } }
		public static Bitmap toolDebossIcon { get { return Properties.Resources.toolDebossIcon; } }
		public static Bitmap toolDebossMedIcon { get { return Properties.Resources.toolDebossMedIcon; } }
		public static Bitmap toolDebossThinIcon { get { return Properties.Resources.toolDebossThinIcon; } }
		public static Bitmap toolVinylIcon { get { return Properties.Resources.toolVinylIcon; } }
		public static Bitmap unlocked { get { return Properties.Resources.unlocked; } }
	}
}
