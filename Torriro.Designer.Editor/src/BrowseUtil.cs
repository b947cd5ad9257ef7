// BrowseUtil: the design browser's folder trees (repository, package and computer nodes), its
// back and forward history, the destinations a selection can go to, and asset thumbnails.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Project.DesignEngine;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Torriro.Common.Project.RenderEngine;
using Torriro.Designer.Business;
using Resources = Torriro.Designer.Editor.Properties.Resources;

namespace Torriro.Designer.Editor
{
	public static class BrowseUtil
	{
		/// <summary>
		/// Text of the placeholder child that keeps a folder node expandable until its real
		/// children are read.
		/// </summary>
		public const string DummyNodeText = "...";

		private static readonly List<(Guid? repId, TreeNode node)> history = new List<(Guid? repId, TreeNode node)>();
		private static int historyIndex = -1;

		/// <summary>
		/// The repository and folder node name a filtered browse last picked from; the next one
		/// starts there.
		/// </summary>
		public static (Guid? RepoId, string Path)? DefaultSearchPath { get; set; }

		public static bool HasBoxLicense
		{
			get { return CMCTool.IsToolLicensed(ToolType.Boxer); }
		}

		/// <summary>
		/// The folders in path by name; null when the folder can't be read.
		/// </summary>
		public static List<string> SafeEnumerateDirectories(string path)
		{
			try
			{
				return Directory.GetDirectories(path).OrderBy(d => d, StringComparer.OrdinalIgnoreCase).ToList();
			}
			catch (Exception)
			{
				return null;
			}
		}

		private static string WithSeparator(string path)
		{
			return path.EndsWith("\\") || path.EndsWith("/") ? path : path + Path.DirectorySeparatorChar;
		}

		private static void AddDummyNode(TreeNode node, string folder)
		{
			List<string> folders = SafeEnumerateDirectories(folder);
			if (folders != null && folders.Count > 0)
				node.Nodes.Add(DummyNodeText);
		}

		/// <summary>
		/// A folder node under parent: named by its path with a closing separator, it belongs to the
		/// parent's repository and keeps a placeholder child while it has folders of its own.
		/// </summary>
		public static TreeNode AddFileSystemFolderNode(TreeNode parent, string folder, ContextMenuStrip menu)
		{
			if (parent.Nodes.Count == 1 && parent.Nodes[0].Text == DummyNodeText)
				parent.Nodes.Clear();

			TreeNode node = new TreeNode(Path.GetFileName(folder.TrimEnd('\\', '/')));
			node.Name = WithSeparator(folder);
			node.Tag = parent.Tag;
			node.ImageIndex = 9;
			node.SelectedImageIndex = node.ImageIndex;
			node.ContextMenuStrip = menu;
			AddDummyNode(node, folder);
			parent.Nodes.Add(node);
			return node;
		}

		/// <summary>
		/// Reads the folders of a node still holding its placeholder; other nodes are left as
		/// they are.
		/// </summary>
		public static void AddNodeChildren(TreeNode node, ContextMenuStrip menu)
		{
			if (node == null || node.Nodes.Count != 1 || node.Nodes[0].Text != DummyNodeText)
				return;

			node.Nodes.Clear();
			List<string> folders = SafeEnumerateDirectories(node.Name);
			if (folders == null)
				return;
			foreach (string folder in folders)
				AddFileSystemFolderNode(node, folder, menu);
		}

