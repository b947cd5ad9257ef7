/*
 * A frame entry with a title and a SKU.
 */
namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class WallCoreFrame
	{
		public string title { get; set; }
		public string sku { get; set; }
	}
}
