/*
 * Root of the JSON read by WallCoreUtil.LoadJson: title, description, size in inches, element and
 * mat lists, and a version string.
 */
using System.Collections.Generic;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class WallCoreProject
	{
		public string title { get; set; }
		public string description { get; set; }
		public float widthInches { get; set; }
		public float heightInches { get; set; }
		public List<WallCoreElement> elements { get; set; }
		public List<WallCoreMat> mats { get; set; }
		public string version { get; set; }
	}
}
