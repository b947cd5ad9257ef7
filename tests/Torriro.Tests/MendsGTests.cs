// Tests of the mends in parts 020 and 021: the cut engine's tool list.
using System.Linq;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.CutEngine.Business;
using Xunit;

namespace Torriro.Tests
{
	public class MendsGToolTests : CutterTest
	{
		/// <summary>
		/// Two ninety circuits in a row on one layer park the head for the ninety tool once and
		/// add no blade head after it.
		/// </summary>
		[Fact]
		public void TwoNinetyCircuitsInARowNeedOnlyTheNinetyHead()
		{
			var convert = new WMP2Convert(Torriro.Common.Core.WizHardwareFlavor.Z2DualHead, BimType.BIM9000);
			Convert(convert, out int corners);
			var circuits = new Circuits();
			PathStringUtil.Parse(Design, circuits, 0, false);
			foreach (Circuit circuit in circuits)
				circuit.Tool = new CMCBevelTool(BevelToolType.Ninety);

			Assert.Equal(2, circuits.Count);
			Assert.Equal(new[] { "Ninety" }, convert.GetToolsNeeded(circuits, 0).Select(tool => tool.Item1.ToString()));
		}
	}
}
