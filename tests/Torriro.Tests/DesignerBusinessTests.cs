// Tests of the designer business rules: the auto-pack of designs onto sheets, designs and box
// projects saved as assets and loaded back, the designer settings, and content packages.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Designer.Business;
using Xunit;

namespace Torriro.Tests
{
	public class DesignerBusinessAutoPackTests
	{
		/// <summary>
		/// Each placed design must lie inside the sheet, and each pair must be separated along x or
		/// along y. Touching edges count as apart.
		/// </summary>
		private static void AssertInsideAndApart(List<MappedImageInfo> placed, float sheetWidth, float sheetHeight)
		{
			foreach (MappedImageInfo a in placed)
			{
				Assert.True(a.X >= 0 && a.Y >= 0 && a.X + a.ImageInfo.Width <= sheetWidth && a.Y + a.ImageInfo.Height <= sheetHeight);
				foreach (MappedImageInfo b in placed.Where(b => b != a))
					Assert.True(a.X + a.ImageInfo.Width <= b.X || b.X + b.ImageInfo.Width <= a.X ||
						a.Y + a.ImageInfo.Height <= b.Y || b.Y + b.ImageInfo.Height <= a.Y);
			}
		}

		[Fact]
		public void DesignsArePlacedApartOnAsFewSheetsAsFitAndOneThatFitsNoSheetIsRefused()
		{
			// The third argument is each design's id, which the ids check reads back.
			var designs = new List<ImageInfo> { new ImageInfo(10, 8, 0), new ImageInfo(12, 6, 1), new ImageInfo(8, 8, 2) };
			List<NestingSprite> sheets = DesignPacker.PackDesigns(true, 32, 40, designs, 1f);
			Assert.Single(sheets);
			Assert.Equal(new[] { 0, 1, 2 }, sheets[0].MappedImages.Select(m => m.ImageInfo.id).OrderBy(id => id));
			AssertInsideAndApart(sheets[0].MappedImages, 32, 40);

			// Three 20 by 30 designs are each expected on a sheet of their own.
			var large = new List<ImageInfo> { new ImageInfo(20, 30, 0), new ImageInfo(20, 30, 1), new ImageInfo(20, 30, 2) };
			sheets = DesignPacker.PackDesigns(false, 32, 40, large, 1f);
			Assert.Equal(3, sheets.Count);
			Assert.All(sheets, sheet => Assert.Single(sheet.MappedImages));

			// A design 50 long exceeds both sheet sides of 32 and 40. The whole pack then returns
			// null, not a partial result.
			designs.Add(new ImageInfo(50, 5, 3));
			Assert.Null(DesignPacker.PackDesigns(true, 32, 40, designs, 1f));
			// With false as the first argument, a design 33 long is refused even though 33 is
			// within the sheet's 40.
			Assert.Null(DesignPacker.PackDesigns(false, 32, 40, new List<ImageInfo> { new ImageInfo(8, 8, 0), new ImageInfo(33, 5, 1) }, 1f));
		}
	}

	/// <summary>
	/// The local database in the test's own data folder, with a repository folder for the files.
	/// </summary>
	public abstract class DesignerDataFolderTest : DataFolderTest, IDisposable
	{
		protected readonly RepositoryRec repository;

		protected DesignerDataFolderTest()
		{
			CommonGlobals.InitializeLocalDb();
			// The repository folder sits under the test's data folder and ends with a separator.
			repository = new RepositoryRec { Id = Guid.NewGuid(), DirectoryPath = Path.Combine(folder, "Designs") + Path.DirectorySeparatorChar };
			Directory.CreateDirectory(repository.DirectoryPath);
			repository.Save();
		}

		/// <summary>
		/// The class lists IDisposable again, so interface calls reach this method even though it
		/// hides the base Dispose. It drops the database and the cached Defaults before the base
		/// cleanup runs.
		/// </summary>
		public new void Dispose()
		{
			CommonGlobals.DB.Dispose();
			CommonGlobals.DB = null;
			DesignerGlobals.Defaults = null;
			base.Dispose();
		}

