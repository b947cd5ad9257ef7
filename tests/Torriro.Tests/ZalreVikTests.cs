// Tests of ZalreVik, the setup launcher: its window showing the installed program (read from
// the uninstall key) or none, its Advanced and Drivers panels, and the version rules it installs by.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ZalreVik;

namespace Torriro.Tests
{
	public class ZalreVikTests : IDisposable
	{
		private const string uninstallKeyPath = "SOFTWARE\\\\WOW6432Node\\\\Microsoft\\\\Windows\\\\CurrentVersion\\\\Uninstall\\\\{0177080D-AC55-4572-A4D1-8D17464405E0}";
		private readonly MachineStateLock machineLock = new MachineStateLock("ZalreVik-uninstall-key");
		private readonly string enterpriseDir = Path.Combine(Path.GetTempPath(), "zalrevik-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
		private Form1 form;

		/// <summary>
		/// Cleanup runs in this order and releases the lock last, so no other run takes the key
		/// while this one is still removing it.
		/// </summary>
		public void Dispose()
		{
			form?.Dispose();
			Registry.LocalMachine.DeleteSubKeyTree(uninstallKeyPath, false);
			if (Directory.Exists(enterpriseDir))
				Directory.Delete(enterpriseDir, true);
			machineLock.Dispose();
		}

		/// <summary>
		/// Searches nested controls as well; if the name is not found, indexing the empty array
		/// throws, which fails the test.
		/// </summary>
		private Control Find(string name)
		{
			return form.Controls.Find(name, true)[0];
		}

		private void ShowForm()
		{
			form = new Form1();
			form.Show();
			Application.DoEvents();
		}

		/// <summary>
		/// Index 0 among the form's direct children is the front of the z-order; the panel must be
		/// a direct child, or GetChildIndex throws.
		/// </summary>
		private bool InFront(string panel)
		{
			return form.Controls.GetChildIndex(Find(panel)) == 0;
		}

		[Fact]
		public void ShowsNoInstalledProgramAndSwitchesTheAdvancedAndDriversPanels()
		{
			Registry.LocalMachine.DeleteSubKeyTree(uninstallKeyPath, false);
			ShowForm();

			Assert.Equal("[3]", Find("lblPath").Text);
			Assert.Equal("", Find("lblFSVersion").Text);
			Assert.True(Find("btnInstallClient").Enabled);
			Assert.True(InFront("pnlStart"));

			// OnClick is protected, so reflection clicks btnAdvanced whatever control type it is;
			// PerformClick is used only on the Buttons.
			MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
			onClick.Invoke(Find("btnAdvanced"), new object[] { EventArgs.Empty });
			Assert.True(InFront("pnlAdmin"));
			((Button)Find("btnAdminDriver")).PerformClick();
			Assert.True(InFront("pnlDrivers"));
			((Button)Find("btnDriversBack")).PerformClick();
			// Going back puts pnlDrivers last in the z-order, behind every other child.
			Assert.Equal(form.Controls.Count - 1, form.Controls.GetChildIndex(Find("pnlDrivers")));
			onClick.Invoke(Find("btnAdvanced"), new object[] { EventArgs.Empty });
			Assert.True(InFront("pnlAdmin"));
			onClick.Invoke(Find("btnAdvanced"), new object[] { EventArgs.Empty });
			Assert.True(InFront("pnlStart"));
		}

		[Fact]
		public void ShowsTheInstalledProgramFromItsUninstallKey()
		{
			string exePath = Path.Combine(enterpriseDir, "Frameshop", "Frameshop.exe");
			Directory.CreateDirectory(Path.GetDirectoryName(exePath));
			// Any file with a version resource will do; the xUnit assembly is already on disk.
			File.Copy(typeof(FactAttribute).Assembly.Location, exePath);
			Registry.LocalMachine.CreateSubKey(uninstallKeyPath).SetValue("DisplayIcon", exePath);
			ShowForm();

			Assert.Equal(enterpriseDir, Find("lblPath").Text);
			Assert.Equal("2.9.0.3", Find("lblFSVersion").Text);
		}
	}

	public class ZalreVikVersionRuleTests
	{
		private static object Call(string method, params object[] args)
		{
			// Invoke wraps any exception from the target in a TargetInvocationException.
			return typeof(Form1).Assembly.GetType("ZalreVik.InstallerUtil").GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).Invoke(null, args);
		}

		private static bool Higher(string installer, string installed)
		{
			return (bool)Call("IsHigherVersion", new Version(installer), new Version(installed));
		}

		[Fact]
		public void InstallOnlyWhenTheInstallerIsHigherWithRevisionBeforeBuild()
		{
			Assert.True(Higher("5.0.0.0", "4.9.9.9"));
			Assert.False(Higher("4.9.9.9", "5.0.0.0"));
			Assert.True(Higher("4.2.0.0", "4.1.9.9"));
			Assert.False(Higher("4.1.9.9", "4.2.0.0"));
			// Revision is compared before build, so revision 2 beats 1 even though build 0 is
			// below 9.
			Assert.True(Higher("4.1.0.2", "4.1.9.1"));
			Assert.False(Higher("4.1.9.1", "4.1.0.2"));
			Assert.True(Higher("4.1.7.1", "4.1.5.1"));
			Assert.False(Higher("4.1.7.1", "4.1.0.1"));
			Assert.False(Higher("4.1.5.1", "4.1.5.1"));
		}

		[Fact]
		public void VersionsReadAndShowAsMajorMinorRevisionBuild()
		{
			// A three-part string puts its last number in the revision: "4.0.1234" gives build 0
			// and revision 1234.
			Assert.Equal(new Version(4, 0, 0, 1234), Call("Version", "4.0.1234"));
			Assert.Equal(new Version(4, 0, 4, 1234), Call("Version", "4.0.4.1234"));
			// Revision is shown before build, and a zero build is left out.
			Assert.Equal("4.0.1234.4", Call("VersionString", new Version(4, 0, 4, 1234)));
			Assert.Equal("4.0.1234", Call("VersionString", new Version(4, 0, 0, 1234)));
		}
	}
}
