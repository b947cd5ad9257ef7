// Tests of DesignEngine.PictureFraming, the design model: a design saved as WZX and read back,
// built-in and plug-in templates building their openings, path strings per tool, undo and redo,
// tool licences.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Designer.Business;
using Torriro.Plugins.Boxes;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// No collection attribute is set, so these tests run without the local database.
	/// </summary>
	public class PictureFramingDesignTests
	{
		/// <summary>
		/// Fails first on an empty layer, so a missing layer reports itself instead of yielding
		/// empty bounds.
		/// </summary>
		private static RectangleF Bounds(Circuits circuits, int layer)
		{
			Circuits onLayer = circuits.ByLayer(layer);
			Assert.NotEmpty(onLayer);
			return onLayer.GetBoundsRec();
		}

		[Fact]
		public void ADesignWithOpeningsSavedAsWzxIsReadBackTheSame()
		{
			// A 16 by 20 inch design with two mats and two template openings given by template IDs
			// 102 and 103.
			var design = new DesignProject(16, 20, Types.UnitOfMeasure.Inches.instance.Guid);
			design.AddMat(Color.White, null);
			design.AddMat(Color.Navy, null);
			TemplateOpening oval = design.AddTemplateOpening(WizTemplates.IDToGuid(102), 5, 7);
			oval.X = 1.5f;
			oval.Y = 2;
			TemplateOpening octagon = design.AddTemplateOpening(WizTemplates.IDToGuid(103), 6, 8);
			octagon.X = 8.25f;
			octagon.Y = 6;
			// Circuits exist only after BuildElements, and LayerPathStrings needs them.
			design.BuildElements();
			Guid id = Guid.NewGuid();
			// The XML is made in memory with the same ID, to compare against a re-save of the
			// project read from the file.
			string xml = new WZXSaveFormat().ProjectToXML(design, null, null, null, id);
			string file = Path.Combine(Path.GetTempPath(), "pictureframing-" + Guid.NewGuid() + ".wzx");
			ProjectExport.SaveWZX(design, file, id);
			try
			{
				var read = new DesignProject();
				Assert.Equal(id, read.LoadWZX(file, null, null));
				// Each save stamps its own date, so the SavedDate element is removed from both
				// strings before they are compared.
				string saved = @"<SavedDate>[^<]*</SavedDate>";
				Assert.Equal(Regex.Replace(xml, saved, ""), Regex.Replace(new WZXSaveFormat().ProjectToXML(read, null, null, null, id), saved, ""));
				Assert.Equal(2, read.Elements.Count);
				Assert.Equal(design.LayerPathStrings(), read.LayerPathStrings());
			}
			finally
			{
				File.Delete(file);
			}
			// A one-line file of just "WZ" is not a valid WZX and must throw ReadFileException.
			Assert.Throws<ReadFileException>(() => new DesignProject().LoadWZX(new[] { "WZ" }, null, null));
		}

		/// <summary>
		/// One octagon opening at (2, 3) on two mats, built and ready for each format's save.
		/// </summary>
		private static DesignProject OctagonDesign()
		{
			var design = new DesignProject(16, 20, Types.UnitOfMeasure.Inches.instance.Guid);
			design.AddMat(Color.White, null);
			design.AddMat(Color.Navy, null);
			TemplateOpening octagon = design.AddTemplateOpening(WizTemplates.IDToGuid(103), 6, 8);
			octagon.X = 2;
			octagon.Y = 3;
			design.BuildElements();
			return design;
		}

		/// <summary>
		/// Rounds each decimal number to two places using the invariant culture, so 1.499999
		/// becomes 1.5. Numbers without a dot are left unchanged. This absorbs float noise from the
		/// JSON round trip.
		/// </summary>
		private static string[] Rounded(List<string> paths)
		{
			return paths.Select(p => Regex.Replace(p, @"\d+\.\d+", m => Math.Round(double.Parse(m.Value, CultureInfo.InvariantCulture), 2).ToString(CultureInfo.InvariantCulture))).ToArray();
		}

		[Fact]
		public void EachFileFormatReadsBackWhatItWrites()
		{
			string folder = Path.Combine(Path.GetTempPath(), "pictureframing-" + Guid.NewGuid());
			Directory.CreateDirectory(folder);
			try
			{
				DesignProject design = OctagonDesign();
				Guid id = Guid.NewGuid();
				var read = new DesignProject();
				// Load returns the project ID from the XML. The single element read back must sit
				// where the original did.
				Assert.Equal(id, read.Load(new FrameshopSaveFormat().ProjectToXML(design, null, new TicketMaterialList(), new TicketMaterialList(), id), null, new List<IFVRegion>()));
				Assert.Equal(design.Elements[0].Position, read.Elements.Single().Position);

				string wz2 = Path.Combine(folder, "d.wz2");
				File.WriteAllText(wz2, new WZ2SaveFormat().ProjectToWZ2(design, "notes", "1", id));
				read = new DesignProject();
				Assert.Equal(id, read.LoadWZ2(wz2));
				Assert.Equal(design.LayerPathStrings(), read.LayerPathStrings());

				// The Horizon JSON brings a custom shape back as cut art of the same outline.
				read = WallCoreProjectUtil.ImportJson(WallCoreUtil.LoadJson(WallCoreProjectUtil.ExportJson(design, "d.json")));
				// The imported project is built before comparing, since its path strings come from
				// its circuits.
				read.BuildElements();
				Assert.Equal(Rounded(design.LayerPathStrings()), Rounded(read.LayerPathStrings()));

				// Two closed contours, an outer rectangle and one inside it, which must read back
				// as two layers.
				var cutArt = new CutArtOpening { PathStr = "U:1;F0:0,0;L:0,2;L:3,2;L:3,0;L:0,0;*F0:0.5,0.5;L:0.5,1.5;L:2.5,1.5;L:2.5,0.5;L:0.5,0.5;*" };
				cutArt.SaveCutArt(Path.Combine(folder, "a.wcx"));
				var cutArtRead = new CutArtOpening();
				cutArtRead.ImportCutArtFile(Path.Combine(folder, "a.wcx"));
				Assert.Equal(cutArt.PathStr, cutArtRead.PathStr);
				Assert.Equal(2, cutArtRead.TotalLayers);

				var letters = new LetterMatOpening { DataXML = "<LetterMat><DRM><Title><ENU>T</ENU></Title><GUID>" + id + "</GUID><ContentID>0</ContentID></DRM><Limits><MinHeight>0.5</MinHeight><ForceKAR>1</ForceKAR></Limits><Data><Letter><Character>A</Character><LetterWidth>0.8</LetterWidth><LetterStr>U:1;F0:0,0;L:0.4,1;L:0.8,0;L:0,0;</LetterStr></Letter></Data></LetterMat>" };
				letters.SaveLetterMat(Path.Combine(folder, "f.lmx"));
				// A LetterMatOpening given only a FileName is expected to load its DataXML from
				// that file.
				Assert.Equal(letters.DataXML, new LetterMatOpening { FileName = Path.Combine(folder, "f.lmx") }.DataXML);

				var path = new PathFile { PathStr = "U:1;F0:0,0;L:0,2;L:3,2;" };
				path.Save(Path.Combine(folder, "p.wpx"));
				var pathRead = new PathFile();
				pathRead.LoadWPX(Path.Combine(folder, "p.WPX"));
				Assert.Equal(path.PathStr, pathRead.PathStr);

				var box = new BoxSetupInfo { BoxID = Guid.NewGuid(), Width = 4, Height = 3, Depth = 1, Thickness = 0.06f };
				// BoxFromXML returns both the setup info and the project ID the box was saved
				// under.
				var boxRead = new BoxSaveFormat().BoxFromXML(new BoxSaveFormat().BoxToXML(box, id));
				Assert.Equal(box, boxRead.info);
				Assert.Equal(id, boxRead.ProjectID);

				var layout = new NestingLayout { ID = id };
				layout.Add(new Sheet(layout, Guid.NewGuid(), new SizeF(32, 40), Guid.Empty, 0.06f, true));
				// Save and Load report success as bool, so both results are asserted.
				Assert.True(layout.Save(Path.Combine(folder, "l.wlf")));
				var layoutRead = new NestingLayout();
				Assert.True(layoutRead.Load(Path.Combine(folder, "l.wlf")));
				Assert.Equal(id, layoutRead.ID);
				Assert.Equal(new SizeF(32, 40), layoutRead.Sheets.Single().SheetSize);
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void ALayoutHandedToTheCutScreenKeepsEachCopyOfADesignWithItsTiles()
		{
			// Two copies of one design sit on a sheet with CopyIndex 1 and 2 and TileCount 3 and
			// 6. After the clone, asking for copy 2 must give the layer with 6 tiles.
			var layout = new NestingLayout();
			var sheet = new Sheet(layout, Guid.NewGuid(), new SizeF(32, 40), Guid.Empty, 0.06f, true);
			layout.Add(sheet);
			Guid design = Guid.NewGuid();
			for (int copy = 1; copy <= 2; copy++)
				sheet.Add(new PathLayer("U:1;F0:0,0;L:0,2;L:3,2;", sheet, new PointF(copy * 4, 0), design, Guid.NewGuid(), 0, 0, "", copy) { CopyIndex = copy, TileCount = copy * 3 });

			NestingLayout clone = layout.Clone();
			Assert.Equal(6, clone.GetLayersByProjectID(design, 2).Single().TileCount);
		}

		[Fact]
		public void ACopiedTemplateKeepsItsOwnOrnamentLayerParameters()
		{
			// The copy constructor must give the copy its own parameters. A change to the copy
			// must leave the original's value unchanged.
			var template = new OrnamentsTemplate();
			template.MixedLayers.Add(new OrnamentLayer(0) { Parameters = new TemplateParameters(WizTemplates.IDToGuid(103)) });
			float before = template.MixedLayers[0].Parameters[0];
			var copy = new OrnamentsTemplate(template);
			copy.MixedLayers[0].Parameters[0] = before + 1;
			Assert.Equal(before + 1, copy.MixedLayers[0].Parameters[0]);
			Assert.Equal(before, template.MixedLayers[0].Parameters[0]);
		}

		[Fact]
		public void ASheetWithABoxLayerWhoseBoxIsNotFoundStillGivesItsPath()
		{
			var layout = new NestingLayout();
			var sheet = new Sheet(layout, Guid.NewGuid(), new SizeF(32, 40), Guid.Empty, 0.06f, true);
			layout.Add(sheet);
			sheet.Add(new PathLayer("U:1;F0:0,0;L:0,2;L:3,2;", sheet, new PointF(4, 0), Guid.NewGuid(), Guid.NewGuid(), 0, 0, "", 1));
			// The sheet's path string before the box layer is added, used as the expected prefix.
			string withoutBox = sheet.GetPathString(sheet.SheetSize, 0, true, false, false);
			sheet.Add(new BoxLayer());
			// A default BoxLayer has no box to find, so it adds only a bare "U:1;" to the sheet's
			// path string.
			Assert.Equal(withoutBox + "U:1;", sheet.GetPathString(sheet.SheetSize, 0, true, false, false));
		}

		[Fact]
		public void ABuiltInTemplateBuildsOneOutlinePerLayerGrownByTheReveals()
		{
			// Asserts that layer 1 is the 6 by 8 opening itself and layer 0 is 6.5 by 8.5, that is
			// 0.25 larger on each side. The bottom outline is made of 8 lines.
			var design = new DesignProject(16, 20, Types.UnitOfMeasure.Inches.instance.Guid);
			TemplateOpening octagon = design.AddTemplateOpening(WizTemplates.IDToGuid(103), 6, 8);
			octagon.BuildElement();
			Assert.Equal(2, octagon.Circuits.Count);
			RectangleF bottom = Bounds(octagon.Circuits, 1), top = Bounds(octagon.Circuits, 0);
			Assert.Equal(new SizeF(6, 8), bottom.Size);
			Assert.Equal(6.5f, top.Width, 3);
			Assert.Equal(8.5f, top.Height, 3);
			Assert.Equal(8, octagon.Circuits.ByLayer(1)[0].Entities.Count(e => e.EntityType == CircuitEntityType.Line));
		}

		[Fact]
		public void PathStringsCarryEachToolsTokenAndParseBackToTheSameTools()
		{
			// A 2 by 3 rectangle cut with a drop bevel, and a pen 2 line from (0.5, 0.5) to (1.5,
			// 2.5).
			var circuits = new Circuits();
			var bevel = new Circuit(new CMCBevelTool(BevelToolType.Drop), 0);
			bevel.PathRect(0, 0, 2, 3);
			var pen = new Circuit(new CMCPenTool(PenToolType.Pen, 2), 0);
			pen.PathStart(0.5f, 0.5f);
			pen.PathLine(1.5f, 2.5f);
			circuits.Add(bevel);
			circuits.Add(pen);

			// With 1 passed, the string starts "U:1;". The bevel circuit starts with a D0 token
			// and the pen circuit with P2, where 2 is the pen number.
			string path = PathStringUtil.Generate(circuits, 1);
			Assert.StartsWith("U:1;D0:", path);
			Assert.Contains(";P2:0.5,0.5;L:1.5,2.5;", path);

			var read = new Circuits();
			// Parsing must restore the tool type, pen number and size of each circuit, in the same
			// order.
			PathStringUtil.Parse(path, read, 0, true);
			Assert.Equal(2, read.Count);
			Assert.Equal(BevelToolType.Drop, (read[0].Tool as CMCBevelTool).Bevel);
			Assert.Equal(new SizeF(2, 3), read[0].GetBoundsRec().Size);
			Assert.Equal(PenToolType.Pen, (read[1].Tool as CMCPenTool).Pen);
			Assert.Equal(2, (read[1].Tool as CMCPenTool).PenNumber);
			Assert.True(PathStringUtil.HasPen(path));
		}

		[Fact]
		public void AnSvgPathIsReadAtAbsolutePositionsThroughRelativeSegmentsAndArcs()
		{
			var svg = new XmlDocument();
			// The SVG is 100 by 50, and y is flipped as 50 - y. M 10 10 gives 10,40; l 20 0 is
			// relative and gives 30,40; the arc ends at 40,40; v 10 moves to y 20, which gives
			// 40,30.
			svg.LoadXml("<svg xmlns='http://www.w3.org/2000/svg' width='100' height='50'><path d='M 10 10 l 20 0 A 5 5 0 0 1 40 10 v 10'/></svg>");
			string path = new SVG(1, false).ConvertSVGToPath(svg);
			Assert.StartsWith("U:1;B:100,50;F0:10,40;L:30,40;F:30,40;Z:", path);
			Assert.EndsWith(",40,40;L:40,30;", path);
		}

		[Fact]
		public void TrueTypeTextIsCutAlongEachContourOfItsGlyphs()
		{
			var design = new DesignProject(16, 20, Types.UnitOfMeasure.Inches.instance.Guid);
			// The glyph "O" has an outer contour and an inner contour, so two circuits are
			// expected, the inner one inside the outer's bounds.
			TTFOpening text = design.AddTTF("O", "DejaVu Sans", 2, 2, true);
			text.BuildElement();
			Assert.Equal(2, text.Circuits.Count);
			RectangleF outer = text.Circuits.Select(c => c.GetBoundsRec()).OrderByDescending(r => r.Width).First();
			Assert.True(outer.Contains(text.Circuits.Select(c => c.GetBoundsRec()).OrderBy(r => r.Width).First()));
		}

		[Fact]
		public void RefittingTheOutsideIsUndoneFromItsRecordsAndRedoneTheSame()
		{
			// A 10 by 10 design holding an 8 by 10 opening at (1, 1). The refit grows the outside
			// to 12 by 14 and moves the opening to (2, 2), so 2 is left on every side.
			var design = new DesignProject(10, 10, Types.UnitOfMeasure.Inches.instance.Guid);
			TemplateOpening opening = design.AddTemplateOpening(WizTemplates.IDToGuid(101), 8, 10);
			opening.X = 1;
			opening.Y = 1;
			design.BuildElements();

			Assert.True(design.DynamicOutsidesCheck(PositioningLayer.Bottom));
			var refitted = new { design.OutsideWidth, design.OutsideHeight, opening.Location };
			Assert.Equal(new SizeF(12, 14), new SizeF(design.OutsideWidth, design.OutsideHeight));
			Assert.Equal(new PointF(2, 2), opening.Location);

			// The group holds the element as it was and the old size, as the editor's undo reads it.
			Assert.Equal(1, design.UndoStack.Count);
			// Applies the undo group by hand: each UndoElements restores its saved elements by
			// Index, and a Size change restores the old width and height.
			foreach (UndoItemBase item in design.UndoStack.Pop())
			{
				if (item is UndoElements undoElements)
					foreach (BaseElement old in undoElements.Elements)
						design.Elements.First(e => e.Index == old.Index).Update(old);
				else if (item is UndoDesignChange change && change.DesignChangeType == UndoDesignChangeType.Size)
				{
					design.OutsideWidth = change.Value1;
					design.OutsideHeight = change.Value2;
				}
			}
			Assert.Equal(new SizeF(10, 10), new SizeF(design.OutsideWidth, design.OutsideHeight));
			Assert.Equal(new PointF(1, 1), opening.Location);
			// Popping the only group empties the stack.
			Assert.Equal(0, design.UndoStack.Count);

			// Running the same refit again must reach exactly the size and position of the first
			// run.
			Assert.True(design.DynamicOutsidesCheck(PositioningLayer.Bottom));
			Assert.Equal(refitted, new { design.OutsideWidth, design.OutsideHeight, opening.Location });
		}

		[Fact]
		public void OnAMachineWithoutToolLicencesOpeningsAreCutWithTheNormalBlade()
		{
			// A precondition of the test machine: bevel and pen tools are unlicensed and the
			// router is licensed.
			Assert.False(CMCTool.IsToolLicensed(ToolType.Bevel));
			Assert.False(CMCTool.IsToolLicensed(ToolType.Pen));
			Assert.True(CMCTool.IsToolLicensed(ToolType.Router));

			var design = new DesignProject(16, 20, Types.UnitOfMeasure.Inches.instance.Guid);
			TemplateOpening opening = design.AddTemplateOpening(WizTemplates.IDToGuid(101), 8, 10);
			// The drop bevel asked for here is expected to be cut with the normal bevel because
			// the bevel tool is unlicensed.
			opening.Bevels[0] = BevelType.Drop;
			opening.BuildElement();
			Assert.All(opening.Circuits, c => Assert.Equal(BevelToolType.Normal, (c.Tool as CMCBevelTool).Bevel));
		}
	}

	/// <summary>
	/// Uses the local database because repositories, assets and plug-in lookups are stored in it.
	/// </summary>
	[Collection("LocalDatabase")]
	public class PictureFramingPluginTests : LocalDatabaseTest
	{
		/// <summary>
		/// Puts the example plug-in into a repository as an asset under the plug-in's ID, as the
		/// import does.
		/// </summary>
		private static Guid AddPluginAsset(RepositoryRec repo, string file, Guid id)
		{
			// Copies the plug-in file from bin/Plugins, three folders above the test binaries,
			// into the repository folder. The asset's FilePath is relative to that folder.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "bin", "Plugins", file), Path.Combine(repo.DirectoryPath, file));
			Assert.True(new AssetRec { ID = id, FilePath = file, RepositoryID = repo.Id }.SaveAsset());
			return id;
		}

		[Fact]
		public void TheExamplePluginsLoadFromTheirAssetsAndDrawTheirPaths()
		{
			// The repository folder path keeps a trailing separator.
			string repoFolder = Path.Combine(folder, "Plugins") + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(repoFolder);
			var repo = new RepositoryRec { Type = Types.RepositoryType.FileSystem.instance, DirectoryPath = repoFolder };
			Assert.True(repo.Save());
			Guid boxID = AddPluginAsset(repo, "ExampleBox.wpb", new Guid("6f1f5c1e-52a4-4d0b-9a63-3b0d1c7e2a10"));
			Guid templateID = AddPluginAsset(repo, "ExampleTemplate.wpt", new Guid("0c8e2b7a-7d35-4f3e-8a51-5e2f9d4b6c21"));

			PluginManager plugins = PluginManager.GetPluginsHelper();
			// InitPlugins finds the plug-ins through the assets saved above. The box plug-in is
			// listed under its asset ID.
			plugins.InitPlugins();
			Assert.Equal(new[] { boxID }, plugins.BoxPlugins.Select(b => b.ID));
			Assert.Equal("EX1", plugins.TemplatePlugins.Single().TemplateCode);
			Assert.Equal(repo.Id, PluginManager.GetPluginRepository(templateID).Id);

			// The box's net is cut through, its base creased.
			var layer = new BoxLayer(new BoxSetupInfo { BoxID = boxID, Width = 4, Height = 3, Depth = 1 }, null, PointF.Empty, Guid.Empty, Guid.Empty, 0, string.Empty, 0);
			Circuits box = layer.GetBoxCircuits();
			Assert.Equal(new SizeF(6, 5), layer.OutsideSize);
			Assert.Equal(new SizeF(6, 5), box[0].GetBoundsRec().Size);
			Assert.Equal(BevelToolType.Ninety, (box[0].Tool as CMCBevelTool).Bevel);
			Assert.Equal(PenToolType.Crease, (box[1].Tool as CMCPenTool).Pen);

			// A design opening made from the template is cut as a rounded rectangle on each layer.
			var design = new DesignProject(16, 20, Types.UnitOfMeasure.Inches.instance.Guid);
			// On layer 0 the plug-in template keeps the requested 8 by 10. Layer 1 is 7.5 by 9.5,
			// that is 0.25 smaller on each side.
			TemplateOpening opening = design.AddTemplateOpening(templateID, 8, 10);
			Assert.Equal(TemplateStyle.Plugin, opening.Style);
			opening.BuildElement();
			Assert.Equal(new SizeF(8, 10), opening.Circuits.ByLayer(0).GetBoundsRec().Size);
			RectangleF inner = opening.Circuits.ByLayer(1).GetBoundsRec();
			Assert.Equal(7.5f, inner.Width, 3);
			Assert.Equal(9.5f, inner.Height, 3);
			Assert.Contains(opening.Circuits.ByLayer(0)[0].Entities, e => e.EntityType == CircuitEntityType.Spline);
		}
	}

	/// <summary>
	/// A nesting layout's notes and sizes read back, and an undo step pushed after an undo.
	/// </summary>
	public class PictureFramingLayoutAndUndoTests
	{
		[Fact]
		public void ALayoutSavedWhereTheDecimalMarkIsACommaKeepsItsNotesAndSheetSize()
		{
			string file = Path.Combine(Path.GetTempPath(), "pictureframing-" + Guid.NewGuid() + ".wlf");
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// de-DE writes 32.5 as "32,5", so this checks that the file reads back the same under
			// a comma decimal mark. The culture is restored in finally.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				var layout = new NestingLayout { ID = Guid.NewGuid(), Notes = "Cut first, then frame" };
				layout.Add(new Sheet(layout, Guid.NewGuid(), new SizeF(32.5f, 40), Guid.Empty, 0.06f, true));
				Assert.True(layout.Save(file));

				var read = new NestingLayout();
				Assert.True(read.Load(file));
				Assert.Equal("Cut first, then frame", read.Notes);
				Assert.Equal(new SizeF(32.5f, 40), read.Sheets.Single().SheetSize);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
				File.Delete(file);
			}
		}

		[Fact]
		public void AStepPushedAfterAnUndoCanItselfBeUndone()
		{
			var design = new DesignProject(16, 20, Types.UnitOfMeasure.Inches.instance.Guid);
			// Pushes a size change and pops it as an undo would. The next push must then be the
			// only entry and sit on top.
			design.AddDesignChangeToUndo(UndoDesignChangeType.Size, 16, 20, string.Empty);
			Assert.NotNull(design.UndoStack.Pop());

			design.AddDesignChangeToUndo(UndoDesignChangeType.Size, 12, 14, string.Empty);
			Assert.Equal(1, design.UndoStack.Count);
			Assert.Equal(12, (design.UndoStack.Pop().Single() as UndoDesignChange).Value1);
		}
	}
}
