/*
 * Holds X, Y, a View rectangle and PPI as public fields; View starts as an empty rectangle.
 */
using System.Drawing;

namespace Torriro.CutEngine.UI
{
	public class Scale
	{
		#region Public Members

		public int X;
		public int Y;
		public RectangleF View;
		public float PPI;

		public Scale()
		{
			this.View = new RectangleF();
		}

		#endregion
	}
}
