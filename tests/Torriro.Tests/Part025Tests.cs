// Tests of part 025, the cut screens: the cutter configs window saving an edited tool depth, and the
// circle calibration shifting the rotations of the sizes left unlocked. Forms need a display: run
// under xvfb-run.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.CutEngine.Business;
using Torriro.Designer.Business;
using Torriro.Designer.CutPreview;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// The local database and the cutter's files in the test's own data folder, the stand-in
	/// device logging to a file there. The cut screens share the spooler with the part 020 tests.
	/// </summary>
	[Collection("Part020Cutter")]
	public abstract class Part025FormTest : Part024DataFolderTest, IDisposable
	{
		protected readonly string deviceLog;
		protected readonly string configFile;

		protected Part025FormTest()
		{
			configFile = Localization.GetWizPath() + @"\Configs\configs.dat";
			deviceLog = Path.Combine(folder, "device.log");
			Environment.SetEnvironmentVariable("TORRIRO_WINUSB_LOG", deviceLog);
			new ConvertConfig().Save();
		}

		public new void Dispose()
		{
			Environment.SetEnvironmentVariable("TORRIRO_WINUSB_LOG", null);
			base.Dispose();
		}

		protected static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		protected static void Call(object form, string name, params object[] args)
		{
			form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
		}
	}

	public class Part025ConfigsTests : Part025FormTest
	{
		[Fact]
		public void AToolDepthChangedInTheConfigsWindowIsSavedToTheConfigFile()
		{
			Assert.Equal("0", new IniFile(configFile).GetString("Default", "DB1Depth", string.Empty));

			DesignerGlobals.CurrentConfigTool = 6;
			using (var form = new frmConfigs())
			{
				form.Show();
				Field<WizUpDown2>(form, "edDepthSetting").Value = 12;
				Call(form, "btnOk_Click", form, EventArgs.Empty);
			}

			Assert.Equal("12", new IniFile(configFile).GetString("Default", "DB1Depth", string.Empty));
		}
	}

	public class Part025CircleCalTests : Part025FormTest
	{
		/// <summary>
		/// A fine increase moves every size that is not locked by the fine step; OK writes them to
		/// the tool's rotation file.
		/// </summary>
		[Fact]
		public void AFineIncreaseMovesTheUnlockedSizesAndOkWritesTheRotationFile()
		{
			var before = new RotationToolSet(ConfigType.Normal, ControllerGlobals.Spooler.HardwareFlavor).Clockwise;
			int step = DesignerGlobals.Defaults.RotationAdjFine;
			Assert.NotEqual(0, step);

			using (var form = new frmCircleCal(ConfigType.Normal, new ConvertConfig()))
			{
				form.Show();
				Field<WizCheckBox>(form, "cbLock2").Checked = true;
				Call(form, "btnRotation_MouseDown", Field<WizButton>(form, "btnIncRotFine"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
				Call(form, "btnOK_Click", form, EventArgs.Empty);
			}

			var after = new RotationToolSet(ConfigType.Normal, ControllerGlobals.Spooler.HardwareFlavor).Clockwise;
			Assert.Equal(before.Rot1 + step, after.Rot1);
			Assert.Equal(before.Rot2, after.Rot2);
			Assert.Equal(before.Rot20 + step, after.Rot20);
		}
	}
}
