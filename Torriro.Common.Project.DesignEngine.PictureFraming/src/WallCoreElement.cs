/*
 * One element of a project loaded with Newtonsoft.Json. shape stays a raw JToken, which is read as
 * a template number or converted to WallCoreShape on demand.
 */
using Newtonsoft.Json.Linq;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
	public class WallCoreElement
	{
		public string id { get; set; }
		public bool editable { get; set; }
		public string component { get; set; }
		public JToken shape { get; set; }
		public int depth { get; set; }
		public string parent { get; set; }
		public float x { get; set; }
		public float y { get; set; }
		public float width { get; set; }
		public float height { get; set; }
		public string tool { get; set; }

		public int TemplateID
		{
			get
			{
				if (shape == null) { return 101; }

				// A string token yields its own text, while an object yields JSON text that
				// matches neither name and so gives 998.
				var shapeType = shape.ToString().ToLower();
				if (shapeType == "rect") { return 101; }
				if (shapeType == "oval") { return 102; }
				return 998;
			}
		}

		public WallCoreShape FullShape
		{
			get
			{
				if (shape == null) { return null; }
				return shape.ToObject<WallCoreShape>();
			}
		}
	}
}
