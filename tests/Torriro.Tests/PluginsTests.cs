// Tests of the plug-in SDK (Torriro.Plugins): the midpoint of a clockwise arc.
using System.Drawing;
using Torriro.Plugins.Templates;
using Xunit;

namespace Torriro.Tests
{
	public class PluginsTemplateArcTests
	{
		[Fact]
		public void TheMidPointOfAClockwiseArcLiesOnItsSweptSide()
		{
			PointF mid = TemplatePluginBase.CalcCircularArcMidPoint(new PointF(1, 0), new PointF(0, 1), PointF.Empty, true);
			Assert.Equal(-0.7071, mid.X, 3);
			Assert.Equal(-0.7071, mid.Y, 3);
		}
	}
}
