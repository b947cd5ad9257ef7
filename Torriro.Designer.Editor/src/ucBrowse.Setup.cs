using System;
using System.IO;
using System.Windows.Forms;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Designer.Business;
using Torriro.Designer.Browse;
using Resources = Torriro.Designer.Editor.Properties.Resources;

namespace Torriro.Designer.Editor
{
	public partial class ucBrowse : UserControl
	{
		/// <summary>
		/// Shared by all users of the machine because it sits under the common application data
		/// folder, not a per-user one.
		/// </summary>
		public static string TempImageDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Torriro\\Browse\\Temp";
	
		#region delegates
		private delegate void AddRootCompletedCallback();
		private delegate void FinishProgressBarCallback();
		private delegate void IncrementProgressBarCallback();
		private delegate void InitProgressBarCallback(int maximum);
		#endregion

		public ucBrowse() : this(BrowseMode.Total, null)
		{
		}

		/// <summary>
		/// A browser of every kind of asset (Total), or one that picks an asset of a kind, starting
		/// where the last pick of a kind was made and selecting targetName when the folder holds it.
		/// </summary>
		public ucBrowse(BrowseMode mode, string targetName)
		{
			InitializeComponent();
			this.mode = mode;
			this.targetName = targetName;
			LoadCaptions();
			assets = new AssetList();
			renderList = new AssetList();
			viewMode = DesignerGlobals.Defaults.BrowseViewMode;
			(viewMode == BrowseViewMode.Details ? btnModeDetail : btnModePreview).TabDown = true;
			sortComparer = new AssetComparer((AssetComparer.SortType)DesignerGlobals.Defaults.BrowseSortBy, DesignerGlobals.Defaults.BrowseSortAscending);
			btnSortFolder.BtnGlyph = sortComparer.Ascending ? Resources.sort_descending : Resources.sort_ascending;

			isLoading = true;
			filesNodeIndex = tvDirectory.Nodes.Add(Localization.GetLocaleString(18313)).Index;
			freeNodeIndex = tvDirectory.Nodes.Add(Localization.GetLocaleString(18314)).Index;
			premiumNodeIndex = tvDirectory.Nodes.Add(Localization.GetLocaleString(18315)).Index;
			LoadRepositories();
			LoadComputerRoots(false);
			SelectModeFilter();
			UpdateQuickFilter();
			tvDirectory.SelectedNode = FindStartNode();
			isLoading = false;
		}

		/// <summary>
		/// The start folder is listed once the browser is shown, so the list has its size.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			btnNav_Click(this, EventArgs.Empty);
		}

		private void LoadCaptions()
		{
			btnNav1.Text = Localization.GetLocaleString(18313);
			btnRemove.Text = deleteToolStripMenuItem.Text = Localization.GetLocaleString(11044);
			btnNewFolder.Text = Localization.GetLocaleString(StringTable.STR_NEWFOLDER);
			btnSearch.Text = Localization.GetLocaleString(11173);
			btnViewPDF.Text = Localization.GetLocaleString(18888);
			btnSendToCMC.Text = cutToolStripMenuItem.Text = Localization.GetLocaleString(504);
			btnView.Text = editToolStripMenuItem.Text = editToolStripMenuItem1.Text = Localization.GetLocaleString(1968);
			nestingToolStripMenuItem.Text = Localization.GetLocaleString(15023);
			traceToolStripMenuItem.Text = Localization.GetLocaleString(22003);
			btnRenameElement.Text = Localization.GetLocaleString(1905);
			btnMoveElement.Text = Localization.GetLocaleString(1906);
			btnDeleteElement.Text = Localization.GetLocaleString(1192);
			sortByNameToolStripMenuItem.Text = Localization.GetLocaleString(18002);
			sortByTypeToolStripMenuItem.Text = Localization.GetLocaleString(1493);
			sortByDateToolStripMenuItem.Text = Localization.GetLocaleString(15498);
		}

		/// <summary>
		/// A browser that picks one kind of asset filters on that kind.
		/// </summary>
		private void SelectModeFilter()
		{
			Torriro.Common.Controls.WizButton button = btnFilterElements;
			int checkedIndex;
			switch (mode)
			{
				case BrowseMode.CutArt: checkedIndex = 1; break;
				case BrowseMode.Box: checkedIndex = 5; break;
				case BrowseMode.Ornaments: checkedIndex = 3; break;
				case BrowseMode.Projects: button = btnFilterProjects; checkedIndex = 0; break;
				case BrowseMode.Layouts: button = btnFilterProjects; checkedIndex = 4; break;
				default: return;
			}
			button.TabDown = true;
			foreach (ToolStripMenuItem menuItem in button.PopupMenu.Items)
				menuItem.Checked = button.PopupMenu.Items.IndexOf(menuItem) == checkedIndex;
		}

		/// <summary>
		/// The folder a browse starts in: where the last pick of a kind was made, else the kind's
		/// own folder, else the first folder repository.
		/// </summary>
		private TreeNode FindStartNode()
		{
			(Guid? RepoId, string Path)? start = BrowseUtil.DefaultSearchPath;
			if (start == null && mode != BrowseMode.Total)
			{
				string path = DesignerGlobals.DefaultBrowsePath(mode);
				int end = path.IndexOf('}');
				start = (Framework.ToGuid(path.Substring(1, end - 1)), path.Substring(end + 1));
			}
			TreeNode node = start?.RepoId != null ? BrowseUtil.FindPath(start.Value.RepoId, start.Value.Path, tvDirectory.Nodes, true).node : null;
			if (node != null)
				return node;
			TreeNode files = tvDirectory.Nodes[filesNodeIndex];
			return files.Nodes.Count > 0 ? files.Nodes[0] : files;
		}

		/// <summary>
		/// The top node of the tree with the given text, such as the root of tagged files.
		/// </summary>
		private TreeNode FindTaggedFilesRoot(string text)
		{
			foreach (TreeNode node in tvDirectory.Nodes)
			{
				if (node.Text == text)
					return node;
			}
			return null;
		}

		/// <summary>
		/// Makes a folder of the computer a repository and shows it in the repository tree.
		/// </summary>
		private void AddRoot(DirectoryInfo directoryInfo)
		{
			string path = directoryInfo.FullName.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
			if (RepositoryList.IsDuplicate(path))
				return;
			TreeNode node = BrowseUtil.GetRepoNode(AddNewRepository(path));
			node.ContextMenuStrip = cmsDirectory;
			tvDirectory.Nodes[filesNodeIndex].Nodes.Add(node);
			btnNav1.TabDown = true;
			tabTreeViews.ViewTab = tpRepositories;
			tvDirectory.SelectedNode = node;
		}

		private void singleZoneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Destination = BrowseDestination.Cut;
			if (!FinalizeSelected())
				return;
			((frmControlPage)ParentForm).SetDialogResult(DialogResult.OK);
		}

		private void dualZoneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Destination = BrowseDestination.DualZone;
			if (!FinalizeSelected())
				return;
			((frmControlPage)ParentForm).SetDialogResult(DialogResult.OK);
		}
	}
}