		/// <summary>
		/// A 16 by 20 design with two mats and an 8 by 10 opening in the middle.
		/// </summary>
		public static TProjectRec NewDesign(string fileName, Guid repositoryID)
		{
			var project = new TProjectRec { ID = Guid.NewGuid(), FilePath = fileName, RepositoryID = repositoryID };
			project.Design.OutsideWidth = 16;
			project.Design.OutsideHeight = 20;
			project.Design.AddMat(Color.White, null);
			project.Design.AddMat(Color.Navy, null);
			// The 8 by 10 opening at (4,5) sits in the middle of the 16 by 20 design: (16 - 8) / 2
			// = 4 and (20 - 10) / 2 = 5.
			TemplateOpening opening = project.Design.AddTemplateOpening(Types.Product.MatDesign.ProductID.Templates.Rectangle.guid, 8, 10);
			opening.X = 4;
			opening.Y = 5;
			// The record's own fields, such as OutsideWidth, are filled from the design here and
			// read back later.
			TicketDesign.UpdateProjectDetailsFromDesign(project, project.Design);
			return project;
		}
	}

	public class DesignerBusinessProjectTests : DesignerDataFolderTest
	{
		[Fact]
		public void ADesignIsSavedAsAnAssetAndLoadedBackWithItsSnapshot()
		{
			TProjectRec project = NewDesign("rose.wzx", repository.Id);
			string snapshot = new WZXSaveFormat().ProjectToXML(project.Design, project.ID.Value);
			// The snapshot wraps the design's own XML and records the 16 by 20 size in inches.
			project.Design.Snapshots.Add(new DesignSnapshot("<ProjectSnapshot>" + snapshot + "</ProjectSnapshot>", "first", Types.UnitOfMeasure.Inches.guid, 16, 20));
			string file = project.GetFullFilePath();
			// The file is written before SaveAsset records the project.
			ProjectExport.SaveWZX(project.Design, project.PictureList, project.Frames, project.Mats, file, project.ID.Value);
			Assert.True(project.SaveAsset());

			var read = new TProjectRec();
			Assert.True(read.Load(project.ID.Value));
			Assert.Equal(project.ID, read.ID);
			Assert.Equal(16, read.OutsideWidth);
			Assert.Equal(2, read.Design.MatLayers.Count);
			TemplateOpening opening = Assert.Single(read.Design.Elements.OfType<TemplateOpening>());
			Assert.Equal(new RectangleF(4, 5, 8, 10), new RectangleF(opening.X, opening.Y, opening.Width, opening.Height));
			TProjectSnapshotRec readSnapshot = Assert.Single(read.Snapshots);
			// A thumbnail is expected on the loaded snapshot even though the test set none.
			Assert.NotNull(readSnapshot.Thumbnail);
			Assert.Equal(20, readSnapshot.OutsideHeight);

			// Building an asset from the saved file gives the design type, the path relative to
			// the repository and the 16 by 20 bounds.
			AssetRec asset = AssetFactory.CreateAssetFromFile(file, repository);
			Assert.Equal(Types.Project.Design.guid, asset.AssetTypeID);
			Assert.Equal("rose.wzx", asset.FilePath);
			Assert.Equal(new SizeF(16, 20), AssetFactory.GetAssetBounds(asset));
			// Importing a file that does not exist returns null.
			Assert.Null(ProjectImport.ImportDesign(Path.Combine(folder, "none.wzx"), false));
		}

		private static readonly string ExamplePlugins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "bin", "Plugins", "ExampleBox.wpb");

