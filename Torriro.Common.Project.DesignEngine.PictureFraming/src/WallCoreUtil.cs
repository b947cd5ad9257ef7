/*
 * Deserializes project JSON into a WallCoreProject using Newtonsoft.Json's default settings.
 */
using Newtonsoft.Json;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class WallCoreUtil
	{
		public static WallCoreProject LoadJson(string json)
		{
			return JsonConvert.DeserializeObject<WallCoreProject>(json);
		}
	}
}
