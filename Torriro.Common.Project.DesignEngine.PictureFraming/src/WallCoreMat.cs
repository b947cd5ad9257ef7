/*
 * A mat entry with a title and a SKU, listed in WallCoreProject.mats.
 */
namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class WallCoreMat
	{
		public string title { get; set; }
		public string sku { get; set; }
	}
}
