/*
 * Holds seven settable values, SX, SY, EX, EY, Tool, Type and Exterior; the constructor takes
 * tool, type and exterior first, then the four floats.
 */
using System;

namespace Torriro.CutEngine.UI
{
	public class NestConfigHint
	{
		public float SX { get; set; }
		public float SY { get; set; }
		public float EX { get; set; }
		public float EY { get; set; }
		public string Tool { get; set; }
		public int Type { get; set; }
		public bool Exterior { get; set; }

		public NestConfigHint(string tool, int type, bool exterior, float sx, float sy, float ex, float ey)
		{
			SX = sx;
			SY = sy;
			EX = ex;
			EY = ey;
			Tool = tool;
			Type = type;
			Exterior = exterior;
		}
	}
}
