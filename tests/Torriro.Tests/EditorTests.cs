// Tests of the editor's design browser in the control page (listing, thumbnails, search, date sort,
// move, rename, delete, the Cut pick) and its new-design window (a two-opening mat from a template, saved
// as an asset the browser lists; the Box tab refusing OK with no box plug-in taken in).
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Designer.Business;
using Torriro.Designer.Editor;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// Shares the "LocalDatabase" xUnit collection, so these tests never run in parallel with
	/// others in it. The unqualified folder, repository and NewDesign used below are inherited from
	/// DesignerDataFolderTest.
	/// </summary>
	[Collection("LocalDatabase")]
	public class EditorBrowseTests : DesignerDataFolderTest, IDisposable
	{
		private frmControlPage page;
		private ucBrowse browse;
		/// <summary>
		/// Field initializers run before the constructor body, so this holds the runner's context
		/// from before the constructor replaces it; Dispose puts it back.
		/// </summary>
		private readonly SynchronizationContext testContext = SynchronizationContext.Current;

		/// <summary>
		/// The thumbnail loader reports back to the thread that started it, as to the program's
		/// window thread (see DataFolderTest).
		/// </summary>
		public EditorBrowseTests()
		{
			// With a WinForms context installed, the BackgroundWorker posts its progress and
			// completion to this thread, where they run only when Settle pumps messages.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
		}

		/// <summary>
		/// The class re-lists IDisposable, so xUnit's Dispose call maps to this method, which hides
		/// the base one. The page is disposed while the WinForms context is still current, then the
		/// context and the static browse and plug-in state are reset so the next test starts fresh,
		/// and base.Dispose runs last.
		/// </summary>
		public new void Dispose()
		{
			page?.Dispose();
			SynchronizationContext.SetSynchronizationContext(testContext);
			BrowseUtil.DefaultSearchPath = null;
			PluginManager.GetPluginsHelper().BoxPlugins = null;
			PluginManager.GetPluginsHelper().TemplatePlugins = null;
			base.Dispose();
		}

		/// <summary>
		/// A design of the repository saved as the program saves one, its file last written then.
		/// </summary>
		private TProjectRec SaveDesign(RepositoryRec repo, string fileName, DateTime written)
		{
			TProjectRec project = NewDesign(fileName, repo.Id);
			// The file is written first and the asset record second. The write time is set after
			// both, so neither save overwrites the date the date-sort test depends on.
			ProjectExport.SaveWZX(project.Design, project.PictureList, project.Frames, project.Mats, project.GetFullFilePath(), project.ID.Value);
			Assert.True(project.SaveAsset());
			File.SetLastWriteTime(project.GetFullFilePath(), written);
			return project;
		}

		private RepositoryRec NewRepository(string name)
		{
			// The trailing separator matters: the tree nodes compared below are keyed by the
			// directory path with its closing separator.
			var repo = new RepositoryRec { Id = Guid.NewGuid(), DirectoryPath = Path.Combine(folder, name) + Path.DirectorySeparatorChar };
			Directory.CreateDirectory(repo.DirectoryPath);
			repo.Save();
			return repo;
		}

		private T Find<T>(string name) where T : Control
		{
			return Find<T>(browse, name);
		}

		private static T Find<T>(Control owner, string name) where T : Control
		{
			// Searches every nested control; a missing name throws on [0] rather than returning
			// null.
			return (T)owner.Controls.Find(name, true)[0];
		}

		private T Field<T>(string name)
		{
			// Reads a private ucBrowse field by name; a renamed field gives null from GetField and
			// a NullReferenceException here.
			return (T)typeof(ucBrowse).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(browse);
		}

		/// <summary>
		/// Lets the thumbnail loader finish.
		/// </summary>
		private void Settle()
		{
			// When browse is null, worker is null and the loop only waits out the 300 ms floor.
			var worker = browse == null ? null : Field<System.ComponentModel.BackgroundWorker>("workerImageLoader");
			DateTime start = DateTime.Now;
			// Waits at least 300 ms even when the worker is idle, because it may not have started
			// yet. After that, the loop ends as soon as the worker is idle, with 60 s as a hard
			// cap. For example, a load finishing at 120 ms still waits until 300 ms, and one still
			// busy at 60 s is abandoned.
			while ((worker?.IsBusy == true || DateTime.Now - start < TimeSpan.FromMilliseconds(300)) && DateTime.Now - start < TimeSpan.FromSeconds(60))
			{
				// Pumping messages runs the worker callbacks posted through the WinForms context.
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		private void ShowBrowser()
		{
			browse = new ucBrowse();
			page = new frmControlPage(browse, "Browse");
			page.Show();
			Settle();
		}

		/// <summary>
		/// The new design window, after the template pictures the start renders.
		/// </summary>
		private static frmNewDesign ShowNewDesign()
		{
			// The window expects the template bitmaps that the program's start loads, so they are
			// loaded before it is built.
			DesignerGlobals.LoadTemplateBitmaps();
			var newDesign = new frmNewDesign();
			newDesign.Show();
			return newDesign;
		}

		private void Open(RepositoryRec repo)
		{
			TreeView tree = Find<TreeView>("tvDirectory");
			// Selecting the node found by its path key is what makes the browser list that folder.
			tree.SelectedNode = tree.Nodes.Find(repo.DirectoryPath, true)[0];
			Settle();
		}

		private string[] Listed()
		{
			ListView list = Find<ListView>("lvPreview");
			// The list is virtual, so its length is VirtualListSize and each Items[i] is built on
			// demand by the list's retrieve handler.
			return Enumerable.Range(0, list.VirtualListSize).Select(i => list.Items[i].Text).ToArray();
		}

		private void Select(params int[] indexes)
		{
			ListView list = Find<ListView>("lvPreview");
			list.SelectedIndices.Clear();
			foreach (int index in indexes)
				list.SelectedIndices.Add(index);
			Application.DoEvents();
		}

		private static void Click(WizButton button)
		{
			button.NotifyDefault(true);
			button.PerformClick();
		}

		/// <summary>
		/// Clicks a button and answers the dialog it opens from a timer ticking in its modal loop.
		/// </summary>
		private void ClickAndAnswer(WizButton button, Action<Form> answer)
		{
			// A WinForms timer ticks on this thread even inside the dialog's modal loop, so it can
			// answer while Click blocks. It keeps answering every 50 ms until the click returns,
			// and is then disposed.
			using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
			{
				timer.Tick += (sender, e) =>
				{
					// The page itself is excluded, leaving the first other modal form, which is
					// the dialog the click opened.
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != page && f.Modal);
					if (box != null)
						answer(box);
				};
				timer.Start();
				Click(button);
			}
			Settle();
		}

		[Fact]
		public void TheBrowserListsAFolderWithThumbnailsFindsADesignBySearchTwiceAndSortsByDate()
		{
			SaveDesign(repository, "rose.wzx", new DateTime(2021, 5, 1));
			// The tulip file is written without an asset record. The assertion that LoadAsset
			// finds one after browsing shows the browser records unknown files it lists.
			TProjectRec tulip = NewDesign("tulip.wzx", repository.Id);
			ProjectExport.SaveWZX(tulip.Design, tulip.PictureList, tulip.Frames, tulip.Mats, tulip.GetFullFilePath(), tulip.ID.Value);
			File.SetLastWriteTime(tulip.GetFullFilePath(), new DateTime(2020, 5, 1));
			ShowBrowser();

			TreeView tree = Find<TreeView>("tvDirectory");
			Assert.Equal(repository.DirectoryPath, tree.SelectedNode.Name);
			// Listed names come back with the extension in upper case.
			Assert.Equal(new[] { "rose.WZX", "tulip.WZX" }, Listed().OrderBy(n => n));
			Assert.NotNull(AssetRec.LoadAsset(tulip.ID.Value));
			var thumbnails = Field<ImageList>("imageListPreview");
			Assert.True(thumbnails.Images.ContainsKey(tulip.ID.ToString()));
			Assert.NotNull(AssetRec.LoadAsset(tulip.ID.Value).GetThumbnailImageRec());

			Find<TextBox>("tbSearchBar").Text = "tul";
			Click(Find<WizButton>("btnSearch"));
			Settle();
			// Search results may carry more text after a line break, so only the first line is
			// compared.
			Assert.Equal(new[] { "tulip.WZX" }, Listed().Select(n => n.Split('\n')[0]));
			Find<TextBox>("tbSearchBar").Text = "zeta";
			Click(Find<WizButton>("btnSearch"));
			Settle();
			Assert.Empty(Listed());

			// Clearing goes back to the folder open before the first search.
			Click(Find<WizButton>("btnClearSearchBar"));
			Settle();
			Assert.Equal(repository.DirectoryPath, tree.SelectedNode.Name);
			// Tulip is dated 2020 and rose 2021. The first click lists the older one first, the
			// second click reverses that, and the last assertion checks the stored default ends up
			// false.
			var sortByDate = (ToolStripMenuItem)Field<ContextMenuStrip>("cmsPreview").Items["sortByDateToolStripMenuItem"];
			sortByDate.PerformClick();
			Settle();
			Assert.Equal(new[] { "tulip.WZX", "rose.WZX" }, Listed());
			sortByDate.PerformClick();
			Settle();
			Assert.Equal(new[] { "rose.WZX", "tulip.WZX" }, Listed());
			Assert.False(DesignerGlobals.Defaults.BrowseSortAscending);
		}

		[Theory]
		[InlineData("Roses")]
		[InlineData("Roses.2021")]
		public void DoubleClickingASubFolderInTheComputerTabOpensIt(string name)
		{
			Directory.CreateDirectory(Path.Combine(repository.DirectoryPath, name));
			ShowBrowser();
			WizButton computerTab = Find<WizButton>("btnNav2");
			computerTab.TabDown = true;
			Click(computerTab);
			TreeView tree = Find<TreeView>("tvComputer");
			// Starts at the root whose key is a prefix of the repository path, then loads children
			// and steps into the prefix-matching child until the node's key equals the path
			// exactly.
			TreeNode node = tree.Nodes.Cast<TreeNode>().First(n => repository.DirectoryPath.StartsWith(n.Name));
			for (; node.Name != repository.DirectoryPath; node = node.Nodes.Cast<TreeNode>().First(n => repository.DirectoryPath.StartsWith(n.Name)))
				BrowseUtil.AddNodeChildren(node, null);
			tree.SelectedNode = node;
			Settle();

			// The double-click's first click selects the entry; its picture is painted only once
			// the double-click is being handled.
			ListView list = Find<ListView>("lvPreview");
			int roses = Array.IndexOf(Listed(), name);
			list.SelectedIndices.Add(roses);
			Rectangle entry = list.Items[roses].Bounds;
			// With no real mouse input, the protected handler is invoked by reflection with a
			// two-click event at the centre of the entry.
			typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, entry.X + entry.Width / 2, entry.Y + entry.Height / 2, 0) });
			Settle();
			// Opening the folder selects its node, whose key ends with a separator.
			Assert.Equal(Path.Combine(repository.DirectoryPath, name) + Path.DirectorySeparatorChar, tree.SelectedNode.Name);
		}

		[Fact]
		public void TheBrowserOpensBesideAPackageThatDoesNotLoad()
		{
			string file = Path.Combine(folder, "broken.wpk");
			File.WriteAllText(file, "not a package");
			// A package repository is registered whose file holds plain text. The browser must
			// still open and select the default repository.
			new RepositoryRec { Id = Guid.NewGuid(), DirectoryPath = file, Type = Types.RepositoryType.Package.instance }.Save();
			ShowBrowser();
			Assert.Equal(repository.DirectoryPath, Find<TreeView>("tvDirectory").SelectedNode.Name);
		}

		[Fact]
		public void ADesignMovedToAnotherFolderIsListedThereAndDeletedFromIt()
		{
			TProjectRec rose = SaveDesign(repository, "rose.wzx", DateTime.Now);
			RepositoryRec archive = NewRepository("Archive");
			ShowBrowser();
			Open(repository);
			Select(0);
			ClickAndAnswer(Find<WizButton>("btnMoveElement"), dialog =>
			{
				// The modal form keeps the FolderBrowserDialog in a private "owner" field. Its
				// private selectedPath is set, so OK returns the archive folder without user
				// input.
				object folderDialog = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
				typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(folderDialog, archive.DirectoryName);
				dialog.DialogResult = DialogResult.OK;
			});

			Assert.Empty(Listed());
			string moved = Path.Combine(archive.DirectoryPath, "rose.wzx");
			Assert.True(File.Exists(moved));
			// The move updates the asset's repository as well as the file's location.
			Assert.Equal(archive.Id, AssetRec.LoadAsset(rose.ID.Value).RepositoryID);
			Open(archive);
			Assert.Equal(new[] { "rose.WZX" }, Listed());

			Select(0);
			// Confirming the delete removes the file, the list entry and the asset record.
			ClickAndAnswer(Find<WizButton>("btnDeleteElement"), box => box.DialogResult = DialogResult.OK);
			Assert.Empty(Listed());
			Assert.False(File.Exists(moved));
			Assert.Null(AssetRec.LoadAsset(rose.ID.Value));
		}

		[Fact]
		public void ARenamedDesignKeepsItsPathRelativeToTheRepository()
		{
			TProjectRec rose = SaveDesign(repository, "rose.wzx", DateTime.Now);
			ShowBrowser();
			Open(repository);
			Select(0);
			ClickAndAnswer(Find<WizButton>("btnRenameElement"), box =>
			{
				// The name is typed without an extension; the assertions below show ".wzx" is kept
				// and FilePath is stored relative to the repository folder.
				Find<TextBox>(box, "txtInput").Text = "lily";
				box.DialogResult = DialogResult.OK;
			});

			Assert.True(File.Exists(Path.Combine(repository.DirectoryPath, "lily.wzx")));
			Assert.Equal("lily.wzx", AssetRec.LoadAsset(rose.ID.Value).FilePath);
		}

		[Fact]
		public void CutTakesTheSelectedDesignsAndAFileGoneMeanwhileCancelsThePick()
		{
			SaveDesign(repository, "rose.wzx", DateTime.Now);
			TProjectRec tulip = SaveDesign(repository, "tulip.wzx", DateTime.Now);
			ShowBrowser();
			Select(0, 1);
			// Sending to Cut closes the page with OK and exposes both picks, with SelectedAsset
			// being the last of SelectedAssets.
			Click(Find<WizButton>("btnSendToCMC"));
			Assert.Equal(DialogResult.OK, page.DialogResult);
			Assert.Equal(BrowseDestination.Cut, browse.Destination);
			Assert.Equal(new[] { "rose.wzx", "tulip.wzx" }, browse.SelectedAssets.Select(a => a.FilePath).OrderBy(n => n));
			Assert.Same(browse.SelectedAssets.Last(), browse.SelectedAsset);

			page.Dispose();
			ShowBrowser();
			Select(Array.IndexOf(Listed(), "tulip.WZX"));
			// The file is deleted after it is selected, so the pick finds it gone. The message box
			// is answered and the page stays open without OK.
			File.Delete(tulip.GetFullFilePath());
			ClickAndAnswer(Find<WizButton>("btnSendToCMC"), box => box.DialogResult = DialogResult.OK);
			Assert.NotEqual(DialogResult.OK, page.DialogResult);
			Assert.True(page.Visible);
		}
		[Fact]
		public void ANewMatFromATwoOpeningTemplateIsSavedAsADesignTheBrowserLists()
		{
			using (frmNewDesign newDesign = ShowNewDesign())
			{
				// Sizes add up: width 4 + 8 + 4 = 16 and height 5 + 10 + 5 = 20; the right border
				// is left as it was.
				Find<WizUpDown2>(newDesign, "edOutsideWidth").Value = 16;
				Find<WizUpDown2>(newDesign, "edOutsideHeight").Value = 20;
				Find<WizUpDown2>(newDesign, "edOpeningWidth").Value = 8;
				Find<WizUpDown2>(newDesign, "edOpeningHeight").Value = 10;
				Find<WizUpDown2>(newDesign, "edBordersLeft").Value = 4;
				Find<WizUpDown2>(newDesign, "edBordersTop").Value = 5;
				Find<WizUpDown2>(newDesign, "edBordersBottom").Value = 5;
				Find<WizUpDown2>(newDesign, "edLayers").Value = 2;
				ClickAndAnswer(Find<WizButton>(newDesign, "btnChangeTemplate"), templates =>
				{
					ListView list = Find<ListView>(templates, "lvTemplates");
					// Picks the tile whose Tag is the GUID of template 901 and clicks its centre.
					// The timer repeats the click every 50 ms until the chooser closes and the
					// change-template click returns.
					Rectangle tile = list.Items.Cast<ListViewItem>().First(item => (Guid)item.Tag == WizTemplates.IDToGuid(901)).Bounds;
					typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, tile.X + tile.Width / 2, tile.Y + tile.Height / 2, 0) });
				});
				Click(Find<WizButton>(newDesign, "btnOK"));
				Assert.Equal(DialogResult.OK, newDesign.DialogResult);

				// Exactly one template opening is expected; its two layer-0 circuits are the two
				// openings.
				TemplateOpening opening = Assert.Single(newDesign.Design.Elements.OfType<TemplateOpening>());
				Assert.Equal(WizTemplates.IDToGuid(901), opening.ID);
				Assert.Equal(2, opening.Circuits.ByLayer(0).Count);
				// The opening starts at the left border plus its first reveal. For example, a
				// reveal of 0.25 gives X = 4.25, compared to three decimal places.
				Assert.Equal(4 + opening.Reveals[0], opening.X, 3);
				string file = Path.Combine(repository.DirectoryPath, "accent.wzx");
				ProjectExport.SaveWZX(newDesign.Design, file, Guid.NewGuid());
				// The asset is attached to the repository found from the file's path, and only
				// then does the new browser list the design.
				Assert.True(AssetFactory.CreateAssetFromFile(file, RepositoryRec.FindRepositoryByPath(file)).SaveAsset());
			}
			ShowBrowser();
			Assert.Equal(new[] { "accent.WZX" }, Listed());
		}
		[Fact]
		public void TheBoxTabWithNoBoxPlugInTakenInRefusesOk()
		{
			// Loads whatever plug-ins are installed; Dispose resets both plug-in lists to null.
			PluginManager.GetPluginsHelper().InitPlugins();
			using (frmNewDesign newDesign = ShowNewDesign())
			{
				Click(Find<WizButton>(newDesign, "btnNavBox"));
				Find<WizUpDown2>(newDesign, "edBoxHeight").Value = 8;
				Find<WizUpDown2>(newDesign, "edBoxWidth").Value = 10;
				// OK brings up a message box, which is answered. The window must stay open without
				// returning OK.
				ClickAndAnswer(Find<WizButton>(newDesign, "btnOK"), box => box.DialogResult = DialogResult.OK);
				Assert.NotEqual(DialogResult.OK, newDesign.DialogResult);
				Assert.True(newDesign.Visible);
			}
		}

		[Fact]
		public void OkTakesAnOpeningStillBeingTypedAndTheOutsideItGrows()
		{
			// With opening size first, borders of 2 and an 8 by 10 opening give the matching 12 by
			// 14 outside.
			DesignerGlobals.Defaults.OpeningSizeFirst = true;
			using (frmNewDesign newDesign = ShowNewDesign())
			{
				foreach (string name in new[] { "edBordersLeft", "edBordersRight", "edBordersTop", "edBordersBottom" })
					Find<WizUpDown2>(newDesign, name).Value = 2;
				Find<WizUpDown2>(newDesign, "edOpeningWidth").Value = 8;
				Find<WizUpDown2>(newDesign, "edOpeningHeight").Value = 10;
				WizUpDown2 outsideWidth = Find<WizUpDown2>(newDesign, "edOutsideWidth");
				outsideWidth.Value = 12;
				Find<WizUpDown2>(newDesign, "edOutsideHeight").Value = 14;
				WizUpDown2 openingWidth = Find<WizUpDown2>(newDesign, "edOpeningWidth");
				openingWidth.Focus();
				// The opening width is changed while its box still has focus, so no leave event
				// has committed it before OK.
				openingWidth.Value = 14;

				// A refusal shows a message box, which is closed.
				ClickAndAnswer(Find<WizButton>(newDesign, "btnOK"), box => box.Close());
				Assert.Equal(DialogResult.OK, newDesign.DialogResult);
				// OK must use the typed 14, growing the outside to at least 2 + 14 + 2 = 18.
				Assert.True(outsideWidth.Value >= 18);
			}
		}

		[Fact]
		public void ABottomBorderEnteredFirstLeavesAnEmptyOpeningEmpty()
		{
			using (frmNewDesign newDesign = ShowNewDesign())
			{
				WizUpDown2 bottom = Find<WizUpDown2>(newDesign, "edBordersBottom");
				bottom.Value = 2;
				// Invoking the protected OnLeave commits the bottom border as leaving the box
				// would. The top border then mirrors it to 2, while the empty opening stays 0 by
				// 0.
				typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bottom, new object[] { EventArgs.Empty });
				Assert.Equal(2, Find<WizUpDown2>(newDesign, "edBordersTop").Value);
				Assert.Equal(0, Find<WizUpDown2>(newDesign, "edOpeningWidth").Value);
				Assert.Equal(0, Find<WizUpDown2>(newDesign, "edOpeningHeight").Value);
			}
		}
	}
}