		[Fact]
		public void ABoxProjectIsSavedAsAnAssetLoadedBackAndPutOnALayout()
		{
			string plugin = Path.Combine(repository.DirectoryPath, "tray.wpb");
			// The example box plugin is copied into the repository folder, so its asset points
			// inside the repository.
			File.Copy(ExamplePlugins, plugin);
			AssetRec boxAsset = AssetFactory.CreateAssetFromFile(plugin, repository);
			Assert.True(boxAsset.SaveAsset());

			var box = new TBoxProjectRec { FilePath = "tray.wbx", RepositoryID = repository.Id };
			box.SetupInfo.BoxID = boxAsset.ID.Value;
			box.SetupInfo.UnitOfMeasure = Types.UnitOfMeasure.Inches.guid;
			box.SetupInfo.Width = 10;
			box.SetupInfo.Height = 8;
			box.SetupInfo.Depth = 2;
			// The box file is written before SaveAsset records the project.
			ProjectExport.SaveWBX(box, box.GetFullFilePath());
			Assert.True(box.SaveAsset());

			var read = new TBoxProjectRec();
			Assert.True(read.Load(box.ID.Value));
			Assert.Equal(new SizeF(10, 8), new SizeF(read.OutsideWidth, read.OutsideHeight));
			Assert.Equal(boxAsset.ID, read.SetupInfo.BoxID);
			Assert.IsType<TBoxProjectRec>(AssetFactory.ResolveProjectFromAsset(AssetRec.LoadAsset(box.ID.Value)));

			var layout = new NestingLayout();
			layout.AddSheet(new SizeF(32, 40));
			AssetFactory.AddProjectToLayout(read, layout, new PointF(1, 1));
			// The outside size of 14 by 12 matches the 10 by 8 box grown by twice its depth of 2
			// on each axis.
			var boxLayer = new BoxLayer(layout.Projects.Values.Single().Data as Torriro.Plugins.Boxes.BoxSetupInfo, layout[0], new PointF(1, 1), read.ID.Value, Guid.NewGuid(), 0, "tray", 1);
			Assert.Equal(new SizeF(14, 12), boxLayer.OutsideSize);
		}

		[Fact]
		public void DesignerSettingsAreSavedAndReadBackInTheSlotOfEachUnit()
		{
			DesignerSettings settings = DesignerGlobals.Defaults;
			// 11 is set while the current unit is inches.
			settings.StartMatWidth = 11;
			CoreGlobals.CurrentUnitOfMeasure = Types.UnitOfMeasure.Centimeters.instance;
			try
			{
				settings.StartMatWidth = 28;
				settings.SaveDesignerSettings();

				DesignerGlobals.Defaults = null;
				// After a reload, centimetres read 28 and inches still read 11, so each unit keeps
				// its own value.
				Assert.Equal(28, DesignerGlobals.Defaults.StartMatWidth);
				CoreGlobals.CurrentUnitOfMeasure = Types.UnitOfMeasure.Inches.instance;
				Assert.Equal(11, DesignerGlobals.Defaults.StartMatWidth);
			}
			finally
			{
				// Inches are restored even if an assert fails, for the tests that follow.
				CoreGlobals.CurrentUnitOfMeasure = Types.UnitOfMeasure.Inches.instance;
			}
			// Both units' values live in a single stored designer settings record.
			Assert.Single(CommonGlobals.DB.GetCollection<SettingsPoco>("Settings").Find(s => s.MasterTypeId == Types.SettingDefault.Store.Designer.guid));
		}

		[Fact]
		public void AContentPackageIsInstalledFromALocalPackageFileAndItsDesignIsUsable()
		{
			TProjectRec design = NewDesign("rose.wzx", Guid.Empty);
			string wzx = Path.Combine(folder, "rose.wzx");
			ProjectExport.SaveWZX(design.Design, wzx, design.ID.Value);
			var package = new Package { Name = "Roses", ID = Guid.NewGuid(), PackageType = Types.PackageType.Content.guid, Version = "2" };
			package.AddFolder("FOLDER_Projects", "Projects");
			package.AddFile("PROJECT_" + design.ID, "rose.wzx", "Projects", "@PROJECT", File.ReadAllBytes(wzx));
			package.SetProperty("PROP_LicenseID", "0");
			string source = Path.Combine(folder, "download", "Roses.wizpkg");
			Directory.CreateDirectory(Path.GetDirectoryName(source));
			// Save returns an empty string when it succeeds. The progress callback does nothing
			// here.
			Assert.Equal(string.Empty, package.Save(source, null, (command, name, detail) => { }));

			InstallCompleteEventArgs installed = null;
			var finished = new ManualResetEventSlim();
			// The file URL points at the local package file, so the install reads it from disk.
			var published = new PublishedPackage { Id = package.ID, Name = "Roses", PackageTypeId = Types.PackageType.Content.guid, Version = 2, FileUrl = new Uri(source).AbsoluteUri, PublishedDate = new DateTime(2024, 3, 1) };
			// The call returns true when the install starts. The result arrives through the
			// callback, which is waited on for up to 60 seconds.
			Assert.True(new PackageInstaller().DownloadAndInstallFile(published, 0, null, null, (sender, e) => { installed = e; finished.Set(); }));
			Assert.True(finished.Wait(TimeSpan.FromSeconds(60)));
			Assert.Equal(PackageImportError.None, installed.Error);

			var packages = new TPackageList();
			packages.LoadAll();
			// After the stale entries are removed, exactly one installed package must remain.
			packages.RemoveMissing();
			TPackageRec record = Assert.Single(packages);
			Assert.Equal(("Roses", 2, true), (record.Name, record.Version, record.InstallComplete));
			// The design's asset is marked as coming from a package and resolves to the 16 wide
			// project.
			AssetRec asset = AssetRec.LoadAsset(design.ID.Value);
			Assert.True(asset.IsPackageFile());
			Assert.Equal(16, ((TProjectRec)AssetFactory.ResolveProjectFromAsset(asset)).OutsideWidth);
		}

