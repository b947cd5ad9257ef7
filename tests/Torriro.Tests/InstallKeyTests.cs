// Tests of Torriro.InstallKey: its window lists the product and content licences found, and removes
// the selected ones, or all of them with the identity, once the confirmation box is answered Yes.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torriro.Common.Core;
using Torriro.InstallKey;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// The window's tests run alone: the confirmation box is answered from a timer that looks
	/// through the process's open forms, which tests on other threads would change meanwhile.
	/// </summary>
	[CollectionDefinition("InstallKeyWindow", DisableParallelization = true)]
	public class InstallKeyWindowCollection { }

	[Collection("InstallKeyWindow")]
	public class InstallKeyRemoveLicensesTests : IDisposable
	{
		private readonly LicenceRegistry registry = new LicenceRegistry();
		private frmRemoveLicenses form;

		public void Dispose()
		{
			form?.Dispose();
			registry.Dispose();
		}

		private ListView ShowForm()
		{
			form = new frmRemoveLicenses();
			form.Show();
			Application.DoEvents();
			return (ListView)form.Controls.Find("lvLicenses", true)[0];
		}

		private static string[] Names(ListView list)
		{
			return list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
		}

		/// <summary>
		/// Clicks a button and gives the confirmation box it opens the answer, from a timer that
		/// ticks inside the box's modal loop until the click returns.
		/// </summary>
		private void ClickAndAnswer(string button, DialogResult answer)
		{
			using (var timer = new Timer { Interval = 50 })
			{
				timer.Tick += (sender, e) =>
				{
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Modal);
					if (box != null) box.DialogResult = answer;
				};
				timer.Start();
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(form.Controls.Find(button, true)[0], new object[] { EventArgs.Empty });
			}
		}

		[Fact]
		public void ListsTheProductAndContentLicencesFound()
		{
			registry.WriteDemoEntry("101", WizProductCode.FSDesign, WizProductCode.Visualize);
			registry.WriteContentEntry((int)WizToolCode.Engraving);
			ListView list = ShowForm();

			Assert.Equal(new[] { "FSDesign", "Visualize", "Engraving" }, Names(list));
			Assert.Equal(new[] { LicenseType.Product, LicenseType.Product, LicenseType.Content },
				list.Items.Cast<ListViewItem>().Select(item => ((LicenseInfo)item.Tag).Type).ToArray());
		}

		[Fact]
		public void RemovesTheSelectedLicenceOnlyWhenConfirmed()
		{
			registry.WriteDemoEntry("101", WizProductCode.FSDesign, WizProductCode.Visualize);
			ListView list = ShowForm();
			list.Items[0].Selected = true;

			ClickAndAnswer("btnRemoveSelected", DialogResult.No);
			Assert.NotNull(TWizLicense.ReadProductLicenseDetails(WizProductCode.FSDesign));

			ClickAndAnswer("btnRemoveSelected", DialogResult.Yes);
			Assert.Null(TWizLicense.ReadProductLicenseDetails(WizProductCode.FSDesign));
			Assert.NotNull(TWizLicense.ReadProductLicenseDetails(WizProductCode.Visualize));
			Assert.Equal(new[] { "Visualize" }, Names(list));
		}

		[Fact]
		public void RemoveAllRemovesEveryLicenceAndTheIdentity()
		{
			registry.WriteDemoEntry("101", WizProductCode.FSDesign, WizProductCode.Visualize);
			registry.WriteContentEntry((int)WizToolCode.Engraving);
			registry.WriteIdentity(1234);
			ListView list = ShowForm();

			ClickAndAnswer("btnRemoveAll", DialogResult.Yes);
			Assert.Empty(list.Items);
			Assert.Empty(TWizLicense.ReadProductLicenses());
			Assert.Empty(TWizLicense.ReadContentLicenses());
			Assert.Equal(0u, TWizLicense.ReadLicenseIndentity().PCID);
		}

		[Fact]
		public void AProductIsKeptUnderItsLetterAndItsRowOfTwentySixFromOne()
		{
			Assert.Equal(new[] { "A1", "Z1", "A2" },
				new[] { 0, 25, 26 }.Select(code => TWizLicense.ConvertProductCode((WizProductCode)code)).ToArray());
		}
	}
}
