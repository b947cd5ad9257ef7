// Tests of Torriro.Designer.Admin, the designer's admin pages in Torriro.exe's admin window: each
// saves a changed value to the stored designer settings, and the page opened again reads it back;
// the defaults page saves the image size limit to the store's settings.
using System.Windows.Forms;
using Torriro.Common.Admin;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Designer.Admin;
using Torriro.Designer.Business;
using Xunit;

namespace Torriro.Tests
{
	public class DesignerAdminTests : ProgramTest
	{
		/// <summary>
		/// Opens page T in the admin window and finds the named control. It flips a check box,
		/// ignoring text, or sets the text of any other control, then saves.
		/// </summary>
		private static void Change<T>(frmAdmin admin, string name, string text) where T : BaseAdmin
		{
			Control control = Find(Open<T>(admin), name);
			if (control is CheckBox)
				((CheckBox)control).Checked = !((CheckBox)control).Checked;
			else
				control.Text = text;
			Save(admin);
		}

		private static object Value<T>(frmAdmin admin, string name) where T : BaseAdmin
		{
			Control control = Find(Open<T>(admin), name);
			// Opens the page again and returns a check box's state as a boxed bool, or else the
			// control's text. The asserts compare against a bool or a string.
			return control is CheckBox ? (object)((CheckBox)control).Checked : control.Text;
		}

		[Fact]
		public void EachDesignerPageSavesAChangedValueAndReadsItBack()
		{
			Run<frmAdmin>(new[] { "/Admin" }, admin =>
			{
				// The stored values are recorded first, because each check box is expected to read
				// back as their negation.
				bool sizeFirst = DesignerGlobals.Defaults.OpeningSizeFirst;
				bool previousCuts = DesignerGlobals.Defaults.ShowPreviousCuts;
				bool cropMarks = DesignerGlobals.Defaults.PrintCropMarks;
				Change<SettingsDefaults>(admin, "cbOpeningSizeFirst", null);
				Change<ucEditorDefaults>(admin, "txtDefaultLMText", "ROSE");
				Change<ucCuttingDefaults>(admin, "cbShowPreviousCuts", null);
				Change<ucDaVinciDefaults>(admin, "cbPrintCropMarks", null);

				// Defaults is cleared so that the next use builds them again. The reads then show
				// what was saved, not the object the pages changed.
				DesignerGlobals.Defaults = null;
				Assert.Equal(!sizeFirst, Value<SettingsDefaults>(admin, "cbOpeningSizeFirst"));
				Assert.Equal("ROSE", Value<ucEditorDefaults>(admin, "txtDefaultLMText"));
				Assert.Equal(!previousCuts, Value<ucCuttingDefaults>(admin, "cbShowPreviousCuts"));
				Assert.Equal(!cropMarks, Value<ucDaVinciDefaults>(admin, "cbPrintCropMarks"));
			});
		}

		[Fact]
		public void TheDefaultsPageSavesTheImageSizeLimitToTheStore()
		{
			Run<frmAdmin>(new[] { "/Admin" }, admin =>
			{
				// The size limit is switched off and the maximum set to 2048 on the defaults page
				// before saving.
				SettingsDefaults page = Open<SettingsDefaults>(admin);
				((WizUpDown2)Find(page, "edMaxImageDimension")).Value = 2048;
				((CheckBox)Find(page, "cbLimitImageSize")).Checked = false;
				Save(admin);

				// The store settings are loaded again, so the asserts check what was saved.
				CommonGlobals.Store.LoadSettings();
				Assert.False(CommonGlobals.Store.Settings.StoreSetup.LimitImageSize);
				Assert.Equal(2048, CommonGlobals.Store.Settings.StoreSetup.MaxImageDimension);
			});
		}
	}

	/// <summary>
	/// The DaVinci page keeps the stored print resolution.
	/// </summary>
	public class DesignerAdminDaVinciTests : ProgramTest
	{
		[Fact]
		public void TheDaVinciPageKeepsTheStoredResolutionWhenAnotherValueIsSaved()
		{
			Run<frmAdmin>(new[] { "/Admin" }, admin =>
			{
				// 300 dpi is stored before the page opens. Only the crop-marks box is then changed
				// and saved.
				DesignerGlobals.Defaults.PrintingDPI = 300;
				DesignerGlobals.Defaults.SaveDesignerSettings();
				var page = Open<ucDaVinciDefaults>(admin);
				var cropMarks = (System.Windows.Forms.CheckBox)Find(page, "cbPrintCropMarks");
				cropMarks.Checked = !cropMarks.Checked;
				Save(admin);

				DesignerGlobals.Defaults = null;
				Assert.Equal(300, DesignerGlobals.Defaults.PrintingDPI);
			});
		}
	}
}
