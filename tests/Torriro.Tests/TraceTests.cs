// Tests of Torriro.Designer.Trace's trace screen, frmPathTrace, opened as the program opens it
// (CreateSingleton) and drawn on with the mouse: shapes drawn, a bevel and a cut order set, saved
// as a path file and reloaded as an asset; a picture dropped on the viewer; saved as cut art; sent
// to the cut screen; a letter mat made from drawn letters and typed as text; SVG written and read
// back; saving refused in demo mode. Saving is reached behind the demo check, which a clean machine
// does not pass. Forms need a display: run under xvfb-run.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.BusinessUI;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Common.UI;
using Torriro.CutEngine.Business;
using Torriro.Designer.Business;
using Torriro.Designer.Trace;
using Torriro.Designer.Trace.Panels;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// The trace screen on a data folder of the test's own, with the administrator signed in.
	/// </summary>
	public abstract class TraceScreenTest : LocalDatabaseTest, IDisposable
	{
		/// <summary>
		/// Both fields are set by Open. viewer is the form's "traceViewer" control, found by name.
		/// </summary>
		protected frmPathTrace form;
		protected TraceViewer viewer;

		/// <summary>
		/// A repository folder, so that saved content is catalogued as an asset.
		/// </summary>
		protected readonly string content;

		protected TraceScreenTest()
		{
			// Signs the administrator in with an empty password before any screen opens.
			new ucLoginPanel().LoginUser(Types.Employee.Administrator.name, string.Empty);
			// The folder path ends with a separator, so File can append a bare file name to it.
			content = Path.Combine(folder, "Content") + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(content);
			// Registers the folder as a file system repository, so files saved into it can be
			// turned into assets.
			new RepositoryRec { Type = Types.RepositoryType.FileSystem.instance, DirectoryPath = content }.Save();
		}

		protected void Open(AssetRec asset = null)
		{
			// Closes any form left from an earlier Open before CreateSingleton makes the next one.
			form?.Close();
			form = asset == null ? frmPathTrace.CreateSingleton() : frmPathTrace.CreateSingleton(asset, false);
			form.Show();
			viewer = (TraceViewer)form.Controls.Find("traceViewer", true)[0];
			// Lets pending window messages run before the test goes on to act on the screen.
			Application.DoEvents();
		}

		protected object Call(string method, params object[] args)
		{
			// The method is matched by name and argument count. Single throws if there is no match
			// or if two overloads take the same number of arguments.
			MethodInfo info = typeof(frmPathTrace).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
				.Single(m => m.Name == method && m.GetParameters().Length == args.Length);
			return info.Invoke(form, args);
		}

		/// <summary>
		/// Runs the action and returns the windows it opened on the way, each closed as it shows
		/// (MessageBox texts included), so that a prompt shows in the test's result.
		/// </summary>
		protected List<string> Windows(Action action)
		{
			List<string> shown = new List<string>();
			// Runs on Application.Idle, which also fires inside a modal dialog's loop. Each form
			// it closes ends that dialog's ShowDialog call, so the action can carry on.
			EventHandler close = (sender, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
				{
					// Records the form's type name, its caption and the texts of its top-level
					// controls.
					shown.Add(f.GetType().Name + ": " + f.Text + " " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
					f.Close();
				}
			};
			Application.Idle += close;
			try
			{
				action();
			}
			finally
			{
				// The handler comes off even when the action throws, so it cannot close windows
				// for later tests.
				Application.Idle -= close;
			}
			return shown;
		}

		protected void Click(PointD world)
		{
			// The point is rounded to whole pixels, so each click may land up to a pixel away from
			// where it was aimed.
			Point p = Point.Round(viewer.WorldToScreen(world.ToPointF()));
			// Sends a move with no button and then a left-button press and release, in that order,
			// as a hover followed by a click.
			foreach (string name in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
				typeof(TraceViewer).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(viewer, new object[] { new MouseEventArgs(name == "OnMouseMove" ? MouseButtons.None : MouseButtons.Left, 1, p.X, p.Y, 0) });
		}

		/// <summary>
		/// A rectangle from (1, 1) to (5, 3) and a circle of radius 1 at (7, 5), drawn with the
		/// mouse as two drawings.
		/// </summary>
		protected void DrawRectangleAndCircle()
		{
			viewer.TraceMode = TraceMode.Draw;
			// Continuous drawing is off, so each drawing ends with its element and the rectangle
			// and circle become separate circuits.
			viewer.ContinuousDrawing = false;
			viewer.PolygonSides = 4;
			viewer.DrawingMode = DrawingMode.DrawPolygon;
			Click(new PointD(1, 1));
			Click(new PointD(5, 3));
			viewer.DrawingMode = DrawingMode.DrawEllipse;
			// The ellipse is drawn by its bounding box from (6, 4) to (8, 6), which gives a circle
			// of radius 1 centred at (7, 5).
			Click(new PointD(6, 4));
			Click(new PointD(8, 6));
		}

		protected List<TraceCircuit> Circuits()
		{
			// Temporary circuits, such as helper baselines, are left out; the rest keep the
			// viewer's order.
			return viewer.CircuitElements.Cast<TraceCircuit>().Where(c => !c.Temporary).ToList();
		}

		protected string File(string name)
		{
			return content + name;
		}

		public new void Dispose()
		{
			// Clears the need-save flag first, so closing the form doesn't stop on a save prompt.
			// The user is then signed out before the base cleanup runs.
			viewer?.ClearNeedSave();
			form?.Close();
			CommonGlobals.CurrentUser = null;
			base.Dispose();
		}
	}

	[Collection("LocalDatabase")]
	public class TraceDrawSaveAndReloadTests : TraceScreenTest
	{
		[Fact]
		public void ARectangleAndACircleWithABevelAndACutOrderSaveAsAPathAssetAndReloadEqual()
		{
			Assert.Empty(Windows(() => { Open(); DrawRectangleAndCircle(); }));
			List<TraceCircuit> drawn = Circuits();
			Assert.Equal(2, drawn.Count);
			// A polygon with four sides gives four entities.
			Assert.Equal(4, drawn[0].Circuit.Entities.Count);
			// Clicks land on whole pixels, so points come within a pixel of where they were aimed.
			Near(new RectangleF(1, 1, 4, 2), drawn[0].Circuit.GetBoundsRec());
			Near(new RectangleF(6, 4, 2, 2), drawn[1].Circuit.GetBoundsRec());

			// Bevels: both cut as openings, the rectangle with a reverse bevel.
			viewer.TraceMode = TraceMode.SetBevels;
			// The first call sets a Normal bevel on both shapes; the rectangle is then selected
			// alone and changed to Reverse.
			viewer.SelectAll(false);
			viewer.SetSelectedBevelType(BevelType.Normal, 1);
			viewer.SelectCircuits(new List<TraceCircuit> { drawn[0] });
			viewer.SetSelectedBevelType(BevelType.Reverse, 1);
			// Cut order: the circle first.
			viewer.TraceMode = TraceMode.OrderCuts;
			viewer.SelectCircuits(new List<TraceCircuit> { drawn[1] });
			// Moves the circle ahead of the rectangle in the cut order.
			viewer.CutSelectedEarlier();
			Assert.True(drawn[1].CutOrder < drawn[0].CutOrder);
			// The path string is taken before saving, so the reloaded path can be compared with it
			// exactly.
			string path = viewer.GetPath(false, false);

			string file = File("shapes.WPX");
			Assert.Empty(Windows(() => Call("SavePathFile", file)));
			// After a save that goes through, the drawing no longer needs saving.
			Assert.False(viewer.NeedSave);

			// Reopens the screen on an asset built from the saved file, the way a catalogued file
			// is opened.
			Assert.Empty(Windows(() => Open(AssetFactory.CreateAssetFromFile(file))));
			List<TraceCircuit> loaded = Circuits();
			Assert.Equal(path, viewer.GetPath(false, false));
			// The circle is told apart by its left edge: it starts at 6, while the rectangle
			// starts at 1.
			TraceCircuit circle = loaded.Single(c => c.Circuit.GetBoundsRec().X > 5), rectangle = loaded.Single(c => c != circle);
			Assert.Equal(BevelType.Reverse, CMCTool.BevelTypeFromTool(rectangle.Circuit.Tool));
			Assert.Equal(BevelType.Normal, CMCTool.BevelTypeFromTool(circle.Circuit.Tool));
			Assert.True(circle.CutOrder < rectangle.CutOrder);
		}

		private static void Near(RectangleF expected, RectangleF actual)
		{
			// Each edge may differ by up to 0.05, which covers the rounding of clicks to whole
			// pixels.
			Assert.InRange(actual.X, expected.X - 0.05, expected.X + 0.05);
			Assert.InRange(actual.Y, expected.Y - 0.05, expected.Y + 0.05);
			Assert.InRange(actual.Right, expected.Right - 0.05, expected.Right + 0.05);
			Assert.InRange(actual.Bottom, expected.Bottom - 0.05, expected.Bottom + 0.05);
		}
	}

	[Collection("LocalDatabase")]
	public class TraceSendToCutTests : TraceScreenTest
	{
		[Fact]
		public void SendToCutOpensTheCutScreenAndShowsTheTraceWindowAgainAfterIt()
		{
			Open();
			DrawRectangleAndCircle();
			// The left zone's CutOutside value is kept here and put back in finally, so whatever
			// the send leaves there does not reach later tests.
			ZoneState left = ControllerGlobals.CMC.LeftZone.State;
			bool cutOutside = left.CutOutside;
			try
			{
				List<string> shown = Windows(() => Call("btnSendToCMC_Click", form, EventArgs.Empty));
				// Exactly one window, the cut preview, opens and is closed; the trace form must be
				// visible again afterwards.
				Assert.StartsWith("frmCutPreview:", Assert.Single(shown));
				Assert.True(form.Visible);
			}
			finally
			{
				left.CutOutside = cutOutside;
			}
		}
	}

	[Collection("LocalDatabase")]
	public class TraceDemoTests : TraceScreenTest
	{
		[Fact]
		public void SavingInDemoModeShowsTheDemoScreenAndWritesNothing()
		{
			// The test relies on the machine running the design product as a demo.
			Assert.True(TWizLicense.IsDemo(TWizLicense.DesignProductCode));
			Open();
			DrawRectangleAndCircle();
			// The two routes to saving each show the demo screen once.
			Assert.Equal(1, Dialogs.Count<frmDemo>(() => Call("DoSave")));
			Assert.Equal(1, Dialogs.Count<frmDemo>(() => Call("SaveLetterMat")));
			Assert.True(viewer.NeedSave);
			// The drawing still needs saving, and no .wpx file exists anywhere under the test's
			// folder.
			Assert.Empty(Directory.GetFiles(folder, "*.wpx", SearchOption.AllDirectories));
		}
	}

	[Collection("LocalDatabase")]
	public class TracePictureAndCutArtTests : TraceScreenTest
	{
		[Fact]
		public void APictureDroppedOnTheViewerShowsUnderTheDrawing()
		{
			string file = File("picture.png");
			using (Bitmap picture = new Bitmap(200, 100))
				picture.Save(file);
			Open();
			DataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
			// A drop is simulated by invoking OnDragDrop with file-drop data that holds the
			// picture's path.
			typeof(TraceViewer).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(viewer, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
			Assert.Equal(new Size(200, 100), viewer.TraceImage.Size);
			// The picture keeps its pixel size, and its name is kept without its folder.
			Assert.Equal("picture.png", viewer.ImageName);
		}

		[Fact]
		public void DrawnShapesSavedAsCutArtAreCataloguedAsAnAssetThatReopens()
		{
			Open();
			DrawRectangleAndCircle();
			string file = File("shapes.wcx");
			Assert.Empty(Windows(() => Call("SaveCutArt", file)));
			// Saving into the repository folder catalogues the file, so it can be found again by
			// its full path as a cut art asset.
			AssetRec asset = AssetRec.LoadAssetByFileName(file);
			Assert.Equal(Types.CutContent.CutArt.guid, asset.AssetTypeID);
			Open(asset);
			Assert.Equal(2, Circuits().Count);
		}
	}

	[Collection("LocalDatabase")]
	public class TraceLetterMatAndSvgTests : TraceScreenTest
	{
		private static void Invoke(object target, string method, params object[] args)
		{
			// The method is looked up by name alone on the target's runtime type.
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
		}

		[Fact]
		public void ADrawnRectangleSetAsTheLetterIMakesALetterMatThatTypesII()
		{
			Open();
			DrawRectangleAndCircle();
			// Circuits()[0] is the rectangle, because it was drawn first.
			TraceCircuit rectangle = Circuits()[0];
			viewer.SelectCircuits(new List<TraceCircuit> { rectangle });
			viewer.SetSelectedBevelType(BevelType.Normal, 1);

			Call("ChangeState", TracePanel.LetterMat);
			Control panel = form.Controls.Find("lvSelectCharacter", true)[0].Parent;
			// The character list sits inside other controls, so the test walks up the parents
			// until it reaches the letter mat panel.
			while (!(panel is ucTraceLetterMat))
				panel = panel.Parent;
			ListView characters = (ListView)panel.Controls.Find("lvSelectCharacter", true)[0];
			ListViewItem.ListViewSubItem letterI = characters.Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()).First(c => c.Text == "I");
			Rectangle cell = letterI.Bounds;
			// A mouse press at the centre of the "I" cell picks that character.
			Invoke(panel, "lvSelectCharacter_MouseDown", characters, new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0));
			viewer.SelectCircuits(new List<TraceCircuit> { rectangle });
			Assert.Empty(Windows(() => Invoke(panel, "btnSetCircuits_Click", panel, EventArgs.Empty)));
			Assert.NotNull(viewer.CurrentLetterMat.GetLMXLetter('I'));

			string file = File("block.lmx");
			Assert.Empty(Windows(() => Call("SaveLetterMat", file)));

			DesignProject design = new DesignProject();
			design.OutsideWidth = 8;
			design.OutsideHeight = 4;
			design.AddMat(Color.White, null);
			// Types "II" with the saved letter mat, loaded back as an asset by its file name.
			LetterMatOpening text = design.AddLetterMatOpening(AssetRec.LoadAssetByFileName(file), "II", 4, 2, false);
			text.BuildElement();
			Circuits letters = new Circuits();
			// The built element is turned into a path string and parsed back into circuits, so
			// both letters can be counted.
			PathStringUtil.Parse(PathStringUtil.Generate(text), letters, 0, true);
			Assert.Equal(2, letters.Count(c => c.Entities.Count(e => e.EntityType == CircuitEntityType.Line) == 4));
		}

		[Fact]
		public void CircuitsSavedAsSvgLoadBackInThePlacesTheyWereDrawn()
		{
			Open();
			DrawRectangleAndCircle();
			// Sorting by left edge puts the rectangle before the circle in both lists.
			List<RectangleF> drawn = Circuits().Select(c => c.Circuit.GetBoundsRec()).OrderBy(r => r.X).ToList();

			string file = File("shapes.svg");
			Assert.Empty(Windows(() => Call("SaveSVG", file)));
			Open();
			// GetSVGPath turns the SVG file into a path string, which SetPath loads at the origin
			// in inches.
			string path = (string)Call("GetSVGPath", file);
			viewer.SetPath(path, new PointF(0, 0), Types.UnitOfMeasure.Inches.guid, false, false, true, false, false);
			// When the viewer shows the front, the loaded circuits are mirrored before they are
			// compared with the drawn ones.
			if (viewer.ViewFromFront)
				viewer.MirrorAll(false);

			List<RectangleF> loaded = Circuits().Select(c => c.Circuit.GetBoundsRec()).OrderBy(r => r.X).ToList();
			Assert.Equal(2, loaded.Count);
			for (int i = 0; i < 2; i++)
			{
				Assert.Equal(drawn[i].X, loaded[i].X, 1);
				Assert.Equal(drawn[i].Y, loaded[i].Y, 1);
				Assert.Equal(drawn[i].Width, loaded[i].Width, 1);
				Assert.Equal(drawn[i].Height, loaded[i].Height, 1);
			}
		}
	}

	/// <summary>
	/// The trace screen's letter mat, save prompt, cut art file and ornament baseline.
	/// </summary>
	[Collection("LocalDatabase")]
	public class TraceCornerCaseTests : TraceScreenTest
	{
		[Fact]
		public void SetFromSelectedWithNoCharacterPickedLeavesTheLetterMatAsItWas()
		{
			Open();
			DrawRectangleAndCircle();
			Call("ChangeState", TracePanel.LetterMat);
			Control panel = form.Controls.Find("lvSelectCharacter", true)[0].Parent;
			while (!(panel is ucTraceLetterMat))
				panel = panel.Parent;
			viewer.SelectCircuits(new List<TraceCircuit> { Circuits()[0] });
			panel.GetType().GetMethod("btnSetCircuits_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty });
			Assert.Null(viewer.CurrentLetterMat.GetLMXLetter('I'));
		}

		[Fact]
		public void ASaveAnsweredYesThatDoesNotHappenKeepsTheScreenOpen()
		{
			Open();
			DrawRectangleAndCircle();
			// A clean machine runs in demo mode, where the save shows the demo screen instead.
			bool result = true;
			EventHandler answer = (sender, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
				{
					// Clicks a button whose text reads "Yes" once the & is removed; a form without
					// one, such as the demo screen, is closed instead.
					Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
					if (yes != null)
						yes.PerformClick();
					else
						f.Close();
				}
			};
			Application.Idle += answer;
			try
			{
				result = (bool)Call("PromptForSave");
			}
			finally
			{
				Application.Idle -= answer;
			}
			Assert.True(viewer.NeedSave);
			// The drawing still needs saving and the prompt returns false, which keeps the screen
			// open.
			Assert.False(result);
		}

		[Fact]
		public void CutArtInAWcaFileOfARepositoryOpensWithItsShape()
		{
			// A 2 by 1 rectangle: records of X, Y and type (7 start, 0 line).
			string file = File("rectangle.wca");
			using (BinaryWriter w = new BinaryWriter(System.IO.File.Create(file)))
				foreach (double[] p in new[] { new[] { 1.0, 1, 7 }, new[] { 3.0, 1, 0 }, new[] { 3.0, 2, 0 }, new[] { 1.0, 2, 0 }, new[] { 1.0, 1, 0 } })
				{
					// Each record holds X and Y as doubles, followed by the type as a single byte;
					// the five points close the rectangle back at (1, 1).
					w.Write(p[0]);
					w.Write(p[1]);
					w.Write((byte)p[2]);
				}
			AssetRec asset = AssetFactory.CreateAssetFromFile(file, RepositoryRec.FindRepositoryByPath(file));
			// The asset is made with the repository that holds the file, and its FilePath is the
			// bare file name.
			Assert.Equal("rectangle.wca", asset.FilePath);
			Open(asset);
			System.Drawing.RectangleF bounds = Circuits().Single().Circuit.GetBoundsRec();
			Assert.Equal(2, bounds.Width, 3);
			Assert.Equal(1, bounds.Height, 3);
		}

		[Fact]
		public void AnOrnamentSavedAfterTheLetterMatModeKeepsItsVerticalBaseline()
		{
			Open();
			DrawRectangleAndCircle();
			// The letter mat's horizontal baseline stays as the first, hidden, temporary circuit.
			Type mode = typeof(frmPathTrace).GetNestedType("TraceForceMode", BindingFlags.NonPublic);
			Call("SetUIMode", Enum.Parse(mode, "LetterMat"));
			Call("SetUIMode", Enum.Parse(mode, "SideOrnament"));
			// After the switch, exactly one temporary circuit is visible, and it must be a
			// vertical line.
			TraceCircuit baseline = viewer.GetTemporaryCircuits().Single(c => c.Visible);
			Assert.True(baseline.IsVerticalLine());

			string file = File("ornament.orn");
			// Any windows opened by the save are closed but not checked.
			Windows(() => Call("SaveOrnament", file));
			// The saved ornament's baseline must equal the X of the vertical baseline's start.
			Assert.Equal(baseline.Circuit.Entities[0].Start.X, new Ornament(file, OrnamentSide.Rear, 0, 0).Baseline, 3);
		}
	}
}