		[Fact]
		public void TheCutArtOfAWfxDesignIsKeptAsCutArt()
		{
			TProjectRec project = NewDesign("rose.wfx", Guid.Empty);
			var cutArt = new CutArtOpening { PathStr = "U:1;F0:0,0;L:0,2;L:3,2;L:3,0;L:0,0;*", ContentID = Guid.NewGuid() };
			project.Design.AddCutArtOpening(cutArt, 3, 2);
			string wcx = Path.Combine(folder, "rose.wcx");
			cutArt.SaveCutArt(wcx);
			string xml = new WZXSaveFormat().ProjectToXML(project.Design, project.ID.Value);
			string wfx = Path.Combine(folder, "rose.wfx");
			using (var zip = new Ionic.Zip.ZipFile())
			{
				// The design.xml entry holds "WFX" followed by the XML encrypted with the
				// frameshop key. The cut art file is placed at the root of the zip.
				zip.AddEntry("design.xml", "WFX" + new Torriro.Common.FileEncryption().Encrypt(new Torriro.Common.EncryptionKey(Torriro.Common.EncryptionKey.KeyType.TorriroFrameshop), xml));
				zip.AddFile(wcx, "");
				zip.Save(wfx);
			}

			ProjectImport.ImportWFX(wfx, false);
			// After the import, the cut art's content ID resolves to an asset of the CutArt type.
			Assert.Equal(Types.CutContent.CutArt.guid, AssetRec.LoadAsset(cutArt.ContentID).AssetTypeID);
		}

