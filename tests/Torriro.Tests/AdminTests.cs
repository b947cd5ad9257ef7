// Tests of the admin page framework: required fields block a save and are marked, and the locale
// page keeps the unit of measure in the store's settings.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common.Admin;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// RequiredFieldHandler is driven here with plain WinForms controls that are never put on a
	/// form, and with no database.
	/// </summary>
	public class AdminRequiredFieldTests
	{
		[Fact]
		public void AnEmptyRequiredFieldBlocksTheSaveAndIsMarkedUntilCleared()
		{
			var name = new TextBox();
			var vendor = new ComboBox();
			vendor.Items.AddRange(new object[] { "(none)", "Larson" });
			vendor.SelectedIndex = 0;
			var lblName = new Label { Text = "Name:", AutoSize = false, Width = 100, Left = 50, TextAlign = ContentAlignment.MiddleRight };
			var lblVendor = new Label { Text = "Vendor:" };
			var message = new Label { Visible = false };
			var handler = new RequiredFieldHandler { requiredFieldMsg = message };
			handler.requiredFields.Add(new RequiredFieldPair(name, lblName));
			// The vendor combo is registered with 1 as well. With index 0 selected it fails the
			// check and its label turns red; after index 1 is selected it passes.
			handler.requiredFields.Add(new RequiredFieldPair(vendor, lblVendor, 1));
			handler.MarkRequiredFields();
			// Marking puts an asterisk before the label's colon, so "Name:" becomes "Name*:".
			Assert.Equal("Name*:", lblName.Text);

			// CheckRequiredFields returns true when a field is missing, so true here means the
			// save is blocked.
			Assert.True(handler.CheckRequiredFields());
			Assert.True(message.Visible);
			Assert.True(lblName.Font.Bold);
			Assert.Equal(Color.Red, lblName.ForeColor);
			// The bold label grows from width 100 to 110 and moves from Left 50 to 40. Its right
			// edge stays at 150, so the right-aligned text does not move.
			Assert.Equal(110, lblName.Width);
			Assert.Equal(40, lblName.Left);
			Assert.Equal(Color.Red, lblVendor.ForeColor);

			// Clearing hides the message and puts back the width 100 and Left 50 the label had
			// before it was marked.
			handler.ClearRequiredFields();
			Assert.False(message.Visible);
			Assert.False(lblName.Font.Bold);
			Assert.Equal(100, lblName.Width);
			Assert.Equal(50, lblName.Left);

			name.Text = "Oak";
			vendor.SelectedIndex = 1;
			Assert.False(handler.CheckRequiredFields());
			// Once every field passes, the label colour returns to black.
			Assert.Equal(Color.Black, lblName.ForeColor);
		}
	}

	[Collection("LocalDatabase")]
	public class AdminSettingsLocaleTests : LocalDatabaseTest
	{
		[Fact]
		public void TheUnitOfMeasureChosenIsSavedToTheStoreAndReadBackAtStart()
		{
			// Initialize reads the store's settings from the local database, including the unit of
			// measure used at 242.
			new Startup().Initialize();
			try
			{
				var page = new SettingsLocale();
				page.Init();
				Assert.False(page.IsEditing);
				((RadioButton)page.Controls.Find("rbCenti", true)[0]).Checked = true;
				// The blank middle line is left out on save, so the list read back at 243 holds
				// only "ON" and "QC".
				page.Controls.Find("edStates", true)[0].Text = string.Join(System.Environment.NewLine, "ON", "", "QC");
				Assert.True(page.IsEditing);
				page.SaveChanges();

				// The globals are reset before the second start, so the asserts at 242 and 243
				// pass only if Initialize reloads the values from the database.
				CoreGlobals.CurrentUnitOfMeasure = Types.UnitOfMeasure.Inches.instance;
				CommonGlobals.Store.Settings.LocaleSetup.StateList.Clear();
				new Startup().Initialize();
				Assert.Same(Types.UnitOfMeasure.Centimeters.instance, CoreGlobals.CurrentUnitOfMeasure);
				Assert.Equal(new[] { "ON", "QC" }, CommonGlobals.Store.Settings.LocaleSetup.StateList.Cast<string>());

				var again = new SettingsLocale();
				again.Init();
				Assert.True(((RadioButton)again.Controls.Find("rbCenti", true)[0]).Checked);
			}
			finally
			{
				// The store object outlives this test's database: a later start on an empty
				// database keeps its settings.
				CommonGlobals.Store.Settings.LocaleSetup.UnitOfMeasure = Types.UnitOfMeasure.Inches.guid;
				CoreGlobals.CurrentUnitOfMeasure = Types.UnitOfMeasure.Inches.instance;
			}
		}
	}
}
