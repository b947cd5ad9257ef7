/*
 * Shape details converted from WallCoreElement.shape: name, id, size and the string d.
 */
namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class WallCoreShape
	{
		public string name { get; set; }
		public string id { get; set; }
		public float width { get; set; }
		public float height { get; set; }
		public string d { get; set; }
	}
}
