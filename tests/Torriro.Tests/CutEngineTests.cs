// Tests of Torriro.CutEngine.Business, the cut engine: the four converters on one small design, the
// spooler cutting it on the WinUSB.Net stand-in device, the ECU firmware load, the board file and
// the cut log.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.CutEngine.Business;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// The cutter tests share the spooler, the device log setting and the data folder, which are
	/// process-wide, so they run alone.
	/// </summary>
	[CollectionDefinition("Cutter", DisableParallelization = true)]
	public class CutterCollection { }

	/// <summary>
	/// Points the data folder at a new empty folder (so the board runs on the code's defaults) and
	/// the stand-in device's log at a new file, for one test.
	/// </summary>
	[Collection("Cutter")]
	public abstract class CutterTest : IDisposable
	{
		protected readonly string folder = Path.Combine(Path.GetTempPath(), "cutengine-" + Guid.NewGuid());
		protected readonly string deviceLog;
		private readonly string runFolder = Environment.GetEnvironmentVariable(Localization.WizPathVariable);

		/// <summary>
		/// A 4 by 3 inch rectangle opening cut with the bevel blade, and a 2 inch pen line above it,
		/// as a sheet's path string (846.5 units an inch).
		/// </summary>
		protected const string Design = "F0:846.5,846.5;L:846.5,3386;L:4232.5,3386;L:4232.5,846.5;L:846.5,846.5;P1:1693,4232.5;L:3386,4232.5;";

		protected CutterTest()
		{
			Directory.CreateDirectory(folder);
			deviceLog = Path.Combine(folder, "device.log");
			Environment.SetEnvironmentVariable(Localization.WizPathVariable, folder);
			Environment.SetEnvironmentVariable("TORRIRO_WINUSB_LOG", deviceLog);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("TORRIRO_WINUSB_LOG", null);
			Environment.SetEnvironmentVariable(Localization.WizPathVariable, runFolder);
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Converts the design for the left zone as the cut screen does: the sheet's paths parsed
		/// into circuits, scaled to steps and tangents marked, then handed to the converter.
		/// </summary>
		protected static List<string> Convert(CMCConvert convert, out int corners, string design = Design)
		{
			var zone = ControllerGlobals.CMC.LeftZone;
			zone.Configs = new ConvertConfig { matWidth = 8 * zone.SPU, matHeight = 10 * zone.SPU, layerCount = 1 };
			zone.State.SheetSize = new SizeF(8, 10);
			var circuits = new Circuits();
			PathStringUtil.Parse(design, circuits, 0, false);
			foreach (Circuit circuit in circuits)
			{
				circuit.DownSplines();
				circuit.Scale(zone.SPU, zone.SPU);
				circuit.UpdateEntityTypes();
				circuit.Tangify(10.5);
				circuit.FlatSplinesToLines(false, .1);
			}
			var commands = new List<string>();
			corners = convert.Convert(circuits, zone.Configs, 0, commands, zone.State);
			return commands;
		}

		protected string[] DeviceLog()
		{
			return File.Exists(deviceLog) ? File.ReadAllLines(deviceLog) : new string[0];
		}
	}

	public class CutEngineConvertTests : CutterTest
	{
		/// <summary>
		/// On a machine with no tool licence the rectangle is cut with the plain blade: one tool
		/// select, a plunge and a corner mark for each side, a cut along each side; the pen line
		/// needs the pen licence and is left out.
		/// </summary>
		[Theory]
		[InlineData("HPGL", "BT;", "PD;", "POS 846,3374,0;", "NC;")]
		[InlineData("HPGL2", "BT;", "#PD;", "#PA846,3374;", "NC;")]
		[InlineData("WMP", "BT", "PD,", "POS,846,3374,0", "NC;")]
		[InlineData("WMP2", "BT", "PD,", "POS,846,3374,0,", "NC;")]
		public void TheRectangleIsCutWithThePlainBladeAndTheUnlicensedPenLineIsLeftOut(string format, string tool, string plunge, string firstSide, string corner)
		{
			CMCConvert convert = format == "HPGL" ? new HPGLConvert(WizHardwareFlavor.QS, BimType.BIM4)
				: format == "HPGL2" ? new HPGL2Convert(WizHardwareFlavor.WallabyCMC, BimType.Wallaby)
				: format == "WMP" ? new WMPConvert(WizHardwareFlavor.QS, BimType.BIM9000)
				: (CMCConvert)new WMP2Convert(WizHardwareFlavor.Z2DualHead, BimType.BIM9000);

			List<string> commands = Convert(convert, out int corners);

			Assert.Equal(4, corners);
			Assert.Equal(new[] { "BC" }, commands.Take(1).Select(c => c.TrimEnd(';')));
			Assert.Single(commands, tool);
			Assert.Equal(4, commands.Count(c => c.StartsWith(plunge)));
			Assert.Equal(4, commands.Count(c => c == corner));
			Assert.Contains(commands, c => c.StartsWith(firstSide));
			Assert.DoesNotContain(commands, c => c.StartsWith("PN") || c.StartsWith("PH") || c.Contains("1693,4232") || c.Contains("3386,4232"));
		}

		[Fact]
		public void TheDualHeadConversionCarriesTheZAxisDownForEachCutAndBackUpAfter()
		{
			List<string> commands = Convert(new WMP2Convert(WizHardwareFlavor.Z2DualHead, BimType.BIM9000), out int corners);

			var plunges = commands.Where(c => c.StartsWith("PD,")).Select(c => int.Parse(c.Split(',')[4])).ToList();
			var lifts = commands.Where(c => c.StartsWith("PU,")).Select(c => int.Parse(c.Split(',')[4])).ToList();
			Assert.Equal(4, plunges.Count);
			Assert.All(plunges, z => Assert.Equal(830, z));
			Assert.All(lifts, z => Assert.Equal(580, z));
			Assert.Contains("PSZ,0", commands);
			Assert.All(commands.Where(c => c.StartsWith("UPOS,")), c => Assert.Equal(5, c.Split(',').Length));
		}

		/// <summary>
		/// A rectangle whose left side lies on the sheet's left edge: that side is not cut, the
		/// other three are.
		/// </summary>
		[Fact]
		public void ASideOnTheSheetsLeftEdgeIsNotCut()
		{
			Convert(new WMP2Convert(WizHardwareFlavor.Z2DualHead, BimType.BIM9000), out int corners, "F0:0,846.5;L:0,3386;L:3386,3386;L:3386,846.5;L:0,846.5;");

			Assert.Equal(3, corners);
		}

		/// <summary>
		/// A four-axis cut move that only lowers Z is made and tracked, so the X move after it
		/// carries no Z steps.
		/// </summary>
		[Theory]
		[InlineData("WMP", true)]
		[InlineData("WMP2", true)]
		[InlineData("WMP2", false)]
		public void AMoveThatOnlyLowersZIsMadeBeforeTheNextCut(string format, bool axisSpeeds)
		{
			var board = new BoardIni();
			board.Load(WizHardwareFlavor.Z2DualHead, BimType.BIM9000);
			CMCWriter writer = format == "WMP" ? new WMPWriter(board, new ConvertConfig()) : (CMCWriter)new WMP2Writer(board, new ConvertConfig());
			foreach (int x in new[] { 0, 300 })
			{
				if (axisSpeeds)
					writer.POS(x, 0, 0, 200, 1000, 500, 500, true, false, 0, 0, 100);
				else
					writer.POS(x, 0, 0, 200, 1000, 500, 500, true, false, 100);
			}

			List<string> commands = writer.GetCommands();
			Assert.Equal(new[] { "POS,0,0,0,200", "POS,300,0,0,200" }, commands.Where(c => c.StartsWith("POS,")));
			Assert.All(commands.SkipWhile(c => c != "POS,300,0,0,200").Skip(1), c => Assert.Equal("0", c.Split(',')[4]));
		}
	}

	public class CutEngineSpoolerTests : CutterTest
	{
		/// <summary>
		/// Runs a job on a UI thread of its own, closing each message box it raises and keeping
		/// their captions.
		/// </summary>
		private static bool RunClosingMessages(Func<bool> job, List<string> captions)
		{
			bool result = false;
			var thread = new Thread(() =>
			{
				using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
				{
					timer.Tick += (s, e) =>
					{
						foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
						{
							captions.Add(form.Text);
							form.Close();
						}
					};
					timer.Start();
					result = job();
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			return result;
		}

		private static byte[] Data(string line)
		{
			string hex = line.Substring(line.IndexOf("Data=") + 5);
			return Enumerable.Range(0, hex.Length / 2).Select(i => System.Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
		}

		[Fact]
		public void AConvertedZoneIsSentToTheControllerAndTheCornersAreRefusedWithoutACornerAccount()
		{
			CMCSpooler spooler = ControllerGlobals.Spooler;
			ControllerGlobals.ConnectToHardware();
			Assert.True(spooler.IsDeviceAttached);
			Assert.Equal(WizHardwareFlavor.QS, spooler.HardwareFlavor);
			Assert.Equal(BimType.BIM9000, spooler.BimTarget);

			CMCConvert convert = spooler.CreateConvertFromHW();
			Assert.IsType<WMPConvert>(convert);
			List<string> commands = Convert(convert, out int corners);
			ConvertConfig configs = ControllerGlobals.CMC.LeftZone.Configs;
			Assert.True(spooler.PowerUp(configs));
			File.Delete(deviceLog);

			var captions = new List<string>();
			Assert.True(RunClosingMessages(() => spooler.CutLayer(commands, 0, configs, true, false), captions));

			string[] log = DeviceLog();
			int sent = log.Where(l => l.StartsWith("bulk-out")).Sum(l => Data(l).Length);
			Assert.Equal(10 * (commands.Count(c => c.StartsWith("MP")) + 2), sent);
			Assert.Contains("interrupt-out Data=BE", log);
			Assert.Equal(0x80, Data(log.Last(l => l.StartsWith("interrupt-in")))[12]);
			Assert.True(spooler.CheckDeviceAttached());
			Assert.Equal(new[] { Localization.GetLocaleString(504) }, captions);
		}

		[Fact]
		public void TheFirmwareIsLoadedRecordByRecordAndTheCpuReleased()
		{
			CMCSpooler spooler = ControllerGlobals.Spooler;
			File.Delete(deviceLog);
			string hexPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Torriro", "WizUSB.hex");
			using (new MachineStateLock("WizUSB.hex"))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(hexPath));
				File.WriteAllLines(hexPath, new[] { ":03000000020006F5", ":02E60000AB12", ":00000001FF", ":0100100055" });
				try
				{
					Assert.True(spooler.FlashECU());
				}
				finally
				{
					File.Delete(hexPath);
				}
			}

			Assert.Equal(new[]
			{
				"control RequestType=40 Request=A0 Value=0000 Index=0000 Length=3 Data=020006",
				"control RequestType=40 Request=A0 Value=E600 Index=0000 Length=2 Data=AB12",
				"control RequestType=40 Request=A0 Value=E600 Index=0000 Length=1 Data=00",
			}, DeviceLog());
		}
	}

	public class CutEngineBoardTests : CutterTest
	{
		[Fact]
		public void TheBoardFileSectionFollowsTheMachineAndItsSpeedsAreScaledAndFloored()
		{
			Directory.CreateDirectory(Path.Combine(folder, "Configs"));
			File.WriteAllLines(Path.Combine(folder, "Configs", "Board.dat"), new[]
			{
				"[4.0]", "SPI=1000",
				"[4.5]", "SPI=2000", "SpeedPercent=50", "LineSpeed=6000", "PenSpeed=3000", "BaseSpeed=2000",
				"PlungeDist=300", "TangentOvercut=250", "ZoneConfiguration=Dual",
			});
			var board = new BoardIni();

			board.Load(WizHardwareFlavor.TorriroZ_Dual, BimType.ThreePointFiveAxisRouter);
			Assert.Equal(1000, board.StepsPerInch);

			board.Load(WizHardwareFlavor.TorriroZ_Dual, BimType.BIM9000);
			Assert.Equal(2000, board.StepsPerInch);
			Assert.Equal(3000, board.NormalLineSpeed);
			Assert.Equal(2100, board.PenSpeed);
			Assert.Equal(310, board.TanOvercut);
			Assert.Equal(ControllerGlobals.ZoneConfigurationType.Dual, board.ZoneConfiguration);

			board.Load(WizHardwareFlavor.QS, BimType.BIM9000);
			Assert.Equal(846.5, board.StepsPerInch);
			Assert.Equal(ControllerGlobals.ZoneConfigurationType.None, board.ZoneConfiguration);
		}
	}

	/// <summary>
	/// The cut log's file is fixed when it is first written, under the data folder of that moment;
	/// this test runs with the cutter tests so no other test has moved the folder then.
	/// </summary>
	[Collection("Cutter")]
	public class CutEngineCutLoggerTests
	{
		private static string ReadShared(string path)
		{
			using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
			using (var reader = new StreamReader(stream))
				return reader.ReadToEnd();
		}

		[Fact]
		public void CutEntriesAndMessagesReachTheCutLogAndOtherLoggersDoNot()
		{
			string marker = Guid.NewGuid().ToString("N");
			CutLogger.WriteEntry(new CutLogEntry { DesignName = marker, CfgName = "Standard", Corners = 4, CutDepth = 17, DefDepth = 15 });
			CutLogger.WriteWarning("warn " + marker);
			LogManager.GetLogger("other").Info("other " + marker);

			RollingFileAppender cutLog = LogManager.GetRepository().GetAppenders().OfType<RollingFileAppender>()
				.Single(a => a.File.EndsWith("RecentCuts.log"));
			string text = ReadShared(cutLog.File);

			Assert.Contains("    Design Name:        '" + marker + "'", text);
			Assert.Contains("    Cut Depth:          17" + Environment.NewLine + "    Default Depth:      15", text);
			Assert.Contains("[WARNING] warn " + marker, text);
			Assert.DoesNotContain("other " + marker, text);
		}
	}

	/// <summary>
	/// The cut engine's tool list.
	/// </summary>
	public class CutEngineToolTests : CutterTest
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
