// Tests of Torriro.Designer.CutPreview, the cut screens: the cut screen opened on a saved design; a
// cut past the licence check sent to the stand-in cutter, and the Cut button refused without a
// licence; two designs saved as the program saves them and picked in the browser for nesting,
// packed on the nesting screen, saved as a layout and loaded back, and a design sent on to the cut
// screen; the configs window saving an edited tool depth, showing and hiding its troubleshooting
// panel, opening pen setup, which draws its spiral, and the cutter's diagnostic form; the circle
// calibration shifting the sizes left unlocked; the cutter's button answering the push-to-cut
// prompts. Forms need a display: run under xvfb-run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.UI;
using static Torriro.Common.Core.Types.CMC;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.DesignEngine;
using Torriro.CutEngine.Business;
using Torriro.CutEngine.UI;
using Torriro.Designer.Business;
using Torriro.Designer.CutPreview;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// The local database and the cutter's files in the test's own data folder, the stand-in
	/// device logging to a file there. The cut screens share the spooler with the cut engine tests.
	/// </summary>
	[Collection("Cutter")]
	public abstract class CutPreviewFormTest : DesignerDataFolderTest, IDisposable
	{
		protected readonly string deviceLog;
		protected readonly string configFile;

		protected CutPreviewFormTest()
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

		/// <summary>
		/// Runs the action, then pumps the messages until done (or two minutes pass); meanwhile a
		/// timer, which also ticks in the forms' own waits and dialogs, answers the cut prep prompt
		/// with Continue, starts the auto nesting and closes message boxes, counting them; other
		/// open forms go to the given answer.
		/// </summary>
		protected int messages;

		protected void Answering(Action action, Func<bool> done, Action<Form> answerOther = null)
		{
			using (var answer = new System.Windows.Forms.Timer { Interval = 50 })
			{
				answer.Tick += (sender, e) =>
				{
					foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
					{
						if (open is frmCutPrep)
							Call(open, "btnContinue_Click", open, EventArgs.Empty);
						else if (open is frmAutoNesting && Field<WizButton>(open, "btnStart").Enabled)
							Call(open, "btnStart_Click", open, EventArgs.Empty);
						else if (open.GetType().Name.Contains("MessageBox"))
						{
							messages++;
							open.Close();
						}
						else
							answerOther?.Invoke(open);
					}
				};
				answer.Start();
				action();
				DateTime end = DateTime.Now.AddMinutes(2);
				while (!done() && DateTime.Now < end)
				{
					Application.DoEvents();
					Thread.Sleep(20);
				}
			}
		}

		protected int BytesSent()
		{
			return File.Exists(deviceLog) ? File.ReadAllLines(deviceLog).Where(l => l.StartsWith("bulk-out")).Sum(l => (l.Length - l.IndexOf("Data=") - 5) / 2) : 0;
		}

		/// <summary>
		/// A 5 by 6 design with two mats and a 2 by 3 opening, saved as an asset (small, so its
		/// cut runs in a few seconds of the cutter's time).
		/// </summary>
		protected AssetRec SavedDesign(string fileName)
		{
			var project = new TProjectRec { ID = Guid.NewGuid(), FilePath = fileName, RepositoryID = repository.Id };
			project.Design.OutsideWidth = 5;
			project.Design.OutsideHeight = 6;
			project.Design.AddMat(Color.White, null);
			project.Design.AddMat(Color.Navy, null);
			TemplateOpening opening = project.Design.AddTemplateOpening(Types.Product.MatDesign.ProductID.Templates.Rectangle.guid, 2, 3);
			opening.X = 1.5f;
			opening.Y = 1.5f;
			TicketDesign.UpdateProjectDetailsFromDesign(project, project.Design);
			ProjectExport.SaveWZX(project.Design, project.PictureList, project.Frames, project.Mats, project.GetFullFilePath(), project.ID.Value);
			Assert.True(project.SaveAsset());
			return AssetRec.LoadAsset(project.ID.Value);
		}
	}

	public class CutPreviewTests : CutPreviewFormTest
	{
		[Fact]
		public void OpenedOnASavedDesignItListsItsLayersEachOnASheetOfTheBoard()
		{
			frmCutPreview form = frmCutPreview.CreateSingleton(SavedDesign("rose.wzx"));
			try
			{
				form.Show();
				Application.DoEvents();
				NestViewer viewer = Field<NestViewer>(form, "sheetViewer");
				Assert.Equal(2, viewer.SheetCount);
				Assert.Equal(2, ControllerGlobals.CMC.LeftZone.LayerCount);
				Assert.True(Field<Label>(form, "lblLayer2").Visible);
				Assert.False(Field<Label>(form, "lblLayer3").Visible);
				Assert.All(viewer.NestLayout.Sheets, sheet => Assert.Single(sheet));
				Assert.Equal(new SizeF(DesignerGlobals.Defaults.BoardWidth, DesignerGlobals.Defaults.BoardHeight), viewer.GetCurrentSheetSize());
			}
			finally
			{
				form.Close();
			}
		}
	}

	public class CutPreviewCutTests : CutPreviewFormTest
	{
		private frmCutPreview OpenConverted(out Torriro.CutEngine.Business.Zone zone)
		{
			ControllerGlobals.ConnectToHardware();
			frmCutPreview form = frmCutPreview.CreateSingleton(SavedDesign("rose.wzx"));
			form.Show();
			var left = zone = ControllerGlobals.CMC.LeftZone;
			Answering(() => { }, () => left.State.Status == ZoneStatus.Converted.instance);
			File.Delete(deviceLog);
			return form;
		}

		/// <summary>
		/// Begins after the licence check: the zone marked ready as the Cut button does is cut
		/// through the prep stages, and the screen moves on to the next mat.
		/// </summary>
		[Fact]
		public void PastTheLicenceCheckTheCutButtonSendsTheConvertedLayerToTheCutter()
		{
			frmCutPreview form = OpenConverted(out var zone);
			try
			{
				List<string> commands = zone.CmcLayers[0].Commands;
				Assert.Contains(commands, c => c.StartsWith("MP"));

				Answering(() => ControllerGlobals.CMC.ButtonPush(this, new ButtonPushEventArgs(ButtonType.Cut)),
					() => zone.CurrentLayerIndex == 1 && ControllerGlobals.CMC.Status == Types.CMC.CMCStatus.Idle.instance);

				Assert.Equal(1, zone.CurrentLayerIndex);
				Assert.True(BytesSent() >= 10 * (commands.Count(c => c.StartsWith("MP")) + 2));
			}
			finally
			{
				form.Close();
			}
		}

		[Fact]
		public void OnAMachineWithoutALicenceTheCutButtonRefusesAndSendsNothing()
		{
			using (new LicenceRegistry())
			{
				Assert.Null(TWizLicense.ReadProductLicenseDetails(TWizLicense.DesignProductCode));
				frmCutPreview form = OpenConverted(out var zone);
				try
				{
					Answering(() => Call(form, "btnCut_Click", form, EventArgs.Empty), () => messages > 0);
					Assert.Equal(1, messages);
					Assert.Equal(ZoneStatus.Converted.instance, zone.State.Status);
					Assert.Equal(0, BytesSent());
				}
				finally
				{
					form.Close();
				}
			}
		}
	}

	public class CutPreviewPushToCutTests : CutPreviewFormTest
	{
		/// <summary>
		/// The pause prompt's Blade button opens the blade change prompt over it; each push of the
		/// cutter's button continues the prompt on top, and the pause prompt answers OK.
		/// </summary>
		[Fact]
		public void TheCuttersButtonContinuesTheBladeChangeThenThePausePrompt()
		{
			ControllerGlobals.ConnectToHardware();
			frmCutPreview form = frmCutPreview.CreateSingleton(SavedDesign("rose.wzx"));
			try
			{
				form.Show();
				CMCSpooler spooler = ControllerGlobals.Spooler;
				var result = DialogResult.None;
				bool bladeAsked = false, bladeChanged = false;
				Answering(() => result = spooler.OnPauseCutting(), () => result != DialogResult.None, open =>
				{
					if (open is frmBladeChange && !bladeChanged)
					{
						bladeAsked = bladeChanged = true;
						spooler.OnButtonPush(ButtonType.Start);
					}
					else if (open is frmPauseCutting && !bladeAsked)
					{
						bladeAsked = true;
						open.BeginInvoke((Action)(() => Call(open, "btnBlade_Click", open, EventArgs.Empty)));
					}
					else if (open is frmPauseCutting && bladeChanged && !Application.OpenForms.OfType<frmBladeChange>().Any())
						spooler.OnButtonPush(ButtonType.Start);
				});
				Assert.True(bladeChanged);
				Assert.Equal(DialogResult.OK, result);
			}
			finally
			{
				form.Close();
			}
		}
	}

	public class CutPreviewNestingTests : CutPreviewFormTest
	{
		private static RectangleF Rounded(RectangleF r)
		{
			return new RectangleF((float)Math.Round(r.X, 3), (float)Math.Round(r.Y, 3), (float)Math.Round(r.Width, 3), (float)Math.Round(r.Height, 3));
		}

		/// <summary>
		/// The start's Edit pick: a mat made in the new design window, each size taken in as the
		/// user leaves its field, saved in the repository through the save window.
		/// </summary>
		private void NewDesign(string name, params float[] sizes)
		{
			string[] fields = { "edOutsideWidth", "edOutsideHeight", "edOpeningWidth", "edOpeningHeight" };
			DesignerGlobals.LoadTemplateBitmaps();
			MethodInfo newDesign = typeof(frmAdmin).Assembly.GetType("Torriro.Program").GetMethod("NewDesign", BindingFlags.NonPublic | BindingFlags.Static);
			Answering(() => newDesign.Invoke(null, null), () => true, open =>
			{
				if (open is Torriro.Designer.Editor.frmNewDesign)
				{
					for (int i = 0; i < fields.Length; i++)
					{
						var field = (WizUpDown2)open.Controls.Find(fields[i], true)[0];
						field.Value = sizes[i];
						Call(open, "SizeEdit_Change", field, EventArgs.Empty);
					}
					Call(open, "btnOK_Click", open, EventArgs.Empty);
				}
				else if (open is Torriro.Common.BusinessUI.frmSaveAsset)
				{
					Field<WizButton>(open, "btnRepo").PopupMenu.Items.Cast<ToolStripItem>().First(item => item.Text == repository.DirectoryName).PerformClick();
					Field<TextBox>(open, "edName").Text = name;
					Call(open, "btnSave_Click", open, EventArgs.Empty);
				}
			});
		}

		/// <summary>
		/// Two designs saved as the program saves them, picked in the browser for nesting with a
		/// quantity of one each, are packed apart on the sheet; the layout saved and handed back
		/// loads the same places.
		/// </summary>
		[Fact]
		public void TwoSavedDesignsPickedForNestingArePackedApartSavedAsALayoutAndLoadedBack()
		{
			NewDesign("rose", 16, 20, 8, 10);
			NewDesign("tulip", 11, 14, 5, 7);
			var browse = new Torriro.Designer.Editor.ucBrowse();
			AssetList picked;
			using (var page = new Torriro.Designer.Editor.frmControlPage(browse, "Browse"))
			{
				page.Show();
				Application.DoEvents();
				var list = (ListView)browse.Controls.Find("lvPreview", true)[0];
				list.SelectedIndices.Add(0);
				list.SelectedIndices.Add(1);
				Answering(() => Call(browse, "nestingToolStripMenuItem_Click", browse, EventArgs.Empty), () => true, open =>
				{
					if (open is frmSelectionQuantity)
						Call(open, "btnOk_Click", open, EventArgs.Empty);
				});
				Assert.Equal(DialogResult.OK, page.DialogResult);
				picked = browse.SelectedAssets;
			}

			string layoutFile = Path.Combine(repository.DirectoryPath, "pair.wlf");
			List<RectangleF> placed;
			frmNesting form = frmNesting.CreateSingleton();
			try
			{
				form.Show();
				NestViewer viewer = Field<NestViewer>(form, "sheetViewer");
				Answering(() => form.AddDesignObjects(picked), () => true);
				placed = viewer.NestLayout[0].Select(layer => layer.RotatedBounds).ToList();
				Assert.Equal(new[] { 11f * 14, 16f * 20 }, placed.Select(r => r.Width * r.Height).OrderBy(area => area));
				Assert.False(placed[0].IntersectsWith(placed[1]));

				viewer.NestLayout.FileName = layoutFile;
				Call(form, "saveLayoutToolStripMenuItem_Click", form, EventArgs.Empty);
			}
			finally
			{
				form.Close();
			}

			form = frmNesting.CreateSingleton();
			try
			{
				form.Show();
				form.AddDesignObjects(new AssetList { AssetRec.LoadAssetByFileName(layoutFile) });
				NestViewer viewer = Field<NestViewer>(form, "sheetViewer");
				Assert.Equal(2, viewer.SheetCount);
				Assert.Equal(placed.Select(Rounded), viewer.NestLayout[0].Select(layer => Rounded(layer.RotatedBounds)));
			}
			finally
			{
				form.Close();
			}
		}

		/// <summary>
		/// A design handed to the nesting window as the start hands the browser's pick can be sent
		/// to the cut screen, which opens on the layout's sheets.
		/// </summary>
		[Fact]
		public void ADesignHandedToTheNestingWindowIsSentToTheCutScreenOnTheLayout()
		{
			NewDesign("rose", 16, 20, 8, 10);
			int cutSheets = 0;
			frmNesting form = frmNesting.CreateSingleton();
			try
			{
				form.AddDesignObjects(AssetList.LoadAssetsByRepositoryAndPath(repository.Id, string.Empty));
				form.Show();
				Assert.True(Field<WizButton>(form, "btnSendToCMC").Enabled);
				// The cut screen is closed once it has loaded, its spooler set up.
				Answering(() => Call(form, "btnSendToCMC_Click", form, EventArgs.Empty), () => true, open =>
				{
					if (open is frmCutPreview && Field<CMCSpooler>(open, "spooler") != null)
					{
						cutSheets = Field<NestViewer>(open, "sheetViewer").SheetCount;
						open.Close();
					}
				});
			}
			finally
			{
				form.Close();
			}
			Assert.Equal(2, cutSheets);
		}
	}

	public class CutPreviewConfigsTests : CutPreviewFormTest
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

		/// <summary>
		/// Opened from the cut screen on a design of one opening cut with one tool, the configs
		/// window's Troubleshooting button shows the troubleshooting panel with the opening's tool
		/// offered, and hides it again.
		/// </summary>
		[Fact]
		public void TheTroubleshootingButtonShowsAndHidesThePanelForTheCutScreensDesign()
		{
			ControllerGlobals.ConnectToHardware();
			frmCutPreview cut = frmCutPreview.CreateSingleton(SavedDesign("rose.wzx"));
			bool shown = false, hidden = false;
			try
			{
				cut.Show();
				Answering(() => { }, () => ControllerGlobals.CMC.LeftZone.State.Status == ZoneStatus.Converted.instance);
				Answering(() => Call(cut, "btnConfigs_Click", cut, EventArgs.Empty), () => true, open =>
				{
					if (!(open is frmConfigs))
						return;
					Call(open, "btnTroubleshooting_Click", open, EventArgs.Empty);
					shown = Field<WizGroupBox>(open, "gbTroubleshooting").Visible && Field<WizButton>(open, "btnNavNormal").Enabled;
					Call(open, "btnTroubleshooting_Click", open, EventArgs.Empty);
					hidden = !Field<WizGroupBox>(open, "gbTroubleshooting").Visible;
					open.Close();
				});
			}
			finally
			{
				cut.Close();
			}
			Assert.True(shown);
			Assert.True(hidden);
		}

		/// <summary>
		/// On an unpowered cutter pen setup opens with the head alignment prompt, whose window
		/// takes clicks (the window system's own state: a window it disabled drops them); Continue
		/// powers the cutter up; OK lowers and raises the pen, then Draw sends the shipped spiral
		/// to the cutter, and pen setup closes back to the configs window.
		/// </summary>
		[Fact]
		public void ThePenSetupButtonOpensPenSetupWhoseAlignmentPromptTakesClicksAndWhichDrawsTheSpiral()
		{
			Directory.CreateDirectory(Path.Combine(folder, "WMP"));
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../Torriro.CutEngine.Business/data/WMP/Spiral.dat"), Path.Combine(folder, "WMP", "Spiral.dat"));
			ControllerGlobals.ConnectToHardware();
			bool? promptTakesClicks = null;
			bool drawing = false;
			frmCutPrep prompt = null;
			var takesInput = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("IsEnabled", BindingFlags.Static | BindingFlags.NonPublic);
			using (var form = new frmConfigs())
			{
				form.Show();
				Answering(() =>
				{
					ControllerGlobals.Spooler.Reset();
					Call(form, "btnInstallPen_Click", form, EventArgs.Empty);
				}, () => true, open =>
				{
					if (!(open is frmPenSetup))
						return;
					prompt = Field<frmCutPrep>(open, "formCutPrep");
					if (prompt.Visible)
						promptTakesClicks = (bool)takesInput.Invoke(null, new object[] { prompt.Handle });
					else if (open.Enabled && ControllerGlobals.Spooler.HasPower() && !drawing)
					{
						drawing = true;
						open.BeginInvoke((Action)(() =>
						{
							File.Delete(deviceLog);
							for (int step = 0; step < 3; step++)
								Call(open, "btnOK_Click", open, EventArgs.Empty);
							open.Close();
						}));
					}
				});
				Assert.True(form.Enabled);
			}
			// Pen setup only hides its prompt: closed here, so later tests don't find it open.
			prompt.Close();
			Assert.True(promptTakesClicks);
			Assert.True(ControllerGlobals.Spooler.HasPower());
			Assert.Equal(0, messages);
			// Ten bytes a packet: the pen lowered and raised (two packets each), then the spiral's.
			Assert.Equal(10 * (4 + File.ReadAllLines(Path.Combine(folder, "WMP", "Spiral.dat")).Length), BytesSent());
		}
	}

	public class CutPreviewDiagnosticTests : CutPreviewFormTest
	{
		/// <summary>
		/// This cutter's board is neither a Z2 nor an IOIF one: the configs window's Diag button
		/// opens the general diagnostic form; its Power button powers the cutter up once the head
		/// alignment prompt is continued, and its Head button then lowers the foot.
		/// </summary>
		[Fact]
		public void TheDiagButtonOpensTheCuttersDiagnosticFormWhichPowersUpAndLowersTheHead()
		{
			ControllerGlobals.ConnectToHardware();
			Form opened = null;
			bool aligned = false, powered = false;
			using (var form = new frmConfigs())
			{
				form.Show();
				Answering(() => Call(form, "btnDiag_Click", form, EventArgs.Empty), () => opened != null && !opened.Visible, open =>
				{
					if (open is frmAlignHead)
					{
						aligned = true;
						Call(open, "btnContinue_Click", open, EventArgs.Empty);
					}
					else if (opened == null && !(open is frmConfigs))
					{
						opened = open;
						open.BeginInvoke((Action)(() =>
						{
							Call(open, "btnPower_Click", open, EventArgs.Empty);
							powered = ControllerGlobals.Spooler.HasPower();
							File.Delete(deviceLog);
							Call(open, "btnValve_MouseClick", Field<WizButton>(open, "btnHead"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
							open.Close();
						}));
					}
				});
			}
			Assert.IsType<frmDiagnostic>(opened);
			Assert.True(aligned);
			Assert.True(powered);
			Assert.True(BytesSent() > 0);
		}
	}

	public class CutPreviewCircleCalTests : CutPreviewFormTest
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

	/// <summary>
	/// The cutter's tool change form.
	/// </summary>
	public class CutPreviewToolChangeTests : CutPreviewFormTest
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

	/// <summary>
	/// The cutter's advanced outside cut form.
	/// </summary>
	public class CutPreviewAdvancedOutsideTests : CutPreviewFormTest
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

		/// <summary>
		/// Turning the outside cut on and then pressing Cancel leaves the zone's outside cut off.
		/// </summary>
		[Fact]
		public void CancelKeepsTheOutsideCutTheZoneHad()
		{
			var state = new ZoneState(ControllerGlobals.CMC.LeftZone) { CutOutside = false, OutsideMode = OutsideCutMode.Off };
			using (var form = new frmAdvancedOutside(state))
			{
				form.Show();
				Call(Field<WizButton>(form, "toggleCutOutside"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				Call(Field<WizButton>(form, "btnCancel"), "OnClick", EventArgs.Empty);
			}
			Assert.False(state.CutOutside);
		}
	}

	/// <summary>
	/// The cut preview's mat and sheet counts.
	/// </summary>
	public class CutPreviewSheetCountTests : CutPreviewFormTest
	{
		/// <summary>
		/// With three sheets set, fewer mats than one sheet holds leave one sheet of that many
		/// mats, as on one sheet.
		/// </summary>
		[Fact]
		public void FewerMatsThanASheetHoldsAfterThreeSheetsKeepTheCountOnOneSheet()
		{
			frmCutPreview form = frmCutPreview.CreateSingleton(SavedDesign("rose.wzx"));
			try
			{
				form.Show();
				Application.DoEvents();
				WizUpDown2 mats = Field<WizUpDown2>(form, "edNumMats"), sheets = Field<WizUpDown2>(form, "edSheetCount");
				sheets.Value = 3;
				Assert.True(mats.Value > 6);

				mats.Value = 2;
				Assert.Equal(1, sheets.Value);
				Assert.Equal(2, mats.Value);
			}
			finally
			{
				form.Close();
			}
		}
	}
}