		/// <summary>
		/// The computer's drives, each named by its root folder.
		/// </summary>
		public static void AddComputerRootNodes(TreeView tv)
		{
			tv.Nodes.Clear();
			foreach (DriveInfo drive in DriveInfo.GetDrives())
			{
				try
				{
					if (!drive.IsReady || (drive.DriveType != DriveType.Fixed && drive.DriveType != DriveType.Removable && drive.DriveType != DriveType.Network))
						continue;
					TreeNode node = new TreeNode(drive.Name);
					node.Name = WithSeparator(drive.RootDirectory.FullName);
					node.ImageIndex = 9;
					node.SelectedImageIndex = node.ImageIndex;
					AddDummyNode(node, node.Name);
					tv.Nodes.Add(node);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The tree node of a repository: a folder repository shows its folders, a package its
		/// kinds of content (and cut art its categories), read from the package into Tag. Null for
		/// a package that can't be read.
		/// </summary>
		public static TreeNode GetRepoNode(RepositoryRec repo)
		{
			if (repo.Type == Types.RepositoryType.Package.instance)
			{
				ContentPackage pkg = repo.Tag as ContentPackage;
				if (pkg == null)
				{
					try
					{
						pkg = new ContentPackage();
						pkg.Load(repo.DirectoryPath, PackageLoadType.Full, "wizsup");
					}
					catch (Exception)
					{
						return null;
					}
					if (pkg.ID == Guid.Empty)
						return null;
					repo.Tag = pkg;
				}

				TreeNode pkgNode = new TreeNode(pkg.Name);
				pkgNode.Name = repo.Id.ToString("B") + "\\";
				pkgNode.Tag = repo;
				foreach ((string name, int count) in GetPackageFolderNamesAndCounts(pkg))
				{
					TreeNode folder = pkgNode.Nodes.Add(name + "\\", name + " (" + count + ")");
					folder.Tag = repo;
					if (name != Localization.GetLocaleString(1898))
						continue;
					foreach (ContentPackageCategory category in pkg.Categories)
					{
						TreeNode categoryNode = folder.Nodes.Add(name + "\\" + category.Name, category.Name + " (" + category.Content.Count + ")");
						categoryNode.Tag = repo;
					}
				}
				return pkgNode;
			}

			TreeNode node = new TreeNode(Path.GetFileName(repo.DirectoryName));
			node.Name = repo.DirectoryPath;
			node.Tag = repo;
			node.ImageIndex = 9;
			node.SelectedImageIndex = node.ImageIndex;
			AddDummyNode(node, repo.DirectoryPath);
			return node;
		}

		/// <summary>
		/// The kinds of content a package holds, with how many of each; kinds it lacks are left out.
		/// </summary>
		public static List<(string name, int count)> GetPackageFolderNamesAndCounts(ContentPackage pkg)
		{
			var folders = new List<(string name, int count)>
			{
				(Localization.GetLocaleString(1898), pkg.Categories.Sum(c => c.Content.Count)),
				(Localization.GetLocaleString(18744), pkg.Projects.Count),
				(Localization.GetLocaleString(20168), pkg.Fonts.Count),
				(Localization.GetLocaleString(17718), pkg.Templates.Count),
				(Localization.GetLocaleString(20355), HasBoxLicense ? pkg.Boxes.Count : 0),
				(Localization.GetLocaleString(2264), pkg.Ornaments.Count),
			};
			folders.RemoveAll(f => f.count == 0);
			return folders;
		}

		/// <summary>
		/// The folder picture of a cut art category, with the category's first picture over it.
		/// </summary>
		public static Image RenderCutArtOverlay(ContentPackage pkg, int categoryIndex, Image folderImage)
		{
			Bitmap image = new Bitmap(folderImage);
			ContentPackageObject first = pkg.Categories[categoryIndex].Content.FirstOrDefault();
			if (!(first?.Data is byte[] data))
				return image;
			try
			{
				using (Image art = Image.FromStream(new MemoryStream(data)))
				using (Graphics g = Graphics.FromImage(image))
					g.DrawImage(art, new Rectangle(image.Width / 4, image.Height / 4, image.Width / 2, image.Height / 2));
			}
			catch (ArgumentException)
			{
			}
			return image;
		}

		/// <summary>
		/// The node of a folder: within the repository repId (null for the computer tree), the
		/// deepest loaded node on the path. A path outside the repository gives its root node when
		/// returnRootNode is set, else no node. A path starting with a separator is taken from the
		/// repository's folder.
		/// </summary>
		public static (Guid? repId, TreeNode node) FindPath(Guid? repId, string path, TreeNodeCollection nodes, bool returnRootNode)
		{
			TreeNode root = FindRootNode(repId, path, nodes);
			if (root == null || string.IsNullOrEmpty(path))
				return (repId, root);

			RepositoryRec repo = root.Tag as RepositoryRec;
			if (repo != null && !path.StartsWith(root.Name, StringComparison.OrdinalIgnoreCase) && (path.StartsWith("\\") || path.StartsWith("/")))
				path = root.Name + path.TrimStart('\\', '/');
			path = WithSeparator(path);
			if (!path.StartsWith(root.Name, StringComparison.OrdinalIgnoreCase))
				return (repId, returnRootNode ? root : null);

			TreeNode node = root;
			bool found = true;
			while (found && !string.Equals(node.Name, path, StringComparison.OrdinalIgnoreCase))
			{
				found = false;
				foreach (TreeNode child in node.Nodes)
				{
					if (child.Name.Length > 0 && path.StartsWith(child.Name, StringComparison.OrdinalIgnoreCase))
					{
						node = child;
						found = true;
						break;
					}
				}
			}
			return (repId, node);
		}

		private static TreeNode FindRootNode(Guid? repId, string path, TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				RepositoryRec repo = node.Tag as RepositoryRec;
				if (repId != null && repo != null && repo.Id == repId)
					return node;
				if (repId == null && node.Name.Length > 0 && path != null && WithSeparator(path).StartsWith(node.Name, StringComparison.OrdinalIgnoreCase))
					return node;
				if (repId != null && repo == null)
				{
					TreeNode found = FindRootNode(repId, path, node.Nodes);
					if (found != null)
						return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Shows a folder just made in the tree, under its parent's node when that one is loaded.
		/// </summary>
		public static TreeNode GetNewFolderNode(string newDir, TreeView tv, RepositoryRec root)
		{
			string parent = WithSeparator(Path.GetDirectoryName(newDir.TrimEnd('\\', '/')));
			Guid? repId = root != null && root.Id != Guid.Empty ? root.Id : (Guid?)null;
			TreeNode parentNode = FindPath(repId, parent, tv.Nodes, false).node;
			if (parentNode == null || !string.Equals(parentNode.Name, parent, StringComparison.OrdinalIgnoreCase))
				return null;
			if (parentNode.Nodes.Count == 1 && parentNode.Nodes[0].Text == DummyNodeText)
				return null;
			return AddFileSystemFolderNode(parentNode, newDir, parentNode.Nodes.Count > 0 ? parentNode.Nodes[0].ContextMenuStrip : null);
		}

		#region History

		/// <summary>
		/// Records a folder visited; the folders ahead of the current one are dropped.
		/// </summary>
		public static void AddPath(Guid? repId, TreeNode node)
		{
			if (node == null || (historyIndex >= 0 && history[historyIndex].node == node))
				return;
			history.RemoveRange(historyIndex + 1, history.Count - historyIndex - 1);
			history.Add((repId, node));
			historyIndex = history.Count - 1;
		}

		public static bool PreviousAvailable()
		{
			return historyIndex > 0;
		}

		public static bool NextAvailable()
		{
			return historyIndex < history.Count - 1;
		}

		public static (Guid? repId, TreeNode node) PreviousPath()
		{
			if (!PreviousAvailable())
				return (null, null);
			return history[--historyIndex];
		}

		public static (Guid? repId, TreeNode node) NextPath()
		{
			if (!NextAvailable())
				return (null, null);
			return history[++historyIndex];
		}

		#endregion

		/// <summary>
		/// Where a selection can go. A filtered browse only picks (Editor); otherwise a folder goes
		/// nowhere, a template plug-in only to the editor, one design to the editor, designs,
		/// content, paths and layouts to the cutter and to nesting, and one path or cut art picture
		/// to tracing.
		/// </summary>
		public static List<BrowseDestination> GetAvailableDestinations(BrowseMode mode, bool noAssetType, bool element, bool design,
			bool nesting, bool cmcLayout, bool pluginTemplate, bool path, int count)
		{
			var destinations = new List<BrowseDestination>();
			if (noAssetType || count == 0)
				return destinations;
			if (mode != BrowseMode.Total)
			{
				destinations.Add(BrowseDestination.Editor);
				return destinations;
			}
			if (pluginTemplate)
			{
				if (count == 1)
					destinations.Add(BrowseDestination.Editor);
				return destinations;
			}
			if (count == 1 && design && !nesting && !path)
				destinations.Add(BrowseDestination.Editor);
			destinations.Add(BrowseDestination.Cut);
			destinations.Add(BrowseDestination.Nesting);
			if (count == 1 && (path || (element && !cmcLayout && !design)))
				destinations.Add(BrowseDestination.Trace);
			return destinations;
		}

		/// <summary>
		/// Draws an asset's thumbnail into its Image and, for an asset kept in the database, stores
		/// it as its picture; a copy (duplicate, or CopyCount above 0) is marked and not stored.
		/// Kinds the browser can't draw get the plain file picture.
		/// </summary>
		public static void RenderAssetThumbnail(AssetRec asset, RepositoryRec repository, bool duplicate)
		{
			duplicate = duplicate || asset.CopyCount > 0;
			bool save = !duplicate && asset.ID.HasValue && AssetRec.LoadAsset(asset.ID.Value) != null;
			string name = Path.GetFileNameWithoutExtension(asset.FilePath);
			Image image = null;
			try
			{
				AssetRec project = AssetFactory.ResolveProjectFromAsset(asset);
				if (project is TProjectRec design && design.Design != null)
					image = ProjectRender.RenderProject(design.Design, name, 150, 150, asset.ID.Value, DesignerGlobals.Defaults.Pens, Color.White, save, duplicate);
				else if (project is TBoxProjectRec box && PluginManager.GetPluginsHelper().BoxByID(box.SetupInfo.BoxID) != null)
					image = ProjectRender.RenderBox(box.SetupInfo, PluginManager.GetPluginsHelper().BoxByID(box.SetupInfo.BoxID), name, asset.ID.Value, save);
			}
			catch (Exception ex)
			{
				CoreGlobals.LogException(ex);
			}
			if (image != null)
				asset.RenderCorrect = true;
			asset.Image = image ?? Resources.file_default_icon;
		}
	}
}
