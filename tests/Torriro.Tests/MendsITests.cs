// Tests of the mends in part 025: the cutter's diagnostic, calibration, targeting, tool change and configs forms.
using System;
using System.Windows.Forms;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.CutEngine.Business;
using Torriro.Designer.CutPreview;
using Xunit;

namespace Torriro.Tests
{
	public class MendsIToolChangeTests : CutPreviewFormTest
	{
		/// <summary>
		/// An emboss tool without a number opens as tool 1, the first emboss cartridge.
		/// </summary>
		[Fact]
		public void AnEmbossToolWithoutANumberOpensAsTheFirstCartridge()
		{
			using (var form = new frmToolChange(new FlexLayerSetup { BevelTool = ToolType.Emboss }))
			{
				form.Show();
				Assert.True(Field<CheckBox>(form, "cb45").Checked);
			}
		}
	}

	public class MendsIAdvancedOutsideTests : CutPreviewFormTest
	{
		/// <summary>
		/// Opened on a zone whose outside cut is off, picking a trim turns the outside cut on with
		/// the shared edge mode.
		/// </summary>
		[Fact]
		public void PickingATrimWithTheOutsideCutOffTurnsItOnWithTheSharedEdge()
		{
			var state = new ZoneState(ControllerGlobals.CMC.LeftZone) { OutsideMode = OutsideCutMode.Off };
			using (var form = new frmAdvancedOutside(state))
			{
				Field<ComboBox>(form, "cbTrim").SelectedIndex = 1;
				Assert.Equal((int)OutsideCutMode.SharedEdge, Field<ComboBox>(form, "cbMode").SelectedIndex);
			}
		}
	}
}