		[Fact]
		public void TheInstallOfTheListedPackagesIsReportedDoneWhenOneHasNoFileUrl()
		{
			// Binding to port 0 picks a free loopback port, which the listener below then uses.
			var port = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			port.Start();
			string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)port.LocalEndpoint).Port;
			port.Stop();
			string content = Types.PackageType.Content.guid.ToString();
			// The listing names two content packages. The second, Tulips, has an empty FileUrl.
			byte[] listing = System.Text.Encoding.UTF8.GetBytes("[{\"Id\":\"" + Guid.NewGuid() + "\",\"Name\":\"Roses\",\"PackageTypeId\":\"" + content + "\",\"Version\":1,\"FileUrl\":\"" + new Uri(Path.Combine(folder, "Roses.wizpkg")).AbsoluteUri + "\"},"
				+ "{\"Id\":\"" + Guid.NewGuid() + "\",\"Name\":\"Tulips\",\"PackageTypeId\":\"" + content + "\",\"Version\":1,\"FileUrl\":\"\"}]");
			// The web services base address is pointed at the local listener.
			new WebServicesSettings { BaseURL = url }.Save();
			InstallCompleteEventArgs installed = null;
			using (var server = new System.Net.HttpListener())
			{
				server.Prefixes.Add(url + "/");
				server.Start();
				// The listener answers a single request with the listing, then closes the
				// response.
				server.BeginGetContext(result =>
				{
					System.Net.HttpListenerContext request = server.EndGetContext(result);
					request.Response.OutputStream.Write(listing, 0, listing.Length);
					request.Response.Close();
				}, null);
				DesignerGlobals.CustomerPackages.InstallComplete = (sender, e) => installed = e;
				try
				{
					DesignerGlobals.CustomerPackages.LoadCustomerPackagesAsync(null);
					// Windows Forms messages are pumped for at most 300 × 50 ms = 15 seconds,
					// until the completion callback fires.
					for (int i = 0; i < 300 && installed == null; i++)
					{
						System.Windows.Forms.Application.DoEvents();
						Thread.Sleep(50);
					}
				}
				finally
				{
					// The handler is removed even on failure, so later tests are not reported to
					// it.
					DesignerGlobals.CustomerPackages.InstallComplete = null;
				}
			}
			// If the wait ran out, installed is null and the assert fails on the value rather than
			// throwing.
			Assert.Equal(PackageImportError.PackageEmpty, installed?.Error);
		}
	}

	/// <summary>
	/// Designs nested side by side in a drop are placed apart.
	/// </summary>
	public class DesignerBusinessAutoPackDropTests
	{
		[Fact]
		public void DesignsNestedSideBySideInADropWithAPadDoNotOverlap()
		{
			float pad = NestMapper.MasterPad;
			// MasterPad is static, so it is saved and then restored in the finally block.
			NestMapper.MasterPad = 1;
			try
			{
				// A 30 by 30 frame with a 26 by 26 drop at (2,2), together with two 10 by 10
				// designs.
				var frame = new ImageInfo(30, 30, 0, new ImageDrop { X = 2, Y = 2, Width = 26, Height = 26 });
				var designs = new List<ImageInfo> { frame, new ImageInfo(10, 10, 1), new ImageInfo(10, 10, 2) };
				List<NestingSprite> sheets = DesignPacker.PackDesigns(false, 40, 40, designs, 1f);
				MappedImageInfo[] inDrop = Assert.Single(sheets).MappedImages.Where(m => m.ImageInfo.id != 0).ToArray();
				Assert.Equal(2, inDrop.Length);
				MappedImageInfo a = inDrop[0], b = inDrop[1];
				Assert.True(a.X + a.ImageInfo.Width <= b.X || b.X + b.ImageInfo.Width <= a.X ||
					a.Y + a.ImageInfo.Height <= b.Y || b.Y + b.ImageInfo.Height <= a.Y);
			}
			finally
			{
				NestMapper.MasterPad = pad;
			}
		}
	}

	/// <summary>
	/// The ticket design's job snapshots.
	/// </summary>
	public class DesignerBusinessTicketDesignTests : DesignerDataFolderTest
	{
		/// <summary>
		/// A design's first snapshot has a frame and its second none (an empty list is saved as no
		/// Frames node): the second job snapshot lists no frame.
		/// </summary>
		[Fact]
		public void ASnapshotWithoutFramesDoesNotTakeThePreviousSnapshotsFrames()
		{
			TProjectRec project = NewDesign("rose.wzx", repository.Id);
			string design = new WZXSaveFormat().ProjectToXML(project.Design, project.ID.Value);
			// The first snapshot adds a Frames node holding one TicketProduct. The second has no
			// Frames node.
			project.Design.Snapshots.Add(new DesignSnapshot("<ProjectSnapshot>" + design + "<Frames><TicketProduct /></Frames></ProjectSnapshot>", "framed", Types.UnitOfMeasure.Inches.guid, 16, 20));
			project.Design.Snapshots.Add(new DesignSnapshot("<ProjectSnapshot>" + design + "</ProjectSnapshot>", "plain", Types.UnitOfMeasure.Inches.guid, 16, 20));

			// Rebuilds the job snapshots from the design's snapshots, using the default pens.
			TicketDesign.UpdateProjectSnapshotsFromDesign(project, project.Design, DesignerGlobals.Defaults.Pens);

			var xml = new XmlDocument();
			xml.LoadXml(project.Snapshots[0].SnapshotXML);
			Assert.NotNull(xml.DocumentElement.SelectSingleNode("Frames/TicketProduct"));
			xml.LoadXml(project.Snapshots[1].SnapshotXML);
			Assert.Null(xml.DocumentElement.SelectSingleNode("Frames"));
		}
	}
}
