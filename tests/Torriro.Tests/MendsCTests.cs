// Tests of the mends in parts 013, 014 and 019: tree check states, negative mixed fractions, the
// exception log, removing a package folder and wrapping a long input box message. Controls need a
// display: run under xvfb-run.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Xunit;

namespace Torriro.Tests
{
	public class MendsCTests
	{
		private class NestedException : Exception { }

		[Fact]
		public void CheckingTheLastUncheckedChildChecksTheParent()
		{
			var tree = new WizTreeView { AllowCheckBoxes = true };
			TreeNode parent = tree.Nodes.Add("Mats");
			TreeNode first = parent.Nodes.Add("Ovals"), second = parent.Nodes.Add("Squares");
			tree.SetChecked(first, WizTreeView.CheckState.Checked);
			Assert.Equal(WizTreeView.CheckState.GreyChecked, tree.GetChecked(parent));
			tree.SetChecked(second, WizTreeView.CheckState.Checked);
			Assert.Equal(WizTreeView.CheckState.Checked, tree.GetChecked(parent));
		}

		[Fact]
		public void ANegativeMixedFractionIsReadAsNegative()
		{
			var upDown = new WizUpDown { Minimum = -10, Maximum = 10 };
			((UpDownBase)upDown).Text = "-1 3/4";
			Assert.Equal(-1.75, upDown.Value, 4);

			var upDown2 = new WizUpDown2();
			upDown2.ValueString = "-1 3/4";
			Assert.Equal(-1.75f, upDown2.Value, 4);
		}

		[Fact]
		public void AnExceptionOfANestedTypeIsLogged()
		{
			Exception ex = new NestedException();
			Assert.Equal(ex.ToString(), CoreGlobals.LogException(ex));
		}

		[Fact]
		public void RemovingAPackageFolderRemovesItsFiles()
		{
			string fileName = Path.Combine(Path.GetTempPath(), "mendsC-" + Guid.NewGuid() + ".wizpkg");
			try
			{
				var package = new Package { Name = "Sample", ID = Guid.NewGuid() };
				package.AddFolder("FOLDER_Files", "Files");
				package.AddFile("FILE_readme", "readme.txt", "Files", Package.PATH_Files, new byte[] { 1, 2 });
				package.RemoveFolder("FOLDER_Files", "Files");
				Assert.Equal(string.Empty, package.Save(fileName, null, (command, name, detail) => { }));

				var read = new Package();
				Assert.True(read.Load(fileName, PackageLoadType.Full, string.Empty, null, null, "wizsup"));
				Assert.Empty(read.GetFileNames(".TXT"));
			}
			finally
			{
				File.Delete(fileName);
			}
		}

		[Fact]
		public void ALongMessageWithoutSpacesIsWrappedWhole()
		{
			string path = "C:\\Torriro\\Mats\\" + string.Concat(Enumerable.Repeat("Portraits\\", 30));
			using (var box = new frmInputBox("Save", "Folder", "Save to " + path, false))
			{
				Label[] labels = box.Controls.Find("pnlMain", true)[0].Controls.OfType<Label>().ToArray();
				Assert.True(labels.Length > 2);
				Assert.Equal(("Save to " + path).Replace(" ", ""), string.Concat(labels.Select(l => l.Text.Replace(" ", ""))));
			}
		}
	}
}
